namespace TordaTix.SalaryTimer
{
    /// <summary>
    /// Counts the seconds of one kind of break. BreakDialog calls Update once a second while a
    /// break runs; the total of all breaks since Init outlives each break and each dialog.
    /// </summary>
    internal class BreakTimer
    {
        /// <summary>
        /// Seconds of the running break; Reset zeroes it.
        /// </summary>
        internal int SecondsBreak { get; private set; }

        /// <summary>
        /// Seconds of all breaks since Init; Reset leaves it alone.
        /// </summary>
        internal int TotalSeconds { get; private set; }

        internal void Update()
        {
            SecondsBreak++;
            TotalSeconds++;
        }

        internal void Reset()
        {
            SecondsBreak = 0;
        }

        internal void Init()
        {
            SecondsBreak = 0;
            TotalSeconds = 0;
        }
    }
}
