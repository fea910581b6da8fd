using System.Windows.Forms;

namespace TordaTix.SalaryTimer
{
    /// <summary>
    /// Base of the calculators for each UK tax year. A subclass sets the year's yearly limits and
    /// works out a whole year's income tax and National Insurance from them.
    /// </summary>
    internal abstract class TaxCalculator
    {
        protected double personalTaxAllowance;
        protected double taxStartRateUpperLimit;
        protected double taxBasicRateUpperLimit;
        protected double natInsLowerLimit;
        protected double natInsUpperLimit;

        internal abstract double CalcAnnualTax(double annualGross);

        internal abstract double CalcAnnualNatIns(double annualGross);

        /// <summary>
        /// Salary.GetSecondlyRate takes tax off GBP alone, so only GBP figures are after tax.
        /// </summary>
        internal static void SetTaxInfo(string currency, Label label)
        {
            label.Text = (currency == "GBP") ? "(after tax)" : "(before tax)";
        }
    }
}
