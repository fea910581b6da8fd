namespace TordaTix.SalaryTimer
{
    /// <summary>
    /// Calculator for April 2008 - April 2009 tax year.
    /// </summary>
    /// <remarks>
    /// Code taken from: 
    /// http://hmrc.gov.uk/payroll/rates/it/rates.htm
    /// http://hmrc.gov.uk/payroll/rates/ni/scheduleai.htm
    /// </remarks>
    class TaxCalculator2009 : TaxCalculator
    {
        /// <summary>
        /// Yearly limits for April 2008 to April 2009. Only the 20% and 40% bands are used here, so
        /// no starting-rate limit is set in this class.
        /// </summary>
        internal TaxCalculator2009()
            : base()
        {
            // yearly allowances
            personalTaxAllowance = 6475.0;
            // taxable income above this is charged at higher rate (40%)
            taxBasicRateUpperLimit = 37400.0; 
            // profit below this in a year does not incur national insurance contributions (NICs)
            natInsLowerLimit = 5720.0;          
            // profit above this incur additional NICs
            natInsUpperLimit = 43888.0;
        }

        /// <summary>
        /// Income tax on a whole year's gross pay: 20% up to the basic-rate limit, then 40% above
        /// it. Example: gross 50000 gives taxable 43525, so 0.4 * 6125 + 0.2 * 37400 = 2450 + 7480
        /// = 9930.
        /// </summary>
        internal override double CalcAnnualTax(double annualGross)
        {
            double annualTax = 0;
            // Negative when gross is below the allowance. That case falls through both branches
            // and returns zero tax.
            double annualTaxableIncome = annualGross - personalTaxAllowance;

            if (annualTaxableIncome > taxBasicRateUpperLimit)
            {
                annualTax = 0.4 * (annualTaxableIncome - taxBasicRateUpperLimit);
                annualTax += 0.2 * taxBasicRateUpperLimit;
            }
            else if (annualTaxableIncome > taxStartRateUpperLimit)
            {
                annualTax = 0.2 * annualTaxableIncome;
            }

            return annualTax;
        }

        /// <summary>
        /// Yearly NICs: 11% between the lower and upper limits, then 1% above the upper limit.
        /// Example: gross 50000 gives 0.01 * 6112 + 0.11 * 38168 = 61.12 + 4198.48 = 4259.60.
        /// </summary>
        internal override double CalcAnnualNatIns(double annualGross)
        {
            double annualNatIns = 0;

            if (annualGross > natInsUpperLimit)
            {
                annualNatIns += 0.01 * (annualGross - natInsUpperLimit);
                // The whole 11% band is charged once gross is past the upper limit.
                annualNatIns += 0.11 * (natInsUpperLimit - natInsLowerLimit);
            }
            else if (annualGross > natInsLowerLimit)
            {
                annualNatIns += 0.11 * (annualGross - natInsLowerLimit);
            }

            return annualNatIns;
        }
    }
}
