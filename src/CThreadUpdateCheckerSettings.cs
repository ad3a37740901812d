/*
 * Schedule settings of the update checker thread, stored per upgrade code as one XML file in the
 * user's application-data folder. A code never stored loads as new settings: never checked, so
 * the first pass checks at once, with a one-day wait span.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace C2SoftUpdateClientLib
{
    /// <summary>
    /// Update checker settings for one upgrade code.
    /// </summary>
    public class CThreadUpdateCheckerSettings
    {
        /// <summary>
        /// Constructor. New settings: never checked, one-day wait span, nothing skipped.
        /// </summary>
        public CThreadUpdateCheckerSettings()
        {
            TimeLastCheckPerfomed = DateTime.MinValue;
            TimeSpanNextUpdate = TimeSpan.FromDays(1);
            SkippedUpdates = new List<string>();
        }

        /// <summary>
        /// When the last check was performed.
        /// </summary>
        public DateTime TimeLastCheckPerfomed { get; set; }

        /// <summary>
        /// Wait span after the last check until the next one is due.
        /// </summary>
        public TimeSpan TimeSpanNextUpdate { get; set; }

        /// <summary>
        /// IDs of the updates the user skipped.
        /// </summary>
        public List<string> SkippedUpdates { get; private set; }

        /// <summary>
        /// Returns to the standard wait span.
        /// </summary>
        public void SetStandardTimeSpanNextUpdate(TimeSpan spanInterval)
        {
            TimeSpanNextUpdate = spanInterval;
        }

        /// <summary>
        /// Loads the settings stored for the upgrade code, or new settings if none were stored.
        /// </summary>
        public static CThreadUpdateCheckerSettings Load(string strUpgradeCode)
        {
            CThreadUpdateCheckerSettings settings = new CThreadUpdateCheckerSettings();
            string strPath = GetFilePath(strUpgradeCode);
            if (File.Exists(strPath))
            {
                XElement root = XElement.Load(strPath);
                settings.TimeLastCheckPerfomed = (DateTime)root.Element("TimeLastCheckPerfomed");
                settings.TimeSpanNextUpdate = (TimeSpan)root.Element("TimeSpanNextUpdate");
                settings.SkippedUpdates.AddRange(root.Elements("SkippedUpdate").Select(x => x.Value));
            }
            return settings;
        }

        /// <summary>
        /// Stores the settings for the upgrade code.
        /// </summary>
        public static void Store(CThreadUpdateCheckerSettings settings, string strUpgradeCode)
        {
            string strPath = GetFilePath(strUpgradeCode);
            Directory.CreateDirectory(Path.GetDirectoryName(strPath));
            new XElement("CThreadUpdateCheckerSettings",
                new XElement("TimeLastCheckPerfomed", settings.TimeLastCheckPerfomed),
                new XElement("TimeSpanNextUpdate", settings.TimeSpanNextUpdate),
                settings.SkippedUpdates.Select(strID => new XElement("SkippedUpdate", strID))).Save(strPath);
        }

        // one file per upgrade code
        private static string GetFilePath(string strUpgradeCode)
        {
            return Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "C2SoftUpdateClientLib",
                strUpgradeCode + ".xml");
        }
    }
}
