/*
 * Defines the exception raised when the user cancels an update check; it carries the user-aborted
 * resource message and records which window, notification or download, the cancel came from.
 */
using System;

namespace C2SoftUpdateClientLib
{
    /// <summary>
    /// Software Update Abort exception. Generated when users attempts to abort update check.
    /// </summary>
    public class CUpdateAbortException : Exception
    {
        /// <summary>
        /// CUpdateAbortException abort update check wait reason.
        /// </summary>
        public enum EnumAbortSource
        {
            sourceNewUpdateNotificationWindow,
            sourceUpdateDownloadWindow
        }

        /// <summary>
        /// Set once by the constructor and read through AbortSource.
        /// </summary>
        EnumAbortSource m_source;

        /// <summary>
        /// Constructor
        /// </summary>
        public CUpdateAbortException(EnumAbortSource source) 
            : base(Properties.Resources.IDS_UPDATE_ABORTED_BY_USER)
        {
            m_source = source;
        }

        /// <summary>
        /// Getter.
        /// </summary>
        public EnumAbortSource AbortSource
        {
            get { return m_source; }
        }
    }
}
