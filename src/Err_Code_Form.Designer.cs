namespace service_ValviNex
{
    partial class Err_Code_Form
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.errors_page = new System.Windows.Forms.TabPage();
            this.errors_grid = new System.Windows.Forms.DataGridView();
            this.warnings_page = new System.Windows.Forms.TabPage();
            this.warnings_grid = new System.Windows.Forms.DataGridView();
            this.tabControl1.SuspendLayout();
            this.errors_page.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors_grid)).BeginInit();
            this.warnings_page.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warnings_grid)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.errors_page);
            this.tabControl1.Controls.Add(this.warnings_page);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Century Gothic", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(640, 420);
            this.tabControl1.TabIndex = 0;
            // 
            // errors_page
            // 
            this.errors_page.Controls.Add(this.errors_grid);
            this.errors_page.Location = new System.Drawing.Point(4, 30);
            this.errors_page.Name = "errors_page";
            this.errors_page.Size = new System.Drawing.Size(632, 386);
            this.errors_page.TabIndex = 0;
            this.errors_page.Text = "Коды ошибок";
            this.errors_page.UseVisualStyleBackColor = true;
            // 
            // errors_grid
            // 
            this.errors_grid.AllowUserToAddRows = false;
            this.errors_grid.AllowUserToDeleteRows = false;
            this.errors_grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.errors_grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errors_grid.Location = new System.Drawing.Point(0, 0);
            this.errors_grid.Name = "errors_grid";
            this.errors_grid.ReadOnly = true;
            this.errors_grid.RowHeadersVisible = false;
            this.errors_grid.Size = new System.Drawing.Size(632, 386);
            this.errors_grid.TabIndex = 0;
            // 
            // warnings_page
            // 
            this.warnings_page.Controls.Add(this.warnings_grid);
            this.warnings_page.Location = new System.Drawing.Point(4, 30);
            this.warnings_page.Name = "warnings_page";
            this.warnings_page.Size = new System.Drawing.Size(632, 386);
            this.warnings_page.TabIndex = 1;
            this.warnings_page.Text = "Коды предупреждений";
            this.warnings_page.UseVisualStyleBackColor = true;
            // 
            // warnings_grid
            // 
            this.warnings_grid.AllowUserToAddRows = false;
            this.warnings_grid.AllowUserToDeleteRows = false;
            this.warnings_grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.warnings_grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.warnings_grid.Location = new System.Drawing.Point(0, 0);
            this.warnings_grid.Name = "warnings_grid";
            this.warnings_grid.ReadOnly = true;
            this.warnings_grid.RowHeadersVisible = false;
            this.warnings_grid.Size = new System.Drawing.Size(632, 386);
            this.warnings_grid.TabIndex = 0;
            // 
            // Err_Code_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.Controls.Add(this.tabControl1);
            this.Name = "Err_Code_Form";
            this.Text = "Перечень кодов ошибок и предупреждений";
            this.tabControl1.ResumeLayout(false);
            this.errors_page.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errors_grid)).EndInit();
            this.warnings_page.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.warnings_grid)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage errors_page;
        private System.Windows.Forms.DataGridView errors_grid;
        private System.Windows.Forms.TabPage warnings_page;
        private System.Windows.Forms.DataGridView warnings_grid;
    }
}
