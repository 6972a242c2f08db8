/*
 * Checks a user name and password with CustomerService.Login. On success it reveals a panel for
 * the verification code and sends the code with both credentials to
 * CustomerService.TwoStepVerification. The credentials accepted by the first step are kept in
 * fields so the second step can resend them. Only a successful second step saves settings, tokens
 * and restaurant info and marks the form as logged in. FormClosed reads that mark to decide
 * whether closing ends the program.
 */
using AlraTro.Services;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlraTro
{
    /// <summary>
    /// Logs in with another account in the same two steps as the Start form. On success the new
    /// account is stored and Global.token is set, so the Start form's polling goes on for it.
    /// </summary>
    public class AnotherAccount : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox txt_UserName;
        private TextBox txt_Password;
        private TextBox txt_TwoStepCode;
        private Button btn_login;
        private Button btn_loginTwoStep;
        private Label lbl_Message;
        private Label lbl_twoStepMessage;
        private Panel panel_twostep;
        /// <summary>
        /// These stay empty until Login succeeds, and the two-step call sends whatever they hold.
        /// </summary>
        private string EnteredUserName = string.Empty;
        private string EnteredPassword = string.Empty;
        /// <summary>
        /// Set only after a successful verification, so closing after a finished login never exits
        /// the program.
        /// </summary>
        private bool LoggedIn = false;

        /// <summary>
        /// When set, closing the window before a login has finished ends the program.
        /// </summary>
        public bool ExitApplication { get; set; } = false;
        /// <summary>
        /// Lets the caller relabel the first-step button.
        /// </summary>
        public string ButtonText { get { return btn_login.Text; } set { btn_login.Text = value; } }

        public AnotherAccount()
        {
            InitializeComponent();
        }

        private void Btn_login_Click(object sender, EventArgs e)
        {
            // Both fields are trimmed, so input of only spaces counts as empty. The message names
            // the first empty field, checking the user name before the password.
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
                lbl_Message.Text = string.Empty;
                // The credentials are copied only on success, so the second step sends exactly the
                // pair that Login accepted.
                LoginResult loginResult = CustomerService.Login(strUserName, strPassword);
                if (loginResult.status)
                {
                    EnteredUserName = strUserName;
                    EnteredPassword = strPassword;
                    // The panel is docked to fill and added first, so showing it covers the
                    // first-step controls.
                    panel_twostep.Visible = true;
                    txt_TwoStepCode.Select();
                }
                else
                {
                    MessageBox.Show(".ورود انجام نشد" + Environment.NewLine + "." + loginResult.message, Global.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
        }

        private void btn_loginTwoStep_Click(object sender, EventArgs e)
        {
            // The code is not trimmed. An empty code only shows the hint label and sends nothing.
            string code = txt_TwoStepCode.Text;
            if (string.IsNullOrEmpty(code))
            {
                lbl_twoStepMessage.Visible = true;
                return;
            }
            try
            {
                LoginResult result = CustomerService.TwoStepVerification(code, EnteredUserName, EnteredPassword);
                if (result.status)
                {
                    // Fixed values for notificationsound and sleepsec are written for the new
                    // account. Each SetConfigValue call reopens and saves the config file.
                    GeneralService.SetConfigValue("notificationsound", "2.wav");
                    GeneralService.SetConfigValue("sleepsec", "60");
                    // The same Authorization value is stored as both the authentication token and
                    // the login token, and is copied into Global.token for later calls.
                    AuthenticationService.SetAuthenticationToken(result.Authorization);
                    AuthenticationService.SetCurrentUserNamePassword(EnteredUserName, EnteredPassword);
                    AuthenticationService.SetAuthenticationLoginToken(result.Authorization);
                    Global.token = result.Authorization;
                    // Depends on Global.token being set on the line before.
                    Global.RestaurantInfo = CustomerService.RestaurantInfo(Global.token);
                    GeneralService.SetInStartUp();
                    // Set before Close because Close raises FormClosed, which reads this flag.
                    LoggedIn = true;
                    MessageBox.Show(".شما با موفقیت وارد حساب کاربری خود شدید", Global.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Close();
                }
                else
                {
                    MessageBox.Show(".ورود انجام نشد" + Environment.NewLine + "." + result.message, Global.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
            catch (Exception)
            {
                // Exceptions from the verification call and from any of the storing steps all end
                // here. LoggedIn stays false if the exception comes before it is set.
                MessageBox.Show(".خطایی اتفاق افتاده است، لطفا مجددا سعی نمائید", Global.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void Txt_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter in the code box clicks the verify button, and Enter in either credential box
            // clicks the login button.
            if (e.KeyCode == Keys.Return)
                (sender == txt_TwoStepCode ? btn_loginTwoStep : btn_login).PerformClick();
        }

        private void AnotherAccount_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The program exits only when the caller asked for it and no login finished.
            // MessageBoxManager.Unregister is called before Application.Exit.
            if (ExitApplication && !LoggedIn)
            {
                MessageBoxManager.Unregister();
                Application.Exit();
            }
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            txt_UserName = new TextBox();
            txt_Password = new TextBox();
            txt_TwoStepCode = new TextBox();
            btn_login = new Button();
            btn_loginTwoStep = new Button();
            lbl_Message = new Label();
            lbl_twoStepMessage = new Label();
            panel_twostep = new Panel();
            SuspendLayout();
            label1.Location = new Point(330, 40);
            label1.Size = new Size(90, 24);
            label1.Text = "نام کاربری : ";
            label2.Location = new Point(330, 80);
            label2.Size = new Size(90, 24);
            label2.Text = "کلمه عبور : ";
            txt_UserName.Location = new Point(90, 40);
            txt_UserName.Name = "txt_UserName";
            txt_UserName.Size = new Size(230, 27);
            txt_UserName.KeyUp += Txt_KeyUp;
            txt_Password.Location = new Point(90, 80);
            txt_Password.Name = "txt_Password";
            txt_Password.PasswordChar = '*';
            txt_Password.Size = new Size(230, 27);
            txt_Password.KeyUp += Txt_KeyUp;
            btn_login.Location = new Point(90, 125);
            btn_login.Name = "btn_login";
            btn_login.Size = new Size(230, 35);
            btn_login.Text = "ورود به حساب دیگر";
            btn_login.Click += Btn_login_Click;
            lbl_Message.ForeColor = Color.Red;
            lbl_Message.Location = new Point(40, 170);
            lbl_Message.Name = "lbl_Message";
            lbl_Message.Size = new Size(380, 24);
            label3.Location = new Point(330, 40);
            label3.Size = new Size(90, 24);
            label3.Text = "کد تائید :";
            txt_TwoStepCode.Location = new Point(90, 40);
            txt_TwoStepCode.Name = "txt_TwoStepCode";
            txt_TwoStepCode.Size = new Size(230, 27);
            txt_TwoStepCode.TextAlign = HorizontalAlignment.Center;
            txt_TwoStepCode.KeyUp += Txt_KeyUp;
            btn_loginTwoStep.Location = new Point(90, 85);
            btn_loginTwoStep.Name = "btn_loginTwoStep";
            btn_loginTwoStep.Size = new Size(230, 35);
            btn_loginTwoStep.Text = "تائید";
            btn_loginTwoStep.Click += btn_loginTwoStep_Click;
            lbl_twoStepMessage.ForeColor = Color.Red;
            lbl_twoStepMessage.Location = new Point(40, 130);
            lbl_twoStepMessage.Name = "lbl_twoStepMessage";
            lbl_twoStepMessage.Size = new Size(380, 24);
            lbl_twoStepMessage.Text = "لطفا کد تائید را وارد نمائید";
            lbl_twoStepMessage.Visible = false;
            panel_twostep.Controls.Add(label3);
            panel_twostep.Controls.Add(txt_TwoStepCode);
            panel_twostep.Controls.Add(btn_loginTwoStep);
            panel_twostep.Controls.Add(lbl_twoStepMessage);
            panel_twostep.Dock = DockStyle.Fill;
            panel_twostep.Name = "panel_twostep";
            panel_twostep.Visible = false;
            ClientSize = new Size(460, 220);
            Controls.Add(panel_twostep);
            Controls.Add(label1);
            Controls.Add(label2);
            Controls.Add(txt_UserName);
            Controls.Add(txt_Password);
            Controls.Add(btn_login);
            Controls.Add(lbl_Message);
            Font = new Font("Vazir FD", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "AnotherAccount";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = Global.AppTitle;
            FormClosed += AnotherAccount_FormClosed;
            ResumeLayout(false);
        }
    }
}
