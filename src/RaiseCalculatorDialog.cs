/*
 * Compares current pay with pay after a percentage raise. Calculate parses the percent and builds
 * a separate Salary on the same tax calculator from the raised annual gross and the current hours
 * worked. It then refills the table with gross and net rows for both salaries, and only the net
 * rows show the difference. Enter triggers Calculate, while Escape or OK closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TordaTix.SalaryTimer
{
    /// <summary>
    /// Works out the gross and net pay after a raise given in percent, beside the current pay. The
    /// salary passed in is only read.
    /// </summary>
    public class RaiseCalculatorDialog : Form
    {
        #region Fields
        private TaxCalculator taxCalculator;
        private Salary salary;
        private Hours hours;
        private string currencySymbol;
        #endregion

        #region Controls
        private IContainer components = null;
        private Label lblRaise;
        private TextBox txtRaise;
        private Button btnCalculate;
        private ListView lvPay;
        private ColumnHeader colPay;
        private ColumnHeader colNow;
        private ColumnHeader colRaised;
        private ColumnHeader colDifference;
        private Button btnOK;
        #endregion

        #region Constructor and Initialisation
        internal RaiseCalculatorDialog(TaxCalculator taxCalculator, Salary salary, Hours hours, string currencySymbol)
        {
            InitializeComponent();

            this.taxCalculator = taxCalculator;
            this.salary = salary;
            this.hours = hours;
            this.currencySymbol = currencySymbol;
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
            this.lblRaise = new Label();
            this.txtRaise = new TextBox();
            this.btnCalculate = new Button();
            this.lvPay = new ListView();
            this.colPay = new ColumnHeader();
            this.colNow = new ColumnHeader();
            this.colRaised = new ColumnHeader();
            this.colDifference = new ColumnHeader();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // lblRaise
            // 
            this.lblRaise.Location = new Point(12, 15);
            this.lblRaise.Name = "lblRaise";
            this.lblRaise.Size = new Size(70, 13);
            this.lblRaise.TabIndex = 0;
            this.lblRaise.Text = "Raise (%):";
            // 
            // txtRaise
            // 
            this.txtRaise.Location = new Point(88, 12);
            this.txtRaise.Name = "txtRaise";
            this.txtRaise.Size = new Size(80, 20);
            this.txtRaise.TabIndex = 1;
            // 
            // btnCalculate
            // 
            this.btnCalculate.Location = new Point(176, 10);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new Size(75, 23);
            this.btnCalculate.TabIndex = 2;
            this.btnCalculate.Text = "Calculate";
            this.btnCalculate.UseVisualStyleBackColor = true;
            this.btnCalculate.Click += new EventHandler(this.btnCalculate_Click);
            // 
            // lvPay
            // 
            this.lvPay.Columns.AddRange(new ColumnHeader[] { this.colPay, this.colNow, this.colRaised, this.colDifference });
            this.lvPay.FullRowSelect = true;
            this.lvPay.Location = new Point(12, 42);
            this.lvPay.Name = "lvPay";
            this.lvPay.Size = new Size(376, 100);
            this.lvPay.TabIndex = 3;
            this.lvPay.View = View.Details;
            this.colPay.Text = "Pay";
            this.colPay.Width = 90;
            this.colNow.Text = "Now";
            this.colNow.Width = 90;
            this.colRaised.Text = "With raise";
            this.colRaised.Width = 90;
            this.colDifference.Text = "Difference";
            this.colDifference.Width = 90;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(162, 152);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // RaiseCalculatorDialog
            // 
            this.AcceptButton = this.btnCalculate;
            this.CancelButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(400, 187);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lvPay);
            this.Controls.Add(this.btnCalculate);
            this.Controls.Add(this.txtRaise);
            this.Controls.Add(this.lblRaise);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RaiseCalculatorDialog";
            this.Text = "Raise Calculator";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Event Listeners
        /// <summary>
        /// The new pay is a Salary of its own on the calculator passed in, so the program's salary
        /// stays as it was.
        /// </summary>
        private void btnCalculate_Click(object sender, EventArgs e)
        {
            double raisePercent;
            // TryParse follows the current culture, so the decimal separator typed must match it;
            // empty or non-numeric text leaves the table as it was.
            if (!double.TryParse(txtRaise.Text, out raisePercent))
            {
                MessageBox.Show("Please enter the raise as a number of percent.", "Raise Calculator");
                return;
            }

            Salary raised = new Salary(taxCalculator);
            // The raised gross is the current gross scaled by the percent: 5 on 30000 gives 30000
            // × 1.05 = 31500, and a negative percent gives a cut.
            raised.GrossAnnual = salary.GrossAnnual.Value * (1 + raisePercent / 100.0);
            // Hours worked are read from hours at the time of the click, so the raised salary uses
            // the same day length as the current one.
            raised.HoursWorked = hours.GetHoursWorked();
            raised.InitUsingGrossAnnual();

            // Clearing first means each Calculate replaces the rows instead of adding another set
            // below them.
            lvPay.Items.Clear();
            // The gross rows pass false, so their difference cell is left blank.
            AddRow("Gross a year", salary.GrossAnnual.Value, raised.GrossAnnual.Value, false);
            AddRow("Gross a month", salary.GrossMonth, raised.GrossMonth, false);
            AddRow("Net a year", salary.NetAnnual, raised.NetAnnual, true);
            AddRow("Net a month", salary.NetMonth, raised.NetMonth, true);
        }
        #endregion

        #region Helper methods
        private void AddRow(string pay, double now, double withRaise, bool showDifference)
        {
            ListViewItem row = lvPay.Items.Add(pay);
            row.SubItems.Add(Salary.ConvertToCurrencyString(currencySymbol, now));
            row.SubItems.Add(Salary.ConvertToCurrencyString(currencySymbol, withRaise));
            // An empty string still adds the cell, so every row has all four columns.
            row.SubItems.Add(showDifference ? Salary.ConvertToCurrencyString(currencySymbol, withRaise - now) : string.Empty);
        }
        #endregion
    }
}
