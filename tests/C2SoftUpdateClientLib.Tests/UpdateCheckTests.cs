/*
 * Tests of the update checks against the update service stand-in, hosted in-process on a free
 * port with the data file it ships; settings are stored in a fresh application-data folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using C2Common;
using C2SoftUpdateClientLib.WebServiceUpdate;
using NUnit.Framework;

namespace C2SoftUpdateClientLib.Tests
{
    [TestFixture]
    public class UpdateCheckTests
    {
        // upgrade codes of updates.xml
        private const string ExampleCode = "{6A1E7F3C-2B0D-4C51-9E8A-0F4B7D2C9A11}";
        private const string OtherCode = "{0C8D5E2A-7F41-4B3E-A6D9-5E1F2B3C4D22}";

        private UpdateService.CUpdateService m_service;
        private string m_strUrl;

        [OneTimeSetUp]
        public void StartService()
        {
            // GetFilePath stores settings under SpecialFolder.ApplicationData, which on Unix
            // follows XDG_CONFIG_HOME. A new GUID folder keeps settings stored by earlier runs out
            // of these tests.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
            // Binding port 0 lets the system pick a free port. The listener is stopped at once so
            // that the service can take that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int nPort = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            m_service = new UpdateService.CUpdateService(nPort, Path.Combine(TestContext.CurrentContext.TestDirectory, "updates.xml"));
            m_strUrl = string.Format("http://localhost:{0}/ServiceSoftwareUpdater.asmx", nPort);
            // The service URL setting defaults to port 8731, so it is pointed at the probed port
            // before any query runs.
            Properties.Settings.Default["C2SoftUpdateClientLib_WebServiceUpdate_ServiceSoftwareUpdater"] = m_strUrl;
        }

        [OneTimeTearDown]
        public void StopService()
        {
            m_service.Stop();
        }

        private static CUpdateDesc Query(string strCode, string strVersion, params string[] listPatches)
        {
            // Query runs one synchronous check. The patches given here are what the service
            // matches against update IDs.
            CUpdateChecker checker = new CUpdateChecker(strCode, new CUpdateCheckerParams { CurrentVersion = strVersion, InstalledPatches = listPatches });
            checker.Proceed();
            return checker.Result;
        }

        [Test]
        public void QueryFindsNewestUpdateAboveVersionAndNotInstalled()
        {
            CUpdateDesc desc = Query(ExampleCode, "1.0.0");
            Assert.IsTrue(desc.IsUpdateRecommended);
            Assert.AreEqual("EXAMPLE-2.0.0", desc.UpdateID);
            Assert.AreEqual("2.0.0", desc.TargetVersion);
            Assert.IsFalse(desc.IsPatch);
            StringAssert.Contains("Version {0}", desc.Description);

            // With EXAMPLE-2.0.0 listed as installed, the newest remaining update above 1.0.0 is
            // EXAMPLE-1.0.1. At version 2.0.0 nothing is higher, and an unknown code matches
            // nothing.
            Assert.AreEqual("EXAMPLE-1.0.1", Query(ExampleCode, "1.0.0", "EXAMPLE-2.0.0").UpdateID);
            Assert.IsFalse(Query(ExampleCode, "2.0.0").IsUpdateRecommended);
            Assert.IsFalse(Query("{unknown}", "1.0.0").IsUpdateRecommended);
        }

        [Test]
        public void AbortEndsRunningQuery()
        {
            // a server that accepts the request and never answers
            TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            Properties.Settings.Default["C2SoftUpdateClientLib_WebServiceUpdate_ServiceSoftwareUpdater"] =
                string.Format("http://localhost:{0}/ServiceSoftwareUpdater.asmx", ((IPEndPoint)silent.LocalEndpoint).Port);
            try
            {
                CUpdateChecker checker = new CUpdateChecker(ExampleCode, new CUpdateCheckerParams { CurrentVersion = "1.0.0", InstalledPatches = new string[0] });
                Exception errProceed = null;
                Thread thread = new Thread(() => { try { checker.Proceed(); } catch (Exception err) { errProceed = err; } });
                thread.Start();
                // If the thread is still alive after 1 s, the request is known to be hanging and
                // not finished.
                Assert.IsFalse(thread.Join(1000));
                checker.Abort();
                Assert.IsTrue(thread.Join(5000));
                // Abort makes Proceed fail with a WebException. Result is never assigned, so it
                // stays null.
                Assert.IsInstanceOf<WebException>(errProceed);
                Assert.IsNull(checker.Result);
            }
            finally
            {
                // The finally block restores the URL even when an assertion fails, so later tests
                // still reach the in-process service.
                Properties.Settings.Default["C2SoftUpdateClientLib_WebServiceUpdate_ServiceSoftwareUpdater"] = m_strUrl;
                silent.Stop();
            }
        }

        [Test]
        public void AsyncQueryRaisesCompletedWithResult()
        {
            using (ServiceSoftwareUpdater service = new ServiceSoftwareUpdater())
            {
                FindUpdatesCompletedEventArgs args = null;
                ManualResetEvent eventDone = new ManualResetEvent(false);
                // The handler records the arguments before setting the event, so args is filled in
                // once WaitOne returns true.
                service.FindUpdatesCompleted += (sender, e) => { args = e; eventDone.Set(); };
                service.FindUpdatesAsync(OtherCode, "3.0.0", new string[0]);
                Assert.IsTrue(eventDone.WaitOne(10000));
                Assert.AreEqual("OTHER-3.1.0", args.Result.UpdateID);
            }
        }

        [Test]
        public void SettingsAreStoredPerUpgradeCode()
        {
            CThreadUpdateCheckerSettings settings = new CThreadUpdateCheckerSettings();
            settings.TimeLastCheckPerfomed = new DateTime(2026, 12, 1, 10, 0, 0);
            settings.TimeSpanNextUpdate = TimeSpan.FromHours(4);
            settings.SkippedUpdates.Add("A");
            // "{stored}" and "{never stored}" map to separate XML files, which shows that settings
            // are kept apart per upgrade code.
            CThreadUpdateCheckerSettings.Store(settings, "{stored}");

            CThreadUpdateCheckerSettings loaded = CThreadUpdateCheckerSettings.Load("{stored}");
            Assert.AreEqual(settings.TimeLastCheckPerfomed, loaded.TimeLastCheckPerfomed);
            Assert.AreEqual(TimeSpan.FromHours(4), loaded.TimeSpanNextUpdate);
            CollectionAssert.AreEqual(new[] { "A" }, loaded.SkippedUpdates);

            CThreadUpdateCheckerSettings other = CThreadUpdateCheckerSettings.Load("{never stored}");
            Assert.AreEqual(DateTime.MinValue, other.TimeLastCheckPerfomed);
            Assert.AreEqual(TimeSpan.FromDays(1), other.TimeSpanNextUpdate);
            CollectionAssert.IsEmpty(other.SkippedUpdates);
        }

        // Runs the checker thread from new settings with an interval short enough to check on
        // every pass; the handler answers with the given responses in turn, and the thread is
        // stopped one pass after the last answer. Returns the log.
        private static string RunChecker(TimeSpan spanInterval, params Func<CNewUpdateNotificationResponse>[] responses)
        {
            // Storing fresh settings resets the last-check time to DateTime.MinValue and clears
            // the skip list, so each run checks at once however earlier runs ended.
            CThreadUpdateCheckerSettings.Store(new CThreadUpdateCheckerSettings(), ExampleCode);
            Queue<Func<CNewUpdateNotificationResponse>> queue = new Queue<Func<CNewUpdateNotificationResponse>>(responses);
            string strLog = Path.GetTempFileName();
            CThreadUpdateChecker checker = new CThreadUpdateChecker(new C2LogFileManaged(strLog),
                new CUpdateCheckerParams { Interval = spanInterval, CurrentVersion = "1.0.0", InstalledPatches = new string[0] });
            // With version 1.0.0 and no patches, every offer is expected to be 2.0.0. Each offer
            // takes the next queued answer.
            checker.OnNewUpdateAvailable += desc =>
            {
                Assert.AreEqual("2.0.0", desc.TargetVersion);
                return queue.Dequeue()();
            };
            checker.Start(ExampleCode);
            // The loop waits at most 100 × 100 ms = 10 s for the handler to use up all the
            // answers.
            for (int i = 0; i < 100 && queue.Count > 0; i++)
            {
                Thread.Sleep(100);
            }
            // The 2.5 s pause gives the checker time for the pass after the last answer. That pass
            // writes the log lines and settings checked below.
            Thread.Sleep(2500);
            checker.Stop();
            return File.ReadAllText(strLog);
        }

        private static Func<CNewUpdateNotificationResponse> Answer(CNewUpdateNotificationResponse.EnumActionTakenByClient action, TimeSpan spanRemind)
        {
            // Answer returns a factory, so each offer gets a new response. Other entries in the
            // queue can throw or return null in place of a response.
            return () => new CNewUpdateNotificationResponse { Action = action, SpanRemindMeAfter = spanRemind };
        }

        [Test]
        public void CheckerThreadAppliesAndStoresEachAnswer()
        {
            // An interval of 1 ms makes every pass due for a check unless a stored remind span
            // delays it.
            TimeSpan spanInterval = TimeSpan.FromMilliseconds(1);

            // remind me later, then skip; the next check of the same ID only logs it
            string strLog = RunChecker(spanInterval,
                Answer(CNewUpdateNotificationResponse.EnumActionTakenByClient.actionRemindMeLater, TimeSpan.Zero),
                Answer(CNewUpdateNotificationResponse.EnumActionTakenByClient.actionSkipThisUpdate, TimeSpan.Zero));
            StringAssert.Contains("Software Update Checker started.", strLog);
            StringAssert.Contains("Update found: EXAMPLE-2.0.0", strLog);
            StringAssert.Contains("Update postponed.", strLog);
            StringAssert.Contains("Update skipped by user.", strLog);
            StringAssert.Contains("This update was already skipped by user.", strLog);
            CThreadUpdateCheckerSettings settings = CThreadUpdateCheckerSettings.Load(ExampleCode);
            CollectionAssert.AreEqual(new[] { "EXAMPLE-2.0.0" }, settings.SkippedUpdates);
            // The zero-span reminder did not persist: the stored wait span is back at the 1 ms
            // interval.
            Assert.AreEqual(spanInterval, settings.TimeSpanNextUpdate);

            // a remind span is stored and delays the next check
            strLog = RunChecker(spanInterval, Answer(CNewUpdateNotificationResponse.EnumActionTakenByClient.actionRemindMeLater, TimeSpan.FromDays(5)));
            // Split leaves one more part than there are matches. One "Checking for updates." gives
            // 2 parts, and 2 − 1 = 1, because the stored 5-day span keeps any later pass from
            // checking.
            Assert.AreEqual(1, strLog.Split(new[] { "Checking for updates." }, StringSplitOptions.None).Length - 1);
            Assert.AreEqual(TimeSpan.FromDays(5), CThreadUpdateCheckerSettings.Load(ExampleCode).TimeSpanNextUpdate);

            // an abort restarts the interval and stores it; install ends the thread
            string strLog2 = RunChecker(spanInterval,
                () =>
                {
                    CUpdateAbortException err = new CUpdateAbortException(CUpdateAbortException.EnumAbortSource.sourceNewUpdateNotificationWindow);
                    // The message matches the text of the IDS_UPDATE_ABORTED_BY_USER resource.
                    Assert.AreEqual("The update check was aborted by the user.", err.Message);
                    throw err;
                },
                Answer(CNewUpdateNotificationResponse.EnumActionTakenByClient.actionInstallUpdates, TimeSpan.Zero));
            StringAssert.Contains("Update check aborted!.", strLog2);
            // There are exactly two checks: the first ends in the abort and the second in install.
            // No third check follows the install.
            Assert.AreEqual(2, strLog2.Split(new[] { "Checking for updates." }, StringSplitOptions.None).Length - 1);
            Assert.AreEqual(spanInterval, CThreadUpdateCheckerSettings.Load(ExampleCode).TimeSpanNextUpdate);

            // a reminder holds for one pass only: once the user closes the form, checks return to
            // the interval; a failed check is logged
            strLog = RunChecker(spanInterval,
                Answer(CNewUpdateNotificationResponse.EnumActionTakenByClient.actionRemindMeLater, TimeSpan.FromSeconds(3)),
                () => null,
                () => { throw new IOException("disk full"); });
            StringAssert.Contains("Update check failed: disk full", strLog);
            // The three answers produce four checks, so one more check runs after the failure. The
            // 3 s reminder held back only the pass that came right after it.
            Assert.AreEqual(4, strLog.Split(new[] { "Checking for updates." }, StringSplitOptions.None).Length - 1);
        }

        [Test]
        public void CheckerThreadLogsNoUpdateStopsAndStartsAgain()
        {
            // At version 9.0.0 the service is expected to recommend nothing for this code, so each
            // check ends in "No updates found."
            CThreadUpdateCheckerSettings.Store(new CThreadUpdateCheckerSettings(), OtherCode);
            string strLog = Path.GetTempFileName();
            CThreadUpdateChecker checker = new CThreadUpdateChecker(new C2LogFileManaged(strLog),
                new CUpdateCheckerParams { Interval = TimeSpan.FromDays(1), CurrentVersion = "9.0.0", InstalledPatches = new string[0] });
            Assert.IsFalse(checker.IsRunning());
            // a Stop while no thread waits leaves the kill signal set; Start clears it
            checker.Stop();
            // Starting and stopping the same instance twice shows that it can run again after
            // Stop.
            for (int i = 0; i < 2; i++)
            {
                checker.Start(OtherCode);
                Thread.Sleep(2500);
                Assert.IsTrue(checker.IsRunning());
                checker.Stop();
                Assert.IsFalse(checker.IsRunning());
            }

            // nothing found is not stored, so the second start checks again
            strLog = File.ReadAllText(strLog);
            // One line per start: with a 1-day interval, a stored check time would have made the
            // second start not due, and the count would be 1.
            Assert.AreEqual(2, strLog.Split(new[] { "No updates found." }, StringSplitOptions.None).Length - 1);
        }
    }
}
