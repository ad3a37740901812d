/*
 * Parameters of the update checks: the standard wait span between checks, and what each check
 * sends to the update service, the current version and the installed patches.
 */
using System;

namespace C2SoftUpdateClientLib
{
    /// <summary>
    /// Update checker parameters.
    /// </summary>
    public class CUpdateCheckerParams
    {
        /// <summary>
        /// Standard wait span between two checks.
        /// </summary>
        public TimeSpan Interval { get; set; }

        /// <summary>
        /// Version of the installed product.
        /// </summary>
        public string CurrentVersion { get; set; }

        /// <summary>
        /// IDs of the installed patches.
        /// </summary>
        public string[] InstalledPatches { get; set; }
    }
}
