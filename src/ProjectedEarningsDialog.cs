/*
 * Builds a table of break earnings once, in the constructor. For each of five break timers it
 * multiplies the timer's total seconds by the salary's per-second rate, and also scales that
 * figure by the working days in a year. The rows are not refreshed while the dialog is open, so
 * they show the figures as they stood when it was created.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TordaTix.SalaryTimer
{
    /// <summary>
    /// Shows what each kind of break, and all of them, earned today and what that comes to over a
    /// working year, from the break timers shared with BreakDialog.
    /// </summary>
    public class ProjectedEarningsDialog : Form
    {
        #region Fields
        private string currencySymbol;
        private Salary salary;
        #endregion

        #region Controls
        private IContainer components = null;
        private ListView lvProjection;
        private ColumnHeader colBreak;
        private ColumnHeader colToday;
        private ColumnHeader colYear;
        private Button btnOK;
        #endregion

        #region Constructor and Initialisation
        internal ProjectedEarningsDialog(string currencySymbol, Salary salary, BreakTimer pooBreakTimer, BreakTimer smokeBreakTimer, BreakTimer teaBreakTimer, BreakTimer otherBreakTimer, BreakTimer totalBreakTimer)
        {
            InitializeComponent();

            this.currencySymbol = currencySymbol;
            this.salary = salary;

            // The row order here is the display order. The Total row reads its own timer rather
            // than summing the four rows above.
            AddRow("Poo", pooBreakTimer);
            AddRow("Smoke", smokeBreakTimer);
            AddRow("Tea", teaBreakTimer);
            AddRow("Other", otherBreakTimer);
            AddRow("Total", totalBreakTimer);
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
            this.lvProjection = new ListView();
            this.colBreak = new ColumnHeader();
            this.colToday = new ColumnHeader();
            this.colYear = new ColumnHeader();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // lvProjection
            // 
            this.lvProjection.Columns.AddRange(new ColumnHeader[] { this.colBreak, this.colToday, this.colYear });
            this.lvProjection.FullRowSelect = true;
            this.lvProjection.Location = new Point(12, 12);
            this.lvProjection.Name = "lvProjection";
            this.lvProjection.Size = new Size(276, 120);
            this.lvProjection.TabIndex = 0;
            this.lvProjection.View = View.Details;
            this.colBreak.Text = "Break";
            this.colBreak.Width = 70;
            this.colToday.Text = "Today";
            this.colToday.Width = 90;
            this.colYear.Text = "Over a year";
            this.colYear.Width = 100;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(112, 142);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // ProjectedEarningsDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(300, 177);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lvProjection);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProjectedEarningsDialog";
            this.Text = "Projected Earnings";
            this.ResumeLayout(false);
        }
        #endregion

        #region Event Listeners
        /// <summary>
        /// The dialog is opened with Show, where a DialogResult does not close it.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region Helper methods
        private void AddRow(string breakName, BreakTimer breakTimer)
        {
            // TotalSeconds is used, not SecondsBreak, so each row covers every break of that kind
            // since Init, not just the current one. For example, 900 seconds at 0.005 a second
            // gives 4.50.
            double earnedToday = breakTimer.TotalSeconds * Salary.GetSecondlyRate(salary);
            ListViewItem row = lvProjection.Items.Add(breakName);
            row.SubItems.Add(Salary.ConvertToCurrencyString(currencySymbol, earnedToday));
            // The yearly figure is the today figure times Hours.daysWorkedPerYear, as if every
            // working day had the same breaks.
            row.SubItems.Add(Salary.ConvertToCurrencyString(currencySymbol, earnedToday * Hours.daysWorkedPerYear));
        }
        #endregion
    }
}
