namespace service_ValviNex
{
    partial class check_device_FORM
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.port_label = new System.Windows.Forms.Label();
            this.port_combo = new System.Windows.Forms.ComboBox();
            this.connect_btn = new System.Windows.Forms.Button();
            this.cancel_btn = new System.Windows.Forms.Button();
            this.search_statusbar = new System.Windows.Forms.ProgressBar();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.port_label, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.port_combo, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.connect_btn, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cancel_btn, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.search_statusbar, 0, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.search_statusbar, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(400, 110);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // port_label
            // 
            this.port_label.AutoSize = true;
            this.port_label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.port_label.Name = "port_label";
            this.port_label.TabIndex = 0;
            this.port_label.Text = "Порт подключения ПЧ:";
            this.port_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // port_combo
            // 
            this.port_combo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.port_combo.FormattingEnabled = true;
            this.port_combo.Name = "port_combo";
            this.port_combo.TabIndex = 1;
            // 
            // connect_btn
            // 
            this.connect_btn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.connect_btn.Name = "connect_btn";
            this.connect_btn.TabIndex = 2;
            this.connect_btn.Text = "Подключить";
            this.connect_btn.UseVisualStyleBackColor = true;
            this.connect_btn.Click += new System.EventHandler(this.connect_btn_Click);
            // 
            // cancel_btn
            // 
            this.cancel_btn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.TabIndex = 3;
            this.cancel_btn.Text = "Отмена";
            this.cancel_btn.UseVisualStyleBackColor = true;
            this.cancel_btn.Click += new System.EventHandler(this.cancel_btn_Click);
            // 
            // search_statusbar
            // 
            this.search_statusbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.search_statusbar.Maximum = 1000;
            this.search_statusbar.Name = "search_statusbar";
            this.search_statusbar.TabIndex = 4;
            this.search_statusbar.Visible = false;
            // 
            // check_device_FORM
            // 
            this.AcceptButton = this.connect_btn;
            this.ClientSize = new System.Drawing.Size(400, 110);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "check_device_FORM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Подключение к ПЧ";
            this.Shown += new System.EventHandler(this.check_device_FORM_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label port_label;
        private System.Windows.Forms.ComboBox port_combo;
        private System.Windows.Forms.Button connect_btn;
        private System.Windows.Forms.Button cancel_btn;
        private System.Windows.Forms.ProgressBar search_statusbar;
    }
}
