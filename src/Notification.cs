/*
 * Shows the current order notifications in a grid and lets staff mark orders as seen, open their
 * details, hand them to a courier and print their slips. SetNotificationInDG rebuilds the grid
 * from Global.notificationResult on load and on every tick of a 65-second timer. The click handler
 * reads the order id from column 0 to find the matching ReviewItem in that same list. Marking an
 * order seen calls CustomerService.SeeOrders and, on success, sets the item's read_status and
 * lowers the shared Global.unreadCount, so the next rebuild keeps the new state. Printing goes
 * through Print_Cash, Print_Kitchen and Print_Service, each filling two DataTables for a
 * Stimulsoft template and then either previewing it or printing a configured number of copies.
 */
using AlraTro.Forms;
using AlraTro.Properties;
using AlraTro.Services;
using Stimulsoft.Report;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MD.PersianDateTime;

namespace AlraTro
{
    public class Notification : Form
    {
        private Panel panel;
        private Label lbl1;
        /// <summary>
        /// Created on components, so disposing the form also disposes this timer and stops its
        /// ticks; each tick rebuilds the grid through SetNotificationInDG.
        /// </summary>
        private Timer timer1;
        /// <summary>
        /// Shows Global.unreadCount; it is rewritten on every rebuild and lowered in place when an
        /// order is marked seen.
        /// </summary>
        private Label lblUnreadCount;
        private Label lblOrdersCount;
        private Label label1;
        /// <summary>
        /// Columns 0 to 9 are, in order: code, name, tel, time, address, payment, seen button,
        /// print image, details image and courier button. The handlers and the rebuild reach cells
        /// by these positions, so the AddRange order in InitializeComponent must stay in step with
        /// them.
        /// </summary>
        public DataGridView dg_Orders;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private DataGridViewImageColumn dataGridViewImageColumn2;
        private DataGridViewImageColumn dataGridViewImageColumn3;
        private DataGridViewTextBoxColumn col_OrderCode;
        private DataGridViewTextBoxColumn col_OrderName;
        private DataGridViewTextBoxColumn col_OrderTel;
        private DataGridViewTextBoxColumn col_OrderDate;
        private DataGridViewTextBoxColumn col_OrderAddress;
        private DataGridViewTextBoxColumn bank;
        private DataGridViewButtonColumn col_OrderAndOk;
        private DataGridViewImageColumn col_OrderPrint;
        private DataGridViewImageColumn col_DetailsPrint;
        private DataGridViewButtonColumn DeliverToDriver;
        public bool IsOpened { get; set; } = false;
        public bool ClickedOk { get; set; } = false;
        private IContainer components = null;

        public Notification()
        {
            // timer1 is enabled inside InitializeComponent, but the first fill of the grid waits
            // for the Load event.
            InitializeComponent();
        }

        private void Notification_Load(object sender, EventArgs e)
        {
            try
            {
                // Keeps the designer title and appends the restaurant name. A null
                // Global.RestaurantInfo throws here, and the empty catch then skips both the grid
                // fill and the column hiding until the first timer tick.
                Text = Text + " " + Global.RestaurantInfo.name;
                SetNotificationInDG();

                // Column 9 is the courier/SMS column and column 6 is the "seen" button. Both
                // indexes depend on the column order in InitializeComponent. A missing or
                // non-numeric config value reads as 0 and hides its column.
                if (!(GeneralService.GetConfigNumber("deliverymodule") == 1))
                {
                    this.dg_Orders.Columns[9].Visible = false;
                }
                if (!(GeneralService.GetConfigNumber("enableseebutton") == 1))
                {
                    this.dg_Orders.Columns[6].Visible = false;
                }
            }
            catch (Exception)
            {
            }
        }

        private void Btn_Ok_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Disposes the form as soon as it closes, which also disposes timer1 through components,
        /// so a closed Notification cannot be shown again and a new instance is needed.
        /// </summary>
        private void Notification_FormClosed(object sender, FormClosedEventArgs e)
        {
            Dispose();
        }

