/*
 * Works out yearly tax and natIns for a yearly gross from limits the constructor places in the
 * inherited fields. Tax steps through 10%, 22% and 40% bands above the allowance. NatIns uses 11%
 * between its limits plus 1% above them. The two methods do not depend on each other.
 */
namespace TordaTix.SalaryTimer
{
    class TaxCalculator2005 : TaxCalculator
    {
        internal TaxCalculator2005()
        {
            personalTaxAllowance = 4895;    // per year
            taxStartRateUpperLimit = 2090;  // per year
            taxBasicRateUpperLimit = 32400; // per year
            natInsLowerLimit = 4888;        // per year
            natInsUpperLimit = 32760;       // per year
        }

        /// <summary>
        /// Example: 50000 gross gives 45105 taxable, so 0.40 × 12705 + 0.22 × 30310 + 0.10 × 2090 =
        /// 5082 + 6668.2 + 209 = 11959.2.
        /// </summary>
        internal override double CalcAnnualTax(double annualGross)
        {
            double annualTax = 0;
            double taxableGross = annualGross - personalTaxAllowance;

            // The comparisons use the taxable figure after the allowance, not the gross.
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

        /// <summary>
        /// Example: 50000 gross gives 0.01 × 17240 + 0.11 × 27872 = 172.4 + 3065.92 = 3238.32.
        /// </summary>
        internal override double CalcAnnualNatIns(double annualGross)
        {
            double annualNatIns = 0;

            // A gross at or below the lower limit falls through both branches and returns 0.
            if (annualGross > natInsUpperLimit)
            {
                annualNatIns += 0.01 * (annualGross - natInsUpperLimit);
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
