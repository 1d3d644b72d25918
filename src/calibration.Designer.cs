namespace service_ValviNex
{
    partial class calibration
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
            this.Yx_IN = new System.Windows.Forms.TextBox();
            this.calibration_go = new System.Windows.Forms.Button();
            this.Yx_combo = new System.Windows.Forms.ComboBox();
            this.clbr_label = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.Controls.Add(this.Yx_IN, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.calibration_go, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.Yx_combo, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.clbr_label, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(456, 221);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // Yx_IN
            // 
            this.Yx_IN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Yx_IN.Font = new System.Drawing.Font("Century Gothic", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Yx_IN.Location = new System.Drawing.Point(63, 98);
            this.Yx_IN.Name = "Yx_IN";
            this.Yx_IN.Size = new System.Drawing.Size(330, 28);
            this.Yx_IN.TabIndex = 3;
            this.Yx_IN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Yx_IN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Yx_IN_KeyPress);
            // 
            // calibration_go
            // 
            this.calibration_go.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calibration_go.Font = new System.Drawing.Font("Century Gothic", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.calibration_go.Location = new System.Drawing.Point(63, 152);
            this.calibration_go.Name = "calibration_go";
            this.calibration_go.Size = new System.Drawing.Size(330, 46);
            this.calibration_go.TabIndex = 4;
            this.calibration_go.Text = "Откалибровать";
            this.calibration_go.UseVisualStyleBackColor = true;
            this.calibration_go.Click += new System.EventHandler(this.calibration_go_Click);
            // 
            // Yx_combo
            // 
            this.Yx_combo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Yx_combo.Font = new System.Drawing.Font("Century Gothic", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Yx_combo.FormattingEnabled = true;
            this.Yx_combo.Location = new System.Drawing.Point(63, 43);
            this.Yx_combo.Name = "Yx_combo";
            this.Yx_combo.Size = new System.Drawing.Size(330, 29);
            this.Yx_combo.TabIndex = 5;
            this.Yx_combo.SelectedIndexChanged += new System.EventHandler(this.Yx_combo_SelectedIndexChanged);
            // 
            // clbr_label
            // 
            this.clbr_label.AutoSize = true;
            this.clbr_label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbr_label.Font = new System.Drawing.Font("Century Gothic", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.clbr_label.Location = new System.Drawing.Point(63, 0);
            this.clbr_label.Name = "clbr_label";
            this.clbr_label.Size = new System.Drawing.Size(330, 40);
            this.clbr_label.TabIndex = 6;
            this.clbr_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // calibration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(456, 221);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "calibration";
            this.Text = "Калибровка";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.calibration_FormClosed);
            this.Load += new System.EventHandler(this.calibration_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox Yx_IN;
        private System.Windows.Forms.Button calibration_go;
        private System.Windows.Forms.ComboBox Yx_combo;
        private System.Windows.Forms.Label clbr_label;
    }
}
