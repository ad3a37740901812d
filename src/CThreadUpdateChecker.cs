/*
 * Runs periodic update checks on a background thread and turns the user's answer into stored
 * schedule settings. Start loads the settings saved for an upgrade code and launches the thread.
 * Every two seconds the thread tests whether the last check time plus the current wait span has
 * passed, and if so runs a new CUpdateChecker synchronously. A recommended update that is not in
 * the skipped list goes to the OnNewUpdateAvailable handler on that same thread, and the response
 * sets the next span or the skip list before the settings are stored. Stop signals the kill event,
 * then waits for or aborts the thread.
 */
using System;
using System.Linq;
using System.Threading;
using C2Common;

namespace C2SoftUpdateClientLib
{
    /// <summary>
    /// Helper class for periodic Software Update checker.
    /// 
    /// Application should create single instance and call start.
    /// 
    /// Start spawns a new thread, which will periodically (interval depends on user settings) check for software updates.
    /// 
    /// In intervals thread wakes-up and determine if interval has expired without performing and check yet.
    /// 
    /// If thread decides is time to perform check then it creates new instance of CUpdateChecker class and perform check.
    /// </summary>
    public class CThreadUpdateChecker
    {
        /// <summary>
        /// Event that will be triggered if new update is discovered. 
        /// 
        /// Consumer should take user response from CNewUpdateNotificationResponse class
        /// </summary>
        public event Function<CUpdateDescriptor, CNewUpdateNotificationResponse> OnNewUpdateAvailable;

        /// <summary>
        /// Constructor.
        /// 
        /// Prepares thread instance. Thread is not started by constructor.
        /// 
        /// To thread logfile and reserved update check params.
        /// </summary>
        public CThreadUpdateChecker(C2LogFileManaged logFile, CUpdateCheckerParams checkerParams)
        {
            // Both arguments are kept for the object's lifetime; the parameters give the standard
            // interval and are handed to each CUpdateChecker.
            m_logFile = logFile;
           
            m_checkerParams = checkerParams;
        }

        /// <summary>
        /// Start and update checker thread.
        /// </summary>
        /// <param name="strUpgradeCode"></param>
        public void Start(string strUpgradeCode)
        {
            // A second Start while the thread is alive does nothing, so settings are not reloaded
            // and no second checker thread is created.
            if (m_thread != null && m_thread.IsAlive)
            {
                return;
            }

            m_logFile.LogInfoMessage("Software Update Checker started. Loading settings.");
            // Settings are loaded per upgrade code before the thread starts, so the first due time
            // comes from the stored last check time and wait span.
            m_settings = CThreadUpdateCheckerSettings.Load(strUpgradeCode);

            m_strUpgradeCode = strUpgradeCode;

            m_thread = new Thread(new ThreadStart(MainThreadProc));
            // Any Windows Forms UI that the OnNewUpdateAvailable handler opens runs on this
            // thread, and such UI needs an STA apartment.
            m_thread.SetApartmentState(ApartmentState.STA);
            // Clears a signal left by an earlier Stop; an AutoResetEvent set while no thread waits
            // stays signaled, and the new thread would exit on its first wait.
            m_eventKill.Reset();
            m_thread.Start();

        }


        /// <summary>
        /// Stops thread
        /// </summary>
        public void Stop()
        {
            // Wakes the thread from its two-second wait so it returns at the next loop start; a
            // thread busy in a check or in the handler only sees the signal afterwards.
            m_eventKill.Set();

            if (m_thread != null)
            {
                if (!m_thread.Join(2000))
                {
                    m_thread.Abort();

                    // just in case
                    if (m_thread.IsAlive && m_checker != null)
                    {
                         // If the thread survived Abort, the running checker is told to abort as
                         // well and the thread is aborted again; any exception from these calls is
                         // swallowed.
                         try
                         {
                             m_checker.Abort();
                             m_thread.Abort();
                         }
                         catch
                         {
                         }
                    }
                }
            }

            // release resource
            m_thread = null;
        }

        /// <summary>
        /// False before the first Start and after Stop, which clears m_thread.
        /// </summary>
        public bool IsRunning()
        {
            if (m_thread == null)
            {
                return false;
            }

            return m_thread.IsAlive;
        }

        // one instance of this class is expected to live allocated for ever,
        // we can have multiple log file writer instances
        private C2LogFileManaged m_logFile;

        // variables used by thread only

        private Thread m_thread;

        /// <summary>
        /// Holds default settings until Start replaces them with the loaded ones; the thread
        /// changes this object and stores it after user choices and aborts.
        /// </summary>
        private volatile CThreadUpdateCheckerSettings m_settings = new CThreadUpdateCheckerSettings();
        
        /// <summary>
        /// Kill signal shared by Stop and the thread loop; Start resets it before each new thread.
        /// </summary>
        private AutoResetEvent m_eventKill = new AutoResetEvent(false);
        
        // gets initialized in start only, no syncro is required
        private volatile string m_strUpgradeCode;
        
        // create new instance every try
        private CUpdateChecker m_checker;

        // update checker parameters
        private CUpdateCheckerParams m_checkerParams;

