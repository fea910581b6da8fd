/*
 * xUnit tests of the raise calculator dialog on a 30000 GBP salary. One test enters a 10 percent
 * raise and checks the gross and net rows and the differences. It also checks that the program's
 * own salary is unchanged. The other test calculates with no raise typed and expects a message box
 * mentioning a number, with an empty table.
 */
using System.Windows.Forms;
using Xunit;

namespace TordaTix.SalaryTimer.Tests
{
    public class RaiseCalculatorTests : ProgramTest
    {
        [Fact]
        public void ARaiseShowsTheNewPayAndLeavesTheProgramsSalaryAlone()
        {
            WriteSettings("09:00:00", "17:00:00", "13:00:00", "14:00:00", "GBP", 30000);
            SalaryTimer program = StartProgram();
            string[][] rows = null;

            Modal.Answer(() => Click(program, "raiseCalculatorMenuItem"), dialog =>
            {
                // 10 percent of 30000 is 3000, giving 33000 a year and 2750 a month.
                Field<TextBox>(dialog, "txtRaise").Text = "10";
                Click(dialog, "btnCalculate");
                rows = Rows(dialog, "lvPay");
                dialog.Close();
            });

            // 33000 pays 4712 tax and 3030.24 National Insurance under 2012/13.
            Assert.Equal(new[] { "Gross a year", "£30000.00", "£33000.00", "" }, rows[0]);
            Assert.Equal(new[] { "Gross a month", "£2500.00", "£2750.00", "" }, rows[1]);
            // 33000 less 4712 tax and 3030.24 National Insurance is 25257.76, which is 2040 more
            // than now; the monthly figure is 25257.76 / 12 = 2104.81, and the difference is 170 a
            // month.
            Assert.Equal(new[] { "Net a year", "£23217.76", "£25257.76", "£2040.00" }, rows[2]);
            Assert.Equal(new[] { "Net a month", "£1934.81", "£2104.81", "£170.00" }, rows[3]);
            // The calculation must leave the program's salary and its net figure as they were.
            Assert.Equal(30000.0, SalaryTimer.salary.GrossAnnual);
            Assert.Equal(23217.76, SalaryTimer.salary.NetAnnual, 6);
        }

        [Fact]
        public void AnEmptyRaiseIsToldToTheUser()
        {
            WriteSettings("09:00:00", "17:00:00", "13:00:00", "14:00:00", "GBP", 30000);
            SalaryTimer program = StartProgram();
            string message = null;
            int rowCount = -1;

            Modal.Answer(() => Click(program, "raiseCalculatorMenuItem"),
                dialog =>
                {
                    // Calculate is clicked with the raise box still empty.
                    Click(dialog, "btnCalculate");
                    rowCount = Field<ListView>(dialog, "lvPay").Items.Count;
                    dialog.Close();
                },
                box => { message = Modal.Message(box); box.Close(); });

            // The message must mention a number, and no row may have been added.
            Assert.Contains("number", message);
            Assert.Equal(0, rowCount);
        }
    }
}
