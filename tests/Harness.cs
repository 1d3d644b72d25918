using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace service_ValviNex.Tests
{
    /// <summary>
    /// One UI thread for the whole run: the program's forms live there, the tests drive them
    /// through Invoke and answer its dialogs from the test thread.
    /// </summary>
    static class Ui
    {
        static Control pump;

        static Ui()
        {
            var ready = new ManualResetEvent(false);
            Control p = null;
            var t = new Thread(() =>
            {
                p = new Control();
                p.CreateControl();
                // исключение в обработчике окна пишется в вывод, поток окон живёт дальше (иначе Invoke ждёт вечно)
                Application.ThreadException += (s, e) => Console.Error.WriteLine(e.Exception);
                ready.Set();
                Application.Run();
            });
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
            ready.WaitOne();
            pump = p;
        }

        /// <summary>Runs on the UI thread and waits; a window left modal fails the test instead of hanging the run.</summary>
        public static T Call<T>(Func<T> f)
        {
            if (!pump.InvokeRequired) return f();
            IAsyncResult r = pump.BeginInvoke(f);
            if (!r.AsyncWaitHandle.WaitOne(30000)) throw new TimeoutException("UI thread busy: " + string.Join(" | ", Application.OpenForms.Cast<Form>().Select(x => x.Text)));
            return (T)pump.EndInvoke(r);
        }
        public static void Call(Action a) { Call<object>(() => { a(); return null; }); }
        /// <summary>Runs an action that may open a modal dialog, without waiting for it.</summary>
        public static void Post(Action a) { pump.BeginInvoke(a); }

        public static bool WaitUntil(Func<bool> cond, int ms = 10000)
        {
            var sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms)
            {
                if (Call(cond)) return true;
                Thread.Sleep(50);
            }
            return false;
        }

        /// <summary>Forms on screen (Mono keeps some closed ones in Application.OpenForms).</summary>
        public static Form[] Forms() { return Call(() => Application.OpenForms.Cast<Form>().Where(f => !f.IsDisposed && f.Visible).ToArray()); }

        /// <summary>Waits for an open form whose caption is <paramref name="text"/>.</summary>
        public static Form WaitForm(string text, int ms = 10000)
        {
            Form found = null;
            WaitUntil(() => (found = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Text == text && f.Visible)) != null, ms);
            Assert.True(found != null, "no window \"" + text + "\"; open: " + string.Join(" | ", Forms().Select(f => f.Text)));
            return found;
        }

        /// <summary>Waits for a message box with this caption, closes it and returns its text.</summary>
        public static string Answer(string caption, int ms = 10000)
        {
            Form box = WaitForm(caption, ms);
            string text = Call(() => MessageText(box));
            Call(() => box.Close());
            WaitUntil(() => !Application.OpenForms.Cast<Form>().Contains(box));
            return text;
        }

        public static bool NoForm(string text, int ms)
        {
            Thread.Sleep(ms);
            return !Forms().Any(f => f.Text == text);
        }

        static string MessageText(Form box)
        {
            foreach (var f in box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
                if (f.FieldType == typeof(string) && f.Name.Contains("text")) return (string)f.GetValue(box);
            return "";
        }

        public static T Get<T>(object o, string name)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static void Invoke(object o, string method, params object[] args)
        {
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>Clicks a button or menu item of a form, on the UI thread, without waiting.</summary>
        public static void Click(object form, string name)
        {
            object c = Get<object>(form, name);
            Post(() =>
            {
                if (c is ToolStripItem) ((ToolStripItem)c).PerformClick(); else ((Button)c).PerformClick();
            });
        }
    }

    /// <summary>The converter stand-in (stubs/cfm_device.py) on its own pseudo-terminal.</summary>
    sealed class Device : IDisposable
    {
        public static readonly string Root = FindRoot();
        public readonly string Port;
        readonly Process proc;

        public Device(string args = "")
        {
            Port = "/tmp/ttyCFMtest" + Guid.NewGuid().ToString("N").Substring(0, 6);
            proc = Process.Start(new ProcessStartInfo("python3", "-u " + Path.Combine(Root, "stubs", "cfm_device.py") + " " + Port + " " + args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            string line = proc.StandardOutput.ReadLine();
            Assert.True(line != null && line.StartsWith("ready"), "stand-in did not start: " + line);
        }

        /// <summary>Stops the stand-in's process (the pty stays open and silent).</summary>
        public void Stop() { Signal("STOP"); }
        public void Resume() { Signal("CONT"); }

        void Signal(string sig)
        {
            Process.Start("kill", "-" + sig + " " + proc.Id).WaitForExit();
        }

        public void Dispose()
        {
            Resume();
            Signal("TERM");
            proc.WaitForExit(3000);
        }

        static string FindRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "stubs", "cfm_device.py"))) dir = dir.Parent;
            return dir.FullName;
        }
    }

    /// <summary>The main window started as Program.Main starts it, connected through its dialogs.</summary>
    sealed class App : IDisposable
    {
        public service_soft Main;

        /// <summary>Opens service_soft and connects it through check_device_FORM to the port.</summary>
        public static App Start(string port, bool service = false)
        {
            var app = new App();
            Ui.Post(() =>
            {
                app.Main = new service_soft();
                app.Main.SOFT_SERVICE_VER = service;
                app.Main.Show();
            });
            Form dialog = null;
            Assert.True(Ui.WaitUntil(() => (dialog = Application.OpenForms.OfType<check_device_FORM>().LastOrDefault(f => f.Visible)) != null), "no connection dialog");
            Ui.Call(() => Ui.Get<ComboBox>(dialog, "port_combo").Text = port);
            Ui.Click(dialog, "connect_btn");
            Assert.True(Ui.WaitUntil(() => app.Main.Visible, 15000), "main window did not open");
            return app;
        }

        public T Field<T>(string name) { return Ui.Get<T>(Main, name); }
        public void Click(string name) { Ui.Click(Main, name); }

        public void Dispose()
        {
            Ui.Call(() =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToArray()) f.Close();     // owned windows first
                Main.modbus.Close();
            });
            // closing leaves the link watch ticking (and a closed control panel restarts it through
            // BeginInvoke), so it is stopped after those calls have run
            Ui.Call(() => Ui.Get<System.Windows.Forms.Timer>(Main, "Presence_Timer").Enabled = false);
        }
    }
}
