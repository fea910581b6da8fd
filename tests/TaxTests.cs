/*
 * Opens the tax breakdown and historic comparison dialogs of a program started from written
 * settings. Their list rows, read as string arrays by the Rows helper, are compared with figures
 * worked out independently: the breakdown for one salary across six periods, the comparison as one
 * row per listed tax calculator.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TordaTix.SalaryTimer.Tests
{
    public class TaxTests : ProgramTest
    {
        [Fact]
        public void TaxBreakdownShowsTheSalarysOwnFiguresForEachPeriod()
        {
            WriteSettings("09:00:00", "17:00:00", "13:00:00", "14:00:00", "GBP", 30000);
            SalaryTimer program = StartProgram();
            string[][] rows = null;

            Modal.Answer(() => Click(program, "taxBreakdownMenuItem"), dialog => { rows = Rows(dialog, "lvBreakdown"); dialog.Close(); });

            // 2012/13: 20% of 30000 - 9440, and 12% of 30000 - 7748.
            Assert.Equal(new[] { "Year", "£30000.00", "£4112.00", "£2670.24", "£23217.76" }, rows[0]);
            // The month row is the year row divided by 12 and rounded to pennies: 4112 / 12 =
            // 342.67 and 2670.24 / 12 = 222.52.
            Assert.Equal(new[] { "Month", "£2500.00", "£342.67", "£222.52", "£1934.81" }, rows[1]);
            Salary salary = SalaryTimer.salary;
            // Row 3 is Hour and column 4 is its net figure. It is formatted here with
            // ConvertToCurrencyString so that the rounding matches.
            Assert.Equal(Salary.ConvertToCurrencyString("£", salary.NetHour), rows[3][4]);
            Assert.Equal(new[] { "Year", "Month", "Day", "Hour", "Minute", "Second" }, rows.Select(row => row[0]));
        }

        [Fact]
        public void HistoricTaxComparisonHasARowPerCalculatorWithItsFigures()
        {
            WriteSettings("09:00:00", "17:00:00", "13:00:00", "14:00:00", "GBP", 40000);
            SalaryTimer program = StartProgram();
            // The menu item is hidden, so its click handler is invoked directly with a null sender
            // and null arguments.
            Assert.False(Field<ToolStripMenuItem>(program, "historicTaxComparisonMenuItem").Available);
            string[][] rows = null;

            Modal.Answer(() => Invoke(program, "historicTaxComparisonMenuItem_Click", null, null), dialog => { rows = Rows(dialog, "lvHistory"); dialog.Close(); });

            TaxCalculator[] calculators =
            {
                new TaxCalculator2001(), new TaxCalculator2002(), new TaxCalculator2003(), new TaxCalculator2004(),
                new TaxCalculator2005(), new TaxCalculator2006(), new TaxCalculator2007(), new TaxCalculator2008(),
                new TaxCalculator2009(), new TaxCalculator2012(), new TaxCalculator2013()
            };
            // There is one row per calculator, in this array's order, which the index loop below
            // relies on.
            Assert.Equal(calculators.Length, rows.Length);
            for (int i = 0; i < calculators.Length; i++)
            {
                Salary expected = new Salary(calculators[i], 40000, 8, "GBP");
                Assert.Equal(Salary.ConvertToCurrencyString("£", expected.TaxAnnual), rows[i][1]);
                Assert.Equal(Salary.ConvertToCurrencyString("£", expected.NIAnnual), rows[i][2]);
                Assert.Equal(Salary.ConvertToCurrencyString("£", expected.NetAnnual), rows[i][3]);
            }
            // The class comments give TaxCalculator2007 as April 2006 to April 2007.
            Assert.Equal("2006/07", rows[6][0]);
            // A literal figure for the first row means the check does not rest only on Salary's
            // own arithmetic.
            Assert.Equal("£8668.40", rows[0][1]);
        }
    }
}
