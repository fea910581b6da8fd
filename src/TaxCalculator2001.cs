/*
 * Works out yearly tax and natIns from a yearly gross figure, using the allowance and band limits
 * the constructor sets in the inherited fields. Both calculators charge nothing below their lower
 * threshold and apply flat rates on each band. A caller may use either method on its own, in any
 * order.
 */
namespace TordaTix.SalaryTimer
{
    class TaxCalculator2001 : TaxCalculator
    {
        internal TaxCalculator2001()
        {
            personalTaxAllowance   = 4535; // per year
            taxStartRateUpperLimit = 1880; // per year
            taxBasicRateUpperLimit = 29400; // per year
            natInsLowerLimit       = 4524; // per year
            natInsUpperLimit       = 29900; // per year
        }

        /// <summary>
        /// Tax is charged at 10%, 22% and 40% across three bands above the allowance. Example:
        /// 20000 gross leaves 15465 taxable, giving 0.22 × 13585 + 0.10 × 1880 = 3176.7.
        /// </summary>
        internal override double CalcAnnualTax(double annualGross)
        {
            double annualTax = 0;
            // A gross at or below the allowance gives a zero or negative figure, so no branch
            // matches and 0 is returned.
            double taxableGross = annualGross - personalTaxAllowance;

            if (taxableGross > taxBasicRateUpperLimit)
            {
                annualTax = 0.40 * (taxableGross - taxBasicRateUpperLimit);
                annualTax += 0.22 * (taxBasicRateUpperLimit - taxStartRateUpperLimit);
                annualTax += 0.10 * taxStartRateUpperLimit;
            }
            else if (taxableGross > taxStartRateUpperLimit)
            {
                annualTax = 0.22 * (taxableGross - taxStartRateUpperLimit);
                annualTax += 0.10 * taxStartRateUpperLimit;
            }
            else if (taxableGross > 0)
            {
                annualTax = 0.10 * taxableGross;
            }

            return annualTax;
        }

        internal override double CalcAnnualNatIns(double annualGross)
        {
            double annualNatIns = 0;

            // Above the upper limit the charge is fixed at 0.10 × 25376 = 2537.6, and nothing more
            // is added.
            if (annualGross > natInsUpperLimit)
            {
                annualNatIns += 0.10 * (natInsUpperLimit - natInsLowerLimit);
            }
            else if (annualGross > natInsLowerLimit)
            {
                annualNatIns += 0.10 * (annualGross - natInsLowerLimit);
            }

            return annualNatIns;
        }
    }
}
