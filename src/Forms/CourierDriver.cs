/*
 * Reads couriers and today's deliveries from Services.LiteDB, and shows each courier with the
 * count of deliveries whose DriverId matches its Id. Selecting a row copies its name and mobile
 * into the text boxes. Add and Edit share one handler that builds a courier from those boxes, and
 * Delete removes the selected row's courier. After each change the whole grid is reloaded.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AlraTro.Forms
{
    /// <summary>
    /// The restaurant's couriers kept in the LiteDB file, each with its number of deliveries of
    /// today; couriers are added, edited and deleted here.
    /// </summary>
    public class CourierDriver : Form
    {
        public DataGridView dg_Couriers;
        public TextBox txt_FullName;
        public TextBox txt_Mobile;
        public Button btn_Add;
        public Button btn_Edit;
        public Button btn_Delete;
        private Label label1;
        private Label label2;

        public CourierDriver()
        {
            InitializeComponent();
        }

        private void LoadCouriers()
        {
            // Today's list is fetched once and counted per courier, so a courier with no
            // deliveries today shows 0.
            var deliveries = Services.LiteDB.Deliveries.getTodayList();
            // Clearing first keeps a reload from doubling the rows.
            dg_Couriers.Rows.Clear();
            foreach (var courier in Services.LiteDB.CourierDrivers.get())
            {
                dg_Couriers.Rows.Add(courier.Id, courier.FullName, courier.Mobile, deliveries.Count(d => d.DriverId == courier.Id));
            }
        }

        private void CourierDriver_Load(object sender, EventArgs e)
        {
            LoadCouriers();
        }

        private void Dg_Couriers_SelectionChanged(object sender, EventArgs e)
        {
            if (dg_Couriers.CurrentRow == null) return;
            // Column 1 holds the name and column 2 the mobile. Convert.ToString turns a null cell
            // into an empty string.
            txt_FullName.Text = Convert.ToString(dg_Couriers.CurrentRow.Cells[1].Value);
            txt_Mobile.Text = Convert.ToString(dg_Couriers.CurrentRow.Cells[2].Value);
        }

        private void Btn_Save_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txt_FullName.Text.Trim()))
            {
                MessageBox.Show("لطفا نام پیک را وارد نمائید", Global.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
            var courier = new Services.LiteDB.CourierDriver { FullName = txt_FullName.Text.Trim(), Mobile = txt_Mobile.Text.Trim() };
            // The sender tells Add from Edit. Edit with no selected row saves nothing but still
            // reloads the grid.
            if (sender == btn_Add)
            {
                Services.LiteDB.CourierDrivers.insert(courier);
            }
            else if (dg_Couriers.CurrentRow != null)
            {
                // Cell 0 holds the Id put there by LoadCouriers. The edited courier takes that Id
                // so the update targets that record.
                courier.Id = (int)dg_Couriers.CurrentRow.Cells[0].Value;
                Services.LiteDB.CourierDrivers.update(courier);
            }
            LoadCouriers();
        }

        private void Btn_Delete_Click(object sender, EventArgs e)
        {
            if (dg_Couriers.CurrentRow == null) return;
            // The Id comes from cell 0 of the selected row, and the reload afterwards drops the
            // row from the grid.
            Services.LiteDB.CourierDrivers.delete((int)dg_Couriers.CurrentRow.Cells[0].Value);
            LoadCouriers();
        }

        private void InitializeComponent()
        {
            dg_Couriers = new DataGridView();
            txt_FullName = new TextBox();
            txt_Mobile = new TextBox();
            btn_Add = new Button();
            btn_Edit = new Button();
            btn_Delete = new Button();
            label1 = new Label();
            label2 = new Label();
            ((System.ComponentModel.ISupportInitialize)dg_Couriers).BeginInit();
            SuspendLayout();
            dg_Couriers.AllowUserToAddRows = false;
            dg_Couriers.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dg_Couriers.Columns.Add("col_Id", "کد");
            dg_Couriers.Columns.Add("col_FullName", "نام پیک");
            dg_Couriers.Columns.Add("col_Mobile", "موبایل");
            dg_Couriers.Columns.Add("col_TodayCount", "تحویل امروز");
            dg_Couriers.Location = new Point(12, 12);
            dg_Couriers.MultiSelect = false;
            dg_Couriers.Name = "dg_Couriers";
            dg_Couriers.ReadOnly = true;
            dg_Couriers.RowHeadersVisible = false;
            dg_Couriers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dg_Couriers.Size = new Size(560, 260);
            dg_Couriers.SelectionChanged += Dg_Couriers_SelectionChanged;
            label1.Location = new Point(480, 285);
            label1.Size = new Size(90, 24);
            label1.Text = "نام پیک :";
            txt_FullName.Location = new Point(300, 282);
            txt_FullName.Name = "txt_FullName";
            txt_FullName.Size = new Size(170, 27);
            label2.Location = new Point(200, 285);
            label2.Size = new Size(90, 24);
            label2.Text = "موبایل :";
            txt_Mobile.Location = new Point(12, 282);
            txt_Mobile.Name = "txt_Mobile";
            txt_Mobile.Size = new Size(180, 27);
            btn_Add.Location = new Point(400, 325);
            btn_Add.Name = "btn_Add";
            btn_Add.Size = new Size(170, 35);
            btn_Add.Text = "افزودن";
            btn_Add.Click += Btn_Save_Click;
            btn_Edit.Location = new Point(210, 325);
            btn_Edit.Name = "btn_Edit";
            btn_Edit.Size = new Size(170, 35);
            btn_Edit.Text = "ویرایش";
            btn_Edit.Click += Btn_Save_Click;
            btn_Delete.Location = new Point(12, 325);
            btn_Delete.Name = "btn_Delete";
            btn_Delete.Size = new Size(180, 35);
            btn_Delete.Text = "حذف";
            btn_Delete.Click += Btn_Delete_Click;
            ClientSize = new Size(584, 375);
            Controls.Add(dg_Couriers);
            Controls.Add(label1);
            Controls.Add(txt_FullName);
            Controls.Add(label2);
            Controls.Add(txt_Mobile);
            Controls.Add(btn_Add);
            Controls.Add(btn_Edit);
            Controls.Add(btn_Delete);
            Font = new Font("Vazir FD", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "CourierDriver";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "پیک های رستوران";
            Load += CourierDriver_Load;
            ((System.ComponentModel.ISupportInitialize)dg_Couriers).EndInit();
            ResumeLayout(false);
        }
    }
}
