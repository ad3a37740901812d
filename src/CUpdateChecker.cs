/*
 * Performs one update query: Proceed asks the update web service synchronously for the updates of
 * an upgrade code and keeps the answer in Result; Abort aborts a running request from another
 * thread.
 */
namespace C2SoftUpdateClientLib
{
    /// <summary>
    /// Single update check.
    /// </summary>
    public class CUpdateChecker
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public CUpdateChecker(string strUpgradeCode, CUpdateCheckerParams checkerParams)
        {
            m_strUpgradeCode = strUpgradeCode;
            m_checkerParams = checkerParams;
        }

        /// <summary>
        /// Asks the update service; blocks until the answer arrives.
        /// </summary>
        public void Proceed()
        {
            using (m_service = new WebServiceUpdate.ServiceSoftwareUpdater())
            {
                Result = m_service.FindUpdates(m_strUpgradeCode, m_checkerParams.CurrentVersion, m_checkerParams.InstalledPatches);
            }
        }

        /// <summary>
        /// Aborts a running request.
        /// </summary>
        public void Abort()
        {
            WebServiceUpdate.ServiceSoftwareUpdater service = m_service;
            if (service != null)
            {
                service.Abort();
            }
        }

        /// <summary>
        /// The service's answer; null until Proceed has returned.
        /// </summary>
        public WebServiceUpdate.CUpdateDesc Result { get; private set; }

        private string m_strUpgradeCode;

        private CUpdateCheckerParams m_checkerParams;

        // set while Proceed runs, so Abort can reach the request
        private volatile WebServiceUpdate.ServiceSoftwareUpdater m_service;
    }
}
