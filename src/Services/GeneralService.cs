using Microsoft.Win32;
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing.Text;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Media;
using System.Windows.Forms;

namespace AlraTro.Services
{
    /// <summary>
    /// Settings in the program's config file, fonts, sounds, the browser, the startup entry and
    /// the text helpers shared by the forms.
    /// </summary>
    public static class GeneralService
    {
        public static bool ExistFont(string name)
        {
            using (var fonts = new InstalledFontCollection())
            {
                return fonts.Families.Any(f => f.Name == name);
            }
        }

        /// <summary>
        /// Opens the config file on every call, so a value saved elsewhere is read fresh. Returns
        /// null when the key is absent.
        /// </summary>
        public static string GetConfigValue(string key)
        {
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            return configuration.AppSettings.Settings[key]?.Value;
        }

        /// <summary>
        /// A missing, empty or non-numeric value reads as 0, the settings form's own default.
        /// </summary>
        public static int GetConfigNumber(string key)
        {
            int.TryParse(GetConfigValue(key), out int number);
            return number;
        }

        public static void SetConfigValue(string key, string value)
        {
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (configuration.AppSettings.Settings[key] == null)
            {
                configuration.AppSettings.Settings.Add(key, value);
            }
            else
            {
                configuration.AppSettings.Settings[key].Value = value;
            }
            configuration.Save(ConfigurationSaveMode.Modified);
        }

        public static void DeleteConfig(string key)
        {
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            configuration.AppSettings.Settings.Remove(key);
            configuration.Save(ConfigurationSaveMode.Modified);
        }

        public static string GetPrinterService(string key)
        {
            return GetConfigValue(key);
        }

        public static void SetPrinterService(string name, string key)
        {
            SetConfigValue(key, name);
        }

        /// <summary>
        /// Mono's shell execute opens no address on Linux, so xdg-open is asked there.
        /// </summary>
        public static void OpenWebsitePanel(string url)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", url);
            else
                Process.Start(url);
        }

        /// <summary>
        /// Plays a wav file of the program folder; "Silent", a missing file or a missing sound
        /// device play nothing.
        /// </summary>
        public static void PlayNotificationSound(string file)
        {
            try
            {
                if (file == "Silent") return;
                using (var player = new SoundPlayer(Path.Combine(Application.StartupPath, file)))
                {
                    player.Play();
                }
            }
            catch (Exception) { }
        }

        public static void SetInStartUp()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run"))
            {
                key.SetValue(Global.AppTitle, Application.ExecutablePath);
            }
        }

        public static string GetPaymentType(int bank)
        {
            return bank == 1 ? "پرداخت آنلاین" : "پرداخت در محل";
        }

        public static string ToPersianNumber(string text)
        {
            return new string(text.Select(c => c >= '0' && c <= '9' ? (char)('۰' + c - '0') : c).ToArray());
        }

        public static string ToEnglishNumber(string text)
        {
            return new string(text.Select(c => c >= '۰' && c <= '۹' ? (char)('0' + c - '۰') : c).ToArray());
        }

        /// <summary>
        /// "1250000" gives "1,250,000"; text that is no whole number comes back as it is.
        /// </summary>
        public static string CurrencyFormat(string text)
        {
            long number;
            if (long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                return number.ToString("#,0", CultureInfo.InvariantCulture);
            }
            return text;
        }
    }
}
