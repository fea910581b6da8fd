using System;

namespace TordaTix.SalaryTimer
{
    /// <summary>
    /// Wraps the hours portion of the settings.
    /// </summary>
    class Hours
    {
        #region Constants
        /// <summary>
        /// The static number of days per year worked, for use in the daily wage calculation.
        /// </summary>
        internal const double daysWorkedPerYear = 226.0;
        #endregion

        #region Properties
        /// <summary>
        /// Gets the total length of the lunch in seconds.
        /// </summary>
        internal double LunchSeconds
        {
            // Can be zero, as with the default settings where lunch starts and ends at 13:00. It
            // is negative if the lunch end comes before the lunch start.
            get { return (EndLunch - StartLunch).TotalSeconds; }
        }

        internal DateTime StartWork { get; set; }

        internal DateTime EndWork { get; set; }
        
        internal DateTime StartLunch { get; set; }

        internal DateTime EndLunch { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// Only the hour and minute of each argument are kept. They are pinned to today's date, so
        /// all the "till" and "before/after" checks compare against today. An instance built before
        /// midnight keeps the previous day's date.
        /// </summary>
        internal Hours(DateTime startWork, DateTime endWork, DateTime startLunch, DateTime endLunch)
        {
            StartWork = AddCurrentDate(startWork);
            EndWork = AddCurrentDate(endWork);
            StartLunch = AddCurrentDate(startLunch);
            EndLunch = AddCurrentDate(endLunch);
        }
        #endregion

        #region publics
        /// <summary>
        /// Gets the decimal number of hours from the start to the end of the working day.
        /// </summary>
        /// <remarks>
        /// Each minute is worked out to be 1.666..7% of an hour.
        /// </remarks>
        internal double GetHoursWorked()
        {
            // Whole-hour difference first; the minute difference then corrects it. This assumes
            // the day ends later on the same date than it starts.
            double hour = EndWork.Hour - StartWork.Hour;

            if (EndWork.Minute > StartWork.Minute)
            {
                // (m * 100/60) / 100 is the same as m / 60. Example: 9:00 to 17:30 gives 8 + 30/60
                // = 8.5.
                hour += ((EndWork.Minute - StartWork.Minute) * (100.0 / 60.0)) / 100.0;
            }
            else if (EndWork.Minute < StartWork.Minute)
            {
                // Borrow an hour when the end minute is earlier. Example: 9:45 to 17:15 gives 8 -
                // 1 + 15/60 + 15/60 = 7.5.
                hour -= 1;
                hour += ((60.0 - StartWork.Minute) * (100.0 / 60.0)) / 100.0;
                hour += ((EndWork.Minute) * (100.0 / 60.0)) / 100.0;
            }

            return hour;
        }

        /// <summary>
        /// Gets the amount of time that has elapsed since the start of the day.
        /// </summary>
        /// <returns>Time in seconds.</returns>
        internal double GetElapsedSeconds()
        {
            // Negative before work starts. It keeps growing past the end of the day, because
            // nothing clamps it.
            return DateTime.Now.Subtract(StartWork).TotalSeconds;
        }

        /// <summary>
        /// Gets the total amount of time in the working day, including the lunchbreak.
        /// </summary>
        /// <returns>Time in seconds.</returns>
        internal double GetSecondsWorked()
        {
            // This span includes lunch. Callers wanting paid time must take off LunchSeconds
            // themselves.
            return EndWork.Subtract(StartWork).TotalSeconds;
        }

        /// <summary>
        /// Gets the minutes remaining until the user's workday starts.
        /// </summary>
        internal double GetMinutesTillWorkStarts()
        {
            // The result is negative once the start time has passed. The same holds for the other
            // "till" methods below.
            return StartWork.Subtract(DateTime.Now).TotalMinutes;
        }

        /// <summary>
        /// Gets the minutes remaining until the user should leave for lunch.
        /// </summary>
        internal double GetMinutesTillLunch()
        {
            return StartLunch.Subtract(DateTime.Now).TotalMinutes;
        }

        /// <summary>
        /// Gets the minutes remaining until the user's workday ends.
        /// </summary>
        internal double GetMinutesTillWorkEnds()
        {
            return EndWork.Subtract(DateTime.Now).TotalMinutes;
        }

        /// <summary>
        /// Indicates whether the user's workday has yet to start.
        /// </summary>
        internal bool BeforeWorkStarts()
        {
            return DateTime.Now < StartWork;
        }

        /// <summary>
        /// Indicates whether the user's workday has ended.
        /// </summary>
        internal bool AfterWorkEnds()
        {
            return DateTime.Now > EndWork;
        }

        /// <summary>
        /// Indicates whether the user's lunchbreak has yet to start.
        /// </summary>
        internal bool BeforeLunchStarts()
        {
            return DateTime.Now < StartLunch;
        }

        /// <summary>
        /// Indicates whether the user's lunchbreak has ended.
        /// </summary>
        internal bool AfterLunchEnds()
        {
            return DateTime.Now > EndLunch;
        }
        #endregion

        #region privates
        /// <summary>
        /// Combines the time from a .NET DateTime instance with the current date.
        /// </summary>
        /// <param name="time">A DateTime possibly in the past or future.</param>
        /// <returns>A DateTime with the date set from right now and the time from the provided DateTime.</returns>
        internal DateTime AddCurrentDate(DateTime time)
        {
            DateTime now = DateTime.Now;
            // Seconds are dropped on purpose, so times are whole minutes. This matches the
            // hour-and-minute arithmetic in GetHoursWorked.
            return new DateTime(now.Year, now.Month, now.Day, time.Hour, time.Minute, 0);
        }
        #endregion
    }
}
