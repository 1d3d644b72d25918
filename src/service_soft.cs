/*
 * Runs a configuration tool for a family of frequency converters over a Modbus RTU link. On load
 * it shows a connection dialog, builds a constants object from the packed firmware version
 * (major*10000 + minor*100 + build), sizes the parameter arrays from it, and lets that object
 * place text boxes and labels in the eight tab panels. Parameter values move between the text
 * boxes, the raw word buffers in data_repository that are read from or written to the device, and
 * DataSet tables saved to or loaded from .cfm XML files. Values convert between display units and
 * device words through a per-parameter koeff. A 400 ms timer watches the link, and the
 * control-panel form pauses and resumes it through two public methods that run their work on this
 * form's thread.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;
using System.IO;
using Ionic.Zip;
using System.Text.RegularExpressions;
using System.Threading;

namespace service_ValviNex
{
    public partial class service_soft : Form
    {
        /// <summary>
        /// Own version number of the tool. It is passed to the update dialog, which runs at
        /// start-up in the user build before any connection is made.
        /// </summary>
        public uint SOFTWARE_KONFIGURATOR_VERSION = 2011;
        /// <summary>
        /// Upper limit for configuration files, in the same major*10000 + minor*100 + build packing
        /// used for device firmware, so 54103 reads as 5.41.03. open_FILE_click rejects any file
        /// whose stored version packs to a larger number.
        /// </summary>
        public uint SOFTWARE_MAIN_VERSION = 54103;
        public string SOFTWARE_KONFIGURATOR_VERSION_string = "Конфигуратор CFM  v2.0.11";
        /// <summary>
        /// Chooses between the user and service variants of the program. When true, the update
        /// check and the connection-polling timer are skipped, file dialogs start in the directory
        /// named in a text file next to the executable, and saved file names are copied to the
        /// clipboard. The flag is also passed to the connection dialog, the write-options dialog
        /// and Init_IO_data.
        /// </summary>
        public bool SOFT_SERVICE_VER = false;
        /// <summary>
        /// One link object for the whole session. The connection dialog and the control-panel form
        /// receive this same instance, so the device address, serial number and firmware version
        /// fields read here are whatever was set through it.
        /// </summary>
        public Modbus_RTU modbus = new Modbus_RTU();
        /// <summary>
        /// data_IO, name_data_IO and CFM_menu_params share one slot index from 0 to
        /// constants.CFM_menuSUM_size - 1. Everywhere below, a null label marks a reserved slot
        /// that has no control on screen.
        /// </summary>
        TextBox[] data_IO;                  //массив textbox - ов для вывода чтения параметров ПЧ
        Label[] name_data_IO;               //массив label - ов для вывода описания параметров ПЧ
        Menu_item[] CFM_menu_params;       //хранит в себе описание максимальных и минимальных значений параметров ПЧ выбранной модели  
        Menu_item[] CFM_log_params;         //хранит в себе описание параметров журнала ПЧ выбранной модели 
        /// <summary>
        /// Holds the raw device buffers (CFM_settings, CFM_user_conf1/2, CFM_log) and the
        /// DataTables that the grids bind to and that are written to and read from files. It is
        /// created once per session in service_soft_Load, after the constants object has supplied
        /// its sizes.
        /// </summary>
        Data_buff data_repository;          //Буфер для экземпляра класса
        /// <summary>
        /// A WinForms timer, so Tick runs on the UI thread and Live_ConnTo_CFM can change controls
        /// directly. Code on other threads must go through Start_LiveCONN_Control to turn it back
        /// on.
        /// </summary>
        private System.Windows.Forms.Timer Presence_Timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Counts consecutive failed presence polls. Any successful poll resets it to zero, so only
        /// an unbroken run of failures ends the session.
        /// </summary>
        uint RxPresence_Err_cnt = 0;        //количество ошибок RxCRC таймера обнаружения факта активности CFM
        /// <summary>
        /// Decimal separator of the current culture, for example "," or ".". control_of_key_char
        /// uses it to allow one separator per text box, matching the culture-aware float.Parse
        /// calls used elsewhere.
        /// </summary>
        String system_sptr = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        soft_constants constants;           //временные константы, привязанные к версии производимой CFM
        /// <summary>
        /// Packed as major*10000 + minor*100 + build, so firmware 4.06.12 becomes 40612. Dividing
        /// by 100 gives 406, the form used by the version checks that gate user configurations,
        /// error-code lists and manuals.
        /// </summary>
        public int CFM_Soft_ver = 0;        //определяемая CFM версия ПО
        public int CFM_Model_ver = 0;       //определяемая CFM версия корпуса
        /// <summary>
        /// Write options read by write_CFM_Click after the write-options dialog returns OK. Index 0
        /// and 1 request writing user configurations 1 and 2, index 2 requests writing the serial
        /// number, and index 4 sets bit 0 of the option byte sent with the settings. All entries
        /// are cleared before each dialog opens.
        /// </summary>
        public bool[] writeCFM_option_local = new bool[10];
        /// <summary>
        /// Seeded from modbus.device_serial when that is nonzero, or in the service build from the
        /// prefix of a loaded file name. After a successful serial write it is copied back into
        /// modbus.device_serial.
        /// </summary>
        public uint writeCFM_ser_N_local = 0;//локального клона глобальной cfm_manager.modbus.device_serial, с возможностью выбора режимов записи
        /// <summary>
        /// Set whenever the user-configuration tables are refilled. The grids' Paint handler then
        /// reapplies per-row visibility once and clears the flag, since rebinding the data resets
        /// row attributes.
        /// </summary>
        bool refresh_DT_USR1FLAG = false;
        bool refresh_DT_USR2FLAG = false;
        /// <summary>
        /// True when the session shows a configuration file instead of a live device. It is reset
        /// before the connection dialog and read after that dialog returns. When true, read, write
        /// and the control panel are disabled and polling is stopped.
        /// </summary>
        public bool Konfigurator_Read_Only = false;
        /// <summary>
        /// Set true only in read_CFM_Click's success branch. call_MB_HMI_Click clears it and calls
        /// the read handler, then checks it to learn whether the read worked, because an event
        /// handler returns nothing.
        /// </summary>
        bool readSETI_ok = false;
        /// <summary>
        /// Set when the control panel opens. lock_of_copy_HMI changes it later on this form's
        /// thread.
        /// </summary>
        public bool lock_HMI_load = false;  //блокировать лишнюю загрузку окна ПУ
        /// <summary>
        /// Builds only the designer controls. All device-dependent setup waits for Load, because it
        /// needs the connection dialog's result and the firmware version.
        /// </summary>
        public service_soft()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Restarts the whole process. The next session therefore starts again from the connection
        /// dialog in service_soft_Load, with new arrays, tables and timer.
        /// </summary>
        private void end_work_Click(object sender, EventArgs e)
        {
            Application.Restart();
        }
        private void close_btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #region Меню Программы
        /// <summary>
        /// Start-up sequence: the form stays hidden while dialogs run. In the user build the update
        /// dialog runs first, and an OK result closes the form. Then the connection dialog runs. On
        /// OK the method packs the firmware version, allocates and lays out controls, binds grids,
        /// hides service features and starts polling. Any other result closes the form.
        /// </summary>
        private void service_soft_Load(object sender, EventArgs e)
        {
            this.Visible = false;
            if(!SOFT_SERVICE_VER)
            {
                update_form update = new update_form(SOFTWARE_KONFIGURATOR_VERSION);
                update.Owner = this;
                update.Visible = false;
                // An OK from the update dialog ends start-up here, so no connection dialog is
                // shown and nothing below runs.
                if(update.ShowDialog() == DialogResult.OK)
                {
                    this.Close();
                    return;
                }
            }
            // Read and write stay disabled while the connection dialog is open. They are enabled
            // further down only after a successful connection.
            this.write_CFM.Enabled = false;
            this.read_CFM.Enabled = false;
            // Reset before the dialog, then checked again after ShowDialog returns to choose
            // between the file-view and device texts and behaviour.
            Konfigurator_Read_Only = false;
            check_device_FORM modbus_open = new check_device_FORM(SOFT_SERVICE_VER);
            // The link object gets a reference to the connection dialog before it is shown, so
            // both work on the same session state.
            modbus.get_form_to_MB(modbus_open);
            modbus_open.Owner = this;
            this.Text = SOFTWARE_KONFIGURATOR_VERSION_string;
            modbus_open.Text = this.Text;
            if(DialogResult.OK == modbus_open.ShowDialog())
            {
                // Packing example: major 5, minor 40, build 3 gives 50000 + 4000 + 3 = 54003. The
                // fields stay separable only while minor and build are below 100.
                CFM_Soft_ver = modbus.CFM_soft_ver_major * 10000;
                CFM_Soft_ver += modbus.CFM_soft_ver_minor * 100; 
                CFM_Soft_ver += modbus.CFM_soft_build_ver;
                CFM_Model_ver = modbus.CFM_model_device;
                if (Konfigurator_Read_Only)
                {
                    active_device_INFO.Text = "Файл конфигурации ПЧ:  ";
                }
                else
                {
                    active_device_INFO.Text = "Подключен ПЧ:  ";
                }

                // Model codes not listed here add no model text. The status line then shows only
                // the prefix followed by the serial and version parts.
                switch (CFM_Model_ver)
                {
                    case (int)CFM_Models.CFM110_GSCW0:
                    case (int)CFM_Models.CFM110_RS11:
                        {
                            active_device_INFO.Text += "CFM110 [0.18 - 0.55kW]";
                            break;
                        }
                    case (int)CFM_Models.CFM210_RS12:
                        {
                            active_device_INFO.Text += "CFM210 [0.75 - 5.5kW]";
                            break;
                        }
                    case (int)CFM_Models.CFM310_GSCW1:
                    case (int)CFM_Models.CFM310_RS13_PFC1:
                    case (int)CFM_Models.CFM310_RS13_PFC2:
                    case (int)CFM_Models.CFM310_RS13:
                        {
                            active_device_INFO.Text += "CFM310 [0.75 - 11.0kW]";
                            break;
                        }
                }
                if (!Konfigurator_Read_Only)
                {
                    // The serial number is shown only for a connected device. In file-view mode it
                    // is left out.
                    active_device_INFO.Text += "   Серийный номер: '" + modbus.device_serial + "'";
                }
                active_device_INFO.Text += "  ПО v." + modbus.CFM_soft_ver_major + ".";
                // The minor number is padded to two digits, so major 4, minor 6, build 12 displays
                // as "ПО v.4.06:12".
                if (modbus.CFM_soft_ver_minor < 10)
                {
                    active_device_INFO.Text += "0" + modbus.CFM_soft_ver_minor;
                }
                else
                {
                    active_device_INFO.Text += modbus.CFM_soft_ver_minor;
                }
                active_device_INFO.Text += ":" + modbus.CFM_soft_build_ver;
                // The constants object is chosen by the packed firmware version. Every array size
                // below comes from it, so it has to be created first.
                constants = new soft_constants(CFM_Soft_ver);//по версии ПО CFM и исходя из запросов HMI
                data_IO = new TextBox[constants.CFM_menuSUM_size]; //массив textbox - ов для вывода чтения параметров ПЧ
                name_data_IO = new Label[constants.CFM_menuSUM_size]; //массив label - ов для вывода описания параметров ПЧ
                CFM_menu_params = new Menu_item[constants.CFM_menuSUM_size];       //хранит в себе описание максимальных и минимальных значений параметров ПЧ выбранной модели  
                CFM_log_params = new Menu_item[constants.CFM_log_numb_size];         //хранит в себе описание параметров журнала ПЧ выбранной модели 
                //Создание структуры данных для сохранения и передачи--------------------------------------------
                data_repository = new Data_buff(CFM_Soft_ver, constants.CFM_menuSUM_size, constants.CFM_log_size);               //структура данных для сохранения в файл и выдачи в CFM
                //------------------------------------------------------------------------------------------------
                //Генерация textbox - ов для ввода настроек ПЧ----------------------------------------------------                 
                for (int i = 0; i < constants.CFM_menuSUM_size; i++)
                {
                    // Every slot gets a text box with both validation handlers and a label before
                    // Init_IO_data runs. That call takes the arrays by ref and places the controls
                    // into the eight panels. Any label it leaves null is treated later as a
                    // reserved slot.
                    data_IO[i] = new TextBox();
                    // Leave checks format and range once editing ends. KeyPress filters each
                    // keystroke before it reaches the box, so the two handlers together cover
                    // typed input.
                    data_IO[i].Leave += new System.EventHandler(control_of_char);                                   //обработчик ввода неверного параметра
                    data_IO[i].KeyPress += new System.Windows.Forms.KeyPressEventHandler(control_of_key_char);      //обработчик ввода неверного символа
                    name_data_IO[i] = new Label();
                }
                //-------------------------------------------------------------------------------------------------
                constants.Init_IO_data(SOFT_SERVICE_VER, CFM_Soft_ver, CFM_Model_ver, ref data_IO, ref name_data_IO, ref CFM_menu_params, ref CFM_log_params,
                                        ref menu1_panel, ref menu2_panel, ref menu3_panel, ref menu4_panel, ref menu5_panel, ref menu6_panel, ref menu7_panel, ref menu8_panel);
                //-------------------------------------------------------------------------------------------------
                menu1_panel.MouseEnter += new System.EventHandler(enable_scrol_panel);
                // Each panel gets double buffering through reflection and the mouse-enter handler.
                // The wheel then scrolls the panel under the pointer, unless a parameter text box
                // currently has focus.
                SetDoubleBuffered(menu1_panel, true);
                menu2_panel.MouseEnter += new System.EventHandler(enable_scrol_panel);
                SetDoubleBuffered(menu2_panel, true);
                menu3_panel.MouseEnter += new System.EventHandler(enable_scrol_panel);
                SetDoubleBuffered(menu3_panel, true);
                menu4_panel.MouseEnter += new System.EventHandler(enable_scrol_panel);
                SetDoubleBuffered(menu4_panel, true);
                menu5_panel.MouseEnter += new System.EventHandler(enable_scrol_panel);
                SetDoubleBuffered(menu5_panel, true);
                menu6_panel.MouseEnter += new System.EventHandler(enable_scrol_panel);
                SetDoubleBuffered(menu6_panel, true);
                menu7_panel.MouseEnter += new System.EventHandler(enable_scrol_panel);
                SetDoubleBuffered(menu7_panel, true);
                menu8_panel.MouseEnter += new System.EventHandler(enable_scrol_panel);
                SetDoubleBuffered(menu8_panel, true);
                //--------------------------------------------------------
                log_table.MouseEnter += new System.EventHandler(enable_scrol_panel);
                // The grids get the same mouse-enter handler, so hovering moves focus to them in
                // the same way as to the parameter panels.
                USR_conf1_grid.MouseEnter += new System.EventHandler(enable_scrol_panel);
                USR_conf2_grid.MouseEnter += new System.EventHandler(enable_scrol_panel);
                //--------------------------------------------------------
                log_table.DataSource = data_repository.CFM_save_table_logh;                 //подключить к гриду таблицу журнала
                // The log grid is display-only. Its rows are rebuilt on each device read and
                // cleared when a file is opened.
                log_table.ReadOnly = true;                                                  //только для чтения
                log_table.RowHeadersVisible = false;                                        //скрываем строку с информацией
                log_table.AllowUserToAddRows = false;                                       //не позволяет добавлять строку в журнале
                log_table.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;       //подгоняет ширину столбцов под размеры pannel
                log_table.SelectionMode = DataGridViewSelectionMode.FullRowSelect;          //задает выбор всей строки
                log_table.AllowUserToResizeColumns = true;                                  //разрешает изменять ширину столбцов
                log_table.AllowUserToResizeRows = false;                                    //запрещает изменять высоту строк
                log_table.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; //заголовки по центру
                log_table.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;               //информация журнала по центру
                SetDoubleBuffered(log_table, true);                                         //устанавливаем двойную буфферизацию для данного контрола
                // 406 means firmware 4.06 or later. For example, 40512 / 100 = 405 fails the test
                // and the two user-configuration tabs are removed instead of bound.
                if ((CFM_Soft_ver / 100) >= 406)//У микропрограмм версии 4.05.XX запрещена пользовательская работа с конфигурациями==========================
                {
                    USR_conf1_grid.DataSource = data_repository.CFM_user_CONF1;                 //подключить к гриду таблицу конфигурации 1
                    USR_conf1_grid.ReadOnly = true;                                             //только для чтения
                    USR_conf1_grid.RowHeadersVisible = false;                                   //скрываем строку с информацией
                    USR_conf1_grid.AllowUserToAddRows = false;                                  //не позволяет добавлять строку в таблице
                    USR_conf1_grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill; //подгоняет ширину столбцов под размеры pannel
                    USR_conf1_grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;     //задает выбор всей строки
                    USR_conf1_grid.AllowUserToResizeColumns = false;                            //запрещает изменять ширину столбов
                    USR_conf1_grid.AllowUserToResizeRows = false;                               //запрещает изменять высоту строк
                    USR_conf1_grid.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; //заголовки по центру
                    // Column 1 holds the value. Each user-configuration row has the parameter name
                    // in column 0 and the converted value in column 1, as read_CFM_Click fills
                    // them.
                    USR_conf1_grid.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;   //значения параметров по центру
                    SetDoubleBuffered(USR_conf1_grid, true);                                    //устанавливаем двойную буфферизацию для данного контрола
                    USR_conf2_grid.DataSource = data_repository.CFM_user_CONF2;                 //подключить к гриду таблицу конфигурации 2
                    USR_conf2_grid.ReadOnly = true;                                             //только для чтения
                    USR_conf2_grid.RowHeadersVisible = false;                                   //скрываем строку с информацией
                    USR_conf2_grid.AllowUserToAddRows = false;                                  //не позволяет добавлять строку в таблице
                    USR_conf2_grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill; //подгоняет ширину столбцов под размеры pannel
                    USR_conf2_grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;     //задает выбор всей строки
                    USR_conf2_grid.AllowUserToResizeColumns = false;                            //запрещает изменять ширину столбов
                    USR_conf2_grid.AllowUserToResizeRows = false;                               //запрещает изменять высоту строк
                    USR_conf2_grid.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; //заголовки по центру
                    USR_conf2_grid.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;   //значения параметров по центру
                    SetDoubleBuffered(USR_conf2_grid, true);                                    //устанавливаем двойную буфферизацию для данного контрола

                }
                else
                {
                    // Setting Parent to null takes the tab pages out of the tab control for the
                    // rest of this session. Nothing later puts them back.
                    user_conf1_tab.Parent = null;                                               //не показывать страницу №1
                    user_conf2_tab.Parent = null;                                               //не показывать страницу №2
                }
                //-------------------------------------------------------------------------------------------------
                menu8.Parent = null;                                                            //не показываем в GUI меню сервиса
                // Together with removing the menu8 page, this hides the service menu in every
                // session, whatever the value of SOFT_SERVICE_VER.
                service_MENU_command.Enabled = false;                                           //блокируем вызов меню сервиса
                service_MENU_command.Visible = false;                                           //скрываем вызов меню сервиса
                write_CFM.Enabled = true;
                read_CFM.Enabled = true;
                call_MB_HMI.Enabled = true;                                                     //разблокировать вызов панели управления ПЧ
                //запуск таймера подключения к ПЧ
                if (!SOFT_SERVICE_VER)
                {
                    // With a 400 ms period and the failure limit in Live_ConnTo_CFM, a lost link
                    // is reported on the fourth tick after the last successful poll, about 1.6 s
                    // later.
                    Presence_Timer.Interval = 400;                                              //Период обновления параметров 400 мс
                    Presence_Timer.Tick += new EventHandler(Live_ConnTo_CFM);
                    RxPresence_Err_cnt = 0;
                    Presence_Timer.Enabled = true;
                }
                //Для режимов "только чтение"
                if (Konfigurator_Read_Only)
                {
                    // Loads the first entry of Program.filenames. This runs after the controls
                    // exist, because loading writes into data_IO by slot.
                    open_config_file(Program.filenames[0]);
                    // Device actions are disabled and the timer is stopped. In the user build this
                    // also undoes the start of polling just above.
                    write_CFM.Enabled = false;
                    read_CFM.Enabled = false;
                    call_MB_HMI.Enabled = false;//заблокировать вызов панели управления ПЧ
                    clear_settings.Enabled = false;
                    clear_settings.Visible = false;
                    clear_log.Enabled = false;
                    clear_log.Visible = false;
                    Presence_Timer.Enabled = false;
                }
                //-------------------------------------------------------------------------------------------------
                help_CFM110.Click += new EventHandler(help_click);
                help_CFM210.Click += new EventHandler(help_click);
                help_CFM310.Click += new EventHandler(help_click);
                help_MODBUS.Click += new EventHandler(help_click);
                help_CONFIGURATOR.Click += new EventHandler(help_click);
                // The form is double buffered and made visible only now, after all dynamic
                // controls have been laid out.
                SetDoubleBuffered(this, true);
                this.Visible = true;
            }
            else
            {
                // Cancelling or failing the connection dialog closes the form without building any
                // parameter controls.
                this.Close();
            }
        }
        /// <summary>
        /// DoubleBuffered is a protected property of Control, so it is set through reflection from
        /// outside the control. If the property lookup returns null, the call does nothing.
        /// </summary>
        private void SetDoubleBuffered(System.Windows.Forms.Control c, bool value)
        {
            System.Reflection.PropertyInfo pi = typeof(System.Windows.Forms.Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            if (pi != null)
            {
                pi.SetValue(c, value, null);
            }
        }
        #endregion
        #region Поддержка USB COM - канала с контроллером
        //функция вызываемая по таймеру для обнаружения факта "разрыва связи" с ПЧ
        private void Live_ConnTo_CFM(Object Sender, EventArgs e)
        {
            // Reached once three polls in a row have failed. The session is then torn down instead
            // of polling again.
            if(RxPresence_Err_cnt > 2)
            {
                //тайм - аут по связи с CFM  
                Presence_Timer.Enabled = false;//Остановить периодических опрос
                RxPresence_Err_cnt = 0;
                MessageBox.Show("Обрыв связи с ПЧ!", "Ошибка подключения:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Unlike the read and write calls, Close is treated as failing when it returns
                // false, and only then is its status text shown.
                if (!modbus.Close())
                {
                    MessageBox.Show(modbus.modbusStatus, "Ошибка разъединения:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // The buttons, control-panel entry and service items stay disabled after this.
                // Nothing else in this class turns them back on, so a new session needs a restart
                // through end_work.
                write_CFM.Enabled = false;
                read_CFM.Enabled = false;
                call_MB_HMI.Enabled = false;//заблокировать вызов панели управления ПЧ
                clear_settings.Enabled = false;
                clear_settings.Visible = false;
                clear_log.Enabled = false;
                clear_log.Visible = false;
                active_device_INFO.Text = "Нет подключения...";
            }
            else
            {
                // Two-word receive buffer. Its contents are ignored; the poll only records whether
                // the request succeeded.
                UInt16[] tmp = new UInt16[2];
                //пытаемся подключиться к CFM и прочитать контрольные регистры
                if (modbus.write_MBcommand_CFM(modbus.device_address, 3, 8194, 2, ref tmp))
                {
                    // A true return counts as a failed poll. This is the same convention
                    // read_CFM_Click and write_CFM_Click use for MB_Read_CFM and MB_Write_CFM.
                    RxPresence_Err_cnt++;
                }
                else
                {
                    RxPresence_Err_cnt = 0;
                }
            }
        }
        #endregion
        #region Вывод и сохранения файла из диалогов
        /// <summary>
        /// Save flow: it proposes a file name, rebuilds the settings table from the text boxes with
        /// range checks and version-dependent scaling, adds a firmware-version row, and writes the
        /// data set as XML. Any invalid or empty field stops the save before anything is written to
        /// disk.
        /// </summary>
        private void save_FILE_Click(object sender, EventArgs e)//Кнопка "Сохранить конфигурацию"
        {
            float val = 0;
            DataRow dataRow;
            if(!SOFT_SERVICE_VER)
            {
                // The proposed name is "<serial>__<short date>". In the service build,
                // open_FILE_click reads the serial back from the part before "__".
                save_FILE_config.FileName = modbus.device_serial.ToString() + "__" +  DateTime.Now.ToShortDateString();
                save_FILE_config.InitialDirectory = @"C:\";
            }
            else
            {
                save_FILE_config.FileName = modbus.device_serial.ToString() + "__" + DateTime.Now.ToShortDateString();
                // The service build reads its start directory from "Хранилище конфигураций.txt"
                // next to the executable, using the system default encoding.
                String path = File.ReadAllText(Application.StartupPath + @"\Хранилище конфигураций.txt", Encoding.Default);
                save_FILE_config.InitialDirectory = path;
            }
            save_FILE_config.Filter = "CFM конфигурационный файл (*.cfm)|*.cfm";
            save_FILE_config.DefaultExt = ".cfm";
            // All work after the dialog is inside try. An exception such as a parse failure shows
            // its message and leaves the chosen file unwritten.
            if (save_FILE_config.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The table is rebuilt from scratch with exactly one row per slot, reserved
                    // slots included, so row order follows slot order.
                    data_repository.CFM_save_table_settings.Clear();                               //Очищаем таблицу сохранения параметров настроек в памяти
                    for (ushort i = 0; i < constants.CFM_menuSUM_size; i++)
                    {
                        dataRow = data_repository.CFM_save_table_settings.NewRow();
                        //Сохраняются имена параметров без кодировок
                        if (name_data_IO[i] != null)
                        {
                            dataRow[0] = name_data_IO[i].Text;
                            if (!String.IsNullOrWhiteSpace(data_IO[i].Text))
                            {
                                // Parsed with the current culture, matching the separator that
                                // control_of_key_char accepts while typing.
                                val = float.Parse(data_IO[i].Text, System.Globalization.NumberFormatInfo.CurrentInfo);
                                // The range check is done in display units, before any scaling for
                                // older firmware.
                                if (val <= CFM_menu_params[i].max_range && val >= CFM_menu_params[i].min_range)
                                {
                                    // Below firmware 5.00.00 (packed value under 50000) the file
                                    // stores device units: 12.5 with koeff 10 is saved as "125".
                                    // The open paths divide by koeff again when the file's major
                                    // version is below 5.
                                    if (CFM_Soft_ver < 50000)//Приводим к фиксированному размеру данные настроек для записи на диск
                                    {
                                        val *= CFM_menu_params[i].koeff;
                                    }
                                    dataRow[1] = val.ToString();
                                }
                                else
                                {
                                    // An out-of-range value clears the partly built table and
                                    // returns, whichever button the user presses, so no partial
                                    // file is written.
                                    MessageBox.Show("Недопустимое значение параметра:\n" + name_data_IO[i].Text, "Ошибка сохранения", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                                    data_repository.CFM_save_table_settings.Clear();                               //Очищаем таблицу сохранения параметров настроек в памяти
                                    return;
                                }
                            }
                            else
                            {
                                // An empty field aborts the save in the same way. Empty boxes are
                                // only caught here and in write_CFM_Click, because control_of_char
                                // accepts empty text.
                                MessageBox.Show("Не все поля заполнены", "Ошибка сохранения", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                                data_repository.CFM_save_table_settings.Clear();                               //Очищаем таблицу сохранения параметров настроек в памяти
                                return;
                            }
                        }
                        else
                        {
                            // Reserved slots are stored as "Резерв" with 0. The open paths skip
                            // rows with this name.
                            dataRow[0] = "Резерв";
                            dataRow[1] = '0';
                        }
                        data_repository.CFM_save_table_settings.Rows.Add(dataRow);
                    }
                    //Загружаем версию ПО в файл конфигурации
                    data_repository.CFM_soft_version.Clear();
                    // Stores the connected device's version and model. When the file is opened
                    // later, the version is compared with SOFTWARE_MAIN_VERSION and the major
                    // number decides the scaling.
                    dataRow = data_repository.CFM_soft_version.NewRow();
                    dataRow[0] = modbus.CFM_soft_ver_major.ToString();
                    dataRow[1] = modbus.CFM_soft_ver_minor.ToString();
                    dataRow[2] = modbus.CFM_soft_build_ver.ToString();
                    dataRow[3] = modbus.CFM_model_device.ToString();
                    data_repository.CFM_soft_version.Rows.Add(dataRow);

                    // The whole data set is written, not just the settings table. ReadXml in the
                    // open paths reads the same set back.
                    data_repository.CFM_save_table_space.WriteXml(save_FILE_config.FileName);                      //Сохранение таблицы в файл
                    if (SOFT_SERVICE_VER)
                    {
                        // The service build copies the full saved path to the clipboard.
                        Clipboard.SetText(save_FILE_config.FileName);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Ошибка: " + ex.Message);
                }                               
            }
        }
        /// <summary>
        /// Dialog-driven load: it clears every table, reads the XML data set, rejects files newer
        /// than this program, and copies each non-reserved row into the text box whose label suffix
        /// matches. In the service build it can also take a serial number from the file name.
        /// </summary>
        private void open_FILE_click(object sender, EventArgs e)//Кнопка "Открыть"
        {
            float val = 0;
            DataRow dataRow;   
            if (SOFT_SERVICE_VER)
            {
                String path = File.ReadAllText(Application.StartupPath + @"\Хранилище конфигураций.txt", Encoding.Default);
                open_FILE_config.InitialDirectory = path;
            }
            else
            {
                open_FILE_config.InitialDirectory = @"C:\";
            }
            open_FILE_config.Filter = "CFM конфигурационный файл (*.cfm)|*.cfm";
            open_FILE_config.FilterIndex = 2;
            open_FILE_config.RestoreDirectory = true;
            open_FILE_config.FileName = null;
            if (open_FILE_config.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Stream file_stream = open_FILE_config.OpenFile();
                    // The dialog's stream only confirms that the file can be opened. The data is
                    // read again by name further down.
                    if (file_stream != null)
                    {
                        file_stream.Close();                                    //файл читает ReadXml ниже, поток диалога не держим
                        // All tables are cleared first, so ReadXml does not add the file's rows to
                        // the previous session's rows.
                        data_repository.CFM_save_table_space.Clear();          //Очищаем таблицу выгрузки параметров из файла в памяти
                        data_repository.CFM_save_table_settings.Clear();       //Очищаем таблицу сохранения параметров настроек в памяти
                        data_repository.CFM_user_CONF1.Clear();
                        data_repository.CFM_user_CONF2.Clear();
                        data_repository.CFM_save_table_logh.Clear();          //удаление журнала чтения CFM с грида
                        data_repository.CFM_soft_version.Clear();             //Очищаем версию ПО загрузчика
                        //Чистим старые данные из HMI
                        for (int i = 0; i < constants.CFM_menuSUM_size; i++)
                        {
                            // Every box is first marked coral, and each box filled from the file
                            // turns grey again. A box still coral after loading had no matching
                            // entry and keeps its earlier text.
                            data_IO[i].BackColor = System.Drawing.Color.LightCoral;
                        }
                        // Replaces the cleared tables' contents with the file's data, including
                        // the version table checked next.
                        data_repository.CFM_save_table_space.ReadXml(open_FILE_config.FileName);
                        data_repository.CFM_save_table_logh.Clear();        //удаление журнала чтения CFM с грида
                        DataRow dataVers;
                        //Инфо о загрузчике ПО
                        if(data_repository.CFM_save_table_space.Tables["Версия микропрограммы ПЧ"].Rows.Count > 0)
                        {
                            // Only the first row of the version table is used. Its fields are
                            // major, minor, build and model, as save_FILE_Click writes them.
                            dataVers = data_repository.CFM_save_table_space.Tables["Версия микропрограммы ПЧ"].Rows[0];
                            //проверка совместимости конфигурации в файле с версией текущей конфигурации
                            if (((int)(uint.Parse(dataVers[0].ToString()) * 10000) + (int)(uint.Parse(dataVers[1].ToString()) * 100) + (int)uint.Parse(dataVers[2].ToString())) >  SOFTWARE_MAIN_VERSION)
                            {
                                data_repository.CFM_save_table_space.Clear();         //Очищаем таблицу выгрузки параметров из файла в памяти
                                data_repository.CFM_save_table_settings.Clear();      //Очищаем таблицу сохранения параметров настроек в памяти
                                data_repository.CFM_user_CONF1.Clear();
                                data_repository.CFM_user_CONF2.Clear();
                                data_repository.CFM_save_table_logh.Clear();          //удаление журнала чтения CFM с грида
                                for (int i = 0; i < constants.CFM_menuSUM_size; i++)
                                {
                                    data_IO[i].BackColor = System.Drawing.Color.Gainsboro;
                                }
                                MessageBox.Show("Данная версия файла настроек не поддерживается этим экземпляром программы.\nОбновите ПО 'Конфигуратор' до последней актуальной версии.", "Ошибка открытия файла", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        else//по умолчанию, если считывается старый файл конфигурации до обновления целевой версии
                        {
                            // Files without a version row are treated as 4.5.0. Major 4 is below
                            // 5, so their stored values are divided by koeff below.
                            dataVers = data_repository.CFM_soft_version.NewRow();
                            dataVers[0] = "4";
                            dataVers[1] = "5";
                            dataVers[2] = "0";
                        }
                        //-----------------------------------------------------
                        for (int i = 0; i < data_repository.CFM_save_table_settings.Rows.Count; i++)
                        {
                            dataRow = data_repository.CFM_save_table_settings.Rows[i];
                            // Reserved rows carry no parameter and are skipped, so they never
                            // overwrite a box.
                            if (!String.Equals(dataRow[0].ToString(), "Резерв"))//передаем в таблицу только допустимые данные не резерв
                            {
                                for (int j = 0; j < constants.CFM_menuSUM_size; j++)
                                {
                                    if (name_data_IO[j] != null)
                                    {
                                        // Match rule: the label text after its first space must be
                                        // a suffix of the stored name. For a label "1.02 Частота
                                        // [Гц]" any stored name ending in "Частота [Гц]" matches.
                                        // A label without a space is compared whole, because
                                        // IndexOf returns -1 and -1 + 1 = 0. The first matching
                                        // slot wins because of the break.
                                        if (dataRow[0].ToString().EndsWith(name_data_IO[j].Text.Substring(name_data_IO[j].Text.IndexOf(" ") + 1) ))
                                        {
                                            // Older files hold device units, so "125" with koeff
                                            // 10 displays as 12.5. Files from major version 5 on
                                            // are used as stored.
                                            if (int.Parse(dataVers[0].ToString()) < 5)//Отмасштабируем прочитанное, если файл от ранних версий до версии 5.00.00
                                            {
                                                val = float.Parse(dataRow[1].ToString()) / CFM_menu_params[j].koeff;
                                            }
                                            else
                                            {
                                                val = float.Parse(dataRow[1].ToString());
                                            }
                                            data_IO[j].Text = val.ToString(System.Globalization.NumberFormatInfo.CurrentInfo);
                                            data_IO[j].BackColor = System.Drawing.Color.Gainsboro;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        this.log_table.ClearSelection();
                        this.USR_conf1_grid.ClearSelection();
                        this.USR_conf2_grid.ClearSelection();
                        // Makes each user grid reapply per-row visibility on its next paint after
                        // the tables were cleared.
                        refresh_DT_USR1FLAG = true;//Генератор флага для обновления ItemVisible
                        refresh_DT_USR2FLAG = true;
                        if(SOFT_SERVICE_VER)//перезапись серийного номера для требований тех. служб
                        {
                            // A service-build session with no serial takes it from the file name:
                            // "12345__x.cfm" gives 12345. A name starting with "__" gives m_pos 0
                            // and triggers the warning. A prefix that is not a number throws, and
                            // the exception is reported by the catch below.
                            if(0 == modbus.device_serial)
                            {
                                String filename = Path.GetFileName(open_FILE_config.FileName);
                                int m_pos = filename.IndexOf("__");
                                if(m_pos > 0)
                                {
                                    writeCFM_ser_N_local = UInt32.Parse(filename.Substring(0,m_pos));
                                }
                                else
                                {
                                    MessageBox.Show("Сервисное имя файла не соответствует шаблону ххххх__ХХ.ХХ.ХХ.\nДанные могут быть некорректны.", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Ошибка: Не удалось прочитать файл с диска.\n" + ex.Message);
                }
            }
        }
        /// <summary>
        /// Load used at start-up in file-view mode. It follows the dialog path but empties the
        /// boxes instead of colouring them, applies no version limit, and closes the form on any
        /// error.
        /// </summary>
        private void open_config_file(string filename)
        {
            float val = 0;
            try
            {
                // The extension comparison is exact and case-sensitive, so a name ending in ".CFM"
                // takes the rejection branch.
                if ((filename != null) && (String.Equals(Path.GetExtension(filename), ".cfm")))
                {
                    data_repository.CFM_save_table_space.Clear();          //Очищаем таблицу выгрузки параметров из файла в памяти
                    data_repository.CFM_save_table_settings.Clear();       //Очищаем таблицу сохранения параметров настроек в памяти
                    data_repository.CFM_user_CONF1.Clear();
                    data_repository.CFM_user_CONF2.Clear();
                    data_repository.CFM_save_table_logh.Clear();          //удаление журнала чтения CFM с грида
                    data_repository.CFM_soft_version.Clear();             //Очищаем версию ПО загрузчика
                    DataRow dataRow, dataVers;
                    //Чистим старые данные из HMI
                    for (int i = 0; i < constants.CFM_menuSUM_size; i++)
                    {
                        // Boxes are emptied so that parameters missing from the file show blank
                        // rather than stale text.
                        data_IO[i].Clear();
                    }
                    data_repository.CFM_save_table_space.ReadXml(filename);
                    //Инфо о загрузчике ПО
                    if (data_repository.CFM_save_table_space.Tables["Версия микропрограммы ПЧ"].Rows.Count > 0)
                    {
                        // Same version source as in open_FILE_click. Here it is used only to
                        // choose the scaling.
                        dataVers = data_repository.CFM_save_table_space.Tables["Версия микропрограммы ПЧ"].Rows[0];
                    }
                    else//по умолчанию, если считывается старый файл конфигурации до обновления целевой версии
                    {
                        // Default 4.5.0 for files without a version row, which makes the loop
                        // below divide values by koeff.
                        dataVers = data_repository.CFM_soft_version.NewRow();
                        dataVers[0] = "4";
                        dataVers[1] = "5";
                        dataVers[2] = "0";
                    }
                    //-----------------------------------------------------
                    for (int i = 0; i < data_repository.CFM_save_table_settings.Rows.Count; i++)
                    {
                        dataRow = data_repository.CFM_save_table_settings.Rows[i];
                        if (!String.Equals(dataRow[0].ToString(), "Резерв"))//передаем в таблицу только допустимые данные не резерв
                        {
                            for (int j = 0; j < constants.CFM_menuSUM_size; j++)
                            {
                                if (name_data_IO[j] != null)
                                {
                                    // Same suffix match as in the dialog path: the label text
                                    // after its first space must end the stored name, and the
                                    // first matching slot wins.
                                    if (dataRow[0].ToString().EndsWith(name_data_IO[j].Text.Substring(name_data_IO[j].Text.IndexOf(" ") + 1)))
                                    {
                                        // Major below 5 means the file holds device units, which
                                        // are divided by koeff for display.
                                        if (int.Parse(dataVers[0].ToString()) < 5)//Отмасштабируем прочитанное, если файл от ранних версий до версии 5.00.00
                                        {
                                            val = float.Parse(dataRow[1].ToString()) / CFM_menu_params[j].koeff;
                                        }
                                        else
                                        {
                                            val = float.Parse(dataRow[1].ToString());
                                        }
                                        data_IO[j].Text = val.ToString(System.Globalization.NumberFormatInfo.CurrentInfo);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    this.log_table.ClearSelection();
                    this.USR_conf1_grid.ClearSelection();
                    this.USR_conf2_grid.ClearSelection();
                    this.refresh_DT_USR1FLAG = true;//Генератор флага для обновления ItemVisible
                    this.refresh_DT_USR2FLAG = true;
                    
                }
                else
                {
                    // A file of the wrong type cannot be shown in file-view mode, so the form
                    // closes after the message.
                    MessageBox.Show("Неподдерживаемый формат файла.", "Ошибка открытия:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Any read or parse error also closes the form. File-view mode has no device to
                // fall back on.
                MessageBox.Show("Ошибка: Не удалось открыть файл.\n" + ex.Message);
                this.Close();
            }
        }
        #endregion
        #region //Чтение/Запись в CFM через различные протоколы
        /// <summary>
        /// Converts one device word to display text. Preset frequencies 1 to 8 use bit 15 as a
        /// sign: 32893 (bit 15 set, low part 125) with Ks 10 gives -12.5, and 125 gives 12.5. Every
        /// other parameter is divided as an unsigned value.
        /// </summary>
        String Calc_ScalingPRM_ToREAD(String name_PRM, ushort inPRM, float Ks)
        {
            float val = 0;
            //работа с параметрами предустановленной частоты для различных версий ПО-----
            if (name_PRM.EndsWith("Предустановленная частота 1 [Гц]")||name_PRM.EndsWith("Предустановленная частота 2 [Гц]")|| name_PRM.EndsWith("Предустановленная частота 3 [Гц]")||
                name_PRM.EndsWith("Предустановленная частота 4 [Гц]")||name_PRM.EndsWith("Предустановленная частота 5 [Гц]")|| name_PRM.EndsWith("Предустановленная частота 6 [Гц]")||
                name_PRM.EndsWith("Предустановленная частота 7 [Гц]")||name_PRM.EndsWith("Предустановленная частота 8 [Гц]"))
            {
                // Matching on the name suffix lets any label prefix precede the preset-frequency
                // text.
                if((inPRM >> 15) == 1)
                {
                    val = ((inPRM & 0x7FFF) / Ks)*(-1);
                }
                else
                {
                    val = (inPRM / Ks);
                }
            }
            else
            {
                // Non-frequency words are never treated as signed, so 65535 with Ks 1 shows as
                // 65535.
                val = (inPRM / Ks);
            }
            //----------------------------------------------------------------------------
            return val.ToString(System.Globalization.NumberFormatInfo.CurrentInfo);
        }
        /// <summary>
        /// Read flow: the settings are read, then user configurations 1 and 2 for firmware 4.06 and
        /// later, then the log. Each read runs only if the previous call returned false, and true
        /// is treated as failure. Only when every read succeeded are the buffers converted into
        /// text boxes, user tables and log rows.
        /// </summary>
        private void read_CFM_Click(object sender, EventArgs e)//Кнопка "Считать с ПЧ"
        {
            bool ok = false;
            // The third argument (3, 10, 12, 4 below) chooses which block is read into which
            // buffer, following the comments on each call.
            ok = modbus.MB_Read_CFM(modbus.device_address, constants.CFM_menuSUM_size, 3, ref data_repository.CFM_settings);//считываем настройки ПЧ
            if ((CFM_Soft_ver / 100) >= 406)//У микропрограмм версии 4.05.XX запрещена пользовательская работа с конфигурациями==========================
            {
                if(!ok)//читаем пользовательскую конфигурацию 1
                    ok = modbus.MB_Read_CFM(modbus.device_address, constants.CFM_menuSUM_size, 10, ref data_repository.CFM_user_conf1);
                if(!ok)//читаем пользовательскую конфигурацию 2
                    ok = modbus.MB_Read_CFM(modbus.device_address, constants.CFM_menuSUM_size, 12, ref data_repository.CFM_user_conf2);
            }
            if (!ok)
                ok = modbus.MB_Read_CFM(modbus.device_address, constants.CFM_log_size, 4, ref data_repository.CFM_log);     //считываем журнал ПЧ
            // Every read succeeded, so all buffers hold fresh device data.
            if (!ok)
            {
                ushort log_ptr;
                // Tells call_MB_HMI_Click that the read succeeded.
                readSETI_ok = true;
                // Both user tables are rebuilt with one row per slot, reserved slots included, so
                // write_CFM_Click can index their rows by slot.
                data_repository.CFM_user_CONF1.Clear();
                data_repository.CFM_user_CONF2.Clear();
                DataRow dataRow;
                for (ushort i = 0; i < constants.CFM_menuSUM_size; i++)
                {
                    if (name_data_IO[i] != null)
                    {
                        // Device values replace whatever was typed in the boxes.
                        data_IO[i].Text = Calc_ScalingPRM_ToREAD(name_data_IO[i].Text, data_repository.CFM_settings[i], CFM_menu_params[i].koeff);
                        if ((CFM_Soft_ver / 100) >= 406)//У микропрограмм версии 4.05.XX запрещена пользовательская работа с конфигурациями==========================
                        {
                            dataRow = data_repository.CFM_user_CONF1.NewRow();
                            dataRow[0] = name_data_IO[i].Text;//Сохраняются имена параметров без кодировок
                            dataRow[1] = Calc_ScalingPRM_ToREAD(name_data_IO[i].Text, data_repository.CFM_user_conf1[i], CFM_menu_params[i].koeff);//Сохраняются Сохраняются значения из входных тел запроса без кодировок
                            data_repository.CFM_user_CONF1.Rows.Add(dataRow);
                            dataRow = data_repository.CFM_user_CONF2.NewRow();
                            dataRow[0] = name_data_IO[i].Text;//Сохраняются имена параметров без кодировок
                            dataRow[1] = Calc_ScalingPRM_ToREAD(name_data_IO[i].Text, data_repository.CFM_user_conf2[i], CFM_menu_params[i].koeff);//Сохраняются Сохраняются значения из входных тел запроса без кодировок
                            data_repository.CFM_user_CONF2.Rows.Add(dataRow);
                        }
                    }
                    else
                        if ((CFM_Soft_ver / 100) >= 406)//У микропрограмм версии 4.05.XX запрещена пользовательская работа с конфигурациями==========================
                        {
                            dataRow = data_repository.CFM_user_CONF1.NewRow();
                            dataRow[0] = "Резерв";//Сохраняются имена параметров без кодировок
                            // Reserved rows store 1, the same value write_CFM_Click sends for
                            // reserved slots.
                            dataRow[1] = 1;//резерв не трогать
                            data_repository.CFM_user_CONF1.Rows.Add(dataRow);
                            dataRow = data_repository.CFM_user_CONF2.NewRow();
                            dataRow[0] = "Резерв";//Сохраняются имена параметров без кодировок
                            dataRow[1] = 1;//резерв не трогать
                            data_repository.CFM_user_CONF2.Rows.Add(dataRow);
                        }
                }

                // The log table is rebuilt from scratch on every successful read.
                data_repository.CFM_save_table_logh.Clear();
                //загружаем журнал параметров ПЧ
                log_ptr = 0;
                // Walks CFM_log_Err_numb + 1 entries; the final entry becomes the running-time
                // row. An entry with a nonzero first word uses nine consecutive words through
                // log_ptr++.
                for (ushort i = 0; i < (constants.CFM_log_Err_numb + 1); i++)//конвертируем данные для показа в журнале
                {                                                            //записываем в журнал наработку
                    // A zero first word marks an empty entry, and no row is added for it.
                    if (data_repository.CFM_log[log_ptr] != 0)
                    {
                        dataRow = data_repository.CFM_save_table_logh.NewRow();
                        // Each column is word / koeff followed by the unit text from
                        // CFM_log_params[n].value. A word of 250 with koeff 10 and unit " В" gives
                        // "25 В".
                        dataRow[0] = (data_repository.CFM_log[log_ptr++]
                                                      / CFM_log_params[0].koeff).ToString(System.Globalization.NumberFormatInfo.CurrentInfo) + CFM_log_params[0].value;
                        dataRow[1] = (data_repository.CFM_log[log_ptr++]
                                                      / CFM_log_params[1].koeff).ToString(System.Globalization.NumberFormatInfo.CurrentInfo) + CFM_log_params[1].value;
                        // Column 2 splits one word into whole days and a remainder: the quotient
                        // by the factor is parsed back as an integer. With a word of 50 and a
                        // factor of 24 that gives 2 and 50 - 2*24 = 2, shown as "2,2" plus the
                        // unit.
                        dataRow[2] = (data_repository.CFM_log[log_ptr]
                                                      / (ushort.Parse(CFM_log_params[2].koeff.ToString()))).ToString(System.Globalization.NumberFormatInfo.CurrentInfo);          //Дни
                        dataRow[2] = dataRow[2].ToString() + "," + (data_repository.CFM_log[log_ptr++]
                                                      - ushort.Parse(dataRow[2].ToString()) * ushort.Parse(CFM_log_params[2].koeff.ToString())).ToString(System.Globalization.NumberFormatInfo.CurrentInfo) + CFM_log_params[2].value;  //Часы
                        dataRow[3] = (data_repository.CFM_log[log_ptr++]
                                                      / CFM_log_params[3].koeff).ToString(System.Globalization.NumberFormatInfo.CurrentInfo) + CFM_log_params[3].value;
                        dataRow[4] = (data_repository.CFM_log[log_ptr++]
                                                      / CFM_log_params[4].koeff).ToString(System.Globalization.NumberFormatInfo.CurrentInfo) + CFM_log_params[4].value;
                        dataRow[5] = (data_repository.CFM_log[log_ptr++]
                                                      / CFM_log_params[5].koeff).ToString(System.Globalization.NumberFormatInfo.CurrentInfo) + CFM_log_params[5].value;
                        dataRow[6] = (data_repository.CFM_log[log_ptr++]
                                                      / CFM_log_params[6].koeff).ToString(System.Globalization.NumberFormatInfo.CurrentInfo) + CFM_log_params[6].value;
                        dataRow[7] = (data_repository.CFM_log[log_ptr++]
                                                      / CFM_log_params[7].koeff).ToString(System.Globalization.NumberFormatInfo.CurrentInfo) + CFM_log_params[7].value;
                        dataRow[8] = (data_repository.CFM_log[log_ptr++]
                                                      / CFM_log_params[8].koeff).ToString(System.Globalization.NumberFormatInfo.CurrentInfo) + CFM_log_params[8].value;
                        data_repository.CFM_save_table_logh.Rows.Add(dataRow);
                    }
                    else
                    {
                        // An empty entry advances the pointer by CFM_log_numb_size words instead
                        // of reading it.
                        log_ptr += (ushort)constants.CFM_log_numb_size;
                        // When every error slot up to the last one is empty, a "Нет ошибок" row is
                        // added. It comes before the running-time row that the final entry
                        // produces.
                        if ((i == (constants.CFM_log_Err_numb - 1)) && (data_repository.CFM_save_table_logh.Rows.Count == 0))
                        {
                            dataRow = data_repository.CFM_save_table_logh.NewRow();
                            dataRow[0] = "Нет ошибок";
                            dataRow[1] = "---";
                            dataRow[2] = "---";
                            dataRow[3] = "---";
                            dataRow[4] = "---";
                            dataRow[5] = "---";
                            dataRow[6] = "---";
                            dataRow[7] = "---";
                            dataRow[8] = "---";
                            data_repository.CFM_save_table_logh.Rows.Add(dataRow);
                        }
                    }
                }
                // The last row is relabelled as the summary: column 0 gets a caption, columns 3
                // and 4 are blanked, columns 5 to 8 get the read date and time, and columns 1 and
                // 2 keep that entry's values.
                dataRow = data_repository.CFM_save_table_logh.Rows[data_repository.CFM_save_table_logh.Rows.Count - 1];
                dataRow[0] = "Наработка ПЧ:";
                dataRow[3] = "";
                dataRow[4] = "";
                dataRow[5] = "Дата считывания:";
                dataRow[6] = DateTime.Now.ToShortDateString();
                dataRow[7] = "Время считывания:";
                dataRow[8] = DateTime.Now.ToShortTimeString();
                //-----
                this.log_table.ClearSelection();
                this.USR_conf1_grid.ClearSelection();
                this.USR_conf2_grid.ClearSelection();
                this.refresh_DT_USR1FLAG = true;//Генератор флага для обновления ItemVisible
                this.refresh_DT_USR2FLAG = true;
                //Отчищаем отображение журнала HMI
                for (int i = 0; i < constants.CFM_menuSUM_size; i++)
                {
                    // Grey marks every box as matching the device after the read.
                    data_IO[i].BackColor = System.Drawing.Color.Gainsboro;
                }
            }
            else
            {
                // On any failed read the status text is shown, the later reads are skipped, and no
                // buffer is converted for display.
                System.Windows.Forms.MessageBox.Show(modbus.modbusStatus, "Ошибка протокола", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Inverse of Calc_ScalingPRM_ToREAD. A preset frequency of -12.5 with Ks 10 becomes 125
        /// with bit 15 set (32893). The cast to ushort truncates, so 12.34 * 10 = 123.4 becomes
        /// 123.
        /// </summary>
        ushort Calc_ScalingPRM_ToWRITE(String name_PRM, float inPRM, float Ks)
        {
            ushort val = 0;
            //работа с параметрами предустановленной частоты для различных версий ПО-----
            if(name_PRM.EndsWith("Предустановленная частота 1 [Гц]")||name_PRM.EndsWith("Предустановленная частота 2 [Гц]")|| name_PRM.EndsWith("Предустановленная частота 3 [Гц]")||
                name_PRM.EndsWith("Предустановленная частота 4 [Гц]")||name_PRM.EndsWith("Предустановленная частота 5 [Гц]")|| name_PRM.EndsWith("Предустановленная частота 6 [Гц]")||
                name_PRM.EndsWith("Предустановленная частота 7 [Гц]")||name_PRM.EndsWith("Предустановленная частота 8 [Гц]"))
            {
                if(inPRM < 0)
                {
                    val = (ushort)(inPRM * Ks * (-1));
                    val |= 0x8000;//установить старший бит
                }
                else
                {
                    val = (ushort)(inPRM * Ks);
                    // Clearing bit 15 keeps positive preset frequencies from reading back as
                    // negative.
                    val &= 0x7FFF;//сбросить старший бит
                }
            }
            else
            {
                val = (ushort)(inPRM * Ks);
            }
            //----------------------------------------------------------------------------
            return val;
        }
        /// <summary>
        /// Write flow: the buffers are cleared, the write-options dialog runs, and every slot and
        /// selected user configuration is checked and scaled. Only then are settings, user
        /// configurations and, if chosen, the serial number written in that order. Each later write
        /// runs only after the previous one succeeded.
        /// </summary>
        private void write_CFM_Click(object sender, EventArgs e) //Кнопка "Записать в ПЧ"
        {
            bool ok = false;
            String str_error = "";
            float val = 0;
            // Zeroed so that no value from an earlier read or write is sent by mistake.
            for (int i = 0; i < constants.CFM_menuSUM_size; i++)//чистим буффер данных перед записью
            {
                data_repository.CFM_settings[i] = 0;
                data_repository.CFM_user_conf1[i] = 0;
                data_repository.CFM_user_conf2[i] = 0;
            }
            // Options are cleared before the dialog, so only choices made in this dialog take
            // effect.
            for(int i = 0; i < writeCFM_option_local.Length; i++)
            {
                writeCFM_option_local[i] = false;                                                                                                            
            }
            // The clone keeps its earlier value when no serial is known, for example one taken
            // from a file name in the service build.
            if(modbus.device_serial != 0)//чистим для клона серийного номера если серийный определен
            {
                writeCFM_ser_N_local = modbus.device_serial;
            }
            write_settings write_options = new write_settings(SOFT_SERVICE_VER);
            write_options.Owner = this;
            if (write_options.ShowDialog() == DialogResult.OK)
            {
                // Every slot is checked before any request is sent. An invalid, empty or missing
                // value returns from here and leaves the device unchanged.
                for (int i = 0; i < constants.CFM_menuSUM_size; i++)
                {
                    if (name_data_IO[i] != null)//если в hmi этого элемента нет, то запись его не интересует
                    {
                        if (!String.IsNullOrWhiteSpace(data_IO[i].Text))
                        {
                            // Exactly "0" in the temperature calibration field is sent as 1. Other
                            // spellings of zero are parsed and range-checked as usual.
                            if (name_data_IO[i].Text.EndsWith("Калибровочный коэф. датчика температуры") && (String.Equals(data_IO[i].Text,"0")))
                            {
                                val = 1;//пропустить нуль и заменить его на 1
                            }
                            else
                            {
                                val = float.Parse(data_IO[i].Text, System.Globalization.NumberFormatInfo.CurrentInfo);
                            }
                            if (val <= CFM_menu_params[i].max_range && val >= CFM_menu_params[i].min_range)
                            {
                                // Scaled with the same rules Calc_ScalingPRM_ToREAD reverses.
                                data_repository.CFM_settings[i] = Calc_ScalingPRM_ToWRITE(name_data_IO[i].Text, val, CFM_menu_params[i].koeff);                                   //Загрузка параметров польз. интерф. в буффер         
                            }
                            else
                            {
                                MessageBox.Show("Недопустимое значение параметра:\n" + name_data_IO[i].Text, "Ошибка записи", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Не все параметры установлены.\n" + name_data_IO[i].Text + "\nЗаполните все поля и повторите попытку.", "Ошибка записи", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                            return;
                        }
                        if ((CFM_Soft_ver / 100) >= 406)//У микропрограмм версии 4.05.XX запрещена пользовательская работа с конфигурациями==========================
                        {
                            // User configuration 1 is taken from the table filled by
                            // read_CFM_Click. Its rows line up with slots, so Rows[i] belongs to
                            // the same parameter as data_IO[i].
                            if (writeCFM_option_local[0])
                            {
                                // An empty table means no configuration was read in this session,
                                // and the whole write is refused.
                                if (data_repository.CFM_user_CONF1.Rows.Count > 0)
                                {
                                    // Value column 1 is parsed with the current culture, the same
                                    // way Calc_ScalingPRM_ToREAD formatted it.
                                    if (!String.IsNullOrWhiteSpace(data_repository.CFM_user_CONF1.Rows[i][1].ToString()))
                                    {
                                        val = float.Parse(data_repository.CFM_user_CONF1.Rows[i][1].ToString(), System.Globalization.NumberFormatInfo.CurrentInfo);
                                        if (val <= CFM_menu_params[i].max_range && val >= CFM_menu_params[i].min_range)
                                        {
                                            data_repository.CFM_user_conf1[i] = Calc_ScalingPRM_ToWRITE(name_data_IO[i].Text, val, CFM_menu_params[i].koeff);                    //Загрузка параметров конфигурации польз. интерф. 1 в буффер         
                                        }
                                        else
                                        {
                                            MessageBox.Show("Недопустимое значение параметра пользовательской конфигурации №1:\n" + name_data_IO[i].Text, "Ошибка записи", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Не все параметры пользовательской конфигурации №1 заполнены.\n" + name_data_IO[i].Text + "\nЗаполните все поля и повторите попытку.", "Ошибка записи", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                                        return;
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Невозможно записать в ПЧ конфигурацию №1\nКонфигурация отсутствует.", "Ошибка записи", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                                    return;
                                }
                            }
                            if (writeCFM_option_local[1])
                            {
                                if (data_repository.CFM_user_CONF2.Rows.Count > 0)
                                {
                                    // Same checks for configuration 2: the table must have rows,
                                    // the value must be present, and it must lie within the slot's
                                    // range.
                                    if (!String.IsNullOrWhiteSpace(data_repository.CFM_user_CONF2.Rows[i][1].ToString()))
                                    {
                                        val = float.Parse(data_repository.CFM_user_CONF2.Rows[i][1].ToString(), System.Globalization.NumberFormatInfo.CurrentInfo);
                                        if (val <= CFM_menu_params[i].max_range && val >= CFM_menu_params[i].min_range)
                                        {
                                            data_repository.CFM_user_conf2[i] = Calc_ScalingPRM_ToWRITE(name_data_IO[i].Text, val, CFM_menu_params[i].koeff);                    //Загрузка параметров конфигурации польз. интерф. 2 в буффер         
                                        }
                                        else
                                        {
                                            MessageBox.Show("Недопустимое значение параметра пользовательской конфигурации №2:\n" + name_data_IO[i].Text, "Ошибка записи", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Не все параметры пользовательской конфигурации №2 заполнены.\n" + name_data_IO[i].Text + "\nЗаполните все поля и повторите попытку.", "Ошибка записи", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                                        return;
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Невозможно записать в ПЧ конфигурацию №2\nКонфигурация отсутствует.", "Ошибка записи", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                                    return;
                                }
                            }

                        }
                    }//----end (name_data_IO[i] != null)
                    else
                    {
                        // Reserved slots are sent as 1 in all three buffers, matching the "1" that
                        // read_CFM_Click stores in reserved user-table rows.
                        data_repository.CFM_settings[i] = 1;
                        data_repository.CFM_user_conf1[i] = 1;
                        data_repository.CFM_user_conf2[i] = 1;
                    }
                }
                // Bit 0 of the option byte sent with the settings carries write option 4, the log
                // reset.
                byte reg_opt = 0;
                //Опции записи журнала -> сбросLOG регистра
                if(writeCFM_option_local[4])
                {
                    reg_opt |= 0x01;
                }
                // The settings go first. A true return is a failure and records which stage failed
                // for the message below.
                ok = modbus.MB_Write_CFM(modbus.device_address, 6, 
                                        reg_opt, constants.CFM_menuSUM_size, data_repository.CFM_settings);
                if (ok)
                {
                    str_error = "\n\n[Ошибка возникла при записи настроек в ПЧ]";
                }
                if(!ok && writeCFM_option_local[0])
                {
                    // A 200 ms pause separates consecutive write requests to the device.
                    Thread.Sleep(200);
                    ok = modbus.MB_Write_CFM(modbus.device_address, 11, 
                                        0x00, constants.CFM_menuSUM_size, data_repository.CFM_user_conf1);
                    if (ok)
                    {
                        str_error = "\n\n[Ошибка возникла при записи пользовательской конфигурации №1 в ПЧ]";
                    }
                }
                if(!ok && writeCFM_option_local[1])
                {
                    Thread.Sleep(200);
                    ok = modbus.MB_Write_CFM(modbus.device_address, 13, 
                                        0x00, constants.CFM_menuSUM_size, data_repository.CFM_user_conf2);
                    if (ok)
                    {
                        str_error = "\n\n[Ошибка возникла при записи пользовательской конфигурации №2 в ПЧ]";
                    }
                }
                // On failure the link's status text is shown with the stage that failed. The
                // serial number is not attempted.
                if (ok)
                {
                    MessageBox.Show(modbus.modbusStatus + str_error, "Ошибка протокола", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                }
                else
                {
                    // The serial number is written only after all configuration writes have
                    // succeeded.
                    if(writeCFM_option_local[2])
                    {
                        Thread.Sleep(200);     
                        ok = modbus.write_serial_numb_CFM(modbus.device_address, writeCFM_ser_N_local);
                        if(ok)
                        {
                            str_error = "\n\n[Ошибка возникла при записи серийного номера в ПЧ]";
                        }
                        else
                        {
                            // On success the new serial becomes the session serial, which is used
                            // in the status line and in proposed file names.
                            modbus.device_serial = writeCFM_ser_N_local;
                        }
                    }
                    
                    // With everything written, the boxes are greyed to show they match the device,
                    // and the status is shown as a notice.
                    if(!ok)
                    {
                        for (int i = 0; i < constants.CFM_menuSUM_size; i++)//отчищаем отображение журнала HMI
                        {
                            data_IO[i].BackColor = System.Drawing.Color.Gainsboro;
                        }
                        MessageBox.Show(modbus.modbusStatus, "Уведомление протокола", MessageBoxButtons.OK, MessageBoxIcon.None);
                    }
                    else
                    {
                        MessageBox.Show(modbus.modbusStatus, "Ошибка протокола", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                    }
                }
            }
        }
        #endregion
        #region Контроль ввода данных и настик рабочей области
        /// <summary>
        /// Runs when a parameter box loses focus. It uses the box's TabIndex as its slot index into
        /// CFM_menu_params and name_data_IO, so Init_IO_data must give each box its slot number as
        /// TabIndex.
        /// </summary>
        private void control_of_char(object sender, EventArgs e)    //обработчик события ввода буквенного символа
        {
            TextBox ktr = (TextBox)sender;
            float val = 0;
            // The allowed format is a regular expression stored in the slot's value field. Empty
            // text is allowed here and is caught only by save and write.
            if (!Regex.IsMatch(ktr.Text, CFM_menu_params[ktr.TabIndex].value) && !(String.IsNullOrEmpty(ktr.Text)))  //проверка на соотвествие значениям
            {
                // Invalid text is cleared and focus is returned, so the user has to correct the
                // field before moving on.
                MessageBox.Show("Неверный формат параметра:\n" + name_data_IO[ktr.TabIndex].Text + "\nПроверьте допустимый формат в РЭ.", "Ошибка ввода", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ktr.Clear();
                ktr.Focus();
            }
            else
            {
                if (!(String.IsNullOrEmpty(ktr.Text)))
                {
                    // The format check runs first, so this parse sees only text the slot's pattern
                    // accepted.
                    val = float.Parse(ktr.Text);
                    // Out-of-range values are cleared the same way as badly formatted ones.
                    if ((val > CFM_menu_params[ktr.TabIndex].max_range) || (val < CFM_menu_params[ktr.TabIndex].min_range))
                    {
                        MessageBox.Show("Неверное значение параметра:\n" + name_data_IO[ktr.TabIndex].Text + "\nПроверьте допустимый диапазон значений в РЭ.", "Ошибка ввода", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        ktr.Clear();
                        ktr.Focus();
                    }
                }
            }
        }    
        /// <summary>
        /// Key filter, checked in order: digits and backspace always pass. If the text already has
        /// a minus sign, every other key is rejected. Otherwise "-" passes. If the text already has
        /// the decimal separator, any other key is rejected. Otherwise the separator passes.
        /// Everything else is rejected. In "12" a "," passes, but a second "," does not.
        /// </summary>
        private void control_of_key_char(object sender, System.Windows.Forms.KeyPressEventArgs e)  //обработчик события ввода недопустимого символа
        {
            TextBox ktr = (TextBox)sender;

            if (Char.IsDigit(e.KeyChar))    //проверка на число
            {
                return;
            }
            if (e.KeyChar == 8)   //8 - кнопка BackSpace
            {
                return;
            }
            if (ktr.Text.IndexOf('-') != -1)
            {
                e.Handled = true;
                return;
            }
            if (e.KeyChar == '-')
            {
                return;
            }
            if (ktr.Text.IndexOf(system_sptr) != -1)
            {
                e.Handled = true;
                return;
            }
            if (e.KeyChar.ToString() == system_sptr)
            {
                return;
            }
            e.Handled = true;       //запрет новых символов в строке        
        }

        /// <summary>
        /// Fills the code table from the XML file for the firmware family and opens a non-modal
        /// viewer. 405, 406 and 407 have their own files, and 540 uses the 500 file. Any other
        /// version leaves the table empty after Clear.
        /// </summary>
        private void help_ErrAt_Code_Click(object sender, EventArgs e)
        {
            data_repository.CFM_Codes.Clear();          //Очищаем таблицу сообщений ошибок перед обновлением
            switch (CFM_Soft_ver / 100)
            {
                case 405:
                    data_repository.CFM_Codes.ReadXml(Application.StartupPath + @"\CFM_manual\Перечень_кодов_405.xml");
                    break;
                case 406:
                    data_repository.CFM_Codes.ReadXml(Application.StartupPath + @"\CFM_manual\Перечень_кодов_406.xml");
                    break;
                case 407:
                    data_repository.CFM_Codes.ReadXml(Application.StartupPath + @"\CFM_manual\Перечень_кодов_407.xml");
                    break;
                case 540:
                    data_repository.CFM_Codes.ReadXml(Application.StartupPath + @"\CFM_manual\Перечень_кодов_500.xml");
                    break;
            }
            // Show is non-modal, so several code windows can be open alongside the main form.
            Err_Code_Form codes_form = new Err_Code_Form(data_repository.Errors_CODE, data_repository.Attention_CODE);        //таблица сообщений о кодах ошибок
            codes_form.StartPosition = FormStartPosition.CenterScreen;
            codes_form.Show();
        }
        /// <summary>
        /// Dispatches on the clicked item's text. The case labels must match the designer Text
        /// values exactly, or the click does nothing.
        /// </summary>
        private void help_click(object sender, EventArgs e)
        {
            ToolStripMenuItem local = (ToolStripMenuItem)sender;
            int menu_ver = (CFM_Soft_ver / 100);
            switch(local.Text)
            {
                case "Руководство CFM110":
                    try
                    {
                        ProcessStartInfo pdf_manual;
                        // The firmware family (packed version / 100) selects the PDF. Versions
                        // without their own case get the default document of that model.
                        switch (menu_ver)
                        {
                            case 405:
                                pdf_manual = (new ProcessStartInfo(Application.StartupPath + @"\CFM_manual\110manual405b.pdf"));
                                break;
                            case 406:
                                pdf_manual = (new ProcessStartInfo(Application.StartupPath + @"\CFM_manual\110manual406b.pdf"));
                                break;
                            case 407:
                                pdf_manual = (new ProcessStartInfo(Application.StartupPath + @"\CFM_manual\110manual407b.pdf"));
                                break;
                            case 409:
                                pdf_manual = (new ProcessStartInfo(Application.StartupPath + @"\CFM_manual\110manual409b.pdf"));
                                break;                                
                            default:
                                pdf_manual = (new ProcessStartInfo(Application.StartupPath + @"\CFM_manual\110manual410b.pdf"));
                                break;
                        }
                        // Any exception from building or starting the viewer is caught and
                        // reported as one generic message.
                        pdf_manual.WindowStyle = ProcessWindowStyle.Normal;
                        Process.Start(pdf_manual);
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show("Невозможно открыть документ.", "Ошибка открытия", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case "Руководство CFM210":
                    try
                    {
                        ProcessStartInfo pdf_manual;
                        switch (menu_ver)
                        {
                            case 405:
                                pdf_manual = (new ProcessStartInfo(Application.StartupPath + @"\CFM_manual\210manual405b.pdf"));
                                break;
                            case 406:
                                pdf_manual = (new ProcessStartInfo(Application.StartupPath + @"\CFM_manual\210manual406b.pdf"));
                                break;
                            case 407:
                                pdf_manual = (new ProcessStartInfo(Application.StartupPath + @"\CFM_manual\210manual407b.pdf"));
                                break;
                            case 500:
                                pdf_manual = (new ProcessStartInfo(Application.StartupPath + @"\CFM_manual\210manual500b.pdf"));
                                break;
                            default:
                                pdf_manual = (new ProcessStartInfo(Application.StartupPath + @"\CFM_manual\210manual540b.pdf"));
                                break;
                        }
                        pdf_manual.WindowStyle = ProcessWindowStyle.Normal;
                        Process.Start(pdf_manual);
                    }
                    catch 
                    {
                        System.Windows.Forms.MessageBox.Show("Невозможно открыть документ.", "Ошибка открытия", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case "Руководство CFM310":
                    try
                    {
                        ProcessStartInfo pdf_manual;
                        // For this model 405 has no case of its own and, like other unlisted
                        // versions, gets the default document.
                        switch (menu_ver)
                        {
                            case 406:
                                pdf_manual = (new ProcessStartInfo(Application.StartupPath + @"\CFM_manual\310manual406b.pdf"));
                                break;
                            case 407:
                                pdf_manual = (new ProcessStartInfo(Application.StartupPath + @"\CFM_manual\310manual407b.pdf"));
                                break;
                            case 500:
                                pdf_manual = (new ProcessStartInfo(Application.StartupPath + @"\CFM_manual\310manual500b.pdf"));
                                break;
                            default:
                                pdf_manual = (new ProcessStartInfo(Application.StartupPath + @"\CFM_manual\310manual540b.pdf"));
                                break;
                        }
                        pdf_manual.WindowStyle = ProcessWindowStyle.Normal;
                        Process.Start(pdf_manual);
                    }
                    catch 
                    {
                        System.Windows.Forms.MessageBox.Show("Невозможно открыть документ.", "Ошибка открытия", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case "Инструкция пользователя ModBus RTU":
                    try
                    {
                        ProcessStartInfo pdf_manual;
                        switch (menu_ver)
                        {
                            case 405:
                                pdf_manual = (new ProcessStartInfo(Application.StartupPath + @"\CFM_manual\CFM_Modbus405b.pdf"));
                                break;
                            case 406:
                                pdf_manual = (new ProcessStartInfo(Application.StartupPath + @"\CFM_manual\CFM_Modbus406b.pdf"));
                                break;
                            case 407:
                                pdf_manual = (new ProcessStartInfo(Application.StartupPath + @"\CFM_manual\CFM_Modbus407b.pdf"));
                                break;
                            default:
                                pdf_manual = (new ProcessStartInfo(Application.StartupPath + @"\CFM_manual\CFM_Modbus500b.pdf"));
                                break;
                        }
                        pdf_manual.WindowStyle = ProcessWindowStyle.Normal;
                        Process.Start(pdf_manual);
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show("Невозможно открыть документ.", "Ошибка открытия", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case "Инструкция пользователя 'Конфигуратор CFM'":
                    try
                    {
                        // The tool's own manual is the same for every firmware version.
                        ProcessStartInfo pdf_manual = (new ProcessStartInfo(Application.StartupPath + @"\CFM_manual\Конфигуратор_CFM.pdf"));
                        pdf_manual.WindowStyle = ProcessWindowStyle.Normal;
                        Process.Start(pdf_manual);
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show("Невозможно открыть документ.", "Ошибка открытия", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
            }
        }

        private void companyURL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the fixed web address through Process.Start when the label is clicked.
            Process.Start("http://vendor.example");
        }
        #endregion

        //обработчик ситуаций с User_CONF гридом
        private void USR_confX_grid_UPDATE_ROW(object sender, PaintEventArgs e)
        {
            // Shared Paint handler for both user grids, told apart by Name. It runs on every paint
            // but only works when that grid's refresh flag is set, and it clears the flag so later
            // paints cost almost nothing.
            DataGridView grid = (DataGridView)sender;
            //У микропрограмм версии 4.05.XX запрещена пользовательская работа с конфигурациями==========================
           if((CFM_Soft_ver / 100) >= 406)
            { 
                // Clearing CurrentCell first lets rows be hidden, since a bound DataGridView
                // refuses to hide the row at its current position. Rows[j] for every slot relies
                // on the one-row-per-slot tables that read_CFM_Click builds.
                if(refresh_DT_USR1FLAG && String.Equals(grid.Name, "USR_conf1_grid"))//Сработает, если был перезаписан Datagrid со сбросом всех атрибутов
                {
                    USR_conf1_grid.CurrentCell = null;//запретить выбор ячеек грида
                    refresh_DT_USR1FLAG = false;
                    for (int j = 0; j < constants.CFM_menuSUM_size; j++)
                    {
                        if(this.USR_conf1_grid.Rows.Count > 0)
                            this.USR_conf1_grid.Rows[j].Visible = CFM_menu_params[j].visible; //вкл/выкл видимость ячейки из ПО

                    }
                }
                if(refresh_DT_USR2FLAG && String.Equals(grid.Name, "USR_conf2_grid"))//Сработает, если был перезаписан Datagrid со сбросом всех атрибутов
                {
                    USR_conf2_grid.CurrentCell = null;//запретить выбор ячеек грида
                    refresh_DT_USR2FLAG = false;
                    for (int j = 0; j < constants.CFM_menuSUM_size; j++)
                    {
                        if(this.USR_conf2_grid.Rows.Count > 0)
                            this.USR_conf2_grid.Rows[j].Visible = CFM_menu_params[j].visible; //вкл/выкл видимость ячейки из ПО
                    }
                }
            }
        }
        /// <summary>
        /// Mouse-enter handler for panels and grids. It focuses the control under the pointer
        /// unless a parameter text box has focus, so wheel scrolling follows the pointer without
        /// ending an edit in progress.
        /// </summary>
        private void enable_scrol_panel(object sender, EventArgs e)
        {
            Control local_s = (Control)sender;
            Boolean focusGRID1 = false;
            Boolean focusGRID2 = false;
            Boolean focusNONE = true;
            if(String.Equals(local_s.Name,"USR_conf1_grid"))
            {
                // If the grid had no selected rows before the focus change, its selection is
                // cleared again afterwards.
                if(USR_conf1_grid.SelectedRows.Count == 0)
                {
                    focusGRID1 = true;
                }
            }
            if(String.Equals(local_s.Name,"USR_conf2_grid"))
            {
                if(USR_conf2_grid.SelectedRows.Count == 0)
                {
                    focusGRID2 = true;
                }
            }
            // Uses data_IO, so it must be attached only after the arrays exist. Load attaches it
            // after creating them.
            for(int i = 0; i < data_IO.Length;i++)
            {
                if (data_IO[i].Focused)
                {
                    focusNONE = false;
                }
            }
            if(focusNONE)
                local_s.Focus();
            if(focusGRID1)
                USR_conf1_grid.ClearSelection();
            if(focusGRID2)
                USR_conf2_grid.ClearSelection();
        }
        //делегатный вызов из дочернего класса в поток этого класса
        public void lock_of_copy_HMI(Boolean status)
        {
            // BeginInvoke queues the update on this form's thread and returns at once, so it can
            // be called from another thread. It restores the window that call_MB_HMI_Click
            // minimized.
            this.BeginInvoke(new Action(() =>
            {
                lock_HMI_load = status;
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;                
            }
            ));
        }
        //запуск контроля подключения
        public void Start_LiveCONN_Control()
        {
            // Resumes presence polling on the UI thread, in the user build only, after
            // call_MB_HMI_Click stopped it.
            this.BeginInvoke(new Action(() =>
            {
                if (!SOFT_SERVICE_VER)
                {
                    Presence_Timer.Enabled = true;
                }
            }
            ));
        }
        /// <summary>
        /// Opens the control panel. It first reads the device again and, if the read succeeds,
        /// passes the watchdog time and frequency limits taken from the boxes.
        /// </summary>
        private void call_MB_HMI_Click(object sender, EventArgs e)
        {
            // Defaults used when no box with a matching label exists: watchdog 0, minimum 10 and
            // maximum 500.
            UInt32 RS485_watchdog = 0;
            UInt16 min_freq = 10;//0.5Гц
            UInt16 max_freq = 500;//50Гц
            // Only one panel may be open. lock_HMI_load stays true until lock_of_copy_HMI changes
            // it.
            if (!lock_HMI_load)
            {
                readSETI_ok = false;
                // A fresh read makes the panel use the device's current limits. If it fails, the
                // read shows its protocol error and no panel opens.
                read_CFM_Click(read_CFM, e);
                if (readSETI_ok)
                {
                    for (int i = 0; i < constants.CFM_menuSUM_size; i++)
                    {
                        if (name_data_IO[i] != null)
                        {
                            if (name_data_IO[i].Text.EndsWith("Сторожевой таймер RS485 [сек]"))                                     //сторожевой таймер RS-485
                            {
                                // Converted back to device units: "2.5" with koeff 10 gives 25.
                                RS485_watchdog = (UInt32)((float.Parse(data_IO[i].Text)) * CFM_menu_params[i].koeff);
                            }
                            if (name_data_IO[i].Text.EndsWith("Минимальная частота вращения [Гц]"))                                     //Минимальная частота
                            {
                                // Frequencies are passed in tenths of a hertz: "50" gives 500 and
                                // "0.5" gives 5.
                                min_freq = (UInt16)((float.Parse(data_IO[i].Text)) * 10);
                            }
                            if (name_data_IO[i].Text.EndsWith("Максимальная частота вращения [Гц]"))                                     //Максимальная частота
                            {
                                max_freq = (UInt16)((float.Parse(data_IO[i].Text)) * 10);
                            }
                        }
                    }
                    //запускаем форму пульта управления
                    CFM_HMI_MB call_mb_hmi = new CFM_HMI_MB(modbus, RS485_watchdog, min_freq, max_freq, CFM_Soft_ver);
                    // The panel receives this form, whose lock_of_copy_HMI and
                    // Start_LiveCONN_Control run their work on this form's thread.
                    call_mb_hmi.get_form_to_HMI(this);
                    call_mb_hmi.StartPosition = FormStartPosition.CenterScreen;
                    call_mb_hmi.Show();
                    lock_HMI_load = true;
                    this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
                    // Polling stops so its requests do not interleave with the panel's requests on
                    // the shared modbus object.
                    Presence_Timer.Enabled = false;                             //Останавливаем опрос подключения контроллера
                }
            }
            else
            {
                // A second open request while the panel is open only shows a warning.
                System.Windows.Forms.MessageBox.Show("Пульт управления уже открыт", "Ошибка запуска", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
