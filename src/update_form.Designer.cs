namespace service_ValviNex
{
    partial class update_form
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
            this.version_label = new System.Windows.Forms.Label();
            this.update_btn = new System.Windows.Forms.Button();
            this.later_btn = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.version_label, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.update_btn, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.later_btn, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(456, 151);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // version_label
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.version_label, 2);
            this.version_label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.version_label.Font = new System.Drawing.Font("Century Gothic", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.version_label.Location = new System.Drawing.Point(3, 0);
            this.version_label.Name = "version_label";
            this.version_label.Size = new System.Drawing.Size(450, 101);
            this.version_label.TabIndex = 0;
            this.version_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // update_btn
            // 
            this.update_btn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.update_btn.Font = new System.Drawing.Font("Century Gothic", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.update_btn.Location = new System.Drawing.Point(3, 104);
            this.update_btn.Name = "update_btn";
            this.update_btn.Size = new System.Drawing.Size(222, 44);
            this.update_btn.TabIndex = 1;
            this.update_btn.Text = "Обновить";
            this.update_btn.UseVisualStyleBackColor = true;
            this.update_btn.Click += new System.EventHandler(this.update_btn_Click);
            // 
            // later_btn
            // 
            this.later_btn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.later_btn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.later_btn.Font = new System.Drawing.Font("Century Gothic", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.later_btn.Location = new System.Drawing.Point(231, 104);
            this.later_btn.Name = "later_btn";
            this.later_btn.Size = new System.Drawing.Size(222, 44);
            this.later_btn.TabIndex = 2;
            this.later_btn.Text = "Позже";
            this.later_btn.UseVisualStyleBackColor = true;
            // 
            // update_form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.later_btn;
            this.ClientSize = new System.Drawing.Size(456, 151);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "update_form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Обновление конфигуратора";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label version_label;
        private System.Windows.Forms.Button update_btn;
        private System.Windows.Forms.Button later_btn;
    }
}
