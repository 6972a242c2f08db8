/*
 * Checks printing through the CUPS queues: the copies sent to each printer, the preview and its
 * filled report, and a printer that fails. It also checks the settings window that chooses
 * printers and saves the print options. Jobs counts a queue's jobs with lpstat, and each check
 * takes the difference from a count made before the run, so older jobs don't matter. Settings
 * writes config pairs through GeneralService before or during a run.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using AlraTro.Services;
using Xunit;
using static AlraTro.Tests.Ui;

namespace AlraTro.Tests
{
    public class PrintingTests
    {
        /// <summary>The CUPS jobs of a printer so far, done or not.</summary>
        static int Jobs(string printer)
        {
            // -W all lists completed jobs as well as pending ones, so jobs already printed still
            // count. -o limits the list to this printer.
            var lpstat = Process.Start(new ProcessStartInfo("lpstat", "-W all -o " + printer) { RedirectStandardOutput = true, UseShellExecute = false });
            string output = lpstat.StandardOutput.ReadToEnd();
            lpstat.WaitForExit();
            // Job lines start with the printer name and a dash, as in "cash-12". The dash keeps
            // "service" from counting service2's lines.
            return output.Split('\n').Count(line => line.StartsWith(printer + "-"));
        }

        static void Settings(params string[] pairs)
        {
            // Reads key, value, key, value and so on, so the count must be even, since pairs[i +
            // 1] is read for each key.
            for (int i = 0; i < pairs.Length; i += 2) GeneralService.SetConfigValue(pairs[i], pairs[i + 1]);
        }

        [Fact]
        public void Print_SendsEachPrintersCopies_PreviewShowsTheFilledReport_AndAFailingPrinterSaysSo()
        {
            ProgramHost.Run(() =>
            {
                StoreLogin();
                string[] printers = { "cash", "kitchen", "service", "service2", "service3" };
                int[] before = printers.Select(Jobs).ToArray();
                // Copies per printer are cash 2, kitchen 1, service 1, service2 3 and service3 0.
                // The seen button is turned off, yet printing still marks 101 as read on the
                // server.
                Settings("printercash", "cash", "printercashnumber", "2", "printerkitch", "kitchen", "printerkitchnumber", "1",
                    "printerservice", "service", "printerservicenumber", "1", "printerservice2", "service2", "printerservicenumber2", "3",
                    "printerservice3", "service3", "printerservicenumber3", "0", "enableseebutton", "0");
                Program(
                    Tray,
                    When(() => Form<Notification>() != null, () =>
                    {
                        // Column 7 prints order 101. Each printer gets its number of copies, and a
                        // number of 0 sends none.
                        Click(Form<Notification>().dg_Orders, 7, "101");
                        Assert.Equal(new[] { 2, 1, 1, 3, 0 }, printers.Select((p, i) => Jobs(p) - before[i]));
                        Assert.True((bool)State()["orders"][3]["read_status"]);
                        // With preview on, the report opens in the StiReportViewer window, and the
                        // job counts stay as they were after the first print.
                        Settings("printerpreview", "1", "priceoninvoice", "0", "printerkitchnumber", "0", "printerservicenumber", "0", "printerservicenumber2", "0");
                        Click(Form<Notification>().dg_Orders, 7, "101");
                        // The viewer's only control holds the filled report lines as text.
                        string invoice = Application.OpenForms["StiReportViewer"].Controls[0].Text;
                        // With priceoninvoice at 0, the total is left out and the delivery cost,
                        // in تومان, stays.
                        Assert.Contains("رستوران نمونه ( نمونه)", invoice);
                        Assert.Contains("مشتری : سارا موسوی", invoice);
                        Assert.Contains("پاستا × ۱", invoice);
                        Assert.Contains("هزینه پیک : 150,000 تومان", invoice);
                        Assert.DoesNotContain("جمع فاکتور", invoice);
                        Application.OpenForms["StiReportViewer"].Close();
                        // Turning the price back on and the delivery cost off brings back the
                        // total, in ریال, and drops the delivery cost line.
                        Settings("priceoninvoice", "1", "deliverypriceoninvoice", "0");
                        Click(Form<Notification>().dg_Orders, 7, "101");
                        invoice = Application.OpenForms["StiReportViewer"].Controls[0].Text;
                        Assert.Contains("جمع فاکتور : 1,850,000 ریال", invoice);
                        Assert.DoesNotContain("هزینه پیک", invoice);
                        Application.OpenForms["StiReportViewer"].Close();
                        // Neither preview added a job to any queue.
                        Assert.Equal(new[] { 2, 1, 1, 3, 0 }, printers.Select((p, i) => Jobs(p) - before[i]));
                        // A printer name that does not exist is expected to end in the
                        // print-failed message that the next step takes.
                        Settings("printerpreview", "0", "printercash", "no-such-printer");
                        Click(Form<Notification>().dg_Orders, 7, "101");
                    }),
                    Answer("پرینت انجام نشد"),
                    Exit);
            });
        }

        [Fact]
        public void Settings_ReadAndChangeTheOpenState_ChoosePrinters_RefuseNonDigits_AndSaveEverything()
        {
            ProgramHost.Run(() =>
            {
                StoreLogin();
                // A kitchen printer is set for the remove button to clear. printerpreview is
                // deleted so that the value saved later comes only from the check box.
                GeneralService.SetConfigValue("printerkitch", "kitchen");
                GeneralService.DeleteConfig("printerpreview");
                Setting setting = null;
                Program(
                    Tray,
                    Do(() => Click(Menu("btn_Setting"))),
                    When(() => (setting = Form<Setting>()) != null, () =>
                    {
                        Label state = Get<Label>(setting, "lbl_OpenCloseRestaurant");
                        Assert.Equal("باز است", state.Text);
                        // Closing the restaurant changes the label and the server's open flag. The
                        // label click then re-reads the flag after the server was set open without
                        // the window.
                        Click(Get<Button>(setting, "btnCloseRestaurant"));
                        Assert.Equal("بسته است", state.Text);
                        Assert.False((bool)State()["restaurant"]["open"]);
                        var data = State();
                        data["restaurant"]["open"] = true;
                        State(data);
                        Call(setting, "lbl_OpenCloseRestaurant_Click", null, EventArgs.Empty);
                        Assert.Equal("باز است", state.Text);
                        // Closing and then opening again leaves the server open.
                        Click(Get<Button>(setting, "btnCloseRestaurant"));
                        Click(Get<Button>(setting, "btnOpenRestaurant"));
                        Assert.True((bool)State()["restaurant"]["open"]);
                        Call(setting, "pb_Question_Click", null, EventArgs.Empty);
                        Assert.True(Get<RadioButton>(setting, "rb_Question").Checked);
                        Assert.Equal("kitchen", Get<LinkLabel>(setting, "link_PrinterKitch").Text);
                        // The remove button deletes the printerkitch key, so reading it gives
                        // null.
                        Click(Get<Button>(setting, "btn_RemovePrinterKitch"));
                        Assert.Null(GeneralService.GetConfigValue("printerkitch"));
                        // A letter key press is marked handled, so it is kept out of the copies
                        // box.
                        var key = new KeyPressEventArgs('x');
                        Call(setting, "txt_PrinterCash_Number_KeyPress", null, key);
                        Assert.True(key.Handled);
                        // The cash printer link opens SelectPrinter, which lists installed
                        // printers such as service3. Choosing cash sets the link text.
                        Call(setting, "link_PrinterCash_LinkClicked", null, null);
                    }),
                    When(() => Form<SelectPrinter>() != null, () =>
                    {
                        Assert.Contains("service3", Form<SelectPrinter>().lst_Printers.Items.Cast<string>());
                        Form<SelectPrinter>().lst_Printers.SelectedItem = "cash";
                        Click(Form<SelectPrinter>().btn_Ok);
                    }),
                    When(() => Form<SelectPrinter>() == null, () =>
                    {
                        Assert.Equal("cash", Get<LinkLabel>(setting, "link_PrinterCash").Text);
                        // A sleep value containing a letter is refused with a message, and the box
                        // is emptied, as checked after the Answer.
                        Get<TextBox>(setting, "txtSleep").Text = "3a";
                    }),
                    Answer("فقط عدد تایپ کنید"),
                    Do(() =>
                    {
                        Assert.Equal("", Get<TextBox>(setting, "txtSleep").Text);
                        Get<TextBox>(setting, "txtSleep").Text = "45";
                        Get<TextBox>(setting, "txt_PrinterService_Number2").Text = "2";
                        Get<CheckBox>(setting, "cb_PrinterPreview").Checked = true;
                        Get<CheckBox>(setting, "cb_priceoninvoice").Checked = false;
                        Click(Get<Button>(setting, "btn_Ok"));
                    }),
                    Answer("با موفقیت ذخیره شد"),
                    When(() => Form<Setting>() == null, () =>
                    {
                        // Saving stores every option: 5.wav for the sound, cash as the chosen
                        // printer, sleep 45, two copies for service2, preview on as "1" and price
                        // off as "0". The kitchen printer stays removed.
                        Assert.Equal(new[] { "5.wav", "cash", "45", "2", "1", "0", null }, new[] { "notificationsound", "printercash", "sleepsec", "printerservicenumber2", "printerpreview", "priceoninvoice", "printerkitch" }.Select(GeneralService.GetConfigValue));
                        // Reopening the window reads the saved values back into its controls.
                        Click(Menu("btn_Setting"));
                        setting = Form<Setting>();
                        Assert.Equal("45", Get<TextBox>(setting, "txtSleep").Text);
                        Assert.Equal("cash", Get<LinkLabel>(setting, "link_PrinterCash").Text);
                        Assert.True(Get<CheckBox>(setting, "cb_PrinterPreview").Checked);
                        Assert.False(Get<CheckBox>(setting, "cb_priceoninvoice").Checked);
                        // Saving with an empty sleep box keeps the stored 45 rather than clearing
                        // it.
                        Get<TextBox>(setting, "txtSleep").Text = "";
                        Click(Get<Button>(setting, "btn_Ok"));
                    }),
                    Answer("با موفقیت ذخیره شد"),
                    When(() => Form<Setting>() == null, () => Assert.Equal("45", GeneralService.GetConfigValue("sleepsec"))),
                    Exit);
            });
        }
    }
}
