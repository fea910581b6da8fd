/*
 * Times the user's breaks and shows what each kind of break has earned at the salary's per-second
 * rate. When no break is running, a break button's click makes its BreakTimer the active one, and
 * HandleBreakButtonClick then starts or stops the shared System.Timers.Timer and flips onBreak.
 * Each tick advances the active timer and the daily total, then redraws the amount labels and the
 * window title, moving to the UI thread when needed. While a break runs, the other break buttons
 * and the projected earnings button are disabled, so the next click on the one enabled button
 * finishes that same break.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TordaTix.SalaryTimer
{
    /// <summary>
    /// A dialog window which presents different buttons for timing different types of breaks.
    /// </summary>
    public class BreakDialog : Form
    {
        #region Constants
        /// <summary>
        /// Tick period, so the amounts on screen refresh once a second while a break runs.
        /// </summary>
        private const int timerIntervalMilliseconds = 1000;
        #endregion

        #region Fields
        private static System.Timers.Timer timer;
        /// <summary>
        /// Timer of the running break, or of the last finished one; null until a break button is
        /// first clicked.
        /// </summary>
        private BreakTimer activeBreakTimer;
        private BreakTimer pooBreakTimer;
        private BreakTimer smokeBreakTimer;
        private BreakTimer teaBreakTimer;
        private BreakTimer otherBreakTimer;
        private BreakTimer totalBreakTimer;
        private string currencySymbol;
        private Salary salary;
        private bool onBreak;
        #endregion

        #region Controls
        private IContainer components = null;
        private Button btnPooBreak;
        private Button btnSmokeBreak;
        private Button btnTeaBreak;
        private Button btnOtherBreak;
        private GroupBox groupBox1;
        private PictureBox pictureBox1;
        private PictureBox pictureBox4;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        private Label lblOtherTimerTotal;
        private Label lblTeaTimerTotal;
        private Label lblSmokeTimerTotal;
        private Label lblPooTimerTotal;
        private Label label5;
        private Label lblDailyTotal;
        private Label lblTaxInfo;
        private Button btnProjectedEarnings;
        #endregion

        #region Constructor and Initialisation
        /// <summary>
        /// The five timers are held by reference and shared with the projected earnings dialog;
        /// totalBreakTimer is updated alongside whichever break is active.
        /// </summary>
        internal BreakDialog(string currencySymbol, Salary salary, BreakTimer pooBreakTimer, BreakTimer smokeBreakTimer, BreakTimer teaBreakTimer, BreakTimer otherBreakTimer, BreakTimer totalBreakTimer)
        {
            InitializeComponent();

            this.currencySymbol = currencySymbol;
            this.salary = salary;
            this.pooBreakTimer = pooBreakTimer;
            this.teaBreakTimer = teaBreakTimer;
            this.smokeBreakTimer = smokeBreakTimer;
            this.otherBreakTimer = otherBreakTimer;
            this.totalBreakTimer = totalBreakTimer;

            onBreak = false;

            // The timer field is static, so a second BreakDialog replaces the timer used by every
            // open instance. Once the dialog's handle exists, Elapsed runs on its UI thread, in turn
            // with the break buttons' clicks; before that it runs on a pool thread, so the label
            // updates below marshal through Invoke.
            timer = new System.Timers.Timer(timerIntervalMilliseconds);
            timer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimerInterval);
            // Enabling here lets ticks fire from construction, but they do nothing until onBreak
            // is true. It also lets the UpdateAmountLabel call below pass its timer.Enabled check
            // and fill in the daily total.
            timer.Enabled = true;
            timer.SynchronizingObject = this;

            UpdateAmountLabel(lblDailyTotal, totalBreakTimer);
            TaxCalculator.SetTaxInfo(salary.Currency, lblTaxInfo);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (disposing)
            {
                timer.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BreakDialog));
            this.btnPooBreak = new Button();
            this.btnSmokeBreak = new Button();
            this.btnTeaBreak = new Button();
            this.btnOtherBreak = new Button();
            this.groupBox1 = new GroupBox();
            this.lblOtherTimerTotal = new Label();
            this.lblTeaTimerTotal = new Label();
            this.lblSmokeTimerTotal = new Label();
            this.lblPooTimerTotal = new Label();
            this.pictureBox4 = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.label5 = new Label();
            this.lblDailyTotal = new Label();
            this.lblTaxInfo = new Label();
            this.btnProjectedEarnings = new Button();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPooBreak
            // 
            this.btnPooBreak.Location = new Point(7, 88);
            this.btnPooBreak.Name = "btnPooBreak";
            this.btnPooBreak.Size = new Size(80, 23);
            this.btnPooBreak.TabIndex = 0;
            this.btnPooBreak.Text = "Start Poo!";
            this.btnPooBreak.UseVisualStyleBackColor = true;
            this.btnPooBreak.Click += new EventHandler(this.btnPooBreak_Click);
            // 
            // btnSmokeBreak
            // 
            this.btnSmokeBreak.Location = new Point(93, 88);
            this.btnSmokeBreak.Name = "btnSmokeBreak";
            this.btnSmokeBreak.Size = new Size(80, 23);
            this.btnSmokeBreak.TabIndex = 1;
            this.btnSmokeBreak.Text = "Smoke Break";
            this.btnSmokeBreak.UseVisualStyleBackColor = true;
            this.btnSmokeBreak.Click += new EventHandler(this.btnSmokeBreak_Click);
            // 
            // btnTeaBreak
            // 
            this.btnTeaBreak.Location = new Point(179, 88);
            this.btnTeaBreak.Name = "btnTeaBreak";
            this.btnTeaBreak.Size = new Size(80, 23);
            this.btnTeaBreak.TabIndex = 2;
            this.btnTeaBreak.Text = "Tea Break";
            this.btnTeaBreak.UseVisualStyleBackColor = true;
            this.btnTeaBreak.Click += new EventHandler(this.btnTeaBreak_Click);
            // 
            // btnOtherBreak
            // 
            this.btnOtherBreak.Location = new Point(265, 88);
            this.btnOtherBreak.Name = "btnOtherBreak";
            this.btnOtherBreak.Size = new Size(80, 23);
            this.btnOtherBreak.TabIndex = 3;
            this.btnOtherBreak.Text = "Other";
            this.btnOtherBreak.UseVisualStyleBackColor = true;
            this.btnOtherBreak.Click += new EventHandler(this.btnOtherBreak_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblOtherTimerTotal);
            this.groupBox1.Controls.Add(this.lblTeaTimerTotal);
            this.groupBox1.Controls.Add(this.lblSmokeTimerTotal);
            this.groupBox1.Controls.Add(this.lblPooTimerTotal);
            this.groupBox1.Controls.Add(this.pictureBox4);
            this.groupBox1.Controls.Add(this.pictureBox3);
            this.groupBox1.Controls.Add(this.pictureBox2);
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.btnOtherBreak);
            this.groupBox1.Controls.Add(this.btnPooBreak);
            this.groupBox1.Controls.Add(this.btnTeaBreak);
            this.groupBox1.Controls.Add(this.btnSmokeBreak);
            this.groupBox1.Location = new Point(13, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(352, 119);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Break Timers";
            // 
            // lblOtherTimerTotal
            // 
            this.lblOtherTimerTotal.AutoSize = true;
            this.lblOtherTimerTotal.Location = new Point(288, 23);
            this.lblOtherTimerTotal.Name = "lblOtherTimerTotal";
            this.lblOtherTimerTotal.Size = new Size(34, 13);
            this.lblOtherTimerTotal.TabIndex = 11;
            this.lblOtherTimerTotal.Text = "£0.00";
            // 
            // lblTeaTimerTotal
            // 
            this.lblTeaTimerTotal.AutoSize = true;
            this.lblTeaTimerTotal.Location = new Point(202, 23);
            this.lblTeaTimerTotal.Name = "lblTeaTimerTotal";
            this.lblTeaTimerTotal.Size = new Size(34, 13);
            this.lblTeaTimerTotal.TabIndex = 10;
            this.lblTeaTimerTotal.Text = "£0.00";
            // 
            // lblSmokeTimerTotal
            // 
            this.lblSmokeTimerTotal.AutoSize = true;
            this.lblSmokeTimerTotal.Location = new Point(116, 23);
            this.lblSmokeTimerTotal.Name = "lblSmokeTimerTotal";
            this.lblSmokeTimerTotal.Size = new Size(34, 13);
            this.lblSmokeTimerTotal.TabIndex = 9;
            this.lblSmokeTimerTotal.Text = "£0.00";
            // 
            // lblPooTimerTotal
            // 
            this.lblPooTimerTotal.AutoSize = true;
            this.lblPooTimerTotal.Location = new Point(30, 23);
            this.lblPooTimerTotal.Name = "lblPooTimerTotal";
            this.lblPooTimerTotal.Size = new Size(34, 13);
            this.lblPooTimerTotal.TabIndex = 8;
            this.lblPooTimerTotal.Text = "£0.00";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new Point(265, 44);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(80, 34);
            this.pictureBox4.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox4.TabIndex = 7;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new Point(179, 44);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(80, 34);
            this.pictureBox3.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox3.TabIndex = 6;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new Point(93, 44);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(80, 34);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 5;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(7, 44);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(80, 34);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(129, 146);
            this.label5.Name = "label5";
            this.label5.Size = new Size(60, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Daily Total:";
            // 
            // lblDailyTotal
            // 
            this.lblDailyTotal.AutoSize = true;
            this.lblDailyTotal.Location = new Point(191, 146);
            this.lblDailyTotal.Name = "lblDailyTotal";
            this.lblDailyTotal.Size = new Size(34, 13);
            this.lblDailyTotal.TabIndex = 12;
            this.lblDailyTotal.Text = "£0.00";
            // 
            // lblTaxInfo
            // 
            this.lblTaxInfo.AutoSize = true;
            this.lblTaxInfo.Location = new Point(164, 168);
            this.lblTaxInfo.Name = "lblTaxInfo";
            this.lblTaxInfo.Size = new Size(51, 13);
            this.lblTaxInfo.TabIndex = 13;
            this.lblTaxInfo.Text = "(after tax)";
            // 
            // btnProjectedEarnings
            // 
            this.btnProjectedEarnings.Location = new Point(133, 194);
            this.btnProjectedEarnings.Name = "btnProjectedEarnings";
            this.btnProjectedEarnings.Size = new Size(113, 23);
            this.btnProjectedEarnings.TabIndex = 14;
            this.btnProjectedEarnings.Text = "Projected Earnings";
            this.btnProjectedEarnings.UseVisualStyleBackColor = true;
            this.btnProjectedEarnings.Click += new EventHandler(this.btnProjectedEarnings_Click);
            // 
            // BreakDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(378, 230);
            this.Controls.Add(this.btnProjectedEarnings);
            this.Controls.Add(this.lblTaxInfo);
            this.Controls.Add(this.lblDailyTotal);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "BreakDialog";
            this.Text = "Break Timers";
            this.FormClosing += new FormClosingEventHandler(this.BreakDialog_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.pictureBox4)).EndInit();
            ((ISupportInitialize)(this.pictureBox3)).EndInit();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Event Listeners
        /// <summary>
        /// Each break handler picks its timer only when no break is running. During a break the
        /// other buttons are disabled, so a click here can only finish this break, and
        /// activeBreakTimer is left as it is.
        /// </summary>
        private void btnPooBreak_Click(object sender, EventArgs e)
        {
            if (!onBreak)
            {
                activeBreakTimer = pooBreakTimer;
            }

            HandleBreakButtonClick(btnPooBreak, lblPooTimerTotal, "Finish Poo", "Start Poo!", "poo");
        }

        private void btnSmokeBreak_Click(object sender, EventArgs e)
        {
            if (!onBreak)
            {
                activeBreakTimer = smokeBreakTimer;
            }

            HandleBreakButtonClick(btnSmokeBreak, lblSmokeTimerTotal, "Finish Smoke", "Smoke Break", "smoke");
        }

        private void btnTeaBreak_Click(object sender, EventArgs e)
        {
            if (!onBreak)
            {
                activeBreakTimer = teaBreakTimer;
            }

            HandleBreakButtonClick(btnTeaBreak, lblTeaTimerTotal, "Finish Tea", "Tea Break", "cup of tea");
        }

        private void btnOtherBreak_Click(object sender, EventArgs e)
        {
            if (!onBreak)
            {
                activeBreakTimer = otherBreakTimer;
            }

            HandleBreakButtonClick(btnOtherBreak, lblOtherTimerTotal, "Finish Break", "Other", "Other");
        }

        private void btnProjectedEarnings_Click(object sender, EventArgs e)
        {
            // Opens a modeless dialog over the same timer objects; its button is disabled during a
            // break.
            ProjectedEarningsDialog d = new ProjectedEarningsDialog(currencySymbol, salary, pooBreakTimer, smokeBreakTimer, teaBreakTimer, otherBreakTimer, totalBreakTimer);
            d.Show();
        }

        /// <summary>
        /// Ticks once a second. Time is only added to the active timer and the daily total while a
        /// break is running, and not by a tick queued before Finish stopped the timer.
        /// </summary>
        private void OnTimerInterval(object source, System.Timers.ElapsedEventArgs e)
        {
            // timer.Enabled is checked as well as onBreak because onBreak flips only after the
            // finish message box closes. That modal box pumps messages, so a tick can run with
            // onBreak still true after the timer has stopped.
            if (onBreak && timer.Enabled)
            {
                activeBreakTimer.Update();
                totalBreakTimer.Update();
                UpdateAmountLabels();
            }
        }
        #endregion

        #region Form Event Listeners
        /// <summary>
        /// Resets activeBreakTimer whether or not a break is running, since it still holds the last
        /// finished break's timer; null means no break was ever started.
        /// </summary>
        private void BreakDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            timer.Stop();

            if (activeBreakTimer != null)
            {
                activeBreakTimer.Reset();
            }
        }
        #endregion

        #region Thread-safe callbacks for updating the controls
        /// <summary>
        /// These signatures match UpdateAmountLabel and UpdateDialogTitle, so each method can call
        /// itself again through Invoke on the UI thread.
        /// </summary>
        private delegate void UpdateAmountControlCallback(Label label, BreakTimer breakTimer);
        private delegate void UpdateDialogTitleCallback(string title);
        #endregion

        #region Helper methods for logic
        /// <summary>
        /// onBreak chooses between start and finish, and it is flipped only at the end, after the
        /// finish message has been dismissed. The caller must set activeBreakTimer first, because
        /// the finish path reads it.
        /// </summary>
        private void HandleBreakButtonClick(Button breakButton, Label breakLabel, string finishBreakMessage, string startBreakMessage, string breakDescription)
        {
            if (!onBreak)
            {
                timer.Start();
                breakButton.Text = finishBreakMessage;
                // Leaves only this button and its label enabled, which forces the next break click
                // to finish this break.
                DisableOtherButtons(breakButton, breakLabel);
            }
            else
            {
                // The timer stops before SecondsBreak is read, so ticks that run while the message
                // box is open add nothing to the figures.
                timer.Stop();
                // Earnings are seconds times the per-second rate; for example, 300 seconds at 0.01
                // per second gives 3 in the chosen currency.
                string finishMessage = string.Format("Congratulations, you've just had a {0} second {1}, earning you {2}!", activeBreakTimer.SecondsBreak, breakDescription, ConvertToCurrencyString(activeBreakTimer.SecondsBreak * Salary.GetSecondlyRate(salary)));
                activeBreakTimer.Reset();

                MessageBox.Show(finishMessage, "Congratulations!");

                // The amount labels are not redrawn on finish; they keep their last tick's values
                // until a later break ticks.
                breakButton.Text = startBreakMessage;
                EnableAllButtons();
            }

            onBreak = !onBreak;
        }

        /// <summary>
        /// Redraws the four break labels, the daily total and the title, which shows the active
        /// break's earnings so far. It does nothing once the timer has stopped.
        /// </summary>
        private void UpdateAmountLabels()
        {
            if (timer.Enabled)
            {
                UpdateAmountLabel(lblPooTimerTotal, pooBreakTimer);
                UpdateAmountLabel(lblSmokeTimerTotal, smokeBreakTimer);
                UpdateAmountLabel(lblTeaTimerTotal, teaBreakTimer);
                UpdateAmountLabel(lblOtherTimerTotal, otherBreakTimer);
                UpdateAmountLabel(lblDailyTotal, totalBreakTimer);
                UpdateDialogTitle(ConvertToCurrencyString(activeBreakTimer.SecondsBreak * Salary.GetSecondlyRate(salary)));
            }
        }

        /// <summary>
        /// Shows seconds times the per-second rate. Off the UI thread it calls itself again through
        /// Invoke, which blocks until the label has been set.
        /// </summary>
        private void UpdateAmountLabel(Label label, BreakTimer breakTimer)
        {
            if (timer.Enabled)
            {
                if (label.InvokeRequired)
                {
                    UpdateAmountControlCallback d = new UpdateAmountControlCallback(UpdateAmountLabel);
                    this.Invoke(d, label, breakTimer);
                }
                else
                {
                    label.Text = ConvertToCurrencyString(breakTimer.SecondsBreak * Salary.GetSecondlyRate(salary));
                }
            }
        }

        private void UpdateDialogTitle(string title)
        {
            if (this.InvokeRequired)
            {
                UpdateDialogTitleCallback d = new UpdateDialogTitleCallback(UpdateDialogTitle);
                this.Invoke(d, title);
            }
            else
            {
                // The title is never set back, so after a break it keeps the last amount.
                this.Text = title;
            }
        }

        private void DisableOtherButtons(Button btnLeaveActive, Label lblLeaveActive)
        {
            SetButtonEnabled(false);

            btnLeaveActive.Enabled = true;
            lblLeaveActive.Enabled = true;
        }

        private void EnableAllButtons()
        {
            SetButtonEnabled(true);
        }

        /// <summary>
        /// lblDailyTotal is not in this list, so it stays enabled during breaks.
        /// </summary>
        private void SetButtonEnabled(bool enabled)
        {
            btnPooBreak.Enabled = enabled;
            btnSmokeBreak.Enabled = enabled;
            btnTeaBreak.Enabled = enabled;
            btnOtherBreak.Enabled = enabled;
            btnProjectedEarnings.Enabled = enabled;
            lblPooTimerTotal.Enabled = enabled;
            lblSmokeTimerTotal.Enabled = enabled;
            lblTeaTimerTotal.Enabled = enabled;
            lblOtherTimerTotal.Enabled = enabled;
        }

        private string ConvertToCurrencyString(double amount)
        {
            return Salary.ConvertToCurrencyString(currencySymbol, amount);
        }
        #endregion
    }
}
