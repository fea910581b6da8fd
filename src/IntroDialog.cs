/*
 * A fixed, screen-centred box with one wrapped text label and an OK button. OK is both the
 * AcceptButton and a DialogResult.OK button, so Enter or a click dismisses it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TordaTix.SalaryTimer
{
    /// <summary>
    /// Says what Salary Timer does. Shown at the first start, before the salary and hours dialogs,
    /// and from Help > About SalaryTimer.
    /// </summary>
    public class IntroDialog : Form
    {
        #region Controls
        private IContainer components = null;
        private Label lblIntro;
        private Button btnOK;
        #endregion

        #region Constructor and Initialisation
        internal IntroDialog()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The label keeps its fixed 296 by 136 size, so longer text would be cut off rather than
        /// grow the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblIntro = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // lblIntro
            // 
            this.lblIntro.Location = new Point(12, 12);
            this.lblIntro.Name = "lblIntro";
            this.lblIntro.Size = new Size(296, 136);
            this.lblIntro.TabIndex = 0;
            this.lblIntro.Text = "Salary Timer ticks up what you earn through your working day, second by second. "
                + "Pounds are shown after UK income tax and National Insurance; dollars and euros before tax.\r\n\r\n"
                + "You can also time your breaks, see your tax and work out what a raise is worth.\r\n\r\n"
                + "At the first start, the next dialogs ask for your salary and your working hours; "
                + "the File menu changes them later.";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(122, 156);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // IntroDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(320, 191);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblIntro);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IntroDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Welcome to Salary Timer";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
