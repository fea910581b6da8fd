/*
 * Shows, once a second, how much money has been earned and how much of the working day has passed.
 * The constructor loads settings and, when no settings file exists, runs the intro, salary and
 * hours dialogs. It then builds the static hours and salary objects, starts the timer and applies
 * the saved currency. Each tick picks a phase (before work, before lunch, lunch, after lunch,
 * after work) and sends values through three update methods. Those methods move the call to the UI
 * thread when needed and do nothing once the timer is disabled. Settings, hours, salary and the
 * five break timers are shared with the dialogs this form opens.
 */
using System;
using System.Windows.Forms;
using System.Timers;
using System.Collections.Generic;

namespace TordaTix.SalaryTimer
{
	public partial class SalaryTimer : Form
	{
		const int timerIntervalMilliseconds = 1000;

		/// <summary>
		/// Internal static so dialogs opened from this form use the same instances that the tick
		/// handler reads.
		/// </summary>
		internal static Hours hours;
		internal static Salary salary;
		static System.Timers.Timer timer;
		static Settings settings;
		/// <summary>
		/// These five live for the whole process, are handed to BreakDialog on each opening, and
		/// are reset together by SwitchCurrency.
		/// </summary>
		static BreakTimer pooBreakTimer = new BreakTimer();
		static BreakTimer smokeBreakTimer = new BreakTimer();
		static BreakTimer teaBreakTimer = new BreakTimer();
		static BreakTimer otherBreakTimer = new BreakTimer();
		static BreakTimer totalBreakTimer = new BreakTimer();

		/// <summary>
		/// Builds a new calculator on every access, so callers never share one instance.
		/// </summary>
		internal static TaxCalculator CurrentYearTaxCalculator
		{
			get
			{
				return new TaxCalculator2013();
			}
		}

		public SalaryTimer()
		{
			InitializeComponent();

			//get the settings
			bool settingsFileExists;
			// The out parameter reports whether a settings file was found; it decides whether the
			// first-run dialogs appear.
			settings = new Settings(out settingsFileExists);
			if (!settingsFileExists)
			{
				//if there is no settings file, we need to do the introDialog stuff first and get some settings from the user.
				IntroDialog introDialog = new IntroDialog();
				introDialog.ShowDialog();
			}


			hours = new Hours(
				settings.StartWork,
				settings.EndWork,
				settings.StartLunch,
				settings.EndLunch
			);

			// Needs hours.GetHoursWorked(), so hours must be built first.
			salary = new Salary(CurrentYearTaxCalculator, settings.GrossAnnual, hours.GetHoursWorked(), settings.Currency);

			//configure the main window using the settings.
			if (!settingsFileExists)
			{
				// First-run dialogs open only after hours and salary exist, because both dialogs
				// take them.
				ChangeSalaryDialog csd = new ChangeSalaryDialog(settings, salary, hours);
				csd.ShowDialog();
				ChangeHoursDialog chd = new ChangeHoursDialog(settings, salary, hours);
				chd.ShowDialog();
			}

			//go!
			timer = new System.Timers.Timer(timerIntervalMilliseconds);
			// The handler is attached before Enabled is set, so the first tick is not missed.
			timer.Elapsed += OnTimerInterval;
			timer.Enabled = true;
			// The update methods also check InvokeRequired, so they work whichever thread raises
			// Elapsed.
			timer.SynchronizingObject = this.Parent; //Stops the "Cross thread operation not valid" error

			//sort out the currency stuff...
			SwitchCurrency(settings.Currency, false);
		}



