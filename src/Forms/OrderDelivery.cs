/*
 * Before showing the form, the caller sets Order, RowIndex and passControl; Load then lists the
 * stored couriers by FullName. Confirming a courier records a delivery in Services.LiteDB with the
 * current time and reports it to the server through SetDeliver. It texts the customer when the
 * restaurant id is 1, then writes the delivery onto Order. Last, it calls passControl and closes
 * the form.
 */
using AlraTro.Services;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlraTro.Forms
{
    /// <summary>
    /// Hands an order to a courier: the delivery is kept, the server and the customer are told,
    /// and "rowIndex|courier name" is handed back through passControl.
    /// </summary>
    public class OrderDelivery : Form
    {
        public delegate void PassControl(object sender);
        /// <summary>
        /// Called once per confirmed delivery with RowIndex, a bar and the courier's name, for
        /// example "3|" followed by the name for row 3. It must be assigned before OK is pressed.
        /// </summary>
        public PassControl passControl;
        public ReviewItem Order { get; set; }
        public int RowIndex { get; set; }
        public ListBox lst_Couriers;
        public Button btn_Ok;

        public OrderDelivery()
        {
            InitializeComponent();
        }

        private void OrderDelivery_Load(object sender, EventArgs e)
        {
            Text = Text + " " + Order.id;
            foreach (var courier in Services.LiteDB.CourierDrivers.get())
            {
                // The courier objects themselves are added. DisplayMember shows their FullName,
                // and SelectedItem hands back the object in the OK handler.
                lst_Couriers.Items.Add(courier);
            }
        }

        private void Btn_Ok_Click(object sender, EventArgs e)
        {
            var courier = (Services.LiteDB.CourierDriver)lst_Couriers.SelectedItem;
            if (courier == null)
            {
                MessageBox.Show("لطفا یک پیک انتخاب نمائید", Global.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
            // Order.id is text here and is converted to a long for the local record.
            Services.LiteDB.Deliveries.insert(new Services.LiteDB.OrderDelivery { OrderId = Convert.ToInt64(Order.id), DeliverDate = DateTime.Now, DriverId = courier.Id });
            CustomerService.SetDeliver(Global.token, Order.id, courier.FullName);
            // As for pickup orders, the customer is texted only when the restaurant id is 1.
            if (Global.RestaurantInfo.id == 1)
            {
                CustomerService.SendSMS(Order.tel, Order.name, courier.FullName);
            }
            // The delivery time and courier name are written onto Order only after the local
            // record and the server call.
            Order.deliveredAt = DateTime.Now.ToString();
            Order.delivery_driver = courier.FullName;
            passControl(RowIndex + "|" + courier.FullName);
            Close();
        }

        private void InitializeComponent()
        {
            lst_Couriers = new ListBox();
            btn_Ok = new Button();
            SuspendLayout();
            lst_Couriers.DisplayMember = "FullName";
            lst_Couriers.Dock = DockStyle.Top;
            lst_Couriers.Name = "lst_Couriers";
            lst_Couriers.Size = new Size(320, 220);
            btn_Ok.Dock = DockStyle.Bottom;
            btn_Ok.Name = "btn_Ok";
            btn_Ok.Size = new Size(320, 36);
            btn_Ok.Text = "تحویل به پیک";
            btn_Ok.Click += Btn_Ok_Click;
            ClientSize = new Size(320, 260);
            Controls.Add(lst_Couriers);
            Controls.Add(btn_Ok);
            Font = new Font("Vazir FD", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "OrderDelivery";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            Text = "تحویل سفارش";
            Load += OrderDelivery_Load;
            ResumeLayout(false);
        }
    }
}