        /// <summary>
        /// Loops until the kill event is seen or the user chooses to install; exceptions in one
        /// pass are caught, so polling continues.
        /// </summary>
        private void MainThreadProc()
        {
            // endless loop
            while (true)
            {
                // wait for kill event or time-out
                if (m_eventKill.WaitOne(2000, false))
                {
                    // signal to kill the thread
                    return;
                }

                try
                {
                    // Example: a last check at 10:00 with a one-day span gives a due date of 10:00
                    // the next day; until then each pass only waits.
                    DateTime dueDate = m_settings.TimeLastCheckPerfomed + m_settings.TimeSpanNextUpdate;

                    if (System.DateTime.Now >= dueDate)
                    {
                        m_logFile.LogInfoMessage("Checking for updates.");

                        // Recorded before the call, so a check that throws still counts and the
                        // next one waits a full span; it reaches storage only when Store runs
                        // below. Each check starts from the standard interval; a reminder below
                        // overrides it for this pass only.
                        m_settings.TimeLastCheckPerfomed = System.DateTime.Now;                    
                        m_settings.SetStandardTimeSpanNextUpdate(m_checkerParams.Interval);
                        
                        // create update checker with planned parameters
                        m_checker = new CUpdateChecker(m_strUpgradeCode, m_checkerParams);
                        // Blocks this thread until the check finishes; m_checker keeps the
                        // instance so Stop can abort it.
                        m_checker.Proceed(); // synchronous call

                        // need to inform user that new version of software is available
                        C2SoftUpdateClientLib.WebServiceUpdate.CUpdateDesc desc = m_checker.Result;

                        // A null result, an update that is not recommended, or no attached handler
                        // all lead to the no-updates log line.
                        if (desc != null && desc.IsUpdateRecommended && OnNewUpdateAvailable != null)
                        {
                            m_logFile.LogInfoMessage(
                                string.Format("Update found: {0}", desc.UpdateID));

                            // first check if it was already marked as skipped
                            if (m_settings.SkippedUpdates.Contains(desc.UpdateID))
                            {   
                                // skipped resume operation
                                m_logFile.LogInfoMessage("This update was already skipped by user.");
                            }
                            else
                            {
                                // notify consumer
                                if (OnNewUpdateAvailable != null)
                                {
                                    // The service result is copied into a CUpdateDescriptor;
                                    // UpdateID is left out and serves only the skip list.
                                    CUpdateDescriptor descUpdate =
                                        new CUpdateDescriptor(
                                            desc.UpdateUrl,
                                            desc.IsPatch,
                                            desc.TargetVersion,
                                            desc.Description);

                                    // The handler runs synchronously on this thread, so polling
                                    // pauses until it returns the user's response.
                                    CNewUpdateNotificationResponse userResponse = OnNewUpdateAvailable(descUpdate);

                                    // update poll time
                                    if (userResponse != null)
                                    {
                                        switch (userResponse.Action)
                                        {
                                            case CNewUpdateNotificationResponse.EnumActionTakenByClient.actionInstallUpdates:
                                                {
                                                    
                                                    m_settings.SetStandardTimeSpanNextUpdate(m_checkerParams.Interval);
                                                    CThreadUpdateCheckerSettings.Store(m_settings, m_strUpgradeCode);
                                                    // while update is going main application will die anyway,
                                                    // also dll is locked, if we continue to loop, further poll interval 
                                                    // will overwrite setting we just applied, that will lead to empty infinite loop 
                                                    return;
                                                }

                                            case CNewUpdateNotificationResponse.EnumActionTakenByClient.actionRemindMeLater:
                                                {
                                                    // Example: a check at 10:00 answered with a
                                                    // four-hour reminder makes the next due time 14:00,
                                                    // since the due date adds this span to the last
                                                    // check time.
                                                    m_settings.TimeSpanNextUpdate = userResponse.SpanRemindMeAfter;
                                                    CThreadUpdateCheckerSettings.Store(m_settings, m_strUpgradeCode);
                                                    m_logFile.LogInfoMessage("Update postponed.");
                                                    break;
                                                }

                                            case CNewUpdateNotificationResponse.EnumActionTakenByClient.actionSkipThisUpdate:
                                                {
                                                    
                                                    // Skipping returns to the standard interval and
                                                    // records the update ID, so a later check finding
                                                    // the same ID only logs it as skipped.
                                                    m_settings.SetStandardTimeSpanNextUpdate(m_checkerParams.Interval);
                                                    // mark it as skipped, so it's not shown next time.
                                                    m_settings.SkippedUpdates.Add(desc.UpdateID);
                                                    CThreadUpdateCheckerSettings.Store(m_settings, m_strUpgradeCode);
                                                    m_logFile.LogInfoMessage("Update skipped by user.");
                                                    break;
                                                }
                                        }
                                    }
                                    else
                                    {
                                        // user aborted update form exit, do nothing
                                    }
                                }
                            }                           
                        }
                        else
                        {
                            m_logFile.LogInfoMessage("No updates found.");
                        }
                    }
                }
                catch (CUpdateAbortException)
                {
                    // do not show err message that will just annoy users
                    m_settings.TimeLastCheckPerfomed = System.DateTime.Now;
                    // A user abort restarts the standard interval from now and stores it, so the
                    // user is not asked again until that interval passes.
                    m_settings.SetStandardTimeSpanNextUpdate(m_checkerParams.Interval);
                    CThreadUpdateCheckerSettings.Store(m_settings, m_strUpgradeCode);
                    m_logFile.LogInfoMessage("Update check aborted!.");
                }
                catch (Exception err)
                {
                    // other errors are logged; polling continues
                    m_logFile.LogInfoMessage(string.Format("Update check failed: {0}", err.Message));
                }
            }
        }
    }
}
