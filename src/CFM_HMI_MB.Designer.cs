namespace service_ValviNex
{
    partial class CFM_HMI_MB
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
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.freq_name_label = new System.Windows.Forms.Label();
            this.freq_IN = new System.Windows.Forms.TextBox();
            this.start_btn = new System.Windows.Forms.Button();
            this.stop_btn = new System.Windows.Forms.Button();
            this.state_name_label = new System.Windows.Forms.Label();
            this.state_label = new System.Windows.Forms.Label();
            this.freq_OUT_name_label = new System.Windows.Forms.Label();
            this.freq_OUT_label = new System.Windows.Forms.Label();
            this.status_label = new System.Windows.Forms.Label();
            this.HMI_timer = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.freq_name_label, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.freq_IN, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.start_btn, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.stop_btn, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.state_name_label, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.state_label, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.freq_OUT_name_label, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.freq_OUT_label, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.status_label, 0, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(420, 240);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // freq_name_label
            // 
            this.freq_name_label.AutoSize = true;
            this.freq_name_label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.freq_name_label.Font = new System.Drawing.Font("Century Gothic", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.freq_name_label.Location = new System.Drawing.Point(3, 0);
            this.freq_name_label.Name = "freq_name_label";
            this.freq_name_label.Size = new System.Drawing.Size(204, 40);
            this.freq_name_label.TabIndex = 0;
            this.freq_name_label.Text = "Задание частоты [Гц]";
            this.freq_name_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // freq_IN
            // 
            this.freq_IN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.freq_IN.Font = new System.Drawing.Font("Century Gothic", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.freq_IN.Location = new System.Drawing.Point(213, 3);
            this.freq_IN.Name = "freq_IN";
            this.freq_IN.Size = new System.Drawing.Size(204, 28);
            this.freq_IN.TabIndex = 1;
            this.freq_IN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // start_btn
            // 
            this.start_btn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.start_btn.Font = new System.Drawing.Font("Century Gothic", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.start_btn.Location = new System.Drawing.Point(3, 43);
            this.start_btn.Name = "start_btn";
            this.start_btn.Size = new System.Drawing.Size(204, 44);
            this.start_btn.TabIndex = 2;
            this.start_btn.Text = "Пуск";
            this.start_btn.UseVisualStyleBackColor = true;
            this.start_btn.Click += new System.EventHandler(this.start_btn_Click);
            // 
            // stop_btn
            // 
            this.stop_btn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stop_btn.Font = new System.Drawing.Font("Century Gothic", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.stop_btn.Location = new System.Drawing.Point(213, 43);
            this.stop_btn.Name = "stop_btn";
            this.stop_btn.Size = new System.Drawing.Size(204, 44);
            this.stop_btn.TabIndex = 3;
            this.stop_btn.Text = "Стоп";
            this.stop_btn.UseVisualStyleBackColor = true;
            this.stop_btn.Click += new System.EventHandler(this.stop_btn_Click);
            // 
            // state_name_label
            // 
            this.state_name_label.AutoSize = true;
            this.state_name_label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.state_name_label.Font = new System.Drawing.Font("Century Gothic", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.state_name_label.Location = new System.Drawing.Point(3, 90);
            this.state_name_label.Name = "state_name_label";
            this.state_name_label.Size = new System.Drawing.Size(204, 40);
            this.state_name_label.TabIndex = 4;
            this.state_name_label.Text = "Состояние ПЧ";
            this.state_name_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // state_label
            // 
            this.state_label.AutoSize = true;
            this.state_label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.state_label.Font = new System.Drawing.Font("Century Gothic", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.state_label.Location = new System.Drawing.Point(213, 90);
            this.state_label.Name = "state_label";
            this.state_label.Size = new System.Drawing.Size(204, 40);
            this.state_label.TabIndex = 5;
            this.state_label.Text = "---";
            this.state_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // freq_OUT_name_label
            // 
            this.freq_OUT_name_label.AutoSize = true;
            this.freq_OUT_name_label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.freq_OUT_name_label.Font = new System.Drawing.Font("Century Gothic", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.freq_OUT_name_label.Location = new System.Drawing.Point(3, 130);
            this.freq_OUT_name_label.Name = "freq_OUT_name_label";
            this.freq_OUT_name_label.Size = new System.Drawing.Size(204, 40);
            this.freq_OUT_name_label.TabIndex = 6;
            this.freq_OUT_name_label.Text = "Выходная частота";
            this.freq_OUT_name_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // freq_OUT_label
            // 
            this.freq_OUT_label.AutoSize = true;
            this.freq_OUT_label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.freq_OUT_label.Font = new System.Drawing.Font("Century Gothic", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.freq_OUT_label.Location = new System.Drawing.Point(213, 130);
            this.freq_OUT_label.Name = "freq_OUT_label";
            this.freq_OUT_label.Size = new System.Drawing.Size(204, 40);
            this.freq_OUT_label.TabIndex = 7;
            this.freq_OUT_label.Text = "---";
            this.freq_OUT_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // status_label
            // 
            this.status_label.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.status_label, 2);
            this.status_label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.status_label.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.status_label.ForeColor = System.Drawing.Color.Red;
            this.status_label.Location = new System.Drawing.Point(3, 170);
            this.status_label.Name = "status_label";
            this.status_label.Size = new System.Drawing.Size(414, 70);
            this.status_label.TabIndex = 8;
            this.status_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HMI_timer
            // 
            this.HMI_timer.Interval = 400;
            this.HMI_timer.Tick += new System.EventHandler(this.HMI_timer_Tick);
            // 
            // CFM_HMI_MB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 240);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "CFM_HMI_MB";
            this.Text = "Пульт управления ПЧ";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFM_HMI_MB_FormClosed);
            this.Load += new System.EventHandler(this.CFM_HMI_MB_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label freq_name_label;
        private System.Windows.Forms.TextBox freq_IN;
        private System.Windows.Forms.Button start_btn;
        private System.Windows.Forms.Button stop_btn;
        private System.Windows.Forms.Label state_name_label;
        private System.Windows.Forms.Label state_label;
        private System.Windows.Forms.Label freq_OUT_name_label;
        private System.Windows.Forms.Label freq_OUT_label;
        private System.Windows.Forms.Label status_label;
        private System.Windows.Forms.Timer HMI_timer;
    }
}
