/*
 * Holds one salary split into annual, monthly, daily, hourly, per-minute and per-second gross,
 * tax, NI and net figures. You can pass the gross annual pay to the four-argument constructor,
 * which computes everything at once. Or you can use the one-argument constructor, set GrossAnnual
 * or GrossHour, and then call the matching Init method. Both Init paths fill in the gross figures
 * first and then call InitTaxes. InitTaxes gets annual tax and NI from the TaxCalculator, spreads
 * them over the same periods and subtracts them to give the net figures. Static helpers format
 * amounts and pick a per-second rate.
 */
using System;

namespace TordaTix.SalaryTimer
{
    internal class Salary
    {
        internal const string poundSymbol        = "£";
        internal const string dollarSymbol       = "$";
        internal const string euroSymbol         = "€";
        /// <summary>
        /// Values stored in PayType, recording which Init method produced the current figures.
        /// </summary>
        internal const string hourly         = "hourly";
        internal const string annual         = "annual";
        internal TaxCalculator taxCalculator    { get; set; }
        internal string Currency                { get; set; }
        /// <summary>
        /// Nullable so the Check methods can tell an unset annual gross apart from zero.
        /// </summary>
        internal double? GrossAnnual            { get; set; }
        internal double? HoursWorked            { get; set; }
        internal double NetSecond               { get; set; }
        internal double GrossSecond               { get; set; }
        internal string PayType                 { get; set; }
        internal double GrossMonth              { get; set; }
        internal double GrossDay                { get; set; }
        internal double GrossHour               { get; set; }
        internal double GrossMinute             { get; set; }
        internal double TaxAnnual               { get; set; }
        internal double TaxMonth                { get; set; }
        internal double TaxDay                  { get; set; }
        internal double TaxHour                 { get; set; }
        internal double TaxMinute               { get; set; }
        internal double TaxSecond               { get; set; }
        internal double NIAnnual                { get; set; }
        internal double NIMonth                 { get; set; }
        internal double NIDay                   { get; set; }
        internal double NIHour                  { get; set; }
        internal double NIMinute                { get; set; }
        internal double NISecond                { get; set; }
        internal double NetAnnual               { get; set; }
        internal double NetMonth                { get; set; }
        internal double NetDay                  { get; set; }
        internal double NetHour                 { get; set; }
        internal double NetMinute               { get; set; }
        /// <summary>
        /// Any Currency other than "GBP" or "EUR", including null, falls through to the dollar
        /// sign.
        /// </summary>
        internal string CurrencySymbol
        {
            get 
            {
                if (Currency == "GBP")
                    return poundSymbol;
                else if (Currency == "EUR")
                    return euroSymbol;

                return dollarSymbol;
            }
        }
        private double defaultHoursWorked = 8.0;

        /// <summary>
        /// Leaves GrossAnnual null, so one of the Init methods must follow once GrossAnnual or
        /// GrossHour is set.
        /// </summary>
        internal Salary(TaxCalculator taxCalculator)
        {
            this.Currency = "GBP";
            this.taxCalculator = taxCalculator;
            this.HoursWorked = defaultHoursWorked;
        }
        
        internal Salary(TaxCalculator taxCalculator, double grossAnnual, double hoursWorked, string currency)
        {
            this.Currency = currency;
            this.taxCalculator = taxCalculator;
            this.GrossAnnual = grossAnnual;
            this.HoursWorked = hoursWorked;
            
            InitUsingGrossAnnual();
        }
        
        /// <summary>
        /// The hourly rate comes from the daily rate, so HoursWorked scales it: 36000 a year gives
        /// GrossMonth 3000, and with 8 hours GrossHour is GrossDay / 8.
        /// </summary>
        internal void InitUsingGrossAnnual()
        {
            CheckHoursWorkedHasBeenSet();
            CheckGrossAnnualHasBeenSet();
            
            this.PayType    = annual;
            this.GrossMonth   = GrossAnnual.Value / 12.0;
            this.GrossDay     = GrossAnnual.Value / Hours.daysWorkedPerYear;
            this.GrossHour    = GrossDay / HoursWorked.Value;
            this.GrossMinute  = GrossHour / 60.0;
            this.GrossSecond  = GrossMinute / 60;
            
            InitTaxes();
        }
        
