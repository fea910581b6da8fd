/*
 * Drives the salary timer through its first-run prompts, its saved settings file and its
 * change-salary and change-hours dialogs, then checks the salary, hours and stored settings that
 * result. Each test starts the program through ProgramTest helpers, either with FirstRun or after
 * WriteSettings. Modal dialogs are answered with Modal.Answer, whose handlers are listed in the
 * order the modals are expected to open; each handler sets controls by field name and presses
 * buttons. Results are read from the static SalaryTimer.salary and SalaryTimer.hours and from the
 * private static settings field.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TordaTix.SalaryTimer.Tests
{
    public class SettingsDialogTests : ProgramTest
    {
        [Fact]
        public void FirstRunShowsIntroSalaryAndHoursThenTicksOnWhatWasEntered()
        {
            // FirstRun enters 30000 as the annual salary; the asserts below pin the working day
            // that results.
            FirstRun("30000");

            Salary salary = SalaryTimer.salary;
            Assert.Equal(30000.0, salary.GrossAnnual);
            // 9.5 is 08:00 to 17:30, matching EndWork below and StartWork in the next test, so the
            // 1800 lunch seconds are not taken off the hours.
            Assert.Equal(9.5, salary.HoursWorked);
            // The per-second rate divides the annual figure by 226, then by the hours, then by
            // 3600 seconds: 30000 / 226 / 9.5 / 3600 is about 0.00388, compared to 12 decimal
            // places.
            Assert.Equal(30000.0 / 226 / 9.5 / 3600, salary.GrossSecond, 12);
            Assert.Equal(new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 17, 30, 0), SalaryTimer.hours.EndWork);
            Assert.Equal(1800, SalaryTimer.hours.LunchSeconds);
        }

        [Fact]
        public void SaveWritesTheSettingsAndTheNextStartOpensOnThem()
        {
            SalaryTimer program = FirstRun("30000");

            // Clicking the save item is what creates the settings file that the second
            // StartProgram reads.
            Click(program, "saveCurrentSettingsMenuItem");
            Assert.True(File.Exists(SettingsFile));

            // No dialog this time.
            StartProgram();
            Assert.Equal(30000.0, SalaryTimer.salary.GrossAnnual);
            Assert.Equal(8, SalaryTimer.hours.StartWork.Hour);
            Assert.Equal(30, SalaryTimer.hours.EndWork.Minute);
        }

        [Fact]
        public void ChangeSalaryTakesAnAnnualSalaryOrAnHourlyRate()
        {
            WriteSettings("09:00:00", "17:00:00", "13:00:00", "13:00:00", "GBP", 20000);
            SalaryTimer program = StartProgram();
            Salary salary = SalaryTimer.salary;

            // Switching to hourly and entering 12.50 makes the annual figure 12.5 * 8 * 226 =
            // 22600 for this 09:00 to 17:00 day, and the per-second rate becomes simply 12.5 /
            // 3600.
            Modal.Answer(() => Click(program, "changeSalaryMenuItem"), dialog =>
            {
                Field<RadioButton>(dialog, "rbHourly").Checked = true;
                Field<TextBox>(dialog, "txtAmount").Text = "12.50";
                Modal.Press(dialog, "OK");
            });
            Assert.Equal(Salary.hourly, salary.PayType);
            Assert.Equal(12.5 * 8 * 226, salary.GrossAnnual);
            Assert.Equal(12.5 / 3600, salary.GrossSecond, 12);
            // The private static settings object is checked as well as the salary, because both
            // must hold the new figure.
            Assert.Equal(12.5 * 8 * 226, Static<Settings>("settings").GrossAnnual);

            Modal.Answer(() => Click(program, "changeSalaryMenuItem"), dialog =>
            {
                // Reopening the dialog shows the last hourly amount in two-decimal form.
                Assert.Equal("12.50", Field<TextBox>(dialog, "txtAmount").Text);
                Field<RadioButton>(dialog, "rbAnnual").Checked = true;
                Field<TextBox>(dialog, "txtAmount").Text = "45200";
                Modal.Press(dialog, "OK");
            });
            Assert.Equal(Salary.annual, salary.PayType);
            // 45200 / 226 / 8 = 25 per hour.
            Assert.Equal(25.0, salary.GrossHour, 9);
            Assert.Equal(45200.0, Static<Settings>("settings").GrossAnnual);
        }

        [Fact]
        public void ChangeSalaryTellsOfABadAmountAndStaysOpenUntilCancelled()
        {
            WriteSettings("09:00:00", "17:00:00", "13:00:00", "13:00:00", "GBP", 20000);
            SalaryTimer program = StartProgram();
            // These slots are filled by the two message-box handlers and checked after the dialog
            // has closed.
            string[] messages = new string[2];

            // The handlers follow the order the modals open: the dialog first, then the box for
            // the empty amount, then the box for the zero rate.
            Modal.Answer(() => Click(program, "changeSalaryMenuItem"),
                dialog =>
                {
                    Field<TextBox>(dialog, "txtAmount").Text = "";
                    Modal.Press(dialog, "OK");
                    // The dialog is still visible after OK, which shows the bad amount was refused
                    // rather than applied.
                    Assert.True(dialog.Visible);
                    Field<RadioButton>(dialog, "rbHourly").Checked = true;
                    Field<TextBox>(dialog, "txtAmount").Text = "0";
                    Modal.Press(dialog, "OK");
                    Assert.True(dialog.Visible);
                    Modal.Press(dialog, "Cancel");
                },
                emptyAmountBox => { messages[0] = Modal.Message(emptyAmountBox); emptyAmountBox.Close(); },
                zeroRateBox => { messages[1] = Modal.Message(zeroRateBox); zeroRateBox.Close(); });

            Assert.Contains("number", messages[0]);
            Assert.Contains("greater than zero", messages[1]);
            // After Cancel, the salary is still the 20000 annual one from the settings file.
            Assert.Equal(20000.0, SalaryTimer.salary.GrossAnnual);
            Assert.Equal(Salary.annual, SalaryTimer.salary.PayType);
        }

        [Fact]
        public void ChangeHoursMovesTheDayAndTheRateFollowsIt()
        {
            WriteSettings("09:00:00", "17:00:00", "13:00:00", "13:00:00", "GBP", 22600);
            SalaryTimer program = StartProgram();
            // This rate is kept for comparison after the day lengthens; the annual figure stays at
            // 22600.
            double eightHourRate = SalaryTimer.salary.GrossSecond;

            Modal.Answer(() => Click(program, "changeHoursMenuItem"), dialog =>
            {
                Field<DateTimePicker>(dialog, "dtpStartWork").Value = DateTime.Today.AddHours(8);
                Field<DateTimePicker>(dialog, "dtpEndWork").Value = DateTime.Today.AddHours(18);
                Modal.Press(dialog, "OK");
            });

            Assert.Equal(10.0, SalaryTimer.salary.HoursWorked);
            // The same annual pay spread over 10 hours instead of 8 scales the per-second rate by
            // 8/10.
            Assert.Equal(eightHourRate * 8 / 10, SalaryTimer.salary.GrossSecond, 12);
            Assert.Equal(DateTime.Today.AddHours(18), SalaryTimer.hours.EndWork);
            Assert.Equal(18, Static<Settings>("settings").EndWork.Hour);
        }

        [Fact]
        public void CurrentYearTaxIsTheSameForAReusedCalculator()
        {
            // The shared CurrentYearTaxCalculator is used twice, first at 105000 and then after a
            // reset to 104000. Its tax must match a Salary built fresh at 104000, so nothing from
            // the first figure may carry over.
            Salary salary = new Salary(SalaryTimer.CurrentYearTaxCalculator, 105000, 8, "GBP");
            salary.GrossAnnual = 104000;
            salary.InitUsingGrossAnnual();

            Salary fresh = new Salary(SalaryTimer.CurrentYearTaxCalculator, 104000, 8, "GBP");
            Assert.Equal(fresh.TaxAnnual, salary.TaxAnnual);

            TaxCalculator calculator2012 = new TaxCalculator2012();
            // The same check is made on a TaxCalculator2012 that is first called at 120000.
            calculator2012.CalcAnnualTax(120000);
            Assert.Equal(new TaxCalculator2012().CalcAnnualTax(104000), calculator2012.CalcAnnualTax(104000));
        }
    }
}
