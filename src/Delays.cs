/*
 * When the form loads, fills a grid from the review items, one row per item with a button cell in
 * the last column. Clicking that button sends the row's order code to CustomerService.SeeDelays.
 * The row is removed only when the reply's status is the string "true"; otherwise the server's
 * message is shown.
 */
using AlraTro.Services;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlraTro
{
    /// <summary>
    /// Lists the delayed orders of notificationResult.review; each row's button acknowledges its
    /// delay on the server.
    /// </summary>
    public class Delays : Form
    {
        public DataGridView dg_Delays;
        /// <summary>
        /// Must be set before the form is shown, because Load walks its review list.
        /// </summary>
        public NotificationResult notificationResult { get; set; }

        public Delays()
        {
            InitializeComponent();
        }

        private void Delays_Load(object sender, EventArgs e)
        {
            foreach (ReviewItem item in notificationResult.review)
            {
                dg_Delays.Rows.Add(item.id, item.name, item.tel, item.time, item.address, "دیدم");
            }
        }

        private void Dg_Delays_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give RowIndex -1. Column 5 is the button column, added last in
            // InitializeComponent.
            if (e.RowIndex < 0 || e.ColumnIndex != 5) return;
            SeeOrderResult result = CustomerService.SeeDelays(Global.token, dg_Delays.Rows[e.RowIndex].Cells[0].Value.ToString());
            if (result.status == "true")
            {
                dg_Delays.Rows.RemoveAt(e.RowIndex);
            }
            else
            {
                MessageBox.Show(result.message, Global.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void InitializeComponent()
        {
            dg_Delays = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)dg_Delays).BeginInit();
            SuspendLayout();
            dg_Delays.AllowUserToAddRows = false;
            dg_Delays.AllowUserToDeleteRows = false;
            dg_Delays.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dg_Delays.Columns.Add("col_OrderCode", "کد سفارش");
            dg_Delays.Columns.Add("col_OrderName", "مشتری");
            dg_Delays.Columns.Add("col_OrderTel", "تلفن");
            dg_Delays.Columns.Add("col_OrderDate", "ساعت");
            dg_Delays.Columns.Add("col_OrderAddress", "آدرس");
            dg_Delays.Columns.Add(new DataGridViewButtonColumn { Name = "col_See", HeaderText = "" });
            dg_Delays.Dock = DockStyle.Fill;
            dg_Delays.EditMode = DataGridViewEditMode.EditProgrammatically;
            dg_Delays.Name = "dg_Delays";
            dg_Delays.RowHeadersVisible = false;
            dg_Delays.CellClick += Dg_Delays_CellClick;
            ClientSize = new Size(800, 300);
            Controls.Add(dg_Delays);
            Font = new Font("Vazir FD", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Name = "Delays";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "سفارشات با تاخیر";
            Load += Delays_Load;
            ((System.ComponentModel.ISupportInitialize)dg_Delays).EndInit();
            ResumeLayout(false);
        }
    }
}
