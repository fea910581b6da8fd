namespace TordaTix.SalaryTimer
{
	partial class SalaryTimer
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalaryTimer));
			this.mainMenu = new System.Windows.Forms.MenuStrip();
			this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveCurrentSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteCurrentSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.changeSalaryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.changeHoursMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.takeABreakMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.taxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.taxBreakdownMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.historicTaxComparisonMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.switchCurrencyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.poundSterlingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dollarMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.euroMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.raiseCalculatorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutSalaryTimerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblTaxInfo = new System.Windows.Forms.Label();
			this.lblStatus = new System.Windows.Forms.Label();
			this.progressBarBackground = new System.Windows.Forms.Panel();
			this.progressBarForeground = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblWorked = new System.Windows.Forms.Label();
			this.lblEarned = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.mainMenu.SuspendLayout();
			this.progressBarBackground.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileMenuItem,
			this.toolsMenuItem,
			this.helpMenuItem});
			this.mainMenu.Location = new System.Drawing.Point(0, 0);
			this.mainMenu.Name = "mainMenu";
			this.mainMenu.Size = new System.Drawing.Size(212, 24);
			this.mainMenu.TabIndex = 0;
			this.mainMenu.Text = "menuStrip1";
			// 
			// fileMenuItem
			// 
			this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.saveCurrentSettingsMenuItem,
			this.deleteCurrentSettingsMenuItem,
			this.changeSalaryMenuItem,
			this.changeHoursMenuItem,
			this.toolStripSeparator1,
			this.exitMenuItem});
			this.fileMenuItem.Name = "fileMenuItem";
			this.fileMenuItem.Size = new System.Drawing.Size(37, 20);
			this.fileMenuItem.Text = "&File";
			// 
			// saveCurrentSettingsMenuItem
			// 
			this.saveCurrentSettingsMenuItem.Name = "saveCurrentSettingsMenuItem";
			this.saveCurrentSettingsMenuItem.Size = new System.Drawing.Size(192, 22);
			this.saveCurrentSettingsMenuItem.Text = "Save current settings";
			this.saveCurrentSettingsMenuItem.Click += new System.EventHandler(this.saveCurrentSettingsMenuItem_Click);
			// 
			// deleteCurrentSettingsMenuItem
			// 
			this.deleteCurrentSettingsMenuItem.Name = "deleteCurrentSettingsMenuItem";
			this.deleteCurrentSettingsMenuItem.Size = new System.Drawing.Size(192, 22);
			this.deleteCurrentSettingsMenuItem.Text = "Delete current settings";
			this.deleteCurrentSettingsMenuItem.Click += new System.EventHandler(this.deleteCurrentSettingsMenuItem_Click);
			// 
			// changeSalaryMenuItem
			// 
			this.changeSalaryMenuItem.Name = "changeSalaryMenuItem";
			this.changeSalaryMenuItem.Size = new System.Drawing.Size(192, 22);
			this.changeSalaryMenuItem.Text = "Change salary...";
			this.changeSalaryMenuItem.Click += new System.EventHandler(this.changeSalaryMenuItem_Click);
			// 
			// changeHoursMenuItem
			// 
			this.changeHoursMenuItem.Name = "changeHoursMenuItem";
			this.changeHoursMenuItem.Size = new System.Drawing.Size(192, 22);
			this.changeHoursMenuItem.Text = "Change hours...";
			this.changeHoursMenuItem.Click += new System.EventHandler(this.changeHoursMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(189, 6);
			// 
			// exitMenuItem
			// 
			this.exitMenuItem.Name = "exitMenuItem";
			this.exitMenuItem.Size = new System.Drawing.Size(192, 22);
			this.exitMenuItem.Text = "Exit";
			this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
			// 
			// toolsMenuItem
			// 
			this.toolsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.takeABreakMenuItem,
			this.taxMenuItem,
			this.switchCurrencyToolStripMenuItem,
			this.raiseCalculatorMenuItem});
			this.toolsMenuItem.Name = "toolsMenuItem";
			this.toolsMenuItem.Size = new System.Drawing.Size(48, 20);
			this.toolsMenuItem.Text = "&Tools";
			// 
			// takeABreakMenuItem
			// 
			this.takeABreakMenuItem.Name = "takeABreakMenuItem";
			this.takeABreakMenuItem.Size = new System.Drawing.Size(167, 22);
			this.takeABreakMenuItem.Text = "Take A Break...";
			this.takeABreakMenuItem.Click += new System.EventHandler(this.takeABreakMenuItem_Click);
			// 
			// taxMenuItem
			// 
			this.taxMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.taxBreakdownMenuItem,
			this.historicTaxComparisonMenuItem});
			this.taxMenuItem.Name = "taxMenuItem";
			this.taxMenuItem.Size = new System.Drawing.Size(167, 22);
			this.taxMenuItem.Text = "Tax";
			// 
			// taxBreakdownMenuItem
			// 
			this.taxBreakdownMenuItem.Name = "taxBreakdownMenuItem";
			this.taxBreakdownMenuItem.Size = new System.Drawing.Size(213, 22);
			this.taxBreakdownMenuItem.Text = "Tax Breakdown...";
			this.taxBreakdownMenuItem.Click += new System.EventHandler(this.taxBreakdownMenuItem_Click);
			// 
			// historicTaxComparisonMenuItem
			// 
			this.historicTaxComparisonMenuItem.Name = "historicTaxComparisonMenuItem";
			this.historicTaxComparisonMenuItem.Size = new System.Drawing.Size(213, 22);
			this.historicTaxComparisonMenuItem.Text = "Historic Tax Comparison...";
			this.historicTaxComparisonMenuItem.Visible = false;
			this.historicTaxComparisonMenuItem.Click += new System.EventHandler(this.historicTaxComparisonMenuItem_Click);
			// 
			// switchCurrencyToolStripMenuItem
			// 
			this.switchCurrencyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.poundSterlingMenuItem,
			this.dollarMenuItem,
			this.euroMenuItem});
			this.switchCurrencyToolStripMenuItem.Name = "switchCurrencyToolStripMenuItem";
			this.switchCurrencyToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
			this.switchCurrencyToolStripMenuItem.Text = "Switch Currency";
			// 
			// poundSterlingMenuItem
			// 
			this.poundSterlingMenuItem.Name = "poundSterlingMenuItem";
			this.poundSterlingMenuItem.Size = new System.Drawing.Size(152, 22);
			this.poundSterlingMenuItem.Text = "Pound Sterling";
			this.poundSterlingMenuItem.Click += new System.EventHandler(this.poundSterlingMenuItem_Click);
			// 
			// dollarMenuItem
			// 
			this.dollarMenuItem.Name = "dollarMenuItem";
			this.dollarMenuItem.Size = new System.Drawing.Size(152, 22);
			this.dollarMenuItem.Text = "Dollar";
			this.dollarMenuItem.Click += new System.EventHandler(this.dollarMenuItem_Click);
			// 
			// euroMenuItem
			// 
			this.euroMenuItem.Name = "euroMenuItem";
			this.euroMenuItem.Size = new System.Drawing.Size(152, 22);
			this.euroMenuItem.Text = "Euro";
			this.euroMenuItem.Click += new System.EventHandler(this.euroMenuItem_Click);
			// 
			// raiseCalculatorMenuItem
			// 
			this.raiseCalculatorMenuItem.Name = "raiseCalculatorMenuItem";
			this.raiseCalculatorMenuItem.Size = new System.Drawing.Size(167, 22);
			this.raiseCalculatorMenuItem.Text = "Raise Calculator...";
			this.raiseCalculatorMenuItem.Click += new System.EventHandler(this.raiseCalculatorMenuItem_Click);
			// 
			// helpMenuItem
			// 
			this.helpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.aboutMenuItem,
			this.aboutSalaryTimerMenuItem});
			this.helpMenuItem.Name = "helpMenuItem";
			this.helpMenuItem.Size = new System.Drawing.Size(44, 20);
			this.helpMenuItem.Text = "&Help";
			// 
			// aboutMenuItem
			// 
			this.aboutMenuItem.Name = "aboutMenuItem";
			this.aboutMenuItem.Size = new System.Drawing.Size(181, 22);
			this.aboutMenuItem.Text = "About TordaTix...";
			this.aboutMenuItem.Click += new System.EventHandler(this.aboutMenuItem_Click);
			// 
			// aboutSalaryTimerMenuItem
			// 
			this.aboutSalaryTimerMenuItem.Name = "aboutSalaryTimerMenuItem";
			this.aboutSalaryTimerMenuItem.Size = new System.Drawing.Size(181, 22);
			this.aboutSalaryTimerMenuItem.Text = "About SalaryTimer...";
			this.aboutSalaryTimerMenuItem.Click += new System.EventHandler(this.aboutSalaryTimerMenuItem_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(21, 21);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(57, 26);
			this.label1.TabIndex = 1;
			this.label1.Text = "Earned So\r\nFar:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(108, 21);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(67, 26);
			this.label2.TabIndex = 2;
			this.label2.Text = "Day Worked\r\nSo Far:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblTaxInfo
			// 
			this.lblTaxInfo.AutoSize = true;
			this.lblTaxInfo.Location = new System.Drawing.Point(24, 76);
			this.lblTaxInfo.Name = "lblTaxInfo";
			this.lblTaxInfo.Size = new System.Drawing.Size(51, 13);
			this.lblTaxInfo.TabIndex = 5;
			this.lblTaxInfo.Text = "(after tax)";
			// 
			// lblStatus
			// 
			this.lblStatus.Location = new System.Drawing.Point(13, 92);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(191, 20);
			this.lblStatus.TabIndex = 7;
			this.lblStatus.Text = "Fetching status...";
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// progressBarBackground
			// 
			this.progressBarBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.progressBarBackground.Controls.Add(this.progressBarForeground);
			this.progressBarBackground.Location = new System.Drawing.Point(105, 78);
			this.progressBarBackground.Name = "progressBarBackground";
			this.progressBarBackground.Size = new System.Drawing.Size(72, 10);
			this.progressBarBackground.TabIndex = 8;
			// 
			// progressBarForeground
			// 
			this.progressBarForeground.BackColor = System.Drawing.SystemColors.HotTrack;
			this.progressBarForeground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.progressBarForeground.Location = new System.Drawing.Point(-1, -1);
			this.progressBarForeground.Name = "progressBarForeground";
			this.progressBarForeground.Size = new System.Drawing.Size(72, 10);
			this.progressBarForeground.TabIndex = 9;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblWorked);
			this.groupBox1.Controls.Add(this.lblEarned);
			this.groupBox1.Controls.Add(this.progressBarBackground);
			this.groupBox1.Controls.Add(this.lblTaxInfo);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(11, 115);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(191, 105);
			this.groupBox1.TabIndex = 10;
			this.groupBox1.TabStop = false;
			// 
			// lblWorked
			// 
			this.lblWorked.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblWorked.Location = new System.Drawing.Point(105, 49);
			this.lblWorked.Name = "lblWorked";
			this.lblWorked.Size = new System.Drawing.Size(72, 20);
			this.lblWorked.TabIndex = 12;
			this.lblWorked.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblEarned
			// 
			this.lblEarned.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblEarned.Location = new System.Drawing.Point(13, 49);
			this.lblEarned.Name = "lblEarned";
			this.lblEarned.Size = new System.Drawing.Size(72, 20);
			this.lblEarned.TabIndex = 11;
			this.lblEarned.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Image = global::TordaTix.SalaryTimer.Properties.Resources.Logo;
			this.pictureBox1.Location = new System.Drawing.Point(9, 32);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(191, 53);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 9;
			this.pictureBox1.TabStop = false;
			// 
			// SalaryTimer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(212, 230);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.mainMenu);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.mainMenu;
			this.MaximizeBox = false;
			this.Name = "SalaryTimer";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Salary Timer";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SalaryTimer_FormClosed);
			this.mainMenu.ResumeLayout(false);
			this.mainMenu.PerformLayout();
			this.progressBarBackground.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.MenuStrip mainMenu;
		private System.Windows.Forms.ToolStripMenuItem fileMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveCurrentSettingsMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteCurrentSettingsMenuItem;
		private System.Windows.Forms.ToolStripMenuItem changeSalaryMenuItem;
		private System.Windows.Forms.ToolStripMenuItem changeHoursMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblTaxInfo;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Panel progressBarBackground;
		private System.Windows.Forms.Panel progressBarForeground;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblEarned;
		private System.Windows.Forms.Label lblWorked;
		private System.Windows.Forms.ToolStripMenuItem toolsMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
		private System.Windows.Forms.ToolStripMenuItem taxMenuItem;
		private System.Windows.Forms.ToolStripMenuItem taxBreakdownMenuItem;
		private System.Windows.Forms.ToolStripMenuItem historicTaxComparisonMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutSalaryTimerMenuItem;
		private System.Windows.Forms.ToolStripMenuItem takeABreakMenuItem;
		private System.Windows.Forms.ToolStripMenuItem switchCurrencyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem poundSterlingMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dollarMenuItem;
		private System.Windows.Forms.ToolStripMenuItem euroMenuItem;
		private System.Windows.Forms.ToolStripMenuItem raiseCalculatorMenuItem;
	}
}
