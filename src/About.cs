/*
 * Shows a fixed dialog with the title from Global.AppTitle above the version from
 * Application.ProductVersion.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AlraTro
{
    /// <summary>
    /// Shows the program's title and version.
    /// </summary>
    public class About : Form
    {
        private Label lbl_Title;
        private Label lbl_Version;

        public About()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lbl_Title = new Label();
            lbl_Version = new Label();
            SuspendLayout();
            lbl_Title.Dock = DockStyle.Top;
            lbl_Title.Font = new Font("Vazir FD", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbl_Title.Name = "lbl_Title";
            lbl_Title.Size = new Size(320, 60);
            lbl_Title.Text = Global.AppTitle;
            lbl_Title.TextAlign = ContentAlignment.MiddleCenter;
            lbl_Version.Dock = DockStyle.Fill;
            lbl_Version.Name = "lbl_Version";
            lbl_Version.Text = "نسخه " + Application.ProductVersion;
            lbl_Version.TextAlign = ContentAlignment.MiddleCenter;
            ClientSize = new Size(320, 130);
            Controls.Add(lbl_Version);
            Controls.Add(lbl_Title);
            Font = new Font("Vazir FD", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "About";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "درباره برنامه";
            ResumeLayout(false);
        }
    }
}
