/*
 * Drives the whole program end to end through Ui.Program. Each test starts Program.Main inside
 * ProgramHost and feeds it steps that wait for a window, message box or tray state before acting
 * on it by reflection. Tests read the server's outbox through ProgramHost.Get to learn each sent
 * verification code. They rewrite its state file through State to change what the next poll
 * returns. Some tests call Program twice or invoke timer handlers directly, so one test can follow
 * a login, a poll or a logout from start to end.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlraTro.Services;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using Xunit;
using static AlraTro.Tests.Ui;

namespace AlraTro.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_WritesDefaults_SetsCaptions_AndShowsTheLoginWindow()
        {
            ProgramHost.Run(() =>
            {
                // With authtoken removed, the assertion below shows that starting the program
                // writes its default value back.
                GeneralService.DeleteConfig("authtoken");
                GeneralService.SetConfigValue("APIServer", "http://mitalia@127.0.0.1:1");
                Program(
                    When(() => Form<Start>()?.Visible == true, () =>
                    {
                        Assert.Equal("123", GeneralService.GetConfigValue("authtoken"));
                        Assert.Equal("MitaliaFood", Global.AppTitle);
                        Assert.Contains(FontFamily.Families, f => f.Name == "Vazir FD");
                        // Opens an OK/Cancel box from the UI thread so that the next step can
                        // check the captions the program set for message box buttons.
                        MessageBox.Show("?", "", MessageBoxButtons.OKCancel);
                    }),
                    When(() => Box() != null && Buttons(Box()).Any(b => b.Text == "لغو"), () =>
                    {
                        // The key t != "تایید" sorts that caption first (false before true), so
                        // the check holds whatever order the box lays out its buttons in.
                        Assert.Equal(new[] { "تایید", "لغو" }, Buttons(Box()).Select(b => b.Text).OrderBy(t => t != "تایید"));
                        // Pressing a button closes the box; MessageBox.Show then returns, the
                        // first step ends, and the Exit step can run.
                        Buttons(Box()).First().PerformClick();
                    }),
                    Exit);
            });
        }

        [Fact]
        public void LoginStepOne_AsksForEmptyFields_ShowsTheServersRefusal_AndOpensTheCodePanel()
        {
            ProgramHost.Run(() =>
            {
                Start start = null;
                Program(
                    When(() => (start = Form<Start>())?.Visible == true, () =>
                    {
                        // Only the password is filled, so the user-name check must fire first.
                        Type(start, "txt_Password", "x");
                        Click(Get<Button>(start, "btn_login"));
                        Assert.Equal("لطفا نام کاربری خود را وارد نمائید", Get<Label>(start, "lbl_Message").Text);
                        Type(start, "txt_UserName", User);
                        // A single space still counts as an empty password.
                        Type(start, "txt_Password", " ");
                        Click(Get<Button>(start, "btn_login"));
                        Assert.Equal("لطفا کلمه عبور خود را وارد نمائید", Get<Label>(start, "lbl_Message").Text);
                        Type(start, "txt_Password", "wrong");
                        // Enter in the password box submits like the login button; the wrong
                        // password brings the refusal box that the next step answers, and the code
                        // panel stays hidden.
                        Enter(start, "txt_Password");
                        Assert.False(Get<Panel>(start, "panel_twostep").Visible);
                    }),
                    Answer("نام کاربری یا کلمه عبور اشتباه است"),
                    Do(() =>
                    {
                        Type(start, "txt_Password", Password);
                        // Enter in the user-name box also submits the form.
                        Enter(start, "txt_UserName");
                        Assert.True(Get<Panel>(start, "panel_twostep").Visible);
                        // The outbox keeps every sent message, and the newest one must be the
                        // verification code text.
                        Assert.StartsWith("کد تائید ورود", (string)JArray.Parse(ProgramHost.Get("/outbox")).Last["message"]);
                    }),
                    Exit);
            });
        }

        [Fact]
        public void LoginStepTwo_StoresTheAccount_AndGoesToTheTray()
        {
            ProgramHost.Run(() =>
            {
                Start start = null;
                GeneralService.SetConfigValue("notificationsound", "Silent");
                Program(
                    When(() => (start = Form<Start>())?.Visible == true, () =>
                    {
                        Type(start, "txt_UserName", User);
                        Type(start, "txt_Password", Password);
                        Click(Get<Button>(start, "btn_login"));
                        // With the code box still empty, this only has to make lbl_twoStepMessage
                        // visible.
                        Click(Get<Button>(start, "btn_loginTwoStep"));
                        Assert.True(Get<Label>(start, "lbl_twoStepMessage").Visible);
                        Type(start, "txt_TwoStepCode", "wrong");
                        Enter(start, "txt_TwoStepCode");
                    }),
                    Answer("کد تائید اشتباه است"),
                    Do(() =>
                    {
                        // Code() takes the last word of the newest outbox message, which is the
                        // code the server just sent.
                        Type(start, "txt_TwoStepCode", Code());
                        Click(Get<Button>(start, "btn_loginTwoStep"));
                    }),
                    Answer("با موفقیت"),
                    Tray,
                    Do(() =>
                    {
                        // After login, the window is hidden, polling runs every 60000 ms, and
                        // Global.token is both known to the server and stored, while authtoken
                        // keeps a separate value.
                        Assert.False(start.Visible);
                        Assert.True(start.timerNotification.Enabled);
                        Assert.Equal(60000, start.timerNotification.Interval);
                        Assert.Contains(Global.token, (JArray)State()["tokens"]);
                        Assert.Equal(Global.token, AuthenticationService.GetAuthenticationToken());
                        Assert.Equal(Global.token, AuthenticationService.GetAuthenticationLoginToken());
                        Assert.NotEqual(Global.token, GeneralService.GetConfigValue("authtoken"));
                        Assert.Equal(Password, AuthenticationService.GetCurrentUserNamePassword()["password"]);
                        // The Silent sound set before Main started is replaced with 2.wav, and
                        // sleepsec is written as 60.
                        Assert.Equal("2.wav", GeneralService.GetConfigValue("notificationsound"));
                        Assert.Equal("60", GeneralService.GetConfigValue("sleepsec"));
                        Assert.Equal(1, Global.RestaurantInfo.id);
                        // Logging in registers the program's path under the value name AlraTro in
                        // the current user's Run key, so it starts at sign-in.
                        using (RegistryKey run = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run"))
                        {
                            Assert.Equal(Application.ExecutablePath, run.GetValue("AlraTro"));
                        }
                    }),
                    Exit);
            });
        }

        [Fact]
        public void StoredLogin_PollsAtOnceFromTheTray_AndARefusedTokenShowsTheLoginWindow()
        {
            ProgramHost.Run(() =>
            {
                // StoreLogin logs in through the service calls before Main runs, so the program
                // starts as if after an earlier login and should go straight to the tray.
                StoreLogin();
                // sleepsec is set to 15 to show that the timer still ends up at 60000 ms.
                GeneralService.SetConfigValue("sleepsec", "15");
                // With deliverymodule 0, the courier menu item must be unavailable.
                GeneralService.SetConfigValue("deliverymodule", "0");
                Program(
                    Tray,
                    Do(() =>
                    {
                        Start start = Form<Start>();
                        // Opacity 0 means the login window exists but is kept invisible while the
                        // program sits in the tray.
                        Assert.Equal(0, start.Opacity);
                        Assert.Equal("نمونه", Global.RestaurantInfo.name);
                        // The result is already filled when the tray appears, showing the first
                        // poll ran at once rather than after a timer interval.
                        Assert.Equal(4, Global.notificationResult.review.Count);
                        Assert.Equal(60000, start.timerNotification.Interval);
                        Assert.True(start.timerNotification.Enabled);
                        Assert.False(Menu("menuPeyk").Available);
                    }),
                    Exit);
                // A token the server does not know makes the second Main show the login window at
                // full opacity with no tray icon.
                AuthenticationService.SetAuthenticationToken("not-a-token");
                Program(
                    When(() => Form<Start>()?.Opacity == 1, () => Assert.False(Form<Start>().notifyIcon.Visible)),
                    Exit);
            });
        }

        [Fact]
        public void EachPoll_CountsOrders_AndAlertsOnChangedCounts_EditedOrders_AndAnUnknownRestaurant()
        {
            ProgramHost.Run(() =>
            {
                StoreLogin();
                Start start = null;
                Program(
                    Tray,
                    When(() => Form<Notification>() != null, () =>
                    {
                        start = Form<Start>();
                        // Spaces are stripped so the check does not depend on how the menu text
                        // pads the count.
                        Assert.Contains("(4)", Menu("cmsOrders").Text.Replace(" ", ""));
                        // From the seeded state, the first poll counts 4 orders today, 3 unread
                        // and 1 edited.
                        Assert.Equal(new[] { 4, 3, 1 }, new[] { Global.ordersCount, Global.unreadCount, Global.EditCount });
                        Assert.Contains("سفارشات توجه نشده :  3", start.notifyIcon.BalloonTipText);
                        Form<Notification>().Close();
                        JObject state = State();
                        // Cloning an existing order under a new id with read_status false adds one
                        // unread order, so the next poll should count 5 and 4.
                        var order = (JObject)state["orders"][0].DeepClone();
                        order["id"] = "102";
                        order["read_status"] = false;
                        ((JArray)state["orders"]).Add(order);
                        State(state);
                        // The tick handler is invoked by reflection instead of waiting a minute
                        // for the timer.
                        Call(start, "TimerNotification_Tick", null, EventArgs.Empty);
                    }),
                    When(() => Form<Notification>() != null, () =>
                    {
                        Assert.Equal(new[] { 5, 4 }, new[] { Global.ordersCount, Global.unreadCount });
                        Assert.Contains("تعداد سفارشات امروز :    5", start.notifyIcon.BalloonTipText);
                        Form<Notification>().Close();
                        JObject state = State();
                        // A new updated_at marks the first order as edited again, raising
                        // EditCount from 1 to 2.
                        state["orders"][0]["updated_at"] = "2026-12-13 13:00:00";
                        State(state);
                        Call(start, "TimerNotification_Tick", null, EventArgs.Empty);
                    }),
                    When(() => Form<Notification>() != null, () =>
                    {
                        Assert.Equal(2, Global.EditCount);
                        Assert.StartsWith("سفارش ویرایش شده", start.notifyIcon.BalloonTipText);
                        // A token the server does not recognise makes the next poll report an
                        // unknown restaurant, which opens AnotherAccount.
                        Global.token = "unknown";
                        Call(start, "TimerNotification_Tick", null, EventArgs.Empty);
                    }),
                    When(() => Form<AnotherAccount>() != null, () => Assert.Equal("رستوران مورد نظر یافت نشد", Global.notificationResult.message)),
                    Exit);
            });
        }

        [Fact]
        public void TrayMenu_OpensOrdersPanelSettingsCouriersAbout_AndExits()
        {
            ProgramHost.Run(() =>
            {
                StoreLogin();
                // The browser is a script that notes the address it is asked to open.
                string bin = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "alratro-browser")).FullName;
                string opened = Path.Combine(bin, "opened");
                // Deleted first so that only this test's lines are counted.
                File.Delete(opened);
                File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> " + opened + "\n");
                // Marks the script executable; both this and the sh script assume a Unix-like
                // system.
                System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
                Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
                Program(
                    Tray,
                    When(() => Form<Notification>() != null, () =>
                    {
                        Form<Notification>().Close();
                        Click(Menu("cmsOrders"));
                        Assert.NotNull(Form<Notification>());
                        Click(Menu("btn_Setting"));
                        Assert.NotNull(Form<Setting>());
                        Click(Menu("menuPeyk"));
                        Assert.NotNull(Form<Forms.CourierDriver>());
                        Click(Menu("btn_About"));
                        Assert.Equal("نسخه 1.0.0", Get<Label>(Form<About>(), "lbl_Version").Text);
                        Click(Menu("btn_EnterToPanel"));
                        // Clicking the balloon tip is the second way to open the panel; together
                        // with the menu item it should leave two lines in the file.
                        Call(Form<Start>(), "NotifyIcon_BalloonTipClicked", null, EventArgs.Empty);
                        // A result of "0" makes the orders item answer with a no-new-orders
                        // message box instead of opening the list.
                        Global.notificationResult.result = "0";
                        Click(Menu("cmsOrders"));
                    }),
                    Answer("سفارش جدید وجود ندارد"),
                    When(() => File.Exists(opened) && File.ReadAllLines(opened).Length == 2, () =>
                        Assert.All(File.ReadAllLines(opened), line => Assert.Equal("http://127.0.0.1:8765/panel", line))),
                    Do(() => Click(Menu("خروجToolStripMenuItem"))));
            });
        }

        [Fact]
        public void LogOut_DeletesTheStoredAccount_AndClosingTheLoginUnfinishedEndsTheProgram()
        {
            ProgramHost.Run(() =>
            {
                StoreLogin();
                // Both values are stored so the logout can be seen clearing each of them.
                AuthenticationService.SetCurrentUserNamePassword(User, Password);
                AuthenticationService.SetAuthenticationLoginToken("login");
                Program(
                    Tray,
                    Do(() => Click(Menu("btnExitFromAccount"))),
                    Answer("خارح می شوید", "تایید"),
                    When(() => Form<AnotherAccount>() != null, () =>
                    {
                        Assert.Equal("ورود", Form<AnotherAccount>().ButtonText);
                        Assert.Null(AuthenticationService.GetAuthenticationToken());
                        Assert.Null(AuthenticationService.GetAuthenticationLoginToken());
                        Assert.Null(AuthenticationService.GetCurrentUserNamePassword());
                        // Closing AnotherAccount without logging in must end Main by itself,
                        // because no Exit step follows.
                        Form<AnotherAccount>().Close();
                    }));
            });
        }

        [Fact]
        public void AnotherAccount_LogsInInTwoSteps_AndPollingGoesOnForIt()
        {
            ProgramHost.Run(() =>
            {
                // The first token is kept to show that the second login replaces it.
                string first = StoreLogin();
                AnotherAccount other = null;
                Program(
                    Tray,
                    Do(() => Click(Menu("cmmsAnotherAccount"))),
                    When(() => (other = Form<AnotherAccount>()) != null, () =>
                    {
                        Type(other, "txt_UserName", User);
                        Type(other, "txt_Password", "wrong");
                        Click(Get<Button>(other, "btn_login"));
                    }),
                    Answer("نام کاربری یا کلمه عبور اشتباه است"),
                    Do(() =>
                    {
                        Type(other, "txt_Password", Password);
                        Click(Get<Button>(other, "btn_login"));
                        Type(other, "txt_TwoStepCode", Code());
                        // Enter in the code box submits the second step.
                        Enter(other, "txt_TwoStepCode");
                    }),
                    Answer("با موفقیت"),
                    When(() => Form<AnotherAccount>() == null, () =>
                    {
                        Assert.NotEqual(first, Global.token);
                        Assert.Equal(Global.token, AuthenticationService.GetAuthenticationToken());
                        Assert.Equal("نمونه", Global.RestaurantInfo.name);
                        // Cleared so that the status check below proves this direct tick polled
                        // again with the new token.
                        Global.notificationResult = null;
                        Call(Form<Start>(), "TimerNotification_Tick", null, EventArgs.Empty);
                        Assert.Equal("true", Global.notificationResult.status);
                    }),
                    Exit);
            });
        }
    }
}
