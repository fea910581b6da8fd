/*
 * Works out yearly tax and natIns from a yearly gross figure, using the limits the constructor
 * stores in the inherited fields. The methods share no state apart from these fixed limits, so
 * their results depend only on the gross passed in.
 */
namespace TordaTix.SalaryTimer
{
    class TaxCalculator2002 : TaxCalculator
    {
        internal TaxCalculator2002()
        {
            personalTaxAllowance = 4615; // per year
            taxStartRateUpperLimit = 1920; // per year
            taxBasicRateUpperLimit = 29900; // per year
            natInsLowerLimit = 4628; // per year
            natInsUpperLimit = 30940; // per year
        }

        /// <summary>
        /// Three bands apply above the allowance. Example: 40000 gross gives 35385 taxable, so 0.40
        /// × 5485 + 0.22 × 27980 + 0.10 × 1920 = 2194 + 6155.6 + 192 = 8541.6.
        /// </summary>
        internal override double CalcAnnualTax(double annualGross)
        {
            double annualTax = 0;
            double taxableGross = annualGross - personalTaxAllowance;

            // The branches run from the highest band down. Each one adds the full tax of every
            // lower band as a constant.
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

            // Earnings above the upper limit add nothing, so the charge stays at 0.10 × (30940 −
            // 4628) = 2631.2.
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
