using System;
using System.Windows.Forms;

namespace service_ValviNex
{
    //------------------------Пульт управления ПЧ по Modbus----------------
    public partial class CFM_HMI_MB : Form
    {
        private Modbus_RTU modbus_HMI = new Modbus_RTU();
        private service_soft main_form;                         //главное окно, которому сообщаем о закрытии пульта
        private UInt16[] HMI_params_reading = new UInt16[2];    //слово состояния и выходная частота ПЧ
        private UInt16 freq_MIN = 0;                            //минимальная частота, 0.1 Гц
        private UInt16 freq_MAX = 0;                            //максимальная частота, 0.1 Гц
        int CFM_soft_ver = 0;                                   //версия ПО ПЧ

        /// <summary>
        /// RS485_watchdog - сторожевой таймер RS-485 (0.1 сек), min_freq и max_freq - минимальная и максимальная частота (0.1 Гц).
        /// </summary>
        public CFM_HMI_MB(Modbus_RTU modbus, UInt32 RS485_watchdog, UInt16 min_freq, UInt16 max_freq, int soft_ver)
        {
            InitializeComponent();
            modbus_HMI = modbus;
            freq_MIN = min_freq;
            freq_MAX = max_freq;
            CFM_soft_ver = soft_ver;

            //опрос не реже половины времени сторожевого таймера, если он задан
            if (RS485_watchdog > 0 && RS485_watchdog * 100 / 2 < HMI_timer.Interval)
            {
                HMI_timer.Interval = (int)(RS485_watchdog * 100 / 2);
            }
        }

        //главное окно передает себя для обратных вызовов при закрытии пульта
        public void get_form_to_HMI(service_soft form_tmp)
        {
            main_form = form_tmp;
        }

        private void CFM_HMI_MB_Load(object sender, EventArgs e)
        {
            HMI_timer.Enabled = true;
        }

        private void HMI_timer_Tick(object sender, EventArgs e)
        {
            //чтение слова состояния (бит 0 - вращение) и выходной частоты (0.1 Гц)
            if (modbus_HMI.write_MBcommand_CFM(modbus_HMI.device_address, 0x03, 0x2002, 2, ref HMI_params_reading))
            {
                //ошибку показываем в окне пульта, без сообщения на каждый опрос
                status_label.Text = modbus_HMI.modbusStatus;
                return;
            }
            status_label.Text = "";
            state_label.Text = ((HMI_params_reading[0] & 0x0001) != 0) ? "Вращение" : "Останов";
            freq_OUT_label.Text = (HMI_params_reading[1] / 10.0).ToString("0.0") + " Гц";
        }

        private void start_btn_Click(object sender, EventArgs e)
        {
            double freq;
            //задание частоты в Гц с одним знаком после запятой, в пределах от минимальной до максимальной частоты
            if (!double.TryParse(freq_IN.Text, out freq) || Math.Round(freq * 10) < freq_MIN || Math.Round(freq * 10) > freq_MAX)
            {
                MessageBox.Show("Задание частоты должно быть в пределах от " + (freq_MIN / 10.0).ToString("0.0") + " до " + (freq_MAX / 10.0).ToString("0.0") + " Гц", "Ошибка ввода", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //запись задания частоты (0.1 Гц), затем команда пуска
            if (modbus_HMI.write_MBcommand_CFM(modbus_HMI.device_address, 0x06, 0x2001, (UInt16)Math.Round(freq * 10), ref HMI_params_reading)
                || modbus_HMI.write_MBcommand_CFM(modbus_HMI.device_address, 0x06, 0x2000, 1, ref HMI_params_reading))
            {
                MessageBox.Show(modbus_HMI.modbusStatus, "Ошибка протокола", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void stop_btn_Click(object sender, EventArgs e)
        {
            //команда останова
            if (modbus_HMI.write_MBcommand_CFM(modbus_HMI.device_address, 0x06, 0x2000, 0, ref HMI_params_reading))
            {
                MessageBox.Show(modbus_HMI.modbusStatus, "Ошибка протокола", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void CFM_HMI_MB_FormClosed(object sender, FormClosedEventArgs e)
        {
            //пульт закрыт - главное окно разблокирует пульт и возобновит контроль подключения
            HMI_timer.Enabled = false;
            main_form.lock_of_copy_HMI(false);
            main_form.Start_LiveCONN_Control();
        }
    }
}
