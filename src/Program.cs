using System;
using System.Windows.Forms;

namespace service_ValviNex
{
    static class Program
    {
        public static string[] filenames = new string [1];
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // args is empty, never null, without files.
            filenames = args;
            // runs on every launch, so the keys follow the executable if it moves; HKCU needs no
            // administrator rights.
            AssociateExtension(Application.ExecutablePath, "cfm");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new service_soft());
        }
        public static void AssociateExtension(string applicationExecutablePath, string extension)
        {
            var extensionsKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Classes");

            // associate the extension with an identifier.
            extensionsKey.CreateSubKey("." + extension).SetValue(string.Empty, "VELVAZO_Configurator");

            // create a new key under the identifier key: "HKCU\Software\Classes\<file id>\DefaultIcon"
            // set the icon to the application's first icon
            var idKey = extensionsKey.CreateSubKey("VELVAZO_Configurator");
            idKey.CreateSubKey("DefaultIcon").SetValue(string.Empty, applicationExecutablePath + ",0");

            // set the open action in "HKCU\Software\Classes\<file id>\Shell\Open\Command" 
            // to: MyApplication "%1"
            var shellKey = idKey.CreateSubKey("Shell");
            // names Open as the default verb for double-click.
            shellKey.SetValue(string.Empty, "Open");
            // quoting the path and %1 keeps paths with spaces whole, so the opened file arrives as
            // args[0].
            shellKey.CreateSubKey("Open").CreateSubKey("Command").SetValue(string.Empty, "\"" + applicationExecutablePath + "\" \"%1\"");
        }

    }
}