        private void Btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Btn_SeeOrder_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
                // The form is closed, and so disposed through FormClosed, before the panel URL
                // from Global.notificationResult is opened; an error in either step is ignored.
                GeneralService.OpenWebsitePanel(Global.notificationResult.url);
            }
            catch
            {
            }
        }

        /// <summary>
        /// With seeorder true (column 6) it only marks the order seen. Otherwise (column 7) it
        /// marks the order seen when the seen button is turned off in config, and then sends it to
        /// the cash, kitchen and three service printers in that order. If no order has the trimmed
        /// id, reading read_status throws and the empty catch ends the call with nothing marked or
        /// printed.
        /// </summary>
        private void Btn_Print_Click(int rowindex, string orderid, bool seeorder = false)
        {
            try
            {
                ReviewItem order = Global.notificationResult.review.Where(c => c.id.Equals(orderid.Trim())).FirstOrDefault();

                if (seeorder)
                {
                    if (!order.read_status)
                    {
                        // The server must answer with status "true" before anything changes
                        // locally. Only then is the row recoloured, read_status set and
                        // Global.unreadCount lowered by one, so a failed call leaves the order
                        // unread. An order already read skips the call, so one order never lowers
                        // the count twice from this form.
                        if (CustomerService.SeeOrders(Global.token, orderid).status == "true")
                        {
                            // Green with white text marks a row that was just seen; the next
                            // rebuild replaces it with the lighter green used for all read rows.
                            dg_Orders.Rows[rowindex].DefaultCellStyle.BackColor = Color.Green;
                            dg_Orders.Rows[rowindex].DefaultCellStyle.ForeColor = Color.White;
                            order.read_status = true;
                            Global.unreadCount--;
                            lblUnreadCount.Text = Global.unreadCount.ToString();
                        }
                        else
                        {
                            MessageBox.Show("خطا در ارسال درخواست");
                        }
                    }
                }
                else
                {
                    // When the seen button is enabled (config value 1), printing leaves the read
                    // state alone and the order stays unread until column 6 is clicked. With any
                    // other value, printing also marks the order seen.
                    if (!order.read_status && GeneralService.GetConfigNumber("enableseebutton") != 1)
                    {
                        if (CustomerService.SeeOrders(Global.token, orderid).status == "true")
                        {
                            dg_Orders.Rows[rowindex].DefaultCellStyle.BackColor = Color.Green;
                            dg_Orders.Rows[rowindex].DefaultCellStyle.ForeColor = Color.White;
                            order.read_status = true;
                            Global.unreadCount--;
                            lblUnreadCount.Text = Global.unreadCount.ToString();
                        }
                        else
                        {
                            MessageBox.Show("خطا در ارسال درخواست");
                        }
                    }

                    // Each print method catches its own errors and shows a message, so a failure
                    // at the cash printer still lets the kitchen and service printers run.
                    Print_Cash(rowindex);
                    Print_Kitchen(rowindex);

                    // Every call gets its own printer key and copy-count key, so each service
                    // printer prints its own number of copies.
                    Print_Service(rowindex, "printerservice", "printerservicenumber");
                    Print_Service(rowindex, "printerservice2", "printerservicenumber2");
                    Print_Service(rowindex, "printerservice3", "printerservicenumber3");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Attached to the Printed event of every report built below; it does nothing.
        /// </summary>
        private void StiReport_Printed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Dispatches by column index: 7 prints, 8 opens details, 6 marks seen and 9 handles
        /// delivery, while other columns do nothing. Header clicks arrive with RowIndex -1, which
        /// the range check skips.
        /// </summary>
        private void Dg_Orders_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int rowindex = e.RowIndex;
                if (rowindex > -1 && rowindex < dg_Orders.Rows.Count)
                {
                    // Column 0 holds the order id written by SetNotificationInDG; it is the only
                    // link from a grid row back to its ReviewItem.
                    string orderid = dg_Orders.Rows[rowindex].Cells[0].Value.ToString();

                    if (e.ColumnIndex == 7)
                    {
                        // Column 7 is the print image; printing uses the default seeorder false.
                        Btn_Print_Click(rowindex, orderid);
                    }
                    else if (e.ColumnIndex == 8)
                    {
                        ReviewItem order = Global.notificationResult.review.Where(c => c.id.Equals(orderid.Trim())).FirstOrDefault();

                        // An id with no matching order opens no dialog.
                        if (order != null)
                        {
                            OrderDetails details = new OrderDetails();
                            details.Order = order;
                            details.ShowDialog();
                        }
                    }

                    else if (e.ColumnIndex == 6)
                    {
                        // Column 6 is the seen button; it marks the order seen and prints nothing.
                        Btn_Print_Click(rowindex, orderid, true);
                    }

                    else if (e.ColumnIndex == 9)
                    {
                        // Here order is used without a null check, so an unknown id throws and the
                        // empty catch ignores the click.
                        ReviewItem order = Global.notificationResult.review.Where(c => c.id.Equals(orderid.Trim())).FirstOrDefault();

                        // A pickup order gets a text message and is marked delivered right away,
                        // with no courier dialog. It is spotted by the same text as in the grid.
                        if (order.address.Contains("مراجعه و دریافت"))
                        {
                            DataGridViewButtonCell cell = (DataGridViewButtonCell)dg_Orders.Rows[rowindex].Cells[9];
                            // Once a pickup order is sent, the cell text contains "شده", so a
                            // second click does nothing. After a rebuild the cell shows
                            // delivery_driver, which this branch sets to "ارسال شده", so the guard
                            // still holds.
                            if (cell.Value.ToString().Contains("شده"))
                            {
                            }
                            else
                            {
                                // The text message goes out only when the restaurant id is 1; the
                                // delivered state is set for every restaurant.
                                if (Global.RestaurantInfo.id == 1)
                                {
                                    CustomerService.SendSMS(order.tel, order.name);
                                }
                                // The cell and the in-memory order below are updated whatever
                                // SetDeliver returns.
                                CustomerService.SetDeliver(Global.token, order.id, "ارسال شده");
                                cell.Value = "ارسال شده";
                                cell.Style.BackColor = Color.FromArgb(214, 230, 208);

                                // This lookup finds the same item as order above, because order.id
                                // already equals the trimmed id. Setting deliveredAt and
                                // delivery_driver on it makes the next rebuild show the sent text
                                // instead of the SMS button.
                                ReviewItem selectedOrders = Global.notificationResult.review.Where(c => c.id.Equals(order.id.Trim())).FirstOrDefault();

                                // Stored in the current culture's default date and time format.
                                selectedOrders.deliveredAt = DateTime.Now.ToString();
                                selectedOrders.delivery_driver = "ارسال شده";
                                MessageBox.Show("پیامک اطلاع رسانی ارسال شد.");
                            }
                        }
                        else
                        {
                            // Orders that are not pickups open the courier dialog. It gets the
                            // order, the clicked row index and PassData as the callback that
                            // writes text back into column 9 of that row.
                            OrderDelivery o = new OrderDelivery();
                            o.Order = order;
                            o.RowIndex = e.RowIndex;
                            o.passControl = new OrderDelivery.PassControl(PassData);

                            o.ShowDialog();
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Expects text of the form "row|label". For "3|X" it sets column 9 of grid row 3 to X and
        /// tints it light green. A non-numeric row part, a row past the end or a missing '|' throws
        /// out of this method, which has no catch of its own.
        /// </summary>
        private void PassData(object sender)
        {
            string data = (string)sender;
            string[] row = data.Split('|');

            DataGridViewButtonCell cell = (DataGridViewButtonCell)dg_Orders.Rows[int.Parse(row[0])].Cells[9];
            cell.Value = row[1];
            cell.Style.BackColor = Color.FromArgb(214, 230, 208);
        }

        private void Dg_Orders_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right click selects the row under the pointer; header clicks (RowIndex -1) are
            // ignored.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                dg_Orders.Rows[e.RowIndex].Selected = true;
            }
        }

        /// <summary>
        /// Rebuilds from whatever Global.notificationResult holds at the tick; this method fetches
        /// nothing itself.
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            SetNotificationInDG();
        }

        private void Dg_Orders_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears and refills the grid, updates both count labels and puts the scroll position
        /// back. The labels are set even when there are no orders; with a null or empty review list
        /// the grid is simply left empty.
        /// </summary>
        public void SetNotificationInDG()
        {
            // The grid is rebuilt from scratch on load and on each timer tick, so per-row colours
            // and button texts always come from the order data, not from earlier clicks. The
            // scroll position is read before the rows are cleared.
            var firstDisplayed = dg_Orders.FirstDisplayedScrollingRowIndex;
            dg_Orders.Rows.Clear();
            lblUnreadCount.Text = Global.unreadCount.ToString();
            lblOrdersCount.Text = Global.ordersCount.ToString();
            if (Global.notificationResult != null && Global.notificationResult.review != null && Global.notificationResult.review.Count > 0)
            {
                try
                {
                    // rowindex tracks the grid row being styled and is kept apart from the list
                    // position because nameless orders are skipped. A non-numeric id makes
                    // Convert.ToInt64 throw while the list is sorted, so the catch below leaves
                    // the grid empty and the list unchanged.
                    int rowindex = 0;
                    // The list is reordered newest-first by id and written back to Global, so the
                    // grid rows and the review list stay in the same order. The ids are sorted as
                    // numbers, so "100" comes before "99".
                    Global.notificationResult.review = Global.notificationResult.review.OrderByDescending(c => Convert.ToInt64(c.id)).ToList();
                    foreach (ReviewItem item in Global.notificationResult.review)
                    {
                        // An order with no name gets no row and does not advance rowindex, so the
                        // grid has no gap.
                        if (string.IsNullOrEmpty(item.name))
                        {
                            continue;
                        }
                        // The values follow the designer column order: code, name, tel, time,
                        // address, payment type, the "seen" button text, then the two image
                        // columns. Column 9 is filled in below. A time that does not parse is shown
                        // as the server sent it.
                        dg_Orders.Rows.Add(item.id, item.name, item.tel, DateTime.TryParse(item.time, out DateTime time) ? time.ToString("HH:mm") : item.time, item.address, GeneralService.GetPaymentType(item.bank), "متوجه شدم", null, null);
                        // Mono's new rows share the template's style; each row gets its own copy.
                        dg_Orders.Rows[rowindex].DefaultCellStyle = new DataGridViewCellStyle(dg_Orders.RowTemplate.DefaultCellStyle);

                        // Read orders get the light green background and unread ones get bold
                        // text. A row marked seen by a click keeps its bold text until the next
                        // rebuild.
                        if (item.read_status)
                        {
                            dg_Orders.Rows[rowindex].DefaultCellStyle.BackColor = Color.FromArgb(214, 230, 208);
                        }
                        else
                        {
                            dg_Orders.Rows[rowindex].DefaultCellStyle.Font = new Font(dg_Orders.Font, FontStyle.Bold);
                        }

                        // A description longer than five characters tints the details cell red, so
                        // notes on an order stand out. An order with no description gets no tint.
                        if (item.description != null && item.description.Length > 5)
                        {
                            DataGridViewImageCell cell = (DataGridViewImageCell)dg_Orders.Rows[rowindex].Cells[8];
                            cell.Style.BackColor = Color.FromArgb(255, 161, 161);
                        }

                        // An order whose updated_at differs from created_at gets the bill_2 image
                        // and an orange details cell. This runs after the description check, so an
                        // edited order with a long note shows orange, not red.
                        if (item.created_at != item.updated_at)
                        {
                            DataGridViewImageCell cell = (DataGridViewImageCell)dg_Orders.Rows[rowindex].Cells[8];
                            cell.Value = Resources.bill_2;
                            cell.Style.BackColor = Color.Orange;

                        }
                        // This try covers only the courier cell, so a failure there does not stop
                        // the rest of the row from being styled.
                        try
                        {
                            DataGridViewButtonCell cell2 = (DataGridViewButtonCell)dg_Orders.Rows[rowindex].Cells[9];

                            // Any stored delivery_driver text is shown unchanged; with none, the
                            // cell shows the placeholder on light blue.
                            if (!string.IsNullOrEmpty(item.delivery_driver))
                            {
                                cell2.Value = item.delivery_driver;
                            }
                            else
                            {
                                cell2.Value = "تحویل به  ...";
                                cell2.Style.BackColor = Color.FromArgb(217, 238, 244);
                            }
                            // Set last: Mono refuses Popup on a button cell and throws here.
                            cell2.FlatStyle = FlatStyle.Popup;
                        }
                        catch (Exception)
                        {
                        }

                        // Pickup orders are spotted by this address text. They get a yellow
                        // address cell and an SMS button instead of a courier button. The click
                        // handler tests the same text.
                        if (string.IsNullOrEmpty(item.delivery_driver) && item.address.Contains("مراجعه و دریافت"))
                        {
                            // Only pickup orders with no delivery_driver reach here, so a pickup
                            // that has been sent keeps its stored text. The yellow replaces the
                            // light blue set just above.
                            dg_Orders.Rows[rowindex].Cells[4].Style.BackColor = Color.Yellow;
                            DataGridViewButtonCell cell = (DataGridViewButtonCell)dg_Orders.Rows[rowindex].Cells[9];
                            cell.Style.BackColor = Color.Yellow;
                            cell.Value = "ارسال پیامک";
                        }

                        rowindex++;
                    }

                    // The scroll position read before the rows were cleared is written back once
                    // they are rebuilt.
                    dg_Orders.FirstDisplayedScrollingRowIndex = firstDisplayed;
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Prints the customer receipt from OnceOrderPrint.mrt for the order in the given grid row.
        /// Copies come from printercashnumber and the printer from printercash, and a count below 1
        /// returns before anything else is read. printerpreview is clamped to 0 or 1. Example:
        /// count 2, preview 0 and a printer name render the report once and print two copies. A
        /// config value that is not an integer makes int.Parse throw, and the catch shows the print
        /// error message.
        /// </summary>
        private void Print_Cash(int rowindex)
        {
            try
            {
                int i = int.Parse(GeneralService.GetConfigValue("printercashnumber"));
                if (i < 1)
                {
                    return;
                }
                string cash = GeneralService.GetConfigValue("printercash");
                if (i < 0)
                {
                    i = 0;
                }
                int o = int.Parse(GeneralService.GetConfigValue("printerpreview"));
                if (o < 0)
                {
                    o = 0;
                }
                if (o > 1)
                {
                    o = 1;
                }
                // && binds tighter than ||, so this reads: a printer is named and the count is
                // above 0, or preview is on. With preview on, the report is built even when no
                // printer is named.
                if (!string.IsNullOrEmpty(cash) && i > 0 || o == 1)
                {
                    DataTable dataTable = new DataTable("OnceOrderPrint")
                    {
                        TableName = "OnceOrderPrint"
                    };
                    dataTable.Columns.Add("Date", typeof(string));
                    dataTable.Columns.Add("Time", typeof(string));
                    dataTable.Columns.Add("CustomerName", typeof(string));
                    dataTable.Columns.Add("Tel", typeof(string));
                    dataTable.Columns.Add("Address", typeof(string));
                    dataTable.Columns.Add("SendPrice", typeof(string));
                    dataTable.Columns.Add("Description", typeof(string));
                    dataTable.Columns.Add("Bank", typeof(string));
                    dataTable.Columns.Add("Orderid", typeof(string));
                    dataTable.Columns.Add("RestaurantName", typeof(string));
                    dataTable.Columns.Add("RestaurantPhone", typeof(string));
                    dataTable.Columns.Add("Price", typeof(string));
                    // The id is read back from column 0 of the row, so rowindex must still point
                    // at the clicked order when this runs.
                    string orderCode = dg_Orders.Rows[rowindex].Cells[0].Value.ToString().Trim();

                    ReviewItem order = Global.notificationResult.review.Where(c => c.id.Trim().Equals(orderCode)).FirstOrDefault();
                    // If no order matches, this line throws and the catch shows the print error
                    // message.
                    var list = order.order;

                    var orderId = order.id;

                    string date = GeneralService.ToPersianNumber(order.date != null ? order.date : "");
                    string time = GeneralService.ToPersianNumber(order.time != null ? order.time : "");
                    string name = order.name;
                    string tel = GeneralService.ToPersianNumber(order.tel != null ? order.tel : "");
                    string address = order.address;
                    string sendPrice = "0";
                    // The delivery fee stays "0" when peyk is empty. Otherwise it becomes the
                    // formatted fee line, blanked unless deliverypriceoninvoice is 1 and peyk has
                    // at least three characters. Example: with the setting on, "50" prints nothing
                    // and "15000" prints the fee.
                    if (!string.IsNullOrEmpty(order.peyk))
                    {
                        sendPrice = "هزینه پیک : " + GeneralService.CurrencyFormat(order.peyk) + " تومان";
                        if (int.Parse(GeneralService.GetConfigValue("deliverypriceoninvoice")) != 1 || order.peyk.Length < 3)
                        {
                            sendPrice = "";
                        }
                    }
                    // The total line is kept only when priceoninvoice is 1; a setting that is not
                    // an integer throws and ends in the error message.
                    string price = "جمع فاکتور : " + GeneralService.CurrencyFormat(order.amount) + " ریال";
                    if (int.Parse(GeneralService.GetConfigValue("priceoninvoice")) != 1)
                    {
                        price = "";
                    }
                    string comment = GeneralService.ToPersianNumber(order.description != null ? order.description : "");
                    string paymentType = GeneralService.GetPaymentType(order.bank);
                    string restaurantName = Global.RestaurantInfo.perfix + " " + Global.RestaurantInfo.name + " ( " + Global.RestaurantInfo.name + ")";
                    string restaurantPhone = "تلفن " + Global.RestaurantInfo.perfix + " " + Global.RestaurantInfo.name + " : " + Global.RestaurantInfo.tel;
                    // One header row whose values follow the order of the columns added above.
                    dataTable.Rows.Add(new object[]
                    {
                        date,
                        time,
                        name,
                        tel,
                        address,
                        sendPrice,
                        comment,
                        paymentType,
                        orderId,
                        restaurantName,
                        restaurantPhone,
                        price
                    });
                    // One row per ordered item: foodname goes into Name and some into Number, with
                    // a null field written as an empty string.
                    var dataTable2 = new DataTable("OnceOrderItem")
                    {
                        TableName = "OnceOrderItem"
                    };
                    dataTable2.Columns.Add("Name", typeof(string));
                    dataTable2.Columns.Add("Number", typeof(string));

                    foreach (var orderItem in list)
                    {
                        dataTable2.Rows.Add(new object[]
                    {
                            GeneralService.ToPersianNumber(orderItem.foodname != null ? orderItem.foodname : ""),
                            GeneralService.ToPersianNumber(orderItem.some != null ? orderItem.some : "")
                    });
                    }
                    // A fresh report is loaded from the program folder and compiled on every call.
                    // The names passed to RegData are the data source names the template reads,
                    // and Render builds the pages once before they are shown or printed.
                    StiReport stiReport = new StiReport();
                    var ps = new System.Drawing.Printing.PrinterSettings();
                    ps.PrinterName = cash;
                    stiReport.Printed += StiReport_Printed;
                    stiReport.Load(Application.StartupPath + "\\OnceOrderPrint.mrt");
                    stiReport.Compile();

                    stiReport.RegData("OnceOrderPrint", dataTable);
                    stiReport.RegData("OnceOrderItem", dataTable2);
                    stiReport.Render(false);

                    if (o == 1)
                    {
                        // With preview on, the report is shown once and nothing is sent to the
                        // printer, whatever the copy count.
                        stiReport.Show(false);
                    }
                    else
                    {
                        for (int j = 0; j < i; j++)
                        {
                            // Prints with no print dialog to the printer named in ps, once per
                            // configured copy.
                            stiReport.Print(false, ps);
                        }
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("پرینت انجام نشد، خطایی اتفاق افتاده است", Global.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Same flow as Print_Cash, but with KitchenPrint.mrt and the printerkitch and
        /// printerkitchnumber keys. The header row carries the print time instead of the customer's
        /// phone, address and price lines.
        /// </summary>
        protected void Print_Kitchen(int rowindex)
        {
            try
            {
                int i = int.Parse(GeneralService.GetConfigValue("printerkitchnumber"));
                if (i < 1)
                {
                    return;
                }
                string kitchen = GeneralService.GetConfigValue("printerkitch");
                if (i < 0)
                {
                    i = 0;
                }
                int o = int.Parse(GeneralService.GetConfigValue("printerpreview"));
                if (o < 0)
                {
                    o = 0;
                }
                if (o > 1)
                {
                    o = 1;
                }
                if (!string.IsNullOrEmpty(kitchen) && i > 0 || o == 1)
                {
                    DataTable dataTable = new DataTable("OnceOrderPrint")
                    {
                        TableName = "OnceOrderPrint"
                    };
                    dataTable.Columns.Add("Date", typeof(string));
                    dataTable.Columns.Add("Time", typeof(string));
                    dataTable.Columns.Add("Name", typeof(string));
                    dataTable.Columns.Add("NowDate", typeof(string));
                    dataTable.Columns.Add("SendPrice", typeof(string));
                    dataTable.Columns.Add("Description", typeof(string));
                    dataTable.Columns.Add("Bank", typeof(string));
                    dataTable.Columns.Add("Orderid", typeof(string));
                    string orderCode = dg_Orders.Rows[rowindex].Cells[0].Value.ToString().Trim();

                    ReviewItem order = Global.notificationResult.review.Where(c => c.id.Trim().Equals(orderCode)).FirstOrDefault();

                    var list = order.order;
                    string date = GeneralService.ToPersianNumber(order.date != null ? order.date : "");
                    string time = GeneralService.ToPersianNumber(order.time != null ? order.time : "");
                    string name = GeneralService.ToPersianNumber(order.name != null ? order.name : "");
                    // Unlike the receipt, the delivery fee is passed as it stands, with no config
                    // check and no length rule.
                    string sendPrice = GeneralService.ToPersianNumber(order.peyk != null ? order.peyk : "");
                    string description = GeneralService.ToPersianNumber(order.description != null ? order.description : "");

                    DateTime now = DateTime.Now;
                    // The current moment, as the Persian-calendar long time and short date
                    // separated by two spaces, becomes NowDate. It records when the slip is
                    // printed, not when the order was made.
                    string nowDate = GeneralService.ToPersianNumber(GeneralService.ToEnglishNumber(string.Concat(new string[]
                    {
                        new PersianDateTime(now).ToLongTimeString(),
                        "  ",
                        new PersianDateTime(now).ToShortDateString()
                    })));
                    string paymentType = GeneralService.GetPaymentType(order.bank);
                    string orderId = order.id;

                    dataTable.Rows.Add(new object[]
                    {
                        date,
                        time,
                        name,
                        nowDate,
                        sendPrice,
                        description,
                        paymentType,
                        orderId
                    });
                    var dataTable2 = new DataTable("OnceOrderItem")
                    {
                        TableName = "OnceOrderItem"
                    };
                    dataTable2.Columns.Add("Name", typeof(string));
                    dataTable2.Columns.Add("Number", typeof(string));

                    foreach (var orderItem in list)
                    {
                        dataTable2.Rows.Add(new object[]
                    {
                            GeneralService.ToPersianNumber(orderItem.foodname != null ? orderItem.foodname : ""),
                            GeneralService.ToPersianNumber(orderItem.some != null ? orderItem.some : "")
                    });
                    }
                    var stiReport = new StiReport();
                    var ps = new System.Drawing.Printing.PrinterSettings();
                    ps.PrinterName = kitchen;
                    stiReport.Printed += StiReport_Printed;
                    stiReport.Load(Application.StartupPath + "\\KitchenPrint.mrt");
                    stiReport.Compile();
                    stiReport.RegData("OnceOrderPrint", dataTable);
                    stiReport.RegData("OnceOrderItem", dataTable2);
                    stiReport.Render(false);
                    if (o == 1)
                    {
                        stiReport.Show(false);
                    }
                    else
                    {
                        for (int j = 0; j < i; j++)
                        {
                            stiReport.Print(false, ps);
                        }
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("پرینت انجام نشد، خطایی اتفاق افتاده است", Global.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Same layout as Print_Kitchen, rendered from ServicePrint.mrt, for the service printer
        /// chosen by the keys the caller passes. The printer name comes from
        /// GeneralService.GetPrinterService rather than straight from config. With preview on,
        /// every service printer whose count is at least 1 opens its own preview.
        /// </summary>
        private void Print_Service(int rowindex, string printservice, string printservicenumber)
        {
            try
            {
                // The copy count comes from printservicenumber and the printer name from
                // printservice, the keys the caller passes.
                int i = int.Parse(GeneralService.GetConfigValue(printservicenumber));
                if (i < 1)
                {
                    return;
                }
                string printer = GeneralService.GetPrinterService(printservice);
                int o = int.Parse(GeneralService.GetConfigValue("printerpreview"));
                if (o < 0)
                {
                    o = 0;
                }
                if (o > 1)
                {
                    o = 1;
                }
                // As in Print_Cash, this reads: a printer is named and the count is above 0, or
                // preview is on.
                if (!string.IsNullOrEmpty(printer) && i > 0 || o == 1)
                {
                    DataTable dataTable = new DataTable("OnceOrderPrint");
                    dataTable.TableName = "OnceOrderPrint";
                    dataTable.Columns.Add("Date", typeof(string));
                    dataTable.Columns.Add("Time", typeof(string));
                    dataTable.Columns.Add("Name", typeof(string));
                    dataTable.Columns.Add("NowDate", typeof(string));
                    dataTable.Columns.Add("SendPrice", typeof(string));
                    dataTable.Columns.Add("Description", typeof(string));
                    dataTable.Columns.Add("Bank", typeof(string));
                    dataTable.Columns.Add("Orderid", typeof(string));
                    string orderCode = dg_Orders.Rows[rowindex].Cells[0].Value.ToString().Trim();
                    ReviewItem order = Global.notificationResult.review.Where(c => c.id.Trim().Equals(orderCode)).FirstOrDefault();

                    var list = order.order;
                    string date = GeneralService.ToPersianNumber(order.date != null ? order.date : "");
                    string time = GeneralService.ToPersianNumber(order.time != null ? order.time : "");
                    string name = GeneralService.ToPersianNumber(order.name != null ? order.name : "");
                    string sendPrice = GeneralService.ToPersianNumber(order.peyk != null ? order.peyk : "");
                    string description = GeneralService.ToPersianNumber(order.description != null ? order.description : "");
                    DateTime now = DateTime.Now;
                    string orderId = order.id;
                    string nowDate = GeneralService.ToPersianNumber(GeneralService.ToEnglishNumber(string.Concat(new string[]
                    {
                        new PersianDateTime(now).ToLongTimeString(),
                        "  ",
                        new PersianDateTime(now).ToShortDateString()
                    })));
                    string paymentType = GeneralService.GetPaymentType(order.bank);

                    dataTable.Rows.Add(new object[]
                    {
                        date,
                        time,
                        name,
                        nowDate,
                        sendPrice,
                        description,
                        paymentType,
                        orderId
                    });
                    var dataTable2 = new DataTable("OnceOrderItem")
                    {
                        TableName = "OnceOrderItem"
                    };
                    dataTable2.Columns.Add("Name", typeof(string));
                    dataTable2.Columns.Add("Number", typeof(string));

                    foreach (var orderItem in list)
                    {
                        dataTable2.Rows.Add(new object[]
                    {
                            GeneralService.ToPersianNumber(orderItem.foodname != null ? orderItem.foodname : ""),
                            GeneralService.ToPersianNumber(orderItem.some != null ? orderItem.some : "")
                    });
                    }
                    var stiReport = new StiReport();
                    var ps = new System.Drawing.Printing.PrinterSettings();
                    ps.PrinterName = printer;
                    stiReport.Printed += StiReport_Printed;
                    stiReport.Load(Application.StartupPath + "\\ServicePrint.mrt");
                    stiReport.Compile();
                    stiReport.RegData("OnceOrderPrint", dataTable);
                    stiReport.RegData("OnceOrderItem", dataTable2);
                    stiReport.Render(false);
                    if (o == 1)
                    {
                        stiReport.Show(false);
                    }
                    else
                    {
                        for (int j = 0; j < i; j++)
                        {
                            stiReport.Print(false, ps);
                        }
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("پرینت انجام نشد، خطایی اتفاق افتاده است", Global.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Disposing components also disposes timer1, which was created on it, and so stops its
        /// ticks.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. AllowUserToAddRows false keeps the grid free of an empty new row, so
        /// Rows.Count equals the number of orders shown and the range check in the click handler
        /// covers real rows only. timer1 is enabled here with a 65000 ms (65 s) interval, so ticks
        /// start once the message loop runs. The right-to-left panel and the Vazir FD fonts set the
        /// layout for Persian text.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Notification));
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            panel = new Panel();
            lblUnreadCount = new Label();
            lblOrdersCount = new Label();
            label1 = new Label();
            dg_Orders = new DataGridView();
            lbl1 = new Label();
            timer1 = new Timer(components);
            dataGridViewImageColumn1 = new DataGridViewImageColumn();
            dataGridViewImageColumn2 = new DataGridViewImageColumn();
            dataGridViewImageColumn3 = new DataGridViewImageColumn();
            col_OrderCode = new DataGridViewTextBoxColumn();
            col_OrderName = new DataGridViewTextBoxColumn();
            col_OrderTel = new DataGridViewTextBoxColumn();
            col_OrderDate = new DataGridViewTextBoxColumn();
            col_OrderAddress = new DataGridViewTextBoxColumn();
            bank = new DataGridViewTextBoxColumn();
            col_OrderAndOk = new DataGridViewButtonColumn();
            col_OrderPrint = new DataGridViewImageColumn();
            col_DetailsPrint = new DataGridViewImageColumn();
            DeliverToDriver = new DataGridViewButtonColumn();
            panel.SuspendLayout();
            ((ISupportInitialize)dg_Orders).BeginInit();
            SuspendLayout();
            panel.BackgroundImageLayout = ImageLayout.Stretch;
            panel.Controls.Add(lblUnreadCount);
            panel.Controls.Add(lblOrdersCount);
            panel.Controls.Add(label1);
            panel.Controls.Add(dg_Orders);
            panel.Controls.Add(lbl1);
            panel.Dock = DockStyle.Fill;
            panel.Font = new Font("Vazir FD", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            panel.Location = new Point(0, 0);
            panel.Margin = new Padding(3, 4, 3, 4);
            panel.Name = "panel";
            panel.RightToLeft = RightToLeft.Yes;
            panel.Size = new Size(1117, 561);
            panel.TabIndex = 0;
            lblUnreadCount.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            lblUnreadCount.AutoSize = true;
            lblUnreadCount.BackColor = Color.Transparent;
            lblUnreadCount.Font = new Font("Vazir FD", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblUnreadCount.ForeColor = Color.FromArgb(192, 0, 0);
            lblUnreadCount.Location = new Point(152, 515);
            lblUnreadCount.Name = "lblUnreadCount";
            lblUnreadCount.Size = new Size(161, 33);
            lblUnreadCount.TabIndex = 7;
            lblUnreadCount.Text = "lblUnreadCount";
            lblOrdersCount.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            lblOrdersCount.AutoSize = true;
            lblOrdersCount.BackColor = Color.Transparent;
            lblOrdersCount.Font = new Font("Vazir FD", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblOrdersCount.ForeColor = Color.FromArgb(192, 0, 0);
            lblOrdersCount.Location = new Point(563, 515);
            lblOrdersCount.Name = "lblOrdersCount";
            lblOrdersCount.Size = new Size(156, 33);
            lblOrdersCount.TabIndex = 6;
            lblOrdersCount.Text = "lblOrdersCount";
            label1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            label1.AutoSize = true;
            label1.BackColor = Color.Transparent;
            label1.Font = new Font("Vazir FD", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.ForeColor = Color.Black;
            label1.Location = new Point(310, 521);
            label1.Name = "label1";
            label1.Size = new Size(186, 23);
            label1.TabIndex = 5;
            label1.Text = "تعداد سفارشات متوجه نشده :";
            label1.TextAlign = ContentAlignment.MiddleCenter;
            dg_Orders.AllowUserToAddRows = false;
            dg_Orders.AllowUserToDeleteRows = false;
            dg_Orders.AllowUserToResizeRows = false;
            dg_Orders.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            dg_Orders.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle.BackColor = SystemColors.ControlLight;
            dataGridViewCellStyle.Font = new Font("Vazir FD", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
            dg_Orders.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
            dg_Orders.ColumnHeadersHeight = 44;
            dg_Orders.Columns.AddRange(new DataGridViewColumn[]
            {
                col_OrderCode,
                col_OrderName,
                col_OrderTel,
                col_OrderDate,
                col_OrderAddress,
                bank,
                col_OrderAndOk,
                col_OrderPrint,
                col_DetailsPrint,
                DeliverToDriver
            });
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.White;
            dataGridViewCellStyle2.Font = new Font("Vazir FD", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dg_Orders.DefaultCellStyle = dataGridViewCellStyle2;
            dg_Orders.EditMode = DataGridViewEditMode.EditProgrammatically;
            dg_Orders.Location = new Point(12, 16);
            dg_Orders.Margin = new Padding(3, 4, 3, 4);
            dg_Orders.MultiSelect = false;
            dg_Orders.Name = "dg_Orders";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("Vazir FD", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            dg_Orders.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dg_Orders.RowHeadersVisible = false;
            dg_Orders.RowTemplate.DefaultCellStyle.ForeColor = Color.Black;
            dg_Orders.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.Green;
            dg_Orders.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.White;
            dg_Orders.RowTemplate.Height = 47;
            dg_Orders.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dg_Orders.Size = new Size(1093, 488);
            dg_Orders.TabIndex = 4;
            dg_Orders.TabStop = false;
            dg_Orders.CellClick += Dg_Orders_CellClick;
            dg_Orders.CellMouseClick += Dg_Orders_CellMouseClick;
            dg_Orders.DoubleClick += Dg_Orders_DoubleClick;
            lbl1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            lbl1.AutoSize = true;
            lbl1.BackColor = Color.Transparent;
            lbl1.Font = new Font("Vazir FD", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbl1.ForeColor = Color.Black;
            lbl1.Location = new Point(712, 521);
            lbl1.Name = "lbl1";
            lbl1.Size = new Size(184, 23);
            lbl1.TabIndex = 1;
            lbl1.Text = "تعداد آخرین سفارشات امروز : ";
            lbl1.TextAlign = ContentAlignment.MiddleCenter;
            timer1.Enabled = true;
            timer1.Interval = 65000;
            timer1.Tick += Timer1_Tick;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Font = new Font("Vazir FD", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle5.NullValue = resources.GetObject("dataGridViewCellStyle5.NullValue");
            dataGridViewImageColumn1.DefaultCellStyle = dataGridViewCellStyle5;
            dataGridViewImageColumn1.FillWeight = 75f;
            dataGridViewImageColumn1.HeaderText = "تحویل پیک";
            dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            dataGridViewImageColumn1.Resizable = DataGridViewTriState.True;
            dataGridViewImageColumn1.SortMode = DataGridViewColumnSortMode.Automatic;
            dataGridViewImageColumn1.Width = 90;
            dataGridViewImageColumn2.FillWeight = 90f;
            dataGridViewImageColumn2.HeaderText = "چاپ";
            dataGridViewImageColumn2.Image = Resources.printer;
            dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            dataGridViewImageColumn2.Resizable = DataGridViewTriState.True;
            dataGridViewImageColumn2.SortMode = DataGridViewColumnSortMode.Automatic;
            dataGridViewImageColumn2.Width = 108;
            dataGridViewImageColumn3.FillWeight = 70f;
            dataGridViewImageColumn3.HeaderText = "جزئیات";
            dataGridViewImageColumn3.Image = (Image)resources.GetObject("dataGridViewImageColumn3.Image");
            dataGridViewImageColumn3.Name = "dataGridViewImageColumn3";
            dataGridViewImageColumn3.Resizable = DataGridViewTriState.True;
            dataGridViewImageColumn3.SortMode = DataGridViewColumnSortMode.Automatic;
            dataGridViewImageColumn3.Width = 84;
            col_OrderCode.FillWeight = 70f;
            col_OrderCode.HeaderText = "کد سفارش";
            col_OrderCode.Name = "col_OrderCode";
            col_OrderName.FillWeight = 130f;
            col_OrderName.HeaderText = "مشتری";
            col_OrderName.Name = "col_OrderName";
            col_OrderTel.FillWeight = 86.7576f;
            col_OrderTel.HeaderText = "تلفن";
            col_OrderTel.Name = "col_OrderTel";
            col_OrderDate.FillWeight = 80f;
            col_OrderDate.HeaderText = "ساعت";
            col_OrderDate.Name = "col_OrderDate";
            col_OrderAddress.FillWeight = 180f;
            col_OrderAddress.HeaderText = "آدرس";
            col_OrderAddress.Name = "col_OrderAddress";
            bank.FillWeight = 75f;
            bank.HeaderText = "نحوه پرداخت";
            bank.Name = "bank";
            col_OrderAndOk.FillWeight = 70f;
            col_OrderAndOk.HeaderText = "";
            col_OrderAndOk.Name = "col_OrderAndOk";
            col_OrderPrint.FillWeight = 70f;
            col_OrderPrint.HeaderText = "چاپ";
            col_OrderPrint.Image = Resources.printer;
            col_OrderPrint.Name = "col_OrderPrint";
            col_OrderPrint.Resizable = DataGridViewTriState.True;
            col_OrderPrint.SortMode = DataGridViewColumnSortMode.Automatic;
            col_DetailsPrint.FillWeight = 70f;
            col_DetailsPrint.HeaderText = "جزئیات";
            col_DetailsPrint.Image = (Image)resources.GetObject("col_DetailsPrint.Image");
            col_DetailsPrint.Name = "col_DetailsPrint";
            col_DetailsPrint.Resizable = DataGridViewTriState.True;
            col_DetailsPrint.SortMode = DataGridViewColumnSortMode.Automatic;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Font = new Font("Vazir FD", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            DeliverToDriver.DefaultCellStyle = dataGridViewCellStyle4;
            DeliverToDriver.FillWeight = 75f;
            DeliverToDriver.HeaderText = "تحویل پیک";
            DeliverToDriver.Name = "DeliverToDriver";
            DeliverToDriver.Resizable = DataGridViewTriState.True;
            DeliverToDriver.SortMode = DataGridViewColumnSortMode.Automatic;
            AutoScaleDimensions = new SizeF(6f, 17f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1117, 561);
            Controls.Add(panel);
            Font = new Font("Vazir FD", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(3, 4, 3, 4);
            MinimumSize = new Size(917, 600);
            Name = "Notification";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "سفارشات";
            FormClosed += Notification_FormClosed;
            Load += Notification_Load;
            panel.ResumeLayout(false);
            panel.PerformLayout();
            ((ISupportInitialize)dg_Orders).EndInit();
            ResumeLayout(false);
        }
    }
}