        /// <summary>
        /// Runs in the opposite direction from InitUsingGrossAnnual. For example, GrossHour 12 with
        /// 8 hours gives GrossDay 96 and GrossMinute 0.2, and GrossAnnual is then rebuilt so
        /// InitTaxes can use it.
        /// </summary>
        internal void InitUsingGrossHour()
        {
            CheckHoursWorkedHasBeenSet();
            CheckGrossHourHasBeenSet();
            
            this.PayType    = hourly;
            this.GrossMinute  = GrossHour / 60;
            this.GrossSecond  = GrossMinute / 60;
            this.GrossDay     = GrossHour * HoursWorked.Value;
            this.GrossAnnual  = GrossDay * Hours.daysWorkedPerYear;
            this.GrossMonth   = GrossAnnual.Value / 12;
            
            InitTaxes();
        }
        
        internal static string ConvertToCurrencyString(string currencySymbol, double amount)
        {
            return ConvertToCurrencyString(currencySymbol, amount, true);
        }
        
        /// <summary>
        /// With showDecimal, ("£", 1234.567) gives "£1234.57". Without it, the cast truncates
        /// toward zero, so 1234.99 gives "£1234".
        /// </summary>
        internal static string ConvertToCurrencyString(string currencySymbol, double amount, bool showDecimal)
        {
            if (showDecimal)
                return (string.Format("{0}{1:F2}", currencySymbol, amount));
            else
                return (string.Format("{0}{1}", currencySymbol, (int)amount));
        }
        
        /// <summary>
        /// Returns the net per-second rate only for GBP salaries and the gross one for every other
        /// currency.
        /// </summary>
        internal static double GetSecondlyRate(Salary salary)
        {
            if(salary.Currency == "GBP")
                return salary.NetSecond;
                
            return salary.GrossSecond;
        }
        
        /// <summary>
        /// Must run after the gross figures are set, because each net period subtracts that
        /// period's tax and NI from the matching Gross property.
        /// </summary>
        private void InitTaxes()
        {
            CheckGrossAnnualHasBeenSet();
            CheckHoursWorkedHasBeenSet();
            
            this.TaxAnnual  = taxCalculator.CalcAnnualTax(GrossAnnual.Value);
            // Tax and NI use the same divisors as the gross breakdown, so each period's net equals
            // its gross minus its share of the annual deductions.
            this.TaxMonth   = TaxAnnual / 12;
            this.TaxDay     = TaxAnnual / Hours.daysWorkedPerYear;
            this.TaxHour    = TaxDay / HoursWorked.Value;
            this.TaxMinute  = TaxHour / 60;
            this.TaxSecond  = TaxMinute / 60;
            
            this.NIAnnual   = taxCalculator.CalcAnnualNatIns(GrossAnnual.Value);
            this.NIMonth    = NIAnnual / 12;
            this.NIDay      = NIAnnual / Hours.daysWorkedPerYear;
            this.NIHour     = NIDay / HoursWorked.Value;
            this.NIMinute   = NIHour / 60;
            this.NISecond   = NIMinute / 60;
            
            this.NetAnnual  = GrossAnnual.Value - TaxAnnual - NIAnnual;
            this.NetMonth   = GrossMonth - TaxMonth - NIMonth;
            this.NetDay     = GrossDay - TaxDay - NIDay;
            this.NetHour    = GrossHour - TaxHour - NIHour;
            this.NetMinute  = GrossMinute - TaxMinute - NIMinute;
            this.NetSecond  = GrossSecond - TaxSecond - NISecond;
        }
        
        private void CheckHoursWorkedHasBeenSet()
        {
            if(!HoursWorked.HasValue)
                throw new Exception("Must initialise HoursWorked property before calling this method.");
        }
        
        private void CheckGrossAnnualHasBeenSet()
        {
            if(!GrossAnnual.HasValue)
                throw new Exception("Must initialise GrossAnnual property before calling this method.");
        }
        
        /// <summary>
        /// GrossHour is not nullable and defaults to zero, so a non-positive value stands for unset
        /// here.
        /// </summary>
        private void CheckGrossHourHasBeenSet()
        {
            if(GrossHour <= 0)
                throw new Exception("GrossHour property must be greater than zero before calling this method.");
        }
    }
}
