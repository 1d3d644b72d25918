/*
 * Tests "Записать в ПЧ": Write opens the options dialog, lets a lambda check and set its controls,
 * and presses a button; the reply comes as a message box answered by caption. Every result is
 * checked by reading the device back through read_CFM, not by trusting the form. The tests cover a
 * write with and without tables and log reset, refusals of empty or out-of-range values, a
 * cancelled write, and the serial number on a program started with true.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace service_ValviNex.Tests
{
    /// <summary>"Записать в ПЧ" through the write options dialog, checked by reading back through the program.</summary>
    public class WriteTests
    {
        internal static void Read(App app)
        {
            app.Click("read_CFM");
            Ui.Call(() => { });     // the click has run (a good read shows no box)
            // A failed read shows a "Ошибка протокола" box; the modbus status is added to the
            // message to explain the failure.
            Assert.True(Ui.NoForm("Ошибка протокола", 0), "read failed: " + app.Main.modbus.modbusStatus);
        }

        /// <summary>Clicks "Записать в ПЧ", sets the options in the dialog and presses its button.</summary>
        internal static void Write(App app, Action<Form> options, string button = "ok_btn")
        {
            app.Click("write_CFM");
            Form dialog = Ui.WaitForm("Запись в ПЧ");
            // The options lambda gets the open dialog, so it can both assert on and change its
            // controls before the button press.
            Ui.Call(() => options(dialog));
            Ui.Click(dialog, button);
        }

        internal static void Tick(Form dialog, string box) { Ui.Get<CheckBox>(dialog, box).Checked = true; }

        /// <summary>
        /// Same parallel-array lookup as in the start tests: the first label ending with the name
        /// picks the box, and an unknown name indexes -1 and throws.
        /// </summary>
        internal static TextBox Field(App app, string name)
        {
            var names = app.Field<Label[]>("name_data_IO");
            return app.Field<TextBox[]>("data_IO")[Array.FindIndex(names, l => l != null && l.Text.EndsWith(name))];
        }

        static string[] Texts(App app) { return Ui.Call(() => app.Field<TextBox[]>("data_IO").Select(t => t.Text).ToArray()); }

        /// <summary>
        /// Takes the second column of every row as text; a row with a null value there would throw.
        /// </summary>
        static string[] Cells(App app, string grid)
        {
            return Ui.Call(() => app.Field<DataGridView>(grid).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()).ToArray());
        }

        /// <summary>Puts a value in every non-reserve row of both configuration tables (as an opened file would).</summary>
        static void SetConfigurations(App app)
        {
            // Table rows are indexed like the labels, so every used slot gets 7 in table 1 and 9
            // in table 2, while unused slots keep their values.
            var names = app.Field<Label[]>("name_data_IO");
            var data = app.Field<Data_buff>("data_repository");
            Ui.Call(() =>
            {
                for (int i = 0; i < names.Length; i++)
                    if (names[i] != null) { data.CFM_user_CONF1.Rows[i][1] = "7"; data.CFM_user_CONF2.Rows[i][1] = "9"; }
            });
        }

        [Fact]
        public void Write_sends_settings_then_the_ticked_tables_and_log_reset()
        {
            using (var dev = new Device("--firmware 5.40.0"))
            using (var app = App.Start(dev.Port))
            {
                Read(app);
                var names = app.Field<Label[]>("name_data_IO");
                var prm = app.Field<Menu_item[]>("CFM_menu_params");
                // every field its own allowed value: tenths where koeff is 10, presets negative
                string[] typed = Ui.Call(() => app.Field<TextBox[]>("data_IO").Select((t, i) =>
                {
                    // Unused slots keep their text, so typed can be compared with the whole array
                    // read back.
                    if (names[i] == null) return t.Text;
                    // Example: slot 3 with koeff 10 gives 3 % 50 + 1 + 0.5 = 4.5; slot 52 with
                    // another koeff gives 52 % 50 + 1 = 3; a preset frequency in slot 3 becomes
                    // -4.5.
                    float v = i % 50 + 1 + (prm[i].koeff == 10 ? 0.5f : 0);
                    if (names[i].Text.Contains("Предустановленная частота")) v = -v;
                    return t.Text = v.ToString(NumberFormatInfo.CurrentInfo);
                }).ToArray());
                SetConfigurations(app);
                // No option ticked; the serial-number box must stay hidden when the program is
                // started without true.
                Write(app, d => Assert.False(Ui.Get<CheckBox>(d, "ser_N_check").Visible));
                Assert.Equal("Настройки успешно сохранены.", Ui.Answer("Уведомление протокола"));
                Read(app);
                Assert.Equal(typed, Texts(app));
                // Rows of unused slots read back as "1" in both tables.
                string[] expect1 = names.Select(l => l == null ? "1" : "7").ToArray();
                string[] expect2 = names.Select(l => l == null ? "1" : "9").ToArray();
                Assert.Equal(names.Select(l => l == null ? "1" : "0"), Cells(app, "USR_conf1_grid"));     // no option: tables untouched
                // Without log reset the log's first cell still reads "3".
                Assert.Equal("3", Ui.Call(() => app.Field<DataGridView>("log_table").Rows[0].Cells[0].Value));

                SetConfigurations(app);
                Write(app, d => { Tick(d, "conf1_check"); Tick(d, "conf2_check"); Tick(d, "log_reset_check"); });
                Assert.Equal("Настройки успешно сохранены.", Ui.Answer("Уведомление протокола"));
                Read(app);
                Assert.Equal(typed, Texts(app));
                Assert.Equal(expect1, Cells(app, "USR_conf1_grid"));
                Assert.Equal(expect2, Cells(app, "USR_conf2_grid"));
                var log = app.Field<DataGridView>("log_table");
                // After the reset the log holds exactly these two rows.
                Assert.Equal(new object[] { "Нет ошибок", "Наработка ПЧ:" }, Ui.Call(() => log.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).ToArray()));
            }
        }

        [Fact]
        public void Refused_or_cancelled_write_sends_nothing()
        {
            using (var dev = new Device())
            using (var app = App.Start(dev.Port))
            {
                Read(app);
                // The full label "1.1 Минимальная…" is used, since EndsWith also accepts the whole
                // label text.
                TextBox min = Field(app, "1.1 Минимальная частота вращения [Гц]"), max = Field(app, "Максимальная частота вращения [Гц]");
                TextBox watchdog = Field(app, "Сторожевой таймер RS485 [сек]");
                Ui.Call(() => { min.Text = "5"; watchdog.Text = ""; });
                Write(app, d => { });
                // An empty box stops the write, and the message lists each missing parameter by
                // its label.
                Assert.Equal("Не все параметры установлены.\n7.1 Сторожевой таймер RS485 [сек]\nЗаполните все поля и повторите попытку.", Ui.Answer("Ошибка записи"));
                Ui.Call(() => { watchdog.Text = "1"; max.Text = "401"; });
                Write(app, d => { });
                // 401 is refused while 50 is later accepted.
                Assert.Equal("Недопустимое значение параметра:\n1.2 Максимальная частота вращения [Гц]", Ui.Answer("Ошибка записи"));
                Ui.Call(() => max.Text = "50");
                Write(app, d => Tick(d, "log_reset_check"), "cancel_btn");
                // Cancelling, even with log reset ticked, must bring no notice within 1.5 seconds.
                Assert.True(Ui.NoForm("Уведомление протокола", 1500));
                Read(app);
                // The refused and cancelled writes sent nothing, so min reads back 0 though 5 was
                // typed.
                Assert.Equal(new[] { "0", "0", "0" }, Ui.Call(() => new[] { min.Text, max.Text, watchdog.Text }));
                Assert.Equal("3", Ui.Call(() => app.Field<DataGridView>("log_table").Rows[0].Cells[0].Value));
            }
        }

        [Fact]
        public void Service_version_writes_the_serial_number()
        {
            using (var dev = new Device())
            {
                using (var app = App.Start(dev.Port, true))
                {
                    Read(app);
                    Write(app, d =>
                    {
                        // With true passed to Start, the dialog offers the serial number, preset
                        // to the device's 12345.
                        Assert.Equal(12345m, Ui.Get<NumericUpDown>(d, "ser_N_IN").Value);
                        Tick(d, "ser_N_check");
                        Ui.Get<NumericUpDown>(d, "ser_N_IN").Value = 777;
                    });
                    Assert.Equal("Настройки и серийный номер успешно сохранены.", Ui.Answer("Уведомление протокола"));
                }
                // A fresh program on the same device shows 777, proving the number reached the
                // device and not just the form.
                using (var app = App.Start(dev.Port, true))
                    Assert.Contains("Серийный номер: '777'", Ui.Call(() => app.Field<ToolStripStatusLabel>("active_device_INFO").Text));
            }
        }
    }
}
