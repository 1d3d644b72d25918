/*
 * Tests the calibrator window against a Device over Modbus RTU. Bench opens the driver on the
 * device's port and shows the window, then waits until six register rows are read. Its Dispose
 * turns off the poll timer, closes the open forms, and only then closes the driver and the device.
 * The three facts cover reading registers and writing them by hex address, the calibration
 * dialog's mode and reference writes, and a stopped device giving one protocol error while polling
 * stops.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace service_ValviNex.Tests
{
    /// <summary>Calibrator_GUI and its calibration dialogs, joined as examples/Calibrator does.</summary>
    public class CalibratorTests
    {
        /// <summary>Stand-in, driver and calibrator window; closing the window first stops its polling.</summary>
        sealed class Bench : IDisposable
        {
            public readonly Device Dev = new Device();
            public readonly Modbus_RTU Modbus = new Modbus_RTU();
            public readonly Calibrator_GUI Gui;

            public Bench()
            {
                // If any step fails, Dispose runs before the rethrow, because a using block never
                // receives an object whose constructor threw, so the port and windows would stay
                // open.
                try
                {
                    Modbus.get_form_to_MB(Ui.Call(() => { var d = new check_device_FORM(false); d.CreateControl(); return d; }));
                    Assert.True(Modbus.Open(Dev.Port, 19200, 8, Parity.None, StopBits.One, 0x51, false).Result, Modbus.modbusStatus);
                    Gui = Ui.Call(() => { var g = new Calibrator_GUI(Modbus, 0); g.Show(); return g; });
                    // The window must show exactly six rows; otherwise the message lists whatever
                    // rows were read.
                    Assert.True(Ui.WaitUntil(() => Rows().Length == 6), "no read: " + string.Join(" ", Rows()));
                }
                catch { Dispose(); throw; }
            }

            public string[] Rows()
            {
                // Each row becomes "address=value" from its first two cells, for example
                // "0x0002=1234".
                return Ui.Call(() => Ui.Get<DataGridView>(Gui, "calibrator_RD").Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells[0].Value + "=" + r.Cells[1].Value).ToArray());
            }

            // Регистр, считанный через драйвер на потоке окон (там же, где опрос калибратора)
            public int Reg(ushort reg)
            {
                var buf = new ushort[1];
                // Function 0x03 reads one register into buf; this driver call returns false on
                // success, which is why the assertion is False.
                Assert.False(Ui.Call(() => Modbus.write_MBcommand_CFM(Modbus.device_address, 0x03, reg, 1, ref buf)), Modbus.modbusStatus);
                return buf[0];
            }

            public void Write(string reg, ushort val)
            {
                // Only the first row of dt_WR is used: the address goes in as text and is parsed
                // by the window when calibrator_set is clicked.
                Ui.Call(() => { var row = Ui.Get<DataTable>(Gui, "dt_WR").Rows[0]; row[0] = reg; row[1] = val; });
                Ui.Click(Gui, "calibrator_set");
            }

            public void Dispose()
            {
                Ui.Call(() =>
                {
                    // The timer is turned off first so that no poll runs while forms and the port
                    // are closing; forms close newest first, and errors from Close are ignored.
                    if (Gui != null) Ui.Get<Timer>(Gui, "upd_timer").Enabled = false;
                    foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToArray()) try { f.Close(); } catch { }
                });
                Modbus.Close();
                Dev.Dispose();
            }
        }

        [Fact]
        public void Reads_registers_and_writes_the_hex_address()
        {
            using (var b = new Bench())
            {
                Assert.Equal(new[] { "0x0001=0", "0x0002=0", "0x0003=0", "0x0004=0", "0x0005=0", "0x0006=0" }, b.Rows());
                b.Write("0x0002", 1234);
                Assert.True(Ui.WaitUntil(() => b.Rows()[1] == "0x0002=1234"), string.Join(" ", b.Rows()));
                // 0x0112 is not one of the six shown rows, so the write is checked by reading the
                // register directly.
                b.Write("0x0112", 77);
                Assert.True(Ui.WaitUntil(() => b.Reg(0x0112) == 77), "0x0112 = " + b.Reg(0x0112));
                b.Write("0xZZ", 5);
                Assert.Equal("Неверный адрес или значение регистра", Ui.Answer("Ошибка запроса"));
            }
        }

        [Fact]
        public void Calibration_dialog_sets_mode_point_and_reference()
        {
            using (var b = new Bench())
            {
                Ui.Click(b.Gui, "калибровкаAININ1MAToolStripMenuItem");     // канал 0x66: режим 0x0009, значение в 0x0106
                Form dlg = Ui.WaitForm("Калибровка");
                Assert.IsType<calibration>(dlg);
                Assert.True(b.Gui.CLBR_CLBR_NOW);
                // Opening the dialog puts 0x0009 into 0x0112, and choosing point 1 changes it to
                // 0x000D.
                Assert.Equal(0x0009, b.Reg(0x0112));
                var combo = Ui.Get<ComboBox>(dlg, "Yx_combo");
                Ui.Call(() => combo.SelectedIndex = 1);
                Assert.Equal(0x000D, b.Reg(0x0112));

                // Both an empty field and a lone minus sign count as no reference value.
                foreach (string text in new[] { "", "-" })
                {
                    Ui.Call(() => Ui.Get<TextBox>(dlg, "Yx_IN").Text = text);
                    Ui.Click(dlg, "calibration_go");
                    Assert.Equal("Нужно задать эталонное значение!", Ui.Answer("Ошибка запроса"));
                }

                string value = "12" + Ui.Call(() => CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) + "34";
                // 12.34 is written as 1234 (0x04D2) for point 1, and as -1234 in 16-bit two's
                // complement for point 0: 65536 - 1234 = 64302 = 0xFB2E.
                foreach (var point in new[] { Tuple.Create(0, 0xFB2E), Tuple.Create(1, 0x04D2) })
                {
                    Ui.Call(() => { combo.SelectedIndex = point.Item1; Ui.Get<TextBox>(dlg, "Yx_IN").Text = value; });
                    Ui.Click(dlg, "calibration_go");
                    Form box = null;    // "Значение откалибровано": тот же заголовок, что у окна калибровки
                    // The success box has the same title as the dialog, so it is told apart by not
                    // being dlg.
                    Assert.True(Ui.WaitUntil(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Калибровка" && f != dlg)) != null), "no box");
                    Ui.Call(() => box.Close());
                    Assert.Equal(point.Item2, b.Reg(0x0106));
                }
                Ui.Call(() => dlg.Close());
                // Closing the dialog clears CLBR_CLBR_NOW and resets the mode register to 0.
                Assert.False(b.Gui.CLBR_CLBR_NOW);
                Assert.Equal(0, b.Reg(0x0112));
            }
        }

        [Fact]
        public void Stopped_device_shows_one_protocol_error_and_stops_polling()
        {
            using (var b = new Bench())
            {
                b.Dev.Stop();
                string text = Ui.Answer("Ошибка протокола", 15000);
                Assert.StartsWith("Ошибка команды: ", text);
                Assert.False(Ui.Call(() => Ui.Get<Timer>(b.Gui, "upd_timer").Enabled));
                // A single failed poll must stop the timer, so no second box may follow the first.
                Assert.True(Ui.NoForm("Ошибка протокола", 2000), "second box");
            }
        }
    }
}
