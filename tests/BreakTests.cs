/*
 * xUnit tests that start the program on a written settings file and drive its break dialog,
 * reading the program's static break timers by reflection. One test times a real tea break through
 * the dialog. It then checks that the seconds move into the kind's total and the daily total and
 * into the congratulation message. The other test advances the timers by hand and checks the
 * projected earnings table for the day and the year.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TordaTix.SalaryTimer.Tests
{
    public class BreakTests : ProgramTest
    {
        [Fact]
        public void ABreakAddsItsSecondsToItsKindAndToADailyTotalThatOutlivesTheDialog()
        {
            // A GBP salary, so the congratulation's amount uses the after-tax rate per second.
            WriteSettings("09:00:00", "17:00:00", "13:00:00", "14:00:00", "GBP", 30000);
            SalaryTimer program = StartProgram();
            // These are the same static objects the dialog updates, so they can still be read
            // after the dialog is closed.
            BreakTimer tea = Static<BreakTimer>("teaBreakTimer");
            BreakTimer total = Static<BreakTimer>("totalBreakTimer");
            int secondsWhileOnBreak = 0;
            string congratulation = null;

            // Handlers answer in order: first the break dialog, then the message box that follows
            // ending the break.
            Modal.Answer(() => Click(program, "takeABreakMenuItem"),
                dialog =>
                {
                    Click(dialog, "btnTeaBreak");
                    // Keeps the message loop running for 2.5 seconds so the real timer can count
                    // break seconds; only at least one second is asserted, as tick timing varies.
                    Modal.Wait(2500);
                    secondsWhileOnBreak = tea.SecondsBreak;
                    // The second click ends the break, so SecondsBreak is back to 0 and the
                    // counted seconds sit in TotalSeconds and in the total timer.
                    Click(dialog, "btnTeaBreak");
                    dialog.Close();
                },
                box => { congratulation = Modal.Message(box); box.Close(); });

            Assert.True(secondsWhileOnBreak >= 1);
            Assert.Equal(0, tea.SecondsBreak);
            Assert.Equal(secondsWhileOnBreak, tea.TotalSeconds);
            Assert.Equal(tea.TotalSeconds, total.SecondsBreak);
            // The amount is total seconds times the net rate per second; for example, 2 seconds at
            // a rate r is formatted as 2r in pounds.
            string earned = Salary.ConvertToCurrencyString("£", tea.TotalSeconds * SalaryTimer.salary.NetSecond);
            Assert.Equal(string.Format("Congratulations, you've just had a {0} second cup of tea, earning you {1}!", tea.TotalSeconds, earned), congratulation);

            string dailyTotal = null;
            // A fresh dialog must still show the same amount, which shows the daily total outlives
            // the first dialog.
            Modal.Answer(() => Click(program, "takeABreakMenuItem"), dialog => { dailyTotal = Text(dialog, "lblDailyTotal"); dialog.Close(); });
            Assert.Equal(earned, dailyTotal);
        }

        [Fact]
        public void ProjectedEarningsShowsEachKindsTotalForTheDayAndTheYear()
        {
            // Dollar figures go untaxed, so the expected amounts follow straight from the gross.
            WriteSettings("09:00:00", "17:00:00", "13:00:00", "14:00:00", "USD", 22600);
            SalaryTimer program = StartProgram();
            // Ten minutes of smoke breaks and twenty of tea, two of each with the first ended.
            BreakTimer smoke = Static<BreakTimer>("smokeBreakTimer");
            BreakTimer tea = Static<BreakTimer>("teaBreakTimer");
            BreakTimer total = Static<BreakTimer>("totalBreakTimer");
            // Each pass is one simulated second: one smoke update, two tea updates and three total
            // updates, one for each of the others. 600 passes give 600 seconds of smoke, 1200 of
            // tea and 1800 in all.
            for (int second = 0; second < 600; second++)
            {
                smoke.Update();
                tea.Update();
                tea.Update();
                total.Update();
                total.Update();
                total.Update();
                // Resetting halfway ends the first break of each kind; the totals below still
                // count the seconds from both breaks.
                if (second == 300)
                {
                    smoke.Reset();
                    tea.Reset();
                }
            }

            string[][] rows = null;
            Modal.Answer(() => Click(program, "takeABreakMenuItem"), dialog =>
            {
                Click(dialog, "btnProjectedEarnings");
                // The projection window is found through OpenForms, and Single also fails the test
                // if more than one is open.
                Form projection = Application.OpenForms.OfType<ProjectedEarningsDialog>().Single();
                rows = Rows(projection, "lvProjection");
                projection.Close();
                dialog.Close();
            });

            // 22600 a year over 226 days of 8 hours is 12.50 an hour, before tax for dollars.
            Assert.Equal(new[] { "Poo", "$0.00", "$0.00" }, rows[0]);
            // 10 minutes at 12.50 an hour is 2.0833, shown as 2.08; times 226 days it is 470.83.
            Assert.Equal(new[] { "Smoke", "$2.08", "$470.83" }, rows[1]);
            Assert.Equal(new[] { "Tea", "$4.17", "$941.67" }, rows[2]);
            // 30 minutes at 12.50 an hour is 6.25, and 6.25 times 226 is 1412.50; the row at index
            // 3 is not checked.
            Assert.Equal(new[] { "Total", "$6.25", "$1412.50" }, rows[4]);
        }
    }
}
