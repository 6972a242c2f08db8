/*
 * Checks the orders window, its seen button, the order details dialog and the delays window
 * against the server's four orders, 98 to 101, which sit at indexes 0 to 3 of State()["orders"].
 * Each test logs in, opens the program through Program steps, clicks cells by column and order id,
 * and then compares the grid, its labels and the server state.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AlraTro.Services;
using Newtonsoft.Json.Linq;
using Xunit;
using static AlraTro.Tests.Ui;

namespace AlraTro.Tests
{
    public class OrdersTests
    {
        /// <summary>
        /// Looked up on each call because closing and reopening the orders window gives a new grid,
        /// as in the first test.
        /// </summary>
        static DataGridView Grid() => Form<Notification>().dg_Orders;

        [Fact]
        public void OrdersWindow_ListsNewestFirst_WithItsColoursAndCounts_AndRefreshesOnItsTimer()
        {
            ProgramHost.Run(() =>
            {
                StoreLogin();
                // Changes two orders on the server before Program runs: order 100 loses its
                // description, and order 99 gets the time text "ظهر", which column 3 then shows as
                // it is.
                var data = State();
                data["orders"][2]["description"] = JValue.CreateNull();
                data["orders"][1]["time"] = "ظهر";
                State(data);
                Program(
                    Tray,
                    When(() => Form<Notification>() != null, () =>
                    {
                        DataGridView grid = Grid();
                        // Rows run newest first, so 101 is on top and 98 at the bottom.
                        Assert.Equal(new[] { "101", "100", "99", "98" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()));
                        // Order 98 is pale green and not bold, while 101 is bold with no back
                        // colour. With 3 of the 4 orders counted as unread below, 98 is the one
                        // not counted.
                        Assert.Equal(Color.FromArgb(214, 230, 208), Row(grid, "98").DefaultCellStyle.BackColor);
                        Assert.True(Row(grid, "101").DefaultCellStyle.Font.Bold);
                        Assert.Null(Row(grid, "98").DefaultCellStyle.Font);
                        Assert.Equal(Color.Empty, Row(grid, "101").DefaultCellStyle.BackColor);
                        Assert.True(Get<Timer>(Form<Notification>(), "timer1").Enabled);
                        // Column 8 is coloured per order: light red for 101 and orange for 99.
                        // Column 4 of order 100 is yellow.
                        Assert.Equal(Color.FromArgb(255, 161, 161), Row(grid, "101").Cells[8].Style.BackColor);
                        Assert.Equal(Color.Orange, Row(grid, "99").Cells[8].Style.BackColor);
                        Assert.Equal(Color.Yellow, Row(grid, "100").Cells[4].Style.BackColor);
                        // Column 9's text differs per order: a text button for 100 and a hand-over
                        // button for 101, whose two spaces belong to the expected text.
                        Assert.Equal("ارسال پیامک", Row(grid, "100").Cells[9].Value);
                        Assert.Equal("تحویل به  ...", Row(grid, "101").Cells[9].Value);
                        Assert.Equal("پرداخت آنلاین", Row(grid, "100").Cells[5].Value);
                        Assert.Equal("12:40", Row(grid, "101").Cells[3].Value);
                        Assert.Equal("ظهر", Row(grid, "99").Cells[3].Value);
                        Assert.Equal("3", Get<Label>(Form<Notification>(), "lblUnreadCount").Text);
                        Assert.Equal("4", Get<Label>(Form<Notification>(), "lblOrdersCount").Text);
                        Assert.True(grid.Columns[6].Visible && grid.Columns[9].Visible);
                        // review[0] is order 101. After one call of the timer handler, its row
                        // shows the driver name set here.
                        Global.notificationResult.review[0].delivery_driver = "رضا";
                        Call(Form<Notification>(), "Timer1_Tick", null, EventArgs.Empty);
                        Assert.Equal("رضا", Row(Grid(), "101").Cells[9].Value);
                        Form<Notification>().Close();
                        // The window is closed first and reopened from the cmsOrders menu, where
                        // both settings at 0 hide the seen and delivery columns.
                        GeneralService.SetConfigValue("enableseebutton", "0");
                        GeneralService.SetConfigValue("deliverymodule", "0");
                        Click(Menu("cmsOrders"));
                        Assert.False(Grid().Columns[6].Visible || Grid().Columns[9].Visible);
                    }),
                    Exit);
            });
        }

        [Fact]
        public void SeenButton_TurnsTheRowGreen_LowersTheCount_AndARefusedCallShowsAnError()
        {
            ProgramHost.Run(() =>
            {
                StoreLogin();
                Program(
                    Tray,
                    When(() => Form<Notification>() != null, () =>
                    {
                        // Column 6 is the seen button. It turns row 101 green, leaves 98 pale
                        // green, drops the unread count from 3 to 2 and sets read_status on the
                        // server.
                        Click(Grid(), 6, "101");
                        Assert.Equal(Color.Green, Row(Grid(), "101").DefaultCellStyle.BackColor);
                        Assert.Equal(Color.FromArgb(214, 230, 208), Row(Grid(), "98").DefaultCellStyle.BackColor);
                        Assert.Equal("2", Get<Label>(Form<Notification>(), "lblUnreadCount").Text);
                        Assert.True((bool)State()["orders"][3]["read_status"]);
                        // With an unknown token the next seen call fails. The Answer step takes
                        // the error message, and order 100 stays unread on the server.
                        Global.token = "unknown";
                        Click(Grid(), 6, "100");
                    }),
                    Answer("خطا در ارسال درخواست"),
                    Do(() => Assert.False((bool)State()["orders"][2]["read_status"])),
                    Exit);
            });
        }

        [Fact]
        public void DetailsDialog_ShowsTheOrderAndItsItems_AndSendsANewTime()
        {
            ProgramHost.Run(() =>
            {
                StoreLogin();
                OrderDetails details = null;
                Program(
                    Tray,
                    When(() => Form<Notification>() != null, () => Click(Grid(), 8, "101")),
                    When(() => (details = Form<OrderDetails>()) != null, () =>
                    {
                        // Column 8 opens the details of 101: the label holds the customer, the
                        // note and the total of 1,850,000, and dg_Items has one row per item, with
                        // 300,000 in column 3 of the second.
                        Assert.Contains("سارا موسوی", details.lbl_Details.Text);
                        Assert.Contains("بدون پیاز", details.lbl_Details.Text);
                        Assert.Contains("جمع فاکتور : 1,850,000", details.lbl_Details.Text);
                        Assert.Equal(new[] { "پاستا", "نوشابه" }, details.dg_Items.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                        Assert.Equal("300,000", details.dg_Items.Rows[1].Cells[3].Value);
                        // An empty time is refused with a message. 45 is then accepted and saved
                        // both on the server and in the dialog's Order.
                        details.txt_Time.Text = "";
                        Click(Get<Button>(details, "btn_ChangeTime"));
                    }),
                    Answer("به دقیقه"),
                    Do(() =>
                    {
                        details.txt_Time.Text = "45";
                        Click(Get<Button>(details, "btn_ChangeTime"));
                    }),
                    Answer("زمان سفارش ثبت شد"),
                    Do(() =>
                    {
                        Assert.Equal("45", (string)State()["orders"][3]["order_receive"]);
                        Assert.Equal("45", details.Order.order_receive);
                        details.Close();
                    }),
                    Exit);
            });
        }

        [Fact]
        public void DelaysWindow_ListsDelayedOrders_AndAcknowledgesThemOnTheServer()
        {
            ProgramHost.Run(() =>
            {
                StoreLogin();
                Program(
                    Tray,
                    Do(() => Call(Form<Start>(), "GetDelays")),
                    When(() => Form<Delays>() != null, () =>
                    {
                        // GetDelays, called on the Start form, opens the delays window, which
                        // lists only order 99 and its customer.
                        DataGridView grid = Form<Delays>().dg_Delays;
                        Assert.Equal("99", grid.Rows.Cast<DataGridViewRow>().Single().Cells[0].Value);
                        Assert.Equal("مریم احمدی", grid.Rows[0].Cells[1].Value);
                        // A click in column 5 acknowledges the delay: the row goes, alarm_read is
                        // set for order 99 on the server, and the server then reports a delay
                        // count of "0".
                        Call(grid, "OnCellClick", new DataGridViewCellEventArgs(5, 0));
                        Assert.Equal(0, grid.Rows.Count);
                        Assert.True((bool)State()["orders"][1]["alarm_read"]);
                        Assert.Equal("0", CustomerService.GetDelays(Global.token).result);
                    }),
                    Exit);
            });
        }
    }
}
