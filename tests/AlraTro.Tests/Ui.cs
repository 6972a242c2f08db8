using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace AlraTro.Tests
{
    /// <summary>
    /// Drives the running program: each step waits until its condition holds and then acts, on
    /// the UI thread. A step that opens a modal window lets the next steps run inside it.
    /// </summary>
    static class Ui
    {
        public class Step
        {
            public Func<bool> Ready;
            public Action Act;
        }

        public static Step Do(Action act) => new Step { Ready = () => true, Act = act };
        public static Step When(Func<bool> ready, Action act = null) => new Step { Ready = ready, Act = act ?? (() => { }) };
        /// <summary>Waits for a message box, checks its text holds the given part, and presses its first button.</summary>
        public static Step Answer(string part, string button = null) => When(() => Box() != null && Buttons(Box()).Any(b => button == null || b.Text == button), () =>
        {
            Form box = Box();
            string text = MessageText(box);
            if (!text.Contains(part)) throw new Exception("message box says \"" + text + "\", not \"" + part + "\"");
            Buttons(box).First(b => button == null || b.Text == button).PerformClick();
        });
        public static Step Exit => Do(Application.Exit);

        /// <summary>
        /// Runs Program.Main with the steps; fails when a step waits longer than 20 seconds, when
        /// one throws, or when the program has not ended 20 seconds after the last step.
        /// </summary>
        public static void Program(params Step[] steps)
        {
            Exception failure = null;
            int next = 0, depth = 0;
            DateTime since = DateTime.Now;
            EventHandler tick = (s, e) =>
            {
                // A step runs inside a step only while a modal window of the outer one is open:
                // Mono does not end the program when it is asked to inside an ending modal loop.
                if (failure != null || depth > 0 && !Application.OpenForms.Cast<Form>().Any(f => f.Modal)) return;
                try
                {
                    if (next < steps.Length && steps[next].Ready())
                    {
                        since = DateTime.Now;
                        depth++;
                        try { steps[next++].Act(); } finally { depth--; }
                        return;
                    }
                    if ((DateTime.Now - since).TotalSeconds > 20)
                        throw new TimeoutException(next < steps.Length ? "step " + next + " waited too long" : "the program did not end");
                }
                catch (Exception ex)
                {
                    failure = failure ?? ex;
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
                    Application.Exit();
                }
            };
            // Mono raises no timer ticks inside a modal loop, but it runs what is invoked on a
            // control there, so a thread timer asks for a tick every 50 ms.
            var pump = new Control();
            pump.CreateControl();
            using (new System.Threading.Timer(_ => { try { pump.BeginInvoke(tick, null, EventArgs.Empty); } catch (Exception) { } }, null, 50, 50))
            {
                typeof(AlraTro.Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            }
            pump.Dispose();
            if (failure != null) throw new Exception("failed at step " + next, failure);
            if (next < steps.Length) throw new Exception("the program ended before step " + next);
        }

        public static T Form<T>() where T : Form => Application.OpenForms.OfType<T>().FirstOrDefault();
        public static Form Box() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().FullName.StartsWith("System.Windows.Forms.MessageBox"));
        public static string MessageText(Form box) => (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
        public static IEnumerable<Button> Buttons(Form box) => box.Controls.OfType<Button>();

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        public static void Call(object owner, string name, params object[] args)
        {
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);
        }

        public static void Type(Form form, string box, string text)
        {
            Get<TextBox>(form, box).Text = text;
        }

        public static void Enter(Form form, string box)
        {
            Call(Get<TextBox>(form, box), "OnKeyUp", new KeyEventArgs(Keys.Return));
        }

        public const string User = "restaurant", Password = "secret123";

        /// <summary>Logs in through the program's own calls and stores the token, as a past login left it.</summary>
        public static string StoreLogin()
        {
            Services.CustomerService.Login(User, Password);
            string token = Services.CustomerService.TwoStepVerification(Code(), User, Password).Authorization;
            Services.AuthenticationService.SetAuthenticationToken(token);
            return token;
        }

        /// <summary>Waits until the program sits in the tray.</summary>
        public static Step Tray => When(() => Form<Start>()?.notifyIcon.Visible == true);

        public static void Click(ToolStripItem item) => item.PerformClick();
        public static void Click(Button button) => button.PerformClick();
        public static ToolStripItem Menu(string name) => Get<ToolStripItem>(Form<Start>(), name);

        /// <summary>Clicks the cell of the given column in the row whose first cell holds the id.</summary>
        public static void Click(DataGridView grid, int column, string id)
        {
            int row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == id).Index;
            Call(grid, "OnCellClick", new DataGridViewCellEventArgs(column, row));
        }

        public static DataGridViewRow Row(DataGridView grid, string id) => grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == id);

        /// <summary>The stand-in server's data file, to read or change.</summary>
        public static JObject State() => JObject.Parse(File.ReadAllText(ProgramHost.StateFile));
        public static void State(JObject state) => File.WriteAllText(ProgramHost.StateFile, state.ToString());
        public static string Code() => JArray.Parse(ProgramHost.Get("/outbox")).Last["message"].ToString().Split(' ').Last();
    }
}
