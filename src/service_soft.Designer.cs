namespace service_ValviNex
{
    partial class service_soft
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(service_soft));
            this.save_FILE_config = new System.Windows.Forms.SaveFileDialog();
            this.open_FILE_config = new System.Windows.Forms.OpenFileDialog();
            this.status_string = new System.Windows.Forms.StatusStrip();
            this.active_device_INFO = new System.Windows.Forms.ToolStripStatusLabel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.end_work = new System.Windows.Forms.Button();
            this.read_CFM = new System.Windows.Forms.Button();
            this.write_CFM = new System.Windows.Forms.Button();
            this.close_btn = new System.Windows.Forms.Button();
            this.menu_tab = new System.Windows.Forms.TabControl();
            this.menu1 = new System.Windows.Forms.TabPage();
            this.menu1_panel = new System.Windows.Forms.TableLayoutPanel();
            this.menu2 = new System.Windows.Forms.TabPage();
            this.menu2_panel = new System.Windows.Forms.TableLayoutPanel();
            this.menu3 = new System.Windows.Forms.TabPage();
            this.menu3_panel = new System.Windows.Forms.TableLayoutPanel();
            this.menu4 = new System.Windows.Forms.TabPage();
            this.menu4_panel = new System.Windows.Forms.TableLayoutPanel();
            this.menu5 = new System.Windows.Forms.TabPage();
            this.menu5_panel = new System.Windows.Forms.TableLayoutPanel();
            this.menu6 = new System.Windows.Forms.TabPage();
            this.menu6_panel = new System.Windows.Forms.TableLayoutPanel();
            this.menu7 = new System.Windows.Forms.TabPage();
            this.menu7_panel = new System.Windows.Forms.TableLayoutPanel();
            this.menu8 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.calibr_CFM = new System.Windows.Forms.Button();
            this.menu8_panel = new System.Windows.Forms.TableLayoutPanel();
            this.historyCFM = new System.Windows.Forms.TabPage();
            this.log_table = new System.Windows.Forms.DataGridView();
            this.user_conf1_tab = new System.Windows.Forms.TabPage();
            this.USR_conf1_grid = new System.Windows.Forms.DataGridView();
            this.user_conf2_tab = new System.Windows.Forms.TabPage();
            this.USR_conf2_grid = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.File_menu = new System.Windows.Forms.MenuStrip();
            this.File_operation = new System.Windows.Forms.ToolStripMenuItem();
            this.Open_File_btn = new System.Windows.Forms.ToolStripMenuItem();
            this.Save_File_btn = new System.Windows.Forms.ToolStripMenuItem();
            this.service_MENU_command = new System.Windows.Forms.ToolStripMenuItem();
            this.clear_settings = new System.Windows.Forms.ToolStripMenuItem();
            this.clear_log = new System.Windows.Forms.ToolStripMenuItem();
            this.set_storage_config = new System.Windows.Forms.ToolStripMenuItem();
            this.help = new System.Windows.Forms.ToolStripMenuItem();
            this.help_CFM110 = new System.Windows.Forms.ToolStripMenuItem();
            this.help_CFM210 = new System.Windows.Forms.ToolStripMenuItem();
            this.help_CFM310 = new System.Windows.Forms.ToolStripMenuItem();
            this.help_MODBUS = new System.Windows.Forms.ToolStripMenuItem();
            this.help_CONFIGURATOR = new System.Windows.Forms.ToolStripMenuItem();
            this.help_ErrAt_Code = new System.Windows.Forms.ToolStripMenuItem();
            this.пультУправленияПЧToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.call_MB_HMI = new System.Windows.Forms.ToolStripMenuItem();
            this.companyURL = new System.Windows.Forms.LinkLabel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.status_string.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.menu_tab.SuspendLayout();
            this.menu1.SuspendLayout();
            this.menu2.SuspendLayout();
            this.menu3.SuspendLayout();
            this.menu4.SuspendLayout();
            this.menu5.SuspendLayout();
            this.menu6.SuspendLayout();
            this.menu7.SuspendLayout();
            this.menu8.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.historyCFM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.log_table)).BeginInit();
            this.user_conf1_tab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.USR_conf1_grid)).BeginInit();
            this.user_conf2_tab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.USR_conf2_grid)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.File_menu.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // open_FILE_config
            // 
            this.open_FILE_config.FileName = "noname";
            // 
            // status_string
            // 
            this.status_string.BackColor = System.Drawing.Color.Transparent;
            this.status_string.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.status_string.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.status_string.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.active_device_INFO});
            this.status_string.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.status_string.Location = new System.Drawing.Point(0, 585);
            this.status_string.Name = "status_string";
            this.status_string.Size = new System.Drawing.Size(1263, 22);
            this.status_string.TabIndex = 22;
            this.status_string.Text = "statusStrip1";
            // 
            // active_device_INFO
            // 
            this.active_device_INFO.Font = new System.Drawing.Font("Century Gothic", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.active_device_INFO.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.active_device_INFO.Name = "active_device_INFO";
            this.active_device_INFO.Size = new System.Drawing.Size(130, 17);
            this.active_device_INFO.Text = "toolStripStatusLabel1";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tableLayoutPanel2.ColumnCount = 8;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.end_work, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.read_CFM, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.write_CFM, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.close_btn, 7, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 540);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1257, 37);
            this.tableLayoutPanel2.TabIndex = 25;
            // 
            // end_work
            // 
            this.end_work.AutoSize = true;
            this.end_work.BackColor = System.Drawing.Color.Transparent;
            this.end_work.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.end_work.Dock = System.Windows.Forms.DockStyle.Fill;
            this.end_work.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.end_work.Location = new System.Drawing.Point(819, 3);
            this.end_work.Name = "end_work";
            this.end_work.Size = new System.Drawing.Size(237, 31);
            this.end_work.TabIndex = 2;
            this.end_work.Text = "Завершить работу с этим ПЧ";
            this.end_work.UseVisualStyleBackColor = false;
            this.end_work.Click += new System.EventHandler(this.end_work_Click);
            // 
            // read_CFM
            // 
            this.read_CFM.AutoSize = true;
            this.read_CFM.BackColor = System.Drawing.Color.Transparent;
            this.read_CFM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.read_CFM.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.read_CFM.Location = new System.Drawing.Point(551, 3);
            this.read_CFM.Name = "read_CFM";
            this.read_CFM.Size = new System.Drawing.Size(112, 31);
            this.read_CFM.TabIndex = 17;
            this.read_CFM.Text = "Считать с ПЧ";
            this.read_CFM.UseVisualStyleBackColor = false;
            this.read_CFM.Click += new System.EventHandler(this.read_CFM_Click);
            // 
            // write_CFM
            // 
            this.write_CFM.AutoSize = true;
            this.write_CFM.BackColor = System.Drawing.Color.Transparent;
            this.write_CFM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.write_CFM.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.write_CFM.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.write_CFM.Location = new System.Drawing.Point(403, 3);
            this.write_CFM.Name = "write_CFM";
            this.write_CFM.Size = new System.Drawing.Size(122, 31);
            this.write_CFM.TabIndex = 18;
            this.write_CFM.Text = "Записать в ПЧ";
            this.write_CFM.UseVisualStyleBackColor = false;
            this.write_CFM.Click += new System.EventHandler(this.write_CFM_Click);
            // 
            // close_btn
            // 
            this.close_btn.AutoSize = true;
            this.close_btn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.close_btn.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.close_btn.Location = new System.Drawing.Point(1082, 3);
            this.close_btn.Name = "close_btn";
            this.close_btn.Size = new System.Drawing.Size(172, 31);
            this.close_btn.TabIndex = 19;
            this.close_btn.Text = "Закрыть программу";
            this.close_btn.UseVisualStyleBackColor = true;
            this.close_btn.Click += new System.EventHandler(this.close_btn_Click);
            // 
            // menu_tab
            // 
            this.menu_tab.Controls.Add(this.menu1);
            this.menu_tab.Controls.Add(this.menu2);
            this.menu_tab.Controls.Add(this.menu3);
            this.menu_tab.Controls.Add(this.menu4);
            this.menu_tab.Controls.Add(this.menu5);
            this.menu_tab.Controls.Add(this.menu6);
            this.menu_tab.Controls.Add(this.menu7);
            this.menu_tab.Controls.Add(this.menu8);
            this.menu_tab.Controls.Add(this.historyCFM);
            this.menu_tab.Controls.Add(this.user_conf1_tab);
            this.menu_tab.Controls.Add(this.user_conf2_tab);
            this.menu_tab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menu_tab.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.menu_tab.Location = new System.Drawing.Point(0, 43);
            this.menu_tab.Margin = new System.Windows.Forms.Padding(0);
            this.menu_tab.Name = "menu_tab";
            this.menu_tab.Padding = new System.Drawing.Point(8, 8);
            this.menu_tab.SelectedIndex = 0;
            this.menu_tab.Size = new System.Drawing.Size(1263, 494);
            this.menu_tab.TabIndex = 0;
            // 
            // menu1
            // 
            this.menu1.AutoScroll = true;
            this.menu1.BackColor = System.Drawing.Color.White;
            this.menu1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.menu1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.menu1.Controls.Add(this.menu1_panel);
            this.menu1.Location = new System.Drawing.Point(4, 36);
            this.menu1.Name = "menu1";
            this.menu1.Padding = new System.Windows.Forms.Padding(3);
            this.menu1.Size = new System.Drawing.Size(1255, 454);
            this.menu1.TabIndex = 0;
            this.menu1.Text = "Меню №1";
            // 
            // menu1_panel
            // 
            this.menu1_panel.AutoScroll = true;
            this.menu1_panel.BackColor = System.Drawing.Color.Transparent;
            this.menu1_panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.menu1_panel.ColumnCount = 4;
            this.menu1_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.menu1_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.menu1_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.menu1_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.menu1_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menu1_panel.Location = new System.Drawing.Point(3, 3);
            this.menu1_panel.Name = "menu1_panel";
            this.menu1_panel.RowCount = 1;
            this.menu1_panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.menu1_panel.Size = new System.Drawing.Size(1245, 444);
            this.menu1_panel.TabIndex = 9;
            // 
            // menu2
            // 
            this.menu2.AutoScroll = true;
            this.menu2.BackColor = System.Drawing.Color.White;
            this.menu2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.menu2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.menu2.Controls.Add(this.menu2_panel);
            this.menu2.Location = new System.Drawing.Point(4, 36);
            this.menu2.Name = "menu2";
            this.menu2.Padding = new System.Windows.Forms.Padding(3);
            this.menu2.Size = new System.Drawing.Size(1255, 454);
            this.menu2.TabIndex = 1;
            this.menu2.Text = "Меню №2";
            // 
            // menu2_panel
            // 
            this.menu2_panel.AutoScroll = true;
            this.menu2_panel.BackColor = System.Drawing.Color.Transparent;
            this.menu2_panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.menu2_panel.ColumnCount = 4;
            this.menu2_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.menu2_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.menu2_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.menu2_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.menu2_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menu2_panel.Location = new System.Drawing.Point(3, 3);
            this.menu2_panel.Name = "menu2_panel";
            this.menu2_panel.RowCount = 1;
            this.menu2_panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.menu2_panel.Size = new System.Drawing.Size(1245, 444);
            this.menu2_panel.TabIndex = 10;
            // 
            // menu3
            // 
            this.menu3.AutoScroll = true;
            this.menu3.BackColor = System.Drawing.Color.White;
            this.menu3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.menu3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.menu3.Controls.Add(this.menu3_panel);
            this.menu3.Location = new System.Drawing.Point(4, 36);
            this.menu3.Name = "menu3";
            this.menu3.Size = new System.Drawing.Size(1255, 454);
            this.menu3.TabIndex = 2;
            this.menu3.Text = "Меню №3";
            // 
            // menu3_panel
            // 
            this.menu3_panel.AutoScroll = true;
            this.menu3_panel.BackColor = System.Drawing.Color.Transparent;
            this.menu3_panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.menu3_panel.ColumnCount = 4;
            this.menu3_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.menu3_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.menu3_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.menu3_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.menu3_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menu3_panel.Location = new System.Drawing.Point(0, 0);
            this.menu3_panel.Name = "menu3_panel";
            this.menu3_panel.RowCount = 1;
            this.menu3_panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.menu3_panel.Size = new System.Drawing.Size(1251, 450);
            this.menu3_panel.TabIndex = 10;
            // 
            // menu4
            // 
            this.menu4.AutoScroll = true;
            this.menu4.BackColor = System.Drawing.Color.White;
            this.menu4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.menu4.Controls.Add(this.menu4_panel);
            this.menu4.Location = new System.Drawing.Point(4, 36);
            this.menu4.Name = "menu4";
            this.menu4.Size = new System.Drawing.Size(1255, 454);
            this.menu4.TabIndex = 3;
            this.menu4.Text = "Меню №4";
            // 
            // menu4_panel
            // 
            this.menu4_panel.AutoScroll = true;
            this.menu4_panel.BackColor = System.Drawing.Color.Transparent;
            this.menu4_panel.ColumnCount = 4;
            this.menu4_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.menu4_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.menu4_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.menu4_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.menu4_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menu4_panel.Location = new System.Drawing.Point(0, 0);
            this.menu4_panel.Name = "menu4_panel";
            this.menu4_panel.RowCount = 1;
            this.menu4_panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.menu4_panel.Size = new System.Drawing.Size(1251, 450);
            this.menu4_panel.TabIndex = 10;
            // 
            // menu5
            // 
            this.menu5.AutoScroll = true;
            this.menu5.BackColor = System.Drawing.Color.White;
            this.menu5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.menu5.Controls.Add(this.menu5_panel);
            this.menu5.Location = new System.Drawing.Point(4, 36);
            this.menu5.Name = "menu5";
            this.menu5.Size = new System.Drawing.Size(1255, 454);
            this.menu5.TabIndex = 4;
            this.menu5.Text = "Меню №5";
            // 
            // menu5_panel
            // 
            this.menu5_panel.AutoScroll = true;
            this.menu5_panel.BackColor = System.Drawing.Color.Transparent;
            this.menu5_panel.ColumnCount = 4;
            this.menu5_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.menu5_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.menu5_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.menu5_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.menu5_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menu5_panel.Location = new System.Drawing.Point(0, 0);
            this.menu5_panel.Name = "menu5_panel";
            this.menu5_panel.RowCount = 1;
            this.menu5_panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.menu5_panel.Size = new System.Drawing.Size(1251, 450);
            this.menu5_panel.TabIndex = 10;
            // 
            // menu6
            // 
            this.menu6.AutoScroll = true;
            this.menu6.BackColor = System.Drawing.Color.White;
            this.menu6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.menu6.Controls.Add(this.menu6_panel);
            this.menu6.Location = new System.Drawing.Point(4, 36);
            this.menu6.Name = "menu6";
            this.menu6.Size = new System.Drawing.Size(1255, 454);
            this.menu6.TabIndex = 5;
            this.menu6.Text = "Меню №6";
            // 
            // menu6_panel
            // 
            this.menu6_panel.AutoScroll = true;
            this.menu6_panel.BackColor = System.Drawing.Color.Transparent;
            this.menu6_panel.ColumnCount = 4;
            this.menu6_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.menu6_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.menu6_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.menu6_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.menu6_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menu6_panel.Location = new System.Drawing.Point(0, 0);
            this.menu6_panel.Name = "menu6_panel";
            this.menu6_panel.RowCount = 1;
            this.menu6_panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.menu6_panel.Size = new System.Drawing.Size(1251, 450);
            this.menu6_panel.TabIndex = 10;
            // 
            // menu7
            // 
            this.menu7.AutoScroll = true;
            this.menu7.BackColor = System.Drawing.Color.White;
            this.menu7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.menu7.Controls.Add(this.menu7_panel);
            this.menu7.Location = new System.Drawing.Point(4, 36);
            this.menu7.Name = "menu7";
            this.menu7.Size = new System.Drawing.Size(1255, 454);
            this.menu7.TabIndex = 6;
            this.menu7.Text = "Меню №7";
            // 
            // menu7_panel
            // 
            this.menu7_panel.AutoScroll = true;
            this.menu7_panel.BackColor = System.Drawing.Color.Transparent;
            this.menu7_panel.ColumnCount = 4;
            this.menu7_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.menu7_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.menu7_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.menu7_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.menu7_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menu7_panel.Location = new System.Drawing.Point(0, 0);
            this.menu7_panel.Name = "menu7_panel";
            this.menu7_panel.RowCount = 1;
            this.menu7_panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.menu7_panel.Size = new System.Drawing.Size(1251, 450);
            this.menu7_panel.TabIndex = 10;
            // 
            // menu8
            // 
            this.menu8.AutoScroll = true;
            this.menu8.BackColor = System.Drawing.Color.White;
            this.menu8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.menu8.Controls.Add(this.tableLayoutPanel6);
            this.menu8.Controls.Add(this.menu8_panel);
            this.menu8.Location = new System.Drawing.Point(4, 36);
            this.menu8.Name = "menu8";
            this.menu8.Size = new System.Drawing.Size(1255, 454);
            this.menu8.TabIndex = 7;
            this.menu8.Text = "Меню №8";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.AutoSize = true;
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.calibr_CFM, 0, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 410);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(1251, 40);
            this.tableLayoutPanel6.TabIndex = 11;
            // 
            // calibr_CFM
            // 
            this.calibr_CFM.AutoSize = true;
            this.calibr_CFM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calibr_CFM.Enabled = false;
            this.calibr_CFM.Location = new System.Drawing.Point(3, 3);
            this.calibr_CFM.Name = "calibr_CFM";
            this.calibr_CFM.Size = new System.Drawing.Size(256, 34);
            this.calibr_CFM.TabIndex = 0;
            this.calibr_CFM.Text = "Выполнить калибровку ПЧ";
            this.calibr_CFM.UseVisualStyleBackColor = true;
            // 
            // menu8_panel
            // 
            this.menu8_panel.AutoScroll = true;
            this.menu8_panel.BackColor = System.Drawing.Color.Transparent;
            this.menu8_panel.ColumnCount = 4;
            this.menu8_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.menu8_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.menu8_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.menu8_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.menu8_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menu8_panel.Location = new System.Drawing.Point(0, 0);
            this.menu8_panel.Name = "menu8_panel";
            this.menu8_panel.RowCount = 1;
            this.menu8_panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.menu8_panel.Size = new System.Drawing.Size(1251, 450);
            this.menu8_panel.TabIndex = 10;
            // 
            // historyCFM
            // 
            this.historyCFM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.historyCFM.Controls.Add(this.log_table);
            this.historyCFM.Location = new System.Drawing.Point(4, 36);
            this.historyCFM.Name = "historyCFM";
            this.historyCFM.Padding = new System.Windows.Forms.Padding(3);
            this.historyCFM.Size = new System.Drawing.Size(1255, 454);
            this.historyCFM.TabIndex = 9;
            this.historyCFM.Text = "Журнал ПЧ";
            this.historyCFM.UseVisualStyleBackColor = true;
            // 
            // log_table
            // 
            this.log_table.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.log_table.BackgroundColor = System.Drawing.Color.Silver;
            this.log_table.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.log_table.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.log_table.Dock = System.Windows.Forms.DockStyle.Fill;
            this.log_table.Location = new System.Drawing.Point(3, 3);
            this.log_table.Name = "log_table";
            this.log_table.RowHeadersWidth = 51;
            this.log_table.Size = new System.Drawing.Size(1245, 444);
            this.log_table.TabIndex = 0;
            // 
            // user_conf1_tab
            // 
            this.user_conf1_tab.Controls.Add(this.USR_conf1_grid);
            this.user_conf1_tab.Location = new System.Drawing.Point(4, 36);
            this.user_conf1_tab.Name = "user_conf1_tab";
            this.user_conf1_tab.Size = new System.Drawing.Size(1255, 454);
            this.user_conf1_tab.TabIndex = 10;
            this.user_conf1_tab.Text = "Польз. конфигурация №1";
            this.user_conf1_tab.UseVisualStyleBackColor = true;
            // 
            // USR_conf1_grid
            // 
            this.USR_conf1_grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.USR_conf1_grid.BackgroundColor = System.Drawing.Color.Silver;
            this.USR_conf1_grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.USR_conf1_grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.USR_conf1_grid.Location = new System.Drawing.Point(0, 0);
            this.USR_conf1_grid.MultiSelect = false;
            this.USR_conf1_grid.Name = "USR_conf1_grid";
            this.USR_conf1_grid.RowHeadersWidth = 51;
            this.USR_conf1_grid.RowTemplate.Height = 24;
            this.USR_conf1_grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.USR_conf1_grid.Size = new System.Drawing.Size(1255, 454);
            this.USR_conf1_grid.TabIndex = 0;
            this.USR_conf1_grid.Paint += new System.Windows.Forms.PaintEventHandler(this.USR_confX_grid_UPDATE_ROW);
            // 
            // user_conf2_tab
            // 
            this.user_conf2_tab.Controls.Add(this.USR_conf2_grid);
            this.user_conf2_tab.Location = new System.Drawing.Point(4, 36);
            this.user_conf2_tab.Name = "user_conf2_tab";
            this.user_conf2_tab.Size = new System.Drawing.Size(1255, 454);
            this.user_conf2_tab.TabIndex = 11;
            this.user_conf2_tab.Text = "Польз. конфигурация №2";
            this.user_conf2_tab.UseVisualStyleBackColor = true;
            // 
            // USR_conf2_grid
            // 
            this.USR_conf2_grid.BackgroundColor = System.Drawing.Color.Silver;
            this.USR_conf2_grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.USR_conf2_grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.USR_conf2_grid.Location = new System.Drawing.Point(0, 0);
            this.USR_conf2_grid.MultiSelect = false;
            this.USR_conf2_grid.Name = "USR_conf2_grid";
            this.USR_conf2_grid.RowHeadersWidth = 51;
            this.USR_conf2_grid.RowTemplate.Height = 24;
            this.USR_conf2_grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.USR_conf2_grid.Size = new System.Drawing.Size(1255, 454);
            this.USR_conf2_grid.TabIndex = 1;
            this.USR_conf2_grid.Paint += new System.Windows.Forms.PaintEventHandler(this.USR_confX_grid_UPDATE_ROW);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.File_menu, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.companyURL, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Font = new System.Drawing.Font("Arial Narrow", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1257, 37);
            this.tableLayoutPanel1.TabIndex = 24;
            // 
            // File_menu
            // 
            this.File_menu.BackColor = System.Drawing.Color.Transparent;
            this.File_menu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.File_menu.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.File_menu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.File_menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.File_operation,
            this.service_MENU_command,
            this.help,
            this.пультУправленияПЧToolStripMenuItem});
            this.File_menu.Location = new System.Drawing.Point(0, 0);
            this.File_menu.Name = "File_menu";
            this.File_menu.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.File_menu.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.File_menu.Size = new System.Drawing.Size(429, 25);
            this.File_menu.TabIndex = 3;
            this.File_menu.Text = "menuStrip1";
            // 
            // File_operation
            // 
            this.File_operation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Open_File_btn,
            this.Save_File_btn});
            this.File_operation.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.File_operation.Name = "File_operation";
            this.File_operation.Size = new System.Drawing.Size(51, 21);
            this.File_operation.Text = "Файл";
            // 
            // Open_File_btn
            // 
            this.Open_File_btn.Name = "Open_File_btn";
            this.Open_File_btn.Size = new System.Drawing.Size(235, 22);
            this.Open_File_btn.Text = "Открыть конфигурацию";
            this.Open_File_btn.Click += new System.EventHandler(this.open_FILE_click);
            // 
            // Save_File_btn
            // 
            this.Save_File_btn.Name = "Save_File_btn";
            this.Save_File_btn.Size = new System.Drawing.Size(235, 22);
            this.Save_File_btn.Text = "Сохранить конфигурацию";
            this.Save_File_btn.Click += new System.EventHandler(this.save_FILE_Click);
            // 
            // service_MENU_command
            // 
            this.service_MENU_command.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clear_settings,
            this.clear_log,
            this.set_storage_config});
            this.service_MENU_command.Name = "service_MENU_command";
            this.service_MENU_command.Size = new System.Drawing.Size(66, 21);
            this.service_MENU_command.Text = "Сервис";
            // 
            // clear_settings
            // 
            this.clear_settings.Name = "clear_settings";
            this.clear_settings.Size = new System.Drawing.Size(340, 22);
            this.clear_settings.Text = "Сбросить ПЧ на заводские настройки";
            // 
            // clear_log
            // 
            this.clear_log.Name = "clear_log";
            this.clear_log.Size = new System.Drawing.Size(340, 22);
            this.clear_log.Text = "Очистить журнал ПЧ";
            // 
            // set_storage_config
            // 
            this.set_storage_config.Name = "set_storage_config";
            this.set_storage_config.Size = new System.Drawing.Size(340, 22);
            this.set_storage_config.Text = "Задать адрес хранилища конфигураций ПЧ";
            // 
            // help
            // 
            this.help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.help_CFM110,
            this.help_CFM210,
            this.help_CFM310,
            this.help_MODBUS,
            this.help_CONFIGURATOR,
            this.help_ErrAt_Code});
            this.help.Name = "help";
            this.help.Size = new System.Drawing.Size(72, 21);
            this.help.Text = "Справка";
            // 
            // help_CFM110
            // 
            this.help_CFM110.Name = "help_CFM110";
            this.help_CFM110.Size = new System.Drawing.Size(353, 22);
            this.help_CFM110.Text = "Руководство CFM110";
            // 
            // help_CFM210
            // 
            this.help_CFM210.Name = "help_CFM210";
            this.help_CFM210.Size = new System.Drawing.Size(353, 22);
            this.help_CFM210.Text = "Руководство CFM210";
            // 
            // help_CFM310
            // 
            this.help_CFM310.Name = "help_CFM310";
            this.help_CFM310.Size = new System.Drawing.Size(353, 22);
            this.help_CFM310.Text = "Руководство CFM310";
            // 
            // help_MODBUS
            // 
            this.help_MODBUS.Name = "help_MODBUS";
            this.help_MODBUS.Size = new System.Drawing.Size(353, 22);
            this.help_MODBUS.Text = "Инструкция пользователя ModBus RTU";
            // 
            // help_CONFIGURATOR
            // 
            this.help_CONFIGURATOR.Name = "help_CONFIGURATOR";
            this.help_CONFIGURATOR.Size = new System.Drawing.Size(353, 22);
            this.help_CONFIGURATOR.Text = "Инструкция пользователя \'Конфигуратор CFM\'";
            // 
            // help_ErrAt_Code
            // 
            this.help_ErrAt_Code.Name = "help_ErrAt_Code";
            this.help_ErrAt_Code.Size = new System.Drawing.Size(353, 22);
            this.help_ErrAt_Code.Text = "Перечень кодов ошибок и предупреждений";
            this.help_ErrAt_Code.Click += new System.EventHandler(this.help_ErrAt_Code_Click);
            // 
            // пультУправленияПЧToolStripMenuItem
            // 
            this.пультУправленияПЧToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.call_MB_HMI});
            this.пультУправленияПЧToolStripMenuItem.Name = "пультУправленияПЧToolStripMenuItem";
            this.пультУправленияПЧToolStripMenuItem.Size = new System.Drawing.Size(112, 21);
            this.пультУправленияПЧToolStripMenuItem.Text = "Дополнительно";
            // 
            // call_MB_HMI
            // 
            this.call_MB_HMI.Name = "call_MB_HMI";
            this.call_MB_HMI.Size = new System.Drawing.Size(199, 22);
            this.call_MB_HMI.Text = " Пульт управления ПЧ";
            this.call_MB_HMI.Click += new System.EventHandler(this.call_MB_HMI_Click);
            // 
            // companyURL
            // 
            this.companyURL.ActiveLinkColor = System.Drawing.Color.Red;
            this.companyURL.AutoSize = true;
            this.companyURL.Cursor = System.Windows.Forms.Cursors.Default;
            this.companyURL.DisabledLinkColor = System.Drawing.Color.DarkOrange;
            this.companyURL.Dock = System.Windows.Forms.DockStyle.Right;
            this.companyURL.Font = new System.Drawing.Font("Century Gothic", 13.8F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.companyURL.ForeColor = System.Drawing.Color.DarkOrange;
            this.companyURL.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.companyURL.LinkColor = System.Drawing.Color.DarkOrange;
            this.companyURL.Location = new System.Drawing.Point(1017, 0);
            this.companyURL.Name = "companyURL";
            this.companyURL.Size = new System.Drawing.Size(237, 37);
            this.companyURL.TabIndex = 22;
            this.companyURL.TabStop = true;
            this.companyURL.Text = "Компания \"Example Corp\"";
            this.companyURL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.companyURL.VisitedLinkColor = System.Drawing.SystemColors.ControlDarkDark;
            this.companyURL.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.companyURL_LinkClicked);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.menu_tab, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.status_string, 0, 4);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 5;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1263, 607);
            this.tableLayoutPanel3.TabIndex = 26;
            // 
            // service_soft
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1263, 607);
            this.Controls.Add(this.tableLayoutPanel3);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.File_menu;
            this.MinimumSize = new System.Drawing.Size(1050, 350);
            this.Name = "service_soft";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Конфигуратор";
            this.Load += new System.EventHandler(this.service_soft_Load);
            this.status_string.ResumeLayout(false);
            this.status_string.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.menu_tab.ResumeLayout(false);
            this.menu1.ResumeLayout(false);
            this.menu2.ResumeLayout(false);
            this.menu3.ResumeLayout(false);
            this.menu4.ResumeLayout(false);
            this.menu5.ResumeLayout(false);
            this.menu6.ResumeLayout(false);
            this.menu7.ResumeLayout(false);
            this.menu8.ResumeLayout(false);
            this.menu8.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.historyCFM.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.log_table)).EndInit();
            this.user_conf1_tab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.USR_conf1_grid)).EndInit();
            this.user_conf2_tab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.USR_conf2_grid)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.File_menu.ResumeLayout(false);
            this.File_menu.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SaveFileDialog save_FILE_config;
        private System.Windows.Forms.OpenFileDialog open_FILE_config;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button read_CFM;
        private System.Windows.Forms.Button end_work;
        private System.Windows.Forms.TabControl menu_tab;
        private System.Windows.Forms.TabPage menu1;
        private System.Windows.Forms.TableLayoutPanel menu1_panel;
        private System.Windows.Forms.TabPage menu2;
        private System.Windows.Forms.TableLayoutPanel menu2_panel;
        private System.Windows.Forms.TabPage menu3;
        private System.Windows.Forms.TableLayoutPanel menu3_panel;
        private System.Windows.Forms.TabPage menu4;
        private System.Windows.Forms.TableLayoutPanel menu4_panel;
        private System.Windows.Forms.TabPage menu5;
        private System.Windows.Forms.TableLayoutPanel menu5_panel;
        private System.Windows.Forms.TabPage menu6;
        private System.Windows.Forms.TableLayoutPanel menu6_panel;
        private System.Windows.Forms.TabPage menu7;
        private System.Windows.Forms.TableLayoutPanel menu7_panel;
        private System.Windows.Forms.TabPage menu8;
        private System.Windows.Forms.TableLayoutPanel menu8_panel;
        private System.Windows.Forms.TabPage historyCFM;
        private System.Windows.Forms.DataGridView log_table;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.MenuStrip File_menu;
        private System.Windows.Forms.ToolStripMenuItem File_operation;
        private System.Windows.Forms.ToolStripMenuItem Open_File_btn;
        private System.Windows.Forms.ToolStripMenuItem Save_File_btn;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Button calibr_CFM;
        private System.Windows.Forms.ToolStripMenuItem service_MENU_command;
        private System.Windows.Forms.ToolStripMenuItem clear_settings;
        private System.Windows.Forms.ToolStripMenuItem clear_log;
        private System.Windows.Forms.ToolStripMenuItem help;
        private System.Windows.Forms.ToolStripMenuItem help_CFM110;
        private System.Windows.Forms.ToolStripMenuItem help_CFM210;
        private System.Windows.Forms.ToolStripMenuItem help_CFM310;
        private System.Windows.Forms.ToolStripMenuItem set_storage_config;
        private System.Windows.Forms.StatusStrip status_string;
        private System.Windows.Forms.ToolStripMenuItem help_MODBUS;
        private System.Windows.Forms.ToolStripMenuItem help_CONFIGURATOR;
        private System.Windows.Forms.LinkLabel companyURL;
        private System.Windows.Forms.ToolStripStatusLabel active_device_INFO;
        private System.Windows.Forms.Button write_CFM;
        private System.Windows.Forms.TabPage user_conf1_tab;
        private System.Windows.Forms.DataGridView USR_conf1_grid;
        private System.Windows.Forms.TabPage user_conf2_tab;
        private System.Windows.Forms.DataGridView USR_conf2_grid;
        private System.Windows.Forms.Button close_btn;
        private System.Windows.Forms.ToolStripMenuItem пультУправленияПЧToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem call_MB_HMI;
        private System.Windows.Forms.ToolStripMenuItem help_ErrAt_Code;
    }
}
