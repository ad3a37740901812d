/*
 * Shows an available update to the user and records what they chose, for the caller to read after
 * the dialog closes. The constructor stores the update descriptor and product name and sets the
 * defaults, which are skip with a zero interval. The Load handler puts the product name into the
 * second header label and writes the prepared description into the embedded web browser. Install,
 * skip and the four remind menu items each set ClientAction, plus RemindIn for the remind items,
 * then set DialogResult to OK and close the dialog. The theme and image properties pass their
 * values through to the child labels, buttons and panels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace C2SoftUpdateClientLib
{
    /// <summary>
    /// Dialog for displaying information about the available upgrade.
    /// </summary>
    public partial class CDlgUpdateNotification : Form
    {

        //
        // public methods
        //
#region public methods


        /// <summary>
        /// Returns a value indicating what was the clients action i.e. to skip, to install or remind later.
        /// </summary>
        public CNewUpdateNotificationResponse.EnumActionTakenByClient ClientAction
        {
            // Set by the constructor to skip, and changed only by the install, skip and remind
            // handlers, so the caller should read it after the dialog has closed.
            get;
            set;
        }

        /// <summary>
        /// If ClientAction==actionRemindMeLater then this property indicates the time frame 
        /// in which the client wants to be reminded about this version update.
        /// </summary>
        public System.TimeSpan RemindIn
        {
            // Stays a zero TimeSpan unless a remind menu item was chosen. For example, the "one
            // week" item, whose tag is "7", gives seven days.
            get;
            set;
        }

#endregion

        //
        // construction / finalization
        //
#region construction / finalization


        /// <summary>
        ///  Creates an instance of CDlgUpdateNotification
        /// </summary>
        /// <param name="desc">The update descriptor containing all important info.</param>
        /// <param name="strProductName">The name of the product.
        /// The string will be shown in the dialogs title.</param>
        public CDlgUpdateNotification(CUpdateDescriptor desc, string strProductName)
        {
            // save passed update descriptor
            m_updateDesc = desc;
            // Used only by the Load handler, which puts this value in place of the
            // "<product_name>" text in the second header label.
            m_strProductName = strProductName;

            // init dlg's components
            InitializeComponent();

            // default client action taken
            ClientAction = CNewUpdateNotificationResponse.EnumActionTakenByClient.actionSkipThisUpdate;
            // These defaults remain if the window is closed without any button or menu item, so
            // the caller then sees skip with a zero interval.
            RemindIn = new TimeSpan(0);

            // center window when shown
            this.StartPosition = FormStartPosition.CenterParent;

        }

#endregion

        //
        // protected methods
        //
#region protected methods


        protected override void Dispose(bool disposing)
        {
            // components holds the remind context menu, which was created with this container, so
            // the menu is disposed here as well.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


#endregion

        //
        // private methods
        //
#region private methods


        /// <summary>
        /// Prepares the description of the update. Placeholder {0} is replaced
        /// with the target version, the other {n} placeholders are removed.
        /// </summary>
        /// <param name="updateDesc">The update descriptor.</param>
        /// <returns>The prepared description.</returns>
        private string PrepareDescription(CUpdateDescriptor updateDesc)
        {
            // A missing descriptor gives null, and a null or empty description is returned
            // unchanged, so the regex work runs only on real text.
            if (updateDesc == null)
            {
                return null;
            }

            if (string.IsNullOrEmpty(updateDesc.Description))
            {
                return updateDesc.Description;
            }

            string strDescription = updateDesc.Description;
            // Matches one decimal digit in braces, such as {0} or {7}, and not two-digit forms
            // like {10}. The braces count as literal characters because they do not form a valid
            // quantifier.
            Regex oPlaceholderRegex = new Regex("{\\d}");
            int nIndex = 0;

            // Each pass replaces the placeholder for the current index, then moves to the next
            // index, until no single-digit placeholder remains. For example, with "Version {0}
            // {2}" and target "2.1", pass 0 gives "Version 2.1 {2}". Pass 1 finds nothing to
            // replace, and pass 2 removes {2}, leaving "Version 2.1 ".
            while (oPlaceholderRegex.Match(strDescription).Success)
            {
                string strPattern = "\\{" + nIndex.ToString() + "\\}";
                string strValue = string.Empty;
                if (nIndex == 0)
                {
                    // Only placeholder 0 receives a value. Every other index is replaced with the
                    // empty string, which removes it.
                    strValue = updateDesc.TargetVersion;
                }
                strDescription = Regex.Replace(strDescription, strPattern, strValue);
                nIndex++;
            }

            return strDescription;
        }

        /// <summary>
        /// Sets the remind action with the number of days stored in the menu item's tag and closes the dialog.
        /// </summary>
        /// <param name="menuItem">The clicked menu item.</param>
        private void RemindMe(object menuItem)
        {
            try
            {
                // The day count comes from the clicked item's Tag, which the designer sets to "1",
                // "5", "7" or "14". A Tag that is not a string holding an integer throws here, so
                // the error report is shown and the dialog stays open with its earlier action.
                int nDays = int.Parse((string)((ToolStripMenuItem)menuItem).Tag);
                ClientAction = CNewUpdateNotificationResponse.EnumActionTakenByClient.actionRemindMeLater;
                RemindIn = new TimeSpan(nDays, 0, 0, 0);
                // Setting DialogResult to OK tells the caller that a choice was made before the
                // dialog closes.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception err)
            {
                // Errors are shown in the error report dialog instead of leaving the event
                // handler, and in that case the dialog stays open.
                C2WinControls.CDlgErrorReport.Show(err);
            }
        }

        /// <summary>
        /// Sets the install action and closes the dialog.
        /// </summary>
        private void Install()
        {
            try
            {
                // Only ClientAction changes here, so RemindIn keeps its zero default.
                ClientAction = CNewUpdateNotificationResponse.EnumActionTakenByClient.actionInstallUpdates;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception err)
            {
                C2WinControls.CDlgErrorReport.Show(err);
            }
        }

        /// <summary>
        /// Sets the skip action and closes the dialog.
        /// </summary>
        private void Skipp()
        {
            try
            {
                // Sets skip again explicitly, even though it is the default, so the same close
                // path is used as for the other choices.
                ClientAction = CNewUpdateNotificationResponse.EnumActionTakenByClient.actionSkipThisUpdate;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception err)
            {
                C2WinControls.CDlgErrorReport.Show(err);
            }
        }


#endregion


        //
        // event handlers
        //
#region event handlers


        private void This_Load(object sender, EventArgs e)
        {
            try
            {
                // replace variables with values
                m_wndLabelHeaderLineTwo.Text = m_wndLabelHeaderLineTwo.Text.Replace("<product_name>", m_strProductName);

                // first load a blank page
                m_wndDescriptionWebBrowser.Navigate("about:blank");

                // set description
                string strAboutPage = this.PrepareDescription(m_updateDesc);
                // The description is written as the page's content, so any markup in it is
                // rendered by the browser.
                this.m_wndDescriptionWebBrowser.Document.Write(strAboutPage);

                // Passes this dialog's window handle to C2Interop.CUser32.SetForegroundWindow once
                // the content is set.
                C2Interop.CUser32.SetForegroundWindow(this.Handle);

            }
            catch (Exception err)
            {
                C2WinControls.CDlgErrorReport.Show(err);
            }
        }



        private void OnRemindDropDownButton_Click(object sender, EventArgs e)
        {
            try
            {
                Button oButton = (Button)sender;
                // Opens the remind menu under the button, with its left edge aligned to the
                // button. For a 22-pixel-high button, the menu appears at y = 23, one pixel below
                // the button.
                m_wndRemindContextMenu.Show(oButton, 0, oButton.Height + 1);
            }
            catch (Exception err)
            {
                C2WinControls.CDlgErrorReport.Show(err);
            }
        }

        /// <summary>
        /// Handle the click on drop down button item 'one day'.
        /// </summary>
        private void OnOneDayToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // All four remind handlers call RemindMe with the clicked item. The number of days
            // depends only on that item's Tag, not on which handler runs.
            RemindMe(sender);
        }

        /// <summary>
        /// Handle the click on drop down button item 'five days'.
        /// </summary>
        private void OnFiveDaysToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemindMe(sender);
        }

        /// <summary>
        /// Handle the click on drop down button item 'one week'.
        /// </summary>
        private void OnOneWeekToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemindMe(sender);
        }

        /// <summary>
        /// Handle the click on drop down button item 'two weeks'.
        /// </summary>
        private void OnTwoWeeksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemindMe(sender);
        }
 
        /// <summary>
        /// Handle the click on drop down button item 'install'.
        /// </summary>
        private void OnInstallButon_Click(object sender, EventArgs e)
        {
            Install();
        }


        /// <summary>
        /// Handle the click on 'skip this update' button.
        /// </summary>
        private void OnSkipButton_Click(object sender, EventArgs e)
        {
            Skipp();
        }
#endregion


        //
        // public properties
        //
#region public properties

                /// <summary>
        /// Theme to be used for displaying MY labels, buttons.
        /// </summary>
        public C2WinControls.Controls.Themes.ITheme Theme
        {
            // The setter gives one theme to both header labels and all three buttons. There is no
            // getter, so each part's theme is read through its own property.
            set
            {
                ThemeLabelRegular = value;
                ThemeLabelBold = value;
                ThemeButton = value;
            }
        }

        /// <summary>
        /// Theme to be used for displaying MY labels with theme LabelRegular.
        /// </summary>
        public C2WinControls.Controls.Themes.ITheme ThemeLabelRegular
        {
            get
            {
                // Returns the first header label's theme, which can differ from the second label's
                // if the two were set separately.
                return m_wndLabelHeaderLineOne.Theme;
            }
            set
            {
                m_wndLabelHeaderLineOne.Theme = value;
            } 

        }

        /// <summary>
        /// Theme to be used for displaying MY labels with theme LabelBold.
        /// </summary>
        public C2WinControls.Controls.Themes.ITheme ThemeLabelBold
        {
            get
            {
                return m_wndLabelHeaderLineTwo.Theme;
            }
            set
            {
                m_wndLabelHeaderLineTwo.Theme = value;
            }

        }

        /// <summary>
        /// Theme to be used for displaying MY buttons.
        /// </summary>
        public C2WinControls.Controls.Themes.ITheme ThemeButton
        {
            get
            {
                // Returns only the install button's theme. The setter applies the value to the
                // install, skip and remind buttons together.
                return m_wndInstallButon.Theme;
            }
            set
            {
                m_wndInstallButon.Theme = value;
                m_wndSkipButton.Theme = value;
                m_wndRemindDropDownButton.Theme = value;
            }

        }

        /// <summary>
        /// Returns the first message bar label.
        /// </summary>
        public CustomUIElements.C2LabelRegular LabelHeaderLineOne
        {
            get
            {
                // Exposes the label control itself, so callers can change its text or font as well
                // as its theme.
                return m_wndLabelHeaderLineOne;
            }
        }

        /// <summary>
        /// Returns the second message bar label.
        /// </summary>
        public CustomUIElements.C2LabelBold LabelHeaderLineTwo
        {
            get
            {
                return m_wndLabelHeaderLineTwo;
            }
        }

        /// <summary>
        /// Returns or sets the image used within the top part of the screen.
        /// </summary>
        public Image ImageTopHeader
        {
            get
            {
                // Defaults to the top background image that the designer assigns from the project
                // resources.
                return m_wndPanelTopHeader.BackgroundImage;
            }
            set
            {
                m_wndPanelTopHeader.BackgroundImage = value;
            }
        }

        /// <summary>
        /// Returns or sets the image used within the bottom part of the screen.
        /// </summary>
        public Image ImageBottom
        {
            get
            {
                // Defaults to the bottom background image that the designer assigns from the
                // project resources.
                return m_wndPanelBottom.BackgroundImage;
            }
            set
            {
                m_wndPanelBottom.BackgroundImage = value;
            }
        }



#endregion

        //
        // member variables
        //
        #region members


        /// <summary>
        /// The update descriptor object.
        /// </summary>
        private CUpdateDescriptor m_updateDesc;

        /// <summary>
        /// The product name shown in the header in place of "&lt;product_name&gt;".
        /// </summary>
        private string m_strProductName;

        #endregion

    }
}