		private void OnTimerInterval(Object source, ElapsedEventArgs e)
		{
			// Counts from the start of the working day, lunch included; the after-lunch branch
			// subtracts LunchSeconds.
			double secondsSinceWorkingDayStarted = hours.GetElapsedSeconds();
			
			if (hours.BeforeWorkStarts())
			{
				UpdateDayWorkedControls(0);
				UpdateEarnedControls(salary.CurrencySymbol, 0);
				UpdateStatusLabel(BuildMinutesUntilString(hours.GetMinutesTillWorkStarts(), "work starts"));
			}
			else if (hours.AfterWorkEnds())
			{
				// Must run before timer.Stop(), because the update methods ignore calls once the
				// timer is disabled.
				UpdateStatusLabel("Work's over, go home!");
				timer.Stop();
				DisplayWorkIsOverPopUp();
			}
			else
			{
				//work out stats
				double percentageDayElapsed = (secondsSinceWorkingDayStarted / hours.GetSecondsWorked()) * 100d;
				UpdateDayWorkedControls(percentageDayElapsed);


				if (hours.BeforeLunchStarts())
				{
					UpdateEarnedControls(salary.CurrencySymbol, secondsSinceWorkingDayStarted * Salary.GetSecondlyRate(salary));
					UpdateStatusLabel(BuildMinutesUntilString(hours.GetMinutesTillLunch(), "lunch"));
				}
				else if (hours.AfterLunchEnds())
				{
					// Lunch is not paid: with 18000 seconds elapsed and a 3600-second lunch, pay
					// is 14400 times the per-second rate.
					UpdateEarnedControls(salary.CurrencySymbol, (secondsSinceWorkingDayStarted - hours.LunchSeconds) * Salary.GetSecondlyRate(salary));
					UpdateStatusLabel(BuildMinutesUntilString(hours.GetMinutesTillWorkEnds(), "home time"));
				}
				else //must be lunch time...?
				{
					// During lunch the earned and worked displays keep their last values.
					UpdateStatusLabel("Lunch");
				}
			}

		}

		private delegate void UpdateDayWorkedControlsCallback(double percentageDayElapsed);
		private void UpdateDayWorkedControls(double percentageDayElapsed)
		{
			// Once Stop has been called, this returns at once, so the display freezes at the last
			// values.
			if (timer.Enabled)
			{
				//http://msdn.microsoft.com/en-us/library/ms171728(v=vs.80).aspx
				if (this.lblWorked.InvokeRequired)
				{
					UpdateDayWorkedControlsCallback d = new UpdateDayWorkedControlsCallback(this.UpdateDayWorkedControls);
					// Calls this same method again on the UI thread, where InvokeRequired is false
					// and the else branch runs.
					this.Invoke(d, new object[] { percentageDayElapsed });
				}
				else
				{
					this.lblWorked.Text = string.Format("{0:0}%", percentageDayElapsed);
					// Scales the bar to the background width: with a width of 72 at 50%, the bar
					// is 36 wide.
					progressBarForeground.Width = (int)((progressBarBackground.Width / 100.0) * percentageDayElapsed);
				}
			}
		}

		private delegate void UpdateEarnedControlsCallback(string currencySymbol, double earnedSoFar);
		private void UpdateEarnedControls(string currencySymbol, double earnedSoFar)
		{
			if (timer.Enabled)
			{
				if (this.lblEarned.InvokeRequired)
				{
					UpdateEarnedControlsCallback d = new UpdateEarnedControlsCallback(this.UpdateEarnedControls);
					this.Invoke(d, new object[] { currencySymbol, earnedSoFar });
				}
				else
				{
					// Two decimal places, so an amount of 12.5 shows as the symbol followed by
					// 12.50.
					this.lblEarned.Text = string.Format("{0}{1:F2}", currencySymbol, earnedSoFar);
					this.Text = this.lblEarned.Text; //update the title bar too, so we can set a handy shortcut which shows just current earnings.
				}
			}
		}

		private delegate void UpdateStatusControlsCallback(string status);
		private void UpdateStatusLabel(string status)
		{
			if (timer.Enabled)
			{
				if (this.lblStatus.InvokeRequired)
				{
					UpdateStatusControlsCallback d = new UpdateStatusControlsCallback(this.UpdateStatusLabel);
					this.Invoke(d, new object[] { status });
				}
				else
				{
					this.lblStatus.Text = status;
				}
			}
		}

		#region Menu Item Events...
		private void exitMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void taxBreakdownMenuItem_Click(object sender, EventArgs e)
		{
			TaxDialog td = new TaxDialog(salary.CurrencySymbol);
			td.ShowDialog();
		}

		private void historicTaxComparisonMenuItem_Click(object sender, EventArgs e)
		{
			TaxHistoryDialog thd = new TaxHistoryDialog(salary.CurrencySymbol, settings.GrossAnnual, hours.GetHoursWorked());
			thd.ShowDialog();
		}

		private void aboutMenuItem_Click(object sender, EventArgs e)
		{
			AboutTordaTixDialog atd = new AboutTordaTixDialog();
			atd.ShowDialog();
		}

		private void aboutSalaryTimerMenuItem_Click(object sender, EventArgs e)
		{
			IntroDialog id = new IntroDialog();
			id.ShowDialog();
		}

