namespace C2SoftUpdateClientLib
{
    partial class CDlgUpdateNotification
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CDlgUpdateNotification));
            this.m_wndDescriptionWebBrowser = new System.Windows.Forms.WebBrowser();
            this.m_wndSkipButton = new C2SoftUpdateClientLib.CustomUIElements.C2ButtonDarkGrey();
            this.m_wndRemindDropDownButton = new C2SoftUpdateClientLib.CustomUIElements.C2ButtonDarkGrey();
            this.m_wndInstallButon = new C2SoftUpdateClientLib.CustomUIElements.C2ButtonDarkGrey();
            this.m_wndRemindContextMenu = new C2WinControls.Controls.C2ContextMenu(this.components);
            this.m_wndOneDayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_wndFiveDaysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_wndOneWeekToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_wndTwoWeeksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_wndPanelTopHeader = new C2WinControls.Controls.C2Panel();
            this.m_wndLabelHeaderLineTwo = new C2SoftUpdateClientLib.CustomUIElements.C2LabelBold();
            this.m_wndLabelHeaderLineOne = new C2SoftUpdateClientLib.CustomUIElements.C2LabelRegular();
            this.m_wndPanelBottom = new C2WinControls.Controls.C2Panel();
            this.m_wndRemindContextMenu.SuspendLayout();
            this.m_wndPanelTopHeader.SuspendLayout();
            this.m_wndPanelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_wndDescriptionWebBrowser
            // 
            this.m_wndDescriptionWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_wndDescriptionWebBrowser.Location = new System.Drawing.Point(0, 82);
            this.m_wndDescriptionWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.m_wndDescriptionWebBrowser.Name = "m_wndDescriptionWebBrowser";
            this.m_wndDescriptionWebBrowser.Size = new System.Drawing.Size(579, 208);
            this.m_wndDescriptionWebBrowser.TabIndex = 7;
            // 
            // m_wndSkipButton
            // 
            this.m_wndSkipButton.Border = true;
            this.m_wndSkipButton.FlatAppearance.BorderSize = 0;
            this.m_wndSkipButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.m_wndSkipButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.m_wndSkipButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_wndSkipButton.Location = new System.Drawing.Point(441, 10);
            this.m_wndSkipButton.Name = "m_wndSkipButton";
            this.m_wndSkipButton.Size = new System.Drawing.Size(129, 22);
            this.m_wndSkipButton.State = System.Windows.Forms.VisualStyles.PushButtonState.Normal;
            this.m_wndSkipButton.Style = C2WinControls.Controls.EnumButtonStyle.Normal;
            this.m_wndSkipButton.TabIndex = 9;
            this.m_wndSkipButton.Text = "Skip this update";
            this.m_wndSkipButton.UseVisualStyleBackColor = true;
            this.m_wndSkipButton.Click += new System.EventHandler(this.OnSkipButton_Click);
            // 
            // m_wndRemindDropDownButton
            // 
            this.m_wndRemindDropDownButton.Border = true;
            this.m_wndRemindDropDownButton.FlatAppearance.BorderSize = 0;
            this.m_wndRemindDropDownButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.m_wndRemindDropDownButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.m_wndRemindDropDownButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_wndRemindDropDownButton.Location = new System.Drawing.Point(301, 10);
            this.m_wndRemindDropDownButton.Name = "m_wndRemindDropDownButton";
            this.m_wndRemindDropDownButton.Size = new System.Drawing.Size(129, 22);
            this.m_wndRemindDropDownButton.State = System.Windows.Forms.VisualStyles.PushButtonState.Normal;
            this.m_wndRemindDropDownButton.Style = C2WinControls.Controls.EnumButtonStyle.DropDown;
            this.m_wndRemindDropDownButton.TabIndex = 10;
            this.m_wndRemindDropDownButton.Text = "Remind me in ...";
            this.m_wndRemindDropDownButton.UseVisualStyleBackColor = true;
            this.m_wndRemindDropDownButton.Click += new System.EventHandler(this.OnRemindDropDownButton_Click);
            // 
            // m_wndInstallButon
            // 
            this.m_wndInstallButon.Border = true;
            this.m_wndInstallButon.FlatAppearance.BorderSize = 0;
            this.m_wndInstallButon.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.m_wndInstallButon.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.m_wndInstallButon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_wndInstallButon.Location = new System.Drawing.Point(161, 10);
            this.m_wndInstallButon.Name = "m_wndInstallButon";
            this.m_wndInstallButon.Size = new System.Drawing.Size(129, 22);
            this.m_wndInstallButon.State = System.Windows.Forms.VisualStyles.PushButtonState.Normal;
            this.m_wndInstallButon.Style = C2WinControls.Controls.EnumButtonStyle.Normal;
            this.m_wndInstallButon.TabIndex = 8;
            this.m_wndInstallButon.Text = "Install";
            this.m_wndInstallButon.UseVisualStyleBackColor = true;
            this.m_wndInstallButon.Click += new System.EventHandler(this.OnInstallButon_Click);
            // 
            // m_wndRemindContextMenu
            // 
            this.m_wndRemindContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_wndOneDayToolStripMenuItem,
            this.m_wndFiveDaysToolStripMenuItem,
            this.m_wndOneWeekToolStripMenuItem,
            this.m_wndTwoWeeksToolStripMenuItem});
            this.m_wndRemindContextMenu.Name = "m_wndRemindContextMenu";
            this.m_wndRemindContextMenu.Size = new System.Drawing.Size(126, 92);
            // 
            // m_wndOneDayToolStripMenuItem
            // 
            this.m_wndOneDayToolStripMenuItem.Name = "m_wndOneDayToolStripMenuItem";
            this.m_wndOneDayToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.m_wndOneDayToolStripMenuItem.Tag = "1";
            this.m_wndOneDayToolStripMenuItem.Text = "one day";
            this.m_wndOneDayToolStripMenuItem.Click += new System.EventHandler(this.OnOneDayToolStripMenuItem_Click);
            // 
            // m_wndFiveDaysToolStripMenuItem
            // 
            this.m_wndFiveDaysToolStripMenuItem.Name = "m_wndFiveDaysToolStripMenuItem";
            this.m_wndFiveDaysToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.m_wndFiveDaysToolStripMenuItem.Tag = "5";
            this.m_wndFiveDaysToolStripMenuItem.Text = "five days";
            this.m_wndFiveDaysToolStripMenuItem.Click += new System.EventHandler(this.OnFiveDaysToolStripMenuItem_Click);
            // 
            // m_wndOneWeekToolStripMenuItem
            // 
            this.m_wndOneWeekToolStripMenuItem.Name = "m_wndOneWeekToolStripMenuItem";
            this.m_wndOneWeekToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.m_wndOneWeekToolStripMenuItem.Tag = "7";
            this.m_wndOneWeekToolStripMenuItem.Text = "one week";
            this.m_wndOneWeekToolStripMenuItem.Click += new System.EventHandler(this.OnOneWeekToolStripMenuItem_Click);
            // 
            // m_wndTwoWeeksToolStripMenuItem
            // 
            this.m_wndTwoWeeksToolStripMenuItem.Name = "m_wndTwoWeeksToolStripMenuItem";
            this.m_wndTwoWeeksToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.m_wndTwoWeeksToolStripMenuItem.Tag = "14";
            this.m_wndTwoWeeksToolStripMenuItem.Text = "two weeks";
            this.m_wndTwoWeeksToolStripMenuItem.Click += new System.EventHandler(this.OnTwoWeeksToolStripMenuItem_Click);
            // 
            // m_wndPanelTopHeader
            // 
            this.m_wndPanelTopHeader.BackgroundImage = global::C2SoftUpdateClientLib.Properties.Resources.UpdateNotificationTopBackground;
            this.m_wndPanelTopHeader.Controls.Add(this.m_wndLabelHeaderLineTwo);
            this.m_wndPanelTopHeader.Controls.Add(this.m_wndLabelHeaderLineOne);
            this.m_wndPanelTopHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_wndPanelTopHeader.Location = new System.Drawing.Point(0, 0);
            this.m_wndPanelTopHeader.Name = "m_wndPanelTopHeader";
            this.m_wndPanelTopHeader.Size = new System.Drawing.Size(579, 82);
            this.m_wndPanelTopHeader.TabIndex = 12;
            // 
            // m_wndLabelHeaderLineTwo
            // 
            this.m_wndLabelHeaderLineTwo.AutoSize = true;
            this.m_wndLabelHeaderLineTwo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.m_wndLabelHeaderLineTwo.Location = new System.Drawing.Point(33, 44);
            this.m_wndLabelHeaderLineTwo.Name = "m_wndLabelHeaderLineTwo";
            this.m_wndLabelHeaderLineTwo.Size = new System.Drawing.Size(224, 20);
            this.m_wndLabelHeaderLineTwo.TabIndex = 1;
            this.m_wndLabelHeaderLineTwo.Text = "For <product_name>";
            // 
            // m_wndLabelHeaderLineOne
            // 
            this.m_wndLabelHeaderLineOne.AutoSize = true;
            this.m_wndLabelHeaderLineOne.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.m_wndLabelHeaderLineOne.Location = new System.Drawing.Point(33, 21);
            this.m_wndLabelHeaderLineOne.Name = "m_wndLabelHeaderLineOne";
            this.m_wndLabelHeaderLineOne.Size = new System.Drawing.Size(321, 20);
            this.m_wndLabelHeaderLineOne.TabIndex = 0;
            this.m_wndLabelHeaderLineOne.Text = "New update available";
            // 
            // m_wndPanelBottom
            // 
            this.m_wndPanelBottom.BackgroundImage = global::C2SoftUpdateClientLib.Properties.Resources.UpdateNotificationBottomBackground;
            this.m_wndPanelBottom.Controls.Add(this.m_wndInstallButon);
            this.m_wndPanelBottom.Controls.Add(this.m_wndRemindDropDownButton);
            this.m_wndPanelBottom.Controls.Add(this.m_wndSkipButton);
            this.m_wndPanelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_wndPanelBottom.Location = new System.Drawing.Point(0, 290);
            this.m_wndPanelBottom.Name = "m_wndPanelBottom";
            this.m_wndPanelBottom.Size = new System.Drawing.Size(579, 40);
            this.m_wndPanelBottom.TabIndex = 13;
            // 
            // CDlgUpdateNotification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 330);
            this.Controls.Add(this.m_wndDescriptionWebBrowser);
            this.Controls.Add(this.m_wndPanelTopHeader);
            this.Controls.Add(this.m_wndPanelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "CDlgUpdateNotification";
            this.Text = "CalneLia - New updates available!";
            this.Load += new System.EventHandler(this.This_Load);
            this.m_wndRemindContextMenu.ResumeLayout(false);
            this.m_wndPanelTopHeader.ResumeLayout(false);
            this.m_wndPanelTopHeader.PerformLayout();
            this.m_wndPanelBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private C2SoftUpdateClientLib.CustomUIElements.C2LabelRegular m_wndLabelHeaderLineOne;
        private C2SoftUpdateClientLib.CustomUIElements.C2LabelBold m_wndLabelHeaderLineTwo;
        private System.Windows.Forms.WebBrowser m_wndDescriptionWebBrowser;
        private C2SoftUpdateClientLib.CustomUIElements.C2ButtonDarkGrey m_wndInstallButon;
        private C2SoftUpdateClientLib.CustomUIElements.C2ButtonDarkGrey m_wndSkipButton;
        private C2SoftUpdateClientLib.CustomUIElements.C2ButtonDarkGrey m_wndRemindDropDownButton;
        private C2WinControls.Controls.C2ContextMenu m_wndRemindContextMenu;
        private System.Windows.Forms.ToolStripMenuItem m_wndOneDayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_wndFiveDaysToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_wndOneWeekToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_wndTwoWeeksToolStripMenuItem;
        private C2WinControls.Controls.C2Panel m_wndPanelTopHeader;
        private C2WinControls.Controls.C2Panel m_wndPanelBottom;
    }
}
