/*
 * xUnit tests of the main window that start the program from a written settings file or a first
 * run. They set the static working hours relative to now and call the tick handler directly.
 * Labels, progress panels, menu items and the settings file are then read back by reflection. The
 * tests cover the earned figure, the percentage and the status before work, at lunch and after
 * work. They also cover the currency switch with its confirmation and deleting the settings.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TordaTix.SalaryTimer.Tests
{
    public class MainWindowTests : ProgramTest
    {
        /// <summary>
        /// Drops the one leading symbol and parses the rest, so "£12.34" gives 12.34; the symbol
        /// must be a single character.
        /// </summary>
        private static double Amount(string currencyText)
        {
            return double.Parse(currencyText.Substring(1));
        }

        [Fact]
        public void TickShowsEarnedPercentAndStatusForADayInProgress()
        {
            WriteSettings("09:00:00", "17:00:00", "13:00:00", "14:00:00", "GBP", 30000);
            SalaryTimer program = StartProgram();
            // Three hours in, lunch over after an hour, an hour to go.
            DateTime now = DateTime.Now;
            // Started three hours ago, lunch from two hours ago to one hour ago, and an hour left,
            // so the tick sees a day in progress.
            SalaryTimer.hours.StartWork = now.AddHours(-3);
            SalaryTimer.hours.StartLunch = now.AddHours(-2);
            SalaryTimer.hours.EndLunch = now.AddHours(-1);
            SalaryTimer.hours.EndWork = now.AddHours(1);

            Tick(program);

            double rate = SalaryTimer.salary.NetSecond;
            Assert.True(rate > 0 && rate < SalaryTimer.salary.GrossSecond);
            // Of the three hours since the start, one was lunch, so 2 × 3600 seconds are paid at
            // the net rate; the check is to one decimal place.
            Assert.Equal(2 * 3600 * rate, Amount(Text(program, "lblEarned")), 1);
            Assert.StartsWith("£", Text(program, "lblEarned"));
            Assert.Equal(Text(program, "lblEarned"), program.Text);
            // Three of the four hours from start to end have passed, lunch included, which gives
            // 75% and a bar three quarters as wide as its background.
            Assert.Equal("75%", Text(program, "lblWorked"));
            int barWidth = Field<Panel>(program, "progressBarBackground").Width;
            Assert.Equal(barWidth * 3 / 4, Field<Panel>(program, "progressBarForeground").Width);
            // The end of work is 60 minutes away.
            Assert.Equal("60 minutes until home time...", Text(program, "lblStatus"));
            Assert.Equal("(after tax)", Text(program, "lblTaxInfo"));
        }

        [Fact]
        public void TickBeforeWorkAtLunchAndAfterWorkShowsEachStatus()
        {
            WriteSettings("09:00:00", "17:00:00", "13:00:00", "14:00:00", "GBP", 30000);
            SalaryTimer program = StartProgram();
            DateTime now = DateTime.Now;
            Hours hours = SalaryTimer.hours;

            // Work starts in 30 minutes, so nothing has been earned yet.
            hours.StartWork = now.AddMinutes(30);
            hours.StartLunch = now.AddHours(2);
            hours.EndLunch = now.AddHours(3);
            hours.EndWork = now.AddHours(5);
            Tick(program);
            Assert.Equal("30 minutes until work starts...", Text(program, "lblStatus"));
            Assert.Equal("£0.00", Text(program, "lblEarned"));
            Assert.Equal("0%", Text(program, "lblWorked"));

            // During lunch the earned figure holds what it showed before.
            hours.StartWork = now.AddHours(-3);
            // Lunch began 10 minutes ago and runs 50 more, so the tick lands during lunch.
            hours.StartLunch = now.AddMinutes(-10);
            hours.EndLunch = now.AddMinutes(50);
            Tick(program);
            Assert.Equal("Lunch", Text(program, "lblStatus"));
            Assert.Equal("£0.00", Text(program, "lblEarned"));

            hours.StartLunch = now.AddHours(-2);
            hours.EndLunch = now.AddHours(-1);
            // Work ended a minute ago, so this tick opens the home-time box; the one handler takes
            // its caption, and a second box would fail the test.
            hours.EndWork = now.AddMinutes(-1);
            string popUp = null;
            Modal.Answer(() => Tick(program), box => { popUp = box.Text; box.Close(); });
            Assert.Equal("Home Time!", popUp);
            Assert.Equal("Work's over, go home!", Text(program, "lblStatus"));
            // The timer stops, so the pop-up is shown once.
            Assert.False(Static<System.Timers.Timer>("timer").Enabled);
        }

        [Fact]
        public void SwitchCurrencyResetsBreaksAndChangesSymbolTaxLabelMenusAndFile()
        {
            WriteSettings("09:00:00", "17:00:00", "13:00:00", "14:00:00", "GBP", 30000);
            SalaryTimer program = StartProgram();
            BreakTimer teaBreakTimer = Static<BreakTimer>("teaBreakTimer");
            // One update gives the tea timer one second, so the reset that follows Yes shows as
            // TotalSeconds going from 1 to 0.
            teaBreakTimer.Update();

            // No leaves everything as it was.
            Modal.Answer(() => Click(program, "dollarMenuItem"), box => Modal.Press(box, "No"));
            Assert.Equal(1, teaBreakTimer.TotalSeconds);
            Assert.Equal("GBP", SalaryTimer.salary.Currency);

            string question = null;
            // Yes confirms the switch; the question is read before pressing.
            Modal.Answer(() => Click(program, "dollarMenuItem"), box => { question = Modal.Message(box); Modal.Press(box, "Yes"); });
            Assert.Contains("reset all your break timers", question);
            Assert.Equal(0, teaBreakTimer.TotalSeconds);
            Assert.Equal("USD", SalaryTimer.salary.Currency);
            Assert.Equal("(before tax)", Text(program, "lblTaxInfo"));
            // For dollars the tax menu is disabled, the current currency's item is disabled and
            // the pound item is enabled again.
            Assert.False(Field<ToolStripMenuItem>(program, "taxMenuItem").Enabled);
            Assert.False(Field<ToolStripMenuItem>(program, "dollarMenuItem").Enabled);
            Assert.True(Field<ToolStripMenuItem>(program, "poundSterlingMenuItem").Enabled);
            // Index 5 is the currency, in the order WriteSettings uses: a number, four times, the
            // currency, then the gross.
            Assert.Equal("USD", File.ReadAllLines(SettingsFile)[5]);

            SalaryTimer.hours.StartWork = DateTime.Now.AddHours(-1);
            // Lunch starts and ends at the same moment, so the whole hour since the start is paid:
            // 3600 seconds at the gross rate.
            SalaryTimer.hours.StartLunch = SalaryTimer.hours.EndLunch = DateTime.Now.AddMinutes(-30);
            SalaryTimer.hours.EndWork = DateTime.Now.AddHours(1);
            Tick(program);
            Assert.StartsWith("$", Text(program, "lblEarned"));
            // Gross, not net, for dollars.
            Assert.Equal(3600 * SalaryTimer.salary.GrossSecond, Amount(Text(program, "lblEarned")), 1);
        }

        [Fact]
        public void SwitchCurrencyWithoutASettingsFileWritesNone()
        {
            // The first run writes no settings file, and switching to euros must not create one.
            SalaryTimer program = FirstRun("25000");
            Modal.Answer(() => Click(program, "euroMenuItem"), box => Modal.Press(box, "Yes"));
            Assert.Equal("€", SalaryTimer.salary.CurrencySymbol);
            Assert.False(File.Exists(SettingsFile));
        }

        [Fact]
        public void DeleteSettingsRemovesTheFileAndResetsTheSettings()
        {
            // These values differ from the defaults, so the reset to a 20000 gross, GBP and a 9
            // o'clock start can be seen.
            WriteSettings("08:00:00", "16:00:00", "12:00:00", "13:00:00", "USD", 45000);
            SalaryTimer program = StartProgram();

            Click(program, "deleteCurrentSettingsMenuItem");

            Assert.False(File.Exists(SettingsFile));
            Settings settings = Static<Settings>("settings");
            Assert.Equal(20000.0, settings.GrossAnnual);
            Assert.Equal("GBP", settings.Currency);
            Assert.Equal(9, settings.StartWork.Hour);
        }
    }
}
