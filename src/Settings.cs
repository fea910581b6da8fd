/*
 * Holds the workday times, the currency and the gross annual salary, and stores them as a
 * seven-line text file. The constructor loads that file when it exists and falls back to fixed
 * defaults when the file is missing or fails to load, reporting through its out flag whether the
 * file was used. WriteToSettingsFile writes the lines in the order set by the line-index
 * constants, and ReadSettingsFile reads them back by the same indices, so the two must change
 * together. File errors are shown in message boxes rather than passed on to callers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace TordaTix.SalaryTimer
{
    /// <summary>
    /// Simple object designed to contain values which the user enters through the settings dialog.
    /// Has the responsibility of reading and writing these settings to the user's settings file.
    /// </summary>
    class Settings
    {
        #region Constants
        /// <summary>
        /// Written as the first line and compared on load: a file with a greater version is
        /// rejected, while an equal or older one is read with the current layout.
        /// </summary>
        private const double appVersionNumber = 4.2;
        private const double defaultGrossAnnual = 20000.0;
        /// <summary>
        /// This is a relative path, so it resolves against the process's current working directory.
        /// </summary>
        private const string settingsFilePath = "SalaryTimer.settings";
        /// <summary>
        /// These are zero-based indices into the lines array; the order of the Add calls in
        /// WriteToSettingsFile must match them.
        /// </summary>
        private const int appVersionSettingsFileLine = 0;
        private const int startWorkSettingsFileLine = 1;
        private const int endWorkSettingsFileLine = 2;
        private const int startLunchSettingsFileLine = 3;
        private const int endLunchSettingsFileLine = 4;
        private const int currencySettingsFileLine = 5;
        private const int grossAnnualSettingsFileLine = 6;
        #endregion

        #region Public Properties
        internal DateTime StartWork { get; set; }

        internal DateTime EndWork { get; set; }

        internal DateTime StartLunch { get; set; }

        internal DateTime EndLunch { get; set; }

        internal double GrossAnnual { get; set; }

        internal string Currency { get; set; }
        #endregion

        #region Defaults
        /// <summary>
        /// Built with today's date when the object is created; field initialisers run before the
        /// constructor body, so the defaults are ready for InitialiseWithDefaultSettings.
        /// </summary>
        private DateTime defaultStartWork = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 9, 0, 0);
        private DateTime defaultEndWork = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 17, 0, 0);
        private DateTime defaultStartLunch = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 13, 0, 0);
        /// <summary>
        /// Lunch start and end are both 13:00, so the default lunch has zero length.
        /// </summary>
        private DateTime defaultEndLunch = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 13, 0, 0);
        #endregion

        /// <summary>
        /// Constructor to initialise all of the settings
        /// </summary>
        internal Settings(out bool settingsLoadedSuccessfully)
        {
            // Becomes true only when an existing file was read without error; a missing file or a
            // failed read leaves it false, with defaults in place.
            settingsLoadedSuccessfully = false;

            if (SettingsFileExists())
            {
                try
                {
                    ReadSettingsFile();
                    settingsLoadedSuccessfully = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error reading settings file: " + ex.Message + (ex.InnerException != null ? ex.InnerException.Message : String.Empty), "Error Reading Settings File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // A failed read may already have set some properties, but the defaults
                    // overwrite all six of them.
                    InitialiseWithDefaultSettings();
                }
            }
            else
            {
                InitialiseWithDefaultSettings();
            }
        }

        #region Public methods
        /// <summary>
        /// Creates a settings file for persistence on disk.
        /// </summary>
        internal void WriteToSettingsFile()
        {
            List<string> settingsLines = new List<string>();

            // Numbers are written with the current culture's format, and ReadSettingsFile parses
            // them with the current culture too.
            settingsLines.Add(appVersionNumber.ToString());
            // Only the time of day is stored; DateTime.Parse on a time-only string attaches
            // today's date when the file is loaded.
            settingsLines.Add(StartWork.ToLongTimeString());
            settingsLines.Add(EndWork.ToLongTimeString());
            settingsLines.Add(StartLunch.ToLongTimeString());
            settingsLines.Add(EndLunch.ToLongTimeString());
            settingsLines.Add(Currency);
            settingsLines.Add(GrossAnnual.ToString());

            try {
                if (SettingsFileExists())
                {
                    // Passing false keeps the in-memory values that are about to be written. If
                    // the delete fails, its own message box appears and the write is still
                    // attempted.
                    DeleteSettingsFile(false);
                }

                File.WriteAllLines(settingsFilePath, settingsLines.ToArray());
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error writing settings file: " + ex.Message + (ex.InnerException != null ? ex.InnerException.Message : String.Empty), "Error Writing Settings File", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the settings file from disk.
        /// </summary>
        /// <param name="resetValues">Whether to reset the settings values or not.</param>
        internal void DeleteSettingsFile(bool resetValues)
        {
            try
            {
                File.Delete(settingsFilePath);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error deleting settings file: " + ex.Message + (ex.InnerException != null ? ex.InnerException.Message : String.Empty), "Error Deleting Settings File", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally 
            {
                // Placed in finally so the values are reset even when the delete fails.
                if (resetValues)
                {
                    InitialiseWithDefaultSettings();
                }
            }
        }

        /// <summary>
        /// Indicates whether a settings file exists on disk.
        /// </summary>
        internal bool SettingsFileExists()
        {
            return File.Exists(settingsFilePath);
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Opens the settings file and reads the data held within.
        /// </summary>
        private void ReadSettingsFile()
        {
            // A file with fewer than seven lines throws an index exception here or below, and the
            // constructor catches it and falls back to defaults.
            string[] lines = File.ReadAllLines(settingsFilePath);

            // First ensure the settings file is for this version - it might contain data our version isn't expecting.
            if (double.Parse(lines[appVersionSettingsFileLine]) <= appVersionNumber) 
            {
                // Reached when the stored version is at most 4.2, for example 4.1 or 4.2; a stored
                // 4.3 takes the throw below.
                StartWork = DateTime.Parse(lines[startWorkSettingsFileLine]);
                EndWork = DateTime.Parse(lines[endWorkSettingsFileLine]);
                StartLunch = DateTime.Parse(lines[startLunchSettingsFileLine]);
                EndLunch = DateTime.Parse(lines[endLunchSettingsFileLine]);
                Currency = lines[currencySettingsFileLine];
                GrossAnnual = double.Parse(lines[grossAnnualSettingsFileLine]);
            }
            else
            {
                // The constructor shows this message in its error box and then loads the defaults.
                throw new Exception("This settings file is from a new version of the Salary Timer.");
            }
        }

        /// <summary>
        /// Resets the settings to a sensible default set of values.
        /// </summary>
        private void InitialiseWithDefaultSettings()
        {
            StartWork = defaultStartWork;
            EndWork = defaultEndWork;
            StartLunch = defaultStartLunch;
            EndLunch = defaultEndLunch;
            GrossAnnual = defaultGrossAnnual;
            Currency = "GBP";
        }
        #endregion
    }
}
