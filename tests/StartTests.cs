/*
 * Drives the configurator's start through its main form service_soft: the connection dialog,
 * showing a configuration file handed in at start, and the update offer built from a folder named
 * by the exe's update_address setting. Helpers reach private fields by name, rewrite or remove
 * that setting, and make a source folder holding version.txt. Tests that change the setting or
 * Program.filenames restore them in finally, because both persist: the setting is saved to the
 * exe's config file and filenames is static. Each test ends by cancelling the connection dialog or
 * updating, which must dispose the main form.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ionic.Zip;
using Xunit;

namespace service_ValviNex.Tests
{
    /// <summary>Start of the program: update check, connection dialog, read-only file mode.</summary>
    public class StartTests
    {
        /// <summary>
        /// Caption of the connection dialog; tests find the dialog by this exact text and also
        /// check that it is gone after an update.
        /// </summary>
        const string Caption = "Конфигуратор CFM  v2.0.11";

        /// <summary>Shows service_soft as Program.Main does, without answering its dialogs.</summary>
        static App Show()
        {
            // app.Main is assigned only inside the posted action, so callers wait for a dialog or
            // for app.Main to become non-null instead of using it straight after Show returns.
            var app = new App();
            Ui.Post(() => { app.Main = new service_soft(); app.Main.Show(); });
            return app;
        }

        /// <summary>
        /// Enters the port name in port_combo and presses connect_btn; any failure comes back as a
        /// message box that the caller answers by its caption.
        /// </summary>
        static void Connect(Form dialog, string port)
        {
            Ui.Call(() => Ui.Get<ComboBox>(dialog, "port_combo").Text = port);
            Ui.Click(dialog, "connect_btn");
        }

        /// <summary>
        /// Two failures in turn: a port that does not exist, then the device's own port after
        /// dev.Stop(), which gives a different message and is allowed 20 seconds.
        /// </summary>
        [Fact]
        public void Failed_connection_keeps_the_dialog_and_cancel_closes_the_program()
        {
            using (var dev = new Device())
            using (var app = Show())
            {
                Form dialog = Ui.WaitForm(Caption);
                Connect(dialog, "/tmp/no_such_port_cfm");
                Assert.StartsWith("Ошибка соединения /tmp/no_such_port_cfm: ", Ui.Answer("Ошибка подключения"));
                dev.Stop();
                Connect(dialog, dev.Port);
                Assert.StartsWith("Ошибка подключения к устройству!", Ui.Answer("Ошибка подключения", 20000));
                // After each failure the dialog must still be shown with connect_btn enabled, so
                // the user can try again.
                Assert.True(Ui.WaitUntil(() => dialog.Visible && Ui.Get<Button>(dialog, "connect_btn").Enabled), "dialog gone");
                Ui.Click(dialog, "cancel_btn");
                // Mono keeps a form closed during its Load in Application.OpenForms; Application.Run returns all the same
                Assert.True(Ui.WaitUntil(() => app.Main.IsDisposed, 15000), "main window stays open");
                Assert.False(Ui.Call(() => app.Main.Visible));
            }
        }

        /// <summary>
        /// Labels and text boxes are parallel arrays with null labels in unused slots; the box is
        /// found by the label whose text ends with the name. If nothing matches, FindIndex returns
        /// -1 and the indexing throws.
        /// </summary>
        static TextBox Field(App app, string name)
        {
            var labels = app.Field<Label[]>("name_data_IO");
            int i = Array.FindIndex(labels, l => l != null && l.Text.EndsWith(name));
            return app.Field<TextBox[]>("data_IO")[i];
        }

        /// <summary>
        /// Enabled is read by reflection on the runtime type, so any field with an Enabled property
        /// works; write_CFM, read_CFM and call_MB_HMI are checked this way.
        /// </summary>
        static bool Enabled(App app, string name)
        {
            object c = app.Field<object>(name);
            return Ui.Call(() => (bool)c.GetType().GetProperty("Enabled").GetValue(c));
        }

        [Fact]
        public void Saved_file_given_at_start_is_shown_read_only()
        {
            // A GUID in the name keeps repeated runs from sharing or overwriting a file.
            string path = Path.Combine(Path.GetTempPath(), "start_" + Guid.NewGuid().ToString("N") + ".cfm");
            // Builds -12.5 with the current culture's decimal separator, so the text typed and the
            // text shown back compare equal under any locale.
            string neg = "-12" + System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator + "5";
            // Program.filenames is static and read by reflection; its old value is kept so finally
            // can restore it and later tests start without a file.
            FieldInfo filenames = typeof(service_soft).Assembly.GetType("service_ValviNex.Program").GetField("filenames");
            object before = filenames.GetValue(null);
            try
            {
                // The file is made by the program itself: read from a device on firmware 4.6.0,
                // change two fields, then save through the dialog.
                using (var dev = new Device("--firmware 4.6.0"))
                using (var app = App.Start(dev.Port))
                {
                    app.Click("read_CFM");
                    Assert.True(Ui.WaitUntil(() => Field(app, "Максимальная частота вращения [Гц]").Text == "0"));
                    Ui.Call(() =>
                    {
                        Field(app, "Максимальная частота вращения [Гц]").Text = "50";
                        Field(app, "Предустановленная частота 1 [Гц]").Text = neg;
                    });
                    var dlg = app.Field<SaveFileDialog>("save_FILE_config");
                    app.Click("Save_File_btn");
                    // The save dialog's own form and its name box and save button are reached by
                    // field name, so the file is saved without a person at the dialog.
                    Assert.True(Ui.WaitUntil(() => Ui.Get<Form>(dlg, "form") != null && Ui.Get<Form>(dlg, "form").Visible));
                    Ui.Call(() =>
                    {
                        Ui.Get<ComboBox>(dlg, "fileNameComboBox").Text = path;
                        Ui.Get<Button>(dlg, "openSaveButton").PerformClick();
                    });
                    Assert.True(Ui.WaitUntil(() => File.Exists(path)), "no file saved");
                }
                // Set before Show so the new main form finds the path when it starts.
                filenames.SetValue(null, new[] { path });
                using (var app = Show())
                {
                    Assert.True(Ui.WaitUntil(() => app.Main != null && app.Main.Visible, 15000), "main window did not open");
                    string info = Ui.Call(() => app.Field<ToolStripStatusLabel>("active_device_INFO").Text);
                    Assert.StartsWith("Файл конфигурации ПЧ:", info);
                    // The firmware stored in the file ends the status line, so the 4.6.0 device
                    // shows as v.4.06:0.
                    Assert.EndsWith("ПО v.4.06:0", info);
                    Assert.Equal(new[] { "50", neg, "0" }, Ui.Call(() => new[] { Field(app, "Максимальная частота вращения [Гц]").Text,
                        Field(app, "Предустановленная частота 1 [Гц]").Text, Field(app, "Минимальная частота вращения [Гц]").Text }));
                    // In file mode every device command must be disabled; one enabled item fails
                    // the test.
                    Assert.False(Enabled(app, "write_CFM") || Enabled(app, "read_CFM") || Enabled(app, "call_MB_HMI"));
                }
            }
            finally
            {
                filenames.SetValue(null, before);
                File.Delete(path);
            }
        }

        /// <summary>Points update_form at a folder (null removes the key: no update check).</summary>
        static void UpdateAddress(string address)
        {
            // OpenExeConfiguration(None) opens the running exe's own config file, the same file
            // that the update_address key is read from.
            var cfg = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Removing first leaves at most one update_address entry, whatever an earlier test
            // left behind.
            cfg.AppSettings.Settings.Remove("update_address");
            if (address != null) cfg.AppSettings.Settings.Add("update_address", address);
            cfg.Save(ConfigurationSaveMode.Modified, true);     // without forceSaveAll Mono does not write a removal
        }

        static string Source(string version)
        {
            // A new folder per call; callers delete it in finally.
            string dir = Path.Combine(Path.GetTempPath(), "upd_src_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "version.txt"), version);
            UpdateAddress(new Uri(dir + "/").AbsoluteUri);
            return dir;
        }

        /// <summary>
        /// True if any open form with exactly this caption is visible.
        /// </summary>
        static bool Visible(string caption) { return Ui.Forms().Any(f => f.Text == caption && f.Visible); }

        /// <summary>Waits for the connection dialog and cancels it, which closes the program.</summary>
        static void Cancel_connection(App app)
        {
            Ui.Click(Ui.WaitForm(Caption, 15000), "cancel_btn");
            Assert.True(Ui.WaitUntil(() => app.Main.IsDisposed, 15000), "main window stays open");
        }

        [Fact]
        public void Newer_version_is_offered_and_update_replaces_the_program()
        {
            string src = Source("2012");
            // The update is expected to land in update_2012 in the temp folder; it is cleared
            // first so a "started" mark from an earlier run cannot satisfy the check.
            string dest = Path.Combine(Path.GetTempPath(), "update_2012");
            string exe = Path.GetFileName(Application.ExecutablePath);
            if (Directory.Exists(dest)) Directory.Delete(dest, true);
            try
            {
                using (var app = Show())
                {
                    Form offer = Ui.WaitForm("Обновление конфигуратора", 15000);
                    Assert.Contains("2012", Ui.Call(() => Ui.Get<Label>(offer, "version_label").Text));
                    // Declining the offer must lead on to the connection dialog, which
                    // Cancel_connection then waits for and cancels.
                    Ui.Click(offer, "later_btn");
                    Cancel_connection(app);
                }
                // the update: a program named like the running one that leaves a mark beside itself when started
                string built = Path.Combine(src, exe);
                // Compiles a small exe with the running program's file name that writes an empty
                // "started" file into its own folder, proving the extracted copy was run.
                var cc = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(
                    new System.CodeDom.Compiler.CompilerParameters { GenerateExecutable = true, OutputAssembly = built },
                    "class P { static void Main() { System.IO.File.WriteAllText(System.AppDomain.CurrentDomain.BaseDirectory + \"/started\", \"\"); } }");
                Assert.False(cc.Errors.HasErrors);
                using (var zip = new ZipFile())
                {
                    // The empty directory path puts the exe at the zip root, so it lands directly
                    // in the destination folder.
                    zip.AddFile(built, "");
                    zip.Save(Path.Combine(src, "update.zip"));
                }
                using (var app = Show())
                {
                    Ui.Click(Ui.WaitForm("Обновление конфигуратора", 15000), "update_btn");
                    // Choosing update must close the main window without showing the connection
                    // dialog, then start the extracted program.
                    Assert.True(Ui.WaitUntil(() => app.Main.IsDisposed, 15000), "main window stays open");
                    Assert.True(Ui.WaitUntil(() => File.Exists(Path.Combine(dest, "started")), 15000), "extracted program not started");
                    Assert.False(Visible(Caption));
                }
            }
            finally
            {
                UpdateAddress(null);
                Directory.Delete(src, true);
                if (Directory.Exists(dest)) Directory.Delete(dest, true);
            }
        }

        [Fact]
        public void No_newer_version_or_a_failed_update_goes_on_to_the_connection_dialog()
        {
            // The folder holds version.txt but no update.zip, so pressing update fails with
            // "Ошибка обновления" and the program still goes on to the connection dialog.
            string src = Source("2012");
            try
            {
                using (var app = Show())
                {
                    Ui.Click(Ui.WaitForm("Обновление конфигуратора", 15000), "update_btn");
                    Assert.StartsWith("Не удалось обновить программу:", Ui.Answer("Ошибка обновления"));
                    Cancel_connection(app);
                }
                File.WriteAllText(Path.Combine(src, "version.txt"), "2011");
                // the current version, then an unreachable address: no offer at all
                foreach (string address in new[] { new Uri(src + "/").AbsoluteUri, "file:///nonexistent/" })
                {
                    UpdateAddress(address);
                    using (var app = Show())
                    {
                        Ui.WaitForm(Caption, 15000);
                        // With the connection dialog already up, no offer may have been shown
                        // first.
                        Assert.False(Visible("Обновление конфигуратора"));
                        Cancel_connection(app);
                    }
                }
            }
            finally
            {
                UpdateAddress(null);
                Directory.Delete(src, true);
            }
        }
    }
}
