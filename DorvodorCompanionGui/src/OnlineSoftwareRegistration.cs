/*
 * Takes a product key typed into three boxes, checks its format, then on a background worker asks
 * the web service to identify the application and decides from its registration and install state
 * whether to request an activation code. The completion handler then activates the code on the
 * connected device, queues kit applications for installation, or swaps the key panel for an HTML
 * message with install and back buttons. The application fields are written by the worker and read
 * by the completion handler only after it finishes. Device.RegisteringProductKey keeps the dashed
 * key between visits so that Shown can refill the boxes. Typing enables Yes, Yes validates and
 * starts the worker, and the worker's result code selects the outcome.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Dorvodor.Iqws;
using Device = Dorvodor.Companion.iQDevice.iQDevice;
using System.Threading; 

namespace Dorvodor.Companion.Gui
{
    /// <summary>
    /// Screen bound to ScreenID.SCREEN_ENTER_PRODUCT_KEY; the inherited login and create-account
    /// buttons are relabelled in Shown to mean "install trial" and "back to registering".
    /// </summary>
    public class OnlineSoftwareRegistration : BaseCompanionControl
    {
        /// <summary>
        /// Part number, version, id and description of the identified application, all copied from
        /// the IdentifyApplication out values inside registerApplicationTask_DoWork.
        /// </summary>
        private string appPartNo; 
        private Byte appMajorNo; 
        private Byte appMinorNo; 
        private Int16 appId;
        /// <summary>
        /// Code returned by GenerateActivationCode; set only when that call reports NO_ERROR.
        /// </summary>
        private string activationCode;
        /// <summary>
        /// The three sections joined without dashes (4 + 5 + 4 = 13 characters), set only by a
        /// successful ValidateCodeSections.
        /// </summary>
        private string productKey;
        private string appDescription;
        /// <summary>
        /// Inclusive id range treated as kit-packaged software: such ids skip the install checks in
        /// DoWork and skip device activation in the completion handler.
        /// </summary>
        private short kitProductIDStart = 2000;
        private short kitProductIDEnd = 2999;

        private ManualResetEvent taskCompleteEvent;
        private List<WaitHandle> waitEventTasks;
        /// <summary>
        /// Written by DoWork from IsAppRegisteredBefore for the key being processed.
        /// </summary>
        private bool bAppAlreadyRegistered;

        private System.ComponentModel.IContainer components;
        private System.ComponentModel.BackgroundWorker registerApplicationTask;
        private KryptonLabel ErrorLabel;
        private System.ComponentModel.BackgroundWorker installAppsTask;
        private KryptonPanel kryptonPanel1;
        private PictureBox pictureBox1;
        private KryptonLabel kryptonLabelLocateCase;
        private PictureBox pictureBox2;
        private KryptonLabel kryptonLabelLocateSticker;
        private KryptonTextBox TextBoxPKey1;
        private KryptonTextBox TextBoxPKey2;
        private KryptonTextBox TextBoxPKey3;
        private KryptonLabel kryptonLabelProductKey;
        private KryptonPanel kryptonMessagePanel;
        private WebBrowser webBrowser1;

        #region Constructor

        public OnlineSoftwareRegistration()
            : base(ScreenID.SCREEN_ENTER_PRODUCT_KEY)
        {
            InitializeComponent();
            // Created non-signalled and placed as the only entry in waitEventTasks.
            taskCompleteEvent = new ManualResetEvent(false);
            waitEventTasks = new List<WaitHandle>();
            waitEventTasks.Add(taskCompleteEvent);
            
            // Yes stays disabled until all 13 key characters are present; TextChanged and Shown
            // enable it.
            btnYes.Enabled = false;
            Heading = Strings.SoftwareRegisteration_Heading;
            kryptonLabelLocateCase.Values.Text = Strings.SoftwareRegisteration_LocateCDCaseLabelText;
            kryptonLabelLocateSticker.Values.Text = Strings.SoftwareRegisteration_OpenCDCaseLabelText;
            webBrowser1.Left = 0;
            BaseControlHeader.Values.Image = Properties.Resources.register24;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Dashless key from the last successful validation; null before any.
        /// </summary>
        public string ProductKey
        {
            get { return productKey; }
        }
        
        /// <summary>
        /// Also written by DoWork through its backing field, so after a run it reflects the
        /// identified application.
        /// </summary>
        public String ApplicationPartNo
        {
            set 
            { 
                appPartNo = value;
            }

            get
            {
                return appPartNo;
            }
        }

        public Byte MajorNumber
        {
            set
            {
                appMajorNo = value;
            }

            get
            {
                return appMajorNo;
            }
        }

        public Byte MinorNumber
        {
            set
            {
                appMinorNo = value;
            }

            get
            {
                return appMinorNo;
            }
        }

        /// <summary>
        /// btnLogin_Click uses this id together with the major number to find the update item to
        /// install.
        /// </summary>
        public Int16 AppId
        {
            set
            {
                appId = value;
            }

            get
            {
                return appId;
            }
        }

        public string ActivationCode
        {
            set
            {
                activationCode = value;
            }
            get
            {
                return activationCode;
            }
        }

        /// <summary>
        /// Linear scan of the device's installed list for a matching id and major version; the
        /// minor version is ignored, so an installed 12 v2.3 matches a query for (12, 2).
        /// </summary>
        private bool GetInstalledApplication(int applicationId, byte major)
        {         

            foreach (Dorvodor.Companion.iQDevice.ApplicationInformationEx info in Program.MainForm.iQDevice.InstalledApps)
                if (info.ApplicationId == applicationId && info.Major == major)
                    return true;

            return false;
        }

        #endregion

        #region PrivateMethods

        /// <summary>
        /// IsMatch is unanchored, so each regex only requires a run of 4 or 5 allowed characters
        /// somewhere in its box; the typing filter and the designer MaxLength values 4, 5 and 4
        /// keep typed boxes to exactly that run. The allowed set leaves out I, O, 0 and 1.
        /// </summary>
        private bool ValidateCodeSections()
        {
            Regex regex1 = new Regex(@"[ABCDEFGHJKLMNPQRSTUVWXYZ23456789]{4}");
            Regex regex2 = new Regex(@"[ABCDEFGHJKLMNPQRSTUVWXYZ23456789]{5}");

            if (regex1.IsMatch(TextBoxPKey1.Text) &&
                regex2.IsMatch(TextBoxPKey2.Text) &&
                regex1.IsMatch(TextBoxPKey3.Text))
            {
                // Example: "ABCD", "EFGH2" and "JKLM" give "ABCDEFGH2JKLM", the dashless form sent
                // to the web service.
                productKey = TextBoxPKey1.Text + TextBoxPKey2.Text + TextBoxPKey3.Text;
                return true;
            }
            return false;

        }

        /// <summary>
        /// Scans the user's registered apps for an entry with the current appId field and the given
        /// major version; DoWork assigns appId from the identified id just before its only call, so
        /// both ids agree there.
        /// </summary>
        private bool IsAppRegisteredBefore(Int16 appID, Byte majorNo)
        {
            List<Dorvodor.Iqws.IqWebConnection.SoftwareApp> regApps = Device.iQUserRegisteredApps as List<Dorvodor.Iqws.IqWebConnection.SoftwareApp>;
            for(int i = 0 ; i < regApps.Count ; i++)
            {
                Dorvodor.Iqws.IqWebConnection.SoftwareApp curApp = regApps[i];
                if(curApp.ApplicationId == appId && curApp.ApplicationMajorVersion == majorNo)
                    return true;
            }
            return false;
        }

        #endregion

        #region ControlEvents

        /// <summary>
        /// Shared TextChanged handler for all three key boxes. It keeps only allowed characters,
        /// moves focus onward when a box fills, and enables Yes once the whole key is present,
        /// storing the dashed key for Shown to restore later.
        /// </summary>
        private void TextBoxPKey1_TextChanged(object sender, EventArgs e)
        {
            int totalLength = 0;
            // With the designer limits this is 4 + 5 + 4 = 13.
            int totalMaximumLength = TextBoxPKey1.MaxLength + TextBoxPKey2.MaxLength + TextBoxPKey3.MaxLength;

            KryptonTextBox senderControl = (KryptonTextBox)sender;
                
            if (senderControl.TextLength > 0)
            {
                Regex regex1 = new Regex(@"[ABCDEFGHJKLMNPQRSTUVWXYZ23456789]{1}");

                ErrorLabel.Visible = false;
                // Only the last character is tested; each keystroke raises its own TextChanged,
                // and CharacterCasing.Upper has already uppercased letters, so a typed "a" passes
                // as "A".
                if (regex1.IsMatch(senderControl.Text.Substring(senderControl.TextLength-1)))
                {
                    totalLength = TextBoxPKey1.Text.Length + TextBoxPKey2.Text.Length + TextBoxPKey3.Text.Length;
                    if (senderControl.TextLength == senderControl.MaxLength)
                    {
                        foreach (Control c in kryptonPanel1.Controls)
                        {
                            // Focus goes to the panel control whose TabIndex is one higher: box 0
                            // to box 1, box 1 to box 2; no panel control has TabIndex 3, so a full
                            // third box keeps focus until the total check below moves it to Yes.
                            if (c.TabIndex == senderControl.TabIndex + 1)
                            {
                                c.Focus();
                                break;
                            }
                        }
                    }

                }
                else
                {
                    // if there is another digit, delete it
                    senderControl.Text = senderControl.Text.Remove(senderControl.Text.Length - 1, 1);
                    // Assigning Text puts the caret at the start, so it is moved back to the end
                    // for the next keystroke; the assignment also raises this handler again for
                    // the shortened text.
                    senderControl.SelectionStart = senderControl.Text.Length;
                    totalLength = TextBoxPKey1.Text.Length + TextBoxPKey2.Text.Length + TextBoxPKey3.Text.Length;
                }

                // Example: "ABCD", "EFGH2" and "JKL" plus a typed "M" reach 13, store
                // "ABCD-EFGH2-JKLM" and enable Yes.
                if ( totalLength == totalMaximumLength)
                {
                    Device.RegisteringProductKey = TextBoxPKey1.Text + "-" + TextBoxPKey2.Text + "-" + TextBoxPKey3.Text;
                    btnYes.Enabled = true;
                    btnYes.Focus();
                }
                else
                {
                    btnYes.Enabled = false;
                }
            }
            else
            {
                // A box cleared completely leaves the key short.
                btnYes.Enabled = false;
            }
        }

        /// <summary>
        /// Runs on Enter for each box; selecting all lets new typing replace the section instead of
        /// being cut off by MaxLength.
        /// </summary>
        private void TextBox_OnFocus(object sender, EventArgs e)
        {
            ((KryptonTextBox)sender).SelectAll();
        }

        #endregion

        /// <summary>
        /// Refills the boxes from the stored dashed key, enables Yes or focuses the first
        /// incomplete box, relabels the bottom buttons, and resubmits automatically when returning
        /// in the trial-registration context.
        /// </summary>
        public override void Shown()
        {
            if (Device.RegisteringProductKey !=null && Device.RegisteringProductKey.Length > 0)
            {
                // Only a key that splits into exactly three parts is restored; setting each Text
                // also runs the TextChanged handler.
                string[] pKeySections = Device.RegisteringProductKey.Split(new Char[] { '-' });
                if (pKeySections != null && pKeySections.Length == 3)
                {
                    TextBoxPKey1.Text = pKeySections[0];
                    TextBoxPKey2.Text = pKeySections[1];
                    TextBoxPKey3.Text = pKeySections[2];
                }

            }
            if (TextBoxPKey1.Text.Length + TextBoxPKey2.Text.Length + TextBoxPKey3.Text.Length ==
                TextBoxPKey1.MaxLength + TextBoxPKey2.MaxLength + TextBoxPKey3.MaxLength)
            {
                btnYes.Enabled = true;
                btnYes.Focus();
            }
            else
            {
                // Focus goes to the first box still short of its limit, checked in tab order.
                if (TextBoxPKey1.Text.Length < TextBoxPKey1.MaxLength)
                    TextBoxPKey1.Focus();
                else if (TextBoxPKey2.Text.Length < TextBoxPKey2.MaxLength)
                    TextBoxPKey2.Focus();
                else if (TextBoxPKey3.Text.Length < TextBoxPKey3.MaxLength)
                    TextBoxPKey3.Focus();
                btnYes.Enabled = false;
            }
                
            btnLogin.Text = Strings.String_Install_Trial_Application_Software;
            // The back button's text names software for the Truck product and a suite for any
            // other product id.
            btnCreateUserAccount.Text = String.Format(Strings.String_BackToRegisterSoftware, (Device.SystemInformation.ProductId == (short)ProductNames.Truck ? Strings.String_Software : Strings.String_Suite));
            kryptonPanel1.VerticalScroll.Enabled = true;
            kryptonPanel1.ScrollControlIntoView(TextBoxPKey1);

            // btnLogin_Click sets this context before handing over to the install flow, so on
            // return the stored key is resubmitted without another click.
            if (Program.updateStatusContext == UpdateContext.REGISTER_TRIAL_APPLICATION)
                btnYes_Click(null, null);

            base.Shown();
        }

        /// <summary>
        /// Nothing happens when any section fails validation; otherwise the busy window stays up
        /// until registerApplicationTask_RunWorkerCompleted hides it.
        /// </summary>
        protected override void btnYes_Click(object sender, EventArgs e)
        {
            if (ValidateCodeSections())
            {
                SetBusyStatusMessage(Strings.String_ValidateProductKey);
                ShowBusyWindow();
                registerApplicationTask.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Handles the button Shown relabels as installing the trial application, for the
        /// application last identified by DoWork.
        /// </summary>
        protected override void btnLogin_Click(object sender, EventArgs e)
        {
            Dorvodor.Iqws.IqWebConnection.UpdateManifestItemInfo selectedUpdate;
            // Found: the update item becomes the only selected trial install and control passes to
            // the base handler. Not found: a failure message replaces the key panel.
            if (Program.MainForm.GetUpdateItem(this.AppId, this.appMajorNo, out selectedUpdate) == true)
            {
                Program.updateStatusContext = UpdateContext.REGISTER_TRIAL_APPLICATION;
                // RemoveAll with MainForm's predicate empties earlier selections so that only this
                // application is queued.
                Device.iQSelectedTrialAppsToInstall.RemoveAll(Program.MainForm.RemoveUpdateFromList);
                Device.iQSelectedTrialAppsToInstall.Add(selectedUpdate);
                base.btnLogin_Click(sender, e);
            }
            else
            {
                webBrowser1.DocumentText = "<p style=\"text-indent: 2em;\"><font size=\"4\" face=\"Verdana\" color=\"black\"> </br></br>" + Strings.String_FailedToLocateInstall + "</br></br><strong>" + Strings.String_RetryRegistering + "</strong></font></p>";
                btnLogin.Enabled = false;
                btnLogin.Visible = false;
                // Rerunning the layout with btnLogin hidden skips its side-by-side branch and
                // leaves the back button centred.
                OnlineSoftwareRegistration_Resize(null, null);
            }
           
        }

        /// <summary>
        /// Handles the button relabelled as going back to registration: restores Yes/No/Cancel and
        /// the key panel and hides the message panel.
        /// </summary>
        protected override void btnCreateAccount_Click(object sender, EventArgs e)
        {
            btnYes.Visible = btnNo.Visible = btnCancel.Visible = true;
            btnLogin.Visible = btnCreateUserAccount.Visible = kryptonMessagePanel.Visible = false;
            kryptonPanel1.Visible = true;
            ConfigureScreenButton();
            TextBoxPKey1.Focus();
            
            // Refeshing the heading. 
            Heading = Strings.SoftwareRegisteration_Heading;

            // Clearing the context stops Shown from resubmitting the key automatically on the next
            // visit.
            Program.updateStatusContext = UpdateContext.CONTEXT_NONE;
        }

        private void OnlineSoftwareRegistration_Resize(object sender, EventArgs e)
        {
            // Mono raises Resize at 1x1 when it creates the window of this 0x0 control; the shrink
            // below would then leave the key panel no height for good.
            if (UserWindowHeight <= 0)
                return;
            // Centres the key panel horizontally, pinning it to the left edge when it is wider
            // than the control.
            if ((this.Width - kryptonPanel1.Width) / 2 < 0)
                kryptonPanel1.Left = 0;
            else
                kryptonPanel1.Left = (this.Width - kryptonPanel1.Width) / 2;

            // A panel taller than the area less 50 is cut to the area less 60, then centred
            // vertically; with UserWindowHeight 400 the designer height 411 becomes 340 and Top
            // becomes 30.
            if (kryptonPanel1.Height > UserWindowHeight - 50)
                kryptonPanel1.Height = UserWindowHeight - 60;

            kryptonPanel1.Top = (UserWindowHeight - kryptonPanel1.Height) / 2;

            // With the designer's pictureBox1 (Top 15, Height 174) the sticker row starts at 199.
            pictureBox2.Top = kryptonLabelLocateSticker.Top = pictureBox1.Top + pictureBox1.Height + 10;
            // Sets the key row so the boxes end 10 pixels above the bottom of pictureBox2: 199 +
            // 195 - 32 - 10 = 352.
            kryptonLabelProductKey.Top = TextBoxPKey1.Top = TextBoxPKey2.Top = TextBoxPKey3.Top = pictureBox2.Top + pictureBox2.Height - TextBoxPKey1.Height - 10;

            ErrorLabel.Top = UserWindowHeight - 50;

            // The message panel exactly covers the key panel, so either can be shown in the same
            // place.
            kryptonMessagePanel.Left = kryptonPanel1.Left;
            kryptonMessagePanel.Top = kryptonPanel1.Top;
            kryptonMessagePanel.Width = kryptonPanel1.Width;
            kryptonMessagePanel.Height = kryptonPanel1.Height;
            webBrowser1.Width = kryptonMessagePanel.Width;

            btnLogin.Top = btnCreateUserAccount.Top = UserWindowHeight + 35;
            btnLogin.Width = btnCreateUserAccount.Width = 350;
            btnCreateUserAccount.Left = (this.Width - btnCreateUserAccount.Width) / 2;
            // Side-by-side layout, symmetric about the centre: with Width 1400, btnLogin.Left is
            // 300 and ends at 650, 50 short of the centre, so the other button starts 50 past it
            // at 750.
            if (btnLogin.Visible == true)
            {
                btnLogin.Left = (this.Width / 2 - 100) / 2;
                btnCreateUserAccount.Left = (this.Width / 2) + ((this.Width / 2) - (btnLogin.Left + btnLogin.Width));
            }

        }

        /// <summary>
        /// Worker body; the IqwsErrorCode left in e.Result chooses the outcome in the completion
        /// handler. Each early return leaves the code that explains why no activation code was
        /// requested.
        /// </summary>
        private void registerApplicationTask_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            string heading = Strings.IQDeviceConnectTaskStatus_PleaseWaitHeading;
            Heading = heading;

            String sPartNumber;
            String changeDescription;
            String descriptionInfo;
            String status;
            Int16 applicationId;
            Byte minorNo, majorNo;

            // Any code other than NO_ERROR ends the work here with that code, and the out values
            // are then left unused.
            e.Result = Program.IQWebClient.IdentifyApplication(productKey,
                                                               out descriptionInfo,
                                                               out status,
                                                               out sPartNumber,
                                                               out applicationId,
                                                               out majorNo,
                                                               out minorNo);

            if (((IqwsErrorCode)e.Result) != IqwsErrorCode.NO_ERROR)
                return;

            // majorNo 2 and minorNo 3 give "Version 2.3".
            string versionNumber = "Version " + majorNo.ToString() + "." + minorNo.ToString();
            String installeString = String.Format(Strings.String_InstallApplicationQuestion, (descriptionInfo + " " + versionNumber), (descriptionInfo + " " + versionNumber));
            

            // These fields are read by the completion handler, which runs only after this method
            // returns.
            appPartNo = sPartNumber;
            appMajorNo = majorNo;
            appMinorNo = minorNo;
            appId = applicationId;
            appDescription = descriptionInfo;

            heading = Strings.String_CheckingInstallStatus + "\r\n" + descriptionInfo + " " + versionNumber;
            SetBusyStatusMessage(heading);
  
            // The assignment inside the condition also records the result in bAppAlreadyRegistered
            // for the checks below.
            if(bAppAlreadyRegistered = IsAppRegisteredBefore(applicationId, majorNo))
            {
                e.Result = IqwsErrorCode.ACTIVATION_CODES_ALREADY_ON_DEVICE; // Signals the application that the app has been already registered.
            }
            
            // In the trial-registration context an already registered application is reported as
            // registered, so the completion handler shows success rather than generating a second
            // code.
            if (Program.updateStatusContext == UpdateContext.REGISTER_TRIAL_APPLICATION && bAppAlreadyRegistered)
            {
                e.Result = IqwsErrorCode.TRIAL_APP_ALREADY_REGISTERED; // App already registered but not installed. Install process is to continue.
                return; //  Application validated succesfully. Continue with User Updates.
            }

            bool bInstalled;
            // Only ids outside the kit range are checked against the installed list; kit ids go
            // straight to the shipping-status check.
            if(applicationId < kitProductIDStart || applicationId > kitProductIDEnd)
            {
                bInstalled = GetInstalledApplication((int)applicationId, majorNo);
                if (bAppAlreadyRegistered)
                {
                // 1. Check if the app is already registered once and after all, it has been installed.
                    if(bInstalled == false)
                    {
                        e.Result = IqwsErrorCode.ACTIVATION_CODES_MISSING; // Signals that application was registered before. But it has not been installed yet.
                        return;
                    }
                    e.Result = IqwsErrorCode.TRIAL_APP_ALREADY_ACTIVATED; // Signals that application had been registered and installed.
                    return;
                }           
                else // Not registered before
                {
                    // Registered but not installed gives ACTIVATION_CODES_MISSING, registered and
                    // installed gives TRIAL_APP_ALREADY_ACTIVATED, and neither gives
                    // NO_FLASH_UPDATE_REQURIED; only an installed, unregistered application
                    // continues below.
                    if (bInstalled == false) // Not installed yet.
                    {
                        e.Result = IqwsErrorCode.NO_FLASH_UPDATE_REQURIED;
                        return;
                    }
                }
            }
            // 3. Check if the result is shipped to packaging. If it's in packaging factory (That means "on hold"), further process should be withheld.
            if (String.Compare(status.Trim(), "SHIPPED", true) != 0)
            {
                // The status is trimmed and compared case-insensitively, so " shipped " passes,
                // while any other value ends the work with this code.
                e.Result = IqwsErrorCode.APPLICATIONS_NOT_ALLOWED_TO_PURCHASE;
                return;
            }
            // 3. Generate activation code
            heading = Strings.String_RegisterSoftware;
            SetBusyStatusMessage(heading);

            // Requests a code for the dashless key and the device owner's user id; on success the
            // out value becomes activationCode.
            e.Result = Program.IQWebClient.GenerateActivationCode(productKey, 
                                                                  Program.MainForm.iQDevice.OwnerUserID, 
                                                                  out changeDescription);
            if ((IqwsErrorCode)e.Result != IqwsErrorCode.NO_ERROR) return;
            
            this.activationCode = changeDescription;
        }

        /// <summary>
        /// Runs once the worker finishes and turns its result code into the next step: activation,
        /// kit install, or a message with its own buttons.
        /// </summary>
        private void registerApplicationTask_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // A worker that threw (the web service out of reach, say) met an exception.
            IqwsErrorCode result = e.Error == null ? (IqwsErrorCode)e.Result : IqwsErrorCode.EXCEPTION_ENCOUNTERED;
            // The busy window is closed first on every path, including the activation-failure
            // return below.
            HideBusyWindow();
            Heading = Strings.SoftwareRegisteration_Heading;
            // Reading e.Result while e.Error is set would throw, so the result is taken only when
            // the worker completed without an exception.
            if (result == IqwsErrorCode.NO_ERROR)
            {
                // Raised with these arguments on the non-kit success path and when a kit needs no
                // further installs.
                UserClickedEventArgs userEventArgs = new UserClickedEventArgs(ButtonType.BUTTON_TYPE_YES, ScreenID.SCREEN_ENTER_PRODUCT_KEY);

                // 1. Create a structure of AppInfo and push it to cache list.
                Dorvodor.Companion.iQDevice.ApplicationInformationEx appInfo = new Dorvodor.Companion.iQDevice.ApplicationInformationEx();
                // First fill of the record, cached in Device.ActivatedKitAppInfo; it is added to
                // userEventArgs only in the branches below.
                appInfo.ActivationCode = activationCode;
                appInfo.Major = appMajorNo;
                appInfo.Minor = appMinorNo;
                appInfo.ApplicationId = appId;
                appInfo.Description = appDescription;
                appInfo.RegistrationStatus = Dorvodor.Companion.iQDevice.RegistrationStatus.RESISTERED;
                Device.RegisteringProductKey = string.Empty;

                // The registered-app list read in the kit branch below is read after this call.
                Program.MainForm.GetRegisteredAppsforThisDevice();
                // Clearing the boxes and the stored key stops Shown from refilling a key that has
                // now been used.
                TextBoxPKey1.Text = TextBoxPKey2.Text = TextBoxPKey3.Text = string.Empty;
                Device.RegisteringProductKey = string.Empty;


                // 2. Store a structure of AppInfo with Activation Code in the instance as a cache.
                Device.ActivatedKitAppInfo = appInfo;

                Dorvodor.Companion.iQDevice.ActivationCode deviceActivationCode;

                // Non-kit applications are activated on the device at once; kit ids take the
                // branch that queues installs.
                if (appId < kitProductIDStart || appId > kitProductIDEnd)
                {
                    // 1. Pass the Activation code to the device at once.
                    deviceActivationCode = new Dorvodor.Companion.iQDevice.ActivationCode();
                    deviceActivationCode.ApplicationId = this.appId;
                    deviceActivationCode.Code = this.activationCode;
                    deviceActivationCode.Major = this.appMajorNo;
                    deviceActivationCode.Minor = this.appMinorNo;
                    // The code is tied to the connected device's serial number.
                    deviceActivationCode.SerialNumber = Program.MainForm.iQDevice.SystemInformation.SerialNumber;

                    string heading = Strings.String_ActivationAppOnIQDevice;
                    SetBusyStatusMessage(heading);

                    if (Program.MainForm.iQDevice.ActivateApplication(deviceActivationCode) == true)
                    {
                        // Rewrites the record from the code sent to the device before adding it to
                        // the arguments passed to UserButtonClicked.
                        appInfo.ActivationCode = deviceActivationCode.Code;
                        appInfo.Major = deviceActivationCode.Major;
                        appInfo.Minor = deviceActivationCode.Minor;
                        appInfo.ApplicationId = deviceActivationCode.ApplicationId;
                        appInfo.Description = appDescription;
                        appInfo.RegistrationStatus = Dorvodor.Companion.iQDevice.RegistrationStatus.RESISTERED;
                        userEventArgs.AppInfoArray.Add(appInfo);

                        // 4. Update "Installed Apps" list to display the updated result.
                        foreach (Dorvodor.Companion.iQDevice.ApplicationInformationEx anInfo in Program.MainForm.iQDevice.InstalledApps)
                        {
                            // The matching installed entry is replaced by the new record, keeping
                            // the installed minor version and description; the break right after
                            // Remove and Add stops the foreach before it advances over the changed
                            // list, which List enumeration does not allow.
                            if (anInfo.ApplicationId == this.appId && anInfo.Major == this.appMajorNo)
                            {
                                appInfo.Minor = anInfo.Minor;
                                appInfo.Description = anInfo.Description;
                                Program.MainForm.iQDevice.InstalledApps.Remove(anInfo);
                                Program.MainForm.iQDevice.InstalledApps.Add(appInfo);
                                break;
                            }
                        }
                    }
                    else
                    {
						// On activation failure only the error label is shown; the key boxes are
						// already cleared and UserButtonClicked is not raised.
						ErrorLabel.Text = Strings.ActivateCodeControl_Message_ActivationFailed;
                        ErrorLabel.Visible = true;
                        return;
                    }
                }
                else // Software Kit-packaged software, no need to activate the code.
                {
                    // Counts registered applications that are not installed and have an update
                    // item; each one is added to the install selection.
                    short numAppsToBeSelected = 0;

                    List<Dorvodor.Iqws.IqWebConnection.SoftwareApp> regApps = Device.iQUserRegisteredApps as List<Dorvodor.Iqws.IqWebConnection.SoftwareApp>;
                    Device.iQSelectedTrialAppsToInstall.RemoveAll(Program.MainForm.RemoveUpdateFromList);//Clear the kit software collection before select again.
                    for (int i = 0; i < regApps.Count; i++)
                    {
                        Dorvodor.Iqws.IqWebConnection.SoftwareApp curApp = regApps[i];
                            // Applications already installed on the device are skipped.
                            if (GetInstalledApplication(curApp.ApplicationId, curApp.ApplicationMajorVersion) == false)   //Do not need to update already installed application.
                            {
                                Dorvodor.Iqws.IqWebConnection.UpdateManifestItemInfo selectedUpdate;
                                if (Program.MainForm.GetUpdateItem(curApp.ApplicationId, curApp.ApplicationMajorVersion, out selectedUpdate) == true)
                                {
                                    numAppsToBeSelected++;
                                    Device.iQSelectedTrialAppsToInstall.Add(selectedUpdate);
                                }
                            }
                    }

                    // 2. Check the numAppsToBeSelected variable; if it is 0, proceed with activation, otherwise proceed with update.
                    if (numAppsToBeSelected > 0)
                    {
                        // With anything to install, the kit context is set and the base install
                        // flow takes over instead of UserButtonClicked.
                        Program.updateStatusContext = UpdateContext.TRIAL_APPLICATION_KIT_ONLINE;
                        base.btnLogin_Click(null, null);
                        return;
                    }
                    else
                    {
                        // With nothing left to install, the pending activation is completed
                        // without an update and the record is reported as registered.
                        Device.PerformPendingSoftwareActivation();
                        appInfo.ActivationCode = activationCode;
                        appInfo.Major = appMajorNo;
                        appInfo.Minor = appMinorNo;
                        appInfo.ApplicationId = appId;
                        appInfo.Description = appDescription;
                        appInfo.RegistrationStatus = Dorvodor.Companion.iQDevice.RegistrationStatus.RESISTERED;
                        userEventArgs.AppInfoArray.Add(appInfo);
                        UserButtonClicked(userEventArgs); // Do not perform firmware update. Just complete the delayed activation.
                        return;
                    }
                }
                // Reached only on the non-kit path after a successful activation.
                UserButtonClicked(userEventArgs);
            }
           
            else
            {
                // Every failure or status code ends on the message panel with the back button
                // centred; the cases below choose its heading and HTML text.
                btnNo.Visible = btnYes.Visible = btnCancel.Visible = false;
                btnLogin.Visible = false;
                btnCreateUserAccount.Visible = true;
                btnCreateUserAccount.Left = (this.Width - btnCreateUserAccount.Width) / 2;
                string showMessageString; 
                switch (result)
                {
                    case IqwsErrorCode.INVALID_CREDENTIALS:
                        Heading = Strings.ScreenController_AuthenticationFailed;
                        Heading.Remove((Heading.Length - 1), 1);
                        showMessageString = "<p style=\"text-indent: 2em;\"><font size=\"4\" face=\"Verdana\" color=\"black\"> </br></br>" + Strings.ScreenController_AuthenticationFailedMessage + "</br></br><strong>" + Strings.String_RetryRegistering + "</strong></font></p>";
                        break;
                    case IqwsErrorCode.APPLICATIONS_NOT_ALLOWED_TO_PURCHASE:
                        showMessageString = "<p style=\"text-indent: 2em;\"><font size=\"4\" face=\"Verdana\" color=\"black\"> </br></br>" + Strings.String_InvalidProductKey + "</br></br><strong>" + Strings.String_RetryRegistering + "</strong></font></p>";
                        Heading = Strings.String_InvalidProductKeyCaption;
                       break;
                    case IqwsErrorCode.ACTIVATION_CODES_ALREADY_ON_DEVICE:
                        Heading = Strings.String_ApplicationAlreadyActivated_Caption;
                        // Example text: an app described as "Maps" at major 2, minor 3 is named
                        // "Maps Version 2.3".
                        showMessageString = "<p style=\"text-indent: 2em;\"><font size=\"4\" face=\"Verdana\" color=\"black\"> </br></br>" + String.Format(Strings.String_ApplicationAlreadyActivated, appDescription + " Version " + appMajorNo.ToString() + "." + appMinorNo.ToString()) + "</br></br><strong>" + Strings.String_RetryRegistering + "</strong></font></p>";
                        // Clear Product Key text fields.
                        TextBoxPKey1.Text = TextBoxPKey2.Text = TextBoxPKey3.Text = string.Empty;
                        // Clearing the stored key keeps Shown from restoring a key that cannot be
                        // used again.
                        Device.RegisteringProductKey = string.Empty;
                        break;
                    case IqwsErrorCode.APPLICATIONS_MISSING:
                        Heading = Strings.String_AppNotSupportedCaption;
                        showMessageString = "<p style=\"text-indent: 2em;\"><font size=\"4\" face=\"Verdana\" color=\"black\"> </br></br>" + Strings.String_UnoAppNotSupported + "</br></br><strong>" +  Strings.String_RetryRegistering + "</strong></font></p>";
                        // Clear Product Key text fields.
                        TextBoxPKey1.Text = TextBoxPKey2.Text = TextBoxPKey3.Text = string.Empty;
                        Device.RegisteringProductKey = string.Empty;
                        break;
                    case IqwsErrorCode.APPLICATIONS_ARE_NOT_DOWNLOADABLE:
                        showMessageString = "<p style=\"text-indent: 2em;\"><font size=\"4\" face=\"Verdana\" color=\"black\"> </br></br>" + Strings.String_UnoAppNotSupported + "</br></br><strong>" + Strings.String_RetryRegistering + "</strong></font></p>";
                        // Clear Product Key text fields.
                        TextBoxPKey1.Text = TextBoxPKey2.Text = TextBoxPKey3.Text = string.Empty;
                        Device.RegisteringProductKey = string.Empty;
                        break;
                    case IqwsErrorCode.ACTIVATION_CODES_MISSING:
                    case IqwsErrorCode.NO_FLASH_UPDATE_REQURIED:
                         // Both not-installed cases offer installation: btnLogin is shown and the
                         // two buttons are placed symmetrically about the centre.
                         Heading = Strings.String_InstallApplicationCaption;
                        if (result == IqwsErrorCode.ACTIVATION_CODES_MISSING)
                        {
                            showMessageString = "<p style=\"text-indent: 2em;\"><font size=\"4\" face=\"Verdana\" color=\"black\"> </br></br>" + Strings.String_RegisteredNotInstalled + "</br></br><bold>" + Strings.String_WantToInstall + " </bold><strong>" + appDescription + " Version " + appMajorNo.ToString() + "." + appMinorNo.ToString() + " </strong>?</font></p>";
                        }
                        else
                        {
                            showMessageString = "<p style=\"text-indent: 2em;\"><font size=\"4\" face=\"Verdana\" color=\"black\"> </br></br>" + Strings.String_AppNotInstalled + "</br></br><bold>" + Strings.String_WantToInstall + " </bold><strong>" + appDescription + " Version " + appMajorNo.ToString() + "." + appMinorNo.ToString() + " </strong>?</font></p>";
                        }
                        btnLogin.Visible = true;
                        // With Width 1400 and the 350-wide buttons from the resize handler,
                        // btnLogin.Left is 175 and the back button's Left is 875, so each sits 175
                        // from the centre.
                        btnLogin.Left = (this.Width / 2 - btnCreateUserAccount.Width) / 2;
                        btnCreateUserAccount.Left = (this.Width / 2) + btnLogin.Left;
                        break;
                    case IqwsErrorCode.EXCEPTION_ENCOUNTERED:
                    case IqwsErrorCode.TRIAL_APP_ALREADY_REGISTERED:
                        // EXCEPTION_ENCOUNTERED also covers a worker that threw, mapped in the
                        // first line of this handler.
                        if (result == IqwsErrorCode.EXCEPTION_ENCOUNTERED)
                        {
                            Heading = Strings.String_Exception_EncounteredCaption;
                            showMessageString = "<p style=\"text-indent: 2em;\"><font size=\"4\" face=\"Verdana\" color=\"black\"> </br></br>" + Strings.String_EncounteredException + "</br></br><strong>" + Strings.String_RetryRegistering + "</strong></font></p>";
                        }
                        else
                        {
                            // An app already registered in the trial context is reported as
                            // successfully registered, and its key is cleared.
                            Heading = Strings.ActivateCodeControl_Message_ActivationSuccessful;
                            string activationMessageString = String.Format(Strings.String_SuccessfullyInstalledRegisteredApp, appDescription + " Version " + appMajorNo.ToString() + "." + appMinorNo.ToString(), Strings.String_Successfully);
                            showMessageString = "<p style=\"text-indent: 2em;\"><font size=\"4\" face=\"Verdana\" color=\"black\"> </br></br>" + activationMessageString + "</br></br</font></p>";
                            // Clear Product Key text fields.
                            TextBoxPKey1.Text = TextBoxPKey2.Text = TextBoxPKey3.Text = string.Empty;
                            Device.RegisteringProductKey = string.Empty;
                        }
                        break;
                    // Registered and already installed: reported with the "already" wording and
                    // its key cleared.
                    case IqwsErrorCode.TRIAL_APP_ALREADY_ACTIVATED:
                        Heading = Strings.ActivateCodeControl_Message_ActivationSuccessful;
                        string activationAppString = String.Format(Strings.String_SuccessfullyInstalledRegisteredApp, appDescription + " Version " + appMajorNo.ToString() + "." + appMinorNo.ToString(), Strings.String_already);
                        showMessageString = "<p style=\"text-indent: 2em;\"><font size=\"4\" face=\"Verdana\" color=\"black\"> </br></br>" + activationAppString + "</br></br</font></p>";
                        // Clear Product Key text fields.
                        TextBoxPKey1.Text = TextBoxPKey2.Text = TextBoxPKey3.Text = string.Empty;
                        Device.RegisteringProductKey = string.Empty;
                        break;
                    // Any other code, including failures returned by IdentifyApplication or
                    // GenerateActivationCode, is shown as an invalid product key.
                    default:
                        showMessageString = "<p style=\"text-indent: 2em;\"><font size=\"4\" face=\"Verdana\" color=\"black\"> </br></br>" + Strings.String_InvalidProductKey + "</br></br><strong>" + Strings.String_RetryRegistering + "</strong></font></p>";
                        Heading = Strings.String_InvalidProductKeyCaption;
                        break;
                }
                // The message is shown as HTML in the browser control, and the message panel
                // replaces the key panel in the same position.
                webBrowser1.DocumentText = showMessageString;
                kryptonPanel1.Visible = false;
                kryptonMessagePanel.Visible = true;
                TextBoxPKey1.Focus();
            }
        }

        /// <summary>
        /// Disposes the designer container and then lets the base control dispose its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout. The key boxes take 4, 5 and 4 characters, uppercase their input, share
        /// the TextChanged and Enter handlers, and hold tab indexes 0 to 2, which the focus-advance
        /// step relies on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineSoftwareRegistration));
            this.registerApplicationTask = new System.ComponentModel.BackgroundWorker();
            this.ErrorLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.installAppsTask = new System.ComponentModel.BackgroundWorker();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.kryptonLabelLocateCase = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.kryptonLabelLocateSticker = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.TextBoxPKey1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.TextBoxPKey2 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.TextBoxPKey3 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabelProductKey = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonMessagePanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.BaseCompanionGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BaseCompanionGroup.Panel)).BeginInit();
            this.BaseCompanionGroup.Panel.SuspendLayout();
            this.BaseCompanionGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonMessagePanel)).BeginInit();
            this.kryptonMessagePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // BaseCompanionGroup
            // 
            this.BaseCompanionGroup.Margin = new System.Windows.Forms.Padding(4);
            // 
            // BaseCompanionGroup.Panel
            // 
            this.BaseCompanionGroup.Panel.Controls.Add(this.ErrorLabel);
            this.BaseCompanionGroup.Panel.Controls.Add(this.kryptonPanel1);
            this.BaseCompanionGroup.Panel.Controls.Add(this.kryptonMessagePanel);
            this.BaseCompanionGroup.Size = new System.Drawing.Size(0, 0);
            this.BaseCompanionGroup.StateNormal.Back.Color1 = System.Drawing.Color.White;
            this.BaseCompanionGroup.StateNormal.Back.Color2 = System.Drawing.Color.White;
            this.BaseCompanionGroup.StateNormal.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.TopBottomLeftRight;
            this.BaseCompanionGroup.StateNormal.Border.Rounding = 7;
            this.BaseCompanionGroup.StateNormal.Border.Width = 3;
            // 
            // BaseControlHeader
            // 
            this.BaseControlHeader.Margin = new System.Windows.Forms.Padding(4);
            this.BaseControlHeader.Size = new System.Drawing.Size(0, 35);
            this.BaseControlHeader.StateNormal.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.TopBottomLeftRight;
            this.BaseControlHeader.StateNormal.Border.Rounding = 7;
            this.BaseControlHeader.StateNormal.Border.Width = 1;
            this.BaseControlHeader.Values.Description = "Do not disconnect";
            this.BaseControlHeader.Values.Heading = Strings.SoftwareRegisteration_Heading;
            // 
            // btnNo
            // 
            this.btnNo.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnNo.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnNo.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.TopBottomLeftRight;
            this.btnNo.StateCommon.Border.Rounding = 7;
            this.btnNo.StateCommon.Border.Width = 3;
            this.btnNo.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnNo.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNo.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnNo.TabIndex = 4;
            this.btnNo.Values.Text = "No";
            // 
            // btnYes
            // 
            this.btnYes.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnYes.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnYes.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.TopBottomLeftRight;
            this.btnYes.StateCommon.Border.Rounding = 7;
            this.btnYes.StateCommon.Border.Width = 3;
            this.btnYes.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnYes.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnYes.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnYes.TabIndex = 3;
            this.btnYes.Values.Text = "Yes";
            // 
            // btnCancel
            // 
            this.btnCancel.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnCancel.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnCancel.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.TopBottomLeftRight;
            this.btnCancel.StateCommon.Border.Rounding = 7;
            this.btnCancel.StateCommon.Border.Width = 3;
            this.btnCancel.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnCancel.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Values.Text = "Cancel";
            // 
            // btnCreateUserAccount
            // 
            this.btnCreateUserAccount.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnCreateUserAccount.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnCreateUserAccount.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.TopBottomLeftRight;
            this.btnCreateUserAccount.StateCommon.Border.Rounding = 7;
            this.btnCreateUserAccount.StateCommon.Border.Width = 3;
            this.btnCreateUserAccount.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnCreateUserAccount.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreateUserAccount.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnCreateUserAccount.TabIndex = 7;
            this.btnCreateUserAccount.Values.Text = "Create my User Account";
            // 
            // btnLogin
            // 
            this.btnLogin.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnLogin.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnLogin.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.TopBottomLeftRight;
            this.btnLogin.StateCommon.Border.Rounding = 7;
            this.btnLogin.StateCommon.Border.Width = 3;
            this.btnLogin.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnLogin.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogin.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnLogin.TabIndex = 6;
            this.btnLogin.Values.Text = "Login";
            // 
            // registerApplicationTask
            // 
            this.registerApplicationTask.DoWork += new System.ComponentModel.DoWorkEventHandler(this.registerApplicationTask_DoWork);
            this.registerApplicationTask.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.registerApplicationTask_RunWorkerCompleted);
            // 
            // ErrorLabel
            // 
            this.ErrorLabel.Location = new System.Drawing.Point(42, 499);
            this.ErrorLabel.Name = "ErrorLabel";
            this.ErrorLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.ErrorLabel.Size = new System.Drawing.Size(61, 23);
            this.ErrorLabel.StateNormal.ShortText.Color1 = System.Drawing.Color.Red;
            this.ErrorLabel.StateNormal.ShortText.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ErrorLabel.TabIndex = 70;
            this.ErrorLabel.Values.Text = "Error";
            this.ErrorLabel.Visible = false;
            // 
            // installAppsTask
            // 
            this.installAppsTask.WorkerSupportsCancellation = true;
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.AutoScroll = true;
            this.kryptonPanel1.Controls.Add(this.pictureBox1);
            this.kryptonPanel1.Controls.Add(this.kryptonLabelLocateCase);
            this.kryptonPanel1.Controls.Add(this.pictureBox2);
            this.kryptonPanel1.Controls.Add(this.kryptonLabelLocateSticker);
            this.kryptonPanel1.Controls.Add(this.TextBoxPKey1);
            this.kryptonPanel1.Controls.Add(this.TextBoxPKey2);
            this.kryptonPanel1.Controls.Add(this.TextBoxPKey3);
            this.kryptonPanel1.Controls.Add(this.kryptonLabelProductKey);
            this.kryptonPanel1.Location = new System.Drawing.Point(3, 42);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.kryptonPanel1.Size = new System.Drawing.Size(989, 411);
            this.kryptonPanel1.StateCommon.Color1 = System.Drawing.Color.White;
            this.kryptonPanel1.StateCommon.Color2 = System.Drawing.Color.White;
            this.kryptonPanel1.TabIndex = 71;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(664, 15);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(281, 174);
            this.pictureBox1.TabIndex = 73;
            this.pictureBox1.TabStop = false;
            // 
            // kryptonLabelLocateCase
            // 
            this.kryptonLabelLocateCase.Location = new System.Drawing.Point(24, 62);
            this.kryptonLabelLocateCase.Name = "kryptonLabelLocateCase";
            this.kryptonLabelLocateCase.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonLabelLocateCase.Size = new System.Drawing.Size(576, 23);
            this.kryptonLabelLocateCase.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabelLocateCase.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabelLocateCase.TabIndex = 75;
            this.kryptonLabelLocateCase.Values.Text = Strings.SoftwareRegisteration_LocateCDCaseLabelText;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(664, 195);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(281, 195);
            this.pictureBox2.TabIndex = 74;
            this.pictureBox2.TabStop = false;
            // 
            // kryptonLabelLocateSticker
            // 
            this.kryptonLabelLocateSticker.Location = new System.Drawing.Point(24, 195);
            this.kryptonLabelLocateSticker.Name = "kryptonLabelLocateSticker";
            this.kryptonLabelLocateSticker.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonLabelLocateSticker.Size = new System.Drawing.Size(419, 23);
            this.kryptonLabelLocateSticker.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabelLocateSticker.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabelLocateSticker.TabIndex = 76;
            this.kryptonLabelLocateSticker.Values.Text = Strings.SoftwareRegisteration_OpenCDCaseLabelText;
            // 
            // TextBoxPKey1
            // 
            this.TextBoxPKey1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextBoxPKey1.Location = new System.Drawing.Point(202, 364);
            this.TextBoxPKey1.MaxLength = 4;
            this.TextBoxPKey1.Name = "TextBoxPKey1";
            this.TextBoxPKey1.Size = new System.Drawing.Size(129, 32);
            this.TextBoxPKey1.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.TopBottomLeftRight;
            this.TextBoxPKey1.StateCommon.Border.Rounding = 7;
            this.TextBoxPKey1.StateCommon.Border.Width = 3;
            this.TextBoxPKey1.StateCommon.Content.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBoxPKey1.TabIndex = 0;
            this.TextBoxPKey1.TextChanged += new System.EventHandler(this.TextBoxPKey1_TextChanged);
            this.TextBoxPKey1.Enter += new System.EventHandler(this.TextBox_OnFocus);
            // 
            // TextBoxPKey2
            // 
            this.TextBoxPKey2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextBoxPKey2.Location = new System.Drawing.Point(338, 364);
            this.TextBoxPKey2.MaxLength = 5;
            this.TextBoxPKey2.Name = "TextBoxPKey2";
            this.TextBoxPKey2.Size = new System.Drawing.Size(161, 32);
            this.TextBoxPKey2.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.TopBottomLeftRight;
            this.TextBoxPKey2.StateCommon.Border.Rounding = 7;
            this.TextBoxPKey2.StateCommon.Border.Width = 3;
            this.TextBoxPKey2.StateCommon.Content.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBoxPKey2.TabIndex = 1;
            this.TextBoxPKey2.TextChanged += new System.EventHandler(this.TextBoxPKey1_TextChanged);
            this.TextBoxPKey2.Enter += new System.EventHandler(this.TextBox_OnFocus);
            // 
            // TextBoxPKey3
            // 
            this.TextBoxPKey3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextBoxPKey3.Location = new System.Drawing.Point(509, 364);
            this.TextBoxPKey3.MaxLength = 4;
            this.TextBoxPKey3.Name = "TextBoxPKey3";
            this.TextBoxPKey3.Size = new System.Drawing.Size(129, 32);
            this.TextBoxPKey3.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.TopBottomLeftRight;
            this.TextBoxPKey3.StateCommon.Border.Rounding = 7;
            this.TextBoxPKey3.StateCommon.Border.Width = 3;
            this.TextBoxPKey3.StateCommon.Content.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBoxPKey3.TabIndex = 2;
            this.TextBoxPKey3.TextChanged += new System.EventHandler(this.TextBoxPKey1_TextChanged);
            this.TextBoxPKey3.Enter += new System.EventHandler(this.TextBox_OnFocus);
            // 
            // kryptonLabelProductKey
            // 
            this.kryptonLabelProductKey.Location = new System.Drawing.Point(24, 367);
            this.kryptonLabelProductKey.Name = "kryptonLabelProductKey";
            this.kryptonLabelProductKey.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonLabelProductKey.Size = new System.Drawing.Size(175, 23);
            this.kryptonLabelProductKey.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabelProductKey.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabelProductKey.TabIndex = 77;
            this.kryptonLabelProductKey.Values.Text = Strings.SoftwareRegisteration_EnterProductKeyLabelText;
            // 
            // kryptonMessagePanel
            // 
            this.kryptonMessagePanel.Controls.Add(this.webBrowser1);
            this.kryptonMessagePanel.Location = new System.Drawing.Point(1051, 131);
            this.kryptonMessagePanel.Name = "kryptonMessagePanel";
            this.kryptonMessagePanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.kryptonMessagePanel.Size = new System.Drawing.Size(391, 207);
            this.kryptonMessagePanel.StateCommon.Color1 = System.Drawing.Color.White;
            this.kryptonMessagePanel.StateCommon.Color2 = System.Drawing.Color.White;
            this.kryptonMessagePanel.TabIndex = 72;
            this.kryptonMessagePanel.Visible = false;
            // 
            // webBrowser1
            // 
            this.webBrowser1.AllowWebBrowserDrop = false;
            this.webBrowser1.Location = new System.Drawing.Point(3, 18);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new System.Drawing.Size(388, 169);
            this.webBrowser1.TabIndex = 0;
            // 
            // OnlineSoftwareRegistration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Heading = Strings.SoftwareRegisteration_Heading;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "OnlineSoftwareRegistration";
            this.Size = new System.Drawing.Size(0, 0);
            this.Resize += new System.EventHandler(this.OnlineSoftwareRegistration_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.BaseCompanionGroup.Panel)).EndInit();
            this.BaseCompanionGroup.Panel.ResumeLayout(false);
            this.BaseCompanionGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BaseCompanionGroup)).EndInit();
            this.BaseCompanionGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonMessagePanel)).EndInit();
            this.kryptonMessagePanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }


    
}
