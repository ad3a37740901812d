/*
 * Tests of the update notification dialog and its labels, shown under Xvfb.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace C2SoftUpdateClientLib.Tests
{
    /// <summary>
    /// Windows Forms controls are created, shown and clicked on the fixture's own thread, so the
    /// fixture runs in a single-threaded apartment.
    /// </summary>
    [TestFixture, Apartment(System.Threading.ApartmentState.STA)]
    public class DialogTests
    {
        private static CDlgUpdateNotification ShowDialog()
        {
            // The "{2}" in this description has no matching value, so the dialog's description
            // handling meets a placeholder beyond the target version.
            CDlgUpdateNotification dlg = new CDlgUpdateNotification(
                new CUpdateDescriptor("http://localhost/u.msi", false, "2.1", "Version {0} {2}"), "My Product");
            // Show is modeless and returns at once, so the test can click controls and read the
            // dialog's state while it is open.
            dlg.Show();
            return dlg;
        }

        /// <summary>
        /// Clicks a private control found by its field name, so renaming a dialog field breaks
        /// these tests. A drop-down menu entry is a ToolStripItem, and every other control is
        /// expected to be a Button.
        /// </summary>
        private static void Click(CDlgUpdateNotification dlg, string strName)
        {
            object control = typeof(CDlgUpdateNotification).GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg);
            if (control is ToolStripItem)
            {
                ((ToolStripItem)control).PerformClick();
            }
            else
            {
                ((Button)control).PerformClick();
            }
        }

        [Test]
        public void DialogShowsProductAndRecordsChoice()
        {
            using (CDlgUpdateNotification dlg = ShowDialog())
            {
                Assert.AreEqual("For My Product", dlg.LabelHeaderLineTwo.Text);
                // The test calls PrepareDescription directly: "{0}" is expected to become the
                // target version 2.1, and "{2}" is expected to become nothing. That leaves
                // "Version 2.1 " with its trailing space.
                Assert.AreEqual("Version 2.1 ", typeof(CDlgUpdateNotification)
                    .GetMethod("PrepareDescription", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(dlg, new object[] { new CUpdateDescriptor(null, false, "2.1", "Version {0} {2}") }));
                Click(dlg, "m_wndInstallButon");
                Assert.AreEqual(CNewUpdateNotificationResponse.EnumActionTakenByClient.actionInstallUpdates, dlg.ClientAction);
                Assert.AreEqual(DialogResult.OK, dlg.DialogResult);
            }

            using (CDlgUpdateNotification dlg = ShowDialog())
            {
                // The remind choice comes from a menu entry, so the drop-down button is clicked
                // first and the one-week entry second, which gives a RemindIn of 7 days.
                Click(dlg, "m_wndRemindDropDownButton");
                Click(dlg, "m_wndOneWeekToolStripMenuItem");
                Assert.AreEqual(CNewUpdateNotificationResponse.EnumActionTakenByClient.actionRemindMeLater, dlg.ClientAction);
                Assert.AreEqual(TimeSpan.FromDays(7), dlg.RemindIn);
            }

            using (CDlgUpdateNotification dlg = ShowDialog())
            {
                Click(dlg, "m_wndSkipButton");
                Assert.AreEqual(CNewUpdateNotificationResponse.EnumActionTakenByClient.actionSkipThisUpdate, dlg.ClientAction);
                Assert.AreEqual(DialogResult.OK, dlg.DialogResult);
            }

            // closed without a choice: skip and zero
            using (CDlgUpdateNotification dlg = ShowDialog())
            {
                // Close without a choice must leave a DialogResult other than OK, so a caller can
                // tell this case from an explicit skip.
                dlg.Close();
                Assert.AreEqual(CNewUpdateNotificationResponse.EnumActionTakenByClient.actionSkipThisUpdate, dlg.ClientAction);
                Assert.AreEqual(TimeSpan.Zero, dlg.RemindIn);
                Assert.AreNotEqual(DialogResult.OK, dlg.DialogResult);
            }
        }

        [Test]
        public void BoldLabelShowsBlackBoldArial13()
        {
            // The constructor assigns the bold theme, and the C2Label.Theme setter copies that
            // theme's colour and font into ForeColor and Font, so the label needs no further
            // setup.
            CustomUIElements.C2LabelBold label = new CustomUIElements.C2LabelBold();
            Assert.AreEqual(Color.Black, label.ForeColor);
            Assert.IsTrue(label.Font.Bold);
            Assert.AreEqual(13F, label.Font.Size);
            Assert.AreEqual("Arial", label.Font.OriginalFontName);
        }
    }
}
