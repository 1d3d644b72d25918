/*
 * Tests the main window's jobs against a Device: reading settings, the firmware-specific field
 * layout, saving and opening .cfm files, the link watch, and input checks on the fields. Each test
 * starts the window through App.Start, drives it with posted clicks and waits for its results with
 * Ui.WaitUntil. Modal boxes are answered by caption through Ui.Answer. Helpers find a field by the
 * end of its label, and expected numbers are formatted in the current culture so comparisons match
 * the fields' own text.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace service_ValviNex.Tests
{
    /// <summary>The main window's jobs, started and connected as Program.Main does.</summary>
    public class MainWindowTests
    {
        /// <summary>
        /// Expected field texts are formatted with the current culture, so the decimal separator
        /// matches what the window writes.
        /// </summary>
        static string Num(float v) { return v.ToString(NumberFormatInfo.CurrentInfo); }
        static TextBox[] Fields(App app) { return app.Field<TextBox[]>("data_IO"); }
        static Label[] Names(App app) { return app.Field<Label[]>("name_data_IO"); }
        /// <summary>
        /// Labels begin with a menu prefix such as "1.", so a field is matched by the end of its
        /// label. The result is -1 when no label matches.
        /// </summary>
        static int Index(App app, string name) { return Array.FindIndex(Names(app), l => l != null && l.Text.EndsWith(name)); }
        static string Tmp() { return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".cfm"); }
        const string Preset1 = "Предустановленная частота 1 [Гц]";

        // Answers Mono's file dialog with a full path.
        static void FileDialog(App app, string field, string path)
        {
            var dlg = app.Field<FileDialog>(field);
            // Mono's dialog is reached through its private fields: the form itself, the file-name
            // combo box and the open/save button.
            Assert.True(Ui.WaitUntil(() => Ui.Get<Form>(dlg, "form") != null && Ui.Get<Form>(dlg, "form").Visible), "no file dialog");
            Ui.Call(() => Ui.Get<ComboBox>(dlg, "fileNameComboBox").Text = path);
            // The click is posted, not called, because it may open a modal error box that would
            // keep Call from returning.
            Ui.Post(() => Ui.Get<Button>(dlg, "openSaveButton").PerformClick());
        }

        static void Read(App app)
        {
            app.Click("read_CFM");
            // The click is posted, so readSETI_ok is polled until the read has finished.
            Assert.True(Ui.WaitUntil(() => Ui.Get<bool>(app.Main, "readSETI_ok")), "read failed");
        }

        [Fact]
        public void Read_fills_fields_configurations_and_log_and_a_failed_read_keeps_them()
        {
            using (var dev = new Device())
            using (var app = App.Start(dev.Port))
            {
                int p = Index(app, Preset1);
                var prm = app.Field<Menu_item[]>("CFM_menu_params");
                int n = prm.Length;
                // Three tables of n registers, starting at 1, 1001 and 2001, so a value found in
                // the wrong table never matches by chance.
                var v = new[] { 0, 1000, 2000 }.Select(t => Enumerable.Range(t + 1, n).Select(x => (ushort)x).ToArray()).ToArray();
                // 505 must show as 50.5 in the first field, which checks the division by that
                // parameter's koeff.
                v[0][0] = 505;
                // The top bit marks a negative value: 0x8000 | 123 must appear as -12.3, and
                // 0x8000 | 7 in the second table as -0.7.
                v[0][p] = 0x8000 | 123;
                v[1][p] = 0x8000 | 7;
                Ui.Call(() =>
                {
                    var m = app.Main.modbus;
                    // Tables 6, 11 and 13 receive v[0], v[1] and v[2]. The assertions find v[0] in
                    // the fields, v[1] in CFM_user_CONF1 and v[2] in CFM_user_CONF2, where 2001
                    // shows as 200.1.
                    for (int t = 0; t < 3; t++) Assert.False(m.MB_Write_CFM(m.device_address, new byte[] { 6, 11, 13 }[t], 0, n, v[t]), m.modbusStatus);
                });
                Read(app);
                Ui.Call(() =>
                {
                    var f = Fields(app);
                    Assert.Equal(new[] { Num(50.5f), Num(-12.3f) }, new[] { f[0].Text, f[p].Text });
                    for (int i = 1; i < n; i++)
                        if (Names(app)[i] != null && i != p) Assert.Equal(Num(v[0][i] / prm[i].koeff), f[i].Text);
                    var buff = app.Field<Data_buff>("data_repository");
                    Assert.Equal(new object[] { Names(app)[p].Text, Num(-0.7f), Num(200.1f) },
                                 new[] { buff.CFM_user_CONF2.Rows[p][0], buff.CFM_user_CONF1.Rows[p][1], buff.CFM_user_CONF2.Rows[0][1] });
                    foreach (var g in new[] { "USR_conf1_grid", "USR_conf2_grid" })
                    {
                        var grid = app.Field<DataGridView>(g);
                        // The grid is put on the selected tab and refreshed before its rows'
                        // Visible flags are compared.
                        app.Field<TabControl>("menu_tab").SelectedTab = (TabPage)grid.Parent;
                        grid.Refresh();
                        var rows = grid.Rows.Cast<DataGridViewRow>();
                        // Row visibility follows each parameter's visible flag, and at least one
                        // hidden row is named "Резерв".
                        Assert.Equal(prm.Select(x => x.visible), rows.Select(r => r.Visible));
                        Assert.Contains(rows, r => !r.Visible && "Резерв".Equals(r.Cells[0].Value));
                    }
                    var log = buff.CFM_save_table_logh.Rows.Cast<DataRow>();
                    // The log table's first column must list 3, 5 and the operating-time row, and
                    // that last row's value must be 1520.
                    Assert.Equal(new[] { "3", "5", "Наработка ПЧ:" }, log.Select(r => r[0]));
                    Assert.Equal("1520", log.Last()[1]);
                    // The link watch is stopped, so suspending the device below opens only the
                    // read's error box, not the watch's.
                    app.Field<Timer>("Presence_Timer").Enabled = false;
                });
                Func<string[]> texts = () => Ui.Call(() => Fields(app).Select(t => t.Text).ToArray());
                var before = texts();
                dev.Stop();
                app.Click("read_CFM");
                Assert.StartsWith("Ошибка чтения: ", Ui.Answer("Ошибка протокола"));
                // A failed read must leave every field's text unchanged.
                Assert.Equal(before, texts());
            }
        }

        [Fact]
        public void Firmware_layouts_label_their_fields_name_the_model_and_close()
        {
            // Each case gives the firmware, the model argument, the model text expected in the
            // status bar and the version suffix that ends it.
            foreach (var c in new[] { new[] { "4.5.0", "110", "CFM110 [0.18 - 0.55kW]", "ПО v.4.05:0" },
                                      new[] { "4.6.0", "0x0F", "CFM210 [0.75 - 5.5kW]", "ПО v.4.06:0" },
                                      new[] { "5.40.0", "313", "CFM310 [0.75 - 11.0kW]", "ПО v.5.40:0" } })
                using (var dev = new Device("--firmware " + c[0] + " --model " + c[1]))
                using (var app = App.Start(dev.Port))
                {
                    Ui.Call(() =>
                    {
                        Label[] names = Names(app);
                        object k = Ui.Get<object>(app.Main, "constants");
                        // Walks menus 1 to 8. Fields i up to end belong to menu m, and end grows
                        // by each CFM_menuN_size constant, so the slices tile the field array in
                        // order.
                        for (int m = 1, i = 0, end = 0; m <= 8; m++, i = end)
                        {
                            var panel = app.Field<TableLayoutPanel>("menu" + m + "_panel");
                            end += Ui.Get<int>(k, "CFM_menu" + m + "_size");
                            var mine = Enumerable.Range(i, end - i).Where(x => names[x] != null).ToList();
                            // Each menu has at least one labelled field, its panel holds exactly
                            // one label per such field, and the label and its text box both sit in
                            // that panel.
                            Assert.NotEmpty(mine);
                            Assert.Equal(mine.Count, panel.Controls.OfType<Label>().Count());
                            foreach (int x in mine)
                            {
                                Assert.StartsWith(m + ".", names[x].Text);
                                Assert.Equal(new Control[] { panel, panel }, new[] { names[x].Parent, Fields(app)[x].Parent });
                            }
                        }
                        var pages = app.Field<TabControl>("menu_tab").TabPages;
                        Assert.False(pages.Contains(app.Field<TabPage>("menu8")));
                        // The two user configuration tabs appear for every firmware here except
                        // 4.5.0, and menu8 never does.
                        Assert.Equal(c[0] != "4.5.0", pages.Contains(app.Field<TabPage>("user_conf1_tab")) && pages.Contains(app.Field<TabPage>("user_conf2_tab")));
                        string status = app.Field<ToolStripStatusLabel>("active_device_INFO").Text;
                        Assert.Contains(c[2], status);
                        Assert.EndsWith(c[3], status);
                    });
                    app.Click("close_btn");
                    // close_btn must dispose the main window.
                    Assert.True(Ui.WaitUntil(() => app.Main.IsDisposed), "main window stays open");
                }
        }

        [Fact]
        public void Save_writes_the_cfm_open_reads_it_back_and_both_refuse_bad_input()
        {
            using (var dev = new Device("--firmware 4.6.0"))
            using (var app = App.Start(dev.Port))
            {
                // The read first fills every field, so the save below meets no empty field except
                // the one set on purpose.
                Read(app);
                int p = Index(app, Preset1), max = Index(app, "Максимальная частота вращения [Гц]");
                var f = Fields(app);
                string path = Tmp(), bad = Tmp();
                // These values are stored as 505 and -123, each multiplied by 10, as the file
                // check below expects.
                Ui.Call(() => { f[0].Text = Num(50.5f); f[p].Text = Num(-12.3f); });
                try
                {
                    app.Click("Save_File_btn");
                    FileDialog(app, "save_FILE_config", path);
                    var ds = new DataSet();
                    // The save runs after the posted dialog click, so the file is polled until it
                    // parses as XML.
                    Assert.True(Ui.WaitUntil(() => { try { ds = new DataSet(); ds.ReadXml(path); return true; } catch (Exception) { return false; } }), "no file");
                    var rows = ds.Tables["Настройки ПЧ"].Rows;
                    Assert.Equal(f.Length, rows.Count);
                    Assert.Equal(new[] { Ui.Call(() => Names(app)[p].Text), "505", "-123" }, new[] { rows[p][0], rows[0][1], rows[p][1] });
                    Assert.Equal(new object[] { "4", "6", "0", "210" }, ds.Tables["Версия микропрограммы ПЧ"].Rows[0].ItemArray);
                    // An empty first field and an out-of-range 999 are each refused with their own
                    // message, and no file is created.
                    foreach (var c in new[] { new[] { "", "Не все поля заполнены" }, new[] { "999", "Недопустимое значение параметра:\n" } })
                    {
                        Ui.Call(() => f[0].Text = c[0]);
                        app.Click("Save_File_btn");
                        FileDialog(app, "save_FILE_config", bad);
                        Assert.StartsWith(c[1], Ui.Answer("Ошибка сохранения"));
                        Assert.False(File.Exists(bad));
                    }
                    rows.RemoveAt(max);     // written over the file just opened: the program must not hold it open
                    foreach (var major in new[] { "4", "6" })
                    {
                        // Major 4 is accepted and major 6 is refused as an unsupported file
                        // version.
                        ds.Tables["Версия микропрограммы ПЧ"].Rows[0][0] = major;
                        ds.WriteXml(path);
                        Ui.Call(() => { f[0].Text = "1"; f[p].Text = "2"; f[max].Text = "3"; });
                        app.Click("Open_File_btn");
                        FileDialog(app, "open_FILE_config", path);
                        if (major == "6")
                            Assert.StartsWith("Данная версия файла настроек не поддерживается", Ui.Answer("Ошибка открытия файла"));
                        else
                            Assert.True(Ui.WaitUntil(() => f[0].Text == Num(50.5f)));
                        // After an accepted open, the saved values are back and the
                        // maximum-frequency field, missing from the file, keeps "3" and turns
                        // LightCoral. After a refused open, nothing changes and both colours stay
                        // Gainsboro.
                        Assert.Equal(major == "4" ? new object[] { Num(50.5f), Num(-12.3f), "3", Color.LightCoral, Color.Gainsboro }
                                                  : new object[] { "1", "2", "3", Color.Gainsboro, Color.Gainsboro },
                                     Ui.Call(() => new object[] { f[0].Text, f[p].Text, f[max].Text, f[max].BackColor, f[p].BackColor }));
                    }
                }
                finally { File.Delete(path); File.Delete(bad); }
            }
        }

        [Fact]
        public void Link_watch_reports_after_three_failed_polls_and_locks_the_device_buttons()
        {
            using (var dev = new Device())
            using (var app = App.Start(dev.Port))
            {
                // While the device answers, no link error box appears for 3 s.
                Assert.True(Ui.NoForm("Ошибка подключения:", 3000));
                dev.Stop();
                var sw = Stopwatch.StartNew();
                Assert.Equal("Обрыв связи с ПЧ!", Ui.Answer("Ошибка подключения:", 15000));
                // More than 2.8 s must pass between stopping the device and the report, so a
                // single failed poll does not trigger it.
                Assert.True(sw.ElapsedMilliseconds > 2800, "reported after " + sw.ElapsedMilliseconds + " ms");
                // After the report, read, write and the control panel menu item are all disabled.
                Assert.True(Ui.WaitUntil(() => !app.Field<Button>("read_CFM").Enabled && !app.Field<Button>("write_CFM").Enabled && !app.Field<ToolStripItem>("call_MB_HMI").Enabled));
            }
        }

        [Fact]
        public void Field_checks_filter_keys_and_clear_bad_values_on_leave()
        {
            using (var dev = new Device())
            using (var app = App.Start(dev.Port))
            {
                var box = Ui.Call(() => Fields(app)[0]);
                string sep = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
                Ui.Call(() =>
                {
                    // Each character goes through OnKeyPress and is appended only if not handled.
                    // In "5a,5,-x-" with the separator at each comma, a, x, the second separator
                    // and the second minus are refused. The backspace is never appended, so the
                    // text ends as "5", separator, "5-".
                    foreach (char ch in "5a" + sep + "5" + sep + "-x-\b")
                    {
                        var e = new KeyPressEventArgs(ch);
                        Ui.Invoke(box, "OnKeyPress", e);
                        if (!e.Handled && ch != '\b') box.Text += ch;
                    }
                });
                Assert.Equal("5" + sep + "5-", Ui.Call(() => box.Text));
                string label = Ui.Call(() => Names(app)[0].Text);
                // "1-2" fails the format check, 999 fails the range check, and 50.5 passes. A
                // refused value is cleared and its message names the field's label.
                foreach (var c in new[] { new[] { "1-2", "Неверный формат параметра:\n" }, new[] { "999", "Неверное значение параметра:\n" }, new[] { Num(50.5f), null } })
                {
                    Ui.Call(() => box.Text = c[0]);
                    // OnLeave is posted because it may open a modal "Ошибка ввода" box.
                    Ui.Post(() => Ui.Invoke(box, "OnLeave", EventArgs.Empty));
                    if (c[1] == null)
                        Assert.True(Ui.NoForm("Ошибка ввода", 1000));
                    else
                        Assert.StartsWith(c[1] + label + "\n", Ui.Answer("Ошибка ввода"));
                    Assert.True(Ui.WaitUntil(() => box.Text == (c[1] == null ? c[0] : "")), box.Text);
                }
            }
        }
    }
}
