/*
 * Runs one screen that swaps between three panels inside the base group: product key entry, a
 * centred result message, and connection info. The Yes button acts on whichever panel or ScreenId
 * is current. On the key entry panel it copies the entered key to the device and web client, then
 * starts the connected use case. On a generic error it disconnects and returns to key entry. On a
 * failure result it hands off to the base handler. Every public method that touches controls first
 * marshals onto the UI thread through Invoke. Layout is kept centred by shared arithmetic in the
 * resize handler.
 */
namespace Dorvodor.Companion.Gui
{
    using System;
    using System.Windows.Forms;
    using ComponentFactory.Krypton.Toolkit;
    using Dorvodor.Companion.Controls;
    using Dorvodor.Companion.Gui.Properties;


    public partial class MainFormBaseScreen : BaseCompanionControl
    {
        /// <summary>
        /// Last key reported by productKeyControl; only its length is checked here, to enable or
        /// disable Yes.
        /// </summary>
        private string productKey;

        /// <summary>
        /// Constructor
        /// </summary>
        public MainFormBaseScreen()
            : base(ScreenID.SCREEN_MAINFORM_BASE)
        {
            // Must run first, because every panel and label field is null until the designer code
            // creates it.
            InitializeComponent();
            CanWindowBeDisposed = false;
            // Filling the group lets the connect info panel cover the other panels whenever it is
            // shown.
            kryptonPanelConnectInfo.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Show or hide the connection information panel
        /// </summary>
        public bool ShowConnectInfo
        {
            get
            {
                return kryptonPanelConnectInfo.Visible;
            }
            set
            {
                // Showing the connect info panel hides the key entry and result panels first;
                // hiding it does not bring them back.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        if (value == true)
                        {
                            DeviceProductKeyPanel.Visible = false;
                            kryptonResultPanel.Visible = false;
                        }
                        kryptonPanelConnectInfo.Visible = value;
                    }));
                }
                else
                {
                    if (value == true)
                    {
                        DeviceProductKeyPanel.Visible = false;
                        kryptonResultPanel.Visible = false;
                    }
                    kryptonPanelConnectInfo.Visible = value;
                }
            }
        }

        /// <summary>
        /// Overide the Yes button Click event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void btnYes_Click(object sender, EventArgs e)
        {
            // Responses on the device product key entry screen
            if (DeviceProductKeyPanel.Visible)
            {
                // This branch handles Yes on the key entry panel: reset to the base screen and
                // hide the entry UI before starting the connection.
                this.ScreenId = ScreenID.SCREEN_MAINFORM_BASE;
                this.btnYes.Visible = false;
                this.EnableSeparatorLine = false;
                DeviceProductKeyPanel.Visible = false;

                // The key is copied to the device and web client before InitiateIQConnectedUseCase
                // so that call already sees it; the return keeps control from falling through to
                // ShowDeviceProductKeyEntryScreen.
                Program.MainForm.iQDevice.ProductKey = productKeyControl.ProductKey;
                Program.IQWebClient.ProductKey = productKeyControl.ProductKey;
                Program.MainForm.StoreProductKeyOnDevice = true;
                Program.MainForm.InitiateIQConnectedUseCase();
                return;
            }

            // After disconnecting, ScreenId becomes SCREEN_MAINFORM_BASE, so the failure check
            // below is false and execution reaches ShowDeviceProductKeyEntryScreen.
            if (this.ScreenId == ScreenID.SCREEN_MAINBASEFORM_GENERIC_ERROR_SCREEN)
            {
                Program.MainForm.iQDevice.DisconnectServer();
                this.ScreenId = ScreenID.SCREEN_MAINFORM_BASE;
            }

            if (this.ScreenId == ScreenID.SCREEN_RESULT_FAILURE)
            {
                // The base handler is passed null sender and args, and ScreenId is reset only
                // after it returns.
                base.btnYes_Click(null, null);
                this.ScreenId = ScreenID.SCREEN_MAINFORM_BASE;
                return;
            }

            // Any other screen id, including the plain base screen, leads to key entry.
            ShowDeviceProductKeyEntryScreen();
        }

        /// <summary>
        /// Overide the Cancel button Click event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void btnCancel_Click(object sender, EventArgs e)
        {
            this.btnYes.Visible = false;
            this.btnCancel.Visible = false;
            this.EnableSeparatorLine = false;
            DeviceProductKeyPanel.Visible = false;
            // Clearing Authenticated comes before UpdateStatusBar so the status bar shows the
            // cancelled state; ScreenId is reset only after the base handler has run.
            Program.MainForm.iQDevice.Authenticated = false;
            Program.MainForm.UpdateStatusBar();
            base.btnCancel_Click(sender, e);
            this.ScreenId = ScreenID.SCREEN_MAINFORM_BASE;
        }

        /// <summary>
        /// Show busy window
        /// </summary>
        public override void ShowBusyWindow()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    // Calls itself again on the UI thread, where InvokeRequired is false and the
                    // else branch runs.
                    ShowBusyWindow();
                }));
            }
            else
            {
                // Both content panels are hidden so that only the busy window shows.
                DeviceProductKeyPanel.Visible = false;
                kryptonResultPanel.Visible = false;
                this.EnableSeparatorLine = false;

                base.ShowBusyWindow();
            }
        }

        /// <summary>
        /// Hide busy screen
        /// </summary>
        public override void HideBusyWindow()
        {
            base.HideBusyWindow();
        }

        /// <summary>
        /// Raised by the product key controler when the value of the entered key changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void productKeyControl_ProductKeyChanged(object sender, EventArgs e)
        {
            // Yes is enabled only at exactly 13 characters, and Focus moves the user straight to
            // it; at 12 or 14 characters Yes is disabled.
            const int ProductKeyNumberOfCharaters = 13;
            this.productKey = ((ProductKeyChangedEventArgs)e).ProductKey;
            if (this.productKey.Length == ProductKeyNumberOfCharaters)
            {
                // This must be the per device product key
                btnYes.Enabled = true;
                btnYes.Focus();
            }
            else
            {
                btnYes.Enabled = false;
            }
        }

        /// <summary>
        /// When the control resizes, centre the controls
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainFormBaseScreen_Resize(object sender, EventArgs e)
        {
            // Center the product key entry
            this.productKeyControl.Top = (this.UserWindowHeight - this.productKeyControl.Height) / 2;
            // Centres horizontally, e.g. Width 600 and control width 400 give Left = (600 - 400) /
            // 2 = 100. Vertical centring uses UserWindowHeight, not the full Height.
            this.productKeyControl.Left = ((this.Width - productKeyControl.Width) / 2);

            // The label is centred by its measured text width. Vertically it uses UserWindowHeight
            // when Yes is shown and the full Height otherwise, the same choice ShowResult makes.
            if (this.kryptonResultPanel.Visible)
            {
                int leftPos;
                int width = GetTextWidth(kryptonResultLabel.Text, kryptonResultLabel.StateCommon.ShortText.Font);
                leftPos = (this.Width - width) / 2;

                this.kryptonResultLabel.Left = leftPos;

                if (btnYes.Visible)
                {
                    this.kryptonResultLabel.Top = (UserWindowHeight - this.kryptonResultLabel.Height) / 2;
                }
                else
                {
                    this.kryptonResultLabel.Top = (this.Height - this.kryptonResultLabel.Height) / 2;
                }
            }
        }

        /// <summary>
        /// Visibility change of the product key panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeviceProductKeyPanel_VisibleChanged(object sender, EventArgs e)
        {
            // Reuses the resize arithmetic so the key control is recentred whenever the panel
            // appears or disappears.
            MainFormBaseScreen_Resize(sender, e);

            // Focus on the product key control if there is a key product entry screen
            if (DeviceProductKeyPanel.Visible)
            {
                this.productKeyControl.Focus();
            }
        }

        /// <summary>
        /// Set a message in the area below the main header
        /// </summary>
        /// <param name="msg"></param>
        public void SetResultMessage(string msg)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    SetResultMessage(msg);
                }));
                return;
            }
            // Recentres only if the text fits with a 30-pixel margin, e.g. panel 500 and text 400
            // (< 470) give Left 50. Text 480 wide leaves Left unchanged.
            int width = GetTextWidth(msg, this.kryptonResultLabel.StateCommon.ShortText.Font);
            if (width < (kryptonResultPanel.Width - 30))
            {
                this.kryptonResultLabel.Left = (kryptonResultPanel.Width - width) / 2;
            }
            // The text is set after positioning, so Left is computed from the new message's width.
            this.kryptonResultLabel.Text = msg;

        }

        /// <summary>
        /// Set the main heading for this screen
        /// </summary>
        /// <param name="msg"></param>
        public void SetHeading(string msg)
        {
            if (this.InvokeRequired)
            {
                // The return after Invoke stops the assignment from also running on the calling
                // thread.
                this.Invoke(new MethodInvoker(delegate()
                {
                    SetHeading(msg);
                }));
                return;
            }
            Heading = msg;
        }

        /// <summary>
        /// Set the heading description for this screen
        /// </summary>
        /// <param name="msg"></param>
        public void SetHeadingDescription(string msg)
        {
            if (this.InvokeRequired)
            {
                // Same marshal-then-return pattern as SetHeading.
                this.Invoke(new MethodInvoker(delegate()
                {
                    SetHeadingDescription(msg);
                }));
                return;
            }
            HeadingDescription = msg;
        }

        /// <summary>
        /// Show the result panel, optionally with the action button
        /// </summary>
        /// <param name="bShowActionButton"></param>
        public void ShowResult(bool bShowActionButton)
        {
            // Called before the thread check, so it runs on the caller's thread.
            HideBusyWindow();

            // force us onto the GUI thread if we aren't already
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    ShowResult(bShowActionButton);
                }));
                return;
            }

            // Width is measured from the label's current text, so SetResultMessage must be called
            // before this, as UpdateIQCompanionScreen does.
            int width = GetTextWidth(this.kryptonResultLabel.Text, this.kryptonResultLabel.StateCommon.ShortText.Font);

            DeviceProductKeyPanel.Visible = false;
            kryptonResultPanel.Dock = DockStyle.Fill;
            this.kryptonResultLabel.Left = (this.Width - width) / 2;
            btnCancel.Visible = false;

 
            // With the action button, the label is centred within UserWindowHeight and the
            // separator line is drawn. Without it, the label is centred within the whole control
            // height.
            if (bShowActionButton)
            {
                this.kryptonResultLabel.Top = (UserWindowHeight - this.kryptonResultLabel.Height) / 2;
                btnYes.Visible = true;
                this.EnableSeparatorLine = true;
            }
            else
            {
                this.kryptonResultLabel.Top = (this.Height - this.kryptonResultLabel.Height) / 2;
                btnYes.Visible = false;
                this.EnableSeparatorLine = false;
            }

            // Called after Yes visibility is decided, so the button setup sees the final state.
            ConfigureScreenButton();

            if (!this.ShowConnectInfo)
            {
                kryptonPanelConnectInfo.Visible = false;
            }

            // Made visible last, after docking and positioning are done.
            kryptonResultPanel.Visible = true;
        }

        /// <summary>
        /// Show the screen offering to update the application
        /// </summary>
        public void UpdateIQCompanionScreen()
        {
            // Heading and message are set before ShowResult, which measures the label text to
            // centre it.
            SetHeading(Strings.String_UpdateIQCompanion_Caption);
            this.SetResultMessage(Strings.String_UpdateIQCompanion);
            this.ScreenId = ScreenID.SCREEN_UPDATE_IQCOMPANION;
            this.btnCancel.Visible = true;
            this.BaseControlHeader.Values.Image = Resources.Question24;
            // Hides the connect info panel before ShowResult(true) shows the result panel with its
            // Yes button.
            this.ShowConnectInfo = false;
            this.ShowResult(true);
        }

        /// <summary>
        /// Show the device product key entry screen
        /// </summary>
        public void ShowDeviceProductKeyEntryScreen()
        {
            //Display device product key entry dialog
            HideBusyWindow();

            // Setting this screen id makes the next Yes click take the key entry branch of
            // btnYes_Click.
            this.ScreenId = ScreenID.SCREEN_STATUS_DEVICE_PRODUCT_KEY_ENTRY;
            Heading = Strings.IQDeviceConnectTaskStatus_EnterDeviceKeyHeading;
            this.BaseControlHeader.Values.Image = Resources.Lock;
            ConfigureScreenButton();
            DeviceProductKeyPanel.Dock = DockStyle.Fill;

            // Pre-fills the entry control with the key already held by the device.
            productKeyControl.ProductKey = Program.MainForm.iQDevice.ProductKey;

            kryptonResultPanel.Visible = false;
            kryptonPanelConnectInfo.Visible = false;
            // Making the panel visible raises VisibleChanged, which recentres the key control and
            // focuses it.
            DeviceProductKeyPanel.Visible = true;
            this.EnableSeparatorLine = true;
            this.ShowConnectInfo = false;

            // Yes is disabled for a null or too-short key; otherwise Enabled is left unchanged
            // here, and ProductKeyChanged adjusts it as the user types.
            if ((productKeyControl.ProductKey == null) || (productKeyControl.ProductKey.Length < 13))
            {
                this.btnYes.Enabled = false;
            }
        }
    }
}
