/*
 * Supplies fixed thresholds for the banded annual tax and NI formulas and overrides the
 * TaxCalculator methods that InitTaxes calls.
 */
namespace TordaTix.SalaryTimer
{
    internal class TaxCalculator2006 : TaxCalculator
    {
        internal TaxCalculator2006()
        {
            this.personalTaxAllowance   = 5035;
            this.taxStartRateUpperLimit = 2150;
            this.taxBasicRateUpperLimit = 33300;
            this.natInsLowerLimit       = 5044;
            this.natInsUpperLimit       = 33540;
        }
    
        internal override double CalcAnnualTax(double annualGross)
        {
            double tax      = 0;
            // Gross at or below the allowance makes taxable zero or negative, so every branch is
            // skipped and the tax is 0.
            double taxable  = annualGross - this.personalTaxAllowance;
            
            // Example: 20000 gross leaves 14965 taxable. That falls in the middle branch: 0.22 ×
            // 12815 + 215 = 3034.30.
            if(taxable > this.taxBasicRateUpperLimit)
            {
                // Above the basic limit, the two lower bands add a fixed 6853 + 215 = 7068 to this
                // 40% part.
                tax     =   0.4             * (taxable - this.taxBasicRateUpperLimit);
                //  Basic rate
                tax     +=  0.22            * (this.taxBasicRateUpperLimit - this.taxStartRateUpperLimit);
                tax     +=  0.1             * this.taxStartRateUpperLimit;
            }
            else if(taxable > this.taxStartRateUpperLimit)
            {
                //  Basic rate    
                tax     =   0.22            * (taxable - this.taxStartRateUpperLimit);
                tax     +=  0.1             * this.taxStartRateUpperLimit;
            }
            else if(taxable > 0)
            {
                //  Starting rate
                tax     =   0.1 * taxable;
            }
            
            return tax;
        }
        
        //2006/2007 NIC calculations
        internal override double CalcAnnualNatIns(double annualGross)
        {
            double nic  = 0;
            
            // Gross above the upper limit pays the 11% band in full (3134.56) plus 1% of the
            // excess. For example, 20000 gross pays 0.11 × 14956 = 1645.16.
            if(annualGross > this.natInsUpperLimit)
            {
                nic += 0.01     * (annualGross - this.natInsUpperLimit);
                nic += 0.11     * (this.natInsUpperLimit - this.natInsLowerLimit);
            }
            else if(annualGross > this.natInsLowerLimit)
                nic += 0.11     * (annualGross - this.natInsLowerLimit);
                
            return nic;
        }
    }
}
