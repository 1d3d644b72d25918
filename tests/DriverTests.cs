/*
 * Drives Modbus_RTU directly, without the main window, against a Device process on its own
 * pseudo-terminal. Each test builds a driver, opens the port and exercises one behaviour: table
 * write and read-back, the address scan, an exception reply, a search that throws, a short probe
 * reply, and a timeout followed by recovery. The driver's read and write calls return false on
 * success and true on failure, and modbusStatus carries the text that explains the failure. Each
 * test closes the port before its Device is disposed.
 */
using System.IO.Ports;
using Xunit;

namespace service_ValviNex.Tests
{
    /// <summary>Modbus_RTU against the converter stand-in.</summary>
    public class DriverTests
    {
        static Modbus_RTU Driver(out check_device_FORM form)
        {
            var modbus = new Modbus_RTU();
            // The form and its handle are created on the shared UI thread. That is the thread that
            // pumps messages, and the driver later updates this form's controls, such as the
            // search_statusbar watched in the scan test.
            check_device_FORM f = Ui.Call(() => { var d = new check_device_FORM(false); d.CreateControl(); return d; });
            modbus.get_form_to_MB(f);
            form = f;
            return modbus;
        }

        static bool Open(Modbus_RTU modbus, Device dev, bool scan)
        {
            // Serial settings are 19200 baud, 8 data bits, no parity and one stop bit. .Result
            // blocks until the open finishes, and only true counts as connected.
            return modbus.Open(dev.Port, 19200, 8, Parity.None, StopBits.One, 0x51, scan).Result;
        }

        [Fact]
        public void Table_written_reads_back_equal()
        {
            using (var dev = new Device("--firmware 5.40.3"))
            {
                var modbus = Driver(out _);
                Assert.True(Open(modbus, dev, false), modbus.modbusStatus);
                // The three version fields must split the --firmware argument 5.40.3, so opening
                // also reads the device's version.
                Assert.Equal(new[] { 5, 40, 3 }, new[] { modbus.CFM_soft_ver_major, modbus.CFM_soft_ver_minor, modbus.CFM_soft_build_ver });
                var values = new ushort[179];
                // i * 7 gives the 179 registers distinct values from 0 to 1246, so a shifted or
                // truncated read-back fails the equality below.
                for (int i = 0; i < values.Length; i++) values[i] = (ushort)(i * 7);
                Assert.False(modbus.MB_Write_CFM(modbus.device_address, 11, 0, values.Length, values), modbus.modbusStatus);
                var read = new ushort[179];
                Assert.False(modbus.MB_Read_CFM(modbus.device_address, read.Length, 10, ref read), modbus.modbusStatus);
                Assert.Equal(values, read);
                modbus.Close();
            }
        }

        [Fact]
        public void Another_address_is_found_only_by_the_scan()
        {
            using (var dev = new Device("--address 0x22"))
            {
                check_device_FORM form;
                var modbus = Driver(out form);
                // The device answers at 0x22, and it is not reached while scan is false. The
                // failure comes back through the result and modbusStatus, not as an exception.
                Assert.False(Open(modbus, dev, false));
                Assert.StartsWith("Ошибка подключения к устройству!", modbus.modbusStatus);
                Assert.True(Open(modbus, dev, true), modbus.modbusStatus);
                Assert.Equal(0x22, modbus.device_address);
                // Progress is set on the UI thread after the call returns, so the bar is polled
                // until it stands at 1000.
                Assert.True(Ui.WaitUntil(() => Ui.Get<System.Windows.Forms.ProgressBar>(form, "search_statusbar").Value == 1000));
                modbus.Close();
            }
        }

        [Fact]
        public void Exception_reply_names_its_code()
        {
            using (var dev = new Device())
            {
                var modbus = Driver(out _);
                Assert.True(Open(modbus, dev, false), modbus.modbusStatus);
                var regs = new ushort[1];
                // Function 0x03 at register 0x3000 draws an exception reply. The call returns
                // true, and modbusStatus names the exception as an invalid register address.
                Assert.True(modbus.write_MBcommand_CFM(modbus.device_address, 0x03, 0x3000, 1, ref regs));
                Assert.Equal("Ошибка запроса: Неверный адрес регистра", modbus.modbusStatus);
                modbus.Close();
            }
        }

        [Fact]
        public void Search_that_throws_leaves_the_port_closed()
        {
            using (var dev = new Device())
            {
                var modbus = new Modbus_RTU();      // no form given: the search throws at its status bar
                Assert.False(Open(modbus, dev, false));
                Assert.StartsWith("Ошибка соединения ", modbus.modbusStatus);
                // Open must close the port again after the search throws, so the same driver opens
                // successfully once a form is supplied.
                Assert.False(modbus.port.IsOpen);
                modbus.get_form_to_MB(Ui.Call(() => { var d = new check_device_FORM(false); d.CreateControl(); return d; }));
                Assert.True(Open(modbus, dev, false), modbus.modbusStatus);
                modbus.Close();
            }
        }

        [Fact]
        public void Short_probe_reply_counts_as_version_4_5_0()
        {
            using (var dev = new Device("--short --serial 777 --model 0x0F"))
            {
                var modbus = Driver(out _);
                Assert.True(Open(modbus, dev, false), modbus.modbusStatus);
                // With the short reply the version falls back to 4.5.0 and the model reads 0
                // despite --model 0x0F. The serial 777 is still taken from that reply.
                Assert.Equal(new[] { 4, 5, 0, 0 }, new[] { modbus.CFM_soft_ver_major, modbus.CFM_soft_ver_minor, modbus.CFM_soft_build_ver, modbus.CFM_model_device });
                Assert.Equal(777u, modbus.device_serial);
                modbus.Close();
            }
        }

        [Fact]
        public void Silent_device_times_out_and_recovers()
        {
            using (var dev = new Device())
            {
                var modbus = Driver(out _);
                Assert.True(Open(modbus, dev, false), modbus.modbusStatus);
                var values = new ushort[117];
                // SIGSTOP freezes the process while the pty stays open, so the read gets no answer
                // and ends in a read error instead of failing at once.
                dev.Stop();
                Assert.True(modbus.MB_Read_CFM(modbus.device_address, values.Length, 4, ref values));
                Assert.StartsWith("Ошибка чтения: ", modbus.modbusStatus);
                dev.Resume();
                Assert.False(modbus.MB_Read_CFM(modbus.device_address, values.Length, 4, ref values), modbus.modbusStatus);
                // The first register reading 3 shows that data actually arrived once the process
                // was resumed.
                Assert.Equal(3, values[0]);
                modbus.Close();
            }
        }
    }
}
