/*
 * The constructor fills a list with the names from PrinterSettings.InstalledPrinters. OK or a
 * double-click stores the selected name and closes the form.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace AlraTro
{
    /// <summary>
    /// Lists the installed printers; OK gives the chosen name in SelectedPrinter, which stays null
    /// when the dialog is closed without a choice.
    /// </summary>
    public class SelectPrinter : Form
    {
        public string SelectedPrinter { get; private set; }
        public ListBox lst_Printers;
        public Button btn_Ok;

        public SelectPrinter()
        {
            InitializeComponent();
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                lst_Printers.Items.Add(printer);
            }
        }

        private void Btn_Ok_Click(object sender, EventArgs e)
        {
            // With nothing selected, SelectedItem is null, so closing this way also leaves
            // SelectedPrinter null.
            SelectedPrinter = (string)lst_Printers.SelectedItem;
            Close();
        }

        private void InitializeComponent()
        {
            lst_Printers = new ListBox();
            btn_Ok = new Button();
            SuspendLayout();
            lst_Printers.Dock = DockStyle.Top;
            lst_Printers.Name = "lst_Printers";
            lst_Printers.Size = new Size(320, 200);
            lst_Printers.DoubleClick += Btn_Ok_Click;
            btn_Ok.Dock = DockStyle.Bottom;
            btn_Ok.Name = "btn_Ok";
            btn_Ok.Size = new Size(320, 36);
            btn_Ok.Text = "تایید";
            btn_Ok.Click += Btn_Ok_Click;
            ClientSize = new Size(320, 240);
            Controls.Add(lst_Printers);
            Controls.Add(btn_Ok);
            Font = new Font("Vazir FD", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "SelectPrinter";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            Text = "انتخاب چاپگر";
            ResumeLayout(false);
        }
    }
}
