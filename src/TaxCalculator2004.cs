/*
 * Converts a yearly gross into yearly tax and natIns from band limits fixed at construction. Tax
 * uses three rising rates above the allowance. NatIns charges 11% between its limits and 1% above
 * the upper one. Each call is independent, because neither method writes to the fields.
 */
namespace TordaTix.SalaryTimer
{
    class TaxCalculator2004 : TaxCalculator
    {
        internal TaxCalculator2004()
        {
            personalTaxAllowance   = 4745;  // per year
            taxStartRateUpperLimit = 2020;  // per year
            taxBasicRateUpperLimit = 31400; // per year
            natInsLowerLimit       = 4732;  // per year
            natInsUpperLimit       = 31720; // per year
        }

        /// <summary>
        /// Example: 25000 gross gives 20255 taxable, so 0.22 × (20255 − 2020) + 0.10 × 2020 =
        /// 4011.7 + 202 = 4213.7.
        /// </summary>
        internal override double CalcAnnualTax(double annualGross)
        {
            double annualTax = 0;
            // A gross below 4745 makes this negative, and the method returns 0.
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

        /// <summary>
        /// Example: 25000 gross gives 0.11 × (25000 − 4732) = 2229.48, and no 1% part is added.
        /// </summary>
        internal override double CalcAnnualNatIns(double annualGross)
        {
            double annualNatIns = 0;

            if (annualGross > natInsUpperLimit)
            {
                // Only the part above the upper limit is charged at 1%, and the full middle band
                // is added as a constant.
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
