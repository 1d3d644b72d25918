using System;
using System.Windows.Forms;

namespace service_ValviNex
{
    public partial class write_settings : Form
    {
        /// <summary>
        /// The serial number row is shown only in the service version; otherwise option 2 stays
        /// false.
        /// </summary>
        public write_settings(bool service)
        {
            InitializeComponent();
            ser_N_check.Visible = service;
            ser_N_IN.Visible = service;
        }

        private void write_settings_Load(object sender, EventArgs e)
        {
            ser_N_IN.Value = ((service_soft)Owner).writeCFM_ser_N_local;
        }

        /// <summary>
        /// Sets the Owner's options (0, 1, 2, 4) and serial number; the button's DialogResult then
        /// closes with OK.
        /// </summary>
        private void ok_btn_Click(object sender, EventArgs e)
        {
            service_soft main_form = (service_soft)Owner;
            main_form.writeCFM_option_local[0] = conf1_check.Checked;
            main_form.writeCFM_option_local[1] = conf2_check.Checked;
            main_form.writeCFM_option_local[2] = ser_N_check.Checked;
            main_form.writeCFM_option_local[4] = log_reset_check.Checked;
            // серийный номер берётся только при выбранной записи серийного номера (сервисная версия)
            if (ser_N_check.Checked)
            {
                main_form.writeCFM_ser_N_local = (uint)ser_N_IN.Value;
            }
        }
    }
}
