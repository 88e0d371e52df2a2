/*
 * Second page of the main screen: a grid of three columns by two rows of large buttons, each of
 * whose clicks is passed to the base control's UserButtonClicked as a UserClickedEventArgs holding
 * a button type and a screen id. The constructor and the Resize handler place the grid with the
 * same gap formula. Showing, DeviceConnected and DeviceDisconnected enable or disable every button
 * except Previous Page, depending on whether Program.MainForm.iQDevice is connected and on its
 * owner user id. Tooltips are set on each Showing, after the enabled state.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Dorvodor.Companion.Controls;
using Dorvodor.Iqws;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace Dorvodor.Companion.Gui
{
    public partial class MainScreenPage2 : BaseCompanionControl
    {
        /// <summary>
        /// Gaps between button columns and between button rows, in pixels, shared by the
        /// constructor and the Resize handler.
        /// </summary>
        private int interbuttonwidth;
        private int interButtonHeight;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="MainScreenPage2"/> class.
        /// </summary>
        public MainScreenPage2() : base(ScreenID.SCREEN_MAIN_SCREEN_PAGE2)
        {
            InitializeComponent();

            // Three columns leave four gaps and two rows leave three. With the designer sizes
            // 1458x789 and 244x156 buttons, this gives (1458-732)/4 = 181 and (789-312)/3 = 159,
            // with integer division dropping the remainder.
            interbuttonwidth = (this.Width - (btnTransferReports.Width * 3)) / 4;
            interButtonHeight = (this.Height - (btnTransferReports.Height * 2)) / 3;

            // Each column shares one Left value: the top row holds transfer reports, uninstall and
            // user account, and the bottom row holds owner info, register and previous page.
            btnTransferReports.Left = btnOwnerInfo.Left = interbuttonwidth;
            btnUninstall.Left = btnRegisteriQ.Left = btnTransferReports.Left + btnTransferReports.Width + interbuttonwidth;
            btnUserAccount.Left = btnPreviousPage.Left = btnUninstall.Left + btnUninstall.Width + interbuttonwidth;
            btnTransferReports.Top = btnUninstall.Top = btnUserAccount.Top = interButtonHeight;
            btnOwnerInfo.Top = btnRegisteriQ.Top = btnPreviousPage.Top = interButtonHeight * 2 + btnTransferReports.Height;


            // These captions from the Strings resources replace the designer text.
            btnTransferReports.Values.Text = Strings.MainScreen2Control_TransferReports_CaptionText;
            btnUninstall.Values.Text = Strings.MainScreen2Control_UninstallApplications_CaptionText;
            btnUserAccount.Values.Text = Strings.MainScreen2Control_ManageUserAccount_CaptionText;
            btnOwnerInfo.Values.Text = Strings.MainScreen2Control_SetOwnerInfo_CaptionText;
            btnRegisteriQ.Values.Text = Strings.MainScreen2Control_RegisterYourIQ_CaptionText;
            btnPreviousPage.Values.Text = Strings.MainScreen2Control_PreviousPage_CaptionText;
            // The designer leaves five buttons disabled. They are only enabled here if a device is
            // already connected. Showing later refines this state.
            if (Program.MainForm.iQDevice.Connected)
            {
                btnTransferReports.Enabled = true;
                btnUninstall.Enabled = true;
                btnUserAccount.Enabled = true;
                btnOwnerInfo.Enabled = true;
                btnRegisteriQ.Enabled = true;
            }

            // Building this page resets the wizard status to none.
            Program.RegisterWizardStatus = ActiveWizards.WizardNone;
        }        
        #endregion

        #region Methods

        /// <summary>
        /// Tooltip texts come from Strings. They are read on every Showing, so the register tooltip
        /// follows the current owner user id.
        /// </summary>
        private void SetToolTips()
        {
            toolTipbtnTransferReports.SetToolTip(btnTransferReports, Strings.MainScreen2Control_TransferReports_CaptionExtraText);
            toolTipbtnUninstall.SetToolTip(btnUninstall, Strings.MainScreen2Control_UninstallApplications_CaptionExtraText);
            toolTipbtnManageUser.SetToolTip(btnUserAccount, Strings.MainScreen2Control_ManageUserAccount_CaptionExtraText);
            toolTipSetOwner.SetToolTip(btnOwnerInfo, Strings.MainScreen2Control_SetOwnerInfo_CaptionExtraText);
            toolTipbtnRegisterIQ.SetToolTip(btnRegisteriQ, Strings.MainScreen2Control_RegisterYourIQ_CaptionExtraText);
            if (Program.MainForm.iQDevice.OwnerUserID.Length > 0) 
            {
                // A non-empty owner id replaces the generic register hint with a message formatted
                // with that id.
                toolTipbtnRegisterIQ.SetToolTip(btnRegisteriQ, String.Format(Strings.String_IQDeviceRegistered, Program.MainForm.iQDevice.OwnerUserID));
            }
            toolTipPreviousPage.SetToolTip(btnPreviousPage, Strings.MainScreen2Control_PreviousPage_CaptionExtraText);
        }


        #endregion

        #region Events

        private void btnPreviousPage_Click(object sender, EventArgs e)
        {
            UserButtonClicked(new UserClickedEventArgs(ButtonType.BUTTON_TYPE_MAIN_SCREEN_PREVIOUS_PAGE, ScreenId));
        }
        private void btnRegisteriQ_Click(object sender, EventArgs e)
        {
            UserButtonClicked(new UserClickedEventArgs(ButtonType.BUTTON_TYPE_MAIN_SCREEN_REGISTER_IQ, ScreenId));
        }
        private void btnUserAccount_Click(object sender, EventArgs e)
        {
            UserButtonClicked(new UserClickedEventArgs(ButtonType.BUTTON_TYPE_MAIN_SCREEN_MANAGE_USER, ScreenId));
        }
        private void btnTransferReports_Click(object sender, EventArgs e)
        {
            UserButtonClicked(new UserClickedEventArgs(ButtonType.BUTTON_TYPE_MAIN_SCREEN_TRANSFER_REPORTS, ScreenID.SCREEN_MAIN_SCREEN_PAGE2));
        }
        private void btnUninstall_Click(object sender, EventArgs e)
        {
            UserButtonClicked(new UserClickedEventArgs(ButtonType.BUTTON_TYPE_MAIN_SCREEN_UNINSTALL, ScreenID.SCREEN_MAIN_SCREEN_PAGE2));
        }
        private void btnOwnerInfo_Click(object sender, EventArgs e)
        {
            UserButtonClicked(new UserClickedEventArgs(ButtonType.BUTTON_TYPE_MAIN_SCREEN_SET_OWNER_INFO, ScreenID.SCREEN_MAIN_SCREEN_PAGE2));
        }
        
        /// <summary>
        /// Called when the screen is shown.
        /// </summary>
        public override void Showing()
        {
            // The enabled state is refreshed each time the page is shown, so connection changes
            // made while another screen was active are picked up.
            if (Program.MainForm.iQDevice.Connected)
            {
                EnableButtons();                
            }
            else
            {
                DisableButtons();
            }

            // Runs before base.Showing, so the tooltips are in place when the base class finishes
            // showing the page.
            SetToolTips();

            base.Showing();
        }

        private void MainScreenPage2_Resize(object sender, EventArgs e)
        {
            // Every button gets a quarter of the group's width, but its height stays the same. For
            // a width of 1458 each button is 364 wide, and the column gap is (1458-1092)/4 = 91.
            btnTransferReports.Width = btnUninstall.Width = btnUserAccount.Width = btnOwnerInfo.Width = btnRegisteriQ.Width = btnPreviousPage.Width = (int)(BaseCompanionGroup.Width * 0.25);

            interbuttonwidth = (this.Width - (btnTransferReports.Width * 3)) / 4;
            interButtonHeight = (this.Height - (btnTransferReports.Height * 2)) / 3;

            btnTransferReports.Left = btnOwnerInfo.Left = interbuttonwidth;
            btnUninstall.Left = btnRegisteriQ.Left = btnTransferReports.Left + btnTransferReports.Width + interbuttonwidth;
            btnUserAccount.Left = btnPreviousPage.Left = btnUninstall.Left + btnUninstall.Width + interbuttonwidth;
            btnTransferReports.Top = btnUninstall.Top = btnUserAccount.Top = interButtonHeight;
            btnOwnerInfo.Top = btnRegisteriQ.Top = btnPreviousPage.Top = interButtonHeight * 2 + btnTransferReports.Height;
        }

        private void EnableButtons()
        {
            InternetConnectionState Cs = Program.InternetConnectionStateFlag;
            if ((!InternetConnection.isConnectedUsingLAN(Cs)) && (!InternetConnection.isConnectedUsingModem(Cs)))
            {
            }

             // Transfer, uninstall and owner info are always enabled on a connected device. The
             // false values set for user account and register are replaced by the checks below.
             btnTransferReports.Enabled = true;
            btnUninstall.Enabled = true;
            btnOwnerInfo.Enabled = true;
            btnUserAccount.Enabled = false;
            btnRegisteriQ.Enabled = false;

            btnUserAccount.Enabled = true;
            // With no owner id, user account stays disabled, and register is enabled only when the
            // device reports Authenticated. With an owner id, user account is enabled and register
            // stays disabled.
            if (Program.MainForm.iQDevice.OwnerUserID.Length == 0)
            {
                if (Program.MainForm.iQDevice.Authenticated)
                {
                    btnRegisteriQ.Enabled = true;
                }
                btnUserAccount.Enabled = false;
            }

            
        }
        /// <summary>
        /// Previous Page is never disabled, so the user can always go back to the first page.
        /// </summary>
        private void DisableButtons()
        {
            btnTransferReports.Enabled = false;
            btnUninstall.Enabled = false;
            btnUserAccount.Enabled = false;
            btnOwnerInfo.Enabled = false;
            btnRegisteriQ.Enabled = false;
        }

        /// <summary>
        /// Buttons are updated before the base class handles the connection.
        /// </summary>
        public override void DeviceConnected()
        {
            EnableButtons();
             base.DeviceConnected();
        }

        public override void DeviceDisconnected()
        {
            DisableButtons();
            base.DeviceDisconnected();
        }
        #endregion

    }
}
