namespace TordaTix.SalaryTimer
{
    /// <summary>
    /// Calculator for April 2006 - April 2007 tax year.
    /// </summary>
    /// <remarks>
    /// Code taken from: 
    /// http://hmrc.gov.uk/payroll/rates/it/rates.htm
    /// http://hmrc.gov.uk/payroll/rates/ni/scheduleai.htm
    /// </remarks>
    class TaxCalculator2007 : TaxCalculator
    {
        internal TaxCalculator2007()
            : base()
        {
            // yearly allowances
            personalTaxAllowance = 5225.0;          
            // taxable income above this is charged at basic rate (22%)
            taxStartRateUpperLimit = 2230.0;        
            // taxable income above this is charged at higher rate (40%)
            taxBasicRateUpperLimit = 34600.0;       
            // profit below this in a year does not incur national insurance contributions (NICs)
            natInsLowerLimit = 5200.0;              
            // profit above this incur additional NICs
            natInsUpperLimit = 34840.0;             
        }

        internal override double CalcAnnualTax(double annualGross)
        {
            double annualTax = 0;
            double annualTaxableIncome = annualGross - personalTaxAllowance;

            if (annualTaxableIncome > taxBasicRateUpperLimit)
            {
                annualTax = 0.4 * (annualTaxableIncome - taxBasicRateUpperLimit);
                annualTax += 0.22 * (taxBasicRateUpperLimit - taxStartRateUpperLimit);
                annualTax += 0.1 * taxStartRateUpperLimit;
            }
            else if (annualTaxableIncome > taxStartRateUpperLimit)
            {
                annualTax = 0.22 * (annualTaxableIncome - taxStartRateUpperLimit);
                annualTax += 0.1 * taxStartRateUpperLimit;
            }
            else if (annualTaxableIncome > 0)
            {
                annualTax = 0.1 * annualTaxableIncome;
            }

            return annualTax;
        }

        internal override double CalcAnnualNatIns(double annualGross)
        {
            double annualNatIns = 0;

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
