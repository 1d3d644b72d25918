/*
 * Connects the owning main window's Modbus_RTU to the frequency converter on the chosen serial
 * port, or skips the port when the program was started with a configuration file. The Owner must
 * be a service_soft, because every handler casts it. In file mode, the Shown handler copies
 * version and model fields from the file into the owner's modbus and closes the dialog with OK. In
 * port mode, Open is awaited, and Modbus_RTU reports search progress back through the two status
 * bar methods from its own thread.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace service_ValviNex
{
    //------------------------Окно подключения к ПЧ----------------
    public partial class check_device_FORM : Form
    {
        /// <summary>
        /// Ключ поиска ПЧ по всем адресам: передается последним параметром в Modbus_RTU.Open.
        /// </summary>
        private bool search_all_address = false;
        private bool search_NOW = false;        //идет подключение к ПЧ

        /// <summary>
        /// The service flag only sets search_all_address, which is passed to Open as its last
        /// argument. If the system has no serial ports, the combo stays empty and nothing is
        /// selected.
        /// </summary>
        public check_device_FORM(bool service)
        {
            InitializeComponent();
            search_all_address = service;
            port_combo.Items.AddRange(SerialPort.GetPortNames());
            if (port_combo.Items.Count > 0)
            {
                port_combo.SelectedIndex = 0;
            }
        }

        private void check_device_FORM_Shown(object sender, EventArgs e)
        {
            //программа запущена с файлом конфигурации - режим "только чтение", порт не открываем
            if (Program.filenames.Length > 0 && !String.IsNullOrEmpty(Program.filenames[0]))
            {
                service_soft main_form = (service_soft)Owner;
                main_form.Konfigurator_Read_Only = true;
                // These defaults stay if the file has no version rows. If a parse fails partway,
                // the fields read earlier keep the file's values and the later ones keep the
                // defaults.
                main_form.modbus.CFM_soft_ver_major = 4;     //если версии ПО в файле нет, то считаем файл с версией 4.5.0
                main_form.modbus.CFM_soft_ver_minor = 5;
                main_form.modbus.CFM_soft_build_ver = 0;
                main_form.modbus.CFM_model_device = 0;
                try
                {
                    Data_buff file_data = new Data_buff(0, 0, 0);
                    file_data.CFM_save_table_space.ReadXml(Program.filenames[0]);
                    if (file_data.CFM_soft_version.Rows.Count > 0)
                    {
                        main_form.modbus.CFM_soft_ver_major = int.Parse(file_data.CFM_soft_version.Rows[0][0].ToString());
                        main_form.modbus.CFM_soft_ver_minor = int.Parse(file_data.CFM_soft_version.Rows[0][1].ToString());
                        main_form.modbus.CFM_soft_build_ver = int.Parse(file_data.CFM_soft_version.Rows[0][2].ToString());
                        main_form.modbus.CFM_model_device = int.Parse(file_data.CFM_soft_version.Rows[0][3].ToString());
                    }
                }
                catch
                {
                    //файл не читается - его отвергнет open_config_file главного окна
                }
                // Setting DialogResult closes the dialog as soon as it appears, whether or not the
                // file could be read.
                this.DialogResult = DialogResult.OK;
            }
        }

        private async void connect_btn_Click(object sender, EventArgs e)
        {
            Modbus_RTU modbus = ((service_soft)Owner).modbus;
            // Indices 1 to 3 of port_settings hold the baud rate, parity name and stop-bits name
            // as text. They are parsed here with int.Parse and Enum.Parse.
            modbus.port_settings[0] = port_combo.Text;
            // Disabling the button prevents a second Open while one is awaited. search_NOW tells
            // the Cancel handler that a search is running.
            connect_btn.Enabled = false;
            search_NOW = true;
            bool result = await modbus.Open(modbus.port_settings[0], int.Parse(modbus.port_settings[1]), 8,
                                            (Parity)Enum.Parse(typeof(Parity), modbus.port_settings[2]),
                                            (StopBits)Enum.Parse(typeof(StopBits), modbus.port_settings[3]),
                                            modbus.device_address, search_all_address);
            search_NOW = false;
            if (result)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                search_statusbar.Visible = false;
                MessageBox.Show(modbus.modbusStatus, "Ошибка подключения", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                connect_btn.Enabled = true;
            }
        }

        private void cancel_btn_Click(object sender, EventArgs e)
        {
            // During a search, Cancel only closes the port. A later click, once the search is
            // over, closes the dialog.
            if (search_NOW)
            {
                //идет поиск - сначала отменяем его
                ((service_soft)Owner).modbus.Close();
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        //вызывается из потока поиска ПЧ (Modbus_RTU.search_device)
        public void set_search_statusbar(int status)
        {
            // BeginInvoke posts the same call to the UI thread without waiting for it. The bar's
            // Maximum is 1000, so a status of 500 fills it halfway.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => set_search_statusbar(status)));
                return;
            }
            search_statusbar.Value = status;
        }

        public void visible_search_statusbar(bool status)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => visible_search_statusbar(status)));
                return;
            }
            search_statusbar.Visible = status;
        }
    }
}
