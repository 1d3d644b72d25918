/*
 * Tests the control panel opened from the main window's menu against a Device. The first test
 * reads settings, writes a maximum frequency of 50 Hz, opens the panel and checks that a start
 * above that limit is refused and one within it runs the motor. It also checks that a second panel
 * is refused, that settings cannot be written while the motor runs, and that closing the panel
 * restores the main window's link watch. The second test shows that a silent converter's errors
 * stay in the panel's status label.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace service_ValviNex.Tests
{
    /// <summary>The control panel "Пульт управления ПЧ" opened from the main window's menu.</summary>
    public class PanelTests
    {
        static Form Open(App app)
        {
            app.Click("call_MB_HMI");
            return Ui.WaitForm("Пульт управления ПЧ", 15000);
        }

        static string Label(Form panel, string name) { return Ui.Call(() => Ui.Get<Label>(panel, name).Text); }

        /// <summary>
        /// The labels are polled until both the state text and the output frequency, with one
        /// decimal in the current culture, match.
        /// </summary>
        static bool Shows(Form panel, string state, double hz)
        {
            return Ui.WaitUntil(() => Ui.Get<Label>(panel, "state_label").Text == state
                                   && Ui.Get<Label>(panel, "freq_OUT_label").Text == hz.ToString("0.0") + " Гц");
        }

        static void Start(Form panel, string hz)
        {
            Ui.Call(() => Ui.Get<TextBox>(panel, "freq_IN").Text = hz);
            Ui.Click(panel, "start_btn");
        }

        [Fact]
        public void Panel_runs_the_motor_within_the_written_maximum()
        {
            using (var dev = new Device("--firmware 5.40.0"))
            using (var app = App.Start(dev.Port))
            {
                WriteTests.Read(app);
                // Writing a maximum of 50 Hz to the device sets the limit that the panel's start
                // check enforces below.
                Ui.Call(() => WriteTests.Field(app, "Максимальная частота вращения [Гц]").Text = "50");
                WriteTests.Write(app, d => { });
                Ui.Answer("Уведомление протокола");
                Form panel = Open(app);
                var watch = app.Field<Timer>("Presence_Timer");
                // While the panel is open, lock_HMI_load is set and the main window's link watch
                // is off.
                Assert.True(Ui.Call(() => app.Main.lock_HMI_load && !watch.Enabled));

                Start(panel, "60");
                // 60 Hz is refused with the range 0.0 to 50.0 Hz, and the motor stays stopped.
                Assert.Equal("Задание частоты должно быть в пределах от " + 0.0.ToString("0.0") + " до " + 50.0.ToString("0.0") + " Гц", Ui.Answer("Ошибка ввода"));
                Assert.True(Shows(panel, "Останов", 0));
                Start(panel, "25");
                Assert.True(Shows(panel, "Вращение", 25), Label(panel, "state_label") + " " + Label(panel, "freq_OUT_label"));

                app.Click("call_MB_HMI");
                // The menu item must refuse to open a second panel.
                Assert.Equal("Пульт управления уже открыт", Ui.Answer("Ошибка запуска"));
                // the converter refuses settings while the motor runs (exception 0x0A)
                WriteTests.Write(app, d => { });
                Assert.Equal("Ошибка передачи:\nЗапрещено записывать настройки в преобразователь в режиме вращения.\nПожалуйста, отключите вращение и повторите попытку."
                             + "\n\n[Ошибка возникла при записи настроек в ПЧ]", Ui.Answer("Ошибка протокола"));

                Ui.Click(panel, "stop_btn");
                Assert.True(Shows(panel, "Останов", 0));
                Ui.Call(() => panel.Close());
                // Closing the panel clears lock_HMI_load and turns the link watch on again.
                Assert.True(Ui.WaitUntil(() => !app.Main.lock_HMI_load && watch.Enabled));
            }
        }

        [Fact]
        public void Silent_converter_shows_the_drivers_error_in_the_panel()
        {
            using (var dev = new Device())
            using (var app = App.Start(dev.Port))
            {
                Form panel = Open(app);
                Assert.True(Shows(panel, "Останов", 0));
                dev.Stop();
                // Driver errors appear in status_label as the driver's own modbusStatus text.
                Assert.True(Ui.WaitUntil(() => Ui.Get<Label>(panel, "status_label").Text.StartsWith("Ошибка команды: "), 15000));
                Assert.Equal(app.Main.modbus.modbusStatus, Label(panel, "status_label"));
                System.Threading.Thread.Sleep(2000);        // several failed polls, none of them a message box
                // Only the main window and the panel are open, so none of the failed polls opened
                // a message box.
                Assert.Equal(new[] { app.Main, panel }.OrderBy(f => f.Text), Ui.Forms().OrderBy(f => f.Text));
                dev.Resume();
                // Once the device answers again, the status label is cleared.
                Assert.True(Ui.WaitUntil(() => Ui.Get<Label>(panel, "status_label").Text == ""));
            }
        }
    }
}
