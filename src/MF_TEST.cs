using System.Windows.Forms;

namespace service_ValviNex
{
    //------------------------Главная форма стенда, владелец окон калибровки----------------
    public class MF_TEST : Form
    {
        public bool CLBR_CLBR_NOW;      //идет калибровка (выставляет окно calibration)
    }
}
