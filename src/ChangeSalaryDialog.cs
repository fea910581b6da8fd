/*
 * Edits the pay as either an annual or an hourly figure, shown to two decimals beside the salary's
 * currency symbol. OK parses the text, updates the salary by the chosen radio button, copies the
 * resulting annual gross into the settings, and only then sets DialogResult.OK to close. A parse
 * failure, or an exception from the hourly path, leaves the dialog open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TordaTix.SalaryTimer
{
    /// <summary>
    /// Takes the pay as an annual salary or an hourly rate and changes the salary and the settings
    /// passed in, so the main window ticks at the new rate from its next tick.
    /// </summary>
    public class ChangeSalaryDialog : Form
    {
        #region Fields
        private Settings settings;
        private Salary salary;
        #endregion

        #region Controls
        private IContainer components = null;
        private RadioButton rbAnnual;
        private RadioButton rbHourly;
        private Label lblCurrencySymbol;
        private TextBox txtAmount;
        private Button btnOK;
        private Button btnCancel;
        #endregion

        #region Constructor and Initialisation
        internal ChangeSalaryDialog(Settings settings, Salary salary, Hours hours)
        {
            InitializeComponent();

            this.settings = settings;
            this.salary = salary;

            // Shows the current pay in the form it was last given.
            rbHourly.Checked = (salary.PayType == Salary.hourly);
            rbAnnual.Checked = !rbHourly.Checked;
            // The amount is formatted to two decimals, e.g. 2500 shows as 2500.00, using the
            // current culture's decimal separator.
            txtAmount.Text = (rbHourly.Checked ? salary.GrossHour : salary.GrossAnnual.Value).ToString("0.00");
            lblCurrencySymbol.Text = salary.CurrencySymbol;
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
            this.rbAnnual = new RadioButton();
            this.rbHourly = new RadioButton();
            this.lblCurrencySymbol = new Label();
            this.txtAmount = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // rbAnnual
            // 
            this.rbAnnual.AutoSize = true;
            this.rbAnnual.Location = new Point(12, 12);
            this.rbAnnual.Name = "rbAnnual";
            this.rbAnnual.Size = new Size(90, 17);
            this.rbAnnual.TabIndex = 0;
            this.rbAnnual.Text = "Annual salary";
            this.rbAnnual.UseVisualStyleBackColor = true;
            // 
            // rbHourly
            // 
            this.rbHourly.AutoSize = true;
            this.rbHourly.Location = new Point(120, 12);
            this.rbHourly.Name = "rbHourly";
            this.rbHourly.Size = new Size(80, 17);
            this.rbHourly.TabIndex = 1;
            this.rbHourly.Text = "Hourly rate";
            this.rbHourly.UseVisualStyleBackColor = true;
            // 
            // lblCurrencySymbol
            // 
            this.lblCurrencySymbol.Location = new Point(12, 42);
            this.lblCurrencySymbol.Name = "lblCurrencySymbol";
            this.lblCurrencySymbol.Size = new Size(20, 13);
            this.lblCurrencySymbol.TabIndex = 2;
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new Point(34, 39);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new Size(166, 20);
            this.txtAmount.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(44, 72);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(125, 72);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ChangeSalaryDialog
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(214, 107);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.lblCurrencySymbol);
            this.Controls.Add(this.rbHourly);
            this.Controls.Add(this.rbAnnual);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeSalaryDialog";
            this.Text = "Change Salary";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Event Listeners
        /// <summary>
        /// A bad amount is told to the user and the dialog stays open, with the salary unchanged.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            double amount;
            // TryParse also uses the current culture, so an amount shown above parses back. Empty
            // text or letters fail here before anything is changed.
            if (!double.TryParse(txtAmount.Text, out amount))
            {
                MessageBox.Show("Please enter your pay as a number.", "Change Salary");
                return;
            }

            // rbHourly alone decides the path; rbAnnual is set as its opposite in the constructor.
            if (rbHourly.Checked)
            {
                // The old rate is kept so that GrossHour can be put back if InitUsingGrossHour
                // throws.
                double previousGrossHour = salary.GrossHour;
                salary.GrossHour = amount;
                try
                {
                    salary.InitUsingGrossHour();
                }
                catch (Exception ex)
                {
                    salary.GrossHour = previousGrossHour;
                    // The exception's own message is shown, and the dialog stays open for another
                    // try.
                    MessageBox.Show(ex.Message, "Change Salary");
                    return;
                }
            }
            else
            {
                salary.GrossAnnual = amount;
                salary.InitUsingGrossAnnual();
            }

            // The settings take only the annual gross, whichever form was entered, so an hourly
            // rate is stored as the GrossAnnual the Init call left behind.
            settings.GrossAnnual = salary.GrossAnnual.Value;
            // btnOK has no DialogResult of its own, so this assignment is what closes the form,
            // and it runs only after a successful update.
            DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
