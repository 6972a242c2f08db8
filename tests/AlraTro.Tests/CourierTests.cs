/*
 * Drives the running program through its courier features and checks the results in the couriers
 * window, in the local store reached through the Store alias, in the server state from State() and
 * in the host's outbox of texts. Each test runs inside ProgramHost.Run. The window tests give
 * Program a list of steps that starts with Tray and ends with Exit: When and Do steps act on open
 * windows, and Answer steps carry part of a message the program is expected to show at that point.
 * The last test calls the storage methods directly, with no window and no login.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AlraTro.Services;
using Newtonsoft.Json.Linq;
using Xunit;
using static AlraTro.Tests.Ui;
using Store = AlraTro.Services.LiteDB;

namespace AlraTro.Tests
{
    public class CourierTests
    {
        /// <summary>
        /// One session of the couriers window: add, select, edit, delete, reopen, reload and a
        /// refused blank name. It ends with two stored couriers, حسین and the re-inserted علی.
        /// </summary>
        [Fact]
        public void CouriersWindow_AddsEditsAndDeletesCouriers_WithTheirDeliveriesOfToday()
        {
            ProgramHost.Run(() =>
            {
                StoreLogin();
                Forms.CourierDriver window = null;
                Program(
                    Tray,
                    Do(() => Click(Menu("menuPeyk"))),
                    When(() => (window = Form<Forms.CourierDriver>()) != null, () =>
                    {
                        window.txt_FullName.Text = "علی";
                        window.txt_Mobile.Text = "09130000001";
                        Click(window.btn_Add);
                        window.txt_FullName.Text = "حسن";
                        window.txt_Mobile.Text = "09130000002";
                        Click(window.btn_Add);
                        // Column 0 holds the id and column 1 the name, and rows keep the order in
                        // which the couriers were added.
                        Assert.Equal(new[] { "علی", "حسن" }, window.dg_Couriers.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                        int ali = (int)window.dg_Couriers.Rows[0].Cells[0].Value;
                        // One delivery is dated now and one is dated yesterday, both for علی. Only
                        // the first counts as a delivery of today, as the check after the reload
                        // below shows.
                        Store.Deliveries.insert(new Store.OrderDelivery { OrderId = 101, DeliverDate = DateTime.Now, DriverId = ali });
                        Store.Deliveries.insert(new Store.OrderDelivery { OrderId = 100, DeliverDate = DateTime.Now.AddDays(-1), DriverId = ali });
                        // Moving the current cell to a row copies that row's name into
                        // txt_FullName, and btn_Edit then saves the changed name for that row.
                        window.dg_Couriers.CurrentCell = window.dg_Couriers.Rows[1].Cells[1];
                        Assert.Equal("حسن", window.txt_FullName.Text);
                        window.txt_FullName.Text = "حسین";
                        Click(window.btn_Edit);
                        window.dg_Couriers.CurrentCell = window.dg_Couriers.Rows[0].Cells[1];
                        // Deleting row 0 removes علی but keeps his deliveries in the store, which
                        // is why re-inserting him under the same id later shows 1 again.
                        Click(window.btn_Delete);
                        Assert.Equal("حسین", Store.CourierDrivers.get().Single().FullName);
                        window.Close();
                        Click(Menu("menuPeyk"));
                        window = Form<Forms.CourierDriver>();
                        // After reopening, the cells after the id are name, mobile and today's
                        // delivery count. حسین has no deliveries, so the count is 0.
                        Assert.Equal(new object[] { "حسین", "09130000002", 0 }, window.dg_Couriers.Rows[0].Cells.Cast<DataGridViewCell>().Skip(1).Select(c => c.Value));
                        // Re-inserting علی under his old id and calling the load handler again
                        // re-reads the store without reopening the window.
                        Store.CourierDrivers.insert(new Store.CourierDriver { Id = ali, FullName = "علی" });
                        Call(window, "CourierDriver_Load", null, EventArgs.Empty);
                        // Column 3 counts only deliveries of today: علی has two, but the one dated
                        // yesterday is left out, so the count is 1.
                        Assert.Equal(1, window.dg_Couriers.Rows.Cast<DataGridViewRow>().Single(r => (int)r.Cells[0].Value == ali).Cells[3].Value);
                        // A name of a single space counts as empty, so the add is refused. After
                        // the Answer step the store still holds two couriers.
                        window.txt_FullName.Text = " ";
                        Click(window.btn_Add);
                    }),
                    Answer("نام پیک"),
                    Do(() => Assert.Equal(2, Store.CourierDrivers.get().Count())),
                    Exit);
            });
        }

        /// <summary>
        /// Hands order 101 to a courier twice and checks that the second choice replaces the first
        /// everywhere. It then sends the ready text for order 100 and checks that a second click
        /// sends nothing.
        /// </summary>
        [Fact]
        public void HandToCourier_KeepsOneDelivery_TellsServerAndCustomer_AndAPickupOrderIsTextedOnce()
        {
            ProgramHost.Run(() =>
            {
                StoreLogin();
                Store.CourierDrivers.insert(new Store.CourierDriver { FullName = "علی", Mobile = "09130000001" });
                Store.CourierDrivers.insert(new Store.CourierDriver { FullName = "حسن", Mobile = "09130000002" });
                Func<DataGridView> grid = () => Form<Notification>().dg_Orders;
                // The number of texts the host's outbox has recorded so far.
                Func<int> texts = () => JArray.Parse(ProgramHost.Get("/outbox")).Count;
                int sent = 0;
                Program(
                    Tray,
                    When(() => Form<Notification>() != null, () => Click(grid(), 9, "101")),
                    When(() => Form<Forms.OrderDelivery>() != null, () => Click(Form<Forms.OrderDelivery>().btn_Ok)),
                    Answer("یک پیک انتخاب"),
                    Do(() =>
                    {
                        // The first OK, pressed with no courier chosen, is expected to be refused
                        // with the message taken above. Choosing index 0 (علی) now lets the dialog
                        // close.
                        Form<Forms.OrderDelivery>().lst_Couriers.SelectedIndex = 0;
                        Click(Form<Forms.OrderDelivery>().btn_Ok);
                    }),
                    When(() => Form<Forms.OrderDelivery>() == null, () => Click(grid(), 9, "101")),
                    When(() => Form<Forms.OrderDelivery>() != null, () =>
                    {
                        // Index 1 is حسن, the second courier inserted, so this hand-over replaces
                        // علی.
                        Form<Forms.OrderDelivery>().lst_Couriers.SelectedIndex = 1;
                        Click(Form<Forms.OrderDelivery>().btn_Ok);
                    }),
                    When(() => Form<Forms.OrderDelivery>() == null, () =>
                    {
                        // Single proves that the reassignment updated the one delivery instead of
                        // adding a second. orders[3] is order 101, because orders 98 to 101 sit at
                        // indexes 0 to 3.
                        Assert.Equal("حسن", Row(grid(), "101").Cells[9].Value);
                        Store.OrderDelivery delivery = Store.Deliveries.get().Single();
                        Assert.Equal(101, delivery.OrderId);
                        Assert.Equal("حسن", Store.CourierDrivers.get(delivery.DriverId).FullName);
                        Assert.Equal("حسن", (string)State()["orders"][3]["delivery_driver"]);
                        JToken text = JArray.Parse(ProgramHost.Get("/outbox")).Last;
                        // The text goes to the customer's number and carries the customer's name
                        // and then the courier's name.
                        Assert.Equal("09124444444", (string)text["receptor"]);
                        Assert.Equal("delivery: سارا موسوی حسن", (string)text["message"]);
                        Assert.Equal("حسن", Global.notificationResult.review.Single(o => o.id == "101").delivery_driver);
                        // Keeps the outbox size from before the click on order 100, so that
                        // exactly one added text can be checked.
                        sent = texts();
                        Click(grid(), 9, "100");
                    }),
                    Answer("پیامک اطلاع رسانی ارسال شد"),
                    Do(() =>
                    {
                        Assert.Equal(sent + 1, texts());
                        Assert.Equal("ready: رضا کریمی", (string)JArray.Parse(ProgramHost.Get("/outbox")).Last["message"]);
                        // Order 100, at orders[2], is marked as sent both on the server and in
                        // column 9.
                        Assert.Equal("ارسال شده", (string)State()["orders"][2]["delivery_driver"]);
                        Assert.Equal("ارسال شده", Row(grid(), "100").Cells[9].Value);
                        // A second click on an order already marked as sent shows no message box
                        // and leaves the outbox size at sent + 1.
                        Click(grid(), 9, "100");
                        Assert.Null(Box());
                        Assert.Equal(sent + 1, texts());
                    }),
                    Exit);
            });
        }

        [Fact]
        public void StorageCalls_ReturnWhatTheyStored_AfterTheirDatabaseIsClosed()
        {
            ProgramHost.Run(() =>
            {
                // Runs with no login and no window: only the store is used.
                Assert.True(Store.CourierDrivers.insert(new Store.CourierDriver { FullName = "علی رضایی", Mobile = "1" }));
                Assert.True(Store.CourierDrivers.insert(new Store.CourierDriver { FullName = "مریم", Mobile = "2" }));
                // get with a text finds couriers whose name contains it, so "رضا" matches only
                // "علی رضایی".
                int ali = Store.CourierDrivers.get("رضا").Single().Id;
                Assert.True(Store.CourierDrivers.update(new Store.CourierDriver { Id = ali, FullName = "علی رضایی", Mobile = "3" }));
                Assert.Equal("3", Store.CourierDrivers.get(ali).Mobile);
                Assert.Equal(2, Store.CourierDrivers.get().Count());

                DateTime today = DateTime.Today;
                // A delivery with no date and driver 0 is refused, and the count of two records
                // below shows it was not stored.
                Assert.False(Store.Deliveries.insert(new Store.OrderDelivery { OrderId = 7, DriverId = 0 }));
                // Both inserts for order 7 succeed, yet only one record for order 7 remains.
                // getByOrderId returns the later one, with driver علی, so it replaced the one with
                // driver 99.
                Assert.True(Store.Deliveries.insert(new Store.OrderDelivery { OrderId = 7, DeliverDate = today.AddHours(1), DriverId = 99 }));
                Assert.True(Store.Deliveries.insert(new Store.OrderDelivery { OrderId = 7, DeliverDate = today.AddHours(2), DriverId = ali }));
                Assert.True(Store.Deliveries.insert(new Store.OrderDelivery { OrderId = 8, DeliverDate = today.AddDays(-1), DriverId = ali }));
                Store.OrderDelivery seven = Store.Deliveries.getByOrderId(7);
                Assert.Equal(ali, seven.DriverId);
                seven.DriverId = 5;
                Assert.True(Store.Deliveries.update(seven));
                Assert.Equal(5, Store.Deliveries.get(seven.Id).DriverId);
                // Three successful inserts leave two records, orders 7 and 8, because order 7
                // keeps a single delivery.
                Assert.Equal(new long[] { 7, 8 }, Store.Deliveries.get().Select(d => d.OrderId).OrderBy(id => id));
                // Order 7 has just moved to driver 5, so only order 8 is left with علی.
                Assert.Equal(8, Store.Deliveries.getByDriverId(ali).Single().OrderId);
                // getTodayList keeps order 7, dated two hours into today, and leaves out order 8
                // from yesterday. get with yesterday's date returns only order 8.
                Assert.Equal(7, Store.Deliveries.getTodayList().Single().OrderId);
                Assert.Equal(8, Store.Deliveries.get(today.AddDays(-1)).Single().OrderId);

                Assert.True(Store.CourierDrivers.delete(ali));
                Assert.Null(Store.CourierDrivers.get(ali));
                // DropCollection empties the deliveries but keeps the couriers, so مریم remains
                // after علی's deletion.
                Assert.True(Store.DropCollection());
                Assert.Empty(Store.Deliveries.get());
                Assert.Single(Store.CourierDrivers.get());
            });
        }
    }
}
