using System;
using System.IO.Ports;
using System.Windows.Forms;
using service_ValviNex;

namespace Calibrator
{
    //------------------------Запуск калибратора регистров: Calibrator.exe <порт>----------------
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Modbus_RTU modbus = new Modbus_RTU();
            //окно подключения нужно драйверу для поиска ПЧ (само окно не показывается)
            modbus.get_form_to_MB(new check_device_FORM(false));
            connect(modbus, args[0]);
            Application.Run();
        }

        //Open ожидаем в цикле сообщений Application.Run, не блокируя поток окон
        static async void connect(Modbus_RTU modbus, string port)
        {
            if (await modbus.Open(port, 19200, 8, Parity.None, StopBits.One, 0x51, false))
            {
                Calibrator_GUI calibrator = new Calibrator_GUI(modbus, 0);
                calibrator.FormClosed += (s, e) => Application.ExitThread();
                calibrator.Show();
            }
            else
            {
                MessageBox.Show(modbus.modbusStatus, "Ошибка подключения", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.ExitThread();
            }
        }
    }
}
