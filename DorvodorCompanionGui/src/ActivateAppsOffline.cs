/*
 * Lists the iQ device's installed applications that are not yet activated, so the user can pick
 * one to activate offline. Each time the screen appears, Showing rebuilds the list, skipping
 * activated entries and those with module id 1048. It then either binds the list box or shows a
 * notice when nothing is left. Selecting an entry stores it on the main form's device as the
 * application to activate offline and enables Yes. Resize places the list box under the HTML
 * instructions.
 */
using System;
using System.Collections;
using Dorvodor.Companion.iQDevice;

namespace Dorvodor.Companion.Gui
{
    public class ActivateAppsOffline : BaseCompanionControl
    {
        /// <summary>
        /// Data source of the list box, holding InstalledAppListItem wrappers; Showing clears and
        /// refills this same instance rather than replacing it.
        /// </summary>
        private ArrayList AppListItemsList;

        public ActivateAppsOffline()
            : base(ScreenID.SCREEN_REGISTER_APPLICATION_SOFTWARE_OFFLINE)
        {
            InitializeComponent();

            AppListItemsList = new ArrayList();

            kryptonPanelInstalledApps.Width = BaseCompanionGroup.Panel.Width;
            kryptonPanelInstalledApps.Top = BaseCompanionGroup.Panel.Top;
            kryptonPanelInstalledApps.Left = BaseCompanionGroup.Panel.Left;
            kryptonPanelInstalledApps.Height = UserWindowHeight;

            kryptonInstalledAppsListBox.Parent = kryptonPanelInstalledApps;

            Heading = Strings.String_InstalledSoftwareonIQLabel;

            // No data source is bound yet at construction, so Yes starts disabled until a
            // selection enables it.
            if (kryptonInstalledAppsListBox.SelectedValue == null)
                btnYes.Enabled = false;
            else
                btnYes.Enabled = true;

            String installInstructions = String.Format(Strings.String_ClickOnInstallBtnToInstallNewApp, "<strong> " + btnNo.Text + " </strong>");
            // The button's own caption, in bold tags, goes into the localized format string, so
            // the instruction names the button as it appears on screen.
            String activateInstructions = String.Format(Strings.String_ClickOnRegisterBtnToActivateApp, "<strong> " + btnYes.Text + " </strong>");
            webBrowser1.DocumentText = "<p><font size=\"3\" face=\"Verdana\" color=#000000> " + activateInstructions + " </font></p>";
            kryptonLabelNoAppsToRegister.Text = Strings.String_NoApplicationInstalled;
            kryptonPanelInstalledApps.Dock = System.Windows.Forms.DockStyle.Fill;
			BaseControlHeader.Values.Image = Properties.Resources.register24;

            // Showing sets the heading again each time, depending on whether anything is left to
            // activate.
            Heading = Strings.String_AllApplicationExpiredMsg_Caption;

        }


        /// <summary>
        /// With the designer's panel width of 1160 and list left of 26, the list box gets 1160 - 52
        /// = 1108, an equal margin on both sides; the browser is then matched to that width.
        /// </summary>
        private void ActivateAppsOffline_Resize(object sender, EventArgs e)
        {
            kryptonInstalledAppsListBox.Top = webBrowser1.Top + webBrowser1.Height + 10;
            kryptonInstalledAppsListBox.Width = kryptonPanelInstalledApps.Width - kryptonInstalledAppsListBox.Left * 2;
            // Fills down to the user window height, leaving a 10-pixel gap below the list as above
            // it.
            kryptonInstalledAppsListBox.Height = UserWindowHeight - kryptonInstalledAppsListBox.Top - 10;

            // The notice sits one label-height above the vertical middle and is centered
            // horizontally in the control.
            kryptonLabelNoAppsToRegister.Top = UserWindowHeight / 2 - kryptonLabelNoAppsToRegister.Height;
            kryptonLabelNoAppsToRegister.Left = (this.Width - kryptonLabelNoAppsToRegister.Width) / 2;
            webBrowser1.Width = kryptonInstalledAppsListBox.Width;
        }