		private void takeABreakMenuItem_Click(object sender, EventArgs e)
		{
			BreakDialog bd = new BreakDialog(salary.CurrencySymbol, salary, 
				pooBreakTimer, smokeBreakTimer, teaBreakTimer, otherBreakTimer, totalBreakTimer);
			bd.ShowDialog();
		}

		private void saveCurrentSettingsMenuItem_Click(object sender, EventArgs e)
		{
			settings.WriteToSettingsFile();
		}

		private void deleteCurrentSettingsMenuItem_Click(object sender, EventArgs e)
		{
			settings.DeleteSettingsFile(true);
		}

		private void changeSalaryMenuItem_Click(object sender, EventArgs e)
		{
			ChangeSalaryDialog csd = new ChangeSalaryDialog(settings, salary, hours);
			csd.ShowDialog();
		}

		private void changeHoursMenuItem_Click(object sender, EventArgs e)
		{
			ChangeHoursDialog chd = new ChangeHoursDialog(settings, salary, hours);
			chd.ShowDialog();
			// The timer stops after work ends; turning it back on lets new hours that put now
			// inside the day take effect.
			if (timer.Enabled == false)
			{
				timer.Enabled = true;
			}
		}

		private void poundSterlingMenuItem_Click(object sender, EventArgs e)
		{
			SwitchCurrency("GBP", true);
		}

		private void dollarMenuItem_Click(object sender, EventArgs e)
		{
			SwitchCurrency("USD", true);
		}

		private void euroMenuItem_Click(object sender, EventArgs e)
		{
			SwitchCurrency("EUR", true);
		}

		private void raiseCalculatorMenuItem_Click(object sender, EventArgs e)
		{
			RaiseCalculatorDialog rcd = new RaiseCalculatorDialog(CurrentYearTaxCalculator, salary, hours, salary.CurrencySymbol);
			rcd.ShowDialog();
		}

		private void SalaryTimer_FormClosed(object sender, FormClosedEventArgs e)
		{
			timer.Stop();
			Application.Exit();
		}
		#endregion


		private void DisplayWorkIsOverPopUp()
		{
			// Seeded with the current second, so the seed is 0–59; Next's upper bound is
			// exclusive, so the index stays within the five messages.
			Random random = new Random(DateTime.Now.Second);
			List<string> workIsOverAlerts = new List<string>();
			workIsOverAlerts.Add("Work's over, go home!");
			workIsOverAlerts.Add("Time to go home!");
			workIsOverAlerts.Add("Pack your bags, it's home time!");
			workIsOverAlerts.Add("Switch off your computer, time to go home!");
			workIsOverAlerts.Add("Shutdown your PC, it's home time!");
			int warningId = random.Next(0, workIsOverAlerts.Count);

			MessageBox.Show(workIsOverAlerts[warningId], "Home Time!", MessageBoxButtons.OK);
		}

		private string BuildMinutesUntilString(double minutes, string eventText)
		{
			return string.Format("{0:0} minutes until {1}...", minutes, eventText);
		}

		private void SwitchCurrency(string currency, bool warnUser)
		{
			// warnUser is false at startup, so the saved currency is applied without a prompt;
			// when asked, answering No changes nothing.
			if (
				!warnUser
				|| MessageBox.Show("Are you sure you want to switch currencies - \nThis will reset all your break timers?", "Are You Sure?", MessageBoxButtons.YesNo) == DialogResult.Yes
			)
			{
				//so remove any break info...
				pooBreakTimer.Init();
				smokeBreakTimer.Init();
				teaBreakTimer.Init();
				otherBreakTimer.Init();
				totalBreakTimer.Init();

				//do the bit to switch the currency around
				salary.Currency = currency;
				settings.Currency = currency;
				// Writes only when a file already exists, so switching currency never creates one.
				if (settings.SettingsFileExists())
				{
					settings.WriteToSettingsFile();
				}

				//now enable/disable the cureency menu items the the current big thing doesn't have to do so, and enable/disable the tax menus for non uk stuff
				bool taxDataExists = (currency == "GBP"); //supporst GBP currently...
				taxMenuItem.Enabled = taxDataExists;
				taxBreakdownMenuItem.Enabled = taxDataExists;


				// Disables the item for the currency now in use, leaving the other two selectable.
				poundSterlingMenuItem.Enabled = (currency != "GBP");
				dollarMenuItem.Enabled = (currency != "USD");
				euroMenuItem.Enabled = (currency != "EUR");

				TaxCalculator.SetTaxInfo(currency, lblTaxInfo);
			}
		}
	}
}
