/*
 * Runs the first page of the main menu: it sets localised captions on six large buttons, lays them
 * out as a three-by-two grid on resize, and colours captions red and fills tooltips from counts
 * read off the device. The update and trial buttons both start taskCheckUpdate, which shows a busy
 * window and may fetch updates. Its completion handler then either raises a UserButtonClicked
 * event or turns the page into a result view made of a centred label, the header and the Yes
 * button. The bCheckTrialSoftware flag, set just before the worker starts, picks which of these
 * happens. Yes brings the button grid back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Dorvodor.Companion.Gui.Properties;
using Dorvodor.Companion.iQDevice;
using static Dorvodor.Iqws.IqWebConnection;
using System.Linq;

namespace Dorvodor.Companion.Gui 
{
    public partial class MainScreenPage1 : BaseCompanionControl
    {
        #region variables

        /// <summary>
        /// Gaps filled in by the Resize handler: the horizontal gap around the three columns and
        /// the vertical gap around the two rows.
        /// </summary>
        int interbuttonwidth, interButtonHeight;
        /// <summary>
        /// Written by the two click handlers right before RunWorkerAsync and read only in
        /// RunWorkerCompleted. True sends completion to the trial-software event, false to the
        /// update result.
        /// </summary>
        bool bCheckTrialSoftware;

        #endregion

        #region Constructors

        public MainScreenPage1()
            : base(ScreenID.SCREEN_MAIN_SCREEN_PAGE1)
        {
            // Must come first, because every later line touches controls created by the designer
            // code.
            InitializeComponent();

            bCheckTrialSoftware = false;

            // Every product other than Truck gets a different picture on the system-details
            // button.
            if (Program.MainForm.iQDevice.SystemInformation.ProductId != (short)ProductNames.Truck)
            {
                btnViewSystemDetails.StateCommon.Back.Image = Resources.viewpocket110;
            }

            btnRegisterSoftware.Values.Text = Strings.MainScreen1Control_RegisterAdditionalSoftware_CaptionText;
            // Clears the Krypton extra text, so only the localised caption is drawn on the button.
            btnRegisterSoftware.Values.ResetExtraText();

            btnDownloadFreeUpdates.Values.Text = Strings.MainScreen1Control_DownloadFreeUpdates_CaptionText;
            btnDownloadFreeUpdates.Values.ResetExtraText();

            btnInstallTrialSoftware.Values.Text = Strings.MainScreen1Control_InstallTrialSoftware_CaptionText;
            btnInstallTrialSoftware.Values.ResetExtraText();

            btnViewSystemDetails.Values.Text = Strings.MainScreen1Control_ViewSystemDetails_CaptionText;
            btnSetDateTime.Values.Text = Strings.MainScreen1Control_SetDateTime_CaptionText;
            btnNextPage.Values.Text = Strings.MainScreen1Control_NextPage_CaptionText;

            // Lets the panel fill its container; the button positions themselves are set in the
            // Resize handler.
            kryptonPanel1.Dock = DockStyle.Fill;

            // Swaps the base class Yes handler for this page's own, so Yes restores the button
            // grid. Removing a delegate that is not subscribed has no effect.
            this.btnYes.Click -= new System.EventHandler(this.btnYes_Click);
            this.btnYes.Click += new System.EventHandler(this.Screen1ResultScreen_btnYes_Click);

            SetBusyStatusMessage(Strings.ScreenController_CheckingUpdateMessage);

            // Yes is reused as the return button on the result view that RunWorkerCompleted
            // builds.
            btnYes.Text = Strings.String_GoToMainScreen;

            Program.RegisterWizardStatus = ActiveWizards.WizardNone;

            kryptonPanel1.Visible = true;

            // Only this tooltip gets explicit timings. The others keep AutomaticDelay 200 from the
            // designer, and this one also holds the update button's text.
            toolTipbtnRegister.AutoPopDelay = 2000;
            toolTipbtnRegister.InitialDelay = 1000;
            toolTipbtnRegister.ReshowDelay = 500;
        }

        #endregion

        #region Events

        public override void Showing()
        {
            // Re-reads device counts so the caption colours and register tooltip are current each
            // time the page appears.
            UpdateRegisterAdditionalBtnCaption();
            this.EnableSeparatorLine = false;
        }

        public override void Shown()
        {
            // SetToolTips, called next, sets this same tooltip again by the same rule.
            if (Device.iQAvailableAppUpdates.Count() > 0)
            {
                toolTipbtnRegister.SetToolTip(this.btnDownloadFreeUpdates, Strings.String_SoftwareOutofDate);
            }
            else
            {
                toolTipbtnRegister.SetToolTip(this.btnDownloadFreeUpdates, Strings.String_IQDeviceUpToDate);
            }
            SetToolTips();
            base.Shown();
        }
        #endregion

        #region Button Events

        private void btnNextPage_Click(object sender, EventArgs e)
        {
            // The page does not navigate by itself; it reports the button type and its screen id
            // to whoever handles UserButtonClicked.
            this.UserButtonClicked(new UserClickedEventArgs(ButtonType.BUTTON_TYPE_MAIN_SCREEN_NEXT_PAGE, this.ScreenId));
        }

        private void btnDownloadFreeUpdates_Click(object sender, EventArgs e)
        {
            // Cleared so that the completion handler shows the update result instead of opening
            // the trial screen.
            bCheckTrialSoftware = false;
            // Heading and label text are preset here, but the label stays hidden until completion,
            // which picks its final text again.
            if (InternetConnection.isInternetConnected())
            {
                this.Heading = Strings.String_AppUpToDate;
                LabelSoftwareUpToDate.Text = Strings.String_ApplicationSoftwareUptoDate;
            }
            else
            {
                LabelSoftwareUpToDate.Text = string.Format(Strings.String_InstalledSoftwareMaybeOutofdate, Strings.ScreenController_InternetConnectedMsg);
                this.Heading = Strings.String_ConnectToHighSpeedInternetCaption;
            }
            // Centres the label horizontally, for example a page 1363 wide and text 561 wide gives
            // Left = (1363 - 561) / 2 = 401.
            LabelSoftwareUpToDate.Left = (this.Width - GetTextWidth(LabelSoftwareUpToDate.Text, LabelSoftwareUpToDate.StateNormal.ShortText.Font)) / 2;
            // BackgroundWorker throws InvalidOperationException if RunWorkerAsync is called while
            // it is still busy.
            taskCheckUpdate.RunWorkerAsync();
        }

        private void btnInstallTrialSoftware_Click(object sender, EventArgs e)
        {
            bCheckTrialSoftware = true;
            taskCheckUpdate.RunWorkerAsync();
            
        }

        private void btnViewSystemDetails_Click(object sender, EventArgs e)
        {
            
            this.UserButtonClicked(new UserClickedEventArgs(ButtonType.BUTTON_TYPE_MAIN_SCREEN_VIEW_SYSTEM_DETAIL, this.ScreenId));
        }

        private void btnSetDateTime_Click(object sender, EventArgs e)
        {
            this.UserButtonClicked(new UserClickedEventArgs(ButtonType.BUTTON_TYPE_MAIN_SCREEN_SET_DATE_TIME, this.ScreenId));
        }

        private void btnRegisterSoftware_Click(object sender, EventArgs e)
        {
            this.UserButtonClicked(new UserClickedEventArgs(ButtonType.BUTTON_TYPE_MAIN_SCREEN_REGISTER_APPLICATION_SOFTWARE, this.ScreenId));
        }
        #endregion

        #region Control Events

        private void MainScreenPage1_Resize(object sender, EventArgs e)
        {
            // Each button is a quarter of the group width. With group and page both 1363 wide:
            // width 340, gap (1363 - 1020) / 4 = 85, so the columns start at 85, 510 and 935.
            btnRegisterSoftware.Width = btnDownloadFreeUpdates.Width = btnInstallTrialSoftware.Width = btnViewSystemDetails.Width = btnSetDateTime.Width = btnNextPage.Width = (int)(0.25 * BaseCompanionGroup.Width);
            interbuttonwidth = (this.Width - btnRegisterSoftware.Width * 3) / 4;
            // With a page height of 789 and the designer height of 156: (789 - 312) / 3 = 159,
            // which puts the top row at 159 and the bottom row at 159 * 2 + 156 = 474.
            interButtonHeight = (this.Height - btnRegisterSoftware.Height * 2) / 3;
            btnRegisterSoftware.Left = btnViewSystemDetails.Left = interbuttonwidth;
            btnDownloadFreeUpdates.Left = btnSetDateTime.Left = btnRegisterSoftware.Left + btnRegisterSoftware.Width + interbuttonwidth;
            btnInstallTrialSoftware.Left = btnNextPage.Left = btnDownloadFreeUpdates.Left + btnDownloadFreeUpdates.Width + interbuttonwidth;
            btnRegisterSoftware.Top = btnDownloadFreeUpdates.Top = btnInstallTrialSoftware.Top = interButtonHeight;
            btnViewSystemDetails.Top = btnSetDateTime.Top = btnNextPage.Top = interButtonHeight * 2 + btnRegisterSoftware.Height;

            //This is for the next results screen
            btnYes.Top = this.UserWindowHeight + 30;
            btnYes.Left = (this.Width / 2) - (btnYes.Width / 2);
            // Centres the label in the user window area, then lifts it 20 pixels.
            LabelSoftwareUpToDate.Top = (UserWindowHeight - GetTextHeight(LabelSoftwareUpToDate.Text, LabelSoftwareUpToDate.StateNormal.ShortText.Font)) / 2 - 20;

            // Turns the separator on only while the result label shows. Nothing in this handler
            // turns it off again.
            if (LabelSoftwareUpToDate.Visible)
            {
                this.EnableSeparatorLine = true;
            }
        }

        #endregion

        #region helper functions

        private void UpdateRegisterAdditionalBtnCaption()
        {
            int nrApps = 0;
            StringBuilder sb = new StringBuilder();

            MethodInvoker MiDelegate = delegate
            {
                UpdateRegisterAdditionalBtnCaption();
            };

            // Off the UI thread, the method runs itself again through the synchronous Invoke, so
            // every control change below happens on the UI thread.
            if (this.InvokeRequired == true)
            {
                this.Invoke(MiDelegate);
            }
            else
            {
                foreach (var item in Program.MainForm.iQDevice.InstalledApps)
                {

                    // Counts installed apps that are not registered, leaving out module id 1048.
                    if (item.RegistrationStatus != RegistrationStatus.Registered && item.ModuleId != 1048)
                    {
                        nrApps++;

                    }
                }

                if (nrApps > 0)
                {
                    // With, say, three such apps, the count fills the caption format, and a line
                    // break and the product-key hint follow. When the count is zero, this tooltip
                    // is left as it was.
                    btnRegisterSoftware.Values.ResetExtraText();
                    // The tooltip counts them, as SetToolTips does.
                    sb.AppendFormat(Strings.MainScreen1Control_RegisterAdditionalSoftware_CaptionExtraText + "\r\n", nrApps);
                    sb.Append(Strings.String_UseProductKeyToRegisterApp);
                    toolTipbtnRegister.ToolTipIcon = ToolTipIcon.Info;
                    toolTipbtnRegister.SetToolTip(this.btnRegisterSoftware, sb.ToString());
                    btnRegisterSoftware.StateCommon.Content.ShortText.Color1 = Color.Red;
                }
                else
                {
                    // Copying btnSetDateTime's colour returns the caption to the neutral colour
                    // used by the untouched buttons.
                    btnRegisterSoftware.StateCommon.Content.ShortText.Color1 = btnSetDateTime.StateCommon.Content.ShortText.Color1;
                }

                // The update and trial buttons follow the same pattern: red while the device lists
                // pending items, otherwise neutral.
                if (Program.MainForm.iQDevice.iQAvailableAppUpdates.Count() > 0)
                {
                    this.btnDownloadFreeUpdates.StateCommon.Content.ShortText.Color1 = Color.Red;
                }
                else
                {
                    this.btnDownloadFreeUpdates.StateCommon.Content.ShortText.Color1 = this.btnSetDateTime.StateCommon.Content.ShortText.Color1;
                }

                if (Program.MainForm.iQDevice.iQAvailableTrialApps.Count() > 0)
                {
                    this.btnInstallTrialSoftware.StateCommon.Content.ShortText.Color1 = Color.Red;
                }
                else
                {
                    this.btnInstallTrialSoftware.StateCommon.Content.ShortText.Color1 = this.btnSetDateTime.StateCommon.Content.ShortText.Color1;
                }

            }
        }

        private void taskCheckUpdate_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. Any exception thrown here reaches the completion handler
            // as e.Error.
            ShowBusyWindow();
            if (InternetConnection.isInternetConnected())
            {
                // Fetches only when online and the last recorded check is more than half an hour
                // older than server time. A check 20 minutes ago gives 0.33 hours and is skipped.
                if ((Program.IQWebClient.GetServerTime().Subtract(Program.AppSettings.UpdateCheckedOnDate).TotalHours > 0.5))
                {
                    Program.MainForm.GetUpdatesforThisDevice();
                }
            }
        }

        private void taskCheckUpdate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // When the worker was started from the UI thread, this handler runs there, so it can
            // change controls directly.
            HideBusyWindow();
            LabelSoftwareUpToDate.Visible = false;
            if (bCheckTrialSoftware)
            {

                this.UserButtonClicked(new UserClickedEventArgs(ButtonType.BUTTON_TYPE_MAIN_SCREEN_INSTALL_TRIAL_SOFTWARE, this.ScreenId));
            }
            else
            {
                // With updates pending, the next screen takes over. Otherwise this page becomes
                // the result view.
                if (Device.iQAvailableAppUpdates.Count() > 0)
                {
                    this.UserButtonClicked(new UserClickedEventArgs(ButtonType.BUTTON_TYPE_MAIN_SCREEN_GET_FREE_UPDATE, this.ScreenId));
                }
                else
                {
                    BaseControlHeader.Visible = true;
                    kryptonPanel1.Visible = true;
                    btnYes.Visible = true;
                    btnYes.Top = this.UserWindowHeight + 30;
                    btnYes.Left = this.Width / 2 - btnYes.Width / 2;
                    this.EnableSeparatorLine = true;
                    // The grid ends up hidden, leaving the header, the label and Yes as the
                    // visible content.
                    kryptonPanel1.Visible = false;
                    LabelSoftwareUpToDate.Visible = true;
                    this.HeadingDescription = Strings.String_DoNotDisconnect;
                    // Yellow is the default. Only the up-to-date case below replaces it.
                    this.BaseControlHeader.Values.Image = Resources.Flag1_Yellow;
                    // Picks the message in this order: offline (or a check that failed), device not
                    // authenticated, no evaluation or registered apps, then up to date. The flag only
                    // turns green in the last case.
                    if (e.Error == null && InternetConnection.isInternetConnected())
                    {
                        if (Device.Authenticated)
                        {
                            // At least one evaluation or registered installed app counts as up to
                            // date.
                            if ((Device.EvalAppsCount + Device.InstalledRegisteredAppsCount) > 0)
                            {
                                LabelSoftwareUpToDate.Text = Strings.String_ApplicationSoftwareUptoDate;
                                this.BaseControlHeader.Values.Image = Resources.Flag1_Green;
                            }
                            else
                            {
                                LabelSoftwareUpToDate.Text = Strings.String_ExpiredAppMsg;
                                Heading = Strings.String_SoftwareOutofDate;
                                
                            }
                        }
                        else 
                        {
                            LabelSoftwareUpToDate.Text = String.Format(Strings.String_InstalledSoftwareMaybeOutofdate, Strings.String_Authenticate_IQDevice);
                            this.Heading = Strings.String_SoftwareOutofDate;
                            
                        }
                    }
                    else
                    {
                        LabelSoftwareUpToDate.Text = string.Format(Strings.String_InstalledSoftwareMaybeOutofdate, Strings.ScreenController_InternetConnectedMsg);
                    }
                    LabelSoftwareUpToDate.Left = (this.Width - GetTextWidth(LabelSoftwareUpToDate.Text, LabelSoftwareUpToDate.StateNormal.ShortText.Font)) / 2;
                    // Same placement as in the Resize handler, repeated because the label text and
                    // its size have just changed.
                    LabelSoftwareUpToDate.Top = (UserWindowHeight - GetTextHeight(LabelSoftwareUpToDate.Text, LabelSoftwareUpToDate.StateNormal.ShortText.Font)) / 2 - 20;
                }
            }
        }


        private void Screen1ResultScreen_btnYes_Click(object sender, EventArgs e)
        {
            // Undoes the result view, then re-reads device counts so the captions reflect any
            // updates just fetched.
            this.BaseControlHeader.Visible = false;
            this.kryptonPanel1.Visible = true;
            this.btnYes.Visible = false;
            this.EnableSeparatorLine = false;
            UpdateRegisterAdditionalBtnCaption();
        }
        private void SetToolTips()
        {
            string labelMessage = string.Empty;
            int nrApps = 0;

            // This counts evaluation plus expired apps, so 2 evaluation and 1 expired give 3 in
            // the caption format.
            nrApps = Device.EvalAppsCount + Device.ExpiredAppsCount;
            if (nrApps > 0)
            {
                labelMessage = string.Format(Strings.MainScreen1Control_RegisterAdditionalSoftware_CaptionExtraText + "\r\n", nrApps);
            }
            labelMessage += Strings.String_UseProductKeyToRegisterApp;
            // A ToolTip holds one text per control, so one ToolTip component can carry the texts
            // of several buttons; toolTipbtnRegister also serves the update button.
            toolTipbtnRegister.SetToolTip(this.btnRegisterSoftware, labelMessage);

            if (Device.iQAvailableAppUpdates.Count() > 0)
            {
                labelMessage = Strings.String_SoftwareOutofDate;
            }
            else
            {
                labelMessage = Strings.String_IQDeviceUpToDate;
            }
            toolTipbtnRegister.SetToolTip(this.btnDownloadFreeUpdates, labelMessage);

            if (Device.iQAvailableTrialApps.Count() > 0)
            {
                // For example, four trial apps give "4" followed by a space and the localised
                // text.
                labelMessage = Device.iQAvailableTrialApps.Count().ToString() + " " + Strings.String_NewTrialSoftwareAvailable;
            }
            else
            {
                labelMessage = Strings.String_No + " " + Strings.String_NewTrialSoftwareAvailable;
            }
            // toolTipNextPage carries the trial button's text as well as its own.
            toolTipNextPage.SetToolTip(this.btnInstallTrialSoftware, labelMessage);
            
            toolTipSystemDetails.SetToolTip(this.btnViewSystemDetails, Strings.MainScreen1Control_ViewSystemDetails_CaptionExtraText);
            toolTipSetDateTime.SetToolTip(this.btnSetDateTime, Strings.MainScreen1Control_SetDateTime_CaptionExtraText);
            toolTipNextPage.SetToolTip(btnNextPage, Strings.MainScreen1Control_NextPage_CaptionExtraText);

        }
        #endregion

        #region stuff to try in code

        private void btnViewSystemDetails_MouseEnter(object sender, EventArgs e)
        {
            this.toolTipbtnRegister.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // Show displays the text next to the button for 2000 milliseconds, without storing it
            // as that control's tooltip.
            this.toolTipbtnRegister.Show(Strings.MainScreen1Control_ViewSystemDetails_CaptionExtraText, btnViewSystemDetails, 2000);
        }

        private void btnRegisterSoftware_MouseEnter(object sender, EventArgs e)
        {
            string labelMessage = string.Empty;
            int nrApps = 0; ;
            this.toolTipbtnRegister.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;

            // Same counting rule and text as SetToolTips, built again on each hover.
            nrApps = Device.EvalAppsCount + Device.ExpiredAppsCount;
            if (nrApps > 0)
            {
                labelMessage = string.Format(Strings.MainScreen1Control_RegisterAdditionalSoftware_CaptionExtraText + "\r\n", nrApps);
            }
            labelMessage += Strings.String_UseProductKeyToRegisterApp;

            this.toolTipbtnRegister.Show(labelMessage, btnRegisterSoftware, 2000);
        }

        private void btnDownloadFreeUpdates_MouseEnter(object sender, EventArgs e)
        {
            // Stores the text with SetToolTip rather than showing it at once, using the same rule
            // as Shown.
            if (Device.iQAvailableAppUpdates.Count() > 0)
            {
                toolTipbtnRegister.SetToolTip(this.btnDownloadFreeUpdates, Strings.String_SoftwareOutofDate);
            }
            else
            {
                toolTipbtnRegister.SetToolTip(this.btnDownloadFreeUpdates, Strings.String_IQDeviceUpToDate);
            }
        }

        private void btnInstallTrialSoftware_MouseEnter(object sender, EventArgs e)
        {
            if (Device.iQAvailableTrialApps.Count() > 0)
            {
                this.toolTipbtnRegister.Show(Device.iQAvailableTrialApps.Count().ToString() + " " + Strings.String_NewTrialSoftwareAvailable, btnInstallTrialSoftware, 2000);
            }
            else
            {
                this.toolTipbtnRegister.Show(Strings.String_No + " " + Strings.String_NewTrialSoftwareAvailable, btnInstallTrialSoftware, 2000);
            }
        }

        private void btnSetDateTime_MouseEnter(object sender, EventArgs e)
        {
           
            this.toolTipbtnRegister.Show(Strings.MainScreen1Control_SetDateTime_CaptionExtraText, btnSetDateTime, 2000);
        }

        private void btnNextPage_MouseEnter(object sender, EventArgs e)
        {
            this.toolTipbtnRegister.Show(Strings.MainScreen1Control_NextPage_CaptionExtraText, btnNextPage, 2000);
        }
        #endregion

       
    }
}
