/*
 * A fixed-size box with one centred two-line label and an OK button. OK is the AcceptButton and
 * carries DialogResult.OK, so Enter or a click closes it when shown modally.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TordaTix.SalaryTimer
{
    /// <summary>
    /// Names the program and its maker, from Help > About TordaTix.
    /// </summary>
    public class AboutTordaTixDialog : Form
    {
        #region Controls
        private IContainer components = null;
        private Label lblAbout;
        private Button btnOK;
        #endregion

        #region Constructor and Initialisation
        internal AboutTordaTixDialog()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Managed parts are released only when disposing is true, not from a finaliser, and
            // the null check covers a form that has no designer components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblAbout = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // lblAbout
            // 
            this.lblAbout.Location = new Point(12, 12);
            this.lblAbout.Name = "lblAbout";
            this.lblAbout.Size = new Size(216, 40);
            this.lblAbout.TabIndex = 0;
            this.lblAbout.Text = "Salary Timer\r\nby TordaTix";
            this.lblAbout.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(82, 60);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // AboutTordaTixDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(240, 95);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblAbout);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutTordaTixDialog";
            this.Text = "About TordaTix";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
