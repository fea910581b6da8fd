/*
 * Works out yearly tax and natIns from a yearly gross. Tax first reduces the allowance for high
 * earners, then applies 20%, 40% and 50% bands to what is left. NatIns uses 12% between its limits
 * and 2% above them. This class does not set the start-rate limit, and its tax bands never read
 * it. The two extra fields hold the limits needed for the taper and the top band.
 */
namespace TordaTix.SalaryTimer
{
    class TaxCalculator2012 : TaxCalculator
    {
        /// <summary>
        /// The taxable amount, after the allowance, above which the 50% rate applies.
        /// </summary>
        double additionalRateUpperLimit;
        /// <summary>
        /// The gross above which the allowance starts to taper.
        /// </summary>
        double additionalRateAdjuster;

        internal TaxCalculator2012()
        {
            personalTaxAllowance    = 8105;    // per year
            taxBasicRateUpperLimit  = 34370;   // per year
            natInsLowerLimit        = 7592;    // per year
            natInsUpperLimit        = 42484;   // per year
            additionalRateUpperLimit = 150000; // per year
            additionalRateAdjuster = 100000;     // per year
        }

        internal override double CalcAnnualTax(double annualGross)
        {
            // The allowance drops by 1 for every 2 earned above 100000. Example: 110000 gross
            // leaves 8105 - 5000 = 3105.
            // The taper works on a copy, so the field keeps the full allowance for the next call.
            double allowance = personalTaxAllowance;
            if (annualGross - additionalRateAdjuster > 0)
            {
                allowance -= (annualGross - additionalRateAdjuster) / 2;
                // The floor stops a large gross from turning the allowance negative. It reaches 0
                // from a gross of 116210 upward.
                if (allowance < 0)
                {
                    allowance = 0;
                }
            }

            double annualTax = 0;
            double taxableGross = annualGross - allowance;

            // Example: 160000 gross has no allowance left, so 0.50 × 10000 + 0.40 × 115630 + 0.20
            // × 34370 = 5000 + 46252 + 6874 = 58126.
            if (taxableGross > additionalRateUpperLimit)
            {
                annualTax = 0.50 * (taxableGross - additionalRateUpperLimit); 
                annualTax += 0.40 * (additionalRateUpperLimit - taxBasicRateUpperLimit);
                annualTax += 0.20 * taxBasicRateUpperLimit;
            }
            else if (taxableGross > taxBasicRateUpperLimit)
            {
                annualTax = 0.40 * (taxableGross - taxBasicRateUpperLimit);
                annualTax += 0.20 * taxBasicRateUpperLimit;
            }
            else if (taxableGross > 0)
            {
                annualTax = 0.20 * taxableGross;
            }

            return annualTax;
        }

        internal override double CalcAnnualNatIns(double annualGross)
        {
            double annualNatIns = 0;

            // Example: 50000 gross gives 0.02 × 7516 + 0.12 × 34892 = 150.32 + 4187.04 = 4337.36.
            if (annualGross > natInsUpperLimit)
            {
                annualNatIns += 0.02 * (annualGross - natInsUpperLimit);
                annualNatIns += 0.12 * (natInsUpperLimit - natInsLowerLimit); 
            }
            else if (annualGross > natInsLowerLimit)
            {
                annualNatIns += 0.12 * (annualGross - natInsLowerLimit); 
            }

            return annualNatIns;
        }
    }
}
