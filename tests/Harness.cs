using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The program keeps its state in statics and reads its settings from the working folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TordaTix.SalaryTimer.Tests
{
    /// <summary>
    /// Each test runs in a fresh working folder, where the program looks for SalaryTimer.settings.
    /// </summary>
    public abstract class ProgramTest : IDisposable
    {
        private readonly string previousFolder = Environment.CurrentDirectory;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "SalaryTimerTests", Guid.NewGuid().ToString("N"));

        protected ProgramTest()
        {
            Directory.CreateDirectory(folder);
            Environment.CurrentDirectory = folder;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = previousFolder;
            Directory.Delete(folder, true);
        }

        protected const string SettingsFile = "SalaryTimer.settings";

        /// <summary>
        /// Writes the settings file in the program's own line order.
        /// </summary>
        protected static void WriteSettings(string startWork, string endWork, string startLunch, string endLunch, string currency, double grossAnnual)
        {
            File.WriteAllLines(SettingsFile, new[] { 4.2.ToString(), startWork, endWork, startLunch, endLunch, currency, grossAnnual.ToString() });
        }

        /// <summary>
        /// Starts the program on a settings file, with no dialog expected. Its one-second timer is
        /// slowed so that the test drives each tick itself; it stays enabled, as the tick needs.
        /// </summary>
        protected static SalaryTimer StartProgram()
        {
            SalaryTimer program = null;
            Modal.Answer(() => program = new SalaryTimer());
            SlowDown(Static<System.Timers.Timer>("timer"));
            return program;
        }

        /// <summary>
        /// Starts the program with no settings file and answers its first-run dialogs as a user
        /// would: OK on the intro, an annual salary, and a day of 08:00 to 17:30 with lunch from
        /// 12:30 to 13:00.
        /// </summary>
        protected static SalaryTimer FirstRun(string annualSalary)
        {
            SalaryTimer program = null;
            Modal.Answer(() => program = new SalaryTimer(),
                intro => Modal.Press(intro, "OK"),
                salaryDialog =>
                {
                    Field<TextBox>(salaryDialog, "txtAmount").Text = annualSalary;
                    Modal.Press(salaryDialog, "OK");
                },
                hoursDialog =>
                {
                    DateTime today = DateTime.Today;
                    Field<DateTimePicker>(hoursDialog, "dtpStartWork").Value = today.AddHours(8);
                    Field<DateTimePicker>(hoursDialog, "dtpEndWork").Value = today.AddHours(17.5);
                    Field<DateTimePicker>(hoursDialog, "dtpStartLunch").Value = today.AddHours(12.5);
                    Field<DateTimePicker>(hoursDialog, "dtpEndLunch").Value = today.AddHours(13);
                    Modal.Press(hoursDialog, "OK");
                });
            SlowDown(Static<System.Timers.Timer>("timer"));
            return program;
        }

        protected static void SlowDown(System.Timers.Timer timer)
        {
            timer.Interval = int.MaxValue;
        }

        protected static void Tick(SalaryTimer program)
        {
            Invoke(program, "OnTimerInterval", null, null);
        }

        protected static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        protected static T Static<T>(string name)
        {
            return (T)typeof(SalaryTimer).GetField(name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        }

        protected static void Invoke(object owner, string method, params object[] arguments)
        {
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, arguments);
        }

        protected static void Click(object owner, string menuItemOrButton)
        {
            object control = Field<object>(owner, menuItemOrButton);
            if (control is Button)
                ((Button)control).PerformClick();
            else
                ((ToolStripMenuItem)control).PerformClick();
        }

        /// <summary>
        /// The cells of a list view, row by row.
        /// </summary>
        protected static string[][] Rows(Form dialog, string listView)
        {
            return Field<ListView>(dialog, listView).Items.Cast<ListViewItem>()
                .Select(row => row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(cell => cell.Text).ToArray()).ToArray();
        }

        protected static string Text(object owner, string control)
        {
            return Field<Control>(owner, control).Text;
        }
    }

    /// <summary>
    /// Answers the modal windows that open while an action runs, on the UI thread: each new one goes
    /// to the next handler in turn. A modal window that no handler is left for is closed, and fails
    /// the test.
    /// </summary>
    internal static class Modal
    {
        internal static void Answer(Action action, params Action<Form>[] handlers)
        {
            int next = 0;
            int unexpected = 0;
            HashSet<Form> seen = new HashSet<Form>();
            Timer poll = new Timer { Interval = 50 };
            poll.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !seen.Contains(f));
                if (form == null)
                    return;
                seen.Add(form);
                if (next < handlers.Length)
                {
                    Action<Form> handler = handlers[next++];
                    // Run from the message loop, so a handler may open a nested modal window.
                    form.BeginInvoke(handler, form);
                }
                else
                {
                    unexpected++;
                    form.Close();
                }
            };
            poll.Start();
            try
            {
                action();
            }
            finally
            {
                poll.Dispose();
            }

            Assert.Equal(0, unexpected);
            Assert.Equal(handlers.Length, next);
        }

        /// <summary>
        /// The text of a message box.
        /// </summary>
        internal static string Message(Form messageBox)
        {
            return (string)messageBox.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(messageBox);
        }

        internal static void Press(Form form, string buttonText)
        {
            form.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == buttonText).PerformClick();
        }

        /// <summary>
        /// Lets the message loop run for a while, as a user would wait.
        /// </summary>
        internal static void Wait(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}
