/*
 * Turns a yearly gross into yearly tax and natIns. Tax first tapers the allowance for a gross
 * above the adjuster, then charges 20%, 40% and 45% bands on the taxable rest. NatIns charges 12%
 * between its limits and 2% above the upper one. The start-rate limit is never set here and the
 * tax bands do not use it. Both methods only read the fields, so repeated calls give the same
 * result.
 */
namespace TordaTix.SalaryTimer
{
    class TaxCalculator2013 : TaxCalculator
    {
        /// <summary>
        /// The taxable amount, after the taper, above which the 45% rate applies.
        /// </summary>
        double additionalRateUpperLimit;
        /// <summary>
        /// The gross above which the allowance is reduced.
        /// </summary>
        double additionalRateAdjuster;

        internal TaxCalculator2013()
        {
            personalTaxAllowance    = 9440;   // per year
            taxBasicRateUpperLimit  = 32010;   // per year
            natInsLowerLimit        = 7748;    // per year
            natInsUpperLimit        = 41444;   // per year
            additionalRateUpperLimit = 150000; // per year
            additionalRateAdjuster = 100000;   // per year
        }

        internal override double CalcAnnualTax(double annualGross)
        {
            // The allowance falls by half of the gross above 100000. Example: 110000 gross leaves
            // 9440 - 5000 = 4440.
            // The taper works on a copy, so the field keeps the full allowance for the next call.
            double allowance = personalTaxAllowance;
            if (annualGross - additionalRateAdjuster > 0)
            {
                allowance -= (annualGross - additionalRateAdjuster) / 2;
                // The allowance is held at 0 once the gross reaches 118880, so it never adds to
                // the taxable amount.
                if (allowance < 0)
                {
                    allowance = 0;
                }
            }

            double annualTax = 0;
            double taxableGross = annualGross - allowance;

            // Example: 200000 gross has no allowance, so 0.45 × 50000 + 0.40 × 117990 + 0.20 ×
            // 32010 = 22500 + 47196 + 6402 = 76098.
            if (taxableGross > additionalRateUpperLimit)
            {
                annualTax = 0.45 * (taxableGross - additionalRateUpperLimit); 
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

            // The 2% part has no ceiling, so the charge keeps growing with gross. Example: 20000
            // gross falls in the middle branch, giving 0.12 × 12252 = 1470.24.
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
