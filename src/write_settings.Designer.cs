namespace service_ValviNex
{
    partial class write_settings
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
            this.conf1_check = new System.Windows.Forms.CheckBox();
            this.conf2_check = new System.Windows.Forms.CheckBox();
            this.log_reset_check = new System.Windows.Forms.CheckBox();
            this.ser_N_check = new System.Windows.Forms.CheckBox();
            this.ser_N_IN = new System.Windows.Forms.NumericUpDown();
            this.ok_btn = new System.Windows.Forms.Button();
            this.cancel_btn = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ser_N_IN)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.Controls.Add(this.conf1_check, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.conf2_check, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.log_reset_check, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.ser_N_check, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.ser_N_IN, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.ok_btn, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.cancel_btn, 1, 5);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(456, 221);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // conf1_check
            // 
            this.conf1_check.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.conf1_check, 2);
            this.conf1_check.Font = new System.Drawing.Font("Century Gothic", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.conf1_check.Location = new System.Drawing.Point(3, 3);
            this.conf1_check.Name = "conf1_check";
            this.conf1_check.Size = new System.Drawing.Size(380, 25);
            this.conf1_check.TabIndex = 0;
            this.conf1_check.Text = "Записать пользовательскую конфигурацию №1";
            this.conf1_check.UseVisualStyleBackColor = true;
            // 
            // conf2_check
            // 
            this.conf2_check.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.conf2_check, 2);
            this.conf2_check.Font = new System.Drawing.Font("Century Gothic", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.conf2_check.Location = new System.Drawing.Point(3, 34);
            this.conf2_check.Name = "conf2_check";
            this.conf2_check.Size = new System.Drawing.Size(380, 25);
            this.conf2_check.TabIndex = 1;
            this.conf2_check.Text = "Записать пользовательскую конфигурацию №2";
            this.conf2_check.UseVisualStyleBackColor = true;
            // 
            // log_reset_check
            // 
            this.log_reset_check.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.log_reset_check, 2);
            this.log_reset_check.Font = new System.Drawing.Font("Century Gothic", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.log_reset_check.Location = new System.Drawing.Point(3, 65);
            this.log_reset_check.Name = "log_reset_check";
            this.log_reset_check.Size = new System.Drawing.Size(380, 25);
            this.log_reset_check.TabIndex = 2;
            this.log_reset_check.Text = "Сбросить журнал ошибок ПЧ";
            this.log_reset_check.UseVisualStyleBackColor = true;
            // 
            // ser_N_check
            // 
            this.ser_N_check.AutoSize = true;
            this.ser_N_check.Font = new System.Drawing.Font("Century Gothic", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ser_N_check.Location = new System.Drawing.Point(3, 96);
            this.ser_N_check.Name = "ser_N_check";
            this.ser_N_check.Size = new System.Drawing.Size(267, 25);
            this.ser_N_check.TabIndex = 3;
            this.ser_N_check.Text = "Записать серийный номер";
            this.ser_N_check.UseVisualStyleBackColor = true;
            // 
            // ser_N_IN
            // 
            this.ser_N_IN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ser_N_IN.Font = new System.Drawing.Font("Century Gothic", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ser_N_IN.Location = new System.Drawing.Point(276, 96);
            this.ser_N_IN.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            this.ser_N_IN.Name = "ser_N_IN";
            this.ser_N_IN.Size = new System.Drawing.Size(177, 28);
            this.ser_N_IN.TabIndex = 4;
            this.ser_N_IN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ok_btn
            // 
            this.ok_btn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ok_btn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ok_btn.Font = new System.Drawing.Font("Century Gothic", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ok_btn.Location = new System.Drawing.Point(3, 174);
            this.ok_btn.Name = "ok_btn";
            this.ok_btn.Size = new System.Drawing.Size(267, 44);
            this.ok_btn.TabIndex = 5;
            this.ok_btn.Text = "Записать";
            this.ok_btn.UseVisualStyleBackColor = true;
            this.ok_btn.Click += new System.EventHandler(this.ok_btn_Click);
            // 
            // cancel_btn
            // 
            this.cancel_btn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel_btn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cancel_btn.Font = new System.Drawing.Font("Century Gothic", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cancel_btn.Location = new System.Drawing.Point(276, 174);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new System.Drawing.Size(177, 44);
            this.cancel_btn.TabIndex = 6;
            this.cancel_btn.Text = "Отмена";
            this.cancel_btn.UseVisualStyleBackColor = true;
            // 
            // write_settings
            // 
            this.AcceptButton = this.ok_btn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel_btn;
            this.ClientSize = new System.Drawing.Size(456, 221);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "write_settings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Запись в ПЧ";
            this.Load += new System.EventHandler(this.write_settings_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ser_N_IN)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox conf1_check;
        private System.Windows.Forms.CheckBox conf2_check;
        private System.Windows.Forms.CheckBox log_reset_check;
        private System.Windows.Forms.CheckBox ser_N_check;
        private System.Windows.Forms.NumericUpDown ser_N_IN;
        private System.Windows.Forms.Button ok_btn;
        private System.Windows.Forms.Button cancel_btn;
    }
}
