/*
 * Describes an available update to the OnNewUpdateAvailable handler and the notification dialog.
 */
namespace C2SoftUpdateClientLib
{
    /// <summary>
    /// Available update.
    /// </summary>
    public class CUpdateDescriptor
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public CUpdateDescriptor(string strUpdateUrl, bool bIsPatch, string strTargetVersion, string strDescription)
        {
            UpdateUrl = strUpdateUrl;
            IsPatch = bIsPatch;
            TargetVersion = strTargetVersion;
            Description = strDescription;
        }

        /// <summary>
        /// Where the update is downloaded from.
        /// </summary>
        public string UpdateUrl { get; private set; }

        /// <summary>
        /// True for a patch, false for a full version.
        /// </summary>
        public bool IsPatch { get; private set; }

        /// <summary>
        /// Version the update brings.
        /// </summary>
        public string TargetVersion { get; private set; }

        /// <summary>
        /// Description; {0} stands for the target version.
        /// </summary>
        public string Description { get; private set; }
    }
}
