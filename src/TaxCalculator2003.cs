/*
 * Turns a yearly gross into yearly tax and natIns using fixed band limits set in the constructor.
 * Tax follows the same three-band rule as the other calculators of this shape. NatIns here also
 * charges a small rate on earnings above the upper limit, so it keeps rising with gross instead of
 * stopping at a cap.
 */
namespace TordaTix.SalaryTimer
{
    class TaxCalculator2003 : TaxCalculator
    {
        internal TaxCalculator2003()
        {
            personalTaxAllowance   = 4615;  // per year
            taxStartRateUpperLimit = 1960;  // per year
            taxBasicRateUpperLimit = 30500; // per year
            natInsLowerLimit       = 4628;  // per year
            natInsUpperLimit       = 30940; // per year
        }

        /// <summary>
        /// Example: 6000 gross gives 1385 taxable, which falls in the lowest band, so the tax is
        /// 0.10 × 1385 = 138.5.
        /// </summary>
        internal override double CalcAnnualTax(double annualGross)
        {
            double annualTax = 0;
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

            // Example: 40000 gross gives 0.01 × 9060 + 0.11 × 26312 = 90.6 + 2894.32 = 2984.92.
            if (annualGross > natInsUpperLimit)
            {
                annualNatIns += 0.01 * (annualGross - natInsUpperLimit);
                annualNatIns += 0.11 * (natInsUpperLimit - natInsLowerLimit);
            }
            else if (annualGross > natInsLowerLimit)
            {
                // Between the two limits only the 11% rate applies, on the part of the gross above
                // the lower limit.
                annualNatIns += 0.11 * (annualGross - natInsLowerLimit);
            }

            return annualNatIns;
        }
    }
}
