namespace AlraTro
{
    partial class Setting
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Setting));
            this.panel = new System.Windows.Forms.Panel();
            this.btnCloseRestaurant = new System.Windows.Forms.Button();
            this.btnOpenRestaurant = new System.Windows.Forms.Button();
            this.lbl_OpenCloseRestaurant = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txt_PrinterService_Number3 = new System.Windows.Forms.TextBox();
            this.btn_RemovePrinterService3 = new System.Windows.Forms.Button();
            this.link_PrinterService3 = new System.Windows.Forms.LinkLabel();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_PrinterService_Number2 = new System.Windows.Forms.TextBox();
            this.btn_RemovePrinterService2 = new System.Windows.Forms.Button();
            this.link_PrinterService2 = new System.Windows.Forms.LinkLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_PrinterService_Number = new System.Windows.Forms.TextBox();
            this.txt_PrinterKitch_Number = new System.Windows.Forms.TextBox();
            this.txt_PrinterCash_Number = new System.Windows.Forms.TextBox();
            this.btn_RemovePrinterService = new System.Windows.Forms.Button();
            this.btn_RemovePrinterKitch = new System.Windows.Forms.Button();
            this.btn_RemovePrinterCash = new System.Windows.Forms.Button();
            this.link_PrinterService = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.link_PrinterKitch = new System.Windows.Forms.LinkLabel();
            this.link_PrinterCash = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cb_seebutton = new System.Windows.Forms.CheckBox();
            this.cb_priceoninvoice = new System.Windows.Forms.CheckBox();
            this.cb_deliverymodule = new System.Windows.Forms.CheckBox();
            this.cb_PrinterPreview = new System.Windows.Forms.CheckBox();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.gb_orders = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtSleep = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.gb_Sound = new System.Windows.Forms.GroupBox();
            this.rb_Silent = new System.Windows.Forms.RadioButton();
            this.pb_Question = new System.Windows.Forms.PictureBox();
            this.pb_Exclamation = new System.Windows.Forms.PictureBox();
            this.pb_Asterisk = new System.Windows.Forms.PictureBox();
            this.pb_Beep = new System.Windows.Forms.PictureBox();
            this.pb_Hand = new System.Windows.Forms.PictureBox();
            this.rb_Question = new System.Windows.Forms.RadioButton();
            this.rb_Exclamation = new System.Windows.Forms.RadioButton();
            this.rb_Asterisk = new System.Windows.Forms.RadioButton();
            this.rb_Beep = new System.Windows.Forms.RadioButton();
            this.rb_Hand = new System.Windows.Forms.RadioButton();
            this.cb_deliveryprice = new System.Windows.Forms.CheckBox();
            this.panel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gb_orders.SuspendLayout();
            this.gb_Sound.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Question)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Exclamation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Asterisk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Beep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Hand)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel.Controls.Add(this.btnCloseRestaurant);
            this.panel.Controls.Add(this.btnOpenRestaurant);
            this.panel.Controls.Add(this.lbl_OpenCloseRestaurant);
            this.panel.Controls.Add(this.label4);
            this.panel.Controls.Add(this.groupBox2);
            this.panel.Controls.Add(this.groupBox1);
            this.panel.Controls.Add(this.btn_Cancel);
            this.panel.Controls.Add(this.btn_Ok);
            this.panel.Controls.Add(this.gb_orders);
            this.panel.Controls.Add(this.gb_Sound);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel.Name = "panel";
            this.panel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panel.Size = new System.Drawing.Size(836, 662);
            this.panel.TabIndex = 0;
            // 
            // btnCloseRestaurant
            // 
            this.btnCloseRestaurant.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCloseRestaurant.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCloseRestaurant.Location = new System.Drawing.Point(493, 611);
            this.btnCloseRestaurant.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCloseRestaurant.Name = "btnCloseRestaurant";
            this.btnCloseRestaurant.Size = new System.Drawing.Size(54, 35);
            this.btnCloseRestaurant.TabIndex = 8;
            this.btnCloseRestaurant.Text = "بسته";
            this.btnCloseRestaurant.UseVisualStyleBackColor = true;
            this.btnCloseRestaurant.Click += new System.EventHandler(this.btnCloseRestaurant_Click);
            // 
            // btnOpenRestaurant
            // 
            this.btnOpenRestaurant.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenRestaurant.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOpenRestaurant.Location = new System.Drawing.Point(554, 611);
            this.btnOpenRestaurant.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOpenRestaurant.Name = "btnOpenRestaurant";
            this.btnOpenRestaurant.Size = new System.Drawing.Size(54, 35);
            this.btnOpenRestaurant.TabIndex = 6;
            this.btnOpenRestaurant.Text = "باز";
            this.btnOpenRestaurant.UseVisualStyleBackColor = true;
            this.btnOpenRestaurant.Click += new System.EventHandler(this.btnOpenRestaurant_Click);
            // 
            // lbl_OpenCloseRestaurant
            // 
            this.lbl_OpenCloseRestaurant.AutoSize = true;
            this.lbl_OpenCloseRestaurant.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_OpenCloseRestaurant.Font = new System.Drawing.Font("Vazir FD", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_OpenCloseRestaurant.ForeColor = System.Drawing.Color.Green;
            this.lbl_OpenCloseRestaurant.Location = new System.Drawing.Point(640, 619);
            this.lbl_OpenCloseRestaurant.Name = "lbl_OpenCloseRestaurant";
            this.lbl_OpenCloseRestaurant.Size = new System.Drawing.Size(55, 23);
            this.lbl_OpenCloseRestaurant.TabIndex = 7;
            this.lbl_OpenCloseRestaurant.Text = "باز است";
            this.lbl_OpenCloseRestaurant.Click += new System.EventHandler(this.lbl_OpenCloseRestaurant_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(720, 622);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 18);
            this.label4.TabIndex = 6;
            this.label4.Text = "وضعیت رستوران :";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.txt_PrinterService_Number3);
            this.groupBox2.Controls.Add(this.btn_RemovePrinterService3);
            this.groupBox2.Controls.Add(this.link_PrinterService3);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.txt_PrinterService_Number2);
            this.groupBox2.Controls.Add(this.btn_RemovePrinterService2);
            this.groupBox2.Controls.Add(this.link_PrinterService2);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txt_PrinterService_Number);
            this.groupBox2.Controls.Add(this.txt_PrinterKitch_Number);
            this.groupBox2.Controls.Add(this.txt_PrinterCash_Number);
            this.groupBox2.Controls.Add(this.btn_RemovePrinterService);
            this.groupBox2.Controls.Add(this.btn_RemovePrinterKitch);
            this.groupBox2.Controls.Add(this.btn_RemovePrinterCash);
            this.groupBox2.Controls.Add(this.link_PrinterService);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.link_PrinterKitch);
            this.groupBox2.Controls.Add(this.link_PrinterCash);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(12, 288);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(535, 298);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "چاپگرها";
            // 
            // txt_PrinterService_Number3
            // 
            this.txt_PrinterService_Number3.Location = new System.Drawing.Point(358, 252);
            this.txt_PrinterService_Number3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_PrinterService_Number3.Name = "txt_PrinterService_Number3";
            this.txt_PrinterService_Number3.Size = new System.Drawing.Size(39, 26);
            this.txt_PrinterService_Number3.TabIndex = 13;
            this.txt_PrinterService_Number3.Text = "0";
            this.txt_PrinterService_Number3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btn_RemovePrinterService3
            // 
            this.btn_RemovePrinterService3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_RemovePrinterService3.BackgroundImage")));
            this.btn_RemovePrinterService3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_RemovePrinterService3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_RemovePrinterService3.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_RemovePrinterService3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_RemovePrinterService3.Location = new System.Drawing.Point(23, 241);
            this.btn_RemovePrinterService3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_RemovePrinterService3.Name = "btn_RemovePrinterService3";
            this.btn_RemovePrinterService3.Size = new System.Drawing.Size(46, 43);
            this.btn_RemovePrinterService3.TabIndex = 16;
            this.btn_RemovePrinterService3.UseVisualStyleBackColor = true;
            this.btn_RemovePrinterService3.Visible = false;
            this.btn_RemovePrinterService3.Click += new System.EventHandler(this.btn_RemovePrinterService3_Click);
            // 
            // link_PrinterService3
            // 
            this.link_PrinterService3.AutoSize = true;
            this.link_PrinterService3.Location = new System.Drawing.Point(99, 260);
            this.link_PrinterService3.Name = "link_PrinterService3";
            this.link_PrinterService3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.link_PrinterService3.Size = new System.Drawing.Size(90, 18);
            this.link_PrinterService3.TabIndex = 15;
            this.link_PrinterService3.TabStop = true;
            this.link_PrinterService3.Text = "تنظیم نشده است";
            this.link_PrinterService3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_PrinterService3_LinkClicked);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(446, 252);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(78, 18);
            this.label6.TabIndex = 14;
            this.label6.Text = "آماده سازی ۳ :";
            // 
            // txt_PrinterService_Number2
            // 
            this.txt_PrinterService_Number2.Location = new System.Drawing.Point(357, 206);
            this.txt_PrinterService_Number2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_PrinterService_Number2.Name = "txt_PrinterService_Number2";
            this.txt_PrinterService_Number2.Size = new System.Drawing.Size(39, 26);
            this.txt_PrinterService_Number2.TabIndex = 9;
            this.txt_PrinterService_Number2.Text = "0";
            this.txt_PrinterService_Number2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btn_RemovePrinterService2
            // 
            this.btn_RemovePrinterService2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_RemovePrinterService2.BackgroundImage")));
            this.btn_RemovePrinterService2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_RemovePrinterService2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_RemovePrinterService2.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_RemovePrinterService2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_RemovePrinterService2.Location = new System.Drawing.Point(22, 190);
            this.btn_RemovePrinterService2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_RemovePrinterService2.Name = "btn_RemovePrinterService2";
            this.btn_RemovePrinterService2.Size = new System.Drawing.Size(46, 43);
            this.btn_RemovePrinterService2.TabIndex = 12;
            this.btn_RemovePrinterService2.UseVisualStyleBackColor = true;
            this.btn_RemovePrinterService2.Visible = false;
            this.btn_RemovePrinterService2.Click += new System.EventHandler(this.btn_RemovePrinterService2_Click);
            // 
            // link_PrinterService2
            // 
            this.link_PrinterService2.AutoSize = true;
            this.link_PrinterService2.Location = new System.Drawing.Point(100, 209);
            this.link_PrinterService2.Name = "link_PrinterService2";
            this.link_PrinterService2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.link_PrinterService2.Size = new System.Drawing.Size(90, 18);
            this.link_PrinterService2.TabIndex = 11;
            this.link_PrinterService2.TabStop = true;
            this.link_PrinterService2.Text = "تنظیم نشده است";
            this.link_PrinterService2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_PrinterService2_LinkClicked);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(448, 206);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 18);
            this.label5.TabIndex = 10;
            this.label5.Text = "آماده سازی 2 :";
            // 
            // txt_PrinterService_Number
            // 
            this.txt_PrinterService_Number.Location = new System.Drawing.Point(357, 155);
            this.txt_PrinterService_Number.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_PrinterService_Number.Name = "txt_PrinterService_Number";
            this.txt_PrinterService_Number.Size = new System.Drawing.Size(39, 26);
            this.txt_PrinterService_Number.TabIndex = 2;
            this.txt_PrinterService_Number.Text = "0";
            this.txt_PrinterService_Number.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_PrinterService_Number.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_PrinterCash_Number_KeyPress);
            // 
            // txt_PrinterKitch_Number
            // 
            this.txt_PrinterKitch_Number.Location = new System.Drawing.Point(358, 89);
            this.txt_PrinterKitch_Number.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_PrinterKitch_Number.Name = "txt_PrinterKitch_Number";
            this.txt_PrinterKitch_Number.Size = new System.Drawing.Size(39, 26);
            this.txt_PrinterKitch_Number.TabIndex = 1;
            this.txt_PrinterKitch_Number.Text = "0";
            this.txt_PrinterKitch_Number.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_PrinterKitch_Number.TextChanged += new System.EventHandler(this.txt_PrinterKitch_Number_TextChanged);
            this.txt_PrinterKitch_Number.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_PrinterCash_Number_KeyPress);
            // 
            // txt_PrinterCash_Number
            // 
            this.txt_PrinterCash_Number.Location = new System.Drawing.Point(357, 27);
            this.txt_PrinterCash_Number.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_PrinterCash_Number.Name = "txt_PrinterCash_Number";
            this.txt_PrinterCash_Number.Size = new System.Drawing.Size(39, 26);
            this.txt_PrinterCash_Number.TabIndex = 0;
            this.txt_PrinterCash_Number.Text = "0";
            this.txt_PrinterCash_Number.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_PrinterCash_Number.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_PrinterCash_Number_KeyPress);
            // 
            // btn_RemovePrinterService
            // 
            this.btn_RemovePrinterService.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_RemovePrinterService.BackgroundImage")));
            this.btn_RemovePrinterService.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_RemovePrinterService.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_RemovePrinterService.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_RemovePrinterService.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_RemovePrinterService.Location = new System.Drawing.Point(22, 139);
            this.btn_RemovePrinterService.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_RemovePrinterService.Name = "btn_RemovePrinterService";
            this.btn_RemovePrinterService.Size = new System.Drawing.Size(46, 43);
            this.btn_RemovePrinterService.TabIndex = 7;
            this.btn_RemovePrinterService.UseVisualStyleBackColor = true;
            this.btn_RemovePrinterService.Visible = false;
            this.btn_RemovePrinterService.Click += new System.EventHandler(this.btn_RemovePrinterService_Click);
            // 
            // btn_RemovePrinterKitch
            // 
            this.btn_RemovePrinterKitch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_RemovePrinterKitch.BackgroundImage")));
            this.btn_RemovePrinterKitch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_RemovePrinterKitch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_RemovePrinterKitch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_RemovePrinterKitch.Location = new System.Drawing.Point(23, 78);
            this.btn_RemovePrinterKitch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_RemovePrinterKitch.Name = "btn_RemovePrinterKitch";
            this.btn_RemovePrinterKitch.Size = new System.Drawing.Size(47, 42);
            this.btn_RemovePrinterKitch.TabIndex = 6;
            this.btn_RemovePrinterKitch.UseVisualStyleBackColor = true;
            this.btn_RemovePrinterKitch.Visible = false;
            this.btn_RemovePrinterKitch.Click += new System.EventHandler(this.btn_RemovePrinterKitch_Click);
            // 
            // btn_RemovePrinterCash
            // 
            this.btn_RemovePrinterCash.BackColor = System.Drawing.Color.Transparent;
            this.btn_RemovePrinterCash.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_RemovePrinterCash.BackgroundImage")));
            this.btn_RemovePrinterCash.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_RemovePrinterCash.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_RemovePrinterCash.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_RemovePrinterCash.Location = new System.Drawing.Point(22, 27);
            this.btn_RemovePrinterCash.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_RemovePrinterCash.Name = "btn_RemovePrinterCash";
            this.btn_RemovePrinterCash.Size = new System.Drawing.Size(47, 43);
            this.btn_RemovePrinterCash.TabIndex = 5;
            this.btn_RemovePrinterCash.UseVisualStyleBackColor = false;
            this.btn_RemovePrinterCash.Visible = false;
            this.btn_RemovePrinterCash.Click += new System.EventHandler(this.btn_RemovePrinterCash_Click);
            // 
            // link_PrinterService
            // 
            this.link_PrinterService.AutoSize = true;
            this.link_PrinterService.Location = new System.Drawing.Point(98, 158);
            this.link_PrinterService.Name = "link_PrinterService";
            this.link_PrinterService.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.link_PrinterService.Size = new System.Drawing.Size(90, 18);
            this.link_PrinterService.TabIndex = 5;
            this.link_PrinterService.TabStop = true;
            this.link_PrinterService.Text = "تنظیم نشده است";
            this.link_PrinterService.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_PrinterService_LinkClicked);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(451, 155);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 18);
            this.label3.TabIndex = 4;
            this.label3.Text = "آماده سازی ۱ :";
            // 
            // link_PrinterKitch
            // 
            this.link_PrinterKitch.AutoSize = true;
            this.link_PrinterKitch.Location = new System.Drawing.Point(100, 94);
            this.link_PrinterKitch.Name = "link_PrinterKitch";
            this.link_PrinterKitch.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.link_PrinterKitch.Size = new System.Drawing.Size(90, 18);
            this.link_PrinterKitch.TabIndex = 4;
            this.link_PrinterKitch.TabStop = true;
            this.link_PrinterKitch.Text = "تنظیم نشده است";
            this.link_PrinterKitch.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_PrinterKitchen_LinkClicked);
            // 
            // link_PrinterCash
            // 
            this.link_PrinterCash.AutoSize = true;
            this.link_PrinterCash.Location = new System.Drawing.Point(99, 38);
            this.link_PrinterCash.Name = "link_PrinterCash";
            this.link_PrinterCash.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.link_PrinterCash.Size = new System.Drawing.Size(90, 18);
            this.link_PrinterCash.TabIndex = 3;
            this.link_PrinterCash.TabStop = true;
            this.link_PrinterCash.Text = "تنظیم نشده است";
            this.link_PrinterCash.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_PrinterCash_LinkClicked);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(470, 89);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 18);
            this.label2.TabIndex = 1;
            this.label2.Text = "آشپزخانه :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(478, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "صندوق :";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.cb_deliveryprice);
            this.groupBox1.Controls.Add(this.cb_seebutton);
            this.groupBox1.Controls.Add(this.cb_priceoninvoice);
            this.groupBox1.Controls.Add(this.cb_deliverymodule);
            this.groupBox1.Controls.Add(this.cb_PrinterPreview);
            this.groupBox1.Location = new System.Drawing.Point(12, 158);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(535, 122);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // cb_seebutton
            // 
            this.cb_seebutton.AutoSize = true;
            this.cb_seebutton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cb_seebutton.Location = new System.Drawing.Point(214, 83);
            this.cb_seebutton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb_seebutton.Name = "cb_seebutton";
            this.cb_seebutton.Size = new System.Drawing.Size(162, 22);
            this.cb_seebutton.TabIndex = 11;
            this.cb_seebutton.Text = "فعال بودن دکمه متوجه شدم";
            this.cb_seebutton.UseVisualStyleBackColor = true;
            // 
            // cb_priceoninvoice
            // 
            this.cb_priceoninvoice.AutoSize = true;
            this.cb_priceoninvoice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cb_priceoninvoice.Location = new System.Drawing.Point(388, 27);
            this.cb_priceoninvoice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb_priceoninvoice.Name = "cb_priceoninvoice";
            this.cb_priceoninvoice.Size = new System.Drawing.Size(133, 22);
            this.cb_priceoninvoice.TabIndex = 10;
            this.cb_priceoninvoice.Text = "چاپ قیمت روی فاکتور";
            this.cb_priceoninvoice.UseVisualStyleBackColor = true;
            // 
            // cb_deliverymodule
            // 
            this.cb_deliverymodule.AutoSize = true;
            this.cb_deliverymodule.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cb_deliverymodule.Location = new System.Drawing.Point(23, 83);
            this.cb_deliverymodule.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb_deliverymodule.Name = "cb_deliverymodule";
            this.cb_deliverymodule.Size = new System.Drawing.Size(158, 22);
            this.cb_deliverymodule.TabIndex = 9;
            this.cb_deliverymodule.Text = "فعال بودن اطلاع رسانی پیک";
            this.cb_deliverymodule.UseVisualStyleBackColor = true;
            // 
            // cb_PrinterPreview
            // 
            this.cb_PrinterPreview.AutoSize = true;
            this.cb_PrinterPreview.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cb_PrinterPreview.Location = new System.Drawing.Point(411, 83);
            this.cb_PrinterPreview.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb_PrinterPreview.Name = "cb_PrinterPreview";
            this.cb_PrinterPreview.Size = new System.Drawing.Size(110, 22);
            this.cb_PrinterPreview.TabIndex = 8;
            this.cb_PrinterPreview.Text = "پیش نمایش چاپ";
            this.cb_PrinterPreview.UseVisualStyleBackColor = true;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(12, 597);
            this.btn_Cancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(111, 50);
            this.btn_Cancel.TabIndex = 5;
            this.btn_Cancel.Text = "انصراف";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Ok
            // 
            this.btn_Ok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Ok.Location = new System.Drawing.Point(140, 599);
            this.btn_Ok.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(111, 50);
            this.btn_Ok.TabIndex = 4;
            this.btn_Ok.Text = "ثبت";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // gb_orders
            // 
            this.gb_orders.BackColor = System.Drawing.Color.Transparent;
            this.gb_orders.Controls.Add(this.label8);
            this.gb_orders.Controls.Add(this.txtSleep);
            this.gb_orders.Controls.Add(this.label7);
            this.gb_orders.Location = new System.Drawing.Point(12, 17);
            this.gb_orders.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_orders.Name = "gb_orders";
            this.gb_orders.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_orders.Size = new System.Drawing.Size(535, 136);
            this.gb_orders.TabIndex = 1;
            this.gb_orders.TabStop = false;
            this.gb_orders.Text = "اطلاع رسان سفارش جدید";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(228, 61);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 18);
            this.label8.TabIndex = 17;
            this.label8.Text = "ثانیه";
            // 
            // txtSleep
            // 
            this.txtSleep.Location = new System.Drawing.Point(263, 58);
            this.txtSleep.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSleep.MaxLength = 3;
            this.txtSleep.Name = "txtSleep";
            this.txtSleep.Size = new System.Drawing.Size(47, 26);
            this.txtSleep.TabIndex = 1;
            this.txtSleep.Text = "0";
            this.txtSleep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSleep.TextChanged += new System.EventHandler(this.txtSleep_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(331, 64);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(193, 18);
            this.label7.TabIndex = 17;
            this.label7.Text = "فاصله زمانی بروزسانی لیست سفارشات :";
            // 
            // gb_Sound
            // 
            this.gb_Sound.BackColor = System.Drawing.Color.Transparent;
            this.gb_Sound.Controls.Add(this.rb_Silent);
            this.gb_Sound.Controls.Add(this.pb_Question);
            this.gb_Sound.Controls.Add(this.pb_Exclamation);
            this.gb_Sound.Controls.Add(this.pb_Asterisk);
            this.gb_Sound.Controls.Add(this.pb_Beep);
            this.gb_Sound.Controls.Add(this.pb_Hand);
            this.gb_Sound.Controls.Add(this.rb_Question);
            this.gb_Sound.Controls.Add(this.rb_Exclamation);
            this.gb_Sound.Controls.Add(this.rb_Asterisk);
            this.gb_Sound.Controls.Add(this.rb_Beep);
            this.gb_Sound.Controls.Add(this.rb_Hand);
            this.gb_Sound.Location = new System.Drawing.Point(554, 17);
            this.gb_Sound.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_Sound.Name = "gb_Sound";
            this.gb_Sound.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_Sound.Size = new System.Drawing.Size(272, 569);
            this.gb_Sound.TabIndex = 0;
            this.gb_Sound.TabStop = false;
            this.gb_Sound.Text = "صدای پیغام";
            // 
            // rb_Silent
            // 
            this.rb_Silent.AutoSize = true;
            this.rb_Silent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb_Silent.Location = new System.Drawing.Point(149, 62);
            this.rb_Silent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_Silent.Name = "rb_Silent";
            this.rb_Silent.Size = new System.Drawing.Size(60, 22);
            this.rb_Silent.TabIndex = 0;
            this.rb_Silent.Text = "بی صدا";
            this.rb_Silent.UseVisualStyleBackColor = true;
            // 
            // pb_Question
            // 
            this.pb_Question.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_Question.Image = ((System.Drawing.Image)(resources.GetObject("pb_Question.Image")));
            this.pb_Question.Location = new System.Drawing.Point(21, 503);
            this.pb_Question.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pb_Question.Name = "pb_Question";
            this.pb_Question.Size = new System.Drawing.Size(29, 29);
            this.pb_Question.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_Question.TabIndex = 8;
            this.pb_Question.TabStop = false;
            this.pb_Question.Click += new System.EventHandler(this.pb_Question_Click);
            // 
            // pb_Exclamation
            // 
            this.pb_Exclamation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_Exclamation.Image = ((System.Drawing.Image)(resources.GetObject("pb_Exclamation.Image")));
            this.pb_Exclamation.Location = new System.Drawing.Point(21, 410);
            this.pb_Exclamation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pb_Exclamation.Name = "pb_Exclamation";
            this.pb_Exclamation.Size = new System.Drawing.Size(29, 29);
            this.pb_Exclamation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_Exclamation.TabIndex = 7;
            this.pb_Exclamation.TabStop = false;
            this.pb_Exclamation.Click += new System.EventHandler(this.pb_Exclamation_Click);
            // 
            // pb_Asterisk
            // 
            this.pb_Asterisk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_Asterisk.Image = ((System.Drawing.Image)(resources.GetObject("pb_Asterisk.Image")));
            this.pb_Asterisk.Location = new System.Drawing.Point(21, 317);
            this.pb_Asterisk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pb_Asterisk.Name = "pb_Asterisk";
            this.pb_Asterisk.Size = new System.Drawing.Size(29, 29);
            this.pb_Asterisk.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_Asterisk.TabIndex = 6;
            this.pb_Asterisk.TabStop = false;
            this.pb_Asterisk.Click += new System.EventHandler(this.pb_Asterisk_Click);
            // 
            // pb_Beep
            // 
            this.pb_Beep.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_Beep.Image = ((System.Drawing.Image)(resources.GetObject("pb_Beep.Image")));
            this.pb_Beep.Location = new System.Drawing.Point(21, 224);
            this.pb_Beep.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pb_Beep.Name = "pb_Beep";
            this.pb_Beep.Size = new System.Drawing.Size(29, 29);
            this.pb_Beep.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_Beep.TabIndex = 5;
            this.pb_Beep.TabStop = false;
            this.pb_Beep.Click += new System.EventHandler(this.pb_Beep_Click);
            // 
            // pb_Hand
            // 
            this.pb_Hand.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_Hand.Image = ((System.Drawing.Image)(resources.GetObject("pb_Hand.Image")));
            this.pb_Hand.Location = new System.Drawing.Point(21, 131);
            this.pb_Hand.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pb_Hand.Name = "pb_Hand";
            this.pb_Hand.Size = new System.Drawing.Size(29, 29);
            this.pb_Hand.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_Hand.TabIndex = 3;
            this.pb_Hand.TabStop = false;
            this.pb_Hand.Click += new System.EventHandler(this.pb_Hand_Click);
            // 
            // rb_Question
            // 
            this.rb_Question.AutoSize = true;
            this.rb_Question.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb_Question.Location = new System.Drawing.Point(149, 504);
            this.rb_Question.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_Question.Name = "rb_Question";
            this.rb_Question.Size = new System.Drawing.Size(64, 22);
            this.rb_Question.TabIndex = 5;
            this.rb_Question.Text = "صدای 5";
            this.rb_Question.UseVisualStyleBackColor = true;
            this.rb_Question.Click += new System.EventHandler(this.pb_Question_Click);
            // 
            // rb_Exclamation
            // 
            this.rb_Exclamation.AutoSize = true;
            this.rb_Exclamation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb_Exclamation.Location = new System.Drawing.Point(148, 411);
            this.rb_Exclamation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_Exclamation.Name = "rb_Exclamation";
            this.rb_Exclamation.Size = new System.Drawing.Size(64, 22);
            this.rb_Exclamation.TabIndex = 4;
            this.rb_Exclamation.Text = "صدای 4";
            this.rb_Exclamation.UseVisualStyleBackColor = true;
            this.rb_Exclamation.Click += new System.EventHandler(this.pb_Exclamation_Click);
            // 
            // rb_Asterisk
            // 
            this.rb_Asterisk.AutoSize = true;
            this.rb_Asterisk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb_Asterisk.Location = new System.Drawing.Point(148, 319);
            this.rb_Asterisk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_Asterisk.Name = "rb_Asterisk";
            this.rb_Asterisk.Size = new System.Drawing.Size(65, 22);
            this.rb_Asterisk.TabIndex = 3;
            this.rb_Asterisk.Text = "صدای 3";
            this.rb_Asterisk.UseVisualStyleBackColor = true;
            this.rb_Asterisk.Click += new System.EventHandler(this.pb_Asterisk_Click);
            // 
            // rb_Beep
            // 
            this.rb_Beep.AutoSize = true;
            this.rb_Beep.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb_Beep.Location = new System.Drawing.Point(149, 226);
            this.rb_Beep.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_Beep.Name = "rb_Beep";
            this.rb_Beep.Size = new System.Drawing.Size(64, 22);
            this.rb_Beep.TabIndex = 2;
            this.rb_Beep.Text = "صدای 2";
            this.rb_Beep.UseVisualStyleBackColor = true;
            this.rb_Beep.Click += new System.EventHandler(this.pb_Beep_Click);
            // 
            // rb_Hand
            // 
            this.rb_Hand.AutoSize = true;
            this.rb_Hand.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb_Hand.Location = new System.Drawing.Point(149, 133);
            this.rb_Hand.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_Hand.Name = "rb_Hand";
            this.rb_Hand.Size = new System.Drawing.Size(61, 22);
            this.rb_Hand.TabIndex = 1;
            this.rb_Hand.Text = "صدای 1";
            this.rb_Hand.UseVisualStyleBackColor = true;
            this.rb_Hand.Click += new System.EventHandler(this.pb_Hand_Click);
            // 
            // cb_deliveryprice
            // 
            this.cb_deliveryprice.AutoSize = true;
            this.cb_deliveryprice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cb_deliveryprice.Location = new System.Drawing.Point(268, 27);
            this.cb_deliveryprice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb_deliveryprice.Name = "cb_deliveryprice";
            this.cb_deliveryprice.Size = new System.Drawing.Size(108, 22);
            this.cb_deliveryprice.TabIndex = 12;
            this.cb_deliveryprice.Text = "چاپ هزینه ارسال";
            this.cb_deliveryprice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_deliveryprice.UseVisualStyleBackColor = true;
            // 
            // Setting
            // 
            this.AcceptButton = this.btn_Ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(836, 662);
            this.Controls.Add(this.panel);
            this.Font = new System.Drawing.Font("Vazir FD", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(852, 701);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(852, 701);
            this.Name = "Setting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تنظیمات";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Setting_FormClosed);
            this.Load += new System.EventHandler(this.Setting_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gb_orders.ResumeLayout(false);
            this.gb_orders.PerformLayout();
            this.gb_Sound.ResumeLayout(false);
            this.gb_Sound.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Question)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Exclamation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Asterisk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Beep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Hand)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.GroupBox gb_Sound;
        private System.Windows.Forms.RadioButton rb_Question;
        private System.Windows.Forms.RadioButton rb_Exclamation;
        private System.Windows.Forms.RadioButton rb_Asterisk;
        private System.Windows.Forms.RadioButton rb_Beep;
        private System.Windows.Forms.RadioButton rb_Hand;
        private System.Windows.Forms.PictureBox pb_Question;
        private System.Windows.Forms.PictureBox pb_Exclamation;
        private System.Windows.Forms.PictureBox pb_Asterisk;
        private System.Windows.Forms.PictureBox pb_Beep;
        private System.Windows.Forms.PictureBox pb_Hand;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.GroupBox gb_orders;
        private System.Windows.Forms.RadioButton rb_Silent;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel link_PrinterKitch;
        private System.Windows.Forms.LinkLabel link_PrinterCash;
        private System.Windows.Forms.LinkLabel link_PrinterService;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btn_RemovePrinterCash;
        private System.Windows.Forms.Button btn_RemovePrinterService;
        private System.Windows.Forms.Button btn_RemovePrinterKitch;
        private System.Windows.Forms.TextBox txt_PrinterService_Number;
        private System.Windows.Forms.TextBox txt_PrinterKitch_Number;
        private System.Windows.Forms.TextBox txt_PrinterCash_Number;
        private System.Windows.Forms.CheckBox cb_PrinterPreview;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbl_OpenCloseRestaurant;
        private System.Windows.Forms.Button btnOpenRestaurant;
        private System.Windows.Forms.Button btnCloseRestaurant;
        private System.Windows.Forms.TextBox txt_PrinterService_Number3;
        private System.Windows.Forms.Button btn_RemovePrinterService3;
        private System.Windows.Forms.LinkLabel link_PrinterService3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_PrinterService_Number2;
        private System.Windows.Forms.Button btn_RemovePrinterService2;
        private System.Windows.Forms.LinkLabel link_PrinterService2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtSleep;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox cb_seebutton;
        private System.Windows.Forms.CheckBox cb_priceoninvoice;
        private System.Windows.Forms.CheckBox cb_deliverymodule;
        private System.Windows.Forms.CheckBox cb_deliveryprice;
    }
}
