/*
 * Edits the working day through four time-only pickers, shown as HH:mm spin boxes and seeded from
 * the settings passed in. OK copies the picker values into the settings and moves them into hours
 * on today's date. It then sets the salary's hours worked from the new times, recomputes the
 * salary from whichever figure its pay type starts from, and stores the resulting annual gross in
 * the settings. Cancel changes nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TordaTix.SalaryTimer
{
    /// <summary>
    /// Takes the start and end of work and of lunch, and changes the settings, hours and salary
    /// passed in, so the main window ticks on the new hours from its next tick.
    /// </summary>
    public class ChangeHoursDialog : Form
    {
        #region Fields
        private Settings settings;
        private Salary salary;
        private Hours hours;
        #endregion

        #region Controls
        private IContainer components = null;
        private Label lblStartWork;
        private Label lblEndWork;
        private Label lblStartLunch;
        private Label lblEndLunch;
        private DateTimePicker dtpStartWork;
        private DateTimePicker dtpEndWork;
        private DateTimePicker dtpStartLunch;
        private DateTimePicker dtpEndLunch;
        private Button btnOK;
        private Button btnCancel;
        #endregion

        #region Constructor and Initialisation
        internal ChangeHoursDialog(Settings settings, Salary salary, Hours hours)
        {
            InitializeComponent();

            this.settings = settings;
            this.salary = salary;
            this.hours = hours;

            // The pickers show only hours and minutes, but their Value still carries the date part
            // of each settings DateTime.
            dtpStartWork.Value = settings.StartWork;
            dtpEndWork.Value = settings.EndWork;
            dtpStartLunch.Value = settings.StartLunch;
            dtpEndLunch.Value = settings.EndLunch;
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
            this.lblStartWork = new Label();
            this.lblEndWork = new Label();
            this.lblStartLunch = new Label();
            this.lblEndLunch = new Label();
            this.dtpStartWork = new DateTimePicker();
            this.dtpEndWork = new DateTimePicker();
            this.dtpStartLunch = new DateTimePicker();
            this.dtpEndLunch = new DateTimePicker();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblStartWork
            // 
            this.lblStartWork.Location = new Point(12, 15);
            this.lblStartWork.Name = "lblStartWork";
            this.lblStartWork.Size = new Size(90, 13);
            this.lblStartWork.TabIndex = 0;
            this.lblStartWork.Text = "Start work:";
            // 
            // dtpStartWork
            // 
            this.dtpStartWork.CustomFormat = "HH:mm";
            this.dtpStartWork.Format = DateTimePickerFormat.Custom;
            this.dtpStartWork.Location = new Point(108, 12);
            this.dtpStartWork.Name = "dtpStartWork";
            this.dtpStartWork.ShowUpDown = true;
            this.dtpStartWork.Size = new Size(80, 20);
            this.dtpStartWork.TabIndex = 1;
            // 
            // lblEndWork
            // 
            this.lblEndWork.Location = new Point(12, 41);
            this.lblEndWork.Name = "lblEndWork";
            this.lblEndWork.Size = new Size(90, 13);
            this.lblEndWork.TabIndex = 2;
            this.lblEndWork.Text = "End work:";
            // 
            // dtpEndWork
            // 
            this.dtpEndWork.CustomFormat = "HH:mm";
            this.dtpEndWork.Format = DateTimePickerFormat.Custom;
            this.dtpEndWork.Location = new Point(108, 38);
            this.dtpEndWork.Name = "dtpEndWork";
            this.dtpEndWork.ShowUpDown = true;
            this.dtpEndWork.Size = new Size(80, 20);
            this.dtpEndWork.TabIndex = 3;
            // 
            // lblStartLunch
            // 
            this.lblStartLunch.Location = new Point(12, 67);
            this.lblStartLunch.Name = "lblStartLunch";
            this.lblStartLunch.Size = new Size(90, 13);
            this.lblStartLunch.TabIndex = 4;
            this.lblStartLunch.Text = "Start lunch:";
            // 
            // dtpStartLunch
            // 
            this.dtpStartLunch.CustomFormat = "HH:mm";
            this.dtpStartLunch.Format = DateTimePickerFormat.Custom;
            this.dtpStartLunch.Location = new Point(108, 64);
            this.dtpStartLunch.Name = "dtpStartLunch";
            this.dtpStartLunch.ShowUpDown = true;
            this.dtpStartLunch.Size = new Size(80, 20);
            this.dtpStartLunch.TabIndex = 5;
            // 
            // lblEndLunch
            // 
            this.lblEndLunch.Location = new Point(12, 93);
            this.lblEndLunch.Name = "lblEndLunch";
            this.lblEndLunch.Size = new Size(90, 13);
            this.lblEndLunch.TabIndex = 6;
            this.lblEndLunch.Text = "End lunch:";
            // 
            // dtpEndLunch
            // 
            this.dtpEndLunch.CustomFormat = "HH:mm";
            this.dtpEndLunch.Format = DateTimePickerFormat.Custom;
            this.dtpEndLunch.Location = new Point(108, 90);
            this.dtpEndLunch.Name = "dtpEndLunch";
            this.dtpEndLunch.ShowUpDown = true;
            this.dtpEndLunch.Size = new Size(80, 20);
            this.dtpEndLunch.TabIndex = 7;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(32, 124);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(113, 124);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ChangeHoursDialog
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(200, 159);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dtpEndLunch);
            this.Controls.Add(this.lblEndLunch);
            this.Controls.Add(this.dtpStartLunch);
            this.Controls.Add(this.lblStartLunch);
            this.Controls.Add(this.dtpEndWork);
            this.Controls.Add(this.lblEndWork);
            this.Controls.Add(this.dtpStartWork);
            this.Controls.Add(this.lblStartWork);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeHoursDialog";
            this.Text = "Change Hours";
            this.ResumeLayout(false);
        }
        #endregion

        #region Event Listeners
        /// <summary>
        /// The hours are pinned to today in whole minutes, as Hours' constructor does, and the
        /// salary is worked out again on the new day length for its pay type.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // btnOK has DialogResult.OK, so the form closes once this handler returns; nothing
            // here can keep it open. The settings receive the picker values as they are, while
            // hours gets them through AddCurrentDate.
            settings.StartWork = dtpStartWork.Value;
            settings.EndWork = dtpEndWork.Value;
            settings.StartLunch = dtpStartLunch.Value;
            settings.EndLunch = dtpEndLunch.Value;

            hours.StartWork = hours.AddCurrentDate(dtpStartWork.Value);
            hours.EndWork = hours.AddCurrentDate(dtpEndWork.Value);
            hours.StartLunch = hours.AddCurrentDate(dtpStartLunch.Value);
            hours.EndLunch = hours.AddCurrentDate(dtpEndLunch.Value);

            // The order matters: hours are updated before GetHoursWorked, and HoursWorked before
            // the Init call, so each step sees the new times.
            salary.HoursWorked = hours.GetHoursWorked();
            // Only a PayType equal to Salary.hourly takes the hourly path; every other value takes
            // the annual one.
            if (salary.PayType == Salary.hourly)
            {
                salary.InitUsingGrossHour();
            }
            else
            {
                salary.InitUsingGrossAnnual();
            }

            // An hourly rate over a new day length gives a new annual gross, which Save writes.
            settings.GrossAnnual = salary.GrossAnnual.Value;
        }
        #endregion
    }
}
