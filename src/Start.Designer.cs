namespace AlraTro
{
    partial class Start
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Start));
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.timerNotification = new System.Windows.Forms.Timer(this.components);
            this.panel = new System.Windows.Forms.Panel();
            this.panel_twostep = new System.Windows.Forms.Panel();
            this.lbl_twoStepMessage = new System.Windows.Forms.Label();
            this.btn_loginTwoStep = new System.Windows.Forms.Button();
            this.txt_TwoStepCode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Loading = new System.Windows.Forms.Panel();
            this.lblloading3 = new System.Windows.Forms.Label();
            this.lblloading1 = new System.Windows.Forms.Label();
            this.lblLoading2 = new System.Windows.Forms.Label();
            this.lblLoading = new System.Windows.Forms.Label();
            this.lbl_Message = new System.Windows.Forms.Label();
            this.btn_login = new System.Windows.Forms.Button();
            this.txt_Password = new System.Windows.Forms.TextBox();
            this.txt_UserName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.timerLoading = new System.Windows.Forms.Timer(this.components);
            this.timerDelays = new System.Windows.Forms.Timer(this.components);
            this.cmsOrders = new System.Windows.Forms.ToolStripMenuItem();
            this.cmmsAnotherAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_EnterToPanel = new System.Windows.Forms.ToolStripMenuItem();
            this.btnExitFromAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.خروجToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_Setting = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPeyk = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_CloseContextMenuStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_About = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.panel.SuspendLayout();
            this.panel_twostep.SuspendLayout();
            this.Loading.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon
            // 
            this.notifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon.BalloonTipTitle = Global.AppTitle;
            this.notifyIcon.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = Global.AppTitle;
            this.notifyIcon.BalloonTipClicked += new System.EventHandler(this.NotifyIcon_BalloonTipClicked);
            this.notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.NotifyIcon_MouseClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("Vazir FD", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsOrders,
            this.cmmsAnotherAccount,
            this.toolStripSeparator2,
            this.btn_EnterToPanel,
            this.btnExitFromAccount,
            this.خروجToolStripMenuItem,
            this.toolStripSeparator3,
            this.btn_Setting,
            this.menuPeyk,
            this.btn_CloseContextMenuStrip,
            this.btn_About});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.contextMenuStrip1.Size = new System.Drawing.Size(194, 254);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(190, 6);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(190, 6);
            // 
            // timerNotification
            // 
            this.timerNotification.Interval = 60000;
            this.timerNotification.Tick += new System.EventHandler(this.TimerNotification_Tick);
            // 
            // panel
            // 
            this.panel.Controls.Add(this.panel_twostep);
            this.panel.Controls.Add(this.Loading);
            this.panel.Controls.Add(this.lbl_Message);
            this.panel.Controls.Add(this.btn_login);
            this.panel.Controls.Add(this.txt_Password);
            this.panel.Controls.Add(this.txt_UserName);
            this.panel.Controls.Add(this.label2);
            this.panel.Controls.Add(this.label1);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Font = new System.Drawing.Font("Vazir FD", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel.Name = "panel";
            this.panel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panel.Size = new System.Drawing.Size(507, 376);
            this.panel.TabIndex = 1;
            this.panel.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
            // 
            // panel_twostep
            // 
            this.panel_twostep.Controls.Add(this.lbl_twoStepMessage);
            this.panel_twostep.Controls.Add(this.btn_loginTwoStep);
            this.panel_twostep.Controls.Add(this.txt_TwoStepCode);
            this.panel_twostep.Controls.Add(this.label3);
            this.panel_twostep.Location = new System.Drawing.Point(107, 284);
            this.panel_twostep.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_twostep.Name = "panel_twostep";
            this.panel_twostep.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panel_twostep.Size = new System.Drawing.Size(185, 91);
            this.panel_twostep.TabIndex = 7;
            this.panel_twostep.Visible = false;
            // 
            // lbl_twoStepMessage
            // 
            this.lbl_twoStepMessage.AutoSize = true;
            this.lbl_twoStepMessage.BackColor = System.Drawing.Color.Transparent;
            this.lbl_twoStepMessage.ForeColor = System.Drawing.Color.Red;
            this.lbl_twoStepMessage.Location = new System.Drawing.Point(134, 91);
            this.lbl_twoStepMessage.Name = "lbl_twoStepMessage";
            this.lbl_twoStepMessage.Size = new System.Drawing.Size(141, 20);
            this.lbl_twoStepMessage.TabIndex = 8;
            this.lbl_twoStepMessage.Text = "لطفا کد تائید را وارد نمائید";
            this.lbl_twoStepMessage.Visible = false;
            // 
            // btn_loginTwoStep
            // 
            this.btn_loginTwoStep.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_loginTwoStep.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btn_loginTwoStep.Location = new System.Drawing.Point(108, 185);
            this.btn_loginTwoStep.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_loginTwoStep.Name = "btn_loginTwoStep";
            this.btn_loginTwoStep.Size = new System.Drawing.Size(250, 36);
            this.btn_loginTwoStep.TabIndex = 7;
            this.btn_loginTwoStep.Text = "تائید";
            this.btn_loginTwoStep.UseVisualStyleBackColor = true;
            this.btn_loginTwoStep.Click += new System.EventHandler(this.btn_loginTwoStep_Click);
            // 
            // txt_TwoStepCode
            // 
            this.txt_TwoStepCode.BackColor = System.Drawing.Color.White;
            this.txt_TwoStepCode.Location = new System.Drawing.Point(108, 136);
            this.txt_TwoStepCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_TwoStepCode.Name = "txt_TwoStepCode";
            this.txt_TwoStepCode.Size = new System.Drawing.Size(249, 28);
            this.txt_TwoStepCode.TabIndex = 6;
            this.txt_TwoStepCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_TwoStepCode.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_TwoStepCode_KeyUp);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label3.Location = new System.Drawing.Point(364, 143);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 20);
            this.label3.TabIndex = 5;
            this.label3.Text = "کد تائید :";
            // 
            // Loading
            // 
            this.Loading.Controls.Add(this.lblloading3);
            this.Loading.Controls.Add(this.lblloading1);
            this.Loading.Controls.Add(this.lblLoading2);
            this.Loading.Controls.Add(this.lblLoading);
            this.Loading.Location = new System.Drawing.Point(0, 284);
            this.Loading.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Loading.Name = "Loading";
            this.Loading.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Loading.Size = new System.Drawing.Size(100, 91);
            this.Loading.TabIndex = 6;
            this.Loading.Visible = false;
            // 
            // lblloading3
            // 
            this.lblloading3.AutoSize = true;
            this.lblloading3.BackColor = System.Drawing.Color.Transparent;
            this.lblloading3.Location = new System.Drawing.Point(134, 164);
            this.lblloading3.Name = "lblloading3";
            this.lblloading3.Size = new System.Drawing.Size(0, 20);
            this.lblloading3.TabIndex = 3;
            // 
            // lblloading1
            // 
            this.lblloading1.AutoSize = true;
            this.lblloading1.BackColor = System.Drawing.Color.Transparent;
            this.lblloading1.Location = new System.Drawing.Point(162, 165);
            this.lblloading1.Name = "lblloading1";
            this.lblloading1.Size = new System.Drawing.Size(0, 20);
            this.lblloading1.TabIndex = 2;
            // 
            // lblLoading2
            // 
            this.lblLoading2.AutoSize = true;
            this.lblLoading2.BackColor = System.Drawing.Color.Transparent;
            this.lblLoading2.Location = new System.Drawing.Point(149, 164);
            this.lblLoading2.Name = "lblLoading2";
            this.lblLoading2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblLoading2.Size = new System.Drawing.Size(0, 20);
            this.lblLoading2.TabIndex = 1;
            // 
            // lblLoading
            // 
            this.lblLoading.AutoSize = true;
            this.lblLoading.BackColor = System.Drawing.Color.Transparent;
            this.lblLoading.Location = new System.Drawing.Point(231, 168);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(98, 20);
            this.lblLoading.TabIndex = 0;
            this.lblLoading.Text = "لطفا منتظر بمانید";
            // 
            // lbl_Message
            // 
            this.lbl_Message.AutoSize = true;
            this.lbl_Message.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Message.ForeColor = System.Drawing.Color.Red;
            this.lbl_Message.Location = new System.Drawing.Point(233, 29);
            this.lbl_Message.Name = "lbl_Message";
            this.lbl_Message.Size = new System.Drawing.Size(0, 20);
            this.lbl_Message.TabIndex = 5;
            // 
            // btn_login
            // 
            this.btn_login.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_login.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btn_login.Location = new System.Drawing.Point(103, 183);
            this.btn_login.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_login.Name = "btn_login";
            this.btn_login.Size = new System.Drawing.Size(183, 37);
            this.btn_login.TabIndex = 4;
            this.btn_login.Text = "ورود";
            this.btn_login.UseVisualStyleBackColor = true;
            this.btn_login.Click += new System.EventHandler(this.Btn_login_Click);
            // 
            // txt_Password
            // 
            this.txt_Password.BackColor = System.Drawing.Color.White;
            this.txt_Password.Location = new System.Drawing.Point(76, 137);
            this.txt_Password.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_Password.Name = "txt_Password";
            this.txt_Password.PasswordChar = '*';
            this.txt_Password.Size = new System.Drawing.Size(249, 28);
            this.txt_Password.TabIndex = 3;
            this.txt_Password.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_Password.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Txt_UserName_KeyUp);
            // 
            // txt_UserName
            // 
            this.txt_UserName.BackColor = System.Drawing.Color.White;
            this.txt_UserName.Location = new System.Drawing.Point(76, 87);
            this.txt_UserName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_UserName.Name = "txt_UserName";
            this.txt_UserName.Size = new System.Drawing.Size(249, 28);
            this.txt_UserName.TabIndex = 2;
            this.txt_UserName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_UserName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Txt_UserName_KeyUp);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label2.Location = new System.Drawing.Point(340, 144);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "کلمه عبور : ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label1.Location = new System.Drawing.Point(340, 89);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "نام کاربری : ";
            // 
            // timerLoading
            // 
            this.timerLoading.Interval = 1000;
            this.timerLoading.Tick += new System.EventHandler(this.TimerLoading_Tick);
            // 
            // timerDelays
            // 
            this.timerDelays.Enabled = true;
            this.timerDelays.Interval = 250000;
            this.timerDelays.Tick += new System.EventHandler(this.TimerDelays_Tick);
            // 
            // cmsOrders
            // 
            this.cmsOrders.Image = ((System.Drawing.Image)(resources.GetObject("cmsOrders.Image")));
            this.cmsOrders.Name = "cmsOrders";
            this.cmsOrders.Size = new System.Drawing.Size(193, 24);
            this.cmsOrders.Text = " لیست سفارشات ( 0 )";
            this.cmsOrders.Click += new System.EventHandler(this.CmsOrders_Click);
            // 
            // cmmsAnotherAccount
            // 
            this.cmmsAnotherAccount.Image = ((System.Drawing.Image)(resources.GetObject("cmmsAnotherAccount.Image")));
            this.cmmsAnotherAccount.Name = "cmmsAnotherAccount";
            this.cmmsAnotherAccount.Size = new System.Drawing.Size(193, 24);
            this.cmmsAnotherAccount.Text = "حساب جدید";
            this.cmmsAnotherAccount.Visible = false;
            this.cmmsAnotherAccount.Click += new System.EventHandler(this.CmmsAnotherAccount_Click);
            // 
            // btn_EnterToPanel
            // 
            this.btn_EnterToPanel.Image = ((System.Drawing.Image)(resources.GetObject("btn_EnterToPanel.Image")));
            this.btn_EnterToPanel.Name = "btn_EnterToPanel";
            this.btn_EnterToPanel.Size = new System.Drawing.Size(193, 24);
            this.btn_EnterToPanel.Text = "ورود به پنل کاربری";
            this.btn_EnterToPanel.Click += new System.EventHandler(this.Btn_EnterToPanel_Click);
            // 
            // btnExitFromAccount
            // 
            this.btnExitFromAccount.Image = ((System.Drawing.Image)(resources.GetObject("btnExitFromAccount.Image")));
            this.btnExitFromAccount.Name = "btnExitFromAccount";
            this.btnExitFromAccount.Size = new System.Drawing.Size(193, 24);
            this.btnExitFromAccount.Text = "خروج از حساب کاربری";
            this.btnExitFromAccount.Click += new System.EventHandler(this.BtnExitFromAccount_Click);
            // 
            // خروجToolStripMenuItem
            // 
            this.خروجToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("خروجToolStripMenuItem.Image")));
            this.خروجToolStripMenuItem.Name = "خروجToolStripMenuItem";
            this.خروجToolStripMenuItem.Size = new System.Drawing.Size(193, 24);
            this.خروجToolStripMenuItem.Text = "خروج از برنامه";
            this.خروجToolStripMenuItem.Click += new System.EventHandler(this.Exit);
            // 
            // btn_Setting
            // 
            this.btn_Setting.Image = ((System.Drawing.Image)(resources.GetObject("btn_Setting.Image")));
            this.btn_Setting.Name = "btn_Setting";
            this.btn_Setting.Size = new System.Drawing.Size(193, 24);
            this.btn_Setting.Text = "تنظیمات";
            this.btn_Setting.Click += new System.EventHandler(this.Btn_Setting_Click);
            // 
            // menuPeyk
            // 
            this.menuPeyk.Image = global::AlraTro.Properties.Resources.delivery_man_small;
            this.menuPeyk.Name = "menuPeyk";
            this.menuPeyk.Size = new System.Drawing.Size(193, 24);
            this.menuPeyk.Text = "پیک های رستوران";
            this.menuPeyk.Click += new System.EventHandler(this.menuPeyk_Click);
            // 
            // btn_CloseContextMenuStrip
            // 
            this.btn_CloseContextMenuStrip.Image = ((System.Drawing.Image)(resources.GetObject("btn_CloseContextMenuStrip.Image")));
            this.btn_CloseContextMenuStrip.Name = "btn_CloseContextMenuStrip";
            this.btn_CloseContextMenuStrip.Size = new System.Drawing.Size(193, 24);
            this.btn_CloseContextMenuStrip.Text = "عدم نمایش منو";
            this.btn_CloseContextMenuStrip.Visible = false;
            this.btn_CloseContextMenuStrip.Click += new System.EventHandler(this.Btn_CloseContextMenuStrip_Click);
            // 
            // btn_About
            // 
            this.btn_About.Image = ((System.Drawing.Image)(resources.GetObject("btn_About.Image")));
            this.btn_About.Name = "btn_About";
            this.btn_About.Size = new System.Drawing.Size(193, 24);
            this.btn_About.Text = "درباره برنامه";
            this.btn_About.Click += new System.EventHandler(this.btn_About_Click);
            // 
            // Start
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(507, 376);
            this.Controls.Add(this.panel);
            this.Font = new System.Drawing.Font("Vazir FD", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximumSize = new System.Drawing.Size(523, 415);
            this.MinimumSize = new System.Drawing.Size(523, 415);
            this.Name = "Start";
            this.Opacity = 0D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Global.AppTitle;
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Start_FormClosing);
            this.Load += new System.EventHandler(this.Start_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.panel_twostep.ResumeLayout(false);
            this.panel_twostep.PerformLayout();
            this.Loading.ResumeLayout(false);
            this.Loading.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
