/*
 * Loads stored settings into the form's controls, lets the user change them, and writes them back
 * through GeneralService. Restaurant open and closed status is read and changed live through
 * CustomerService, separately from the config keys. Each printer is held in the Text of its link
 * label until Ok is pressed; the label's designer placeholder text means no printer is set.
 * Picking a printer only changes the label, but the remove buttons delete the stored key at once,
 * even if the form is later cancelled. Clicking a sound radio button or its picture routes to the
 * same handler, which checks the radio button and plays the sound.
 */
using AlraTro.Services;
using System;
using System.Windows.Forms;

namespace AlraTro
{
    public partial class Setting : Form
    {
        public Setting()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Last known open state of the restaurant, written by the load, status-label and
        /// open/close handlers; it starts false until a status read succeeds.
        /// </summary>
        bool openclose = false;
        /// <summary>
        /// Fills every control from stored values when the form loads. The whole body sits in one
        /// try with an empty catch, so an exception at any step stops all later steps and leaves
        /// those controls at their designer defaults. For example, if the status call throws, no
        /// config value is shown at all.
        /// </summary>
        private void Setting_Load(object sender, EventArgs e)
        {
            try
            {
                // When status is false, the label keeps its designer text and green colour and no
                // message is shown, unlike the click handler on the label.
                var result = CustomerService.GetRestaurantOpenClose();//گرفتن وضعیت رستوران
                if (result.status)
                {
                    openclose = result.open;
                    if (openclose)
                    {
                        lbl_OpenCloseRestaurant.Text = "باز است";
                        lbl_OpenCloseRestaurant.ForeColor = System.Drawing.Color.DarkGreen;
                    }
                    else
                    {
                        lbl_OpenCloseRestaurant.Text = "بسته است";
                        lbl_OpenCloseRestaurant.ForeColor = System.Drawing.Color.Red;
                    }

                }
                // A missing or non-numeric number reads as 0, the designer default, so one bad
                // value does not stop the reads of the others.
                string notificationSound = GeneralService.GetConfigValue("notificationsound");//صدا
                string printercash = GeneralService.GetConfigValue("printercash");//چاپگر صندوق
                int sleepafterupdate = GeneralService.GetConfigNumber("sleepsec");
                string printerkitch = GeneralService.GetConfigValue("printerkitch");//چاپگر آشپزخانه
                string printerService = GeneralService.GetConfigValue("printerservice");//چاپگر آماده سازی
                string printerService2 = GeneralService.GetConfigValue("printerservice2");//چاپگر آماده سازی
                string printerService3 = GeneralService.GetConfigValue("printerservice3");//چاپگر آماده سازی
                int printercashnumber = GeneralService.GetConfigNumber("printercashnumber");//تعداد چاپ صندوق
                int printerkitchnumber = GeneralService.GetConfigNumber("printerkitchnumber");//تعداد چاپ آشپزخانه
                int printerservicenumber = GeneralService.GetConfigNumber("printerservicenumber");//تعداد چاپ آماده سازی
                int printerservicenumber2 = GeneralService.GetConfigNumber("printerservicenumber2");//تعداد چاپ آماده سازی
                int printerservicenumber3 = GeneralService.GetConfigNumber("printerservicenumber3");//تعداد چاپ آماده سازی
                int printerpreview = GeneralService.GetConfigNumber("printerpreview");//پیش نمایش چاپ

                // Only the six values Save writes are recognised. Any other stored value leaves
                // every radio button unchecked, and btn_Ok_Click then falls through to "Silent".
                // So a stored "6.wav" becomes Silent after the next save.
                if (notificationSound != null)
                {
                    if (notificationSound == "Silent")
                    {
                        rb_Silent.Checked = true;
                    }
                    else if (notificationSound == "1.wav")
                    {
                        rb_Hand.Checked = true;
                    }
                    else if (notificationSound == "2.wav")
                    {
                        rb_Beep.Checked = true;
                    }
                    else if (notificationSound == "3.wav")
                    {
                        rb_Asterisk.Checked = true;
                    }
                    else if (notificationSound == "4.wav")
                    {
                        rb_Exclamation.Checked = true;
                    }
                    else if (notificationSound == "5.wav")
                    {
                        rb_Question.Checked = true;
                    }
                }
                // An empty stored name is treated like a missing one: the link keeps its
                // placeholder and the remove button stays hidden.
                if (printercash != null)
                {
                    if (!String.IsNullOrEmpty(printercash))
                    {
                        link_PrinterCash.Text = printercash;
                        btn_RemovePrinterCash.Visible = true;
                    }
                }
                if (printerkitch != null)
                {
                    if (!String.IsNullOrEmpty(printerkitch))
                    {
                        link_PrinterKitch.Text = printerkitch;
                        btn_RemovePrinterKitch.Visible = true;
                    }
                }
                if (printerService != null)
                {
                    if (!String.IsNullOrEmpty(printerService))
                    {
                        link_PrinterService.Text = printerService;
                        btn_RemovePrinterService.Visible = true;
                    }
                }
                if (printerService2 != null)
                {
                    if (!String.IsNullOrEmpty(printerService2))
                    {
                        link_PrinterService2.Text = printerService2;
                        btn_RemovePrinterService2.Visible = true;
                    }
                }
                if (printerService3 != null)
                {
                    if (!String.IsNullOrEmpty(printerService3))
                    {
                        link_PrinterService3.Text = printerService3;
                        btn_RemovePrinterService3.Visible = true;
                    }
                }
                // Negative counts are shown as 0. A stored -2 appears as "0", and saving writes 0
                // back.
                if (printercashnumber < 0)
                {
                    printercashnumber = 0;
                }
                if (printerkitchnumber < 0)
                {
                    printerkitchnumber = 0;
                }
                if (printerservicenumber < 0)
                {
                    printerservicenumber = 0;
                }
                if (printerservicenumber2 < 0)
                {
                    printerservicenumber2 = 0;
                }
                if (printerservicenumber3 < 0)
                {
                    printerservicenumber3 = 0;
                }
                if (sleepafterupdate < 0)
                {
                    sleepafterupdate = 0;
                }

                txt_PrinterCash_Number.Text = printercashnumber.ToString();
                txt_PrinterKitch_Number.Text = printerkitchnumber.ToString();
                txt_PrinterService_Number.Text = printerservicenumber.ToString();
                txt_PrinterService_Number2.Text = printerservicenumber2.ToString();
                txt_PrinterService_Number3.Text = printerservicenumber3.ToString();
                // Assigning the text raises txtSleep_TextChanged. A non-negative int's ToString
                // has only digits, so that check passes.
                txtSleep.Text = sleepafterupdate.ToString();
                // Clamped to 0 or 1 before mapping to the checkbox. A stored 5 becomes 1 and the
                // box is checked; -1 becomes 0 and it is unchecked.
                if (printerpreview < 0)
                {
                    printerpreview = 0;
                }
                if (printerpreview > 1)
                {
                    printerpreview = 1;
                }
                if (printerpreview == 0)
                {
                    cb_PrinterPreview.Checked = false;
                }
                else
                {
                    cb_PrinterPreview.Checked = true;
                }
                // These four boxes are only ever checked here, never unchecked. Any stored value
                // other than 1, including a missing key, leaves the designer default of unchecked.
                if (GeneralService.GetConfigNumber("enableseebutton") == 1)
                {
                    cb_seebutton.Checked = true;
                }
                if (GeneralService.GetConfigNumber("deliverymodule") == 1)
                {
                    cb_deliverymodule.Checked = true;
                }
                if (GeneralService.GetConfigNumber("priceoninvoice") == 1)
                {
                    cb_priceoninvoice.Checked = true;
                }
                if (GeneralService.GetConfigNumber("deliverypriceoninvoice") == 1)
                {
                    cb_deliveryprice.Checked = true;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Shared by the picture box and its radio button. The radio button is checked before the
        /// sound plays, so a failed play still leaves the choice selected. The empty catch hides
        /// that failure.
        /// </summary>
        private void pb_Hand_Click(object sender, EventArgs e)
        {
            try
            {
                rb_Hand.Checked = true;
                GeneralService.PlayNotificationSound("1.wav");
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same pattern as pb_Hand_Click, for the second sound file.
        /// </summary>
        private void pb_Beep_Click(object sender, EventArgs e)
        {
            try
            {
                rb_Beep.Checked = true;
                GeneralService.PlayNotificationSound("2.wav");
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same pattern as pb_Hand_Click, for the third sound file.
        /// </summary>
        private void pb_Asterisk_Click(object sender, EventArgs e)
        {
            try
            {
                rb_Asterisk.Checked = true;
                GeneralService.PlayNotificationSound("3.wav");
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same pattern as pb_Hand_Click, for the fourth sound file.
        /// </summary>
        private void pb_Exclamation_Click(object sender, EventArgs e)
        {
            try
            {
                rb_Exclamation.Checked = true;
                GeneralService.PlayNotificationSound("4.wav");
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same pattern as pb_Hand_Click, for the fifth sound file.
        /// </summary>
        private void pb_Question_Click(object sender, EventArgs e)
        {
            try
            {
                rb_Question.Checked = true;
                GeneralService.PlayNotificationSound("5.wav");
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Writes the form's values key by key in a fixed order inside one try. If a step throws,
        /// every key written before it stays saved and the rest are skipped. In both cases a
        /// message is shown and the form then closes.
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            try
            {
                //Notification Sound
                string notificationSoundName = "1.wav";
                // The radio buttons are tested in order, and "Silent" is the fallback when none is
                // checked, not only when rb_Silent is checked.
                if (rb_Hand.Checked) notificationSoundName = "1.wav";
                else if (rb_Beep.Checked) notificationSoundName = "2.wav";
                else if (rb_Asterisk.Checked) notificationSoundName = "3.wav";
                else if (rb_Exclamation.Checked) notificationSoundName = "4.wav";
                else if (rb_Question.Checked) notificationSoundName = "5.wav";
                else notificationSoundName = "Silent";
                GeneralService.SetConfigValue("notificationsound", notificationSoundName);

                //PrinterCash 
                string printercash = link_PrinterCash.Text;
                string printerkitch = link_PrinterKitch.Text;
                string printerservice = link_PrinterService.Text;
                string printerservice2 = link_PrinterService2.Text;
                string printerservice3 = link_PrinterService3.Text;
                // A label still showing the placeholder writes nothing, so the stored key is left
                // as it is. After a remove button it has already been deleted. The cash and
                // kitchen printers go through SetConfigValue, while the three service printers go
                // through SetPrinterService with their key name.
                if (printercash.Trim() != "تنظیم نشده است") GeneralService.SetConfigValue("printercash", printercash);
                if (printerkitch.Trim() != "تنظیم نشده است") GeneralService.SetConfigValue("printerkitch", printerkitch);
                if (printerservice.Trim() != "تنظیم نشده است") GeneralService.SetPrinterService(printerservice, "printerservice");
                if (printerservice2.Trim() != "تنظیم نشده است") GeneralService.SetPrinterService(printerservice2, "printerservice2");
                if (printerservice3.Trim() != "تنظیم نشده است") GeneralService.SetPrinterService(printerservice3, "printerservice3");
                // Convert.ToInt32 throws on empty text or a value beyond int range, which jumps to
                // the error message. KeyPress filtering is wired only to the cash, kitchen and
                // first service boxes. The second and third service boxes accept any typed
                // character, so text such as "-3" or "x" can reach this line.
                int printercashnumber = Convert.ToInt32(txt_PrinterCash_Number.Text);
                int printerkitchnumber = Convert.ToInt32(txt_PrinterKitch_Number.Text);
                int printerservicenumber = Convert.ToInt32(txt_PrinterService_Number.Text);
                int printerservicenumber2 = Convert.ToInt32(txt_PrinterService_Number2.Text);
                int printerservicenumber3 = Convert.ToInt32(txt_PrinterService_Number3.Text);
                // A negative count such as "-3" typed into a service box is saved as 0.
                if (printercashnumber < 0)
                {
                    printercashnumber = 0;
                }
                if (printerkitchnumber < 0)
                {
                    printerkitchnumber = 0;
                }
                if (printerservicenumber < 0)
                {
                    printerservicenumber = 0;
                }
                if (printerservicenumber2 < 0)
                {
                    printerservicenumber2 = 0;
                }
                if (printerservicenumber3 < 0)
                {
                    printerservicenumber3 = 0;
                }
                GeneralService.SetConfigValue("printercashnumber", printercashnumber.ToString());
                GeneralService.SetConfigValue("printerkitchnumber", printerkitchnumber.ToString());
                GeneralService.SetConfigValue("printerservicenumber", printerservicenumber.ToString());
                GeneralService.SetConfigValue("printerservicenumber2", printerservicenumber2.ToString());
                GeneralService.SetConfigValue("printerservicenumber3", printerservicenumber3.ToString());
                // The sleep interval is stored as typed. txtSleep_TextChanged keeps it to digits,
                // and MaxLength keeps it to at most three of them, so 999 is the largest value. An
                // empty box writes nothing, so the stored interval is kept.
                if (txtSleep.Text != "") GeneralService.SetConfigValue("sleepsec", txtSleep.Text);
                int printerpreview;
                if (cb_PrinterPreview.Checked == true)//پیش نمایش چاپ
                {
                    printerpreview = 1;
                }
                else
                {
                    printerpreview = 0;
                }
                // Each checkbox is stored as the string "1" or "0", which matches the "== 1" tests
                // in Setting_Load.
                GeneralService.SetConfigValue("printerpreview", printerpreview.ToString());
                GeneralService.SetConfigValue("enableseebutton", cb_seebutton.Checked == true ? "1" : "0");//فعال بودن دکمه متوجه شدم
                GeneralService.SetConfigValue("deliverymodule", cb_deliverymodule.Checked == true ? "1" : "0");//فعال بودن ارسال اطلاع از طریق ماژول پیک
                GeneralService.SetConfigValue("priceoninvoice", cb_priceoninvoice.Checked == true ? "1" : "0");//چاپ قیمت روی فاکتور
                GeneralService.SetConfigValue("deliverypriceoninvoice", cb_deliveryprice.Checked == true ? "1" : "0");//چاپ هزینه ارسال

                MessageBox.Show(".اطلاعات با موفقیت ذخیره شد", Global.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            catch (Exception)
            {
                MessageBox.Show(" .خطایی اتفاق افتاده است، لطفا مجددا سعی نمائید", Global.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            // Runs after both the success and the error message, so the form always closes after
            // Ok.
            btn_Cancel.PerformClick();
        }

        /// <summary>
        /// Also reached through PerformClick from btn_Ok_Click and through the Escape key, since
        /// btn_Cancel is the form's CancelButton.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Disposes the form as soon as it closes, so the same instance cannot be shown again after
        /// it is closed.
        /// </summary>
        private void Setting_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Dispose();
        }

        /// <summary>
        /// Opens the printer picker modally, and the using block disposes it once the choice is
        /// read. A null SelectedPrinter leaves the label unchanged. A chosen name only updates the
        /// label and shows the remove button; it is stored when Ok is pressed.
        /// </summary>
        private void link_PrinterCash_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (SelectPrinter select_printer = new SelectPrinter())
            {
                select_printer.ShowDialog();

                if (select_printer.SelectedPrinter != null)
                {
                    link_PrinterCash.Text = select_printer.SelectedPrinter;
                    btn_RemovePrinterCash.Visible = true;
                }
            }


        }

        /// <summary>
        /// Same flow as link_PrinterCash_LinkClicked, for the kitchen printer.
        /// </summary>
        private void link_PrinterKitchen_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (SelectPrinter select_printer = new SelectPrinter())
            {
                select_printer.ShowDialog();

                if (select_printer.SelectedPrinter != null)
                {
                    link_PrinterKitch.Text = select_printer.SelectedPrinter;
                    btn_RemovePrinterKitch.Visible = true;
                }
            }
        }

        /// <summary>
        /// Same flow as link_PrinterCash_LinkClicked, for the first service printer.
        /// </summary>
        private void link_PrinterService_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (SelectPrinter select_printer = new SelectPrinter())
            {
                select_printer.ShowDialog();

                if (select_printer.SelectedPrinter != null)
                {
                    link_PrinterService.Text = select_printer.SelectedPrinter;
                    btn_RemovePrinterService.Visible = true;
                }
            }
        }

        /// <summary>
        /// Deletes the stored key immediately, before Ok or Cancel. Cancelling afterwards does not
        /// bring the printer back. The label returns to the placeholder so btn_Ok_Click skips this
        /// key.
        /// </summary>
        private void btn_RemovePrinterCash_Click(object sender, EventArgs e)
        {
            try
            {
                GeneralService.DeleteConfig("printercash");
                link_PrinterCash.Text = "تنظیم نشده است";
                btn_RemovePrinterCash.Visible = false;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same immediate delete and reset as btn_RemovePrinterCash_Click, for the kitchen printer
        /// key.
        /// </summary>
        private void btn_RemovePrinterKitch_Click(object sender, EventArgs e)
        {
            try
            {
                GeneralService.DeleteConfig("printerkitch");
                link_PrinterKitch.Text = "تنظیم نشده است";
                btn_RemovePrinterKitch.Visible = false;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same immediate delete and reset as btn_RemovePrinterCash_Click, for the first service
        /// printer key.
        /// </summary>
        private void btn_RemovePrinterService_Click(object sender, EventArgs e)
        {
            try
            {
                GeneralService.DeleteConfig("printerservice");
                link_PrinterService.Text = "تنظیم نشده است";
                btn_RemovePrinterService.Visible = false;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Shared KeyPress handler for the cash, kitchen and first service count boxes. Control
        /// characters such as Backspace pass, so editing still works, and any other non-digit key
        /// is swallowed by setting Handled. Text pasted into the box does not raise KeyPress.
        /// </summary>
        private void txt_PrinterCash_Number_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// On success the label and openclose are updated from the call's own result. On failure
        /// the service's message is shown. An exception is swallowed with no message.
        /// </summary>
        private void btnOpenRestaurant_Click(object sender, EventArgs e)
        {
            try
            {
                var result = CustomerService.ChangeRestaurantOpenClose(true);//باز 
                if (result.status)
                {
                    lbl_OpenCloseRestaurant.Text = "باز است";
                    lbl_OpenCloseRestaurant.ForeColor = System.Drawing.Color.DarkGreen;
                    // result.status is true on this branch, so openclose becomes true.
                    openclose = result.status;

                }
                else
                {
                    MessageBox.Show("تغییر وضعیت انجام نشد، " + result.message, Global.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Mirror of btnOpenRestaurant_Click, asking the service to close the restaurant.
        /// </summary>
        private void btnCloseRestaurant_Click(object sender, EventArgs e)
        {
            try
            {
                var result = CustomerService.ChangeRestaurantOpenClose(false);//بسته
                if (result.status)
                {
                    lbl_OpenCloseRestaurant.Text = "بسته است";
                    lbl_OpenCloseRestaurant.ForeColor = System.Drawing.Color.Red;
                    // result.status is true on this branch, so openclose becomes false.
                    openclose = !result.status;
                }
                else
                {
                    MessageBox.Show("تغییر وضعیت انجام نشد، " + result.message, Global.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the status again on demand, with the same label mapping as Setting_Load. Unlike
        /// the load, a false status or an exception shows a message instead of passing silently.
        /// </summary>
        private void lbl_OpenCloseRestaurant_Click(object sender, EventArgs e)
        {
            try
            {
                var result = CustomerService.GetRestaurantOpenClose();//گرفتن وضعیت رستوران
                if (result.status)
                {
                    openclose = result.open;
                    if (openclose)
                    {
                        lbl_OpenCloseRestaurant.Text = "باز است";
                        lbl_OpenCloseRestaurant.ForeColor = System.Drawing.Color.DarkGreen;
                    }
                    else
                    {
                        lbl_OpenCloseRestaurant.Text = "بسته است";
                        lbl_OpenCloseRestaurant.ForeColor = System.Drawing.Color.Red;
                    }
                }
                else
                {
                    MessageBox.Show("گرفتن وضعیت انجام نشد، " + result.message, Global.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
            catch (Exception)
            {
                MessageBox.Show(".گرفتن وضعیت انجام نشد، لطفا مجددا سعی نمائید", Global.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Same immediate delete and reset as btn_RemovePrinterCash_Click, for the second service
        /// printer key.
        /// </summary>
        private void btn_RemovePrinterService2_Click(object sender, EventArgs e)
        {
            try
            {
                GeneralService.DeleteConfig("printerservice2");
                link_PrinterService2.Text = "تنظیم نشده است";
                btn_RemovePrinterService2.Visible = false;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same immediate delete and reset as btn_RemovePrinterCash_Click, for the third service
        /// printer key.
        /// </summary>
        private void btn_RemovePrinterService3_Click(object sender, EventArgs e)
        {
            try
            {
                GeneralService.DeleteConfig("printerservice3");
                link_PrinterService3.Text = "تنظیم نشده است";
                btn_RemovePrinterService3.Visible = false;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same flow as link_PrinterCash_LinkClicked, for the second service printer.
        /// </summary>
        private void link_PrinterService2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (SelectPrinter select_printer = new SelectPrinter())
            {
                select_printer.ShowDialog();

                if (select_printer.SelectedPrinter != null)
                {
                    link_PrinterService2.Text = select_printer.SelectedPrinter;
                    btn_RemovePrinterService2.Visible = true;
                }
            }
        }

        /// <summary>
        /// Same flow as link_PrinterCash_LinkClicked, for the third service printer.
        /// </summary>
        private void link_PrinterService3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (SelectPrinter select_printer = new SelectPrinter())
            {
                select_printer.ShowDialog();

                if (select_printer.SelectedPrinter != null)
                {
                    link_PrinterService3.Text = select_printer.SelectedPrinter;
                    btn_RemovePrinterService3.Visible = true;
                }
            }
        }

        private void chb_WindowsNotification_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void txt_PrinterKitch_Number_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Checks the whole text after every change, including pasted text, rather than each key
        /// press.
        /// </summary>
        private void txtSleep_TextChanged(object sender, EventArgs e)
        {
            // The pattern matches any character outside ASCII 0-9, including a minus sign or a
            // space. For example, typing "12a" triggers the message.
            if (System.Text.RegularExpressions.Regex.IsMatch(txtSleep.Text, "[^0-9]"))
            {
                MessageBox.Show("فقط عدد تایپ کنید !");
                // Clears the whole box, not only the bad character, so "12a" becomes empty.
                // Clearing raises this handler again, and the empty text does not match, so the
                // warning does not repeat. An empty box then leaves the stored interval unchanged
                // on Ok.
                this.txtSleep.Clear();
            }
        }
    }
}
