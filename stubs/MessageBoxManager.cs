// Stand-in for the outside MessageBoxManager library (not served by NuGet): message boxes shown
// between Register and Unregister carry the button captions set in OK, No, Retry, Yes, Cancel
// and Abort. Mono shows a message box as a Form, so its buttons are renamed while it is open.
using System.Collections.Generic;

namespace System.Windows.Forms
{
    public static class MessageBoxManager
    {
        public static string OK = "OK";
        public static string Cancel = "Cancel";
        public static string Abort = "Abort";
        public static string Retry = "Retry";
        public static string Yes = "Yes";
        public static string No = "No";
        static bool registered;

        public static void Register()
        {
            if (registered) return;
            registered = true;
            Application.Idle += Rename;
        }

        public static void Unregister()
        {
            registered = false;
            Application.Idle -= Rename;
        }

        static void Rename(object sender, EventArgs e)
        {
            var captions = new Dictionary<string, string> { { "OK", OK }, { "Cancel", Cancel }, { "Abort", Abort }, { "Retry", Retry }, { "Yes", Yes }, { "No", No } };
            foreach (Form form in Application.OpenForms)
            {
                if (!form.GetType().FullName.StartsWith("System.Windows.Forms.MessageBox")) continue;
                foreach (Control control in form.Controls)
                {
                    string caption;
                    if (control is Button && captions.TryGetValue(control.Text.Replace("&", ""), out caption))
                    {
                        control.Text = caption;
                    }
                }
            }
        }
    }
}
