/*
 * Lists annual tax, National Insurance and net pay for one gross salary under each year's
 * TaxCalculator, with the gross shown once in a label above. Each row builds a new Salary from the
 * stored gross and hours and that year's calculator, then formats its annual figures with the
 * stored symbol. The fields must be set before the first AddRow call, and rows appear in the order
 * the constructor adds them.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TordaTix.SalaryTimer
{
    /// <summary>
    /// Compares one gross salary under every tax year's calculator: a row for each year with the
    /// tax, National Insurance and net pay a year. TaxCalculatorYYYY is the year that ends in April
    /// YYYY.
    /// </summary>
    public class TaxHistoryDialog : Form
    {
        #region Fields
        /// <summary>
        /// Symbol for every figure, including the gross in the label; only formatting uses it.
        /// </summary>
        private string currencySymbol;
        /// <summary>
        /// The same gross goes into every year's Salary, so the rows differ only by the calculator.
        /// </summary>
        private double grossAnnual;
        /// <summary>
        /// Passed unchanged to each Salary AddRow builds.
        /// </summary>
        private double hoursWorked;
        #endregion

        #region Controls
        private IContainer components = null;
        private Label lblGross;
        private ListView lvHistory;
        private ColumnHeader colTaxYear;
        private ColumnHeader colTax;
        private ColumnHeader colNatIns;
        private ColumnHeader colNet;
        private Button btnOK;
        #endregion

        #region Constructor and Initialisation
        internal TaxHistoryDialog(string currencySymbol, double grossAnnual, double hoursWorked)
        {
            InitializeComponent();

            this.currencySymbol = currencySymbol;
            this.grossAnnual = grossAnnual;
            this.hoursWorked = hoursWorked;

            // The gross is the same for every year, so it appears once here rather than as a
            // column.
            lblGross.Text = "Gross a year: " + Salary.ConvertToCurrencyString(currencySymbol, grossAnnual);
            // Each label names the tax year that ends in the calculator's year, so
            // TaxCalculator2001 is shown as 2000/01.
            AddRow("2000/01", new TaxCalculator2001());
            AddRow("2001/02", new TaxCalculator2002());
            AddRow("2002/03", new TaxCalculator2003());
            AddRow("2003/04", new TaxCalculator2004());
            AddRow("2004/05", new TaxCalculator2005());
            AddRow("2005/06", new TaxCalculator2006());
            AddRow("2006/07", new TaxCalculator2007());
            AddRow("2007/08", new TaxCalculator2008());
            AddRow("2008/09", new TaxCalculator2009());
            AddRow("2011/12", new TaxCalculator2012());
            AddRow("2012/13", new TaxCalculator2013());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblGross = new Label();
            this.lvHistory = new ListView();
            this.colTaxYear = new ColumnHeader();
            this.colTax = new ColumnHeader();
            this.colNatIns = new ColumnHeader();
            this.colNet = new ColumnHeader();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // lblGross
            // 
            this.lblGross.Location = new Point(12, 12);
            this.lblGross.Name = "lblGross";
            this.lblGross.Size = new Size(346, 13);
            this.lblGross.TabIndex = 0;
            // 
            // lvHistory
            // 
            this.lvHistory.Columns.AddRange(new ColumnHeader[] { this.colTaxYear, this.colTax, this.colNatIns, this.colNet });
            this.lvHistory.FullRowSelect = true;
            this.lvHistory.Location = new Point(12, 32);
            this.lvHistory.Name = "lvHistory";
            this.lvHistory.Size = new Size(346, 200);
            this.lvHistory.TabIndex = 1;
            this.lvHistory.View = View.Details;
            this.colTaxYear.Text = "Tax year";
            this.colTaxYear.Width = 70;
            this.colTax.Text = "Tax";
            this.colTax.Width = 90;
            this.colNatIns.Text = "National Ins.";
            this.colNatIns.Width = 90;
            this.colNet.Text = "Net";
            this.colNet.Width = 90;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(147, 242);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // TaxHistoryDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(370, 277);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lvHistory);
            this.Controls.Add(this.lblGross);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TaxHistoryDialog";
            this.Text = "Historic Tax Comparison";
            this.ResumeLayout(false);
        }
        #endregion

        #region Helper methods
        private void AddRow(string taxYear, TaxCalculator taxCalculator)
        {
            // Passes GBP whatever symbol is shown; SetTaxInfo labels GBP figures as after tax, so
            // each row goes through the year's tax and National Insurance.
            Salary salary = new Salary(taxCalculator, grossAnnual, hoursWorked, "GBP");
            // Cells follow the column order: tax year, tax, National Insurance, net.
            ListViewItem row = lvHistory.Items.Add(taxYear);
            row.SubItems.Add(Salary.ConvertToCurrencyString(currencySymbol, salary.TaxAnnual));
            row.SubItems.Add(Salary.ConvertToCurrencyString(currencySymbol, salary.NIAnnual));
            row.SubItems.Add(Salary.ConvertToCurrencyString(currencySymbol, salary.NetAnnual));
        }
        #endregion
    }
}