        private void kryptonInstalledAppsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a selection that is not yet activated enables Yes and becomes the device's
            // application to activate offline. An activated one, or none (an empty list), disables
            // Yes.
            iQDevice.ApplicationInformationEx selected = kryptonInstalledAppsListBox.SelectedValue as iQDevice.ApplicationInformationEx;
            if (selected != null && selected.RegistrationStatus != iQDevice.RegistrationStatus.ACTIVATED)
            {
                btnYes.Enabled = true;
                // Nothing here clears this property when Yes is disabled.
                Program.MainForm.iQDevice.ApplicationToActivateOffline = selected;
            }
            else
                btnYes.Enabled = false;
            
        }

        /// <summary>
        /// Linear search of the main form's device apps by id; the first match is written to the
        /// ref argument and gives true, otherwise the argument is left as passed and false is
        /// returned.
        /// </summary>
        bool GetInstalledApplication(int applicationId, ref iQDevice.ApplicationInformationEx applicationInfo)
        {
            foreach (ApplicationInformationEx appinfo in Program.MainForm.iQDevice.InstalledApps)
            {
                if (appinfo.ApplicationId == applicationId)
                {
                    applicationInfo = appinfo;
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Adds nothing to the base handler.
        /// </summary>
        protected override void btnYes_Click(object sender, EventArgs e)
        {
            base.btnYes_Click(sender, e);
        }

        public override void Showing()
        {
            bool validAppFlag = false;
            
            base.Showing();
            AppListItemsList.Clear();

            if (Device.InstalledApps.Count > 0)
            {
                foreach (iQDevice.ApplicationInformationEx appInfoEx in Device.InstalledApps)
                {
                    // Only items that pass this filter are listed, so a device whose apps are all
                    // activated or all module 1048 reaches the no-apps branch.
                    if (appInfoEx.ModuleId != 1048 
                        && appInfoEx.RegistrationStatus != iQDevice.RegistrationStatus.ACTIVATED)
                    {
                        AppListItemsList.Add(new InstalledAppListItem(appInfoEx));                        
                    }                                       
                }

                // DisplayMember and ValueMember are set only when there is something to show;
                // SelectedValue then yields each item's ValueObject, which the selection handler
                // casts back.
                if (AppListItemsList.Count > 0)
                {
                    validAppFlag = true;
                    kryptonInstalledAppsListBox.DisplayMember = "DisplayString";
                    kryptonInstalledAppsListBox.ValueMember = "ValueObject";
                }
            }

            // With nothing to activate, the notice replaces the list panel, the instructions and
            // the Yes button; otherwise they are shown again.
            if (validAppFlag == false)
            {
                Heading = Strings.String_NoAppToActivate;
                kryptonLabelNoAppsToRegister.Visible = true;
                kryptonPanelInstalledApps.Visible = false;
                webBrowser1.Visible = false;
                btnYes.Visible = false;
            }
            else
            {
                Heading = Strings.String_AllApplicationExpiredMsg_Caption;
                kryptonLabelNoAppsToRegister.Visible = false;
                kryptonPanelInstalledApps.Visible = true;
                webBrowser1.Visible = true;
                btnYes.Visible = true;
            }

            // Binding runs on both branches, so an empty list still clears stale entries from the
            // previous showing.
            kryptonInstalledAppsListBox.SelectionMode = System.Windows.Forms.SelectionMode.One;
            kryptonInstalledAppsListBox.DataSource = AppListItemsList;
            // The same list bound again raises no change, so the list box is told to read it again.
            ((System.Windows.Forms.CurrencyManager)kryptonInstalledAppsListBox.BindingContext[AppListItemsList]).Refresh();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonInstalledAppsListBox = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            this.kryptonPanelInstalledApps = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.kryptonLabelNoAppsToRegister = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.BaseCompanionGroup)).BeginInit();
            this.BaseCompanionGroup.Panel.SuspendLayout();
            this.BaseCompanionGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelInstalledApps)).BeginInit();
            this.kryptonPanelInstalledApps.SuspendLayout();
            this.SuspendLayout();
            // 
            // BaseCompanionGroup.Panel
            // 
            this.BaseCompanionGroup.Panel.Controls.Add(this.webBrowser1);
            this.BaseCompanionGroup.Panel.Controls.Add(this.kryptonPanelInstalledApps);
            this.BaseCompanionGroup.Panel.Controls.Add(this.kryptonLabelNoAppsToRegister);
            this.BaseCompanionGroup.Size = new System.Drawing.Size(0, 0);
            // 
            // BaseCompanionGroup
            // 
            this.BaseCompanionGroup.StateNormal.Back.Color1 = System.Drawing.Color.White;
            this.BaseCompanionGroup.StateNormal.Back.Color2 = System.Drawing.Color.White;
            this.BaseCompanionGroup.StateNormal.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.BaseCompanionGroup.StateNormal.Border.Rounding = 7;
            this.BaseCompanionGroup.StateNormal.Border.Width = 3;
            // 
            // BaseControlHeader.Header
            // 
            this.BaseControlHeader.Size = new System.Drawing.Size(0, 35);
            this.BaseControlHeader.StateNormal.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.BaseControlHeader.StateNormal.Border.Rounding = 7;
            this.BaseControlHeader.StateNormal.Border.Width = 1;
            this.BaseControlHeader.Values.Description = "Do not disconnect";
            this.BaseControlHeader.Values.Heading = "Application Software Installed on your iQ device";
            // 
            // btnNo
            // 
            this.btnNo.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnNo.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnNo.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnNo.StateCommon.Border.Rounding = 7;
            this.btnNo.StateCommon.Border.Width = 3;
            this.btnNo.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnNo.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 12F);
            this.btnNo.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnNo.Values.Text = "No";
            // 
            // btnYes
            // 
            this.btnYes.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnYes.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnYes.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnYes.StateCommon.Border.Rounding = 7;
            this.btnYes.StateCommon.Border.Width = 3;
            this.btnYes.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnYes.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 12F);
            this.btnYes.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnYes.Values.Text = "Yes";
            // 
            // btnCancel
            // 
            this.btnCancel.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnCancel.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnCancel.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnCancel.StateCommon.Border.Rounding = 7;
            this.btnCancel.StateCommon.Border.Width = 3;
            this.btnCancel.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnCancel.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 12F);
            this.btnCancel.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnCancel.Values.Text = "Cancel";
            // 
            // btnCreateUserAccount
            // 
            this.btnCreateUserAccount.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnCreateUserAccount.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnCreateUserAccount.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnCreateUserAccount.StateCommon.Border.Rounding = 7;
            this.btnCreateUserAccount.StateCommon.Border.Width = 3;
            this.btnCreateUserAccount.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnCreateUserAccount.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreateUserAccount.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnCreateUserAccount.Values.Text = "Create my User Account";
            // 
            // btnLogin
            // 
            this.btnLogin.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnLogin.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnLogin.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnLogin.StateCommon.Border.Rounding = 7;
            this.btnLogin.StateCommon.Border.Width = 3;
            this.btnLogin.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnLogin.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 12F);
            this.btnLogin.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnLogin.Values.Text = "Login";
            // 
            // kryptonInstalledAppsListBox
            // 
            this.kryptonInstalledAppsListBox.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ButtonStandalone;
            this.kryptonInstalledAppsListBox.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ButtonInputControl;
            this.kryptonInstalledAppsListBox.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.NavigatorStack;
            this.kryptonInstalledAppsListBox.Location = new System.Drawing.Point(26, 45);
            this.kryptonInstalledAppsListBox.Name = "kryptonInstalledAppsListBox";
            this.kryptonInstalledAppsListBox.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Black;
            this.kryptonInstalledAppsListBox.Size = new System.Drawing.Size(1055, 108);
            this.kryptonInstalledAppsListBox.StateActive.Back.Color1 = System.Drawing.SystemColors.HighlightText;
            this.kryptonInstalledAppsListBox.StateActive.Back.Color2 = System.Drawing.Color.AliceBlue;
            this.kryptonInstalledAppsListBox.StateActive.Border.Color1 = System.Drawing.Color.DarkSlateGray;
            this.kryptonInstalledAppsListBox.StateActive.Border.Color2 = System.Drawing.Color.SlateGray;
            this.kryptonInstalledAppsListBox.StateActive.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.kryptonInstalledAppsListBox.StateActive.Border.Rounding = 3;
            this.kryptonInstalledAppsListBox.StateActive.Border.Width = 3;
            this.kryptonInstalledAppsListBox.StateCheckedNormal.Item.Back.Color1 = System.Drawing.Color.Orange;
            this.kryptonInstalledAppsListBox.StateCheckedNormal.Item.Back.Color2 = System.Drawing.Color.Transparent;
            this.kryptonInstalledAppsListBox.StateCheckedNormal.Item.Border.Color1 = System.Drawing.Color.FromArgb(64, 64, 0);
            this.kryptonInstalledAppsListBox.StateCheckedNormal.Item.Border.Color2 = System.Drawing.Color.FromArgb(0, 64, 64);
            this.kryptonInstalledAppsListBox.StateCheckedNormal.Item.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.kryptonInstalledAppsListBox.StateCheckedNormal.Item.Border.Rounding = 4;
            this.kryptonInstalledAppsListBox.StateCheckedNormal.Item.Border.Width = 3;
            this.kryptonInstalledAppsListBox.StateCheckedNormal.Item.Content.ShortText.Color1 = System.Drawing.Color.Indigo;
            this.kryptonInstalledAppsListBox.StateCheckedNormal.Item.Content.ShortText.Color2 = System.Drawing.Color.DarkSlateBlue;
            this.kryptonInstalledAppsListBox.StateCheckedNormal.Item.Content.ShortText.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonInstalledAppsListBox.StateCheckedPressed.Item.Back.Color1 = System.Drawing.Color.Goldenrod;
            this.kryptonInstalledAppsListBox.StateCheckedPressed.Item.Back.Color2 = System.Drawing.Color.Transparent;
            this.kryptonInstalledAppsListBox.StateCheckedPressed.Item.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.kryptonInstalledAppsListBox.StateCheckedPressed.Item.Border.Rounding = 7;
            this.kryptonInstalledAppsListBox.StateCheckedPressed.Item.Border.Width = 3;
            this.kryptonInstalledAppsListBox.StateCheckedPressed.Item.Content.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonInstalledAppsListBox.StateCheckedPressed.Item.Content.ShortText.Color2 = System.Drawing.Color.Black;
            this.kryptonInstalledAppsListBox.StateCheckedPressed.Item.Content.ShortText.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonInstalledAppsListBox.StateCheckedTracking.Item.Back.Color1 = System.Drawing.Color.Goldenrod;
            this.kryptonInstalledAppsListBox.StateCheckedTracking.Item.Back.Color2 = System.Drawing.Color.Transparent;
            this.kryptonInstalledAppsListBox.StateCheckedTracking.Item.Border.Color1 = System.Drawing.Color.FromArgb(0, 192, 0);
            this.kryptonInstalledAppsListBox.StateCheckedTracking.Item.Border.Color2 = System.Drawing.Color.FromArgb(0, 64, 0);
            this.kryptonInstalledAppsListBox.StateCheckedTracking.Item.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.kryptonInstalledAppsListBox.StateCheckedTracking.Item.Border.Rounding = 7;
            this.kryptonInstalledAppsListBox.StateCheckedTracking.Item.Border.Width = 3;
            this.kryptonInstalledAppsListBox.StateCheckedTracking.Item.Content.ShortText.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonInstalledAppsListBox.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(224, 224, 224);
            this.kryptonInstalledAppsListBox.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.kryptonInstalledAppsListBox.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.kryptonInstalledAppsListBox.StateCommon.Border.Rounding = 7;
            this.kryptonInstalledAppsListBox.StateCommon.Border.Width = 3;
            this.kryptonInstalledAppsListBox.StateCommon.Item.Back.ColorAngle = 12F;
            this.kryptonInstalledAppsListBox.StateCommon.Item.Border.Color1 = System.Drawing.Color.FromArgb(64, 64, 64);
            this.kryptonInstalledAppsListBox.StateCommon.Item.Border.Color2 = System.Drawing.Color.Black;
            this.kryptonInstalledAppsListBox.StateCommon.Item.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.kryptonInstalledAppsListBox.StateCommon.Item.Border.Rounding = 3;
            this.kryptonInstalledAppsListBox.StateCommon.Item.Border.Width = 3;
            this.kryptonInstalledAppsListBox.StateCommon.Item.Content.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonInstalledAppsListBox.StateCommon.Item.Content.ShortText.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonInstalledAppsListBox.StateNormal.Back.Color1 = System.Drawing.Color.Transparent;
            this.kryptonInstalledAppsListBox.StateNormal.Back.Color2 = System.Drawing.Color.FromArgb(255, 255, 128);
            this.kryptonInstalledAppsListBox.StateNormal.Border.Color1 = System.Drawing.Color.FromArgb(0, 0, 64);
            this.kryptonInstalledAppsListBox.StateNormal.Border.Color2 = System.Drawing.Color.FromArgb(0, 0, 64);
            this.kryptonInstalledAppsListBox.StateNormal.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.kryptonInstalledAppsListBox.StateNormal.Border.Rounding = 7;
            this.kryptonInstalledAppsListBox.StateNormal.Border.Width = 3;
            this.kryptonInstalledAppsListBox.StateNormal.Item.Back.Color1 = System.Drawing.Color.LightGreen;
            this.kryptonInstalledAppsListBox.StateNormal.Item.Back.Color2 = System.Drawing.Color.Transparent;
            this.kryptonInstalledAppsListBox.StateNormal.Item.Border.Color1 = System.Drawing.Color.Gray;
            this.kryptonInstalledAppsListBox.StateNormal.Item.Border.Color2 = System.Drawing.Color.DarkGray;
            this.kryptonInstalledAppsListBox.StateNormal.Item.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.kryptonInstalledAppsListBox.StateNormal.Item.Border.Rounding = 3;
            this.kryptonInstalledAppsListBox.StateNormal.Item.Border.Width = 3;
            this.kryptonInstalledAppsListBox.StateNormal.Item.Content.ShortText.Font = new System.Drawing.Font("Verdana", 12F);
            this.kryptonInstalledAppsListBox.StatePressed.Item.Back.Color1 = System.Drawing.Color.FromArgb(192, 255, 192);
            this.kryptonInstalledAppsListBox.StatePressed.Item.Back.Color2 = System.Drawing.Color.FromArgb(192, 192, 255);
            this.kryptonInstalledAppsListBox.StatePressed.Item.Back.ColorAngle = 12F;
            this.kryptonInstalledAppsListBox.StatePressed.Item.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch33;
            this.kryptonInstalledAppsListBox.StatePressed.Item.Border.Color1 = System.Drawing.Color.OrangeRed;
            this.kryptonInstalledAppsListBox.StatePressed.Item.Border.Color2 = System.Drawing.Color.MidnightBlue;
            this.kryptonInstalledAppsListBox.StatePressed.Item.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.kryptonInstalledAppsListBox.StatePressed.Item.Border.Rounding = 3;
            this.kryptonInstalledAppsListBox.StatePressed.Item.Border.Width = 3;
            this.kryptonInstalledAppsListBox.StatePressed.Item.Content.LongText.Color1 = System.Drawing.Color.Black;
            this.kryptonInstalledAppsListBox.StatePressed.Item.Content.LongText.Color2 = System.Drawing.Color.FromArgb(64, 64, 64);
            this.kryptonInstalledAppsListBox.StatePressed.Item.Content.ShortText.Color1 = System.Drawing.Color.DarkSlateGray;
            this.kryptonInstalledAppsListBox.StatePressed.Item.Content.ShortText.Color2 = System.Drawing.Color.Indigo;
            this.kryptonInstalledAppsListBox.StatePressed.Item.Content.ShortText.Font = new System.Drawing.Font("Verdana", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonInstalledAppsListBox.StateTracking.Item.Back.Color1 = System.Drawing.Color.Transparent;
            this.kryptonInstalledAppsListBox.StateTracking.Item.Back.Color2 = System.Drawing.Color.Transparent;
            this.kryptonInstalledAppsListBox.StateTracking.Item.Border.Color1 = System.Drawing.Color.Navy;
            this.kryptonInstalledAppsListBox.StateTracking.Item.Border.Color2 = System.Drawing.Color.FromArgb(0, 0, 64);
            this.kryptonInstalledAppsListBox.StateTracking.Item.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.kryptonInstalledAppsListBox.StateTracking.Item.Border.Rounding = 3;
            this.kryptonInstalledAppsListBox.StateTracking.Item.Border.Width = 3;
            this.kryptonInstalledAppsListBox.StateTracking.Item.Content.Padding = new System.Windows.Forms.Padding(4);
            this.kryptonInstalledAppsListBox.StateTracking.Item.Content.ShortText.Color1 = System.Drawing.Color.Navy;
            this.kryptonInstalledAppsListBox.StateTracking.Item.Content.ShortText.Color2 = System.Drawing.Color.Black;
            this.kryptonInstalledAppsListBox.StateTracking.Item.Content.ShortText.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonInstalledAppsListBox.TabIndex = 65;
            this.kryptonInstalledAppsListBox.SelectedIndexChanged += new System.EventHandler(this.kryptonInstalledAppsListBox_SelectedIndexChanged);
            // 
            // kryptonPanelInstalledApps
            // 
            this.kryptonPanelInstalledApps.Controls.Add(this.kryptonInstalledAppsListBox);
            this.kryptonPanelInstalledApps.Location = new System.Drawing.Point(8, 284);
            this.kryptonPanelInstalledApps.Name = "kryptonPanelInstalledApps";
            this.kryptonPanelInstalledApps.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonPanelInstalledApps.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonPanelInstalledApps.Size = new System.Drawing.Size(1160, 216);
            this.kryptonPanelInstalledApps.TabIndex = 67;
            // 
            // webBrowser1
            // 
            this.webBrowser1.AllowWebBrowserDrop = false;
            this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser1.Location = new System.Drawing.Point(21, 41);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new System.Drawing.Size(1121, 50);
            this.webBrowser1.TabIndex = 68;
            this.webBrowser1.WebBrowserShortcutsEnabled = false;
            // 
            // kryptonLabelNoAppsToRegister
            // 
            this.kryptonLabelNoAppsToRegister.Location = new System.Drawing.Point(60, 174);
            this.kryptonLabelNoAppsToRegister.Name = "kryptonLabelNoAppsToRegister";
            this.kryptonLabelNoAppsToRegister.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonLabelNoAppsToRegister.Size = new System.Drawing.Size(272, 24);
            this.kryptonLabelNoAppsToRegister.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabelNoAppsToRegister.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabelNoAppsToRegister.TabIndex = 71;
            this.kryptonLabelNoAppsToRegister.Values.Text = "All applications regiostered.";
            this.kryptonLabelNoAppsToRegister.Visible = false;
            // 
            // ActivateAppsOffline
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Heading = "Application Software Installed on your iQ device";
            this.Name = "ActivateAppsOffline";
            this.Size = new System.Drawing.Size(0, 0);
            this.Resize += new System.EventHandler(this.ActivateAppsOffline_Resize);
            this.BaseCompanionGroup.Panel.ResumeLayout(false);
            this.BaseCompanionGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BaseCompanionGroup)).EndInit();
            this.BaseCompanionGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelInstalledApps)).EndInit();
            this.kryptonPanelInstalledApps.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private ComponentFactory.Krypton.Toolkit.KryptonListBox kryptonInstalledAppsListBox;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanelInstalledApps;
        /// <summary>
        /// Renders only the instruction HTML; drop, context menu, shortcuts and scroll bars are
        /// switched off in the designer.
        /// </summary>
        private System.Windows.Forms.WebBrowser webBrowser1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelNoAppsToRegister;
    }
}
