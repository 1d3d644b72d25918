using System.Data;
using System.Windows.Forms;

namespace service_ValviNex
{
    public partial class Err_Code_Form : Form
    {
        /// <summary>
        /// Shows the error and warning code tables, read-only, each on its own tab.
        /// </summary>
        public Err_Code_Form(DataTable errors, DataTable warnings)
        {
            InitializeComponent();
            errors_grid.DataSource = errors;
            warnings_grid.DataSource = warnings;
        }
    }
}
