/*
 * Lists the trial application entries that can be installed and lets the user pick a local cab
 * file to install on the connected device in a background worker. Showing fills the list box and
 * listedTrialApps side by side, so that btnYes_Click can turn selected rows back into entries for
 * Device.iQSelectedTrialAppsToInstall. btnNo_Click opens a file dialog, and InstallApplication
 * starts the worker. The worker reads cab details through a native helper, copies setup.dll to the
 * device and extracts version fields from it, then TransferAndInstallCab checks, confirms, copies
 * and installs the cab. The version fields, cabType and the two installed flags are written by the
 * worker and read afterwards by installApplicationTask_RunWorkerCompleted, which either asks for a
 * device restart or refreshes the installed, trial and update lists before raising a No click.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Dorvodor.Companion.iQDevice;
using Dorvodor.Companion.Controls;

using ComponentFactory.Krypton.Toolkit;
using static Dorvodor.Iqws.IqWebConnection;


namespace Dorvodor.Companion.Gui
{

    public class InstallTrialSoftware : BaseCompanionControl
    {
        private System.ComponentModel.IContainer components;
        private KryptonLabel LabelSelectTrialSoftware;
        private KryptonPanel kryptonPanelTrialApps;
        private KryptonListBox kryptonTrialAppsListBox;
        private KryptonLabel kryptonLabelstartInstall;
        private KryptonLabel kryptonLabelInstallTrialSw;
        private KryptonLabel kryptonLabelClick;
        private ShowDetailsControl showDetailsControl1;
        /// <summary>
        /// Runs installApplicationTask_DoWork off the UI thread; its IsBusy both blocks a second
        /// start in InstallApplication and is reported by IsTaskRunning.
        /// </summary>
        private System.ComponentModel.BackgroundWorker installApplicationTask;

        // Cab file Information extracted from Setup.dll
        private byte major;
        /// <summary>
        /// The version parts of the cab being installed, written by ExtractSetupDllInfoExByFileName
        /// in the worker and read by the WarnOverwrite family and TransferAndInstallCab.
        /// </summary>
        private byte minor;
        private byte build;
        private byte revision;
        /// <summary>
        /// Compared with the device's installed patch in WarnOverwriteSystemBundlePatch; unlike the
        /// other version fields, DoWork does not zero it before each run.
        /// </summary>
        private byte patchNumber;
        /// <summary>
        /// Lowest device system bundle a vehicle application cab accepts; TransferAndInstallCab
        /// stops with an error box when the device reports less.
        /// </summary>
        private int minRequiredBundle;
        /// <summary>
        /// The system bundle number carried by a system bundle cab; a value below the device's
        /// current one is refused as a rollback.
        /// </summary>
        private int systemBundle;
        /// <summary>
        /// Application id read from setup.dll; after a successful install it selects which
        /// installed application is reported and pruned from the lists.
        /// </summary>
        private int appId;
        /// <summary>
        /// Set by TransferAndInstallCab after a system bundle or patch installs, and read on
        /// completion to start the restart path.
        /// </summary>
        private bool bInstalledSystemBundle;
        /// <summary>
        /// Set after an OS cab installs; like bInstalledSystemBundle, it sends completion down the
        /// restart path.
        /// </summary>
        private bool bInstalledOS;
        /// <summary>
        /// Picks the confirmation routine in WarnOverwrite; left at Unknown, the cab is rejected as
        /// not valid.
        /// </summary>
        private CabType cabType;
        /// <summary>
        /// The trial entries in the order Showing listed them, so a list box index names the entry
        /// shown in that row.
        /// </summary>
        private List<UpdateManifestItemInfo> listedTrialApps = new List<UpdateManifestItemInfo>();

        /// <summary>
        /// Filled by the native GetCabFileInfo call, which receives each builder together with its
        /// Capacity as the buffer size.
        /// </summary>
        private StringBuilder providerName;
        private StringBuilder applicationName;
        /// <summary>
        /// Local path of the setup.dll taken from the cab; it is copied to the device and deleted
        /// again in DoWork's finally block.
        /// </summary>
        private StringBuilder setupFileName;


        #region Windows Form Designer generated code

        /// <summary>
        /// Releases the designer container when disposing, then lets the base control release its
        /// own parts.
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.LabelSelectTrialSoftware = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonPanelTrialApps = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonLabelstartInstall = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelInstallTrialSw = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelClick = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTrialAppsListBox = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            this.showDetailsControl1 = new Dorvodor.Companion.Controls.ShowDetailsControl();
            this.installApplicationTask = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.BaseCompanionGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BaseCompanionGroup.Panel)).BeginInit();
            this.BaseCompanionGroup.Panel.SuspendLayout();
            this.BaseCompanionGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelTrialApps)).BeginInit();
            this.kryptonPanelTrialApps.SuspendLayout();
            this.SuspendLayout();
            // 
            // BaseCompanionGroup.Panel
            // 
            this.BaseCompanionGroup.Panel.Controls.Add(this.kryptonPanelTrialApps);
            this.BaseCompanionGroup.Panel.Controls.Add(this.showDetailsControl1);
            // 
            // BaseCompanionGroup
            // 
            this.BaseCompanionGroup.Size = new System.Drawing.Size(0, 0);
            this.BaseCompanionGroup.StateNormal.Back.Color1 = System.Drawing.Color.White;
            this.BaseCompanionGroup.StateNormal.Back.Color2 = System.Drawing.Color.White;
            this.BaseCompanionGroup.StateNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.BaseCompanionGroup.StateNormal.Border.Rounding = 7;
            this.BaseCompanionGroup.StateNormal.Border.Width = 3;
            // 
            // BaseControlHeader
            // 
            this.BaseControlHeader.Size = new System.Drawing.Size(0, 29);
            this.BaseControlHeader.StateNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.BaseControlHeader.StateNormal.Border.Rounding = 7;
            this.BaseControlHeader.StateNormal.Border.Width = 1;
            this.BaseControlHeader.Values.Description = "Do not disconnect";
            this.BaseControlHeader.Values.Heading = "";
            // 
            // btnNo
            // 
            this.btnNo.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnNo.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnNo.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnNo.StateCommon.Border.Rounding = 7;
            this.btnNo.StateCommon.Border.Width = 3;
            this.btnNo.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnNo.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 12F);
            this.btnNo.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.btnNo.Values.Text = "No";
            // 
            // btnYes
            // 
            this.btnYes.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnYes.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnYes.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnYes.StateCommon.Border.Rounding = 7;
            this.btnYes.StateCommon.Border.Width = 3;
            this.btnYes.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnYes.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 12F);
            this.btnYes.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.btnYes.Values.Text = "Yes";
            // 
            // btnCancel
            // 
            this.btnCancel.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnCancel.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnCancel.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnCancel.StateCommon.Border.Rounding = 7;
            this.btnCancel.StateCommon.Border.Width = 3;
            this.btnCancel.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnCancel.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 12F);
            this.btnCancel.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.btnCancel.Values.Text = "Cancel";
            // 
            // btnCreateUserAccount
            // 
            this.btnCreateUserAccount.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnCreateUserAccount.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnCreateUserAccount.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnCreateUserAccount.StateCommon.Border.Rounding = 7;
            this.btnCreateUserAccount.StateCommon.Border.Width = 3;
            this.btnCreateUserAccount.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnCreateUserAccount.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreateUserAccount.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.btnCreateUserAccount.Values.Text = "Create my User Account";
            // 
            // btnLogin
            // 
            this.btnLogin.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnLogin.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnLogin.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnLogin.StateCommon.Border.Rounding = 7;
            this.btnLogin.StateCommon.Border.Width = 3;
            this.btnLogin.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnLogin.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 12F);
            this.btnLogin.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.btnLogin.Values.Text = "Login";
            // 
            // LabelSelectTrialSoftware
            // 
            this.LabelSelectTrialSoftware.Location = new System.Drawing.Point(26, 26);
            this.LabelSelectTrialSoftware.Name = "LabelSelectTrialSoftware";
            this.LabelSelectTrialSoftware.Size = new System.Drawing.Size(478, 24);
            this.LabelSelectTrialSoftware.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.LabelSelectTrialSoftware.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelSelectTrialSoftware.TabIndex = 86;
            this.LabelSelectTrialSoftware.Values.Text = "Select the application software you want to install";
            // 
            // kryptonPanelTrialApps
            // 
            this.kryptonPanelTrialApps.Controls.Add(this.kryptonLabelstartInstall);
            this.kryptonPanelTrialApps.Controls.Add(this.kryptonLabelInstallTrialSw);
            this.kryptonPanelTrialApps.Controls.Add(this.kryptonLabelClick);
            this.kryptonPanelTrialApps.Controls.Add(this.kryptonTrialAppsListBox);
            this.kryptonPanelTrialApps.Controls.Add(this.LabelSelectTrialSoftware);
            this.kryptonPanelTrialApps.Location = new System.Drawing.Point(2, 31);
            this.kryptonPanelTrialApps.Name = "kryptonPanelTrialApps";
            this.kryptonPanelTrialApps.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonPanelTrialApps.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ButtonStandalone;
            this.kryptonPanelTrialApps.Size = new System.Drawing.Size(1152, 405);
            this.kryptonPanelTrialApps.TabIndex = 88;
            // 
            // kryptonLabelstartInstall
            // 
            this.kryptonLabelstartInstall.Location = new System.Drawing.Point(386, 58);
            this.kryptonLabelstartInstall.Name = "kryptonLabelstartInstall";
            this.kryptonLabelstartInstall.Size = new System.Drawing.Size(276, 24);
            this.kryptonLabelstartInstall.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabelstartInstall.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabelstartInstall.TabIndex = 90;
            this.kryptonLabelstartInstall.Values.Text = "to start the installation process.";
            // 
            // kryptonLabelInstallTrialSw
            // 
            this.kryptonLabelInstallTrialSw.Location = new System.Drawing.Point(73, 58);
            this.kryptonLabelInstallTrialSw.Name = "kryptonLabelInstallTrialSw";
            this.kryptonLabelInstallTrialSw.Size = new System.Drawing.Size(319, 24);
            this.kryptonLabelInstallTrialSw.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabelInstallTrialSw.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabelInstallTrialSw.TabIndex = 89;
            this.kryptonLabelInstallTrialSw.Values.Text = "Install Trial Application Software";
            // 
            // kryptonLabelClick
            // 
            this.kryptonLabelClick.Location = new System.Drawing.Point(26, 58);
            this.kryptonLabelClick.Name = "kryptonLabelClick";
            this.kryptonLabelClick.Size = new System.Drawing.Size(51, 24);
            this.kryptonLabelClick.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabelClick.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabelClick.TabIndex = 88;
            this.kryptonLabelClick.Values.Text = "Click";
            // 
            // kryptonTrialAppsListBox
            // 
            this.kryptonTrialAppsListBox.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.InputControlStandalone;
            this.kryptonTrialAppsListBox.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlGroupBox;
            this.kryptonTrialAppsListBox.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.kryptonTrialAppsListBox.Location = new System.Drawing.Point(26, 101);
            this.kryptonTrialAppsListBox.Name = "kryptonTrialAppsListBox";
            this.kryptonTrialAppsListBox.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.SparklePurple;
            this.kryptonTrialAppsListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.kryptonTrialAppsListBox.Size = new System.Drawing.Size(1055, 247);
            this.kryptonTrialAppsListBox.StateActive.Back.Color1 = System.Drawing.SystemColors.HighlightText;
            this.kryptonTrialAppsListBox.StateActive.Back.Color2 = System.Drawing.Color.AliceBlue;
            this.kryptonTrialAppsListBox.StateActive.Border.Color1 = System.Drawing.Color.DarkSlateGray;
            this.kryptonTrialAppsListBox.StateActive.Border.Color2 = System.Drawing.Color.SlateGray;
            this.kryptonTrialAppsListBox.StateActive.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonTrialAppsListBox.StateActive.Border.Rounding = 3;
            this.kryptonTrialAppsListBox.StateActive.Border.Width = 3;
            this.kryptonTrialAppsListBox.StateCheckedNormal.Item.Back.Color1 = System.Drawing.Color.Orange;
            this.kryptonTrialAppsListBox.StateCheckedNormal.Item.Back.Color2 = System.Drawing.Color.Transparent;
            this.kryptonTrialAppsListBox.StateCheckedNormal.Item.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.kryptonTrialAppsListBox.StateCheckedNormal.Item.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.kryptonTrialAppsListBox.StateCheckedNormal.Item.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonTrialAppsListBox.StateCheckedNormal.Item.Border.Rounding = 4;
            this.kryptonTrialAppsListBox.StateCheckedNormal.Item.Border.Width = 3;
            this.kryptonTrialAppsListBox.StateCheckedNormal.Item.Content.ShortText.Color1 = System.Drawing.Color.Indigo;
            this.kryptonTrialAppsListBox.StateCheckedNormal.Item.Content.ShortText.Color2 = System.Drawing.Color.DarkSlateBlue;
            this.kryptonTrialAppsListBox.StateCheckedNormal.Item.Content.ShortText.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonTrialAppsListBox.StateCheckedPressed.Item.Back.Color1 = System.Drawing.Color.Goldenrod;
            this.kryptonTrialAppsListBox.StateCheckedPressed.Item.Back.Color2 = System.Drawing.Color.Transparent;
            this.kryptonTrialAppsListBox.StateCheckedPressed.Item.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonTrialAppsListBox.StateCheckedPressed.Item.Border.Rounding = 7;
            this.kryptonTrialAppsListBox.StateCheckedPressed.Item.Border.Width = 3;
            this.kryptonTrialAppsListBox.StateCheckedPressed.Item.Content.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonTrialAppsListBox.StateCheckedPressed.Item.Content.ShortText.Color2 = System.Drawing.Color.Black;
            this.kryptonTrialAppsListBox.StateCheckedPressed.Item.Content.ShortText.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonTrialAppsListBox.StateCheckedTracking.Item.Back.Color1 = System.Drawing.Color.Goldenrod;
            this.kryptonTrialAppsListBox.StateCheckedTracking.Item.Back.Color2 = System.Drawing.Color.Transparent;
            this.kryptonTrialAppsListBox.StateCheckedTracking.Item.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.kryptonTrialAppsListBox.StateCheckedTracking.Item.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.kryptonTrialAppsListBox.StateCheckedTracking.Item.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonTrialAppsListBox.StateCheckedTracking.Item.Border.Rounding = 7;
            this.kryptonTrialAppsListBox.StateCheckedTracking.Item.Border.Width = 3;
            this.kryptonTrialAppsListBox.StateCheckedTracking.Item.Content.ShortText.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonTrialAppsListBox.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.kryptonTrialAppsListBox.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.kryptonTrialAppsListBox.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonTrialAppsListBox.StateCommon.Border.Rounding = 7;
            this.kryptonTrialAppsListBox.StateCommon.Border.Width = 3;
            this.kryptonTrialAppsListBox.StateCommon.Item.Back.ColorAngle = 12F;
            this.kryptonTrialAppsListBox.StateCommon.Item.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonTrialAppsListBox.StateCommon.Item.Border.Rounding = 3;
            this.kryptonTrialAppsListBox.StateCommon.Item.Border.Width = 3;
            this.kryptonTrialAppsListBox.StateCommon.Item.Content.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonTrialAppsListBox.StateCommon.Item.Content.ShortText.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonTrialAppsListBox.StateNormal.Back.Color1 = System.Drawing.Color.Transparent;
            this.kryptonTrialAppsListBox.StateNormal.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.kryptonTrialAppsListBox.StateNormal.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.kryptonTrialAppsListBox.StateNormal.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.kryptonTrialAppsListBox.StateNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonTrialAppsListBox.StateNormal.Border.Rounding = 7;
            this.kryptonTrialAppsListBox.StateNormal.Border.Width = 3;
            this.kryptonTrialAppsListBox.StateNormal.Item.Back.Color1 = System.Drawing.Color.Transparent;
            this.kryptonTrialAppsListBox.StateNormal.Item.Back.Color2 = System.Drawing.Color.Transparent;
            this.kryptonTrialAppsListBox.StateNormal.Item.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonTrialAppsListBox.StateNormal.Item.Border.Rounding = 3;
            this.kryptonTrialAppsListBox.StateNormal.Item.Border.Width = 3;
            this.kryptonTrialAppsListBox.StateNormal.Item.Content.ShortText.Font = new System.Drawing.Font("Verdana", 12F);
            this.kryptonTrialAppsListBox.StatePressed.Item.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.kryptonTrialAppsListBox.StatePressed.Item.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.kryptonTrialAppsListBox.StatePressed.Item.Back.ColorAngle = 12F;
            this.kryptonTrialAppsListBox.StatePressed.Item.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RadialHorizontalCircle;
            this.kryptonTrialAppsListBox.StatePressed.Item.Border.Color1 = System.Drawing.Color.OrangeRed;
            this.kryptonTrialAppsListBox.StatePressed.Item.Border.Color2 = System.Drawing.Color.MidnightBlue;
            this.kryptonTrialAppsListBox.StatePressed.Item.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonTrialAppsListBox.StatePressed.Item.Border.Rounding = 3;
            this.kryptonTrialAppsListBox.StatePressed.Item.Border.Width = 3;
            this.kryptonTrialAppsListBox.StatePressed.Item.Content.LongText.Color1 = System.Drawing.Color.Black;
            this.kryptonTrialAppsListBox.StatePressed.Item.Content.LongText.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.kryptonTrialAppsListBox.StatePressed.Item.Content.ShortText.Color1 = System.Drawing.Color.DarkSlateGray;
            this.kryptonTrialAppsListBox.StatePressed.Item.Content.ShortText.Color2 = System.Drawing.Color.Indigo;
            this.kryptonTrialAppsListBox.StatePressed.Item.Content.ShortText.Font = new System.Drawing.Font("Verdana", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonTrialAppsListBox.StateTracking.Item.Back.Color1 = System.Drawing.Color.Transparent;
            this.kryptonTrialAppsListBox.StateTracking.Item.Back.Color2 = System.Drawing.Color.Transparent;
            this.kryptonTrialAppsListBox.StateTracking.Item.Border.Color1 = System.Drawing.Color.Navy;
            this.kryptonTrialAppsListBox.StateTracking.Item.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.kryptonTrialAppsListBox.StateTracking.Item.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonTrialAppsListBox.StateTracking.Item.Border.Rounding = 3;
            this.kryptonTrialAppsListBox.StateTracking.Item.Border.Width = 3;
            this.kryptonTrialAppsListBox.StateTracking.Item.Content.Padding = new System.Windows.Forms.Padding(4);
            this.kryptonTrialAppsListBox.StateTracking.Item.Content.ShortText.Color1 = System.Drawing.Color.Navy;
            this.kryptonTrialAppsListBox.StateTracking.Item.Content.ShortText.Color2 = System.Drawing.Color.Black;
            this.kryptonTrialAppsListBox.StateTracking.Item.Content.ShortText.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonTrialAppsListBox.TabIndex = 87;
            this.kryptonTrialAppsListBox.SelectedIndexChanged += new System.EventHandler(this.kryptonTrialAppsListBox_SelectedIndexChanged);
            // 
            // showDetailsControl1
            // 
            this.showDetailsControl1.Location = new System.Drawing.Point(205, 175);
            this.showDetailsControl1.Name = "showDetailsControl1";
            this.showDetailsControl1.Size = new System.Drawing.Size(920, 311);
            this.showDetailsControl1.TabIndex = 89;
            this.showDetailsControl1.Visible = false;
            // 
            // installApplicationTask
            // 
            this.installApplicationTask.DoWork += new System.ComponentModel.DoWorkEventHandler(this.installApplicationTask_DoWork);
            this.installApplicationTask.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.installApplicationTask_RunWorkerCompleted);
            // 
            // InstallTrialSoftware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Heading = "";
            this.Name = "InstallTrialSoftware";
            this.Size = new System.Drawing.Size(0, 0);
            this.Resize += new System.EventHandler(this.InstallTrialSoftware_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.BaseCompanionGroup.Panel)).EndInit();
            this.BaseCompanionGroup.Panel.ResumeLayout(false);
            this.BaseCompanionGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BaseCompanionGroup)).EndInit();
            this.BaseCompanionGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelTrialApps)).EndInit();
            this.kryptonPanelTrialApps.ResumeLayout(false);
            this.kryptonPanelTrialApps.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion


        /// <summary>
        /// Registers this screen with the base control under its screen id, so button events raised
        /// here carry that id.
        /// </summary>
        public InstallTrialSoftware()
           : base(ScreenID.SCREEN_INSTALL_TRIAL_SOFTWARE)
        {

            // This call is required by the Windows Form Designer.
            InitializeComponent();
            // The designer leaves the heading and label texts as fixed strings; they are replaced
            // here by the localized ones.
            Heading = Strings.String_Install_Trial_Application_Software;

            // Set localized text
            LabelSelectTrialSoftware.Text = Strings.String_SelectInstallTrialSoftware;
            kryptonLabelClick.Text = Strings.String_Click;
            kryptonLabelstartInstall.Text = Strings.String_StartInstallProcess;
            kryptonLabelInstallTrialSw.Text = Strings.String_Install_Trial_Application_Software;

            // The panel stretches from its top edge down to the usable window height and across to
            // the right edge; InstallTrialSoftware_Resize applies the same formula again.
            kryptonPanelTrialApps.Height = UserWindowHeight - kryptonPanelTrialApps.Top;
            kryptonPanelTrialApps.Width = this.Width - kryptonPanelTrialApps.Left;
            // Yes stays disabled until kryptonTrialAppsListBox_SelectedIndexChanged sees at least
            // one selected row.
            btnYes.Enabled = false;

            // Initialize Cab file dll comparator
            major = 0;
            // The version fields start at zero and cabType at Unknown, so nothing can be compared
            // before the worker fills them.
            minor = 0;
            build = 0;
            revision = 0;
            patchNumber = 0;
            minRequiredBundle = 0;
            systemBundle = 0;
            appId = 0;
            cabType = CabType.Unknown;

            // Initialize CabFilerInfo variables
            providerName = new StringBuilder(1024);
            // Each buffer is given 1024 characters of capacity, and that capacity is the size
            // handed to the native helper.
            applicationName = new StringBuilder(1024);
            setupFileName = new StringBuilder(1024);
            //
            BaseControlHeader.Values.Image = Properties.Resources.instaltrial24;
        }

        // Updates the transfer progress of the current item
        private void Device_FileTransferred(object sender, FileTransferredEventArgs e)
        {
            // Raised by the device during a copy only while TransferAndInstallCab is subscribed; a
            // finished transfer pins the bar at 100 and moves the status list on to its next item.
            if (e.TransferComplete)
            {
                // Set the transfer of the item to 100%
                showDetailsControl1.SetStatusPercent(100);
                showDetailsControl1.StartNextItemUpdate();
            }
            else
            {
                // Bytes are multiplied by 100 before dividing so integer math keeps the
                // percentage; for example, 3,000 of 12,000 bytes gives 300,000 / 12,000 = 25.
                int position = (int)((e.TotalBytesTransferred * 100) / e.FileLength);
                showDetailsControl1.SetStatusPercent(position);
            }
        }

        private void kryptonTrialAppsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list allows several rows to be selected at once, so Yes is enabled whenever one
            // or more are selected and disabled again when the last is cleared.
            if (kryptonTrialAppsListBox.SelectedItems.Count > 0)
            {
                btnYes.Enabled = true;
            }
            else
            {
                btnYes.Enabled = false;
            }
        }

        private void InstallTrialSoftware_Resize(object sender, EventArgs e)
        {
            // Same sizing rule as the constructor, recomputed because the window height and width
            // may have changed.
            kryptonPanelTrialApps.Height = UserWindowHeight - kryptonPanelTrialApps.Top;
            kryptonPanelTrialApps.Width = this.Width - kryptonPanelTrialApps.Left;

            // Places the list 10 pixels below the instruction line that ends with
            // kryptonLabelstartInstall.
            kryptonTrialAppsListBox.Top = kryptonLabelstartInstall.Top +  kryptonLabelstartInstall.Height + 10;
            // Keeps equal margins on both sides; with a panel width of 1152 and a list left of 26,
            // the width becomes 1152 - 52 = 1100.
            kryptonTrialAppsListBox.Width = kryptonPanelTrialApps.Width - (2 * kryptonTrialAppsListBox.Left);
            // Leaves 20 pixels of panel below the list.
            kryptonTrialAppsListBox.Height = kryptonPanelTrialApps.Height - kryptonTrialAppsListBox.Top - 20;

            showDetailsControl1.Width = this.Width;

            // With no rows, the label carries the no-apps message and is kept centred on resize,
            // the same way Showing first placed it.
            if (kryptonTrialAppsListBox.Items.Count == 0)
            {
                LabelSelectTrialSoftware.Top = UserWindowHeight / 2;
                // Centres by measured text width; a width of 1200 and a text width of 500 give a
                // left of (1200 - 500) / 2 = 350.
                LabelSelectTrialSoftware.Left = (this.Width - GetTextWidth(LabelSelectTrialSoftware.Text, LabelSelectTrialSoftware.StateNormal.ShortText.Font)) / 2;
                // A text wider than the window would give a small or negative left, so the label
                // is clamped to the list's left margin.
                if (LabelSelectTrialSoftware.Left < kryptonTrialAppsListBox.Left)
                {
                    LabelSelectTrialSoftware.Left = kryptonTrialAppsListBox.Left;
                }

            }
        }

        // Occurs when yes button is clicked
        protected override void btnYes_Click(object sender, EventArgs e)
        {
            // First remove the existing entries from the list
            Device.iQSelectedTrialAppsToInstall.RemoveAll(Program.MainForm.RemoveUpdateFromList);


            // Add only the selected entries in the list
            foreach (int selectedIndex in kryptonTrialAppsListBox.SelectedIndices)
            {
                // Each selected index is a position in the entries listed, which leave out those
                // not shown and stay as they were listed.
                Device.iQSelectedTrialAppsToInstall.Add(listedTrialApps[selectedIndex]);
            }

            // Notify that a button has been click
            UserButtonClicked(new UserClickedEventArgs(ButtonType.BUTTON_TYPE_YES, this.ScreenId));
        }

        // Occurs when no button is clicked
        protected override void btnNo_Click(object sender, EventArgs e)
        {
            // The installation folder is looked up for the connected device's product id and
            // becomes the dialog's start folder.
            string path = Shell.GetFolderPath(SpecialFolder.Installations, Program.MainForm.iQDevice.SystemInformation.ProductId);

            // Create the installation folder if it doesn't exist
            if (!Directory.Exists(path))
            {
                // Created before the dialog opens so its initial directory exists.
                Directory.CreateDirectory(path);
            }

            // Rebuilds the three status rows in the order they are stepped through: validating
            // (started by DoWork), transferring (advanced by TransferAndInstallCab before the
            // copy) and installing (advanced by Device_FileTransferred when the transfer
            // completes).
            showDetailsControl1.RemoveAllEntries();
            // The placeholder in each status text is filled with an empty string, so no file name
            // appears.
            showDetailsControl1.AddStatusItem(String.Format(Strings.String_ValidatingApp, String.Empty));
            showDetailsControl1.AddStatusItem(String.Format(Strings.String_TransferringApp, String.Empty));
            showDetailsControl1.AddStatusItem(String.Format(Strings.String_InstallingApp, String.Empty));

            // Display a file select dialog
            OpenFileDialog fileDialog = new OpenFileDialog();

            fileDialog.Title = Strings.InstallApplicationControl_OpenFileDialog_Title;
            fileDialog.InitialDirectory = path;
            fileDialog.Filter = Strings.InstallApplicationControl_OpenFileDialog_Filter;

            // Only an OK result starts an install; cancelling the dialog leaves the screen as it
            // was.
            if (fileDialog.ShowDialog(Program.MainForm) == DialogResult.OK)
            { 
                // InstallApplication throws if the chosen file no longer exists, and does nothing
                // if an install is already running.
                InstallApplication(fileDialog.FileName); 
            }

            // The dialog is disposed after use whatever the user chose.
            fileDialog.Dispose();
        }

        /// <summary>
        /// Closing the main window is refused while this screen's task runs.
        /// </summary>
        public override bool IsTaskRunning
        {
            // Reads the worker's busy state, so the answer is true from RunWorkerAsync until the
            // completion handler has run.
            get { return installApplicationTask.IsBusy; }
        }

        /// <summary>
        /// Called when the button yes is to be displayed
        /// </summary>
        public override void Showing()
        {
            // Add the available applications to the Install Trial Software Listbox
            foreach (UpdateManifestItemInfo updateItem in Device.iQAvailableTrialApps)
            {
                // Entries marked for local install are listed even when the device is not
                // authenticated; every other entry is listed only while Device.Authenticated is
                // true.
                if(updateItem.LocalInstall == true)
                {
                    // Show Trial lists even if we are offline
                    string itemDescription = "\r\n"
                        + updateItem.Description + "\r\n\t\t"
                        + Strings.String_Version + " " + updateItem.Major.ToString() + "."
                        + updateItem.Minor.ToString() + "." + updateItem.Build.ToString() + "." + updateItem.Revision.ToString() + "\r\n\t\t";

                    // The row and its entry are added together so a list box index equals the
                    // matching index in listedTrialApps, which btnYes_Click relies on.
                    kryptonTrialAppsListBox.Items.Add(itemDescription);
                    listedTrialApps.Add(updateItem);
                }
                else if(Device.Authenticated == true)
                {
                    // Same row text as for local installs, built for entries that need an
                    // authenticated device.
                    string itemDescription = "\r\n"
                        + updateItem.Description + "\r\n\t\t"
                        + Strings.String_Version + " " + updateItem.Major.ToString() + "."
                        + updateItem.Minor.ToString() + "." + updateItem.Build.ToString() + "." + updateItem.Revision.ToString() + "\r\n\t\t";

                    // Kept paired with the listedTrialApps add that follows, for the same index
                    // matching.
                    kryptonTrialAppsListBox.Items.Add(itemDescription);
                    listedTrialApps.Add(updateItem);
                }
            }

            // When no row was added, the list is hidden and the top label becomes a centred
            // no-apps message instead of the prompt.
            if (kryptonTrialAppsListBox.Items.Count == 0)
            {
                kryptonTrialAppsListBox.Visible = false;

                // Placed at half the window height and centred by measured text width, as
                // InstallTrialSoftware_Resize also does later.
                LabelSelectTrialSoftware.Text = Strings.String_NoNewAppsAvailable;
                LabelSelectTrialSoftware.Top = UserWindowHeight / 2;
                LabelSelectTrialSoftware.Left = (this.Width - GetTextWidth(LabelSelectTrialSoftware.Text, LabelSelectTrialSoftware.StateNormal.ShortText.Font)) / 2;

                // The instruction labels are blanked rather than hidden, so nothing of the prompt
                // line remains on screen.
                kryptonLabelClick.Text = string.Empty;
                kryptonLabelstartInstall.Text = string.Empty;
                kryptonLabelInstallTrialSw.Text = string.Empty;

            }
            else
            {
                // The prompt texts and position are restored here because an earlier empty showing
                // may have replaced them with the no-apps layout.
                kryptonTrialAppsListBox.Visible = true;
                LabelSelectTrialSoftware.Visible = true;
                // Moves the label back to the left edge of the instruction line and to its
                // designer top of 26.
                LabelSelectTrialSoftware.Left = kryptonLabelClick.Left;
                LabelSelectTrialSoftware.Top = 26;
                LabelSelectTrialSoftware.Text = Strings.String_SelectInstallTrialSoftware;
                kryptonLabelClick.Text = Strings.String_Click;
                kryptonLabelstartInstall.Text = Strings.String_StartInstallProcess;
                kryptonLabelInstallTrialSw.Text = Strings.String_Install_Trial_Application_Software;
                // Focus goes to the list so the keyboard can select rows at once.
                kryptonTrialAppsListBox.Focus();
            }

            // Runs the base showing logic after the list and labels are ready.
            base.Showing();
        }

        /// <summary>
        /// Called after an install succeeds, with the installed application's details, to prune and
        /// refill the trial and update lists held on Device.
        /// </summary>
        private void UpdateApplicationsList(ApplicationInformationEx apEx)
        {
            int installedMajorVersion;

            Device.iQAvailableTrialApps.RemoveAll(item =>
            {
                if ((item.ApplicationID == apEx.ApplicationId) &&
                    (item.Major <= apEx.Major) &&
                    (item.Minor <= apEx.Minor) &&
                    (item.Revision <= apEx.Revision))
                {
                    return true;
                }
                return false;
            });

            // The same test applied to the update list.
            Device.iQAvailableAppUpdates.RemoveAll(item =>
            {
                if ((item.ApplicationID == apEx.ApplicationId) &&
                    (item.Major <= apEx.Major) &&
                    (item.Minor <= apEx.Minor) &&
                    (item.Revision <= apEx.Revision))
                {
                    return true;
                }
                return false;
            });

            // Optimize update service results to prevent extraneous entries in the list
            installedMajorVersion = 0;
            // Finds the highest major version of this application the user has registered, staying
            // 0 when none is registered.
            foreach (SoftwareApp userApp in Device.iQUserRegisteredApps)
            {
                if ((userApp.ApplicationId == apEx.ApplicationId) && (userApp.ApplicationMajorVersion > installedMajorVersion))
                {
                    installedMajorVersion = userApp.ApplicationMajorVersion;
                }
            }

            // If the installed app is the newest, we may need to find an update for it...
            if (installedMajorVersion > apEx.Major)
            {
                UpdateManifestItemInfo update;
                // Only if the manifest has an item for that application and major is the update
                // list changed.
                if (Program.MainForm.GetUpdateItem(apEx.ApplicationId, installedMajorVersion, out update))
                {
                    Device.iQAvailableAppUpdates.RemoveAll(listItem =>
                    {
                        if (apEx.ApplicationId == listItem.ApplicationID)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    });

                    // A new copy of the manifest item is added rather than the item returned by
                    // the lookup.
                    Device.iQAvailableAppUpdates.Add(new UpdateManifestItemInfo(update));
                }
            }

            // Add additional older versions of programs installed...
            ArrayList manifestItems = new ArrayList();
            // Reset for each manifest item in the loop below before the registered apps are
            // searched again.
            bool userOwnsManifestApp = false;

            // Fills manifestItems with every manifest item for this application id.
            Program.MainForm.GetUpdateItemListByID(apEx.ApplicationId, manifestItems);

            foreach (UpdateManifestItemInfo manifestItem in manifestItems)
            {
                userOwnsManifestApp = false;
                // Only majors above the installed one are considered, skipping the highest major
                // the user has registered, which the update branch above already covers.
                if ((manifestItem.Major > apEx.Major) && (manifestItem.Major != installedMajorVersion))
                {
                    // Looks for a registration of this exact major; one match is enough to leave
                    // the lists alone for it.
                    foreach (SoftwareApp userApp in Device.iQUserRegisteredApps)
                    {
                        if ((userApp.ApplicationId == apEx.ApplicationId) && (userApp.ApplicationMajorVersion == manifestItem.Major))
                        {
                            userOwnsManifestApp = true;
                            break;
                        }
                    }

                    // For a major the user does not own, any trial entry for it is removed first,
                    // so at most one fresh copy is added back below.
                    if (!userOwnsManifestApp)
                    {
                        Device.iQAvailableTrialApps.RemoveAll(listItem =>
                        {
                            if ((listItem.ApplicationID == apEx.ApplicationId) && (listItem.Major == manifestItem.Major))
                            {
                                return true;
                            }
                            return false;
                        });

                        // Mark this app for install only if user has a valid trial available for that app...
                        RegistrationStatus trialLicense = RegistrationStatus.NotPurchased;
                        short days = 0;
                        bool addToList = false;
                        // Current servers are asked for the trial state; the entry is re-added
                        // only with days left or an install-enabled status, and a failed query
                        // leaves it out.
                        if (!Device.IsDeviceServerOld)
                        {
                            if (Device.GetApplicationInstallStatus(manifestItem.ApplicationID, (byte)manifestItem.Major, out trialLicense, out days))
                            {
                                if ((days > 0) || (trialLicense == RegistrationStatus.InstallEnabled))
                                {
                                    addToList = true;
                                }
                            }
                        }
                        else
                        {
                            // This should never happen since the Apply tab functionality is disabled for Old servers
                            addToList = true;
                        }

                        if(addToList)
                        { 
                            // Adds a copy of the manifest item as the trial entry for this major.
                            Device.iQAvailableTrialApps.Add(new UpdateManifestItemInfo(manifestItem));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scans the device's installed applications for the first with the given id; on no match
        /// it returns false and leaves applicationInfo as the caller passed it.
        /// </summary>
        private bool GetInstalledApplication(int applicationId, ref ApplicationInformationEx applicationInfo)
        {
            foreach (ApplicationInformationEx iApp in Program.MainForm.iQDevice.InstalledApps)
            {
                if (iApp.ApplicationId == applicationId)
                {
                    applicationInfo = iApp;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Chooses the confirmation routine from the cab type read out of setup.dll; Success lets
        /// TransferAndInstallCab continue and Cancel stops it. This runs inside the worker, so
        /// these message boxes are shown from the worker thread.
        /// </summary>
        private InstallStatus WarnOverwrite()
        {
            switch (cabType)
            {
                case CabType.VehicleApplication:
                    return WarnOverwriteVehicleApplication();
   
                case CabType.SystemBundle:
                    return WarnOverwriteSystemBundle();

                case CabType.SystemBundlePatch:
                    return WarnOverwriteSystemBundlePatch();

                case CabType.OS:
                    return WarnOverwritePocketIqOsUpdate();

                default:
                    // Cab types with no matching case, including Unknown, are reported as not
                    // valid and end the install.
                    MessageBox.Show(Strings.InstallApplicationControl_Message_FileNotValid,
                                    Strings.Error,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return InstallStatus.Cancel;
            }
        }

        /// <summary>
        /// Asks only when an application with the cab's id is already installed; a first install
        /// returns Success with no prompt.
        /// </summary>
        private InstallStatus WarnOverwriteVehicleApplication()
        {
            // Vehicle Application
            ApplicationInformationEx applicationInfo = new ApplicationInformationEx();
            if (GetInstalledApplication(appId, ref applicationInfo))
            {
                // Builds the cab's version from the four bytes read out of setup.dll, so it can be
                // compared with the installed version.
                Version installingVersion = new Version(major, minor, build, revision);
                Version installedVersion = applicationInfo.GetVersion();

                // Registered apps should always be upgraded, even if they are a different MAJOR version.
                if ((applicationInfo.RegistrationStatus == RegistrationStatus.Registered) && (installedVersion.Major != installingVersion.Major))
                {
                    string msgRegistered = String.Format(
                            CultureInfo.CurrentCulture,
                            Strings.InstallApplicationControl_Message_ConfirmOverwriteRegistered,
                            installingVersion);

                    DialogResult dialogResultRegistered = MessageBox.Show(
                                        msgRegistered,
                                        Strings.InstallApplicationControl_Caption_InstallApplication,
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button2);

                    // No is the default button, so the user must pick Yes to go on.
                    if (dialogResultRegistered == DialogResult.No)
                    {
                        return InstallStatus.Cancel;
                    }
                }
                else
                {
                    // The overwrite prompt lists the application name, the version being installed
                    // and the installed version, in that order.
                    string msg = String.Format(
                        CultureInfo.CurrentCulture,
                        Strings.InstallApplicationControl_Message_ConfirmOverwrite,
                        applicationName,
                        installingVersion,
                        installedVersion);

                    DialogResult dialogResult = MessageBox.Show(
                            msg,
                            Strings.InstallApplicationControl_Caption_InstallApplication,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button2);

                    // Answering No cancels the install; Yes falls through to Success.
                    if (dialogResult == DialogResult.No)
                    {
                        return InstallStatus.Cancel;
                    }
                }
            }

            return InstallStatus.Success;
        }

        private InstallStatus WarnOverwriteSystemBundle()
        {
            // Both versions are shown with a leading "v"; the installed one comes from the
            // device's system bundle info.
            string installedVersion = String.Format(
                CultureInfo.CurrentCulture,
                "v{0}",
                this.Device.SystemBundleInfo.Version);

            SystemBundleVersion sbVersion = new SystemBundleVersion(major, minor, build, revision);
            string installingVersion = String.Format(
                CultureInfo.CurrentCulture,
                "v{0}",
                sbVersion);

            // Equal or newer bundle numbers are confirmed with a prompt; a lower one is refused.
            // With the device at 11, a cab carrying 12 prompts and one carrying 10 shows the
            // rollback error.
            if (this.systemBundle >= this.Device.SystemInformation.SystemBundle)
            {
                string msg = String.Format(
                    CultureInfo.CurrentCulture,
                    Strings.UpdateSystemBundleControl_Message_ConfirmInstall,
                    installingVersion);

                DialogResult dialogResult = MessageBox.Show(
                        msg,
                        Strings.UpdateSystemBundleControl_Caption_UpdateSystemBundle,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);

                // Any answer other than Yes cancels.
                if (dialogResult != DialogResult.Yes)
                {
                    return InstallStatus.Cancel;
                }
            }
            else
            {
                // System bundle rollbacks are not permitted.
                string msg = String.Format(
                    CultureInfo.CurrentCulture,
                    Strings.UpdateSystemBundleControl_Message_SystemBundleRollbackNotAllowed,
                    installingVersion,
                    installedVersion);

                // The rollback error offers no choice and always ends in Cancel.
                MessageBox.Show(
                    msg, Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);

                return InstallStatus.Cancel;
            }

            return InstallStatus.Success;
        }

        private InstallStatus WarnOverwriteSystemBundlePatch()
        {
            // Patch numbers are compared the same way as bundle numbers: equal or higher prompts,
            // lower is refused.
            int installedVersion = this.Device.SystemBundleInfo.Patch;

            string installingVersion = String.Format(
                CultureInfo.CurrentCulture,
                Strings.FormatPatchNumber,
                this.patchNumber);

            // A cab patch equal to the device's patch is still allowed, so a patch can be
            // reinstalled.
            if (this.patchNumber >= installedVersion)
            {
                string msg = String.Format(
                    CultureInfo.CurrentCulture,
                    Strings.UpdateSystemBundleControl_Message_ConfirmInstall,
                    installingVersion);

                DialogResult dialogResult = MessageBox.Show(
                        msg,
                        Strings.UpdateSystemBundleControl_Caption_UpdateSystemBundle,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);

                if (dialogResult != DialogResult.Yes)
                {
                    return InstallStatus.Cancel;
                }
            }
            else
            {
                // System bundle rollbacks are not permitted.
                string v = String.Format(
                    CultureInfo.CurrentCulture,
                    Strings.FormatPatchNumber,
                    installedVersion);

                string msg = String.Format(
                    CultureInfo.CurrentCulture,
                    Strings.UpdateSystemBundleControl_Message_SystemBundleRollbackNotAllowed,
                    installingVersion,
                    v);

                MessageBox.Show(
                    msg, Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);

                return InstallStatus.Cancel;
            }

            return InstallStatus.Success;
        }

        private InstallStatus WarnOverwritePocketIqOsUpdate()
        {
            // The OS version text is split on dots and spaces and its first three pieces are
            // parsed, so "6.0.1500" gives 6, 0 and 1500. Fewer than three pieces, or a piece that
            // is not a number, throws; the worker then ends with an error that the completion
            // handler treats as a failure.
            string[] s = Device.OSVersion.Split(new char[] { '.', ' ' });
            int iQMajor = Convert.ToInt32(s[0]);
            int iQMinor = Convert.ToInt32(s[1]);
            int iQBuild = Convert.ToInt32(s[2]);

            // Tools bundle update
            if ((iQMajor == major) &&
                (iQMinor == minor))
            {

                // newer cab files do not have a revision number
                // use iQBuild number instead
                if (revision == 0)
                {
                    // This overwrites the revision field itself; a cab 6.0 with build 1600 and
                    // revision 0 is compared, and later shown, as 6.0.1600.
                    revision = build;
                }

                // Any difference in build, newer or older, leads to the update prompt; an equal
                // build is reported as already up to date and cancelled.
                if (iQBuild != revision)
                {
                    string msgOSUpdate = String.Format(
                        CultureInfo.CurrentCulture,
                        Strings.String_UpdateOSMessage,
                        major.ToString() + "." + minor.ToString() + "." + revision.ToString());

                    DialogResult dialogResultOsUpdate = MessageBox.Show(
                                                msgOSUpdate,
                                                Strings.InstallApplicationControl_Caption_InstallOS,
                                                MessageBoxButtons.YesNo,
                                                MessageBoxIcon.Question,
                                                MessageBoxDefaultButton.Button2);

                    // No is the default button; answering No cancels the OS install.
                    if (dialogResultOsUpdate == DialogResult.No)
                    {
                        return InstallStatus.Cancel;
                    }
                }
                else
                {
                    string messageText = Strings.String_OSUpToDate;
                    MessageBox.Show(messageText,
                                    Strings.InstallApplicationControl_Caption_InstallOS,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information,
                                    MessageBoxDefaultButton.Button1);
                    return InstallStatus.Cancel;
                }
            }
            else
            {
                // INVALID OS DIRECTORY
                MessageBox.Show(Strings.String_InvalidOSCab,
                                Strings.Error,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return InstallStatus.Cancel;
            }

            return InstallStatus.Success;
        }

        /// <summary>
        /// Validates the chosen file, switches the screen to the progress view and starts the
        /// worker with the file name as its argument.
        /// </summary>
        private void InstallApplication(string filename)
        {
            if (null == filename)
            {
                throw new ArgumentNullException("filename");
            }
            if (!File.Exists(filename))
            {
                throw new FileNotFoundException();
            }

            // A second call while the worker is busy is ignored without any message.
            if (!installApplicationTask.IsBusy)
            {
                // The heading shows only the first line of the installing text; if the newline is
                // at index 0 or absent, the whole text is kept.
                string description = String.Format(Strings.String_InstallingApp, String.Empty);
                int position = description.IndexOf(Environment.NewLine);
                if (position > 0)
                {
                    description = description.Remove(position);
                }

                // The list panel and all three buttons are disabled until completion; completion
                // re-enables No and Cancel, while Yes waits for a new list selection.
                kryptonPanelTrialApps.Visible = false;
                showDetailsControl1.Visible = true;
                btnYes.Enabled = false;
                btnNo.Enabled = false;
                btnCancel.Enabled = false;
                Heading = description;

                // The path passed here reaches DoWork as e.Argument.
                installApplicationTask.RunWorkerAsync(filename);
            }
        }

        private void FindAndReplaceInstalledItemFromUpdateList(string updateType, short appId, int major, int minor)
        {
            // A null or empty type returns at once with nothing changed.
            if (String.IsNullOrEmpty(updateType))
            {
                return;
            }

            // Only update types AS and AP, in any letter case, are handled; every other type is
            // ignored.
            if ((updateType.ToUpper() == "AS") || (updateType.ToUpper() == "AP"))
            {
                UpdateManifestItemInfo updateManifestItem;
                // Looks up the manifest item for this application and major; without one, neither
                // list is touched.
                if (Program.MainForm.GetUpdateItem(appId, major, out updateManifestItem))
                {
                    // Check the main apps list first...
                    bool bFound = false;
                    // On a match in the trial list, the item returned by the lookup is removed
                    // rather than the matched one, and the loop stops at once so the list is not
                    // enumerated after being changed.
                    foreach (UpdateManifestItemInfo item in Device.iQAvailableTrialApps)
                    {
                        if ((item.ApplicationID == appId) && (item.Major == major))
                        {
                            bFound = true;
                            Device.iQAvailableTrialApps.Remove(updateManifestItem);
                            break;
                        }
                    }

                    // Match was not found on main apps list, so check the update list...
                    if (!bFound)
                    {
                        // Searched only when the trial list had no match; it likewise removes the
                        // looked-up item and breaks right after.
                        foreach (UpdateManifestItemInfo item in Device.iQAvailableAppUpdates)
                        {
                            if ((item.ApplicationID == appId) && (item.Major == major))
                            {
                                Device.iQAvailableAppUpdates.Remove(updateManifestItem);
                                break;
                            }
                        }
                    }
                }
            }
        }

        ///
        ///   Transfers Cab File to Device, then Installs using proper application
        ///
        private InstallStatus TransferAndInstallCab(string filename)
        {
            // Defaults to the vehicle application install command; older servers switch to the
            // generic cab command below.
            DeviceCommand installCommand = DeviceCommand.InstallVA;
            // The status stays Fail if the minimum bundle check stops the install.
            InstallStatus resultStatus = InstallStatus.Fail;

            // Progress events from the copy drive Device_FileTransferred; both returns below
            // unsubscribe before they leave.
            Device.FileTransferred += Device_FileTransferred;

            // Check system bundle minimum version requirement (vehicle apps only)
            if (cabType == CabType.VehicleApplication)
            {
                // Only vehicle application cabs have a minimum bundle; for example, a cab needing
                // bundle 12 on a device at 11 is rejected with both numbers shown.
                if (Device.SystemInformation.SystemBundle < minRequiredBundle)
                {
                    string msg = String.Format(
                        CultureInfo.CurrentCulture,
                        Strings.InstallApplicationControl_Message_MinimumRequiredBundle,
                        minRequiredBundle,
                        Device.SystemInformation.SystemBundle);

                    MessageBox.Show(
                        msg, Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    Device.FileTransferred -= Device_FileTransferred;
                    return resultStatus;
                }
            }

            // Cancel stops here; otherwise the status becomes Success from the prompt.
            resultStatus = WarnOverwrite();
            if (resultStatus != InstallStatus.Cancel)
            {
                // Moves the status list to the transferring row before the copy begins.
                showDetailsControl1.StartNextItemUpdate();

                // The cab is always copied to the same fixed device path, overwriting any earlier
                // copy there.
                if (Device.CopyFileToDevice(filename, @"\Hard Disk\Dorvodor\Installation Files\temp.cab", true))
                {
                    // Older servers need the generic cab install command
                    Version serverVersion = new Version();
                    if (Device.GetServerVersion(ref serverVersion) && (serverVersion.CompareTo(new Version(2, 1, 0, 2)) < 0))
                    {
                        installCommand = DeviceCommand.InstallCab;
                    }

                    // The flag is set before installing so the device is already marked as
                    // installing a system bundle if its server restarts during the install.
                    if (cabType == CabType.SystemBundle ||
                        cabType == CabType.SystemBundlePatch)
                    {
                        // Set the IsInstallingSystemBundle just in case there is some delay between the start of the cab3 install and the re-start of the iQ Server
                        Device.IsInstallingSystemBundle = true;
                    }

                    // Installs from the fixed device path the copy above wrote to.
                    if (Device.InstallCabFileByFileName(@"\Hard Disk\Dorvodor\Installation Files\temp.cab", installCommand))
                    {
                        resultStatus = InstallStatus.Success;

                        switch (cabType)
                        {
                            case CabType.SystemBundle:
                            case CabType.SystemBundlePatch:
                                // Marks the run for restart; current servers also refresh the
                                // device's system information at once.
                                bInstalledSystemBundle = true;
                                if (!Device.IsDeviceServerOld)
                                {
                                    Device.GetSystemInformation();
                                }
                                break;
                            case CabType.OS:
                                // An OS install also leads to the restart path on completion.
                                bInstalledOS = true;
                                break;
                        }
                    }
                }
            }
            // Unsubscribes on the normal path, matching the subscription at the start.
            Device.FileTransferred -= Device_FileTransferred;
            return resultStatus;
        }

        #region Install Application Background Worker

        // CAB installation routine
        private void installApplicationTask_DoWork(object sender, DoWorkEventArgs e)
        {
            // Copy the file to the device
            string filename = e.Argument.ToString();

            // Initialize Cab file dll comparator
            major = 0;
            // Clears the fields left by a previous run so an extraction that fails leaves no stale
            // values behind.
            minor = 0;
            build = 0;
            revision = 0;
            minRequiredBundle = 0;
            systemBundle = 0;
            appId = 0;

            // The result starts as Fail and becomes something else only if TransferAndInstallCab
            // is reached.
            e.Result = InstallStatus.Fail;
            // A restart is asked for only after this run installs a system bundle or OS.
            bInstalledSystemBundle = false;
            bInstalledOS = false;
            // The buffers are emptied so the native helper fills them fresh and the finally block
            // deletes only this run's setup.dll.
            providerName.Clear();
            applicationName.Clear();
            setupFileName.Clear();
            cabType = CabType.Unknown;

            try
            {
                // Starts the first status row, validating, on the status control.
                showDetailsControl1.StartFirstItemUpdate();

                // iQ Device CabInfo action

                NativeMethods.CompanionHelperError result = NativeMethods.GetCabFileInfo(Device.SystemInformation.ProductId, filename, providerName, providerName.Capacity, applicationName, applicationName.Capacity, setupFileName, setupFileName.Capacity);
                // Any helper result other than the three handled here leaves the result at Fail
                // with no message of its own, so completion shows the general failure box.
                if (result == NativeMethods.CompanionHelperError.Success)
                {
                    // Whether the copy worked is judged by Device.LastError, not by the call's
                    // return value.
                    Device.CopyFileToDevice(setupFileName.ToString(), @"\Hard Disk\Dorvodor\Installation Files\setup.dll", true);
                    if (Device.LastError == DeviceErrorCode.Success)
                    {
                        // Use revision to save the build number for OS updates
                        Device.ExtractSetupDllInfoExByFileName(@"\Hard Disk\Dorvodor\Installation Files\setup.dll", ref cabType, ref major, ref minor, ref build, ref revision, ref patchNumber, ref minRequiredBundle, ref systemBundle, ref appId);
                        // TransferAndInstallCab runs only after both the copy and the extraction
                        // report success.
                        if (Device.LastError == DeviceErrorCode.Success)
                        {

                            e.Result = TransferAndInstallCab(filename);
                        }
                    }
                }
                else if (result == NativeMethods.CompanionHelperError.FullPathToCabFileReturned)
                {
                    // This helper result is reported to the user as a file that is not valid.
                    MessageBox.Show(
                            Strings.InstallApplicationControl_Message_FileNotValid,
                            Strings.Error,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if(result == NativeMethods.CompanionHelperError.InvalidArchitecture)
                {
                    // A cab built for another architecture gets the not-supported message.
                    MessageBox.Show(
                           Strings.InstallApplicationControl_Message_FileNotSupported,
                           Strings.Error,
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception)
            {
                // Rethrowing lets the worker hand the exception to the completion handler as
                // e.Error.
                e.Result = InstallStatus.Fail;
                throw;
            }
            finally
            {
                // Delete Setup.dll
                if (!String.IsNullOrEmpty(setupFileName.ToString()) &&
                   File.Exists(setupFileName.ToString()))
                {
                    // The local setup.dll is removed even when the install threw.
                    File.Delete(setupFileName.ToString());
                }
            }
            // On any result other than Success, the system bundle install mark set by
            // TransferAndInstallCab is cleared.
            if ((InstallStatus)e.Result != InstallStatus.Success)
            {
                // We assume a failure means that the transfer to the server did not happen or in the unlikely event that
                // a restart was not issued.
                Device.IsInstallingSystemBundle = false;
            }
        }

        // CAB insatllation routine is complete
        private void installApplicationTask_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A worker that threw (a device copy that failed, say) failed.
            InstallStatus status = e.Error == null ? (InstallStatus)e.Result : InstallStatus.Fail;

            // Reading Result on a worker that threw would itself throw, so an error is turned into
            // Fail before this switch.
            switch (status)
            {
                // Cab was installed 
                case InstallStatus.Success:

                    // If the System Bundle or OS was installed we need to exit and launch iQ.exe Admin Mode
                    if (bInstalledSystemBundle || bInstalledOS)
                    {
                        // Shows the restarting message and marks the device as restarting before
                        // the restart is asked for.
                        this.SetBusyStatusMessage(Strings.String_RestartingIQ);
                        this.Device.IsRestarting = true;

                        // For old server systems we may need to restart manually.
                        if (Device.IsDeviceServerOld || Device.RestartDeviceAndLaunchAdmin())
                        {
                            // Old servers skip the restart call; otherwise the return below
                            // happens only when the restart call succeeds, and a failed call falls
                            // through to the normal refresh. Returning here leaves No and Cancel
                            // disabled.
                            showDetailsControl1.StopStatusUpdate();
                            showDetailsControl1.Visible = false;
                            ShowBusyWindow();
                            Device.IsRestarting = true;
                            return;
                        }
                    }

                    // Update installed applications list
                    Device.GetInstalledApplicationsEx(null);

                    // Filled only if the installed list holds the cab's application id, after the
                    // installed list has been refreshed above.
                    ApplicationInformationEx applicationInfo = new ApplicationInformationEx();
                    if (Device.Authenticated)
                        Device.PerformPendingSoftwareActivation();
                    // With no installed application of that id, no click event is raised and only
                    // the screen reset below runs.
                    if (GetInstalledApplication(appId, ref applicationInfo))
                    {
                        // Remove the application from the available trial application list...
                        UpdateApplicationsList(applicationInfo);

                        showDetailsControl1.StopStatusUpdate();
                        // The success is reported to the main form as a No click on this screen,
                        // carrying the installed application's details.
                        UserClickedEventArgs evt = new UserClickedEventArgs(ButtonType.BUTTON_TYPE_NO, this.ScreenId);

                        evt.AppInfoArray.Add(applicationInfo);
                        UserButtonClicked(evt);
                    }

                    break;
                case InstallStatus.Fail:
                    // The failure box is owned by the main window.
                    System.Windows.Forms.MessageBox.Show(
                           Program.MainForm,
                           Strings.InstallApplicationControl_Message_InstallationFailed,
                           Strings.InstallApplicationControl_Caption_InstallApplication,
                           System.Windows.Forms.MessageBoxButtons.OK,
                           System.Windows.Forms.MessageBoxIcon.Error);
                    break;
                case InstallStatus.Cancel:
                    // The cancel paths have already told the user why, so nothing more is shown
                    // here.
                    break;
            }

            // Hide progress control and show file transfer control
            showDetailsControl1.StopStatusUpdate();
            // The list panel comes back and No and Cancel are enabled again, so another file can
            // be picked.
            showDetailsControl1.Visible = false;
            btnNo.Enabled = true;
            btnCancel.Enabled = true;
            kryptonPanelTrialApps.Visible = true;

            if (this.InvokeRequired)
            {
            Invoke(new MethodInvoker(delegate()
            {
                return;
            }));
            }
        }
        #endregion
    }
}
