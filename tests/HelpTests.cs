/*
 * Checks the main window's list of error and warning codes for several firmware versions. For each
 * version the expected rows are read from the matching XML list under src/CFM_manual, and 4.8.0
 * expects empty tables. A Device and App are started, the help menu item is clicked, and both
 * grids of the window that opens are read. Text flattens the expected and shown rows into one
 * string each, so a single equality compares the version, the errors and the warnings together.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace service_ValviNex.Tests
{
    /// <summary>"Перечень кодов ошибок и предупреждений" of the main window.</summary>
    public class HelpTests
    {
        // Перечень выбирается по версии микропрограммы ПЧ; у 4.08 его нет, таблицы пустые
        [Fact]
        public void Code_list_is_the_file_of_the_firmware()
        {
            Check("4.5.0", "405");
            Check("4.6.0", "406");
            Check("4.7.0", "407");
            Check("5.40.0", "500");
            Check("4.8.0", null);
        }

        static void Check(string firmware, string list)
        {
            // Empty lists are the default, kept for 4.8.0 where list is null.
            string expected = Text(firmware, new string[0], new string[0]);
            if (list != null)
            {
                var ds = new DataSet();
                ds.ReadXml(Path.Combine(Device.Root, "src", "CFM_manual", "Перечень_кодов_" + list + ".xml"));
                expected = Text(firmware, ds.Tables["Коды ошибок"].Rows.Cast<DataRow>().Select(r => r["Код"] + " " + r["Описание"]),
                    ds.Tables["Коды предупреждений"].Rows.Cast<DataRow>().Select(r => r["Код"] + " " + r["Описание"]));
            }
            using (var dev = new Device("--firmware " + firmware))
            using (var app = App.Start(dev.Port))
            {
                app.Click("help_ErrAt_Code");
                Form f = Ui.WaitForm("Перечень кодов ошибок и предупреждений");
                // Grid cells are read on the UI thread. The version prefix from Text makes a
                // failing assertion name the firmware.
                Assert.Equal(expected, Ui.Call(() => Text(firmware, Rows(Ui.Get<DataGridView>(f, "errors_grid")), Rows(Ui.Get<DataGridView>(f, "warnings_grid")))));
            }
        }

        static IEnumerable<string> Rows(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Код"].Value + " " + r.Cells["Описание"].Value);
        }

        static string Text(string firmware, IEnumerable<string> errors, IEnumerable<string> warnings)
        {
            return firmware + ": " + string.Join("; ", errors) + " / " + string.Join("; ", warnings);
        }
    }
}
