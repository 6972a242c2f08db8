/*
 * Starts the application. It sets the message box button captions, registers the bundled font if
 * it is not installed, and writes default config values. It then runs the Start form only when no
 * other process holds the named mutex. The config values are written before anything reads
 * APIServer, and the title is chosen from that setting before any window appears.
 */
using AlraTro.Services;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AlraTro
{
    static class Program
    {
        /// <summary>
        /// Makes a font file available to GDI for this session without installing it. The call
        /// returns the number of fonts added, so zero means nothing was registered.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "AddFontResourceW", SetLastError = true )]
        public static extern int AddFontResource([In][MarshalAs(UnmanagedType.LPWStr)] string lpFileName);
        /// <summary>
        /// The mutex is named system-wide and created when the type loads, before Main runs. A
        /// second process that opens the same name does not own it and falls through to the message
        /// box branch.
        /// </summary>
        static System.Threading.Mutex mutex = new System.Threading.Mutex(true, "{4b21acc7-edcf-4310-8812-293135e7ab45}");
        [STAThread]
        static void Main()
        {
            try
            {
                MessageBoxManager.OK = "تایید";
                MessageBoxManager.No = "خیر";
                MessageBoxManager.Retry = "دوباره";
                MessageBoxManager.Yes = "بله";
                MessageBoxManager.Cancel = "لغو";
                MessageBoxManager.Abort = "خروج";
                MessageBoxManager.Register();
                if (!Services.GeneralService.ExistFont("Vazir FD"))
                {
                    var font_file = Path.Combine(Application.StartupPath, "Vazir-FD.ttf");
                    AddFontResource(font_file);
                }
                // Each default is written only when its key is absent, so values edited later
                // survive restarts.
                if (GeneralService.GetConfigValue("APIServer") == null)
                {
                    GeneralService.SetConfigValue("APIServer", "https://alratro.example");
                }
                if (GeneralService.GetConfigValue("authtoken") == null)
                {
                    GeneralService.SetConfigValue("authtoken", "123");
                }
                // APIServer is known to be non-null here because of the step above. A server
                // address containing that text changes the title used by every later dialog.
                if (GeneralService.GetConfigValue("APIServer").ToLower().Contains("mitalia"))
                {
                    Global.AppTitle = "MitaliaFood";
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // The zero timeout returns at once instead of waiting for the running instance to
                // exit.
                if (mutex.WaitOne(TimeSpan.Zero, true))
                {
                    try
                    {
                        Application.Run(new Start());
                    }
                    finally
                    {
                        mutex.ReleaseMutex();
                    }
                }
                else
                {
                    MessageBox.Show("برنامه در حال اجرا می باشد", Global.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception) { }
        }
    }
}
