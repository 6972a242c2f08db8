/*
 * Keeps a hidden tray form that either logs the user in or, when a stored login exists, polls the
 * server for orders and raises alerts. Start_Load picks the path. The login path runs
 * Btn_login_Click, then panel_twostep, then btn_loginTwoStep_Click, which stores the token in
 * Global.token and starts the same notification timer. Each notification tick calls
 * GetNotification, which saves the latest result and counts in Global fields and opens the
 * Notification window when the counts change. TimerDelays_Tick does the same for delays through
 * GetDelays. Child windows are kept in fields so that a second request brings the already open
 * window forward.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace AlraTro
{
    #region start
    // start   
    public partial class Start : System.Windows.Forms.Form
    {
        #region Fields (13) 
        /// <summary>
        /// Child window references. The Show methods and click handlers reuse these when IsFormOpen
        /// finds an open form whose Name matches the class name, and create a new one otherwise.
        /// </summary>
        Setting setting;
        Notification notification;
        Delays delays;
        AnotherAccount anotherAccount;

        /// <summary>
        /// Holds the last delays result whose count was above zero. Only GetDelays assigns it, just
        /// before it is handed to the Delays window.
        /// </summary>
        Services.NotificationResult DelaysnotificationResult = null;

        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem خروجToolStripMenuItem;
        private Panel panel;
        private TextBox txt_Password;
        private TextBox txt_UserName;
        private Label label2;
        private Label label1;
        private Button btn_login;
        private Label lbl_Message;
        private ToolStripMenuItem cmsOrders;
        private ToolStripMenuItem cmmsAnotherAccount;
        private ToolStripSeparator toolStripSeparator2;
        private Panel Loading;
        private Label lblLoading;
        private Timer timerLoading;
        private Label lblLoading2;
        private Label lblloading3;
        private Label lblloading1;
        private ToolStripMenuItem btn_Setting;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem btnExitFromAccount;
        public NotifyIcon notifyIcon;
        private ToolStripMenuItem btn_CloseContextMenuStrip;
        public Timer timerNotification;
        private ToolStripMenuItem btn_EnterToPanel;
        /// <summary>
        /// Step counter for the loading dots. TimerLoading_Tick moves it through 1, 2 and 3, then
        /// sets it back to 0 on the fourth tick.
        /// </summary>
        private int loadingindex = 0;
        private Timer timerDelays;
        /// <summary>
        /// The credentials from the first login step are kept here until the second step.
        /// TwoStepVerification needs them again, and SetCurrentUserNamePassword stores them once
        /// the code is accepted.
        /// </summary>
        private string EnteredUserName = string.Empty;
        private string EnteredPassword = string.Empty;
        private Panel panel_twostep;
        private Button btn_loginTwoStep;
        private TextBox txt_TwoStepCode;
        private Label label3;
        private Label lbl_twoStepMessage;
        private ToolStripMenuItem btn_About;
        private ToolStripMenuItem menuPeyk;
        #endregion Fields 

        #region Constructors (1) 

        public Start()
        {
            // InitializeComponent sets IsMdiContainer to true, so the override below has to run
            // after it to take effect.
            InitializeComponent();
            // Mono draws the empty MDI client area over the login panel; no form is an MDI
            // child of this one.
            IsMdiContainer = false;
        }

        #endregion Constructors 

        #region Methods (18) 

        /// <summary>
        /// Opens the web panel URL taken from the last stored notification result. Any exception is
        /// swallowed, including a null Global.notificationResult before the first poll, so clicking
        /// a balloon cannot end the app.
        /// </summary>
        private void NotifyIcon_BalloonTipClicked(object sender, EventArgs e)
        {
            try
            {
                Services.GeneralService.OpenWebsitePanel(Global.notificationResult.url);

            }
            catch (Exception)
            {


            }
        }
        /// <summary>
        /// The designer starts the form at Opacity 0 and minimized, so nothing is visible until
        /// this handler decides. With a stored login, the form stays hidden and becomes a tray
        /// poller. Without one, the login panel is shown.
        /// </summary>
        private void Start_Load(object sender, EventArgs e)
        {
            try
            {
                if (Services.AuthenticationService.IsLogin())
                {
                    // Reads Global.token as it stands when the form loads. This form itself only
                    // assigns it after a successful two-step login.
                    Global.RestaurantInfo = Services.CustomerService.RestaurantInfo(Global.token);

                    this.Hide();

                    // Polls once right away, so the menu count and any alert appear without
                    // waiting for the first timer interval.
                    GetNotification();

                    timerNotification.Enabled = true;

                    // A missing or non-numeric value reads as 0. Values under 20 seconds, 0
                    // included, become 60. For example "15" gives 60000 ms and "30" gives 30000 ms.
                    int sleepSec = Services.GeneralService.GetConfigNumber("sleepsec");
                    if (sleepSec < 20 || sleepSec == 0)
                    {
                        sleepSec = 60;
                    }
                    sleepSec = sleepSec * 1000;
                    timerNotification.Interval = sleepSec;

                    notifyIcon.Visible = true;

                    timerNotification.Start();


                    // The courier menu stays visible when the setting is missing or empty. A
                    // numeric value other than 1 hides it, so "1" keeps it and "0" hides it.
                    // Int32.Parse throws on a non-numeric value, and that exception lands in the
                    // catch below.
                    if (!String.IsNullOrEmpty(Services.GeneralService.GetConfigValue("deliverymodule")))
                    {
                        if (Int32.Parse(Services.GeneralService.GetConfigValue("deliverymodule")) != 1)
                        {
                            menuPeyk.Visible = false;

                        }
                    }
                }
                else
                {
                    // These lines undo the designer's hidden start. Form.Opacity is clamped to
                    // 1.0, so 100 makes the form fully opaque.
                    ShowInTaskbar = true;
                    Opacity = 100;
                    WindowState = FormWindowState.Normal;
                    Show();
                }
            }
            catch (Exception)
            {

              // An exception from either branch shows this error and then ends the application
              // through Exit. Exit also unregisters MessageBoxManager and hides the tray icon.
              MessageBox.Show("خطایی رخ داده است ، لطفا اتصال اینترنت خود را بررسی و برنامه را مجددا اجرا نمائید", Global.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                Exit(sender, e);

            }
        }  // 'Start' form loading

        /// <summary>
        /// This is the first login step. Both fields are trimmed and checked in order, so only the
        /// first empty field is reported and focused. Login runs synchronously on the UI thread, so
        /// timerLoading cannot tick until the call returns.
        /// </summary>
        private void Btn_login_Click(object sender, EventArgs e)
        {
            string strUserName = txt_UserName.Text.Trim();
            string strPassword = txt_Password.Text.Trim();


            if (string.IsNullOrEmpty(strUserName))
            {
                txt_UserName.Select();
                lbl_Message.Text = "لطفا نام کاربری خود را وارد نمائید";
            }
            else if (string.IsNullOrEmpty(strPassword))
            {
                txt_Password.Select();
                lbl_Message.Text = "لطفا کلمه عبور خود را وارد نمائید";
            }
            else
            {
                try
                {
                    lbl_Message.Text = string.Empty;
                    Loading.Dock = DockStyle.Fill;
                    Loading.Visible = true;

                    timerLoading.Enabled = true;
                    timerLoading.Start();

                    panel.Enabled = false;
                    Services.LoginResult loginResult = Services.CustomerService.Login(strUserName, strPassword);
                    if (loginResult.status)
                    {
                        // A true status means the first factor was accepted. The entered
                        // credentials are saved for the verification call, and the two-step panel
                        // is docked over the login controls.
                        EnteredUserName = strUserName;
                        EnteredPassword = strPassword;
                        panel.Enabled = true;
                        Loading.Visible = false;
                        timerLoading.Enabled = false;
                        timerLoading.Stop();
                        panel_twostep.Dock = DockStyle.Fill;
                        panel_twostep.Visible = true;
                        txt_TwoStepCode.Select();
                        txt_TwoStepCode.Focus();

                    }
                    else
                    {
                        // The server's message is added to the failure text. The cleanup after the
                        // try restores the panel.
                        MessageBox.Show(".ورود انجام نشد" + Environment.NewLine + "." + loginResult.message, Global.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    }
                }

                catch (Exception ex)
                {
                    MessageBox.Show(".پردازش اطلاعات با موفقیت انجام نشد" + ex.Message + Environment.NewLine + " .خطایی رخ داده است ", Global.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                }

                // This runs after success, failure or exception. It re-enables the panel and stops
                // the loading animation whichever way the call ended.
                panel.Enabled = true;
                Loading.Visible = false;
                timerLoading.Enabled = false;
                timerLoading.Stop();

            }
        }

        /// <summary>
        /// Exceptions are swallowed, so a failed poll only skips one tick and the timer keeps
        /// running.
        /// </summary>
        private void TimerNotification_Tick(object sender, EventArgs e)
        {
            try
            {
                GetNotification();
            }
            catch (Exception)
            {


            }
        }

        /// <summary>
        /// Polls only when Global.token is set. It counts three things in the review list: reviews
        /// whose created_at differs from updated_at (edited), reviews with read_status false
        /// (unread), and all reviews. It compares these counts with the snapshot kept in Global.
        /// Example: the stored counts are 2 unread and 5 total, and a new poll gives 3 and 6. The
        /// second block then plays the sound, shows a balloon with 6 and 3, and opens the
        /// Notification window.
        /// </summary>
        private void  GetNotification()
        {
            string strToken = Global.token;

            if (!String.IsNullOrEmpty(strToken))
            {

                Services.NotificationResult result = Services.CustomerService.GetNotification(strToken);

                if (result != null)
                {
                    // Any non-null result is stored, including a failed one. The else branch below
                    // and CmsOrders_Click therefore read the latest status.
                    Global.notificationResult = result;
                }

                // Status is compared as the string "true", not as a boolean.
                if (result.status == "true")
                {
                    Global.notificationResult = result;

                    //Edited Order
                    int EditCount = result.review.Where(x => x.created_at != x.updated_at).Count();
                    //UnRead Order
                    int unreadCount = result.review.Where(x => x.read_status == false).Count();
                    //All Order
                    int OrderNumbers = Global.notificationResult.review.Count;
                    cmsOrders.Text = "کل سفارشات  (" + OrderNumbers.ToString() + ")";

                    // Any difference, up or down, triggers the alert. If the edited count and the
                    // unread or total counts all change in one poll, both blocks run. The sound
                    // then plays twice, and the second balloon text is the one set last.
                    if ((Global.EditCount != EditCount))
                    {

                        Global.EditCount = EditCount;

                        string notificationsound = Services.GeneralService.GetConfigValue("notificationsound");
                        Services.GeneralService.PlayNotificationSound(notificationsound);
                        notifyIcon.BalloonTipText = "سفارش ویرایش شده وجود دارد. لطفا لیست سفارشات را بررسی کنید.";
                        notifyIcon.ShowBalloonTip(10000);

                        ShowNotificationWindows();
                    }


                    // The snapshot is updated before alerting, so the same counts do not alert
                    // again on later ticks.
                    if ((Global.unreadCount != unreadCount) || (Global.ordersCount != OrderNumbers))
                    {

                        Global.unreadCount = unreadCount;
                        Global.ordersCount = OrderNumbers;

                        string notificationsound = Services.GeneralService.GetConfigValue("notificationsound");
                        if (notificationsound != null)
                        Services.GeneralService.PlayNotificationSound(notificationsound);
                        notifyIcon.BalloonTipText = "  تعداد سفارشات امروز :    " + OrderNumbers.ToString() + Environment.NewLine + " سفارشات توجه نشده :  " + unreadCount.ToString();
                        notifyIcon.ShowBalloonTip(50000);
                        ShowNotificationWindows();
                    }
                }
                else
                {
                    if (Global.notificationResult != null && Global.notificationResult.review != null)
                    {
                        cmsOrders.Text = "لیست سفارشات  ( " + Global.notificationResult.review.Count.ToString() + " ) ";
                    }
                    else
                    {
                        cmsOrders.Text = "لیست سفارشات  ( 0 ) ";
                    }


                    if (result != null)
                    {
                        // Only this exact server message text opens the account window, through
                        // the menu item's click handler. Any other wording falls through.
                        if (result.status == "false" && result.message == "رستوران مورد نظر یافت نشد")
                        {
                            cmmsAnotherAccount.PerformClick();
                        }
                    }
                }

            }

        }

        /// <summary>
        /// Matches by the Form.Name string, not by runtime type. A form is found only when its Name
        /// equals the class's simple name, and the method returns on the first match.
        /// </summary>
        public bool IsFormOpen(Type formType)
        {
            foreach (Form form in Application.OpenForms)
                if (formType.Name == form.Name)
                    return true;

            return false;
        }

        /// <summary>
        /// When no matching form is open, a new Notification is created and the field is replaced.
        /// Otherwise the form in the field is reused and marked IsOpened. Setting TopMost to true
        /// and then back to false brings the window to the front without leaving it pinned above
        /// other windows. The grid is refreshed in both cases.
        /// </summary>
        private void ShowNotificationWindows()
        {
            try
            {
                if (!IsFormOpen(typeof(Notification)))
                {
                    notification = null;
                    notification = new Notification();
                    notification.TopMost = true;
                    notification.Show();
                    notification.Focus();
                    notification.TopMost = false;
                    notification.SetNotificationInDG(); 
                }
                else
                {
                    notification.IsOpened = true;
                    notification.TopMost = true;
                    notification.Show();
                    notification.Focus();
                    notification.TopMost = false;
                    notification.SetNotificationInDG();
                }
            }
            catch (Exception)
            {

                
            }
        }

        /// <summary>
        /// Acts only when a Notification instance has been created. Exceptions are swallowed.
        /// </summary>
        private void CloseNotificationWindows()
        {
            try
            {
                if (notification != null)
                {
                    notification.Dispose();
                    notification.Close();
                }
            }
            catch (Exception)
            {


            }
        }

        /// <summary>
        /// Same pattern as the notification close, for the settings window held in the setting
        /// field.
        /// </summary>
        private void CloseSettingWindows()
        {
            try
            {
                if (setting != null)
                {
                    setting.Dispose();
                    setting.Close();
                }
            }
            catch (Exception)
            {


            }
        }

        /// <summary>
        /// The designer wires this handler to both the user name and password boxes, so Enter in
        /// either one submits the login.
        /// </summary>
        private void Txt_UserName_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                btn_login.PerformClick();
        }      // press enter key in "Login Account" form by user name

        /// <summary>
        /// Opens the account window, or restores and brings forward the one already open. Setting
        /// WindowState to Normal un-minimizes it before it is focused.
        /// </summary>
        private void CmmsAnotherAccount_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsFormOpen(typeof(AnotherAccount)))
                {
                    anotherAccount = new AnotherAccount();
                    anotherAccount.WindowState = FormWindowState.Normal;
                    anotherAccount.Show();
                    anotherAccount.Focus();
                }
                else
                {
                    anotherAccount.WindowState = FormWindowState.Normal;
                    anotherAccount.TopMost = true;
                    anotherAccount.Show();
                    anotherAccount.Focus();
                    anotherAccount.TopMost = false;
                }

            }
            catch (Exception)
            {

            }
        }   // Login Account

        /// <summary>
        /// The timer ticks every 1000 ms. Ticks 1, 2 and 3 each add a dot to one label, and tick 4
        /// clears all three and resets the counter. Each label therefore holds at most one dot, and
        /// one cycle lasts four seconds.
        /// </summary>
        private void TimerLoading_Tick(object sender, EventArgs e)
        {
            try
            {
                loadingindex++;
                if (loadingindex <= 3)
                {
                    if (loadingindex == 1) lblloading1.Text += ".";
                    if (loadingindex == 2) lblLoading2.Text += ".";
                    if (loadingindex == 3) lblloading3.Text += ".";


                }
                else
                {
                    lblloading1.Text = ""; lblLoading2.Text = ""; lblloading3.Text = ""; loadingindex = 0;
                }
            }
            catch (Exception)
            {


            }
        }

        /// <summary>
        /// Shared by the exit menu item and the load failure path. The tray icon is hidden before
        /// Application.Exit so it does not stay in the notification area after the process ends.
        /// </summary>
        private void Exit(object sender, EventArgs e)
        {
            MessageBoxManager.Unregister();
            notifyIcon.Visible = false;
            Application.Exit();
        }    // For Exit Event

        /// <summary>
        /// Same name-based search as IsFormOpen, but it takes the form name as a string.
        /// </summary>
        private bool CheckOpened(string name)
        {
            FormCollection fc = Application.OpenForms;

            foreach (Form frm in fc)
            {
                if (frm.Name == name)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same open-or-reuse pattern as the other windows. WindowState is set before Show, so a
        /// minimized settings window comes back restored.
        /// </summary>
        private void Btn_Setting_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsFormOpen(typeof(Setting)))
                {
                    setting = new Setting();
                    setting.WindowState = FormWindowState.Normal;
                    setting.Show();
                    setting.Focus();
                }
                else
                {
                    setting.WindowState = FormWindowState.Normal;
                    setting.TopMost = true;
                    setting.Show(); 
                    setting.Focus();
                    setting.TopMost = false;
                }

            }
            catch (Exception)
            {

            }
        } // Setting Button

        /// <summary>
        /// The close is never cancelled, so closing the login window ends the whole application
        /// instead of leaving it in the tray.
        /// </summary>
        private void Start_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                MessageBoxManager.Unregister();
                notifyIcon.Visible = false;
                // Mono's Application.Exit raises FormClosing again without .NET's guard, so the
                // exit is not asked for a second time while it is under way.
                if (e.CloseReason != CloseReason.ApplicationExitCall)
                    Application.Exit();
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Runs only after the user confirms with OK. It deletes the stored login token, the
        /// authentication token and the saved user name and password. Then it opens the account
        /// window in both branches with ExitApplication set and the button text changed. These
        /// properties are set before Show.
        /// </summary>
        private void BtnExitFromAccount_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("آیا از حساب کاربری خود خارح می شوید؟", Global.AppTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                {

                    Services.AuthenticationService.DeleteAuthenticationLoginToken();
                    Services.AuthenticationService.DeleteAuthenticationToken();
                    Services.AuthenticationService.DeleteCurrentUserNamePassword();


                    if (!IsFormOpen(typeof(AnotherAccount)))
                    {
                        anotherAccount = new AnotherAccount();
                        anotherAccount.WindowState = FormWindowState.Normal;
                        anotherAccount.ExitApplication = true;
                        anotherAccount.ButtonText = "ورود";
                        anotherAccount.Show();
                        anotherAccount.Focus();
                    }
                    else
                    {
                        anotherAccount.ExitApplication = true;
                        anotherAccount.ButtonText = "ورود";
                        anotherAccount.WindowState = FormWindowState.Normal;
                        anotherAccount.TopMost = true;
                        anotherAccount.Show();
                        anotherAccount.Focus();
                        anotherAccount.TopMost = false;
                    }
                }
            }
            catch (Exception)
            {



            }
        }

        /// <summary>
        /// Right click already opens the strip through NotifyIcon.ContextMenuStrip. Left click
        /// opens it too, with its corner placed up and to the left of the pointer. Example: a
        /// cursor at (1800, 1050) places the strip at (1605, 887).
        /// </summary>
        private void NotifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    notifyIcon.ContextMenuStrip.Show(new System.Drawing.Point(Cursor.Position.X - 195, Cursor.Position.Y - 163));

                }
            }
            catch (Exception)
            {


            }

        }

             /// <summary>
             /// Hides the tray menu. The designer makes this item invisible.
             /// </summary>
             private void Btn_CloseContextMenuStrip_Click(object sender, EventArgs e)
        {
            try
            {
                notifyIcon.ContextMenuStrip.Hide();
            }
            catch
            {

            }
        }
      

        /// <summary>
        /// Opens the panel URL from the last stored notification result. Exceptions, including no
        /// result yet, are swallowed.
        /// </summary>
        private void Btn_EnterToPanel_Click(object sender, EventArgs e)
        {
            try
            {
                Services.GeneralService.OpenWebsitePanel(Global.notificationResult.url);

            }
            catch (Exception)
            {


            }
        }

        /// <summary>
        /// Opens the list only when a stored result has status "true" and its result field converts
        /// to a number above 0. For example, "4" sets the text to 4 and opens the window, while "0"
        /// shows the no-orders message and resets the text. A non-numeric result makes
        /// Convert.ToInt32 throw, which is caught here with no message shown.
        /// </summary>
        private void CmsOrders_Click(object sender, EventArgs e)
        {
            try
            {
                if (Global.notificationResult != null && Global.notificationResult.status == "true" && Global.notificationResult.result != null && Convert.ToInt32(Global.notificationResult.result) > 0)
                {
                    cmsOrders.Text = "لیست سفارشات  ( " + Global.notificationResult.result + " ) ";
                    ShowNotificationWindows();
                }
                else
                {
                    MessageBox.Show(".سفارش جدید وجود ندارد", Global.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmsOrders.Text = "لیست سفارشات  ( 0 ) ";
                }

            }
            catch (Exception)
            {


            }
            
        }

        /// <summary>
        /// The designer enables this timer at startup with a 250000 ms interval, so it fires even
        /// before login. GetDelays returns early when no token is stored.
        /// </summary>
        private void TimerDelays_Tick(object sender, EventArgs e)
        {
            try
            {
                GetDelays();
            }
            catch (Exception)
            {


            }

        }

        /// <summary>
        /// Reads the stored token through AuthenticationService on every call instead of using
        /// Global.token.
        /// </summary>
        private void GetDelays()
        {
            string token = Services.AuthenticationService.GetAuthenticationToken();
            if (!string.IsNullOrEmpty(token))
            {
                Services.NotificationResult notificationResult = Services.CustomerService.GetDelays(token);
                // A delays window opens only for a "true" status with a numeric result above zero.
                // Other results leave the previous window and field as they were.
                if (notificationResult.status == "true" && notificationResult.result != null && Convert.ToInt32(notificationResult.result) > 0)
                {
                    DelaysnotificationResult = notificationResult;
                    ShowDelaysWindows(DelaysnotificationResult);
                }
            }
        }

        /// <summary>
        /// The result is assigned before Show in both branches, so the window always gets the
        /// latest data. TopMost is set and then cleared to bring it forward.
        /// </summary>
        private void ShowDelaysWindows(Services.NotificationResult notificationResult)
        {
            try
            {
                if (!IsFormOpen(typeof(Delays)))
                {
                    delays = null;
                    delays = new Delays();
                    delays.notificationResult = notificationResult;
                    delays.TopMost = true;
                    delays.Show();
                    delays.Focus();
                    delays.TopMost = false;
                }
                else
                {
                    delays.notificationResult = notificationResult;
                    delays.TopMost = true;
                    delays.Show();
                    delays.Focus();
                    delays.TopMost = false;
                }

            }
            catch (Exception)
            {
            }

        }

        private void panel_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// This is the second login step. An empty code only shows the hint label. On success it
        /// resets the sound and interval settings, stores the token and credentials, loads the
        /// restaurant info, hides the form, starts polling and shows the tray icon. The timer keeps
        /// its designer interval of 60000 ms, which matches the "60" written below, and the first
        /// poll comes one interval later.
        /// </summary>
        private void btn_loginTwoStep_Click(object sender, EventArgs e)
        {
            string code = txt_TwoStepCode.Text;
            if (!string.IsNullOrEmpty(code))
            {
                try
                {
                    Services.LoginResult result = Services.CustomerService.TwoStepVerification(
                        code,EnteredUserName,EnteredPassword);
                    if (result.status)
                    {
                        // اگر ورود موفقیت آمیز بود در اینجا کدهای ورود به حساب کاربری را اضافه می کنیم
                        Services.GeneralService.SetConfigValue("notificationsound", "2.wav");
                        Services.GeneralService.SetConfigValue("sleepsec", "60");

                        // The rest of the login continues only when storing the token reports
                        // success. Otherwise the user gets a warning and the form stays on screen.
                        if (Services.AuthenticationService.SetAuthenticationToken(result.Authorization))
                        {
                            Services.AuthenticationService.SetCurrentUserNamePassword(EnteredUserName, EnteredPassword);
                            Services.AuthenticationService.SetAuthenticationLoginToken(result.Authorization);
                            Global.token = result.Authorization;
                            Global.RestaurantInfo = Services.CustomerService.RestaurantInfo(Global.token);

                            MessageBox.Show(".شما با موفقیت وارد حساب کاربری خود شدید" + Environment.NewLine + "از این پس با اجرای ویندوز برنامه به صورت اتوماتیک اجرا خواهد شد" + Environment.NewLine + ".و برنامه در قسمت پایین سمت راست کنار ساعت دردسترس می باشد", Global.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                            this.Visible = false;
                            timerNotification.Enabled = true;
                            timerNotification.Start();

                            notifyIcon.Visible = true;

                            Services.GeneralService.SetInStartUp();
                        }
                        else
                        {
                            MessageBox.Show(".پردازش اطلاعات انجام نشد" + Environment.NewLine + " .لطفا در یک زمان دیگر سعی نمائید", Global.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        }
                    }
                    else
                    {
                        MessageBox.Show(".ورود انجام نشد" + Environment.NewLine + "." + result.message, Global.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }

                }
                catch (Exception)
                {
                    MessageBox.Show(".خطایی اتفاق افتاده است، لطفا مجددا سعی نمائید", Global.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }



            }
            else { lbl_twoStepMessage.Visible = true; }
            // The same cleanup as the first step. It runs for an empty code, a success, a failure
            // or an exception.
            panel.Enabled = true;
            Loading.Visible = false;
            timerLoading.Enabled = false;
            timerLoading.Stop();
        }

        /// <summary>
        /// Pressing Enter in the code box submits the verification, the same as clicking the
        /// confirm button.
        /// </summary>
        private void txt_TwoStepCode_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                btn_loginTwoStep.PerformClick();
        }

        /// <summary>
        /// Creates a new About window on every click, without the reuse check used for the settings
        /// window.
        /// </summary>
        private void btn_About_Click(object sender, EventArgs e)
        {
            About abForm = new About();
            abForm.Show();
        }

        private void menuPeyk_Click(object sender, EventArgs e)
        {
            // Like About, each click opens a new courier window.
            Forms.CourierDriver courierDriver = new Forms.CourierDriver();
            courierDriver.Show();
        }

        #endregion Methods 



    }// End 'Start'
    #endregion
}
