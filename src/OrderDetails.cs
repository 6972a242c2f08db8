/*
 * On load, writes the order's fields into one multi-line label, with the payment type and amounts
 * formatted by GeneralService. It fills a grid with one row per ordered item and puts
 * order_receive in the time box. The time button parses that box as whole minutes and sends it
 * with the order id to ChangeOrderTime. On success the new value is stored back in order_receive,
 * and the server's message is shown either way.
 */
using AlraTro.Services;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlraTro
{
    /// <summary>
    /// Shows one order with its items; the order's time, in minutes, is sent to the server from
    /// here.
    /// </summary>
    public class OrderDetails : Form
    {
        /// <summary>
        /// Must be set before the form is shown, because Load reads every field from it.
        /// </summary>
        public ReviewItem Order { get; set; }
        public Label lbl_Details;
        public DataGridView dg_Items;
        public TextBox txt_Time;
        private Button btn_ChangeTime;
        private Label lbl_Time;

        public OrderDetails()
        {
            InitializeComponent();
        }

        private void OrderDetails_Load(object sender, EventArgs e)
        {
            lbl_Details.Text = "کد سفارش : " + Order.id + Environment.NewLine
                + "مشتری : " + Order.name + "    تلفن : " + Order.tel + Environment.NewLine
                + "آدرس : " + Order.address + Environment.NewLine
                + "تاریخ : " + Order.date + "    ساعت : " + Order.time + Environment.NewLine
                + "توضیحات : " + Order.description + Environment.NewLine
                + "نحوه پرداخت : " + GeneralService.GetPaymentType(Order.bank) + Environment.NewLine
                + "هزینه پیک : " + GeneralService.CurrencyFormat(Order.peyk) + "    تخفیف : " + GeneralService.CurrencyFormat(Order.discount.ToString()) + Environment.NewLine
                + "جمع فاکتور : " + GeneralService.CurrencyFormat(Order.amount);
            // Each item gives a name, a count and two amounts. CurrencyFormat turns "25000" into
            // "25,000" and leaves text that is not a whole number unchanged.
            foreach (Order item in Order.order)
            {
                dg_Items.Rows.Add(item.foodname, item.some, GeneralService.CurrencyFormat(item.price), GeneralService.CurrencyFormat(item.sumprice));
            }
            txt_Time.Text = Order.order_receive;
        }

        /// <summary>
        /// An empty or non-numeric time is refused before anything is sent.
        /// </summary>
        private void Btn_ChangeTime_Click(object sender, EventArgs e)
        {
            int time;
            // The text is trimmed first, so " 30 " is read as 30 minutes.
            if (!int.TryParse(txt_Time.Text.Trim(), out time))
            {
                MessageBox.Show("لطفا زمان را به دقیقه وارد نمائید", Global.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
            // Order.id is text and is converted to a long for the server call.
            ChangeOrderTimeResult result = CustomerService.ChangeOrderTime(Global.token, Convert.ToInt64(Order.id), time);
            if (result.status)
            {
                Order.order_receive = time.ToString();
            }
            // The icon follows result.status, so a refused change shows the server's message as an
            // error.
            MessageBox.Show(result.message, Global.AppTitle, MessageBoxButtons.OK, result.status ? MessageBoxIcon.Information : MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
        }

        private void InitializeComponent()
        {
            lbl_Details = new Label();
            dg_Items = new DataGridView();
            txt_Time = new TextBox();
            btn_ChangeTime = new Button();
            lbl_Time = new Label();
            ((System.ComponentModel.ISupportInitialize)dg_Items).BeginInit();
            SuspendLayout();
            lbl_Details.Location = new Point(12, 9);
            lbl_Details.Name = "lbl_Details";
            lbl_Details.Size = new Size(576, 200);
            dg_Items.AllowUserToAddRows = false;
            dg_Items.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dg_Items.Columns.Add("col_FoodName", "نام غذا");
            dg_Items.Columns.Add("col_Count", "تعداد");
            dg_Items.Columns.Add("col_Price", "قیمت");
            dg_Items.Columns.Add("col_SumPrice", "جمع");
            dg_Items.Location = new Point(12, 215);
            dg_Items.Name = "dg_Items";
            dg_Items.ReadOnly = true;
            dg_Items.RowHeadersVisible = false;
            dg_Items.Size = new Size(576, 200);
            lbl_Time.Location = new Point(430, 428);
            lbl_Time.Size = new Size(158, 24);
            lbl_Time.Text = "زمان آماده سازی (دقیقه) :";
            txt_Time.Location = new Point(300, 425);
            txt_Time.Name = "txt_Time";
            txt_Time.Size = new Size(120, 27);
            btn_ChangeTime.Location = new Point(160, 423);
            btn_ChangeTime.Name = "btn_ChangeTime";
            btn_ChangeTime.Size = new Size(130, 32);
            btn_ChangeTime.Text = "ثبت زمان";
            btn_ChangeTime.Click += Btn_ChangeTime_Click;
            ClientSize = new Size(600, 470);
            Controls.Add(lbl_Details);
            Controls.Add(dg_Items);
            Controls.Add(lbl_Time);
            Controls.Add(txt_Time);
            Controls.Add(btn_ChangeTime);
            Font = new Font("Vazir FD", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "OrderDetails";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "جزئیات سفارش";
            Load += OrderDetails_Load;
            ((System.ComponentModel.ISupportInitialize)dg_Items).EndInit();
            ResumeLayout(false);
        }
    }
}
