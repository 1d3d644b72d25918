/*
 * Shows a window that reads six device registers over a shared Modbus RTU driver, writes one
 * register, and opens calibration dialogs from a menu. The constructor binds two DataTables to the
 * grids and starts a 250 ms timer whose tick calls the same handler as the read button, so the
 * read grid is refreshed by polling. A failed read stops the timer and shows one error message,
 * and polling resumes only after a later read succeeds. The write button parses the write grid's
 * first row and sends it as a single-register write. Each menu item opens a modal calibration
 * dialog on the same driver.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace service_ValviNex
{
    public class Calibrator_GUI : MF_TEST
    {
        /// <summary>
        /// Replaced in the constructor by the caller's driver, so every read and write uses that
        /// driver's device_address and connection.
        /// </summary>
        Modbus_RTU modbus_GUI = new Modbus_RTU();
        /// <summary>
        /// Receives the six registers from each read; index i is shown as register i+1.
        /// </summary>
        ushort[] CLBRT_params_reading = new ushort[6];

        System.Data.DataTable dt_RD = new System.Data.DataTable();
        System.Data.DataTable dt_WR = new System.Data.DataTable();

        Timer    upd_timer = new Timer();

        /// <summary>
        /// Counts failed reads since the last success; only the failure that moves it from 0 to 1
        /// shows a message box.
        /// </summary>
        uint Rx_Err_cnt;
        int CLBRT_ver = -1;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataGridView calibrator_RD;
        private System.Windows.Forms.Button calibrator_get;
        private System.Windows.Forms.Button calibrator_set;
        private System.Windows.Forms.DataGridView calibrator_WR;
        private System.Windows.Forms.MenuStrip menu_main;
        private System.Windows.Forms.ToolStripMenuItem сервисToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem калибровка5VToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem калибровка10VToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem калибровка24VToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem калибровкаAININ1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem калибровкаAININ2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem калибровкаAOUTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem калибровка310VDCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem калибровка220VToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem калибровкаCSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem калибровкаAININ1MAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem калибровкаAININ2MAToolStripMenuItem;

        public Calibrator_GUI(Modbus_RTU MB_driver, int CLBRTversion)
        {
            // Must run first because the reflection calls and data binding below need the controls
            // to exist.
            InitializeComponent();

            // Set double buffer property to True for the form and the read grid.
            SetDoubleBuffered(this, true);
            // The read grid is refilled every 250 ms, and double buffering reduces flicker on each
            // redraw.
            SetDoubleBuffered(calibrator_RD, true);

            modbus_GUI = MB_driver;

            CLBRT_ver = CLBRTversion;

            dt_RD.TableName          = "Registers RD";
            dt_RD.Columns.Clear();
            dt_RD.Rows.Clear();
            dt_RD.Columns.Add("Регистр", typeof(string));
            dt_RD.Columns.Add("Значение", typeof(string));
            // A placeholder row is shown until the first read succeeds.
            System.Data.DataRow row_RD = dt_RD.NewRow();
            row_RD[0] = "---";
            row_RD[1] = "---";

            dt_RD.Rows.Add(row_RD);
            calibrator_RD.DataSource = dt_RD;
            calibrator_RD.ClearSelection();

            dt_WR.TableName          = "Registers WR";
            dt_WR.Columns.Clear();
            dt_WR.Rows.Clear();
            dt_WR.Columns.Add("Адрес", typeof(string));
            // Typed as UInt16 so the bound cell holds a register-sized number; the write handler
            // still parses it from text.
            dt_WR.Columns.Add("Значение", typeof(System.UInt16));

            row_RD = dt_WR.NewRow();
            row_RD[0] = "0x0001";
            row_RD[1] = 0;

            dt_WR.Rows.Add(row_RD);
            calibrator_WR.DataSource = dt_WR;
            calibrator_WR.ClearSelection();
            calibrator_get.Focus();

            // Started last, after both tables are bound, so the first tick already has a bound
            // dt_RD to fill.
            upd_timer.Interval = 250;
            upd_timer.Tick += new EventHandler(update_status_Calibrator);
            upd_timer.Enabled = true;
        }

        private void SetDoubleBuffered(System.Windows.Forms.Control c, bool value)
        {
            // Set the value of the double-buffered property to the given value.
            PropertyInfo pi = typeof(System.Windows.Forms.Control).GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty);

            if (pi != null)
            {
                pi.SetValue(c, value, null);
            }
        }


        private void Calibrator_GUI_Load(object sender, EventArgs e)
        {
  
        }

        private void update_status_Calibrator(System.Object Sender, EventArgs e)
        {
            // The tick reuses the button handler, so polling and manual reads follow the same
            // success and failure path.
            calibrator_get_Click(calibrator_get, e);
        }

        private void calibrator_WR_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Clears the highlight each time binding completes, so a rebind does not leave a row
            // selected.
            calibrator_WR.ClearSelection();
        }

        private void calibrator_RD_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            calibrator_RD.ClearSelection();
        }

        private void calibrator_get_Click(object sender, EventArgs e)
        {
            // Function 0x03 reads holding registers, here six starting at address 1; a true return
            // is handled as a failure.
            if (modbus_GUI.write_MBcommand_CFM(modbus_GUI.device_address, 0x03, 1, 6, ref CLBRT_params_reading))
            {
                // The timer is stopped before the message box, so ticks do not queue more reads
                // while the box is open.
                upd_timer.Enabled = false;
                if (Rx_Err_cnt++ == 0)
                    MessageBox.Show(modbus_GUI.modbusStatus, "Ошибка протокола", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                return;
            }
            // After a success the counter is reset and polling restarts, so the next failure shows
            // a message again.
            Rx_Err_cnt = 0;
            upd_timer.Enabled = true;

            // Rows are rebuilt from scratch each time. For i = 0..5 the label is "0x000" followed
            // by i+1, which gives "0x0001" through "0x0006"; the single-digit form holds only for
            // these six indices.
            dt_RD.Clear();
            for (ushort i = 0; i < 6; i++)
            {
                System.Data.DataRow row_RD = dt_RD.NewRow();
                row_RD[0] = "0x000"+(i+1).ToString();
                row_RD[1] = CLBRT_params_reading[i].ToString();
                dt_RD.Rows.Add(row_RD);
            }
        }


        private void calibrator_SET_Click(object sender, EventArgs e)
        {
            // The first two characters are dropped and the rest is parsed as a hexadecimal number,
            // so "0x0010" gives 16. Text that is not hex digits, a number above 0xFFFF or an empty
            // cell only shows a message.
            ushort _Reg, _Val;
            try
            {
                // Only the first row of dt_WR is read, and any rows added below it are ignored. A
                // cell shorter than two characters makes Remove throw, and the catch block handles
                // that case.
                _Reg = ushort.Parse(dt_WR.Rows[0][0].ToString().Remove(0, 2), System.Globalization.NumberStyles.HexNumber);
                _Val = ushort.Parse(dt_WR.Rows[0][1].ToString());
            }
            catch
            {
                MessageBox.Show("Неверный адрес или значение регистра", "Ошибка запроса", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                return;
            }

            // Function 0x06 writes one register. Nothing is shown on success, and the next poll
            // shows the new value if the written register is one of the six that are read.
            if (modbus_GUI.write_MBcommand_CFM(modbus_GUI.device_address, 0x06, _Reg, _Val, ref CLBRT_params_reading))
            {
                MessageBox.Show("Ошибка записи регистра", "Ошибка протокола", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                return;
            }
        }

        private void Calibrator_GUI_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops polling so no tick calls the driver after the form starts closing.
            upd_timer.Enabled = false;
        }

        private void калибровка5VToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem CLB_CMD = (ToolStripMenuItem)sender;
            // Passes the shared driver, a fixed per-item code and the item's text. The dialog
            // blocks this form until it is closed, and the using block disposes it afterwards.
            using (calibration CLB_form = new calibration(modbus_GUI, 0x5, CLB_CMD.Text) { StartPosition = FormStartPosition.CenterScreen })
                CLB_form.ShowDialog(this);
        }

        private void калибровка10VToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem CLB_CMD = (ToolStripMenuItem)sender;
            // Same pattern as the +5VDC item, with its own code.
            using (calibration CLB_form = new calibration(modbus_GUI, 0xA, CLB_CMD.Text) { StartPosition = FormStartPosition.CenterScreen })
                CLB_form.ShowDialog(this);
        }

        private void калибровка24VToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem CLB_CMD = (ToolStripMenuItem)sender;
            using (calibration CLB_form = new calibration(modbus_GUI, 0x18, CLB_CMD.Text) { StartPosition = FormStartPosition.CenterScreen })
                CLB_form.ShowDialog(this);
        }

        private void калибровкаAININ1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem CLB_CMD = (ToolStripMenuItem)sender;
            using (calibration CLB_form = new calibration(modbus_GUI, 0x65, CLB_CMD.Text) { StartPosition = FormStartPosition.CenterScreen })
                CLB_form.ShowDialog(this);
        }

        private void калибровкаAININ1MAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem CLB_CMD = (ToolStripMenuItem)sender;
            using (calibration CLB_form = new calibration(modbus_GUI, 0x66, CLB_CMD.Text) { StartPosition = FormStartPosition.CenterScreen })
                CLB_form.ShowDialog(this);
        }

        private void калибровкаAININ2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem CLB_CMD = (ToolStripMenuItem)sender;
            using (calibration CLB_form = new calibration(modbus_GUI, 0x67, CLB_CMD.Text) { StartPosition = FormStartPosition.CenterScreen })
                CLB_form.ShowDialog(this);
        }

        private void калибровкаAININ2MAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem CLB_CMD = (ToolStripMenuItem)sender;
            using (calibration CLB_form = new calibration(modbus_GUI, 0x68, CLB_CMD.Text) { StartPosition = FormStartPosition.CenterScreen })
                CLB_form.ShowDialog(this);
        }

        private void калибровкаAOUTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem CLB_CMD = (ToolStripMenuItem)sender;
            using (calibration CLB_form = new calibration(modbus_GUI, 0x69, CLB_CMD.Text) { StartPosition = FormStartPosition.CenterScreen })
                CLB_form.ShowDialog(this);
        }

        private void калибровка310VDCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem CLB_CMD = (ToolStripMenuItem)sender;
            // The code is 0x136, which is 310 in decimal.
            using (calibration CLB_form = new calibration(modbus_GUI, 0x136, CLB_CMD.Text) { StartPosition = FormStartPosition.CenterScreen })
                CLB_form.ShowDialog(this);
        }

        private void калибровка220VToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem CLB_CMD = (ToolStripMenuItem)sender;
            using (calibration CLB_form = new calibration(modbus_GUI, 0xDC, CLB_CMD.Text) { StartPosition = FormStartPosition.CenterScreen })
                CLB_form.ShowDialog(this);
        }

        private void калибровкаCSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem CLB_CMD = (ToolStripMenuItem)sender;
            // Same pattern as the other items, with code 0.
            using (calibration CLB_form = new calibration(modbus_GUI, 0x0, CLB_CMD.Text) { StartPosition = FormStartPosition.CenterScreen })
                CLB_form.ShowDialog(this);
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; upd_timer is not part of it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The table layout stacks menu, read grid, read button, an empty 30 px row, write grid,
        /// write button and an empty row. The absolute rows take 50+40+30+40+40 = 200 px of 669, so
        /// the two 50% grids share 469 px, about 234 each before margins.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.calibrator_RD = new System.Windows.Forms.DataGridView();
            this.calibrator_get = new System.Windows.Forms.Button();
            this.calibrator_set = new System.Windows.Forms.Button();
            this.calibrator_WR = new System.Windows.Forms.DataGridView();
            this.menu_main = new System.Windows.Forms.MenuStrip();
            this.сервисToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.калибровка5VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.калибровка10VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.калибровка24VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.калибровкаAININ1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.калибровкаAININ1MAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.калибровкаAININ2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.калибровкаAININ2MAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.калибровкаAOUTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.калибровка310VDCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.калибровка220VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.калибровкаCSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calibrator_RD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calibrator_WR)).BeginInit();
            this.menu_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.calibrator_RD, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.calibrator_get, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.calibrator_set, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.calibrator_WR, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.menu_main, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(800, 669);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // calibrator_RD
            // 
            this.calibrator_RD.AllowUserToAddRows = false;
            this.calibrator_RD.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.calibrator_RD.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.calibrator_RD.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.calibrator_RD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calibrator_RD.Location = new System.Drawing.Point(3, 53);
            this.calibrator_RD.Name = "calibrator_RD";
            this.calibrator_RD.ReadOnly = true;
            this.calibrator_RD.RowHeadersVisible = false;
            this.calibrator_RD.RowHeadersWidth = 51;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.calibrator_RD.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.calibrator_RD.RowTemplate.Height = 24;
            this.calibrator_RD.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.calibrator_RD.Size = new System.Drawing.Size(794, 228);
            this.calibrator_RD.TabIndex = 0;
            this.calibrator_RD.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.calibrator_RD_DataBindingComplete);
            // 
            // calibrator_get
            // 
            this.calibrator_get.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calibrator_get.Font = new System.Drawing.Font("Century Gothic", 9F);
            this.calibrator_get.Location = new System.Drawing.Point(3, 287);
            this.calibrator_get.Name = "calibrator_get";
            this.calibrator_get.Size = new System.Drawing.Size(794, 34);
            this.calibrator_get.TabIndex = 1;
            this.calibrator_get.Text = "Считать регистры";
            this.calibrator_get.UseVisualStyleBackColor = true;
            this.calibrator_get.Click += new System.EventHandler(this.calibrator_get_Click);
            // 
            // calibrator_set
            // 
            this.calibrator_set.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calibrator_set.Font = new System.Drawing.Font("Century Gothic", 9F);
            this.calibrator_set.Location = new System.Drawing.Point(3, 591);
            this.calibrator_set.Name = "calibrator_set";
            this.calibrator_set.Size = new System.Drawing.Size(794, 34);
            this.calibrator_set.TabIndex = 2;
            this.calibrator_set.Text = "Записать регистр";
            this.calibrator_set.UseVisualStyleBackColor = true;
            this.calibrator_set.Click += new System.EventHandler(this.calibrator_SET_Click);
            // 
            // calibrator_WR
            // 
            this.calibrator_WR.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.calibrator_WR.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.calibrator_WR.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.calibrator_WR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calibrator_WR.Location = new System.Drawing.Point(3, 357);
            this.calibrator_WR.Name = "calibrator_WR";
            this.calibrator_WR.RowHeadersVisible = false;
            this.calibrator_WR.RowHeadersWidth = 51;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.calibrator_WR.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.calibrator_WR.RowTemplate.Height = 24;
            this.calibrator_WR.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.calibrator_WR.Size = new System.Drawing.Size(794, 228);
            this.calibrator_WR.TabIndex = 3;
            this.calibrator_WR.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.calibrator_WR_DataBindingComplete);
            // 
            // menu_main
            // 
            this.menu_main.BackColor = System.Drawing.Color.Transparent;
            this.menu_main.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menu_main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.сервисToolStripMenuItem});
            this.menu_main.Location = new System.Drawing.Point(0, 0);
            this.menu_main.Name = "menu_main";
            this.menu_main.Size = new System.Drawing.Size(800, 31);
            this.menu_main.TabIndex = 4;
            this.menu_main.Text = "menuStrip1";
            // 
            // сервисToolStripMenuItem
            // 
            this.сервисToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.калибровка5VToolStripMenuItem,
            this.калибровка10VToolStripMenuItem,
            this.калибровка24VToolStripMenuItem,
            this.калибровкаAININ1ToolStripMenuItem,
            this.калибровкаAININ1MAToolStripMenuItem,
            this.калибровкаAININ2ToolStripMenuItem,
            this.калибровкаAININ2MAToolStripMenuItem,
            this.калибровкаAOUTToolStripMenuItem,
            this.калибровка310VDCToolStripMenuItem,
            this.калибровка220VToolStripMenuItem,
            this.калибровкаCSToolStripMenuItem});
            this.сервисToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.сервисToolStripMenuItem.Name = "сервисToolStripMenuItem";
            this.сервисToolStripMenuItem.Size = new System.Drawing.Size(81, 27);
            this.сервисToolStripMenuItem.Text = "Сервис";
            // 
            // калибровка5VToolStripMenuItem
            // 
            this.калибровка5VToolStripMenuItem.Name = "калибровка5VToolStripMenuItem";
            this.калибровка5VToolStripMenuItem.Size = new System.Drawing.Size(284, 28);
            this.калибровка5VToolStripMenuItem.Text = "Калибровка +5VDC";
            this.калибровка5VToolStripMenuItem.Click += new System.EventHandler(this.калибровка5VToolStripMenuItem_Click);
            // 
            // калибровка10VToolStripMenuItem
            // 
            this.калибровка10VToolStripMenuItem.Name = "калибровка10VToolStripMenuItem";
            this.калибровка10VToolStripMenuItem.Size = new System.Drawing.Size(284, 28);
            this.калибровка10VToolStripMenuItem.Text = "Калибровка +10VDC";
            this.калибровка10VToolStripMenuItem.Click += new System.EventHandler(this.калибровка10VToolStripMenuItem_Click);
            // 
            // калибровка24VToolStripMenuItem
            // 
            this.калибровка24VToolStripMenuItem.Name = "калибровка24VToolStripMenuItem";
            this.калибровка24VToolStripMenuItem.Size = new System.Drawing.Size(284, 28);
            this.калибровка24VToolStripMenuItem.Text = "Калибровка +24VDC";
            this.калибровка24VToolStripMenuItem.Click += new System.EventHandler(this.калибровка24VToolStripMenuItem_Click);
            // 
            // калибровкаAININ1ToolStripMenuItem
            // 
            this.калибровкаAININ1ToolStripMenuItem.Name = "калибровкаAININ1ToolStripMenuItem";
            this.калибровкаAININ1ToolStripMenuItem.Size = new System.Drawing.Size(284, 28);
            this.калибровкаAININ1ToolStripMenuItem.Text = "Калибровка AIN.IN1";
            this.калибровкаAININ1ToolStripMenuItem.Click += new System.EventHandler(this.калибровкаAININ1ToolStripMenuItem_Click);
            // 
            // калибровкаAININ1MAToolStripMenuItem
            // 
            this.калибровкаAININ1MAToolStripMenuItem.Name = "калибровкаAININ1MAToolStripMenuItem";
            this.калибровкаAININ1MAToolStripMenuItem.Size = new System.Drawing.Size(284, 28);
            this.калибровкаAININ1MAToolStripMenuItem.Text = "Калибровка AIN.IN1 mA";
            this.калибровкаAININ1MAToolStripMenuItem.Click += new System.EventHandler(this.калибровкаAININ1MAToolStripMenuItem_Click);
            // 
            // калибровкаAININ2ToolStripMenuItem
            // 
            this.калибровкаAININ2ToolStripMenuItem.Name = "калибровкаAININ2ToolStripMenuItem";
            this.калибровкаAININ2ToolStripMenuItem.Size = new System.Drawing.Size(284, 28);
            this.калибровкаAININ2ToolStripMenuItem.Text = "Калибровка AIN.IN2";
            this.калибровкаAININ2ToolStripMenuItem.Click += new System.EventHandler(this.калибровкаAININ2ToolStripMenuItem_Click);
            // 
            // калибровкаAININ2MAToolStripMenuItem
            // 
            this.калибровкаAININ2MAToolStripMenuItem.Name = "калибровкаAININ2MAToolStripMenuItem";
            this.калибровкаAININ2MAToolStripMenuItem.Size = new System.Drawing.Size(284, 28);
            this.калибровкаAININ2MAToolStripMenuItem.Text = "Калибровка AIN.IN2 mA";
            this.калибровкаAININ2MAToolStripMenuItem.Click += new System.EventHandler(this.калибровкаAININ2MAToolStripMenuItem_Click);
            // 
            // калибровкаAOUTToolStripMenuItem
            // 
            this.калибровкаAOUTToolStripMenuItem.Name = "калибровкаAOUTToolStripMenuItem";
            this.калибровкаAOUTToolStripMenuItem.Size = new System.Drawing.Size(284, 28);
            this.калибровкаAOUTToolStripMenuItem.Text = "Калибровка A.OUT";
            this.калибровкаAOUTToolStripMenuItem.Click += new System.EventHandler(this.калибровкаAOUTToolStripMenuItem_Click);
            // 
            // калибровка310VDCToolStripMenuItem
            // 
            this.калибровка310VDCToolStripMenuItem.Name = "калибровка310VDCToolStripMenuItem";
            this.калибровка310VDCToolStripMenuItem.Size = new System.Drawing.Size(284, 28);
            this.калибровка310VDCToolStripMenuItem.Text = "Калибровка VDC";
            this.калибровка310VDCToolStripMenuItem.Click += new System.EventHandler(this.калибровка310VDCToolStripMenuItem_Click);
            // 
            // калибровка220VToolStripMenuItem
            // 
            this.калибровка220VToolStripMenuItem.Name = "калибровка220VToolStripMenuItem";
            this.калибровка220VToolStripMenuItem.Size = new System.Drawing.Size(284, 28);
            this.калибровка220VToolStripMenuItem.Text = "Калибровка VAC";
            this.калибровка220VToolStripMenuItem.Click += new System.EventHandler(this.калибровка220VToolStripMenuItem_Click);
            // 
            // калибровкаCSToolStripMenuItem
            // 
            this.калибровкаCSToolStripMenuItem.Name = "калибровкаCSToolStripMenuItem";
            this.калибровкаCSToolStripMenuItem.Size = new System.Drawing.Size(284, 28);
            this.калибровкаCSToolStripMenuItem.Text = "Калибровка CS";
            this.калибровкаCSToolStripMenuItem.Click += new System.EventHandler(this.калибровкаCSToolStripMenuItem_Click);
            // 
            // Calibrator_GUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 669);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MainMenuStrip = this.menu_main;
            this.Name = "Calibrator_GUI";
            this.ShowIcon = false;
            this.Text = "Калибратор CFM";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Calibrator_GUI_FormClosing);
            this.Load += new System.EventHandler(this.Calibrator_GUI_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calibrator_RD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calibrator_WR)).EndInit();
            this.menu_main.ResumeLayout(false);
            this.menu_main.PerformLayout();
            this.ResumeLayout(false);
        }
    }

}
