/*
 * The user's answer to a new update notification, returned by the OnNewUpdateAvailable handler.
 */
using System;

namespace C2SoftUpdateClientLib
{
    /// <summary>
    /// Response to a new update notification.
    /// </summary>
    public class CNewUpdateNotificationResponse
    {
        /// <summary>
        /// What the client chose.
        /// </summary>
        public enum EnumActionTakenByClient
        {
            actionInstallUpdates,
            actionRemindMeLater,
            actionSkipThisUpdate
        }

        /// <summary>
        /// The action taken by the client.
        /// </summary>
        public EnumActionTakenByClient Action { get; set; }

        /// <summary>
        /// If Action==actionRemindMeLater, the span after the last check when the next one is due.
        /// </summary>
        public TimeSpan SpanRemindMeAfter { get; set; }
    }
}
