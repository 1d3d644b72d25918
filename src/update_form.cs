using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Ionic.Zip;

namespace service_ValviNex
{
    public partial class update_form : Form
    {
        /// <summary>
        /// Address of the update source (appSettings key update_address); version.txt and
        /// update.zip are read from it, so it ends with '/'.
        /// </summary>
        private string update_address = "";
        private uint current_version = 0;
        private uint new_version = 0;

        public update_form(uint version)
        {
            InitializeComponent();
            current_version = version;
            // недоступный или нечитаемый version.txt, как и отсутствие настройки, считается отсутствием обновления
            try
            {
                // файл настроек читается заново при каждой проверке (ConfigurationManager.AppSettings под Mono его не перечитывает)
                update_address = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["update_address"].Value;
                using (WebClient web = new WebClient())
                {
                    new_version = uint.Parse(web.DownloadString(update_address + "version.txt").Trim());
                }
            }
            catch (Exception)
            {
                new_version = 0;
            }
            version_label.Text = "Доступна новая версия конфигуратора: " + new_version + "\nТекущая версия: " + current_version;
        }

        /// <summary>
        /// Without a newer version the window is never shown: showing it ends the dialog with
        /// Cancel at once and the program goes on to the connection dialog.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (value && new_version <= current_version)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            base.SetVisibleCore(value);
        }

        /// <summary>
        /// Extracts update.zip into a new folder and starts from there the file named like the
        /// running program; OK tells the caller to close.
        /// </summary>
        private void update_btn_Click(object sender, EventArgs e)
        {
            try
            {
                string update_dir = Path.Combine(Path.GetTempPath(), "update_" + new_version);
                using (WebClient web = new WebClient())
                using (ZipFile zip = ZipFile.Read(new MemoryStream(web.DownloadData(update_address + "update.zip"))))
                {
                    zip.ExtractAll(update_dir, ExtractExistingFileAction.OverwriteSilently);
                }
                Process.Start(Path.Combine(update_dir, Path.GetFileName(Application.ExecutablePath)));
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Не удалось обновить программу:\n" + ex.Message, "Ошибка обновления", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Cancel;
            }
        }
    }
}
