/*
 * Fills a fixed-size dialog with one row for each period, from a year down to a second. Each row
 * takes its gross, tax, National Insurance and net from the program's shared static salary, and
 * every amount is formatted with the symbol passed in. The constructor must build the controls
 * before it adds rows, and must store the symbol before AddRow reads it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TordaTix.SalaryTimer
{
    /// <summary>
    /// Shows the program's current salary as gross, tax, National Insurance and net for each period
    /// from a year down to a second, from Tools > Tax > Tax Breakdown.
    /// </summary>
    public class TaxDialog : Form
    {
        #region Fields
        /// <summary>
        /// Put in front of every amount by AddRow, so it is set in the constructor before the first
        /// row is added.
        /// </summary>
        private string currencySymbol;
        #endregion

        #region Controls
        private IContainer components = null;
        private ListView lvBreakdown;
        private ColumnHeader colPeriod;
        private ColumnHeader colGross;
        private ColumnHeader colTax;
        private ColumnHeader colNatIns;
        private ColumnHeader colNet;
        private Button btnOK;
        #endregion

        #region Constructor and Initialisation
        internal TaxDialog(string currencySymbol)
        {
            InitializeComponent();

            this.currencySymbol = currencySymbol;

            // Rows are added only here, so the table shows the salary as it stood when the dialog
            // was built.
            Salary salary = SalaryTimer.salary;
            // Amounts must come in the order of the columns after Per: gross, tax, National
            // Insurance, net.
            AddRow("Year", salary.GrossAnnual.Value, salary.TaxAnnual, salary.NIAnnual, salary.NetAnnual);
            AddRow("Month", salary.GrossMonth, salary.TaxMonth, salary.NIMonth, salary.NetMonth);
            AddRow("Day", salary.GrossDay, salary.TaxDay, salary.NIDay, salary.NetDay);
            AddRow("Hour", salary.GrossHour, salary.TaxHour, salary.NIHour, salary.NetHour);
            AddRow("Minute", salary.GrossMinute, salary.TaxMinute, salary.NIMinute, salary.NetMinute);
            AddRow("Second", salary.GrossSecond, salary.TaxSecond, salary.NISecond, salary.NetSecond);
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
            this.lvBreakdown = new ListView();
            this.colPeriod = new ColumnHeader();
            this.colGross = new ColumnHeader();
            this.colTax = new ColumnHeader();
            this.colNatIns = new ColumnHeader();
            this.colNet = new ColumnHeader();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // lvBreakdown
            // 
            this.lvBreakdown.Columns.AddRange(new ColumnHeader[] { this.colPeriod, this.colGross, this.colTax, this.colNatIns, this.colNet });
            this.lvBreakdown.FullRowSelect = true;
            this.lvBreakdown.Location = new Point(12, 12);
            this.lvBreakdown.Name = "lvBreakdown";
            this.lvBreakdown.Size = new Size(436, 124);
            this.lvBreakdown.TabIndex = 0;
            this.lvBreakdown.View = View.Details;
            this.colPeriod.Text = "Per";
            this.colPeriod.Width = 60;
            this.colGross.Text = "Gross";
            this.colGross.Width = 90;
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
            this.btnOK.Location = new Point(192, 146);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // TaxDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(460, 181);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lvBreakdown);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TaxDialog";
            this.Text = "Tax Breakdown";
            this.ResumeLayout(false);
        }
        #endregion

        #region Helper methods
        /// <summary>
        /// The period fills the first cell and each amount becomes the next sub-item in turn, so
        /// the order of the arguments decides which column each figure lands in.
        /// </summary>
        private void AddRow(string period, params double[] amounts)
        {
            ListViewItem row = lvBreakdown.Items.Add(period);
            foreach (double amount in amounts)
            {
                row.SubItems.Add(Salary.ConvertToCurrencyString(currencySymbol, amount));
            }
        }
        #endregion
    }
}
