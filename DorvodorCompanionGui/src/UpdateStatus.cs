/*
 * Drives the screen that downloads update or trial-application cab files and installs them on the
 * connected device, showing progress as rows of status text. Showing picks the list to install and
 * Shown starts updateAppsTask. That worker builds the download list and status rows, downloads
 * each missing cab with a WebClient, then runs installAppsTask once per cab. The worker waits on
 * taskCompleteEvent, which DownloadCompleted, installAppsTask_RunWorkerCompleted and
 * DeviceDisconnected set, while deviceStatusMutex keeps the download callbacks and disconnect
 * handling from running at once. Shared flags such as bError, bCancel, bInstalledSystemBundle and
 * bInstalledOS carry results to updateAppsTask_RunWorkerCompleted, which shows an error page with
 * retry, restarts the device, or moves to the next screen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Resources;
using System.Text;
using System.Threading;
using System.Drawing;

using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

using Dorvodor.Companion.Controls;
using Dorvodor.Companion.iQDevice;
using Dorvodor.Companion.Gui.Properties;

namespace Dorvodor.Companion.Gui
{
    /// <summary>
    /// Screen control built on BaseCompanionControl. Of its two ShowDetailsControl instances,
    /// showDetailsControl1 is a one-line summary and showDetailsControl2 the full row list; button1
    /// switches between them.
    /// </summary>
    public class UpdateStatus : BaseCompanionControl
    {
        #region Designer Generated Code
        private System.ComponentModel.IContainer components;
        private Dorvodor.Companion.Controls.ShowDetailsControl showDetailsControl1;
        private Dorvodor.Companion.Controls.ShowDetailsControl showDetailsControl2;
        /// <summary>
        /// Runs the whole download-then-install sequence off the UI thread; in this class only
        /// DeviceDisconnected requests its cancellation.
        /// </summary>
        private System.ComponentModel.BackgroundWorker updateAppsTask;
        /// <summary>
        /// Installs one cab per run; its argument is the local cab path and its result an
        /// InstallStatus.
        /// </summary>
        private System.ComponentModel.BackgroundWorker installAppsTask;
        private System.Windows.Forms.Button button1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        /// <summary>
        /// Hidden while work is in progress; after a failed run it shows the HTML error page with
        /// the retry and leave text.
        /// </summary>
        private System.Windows.Forms.WebBrowser webBrowser1;

        /// <summary>
        /// Disposes the designer container when called with disposing true, then lets the base
        /// class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.showDetailsControl1 = new Dorvodor.Companion.Controls.ShowDetailsControl();
            this.showDetailsControl2 = new Dorvodor.Companion.Controls.ShowDetailsControl();
            this.updateAppsTask = new System.ComponentModel.BackgroundWorker();
            this.installAppsTask = new System.ComponentModel.BackgroundWorker();
            this.button1 = new System.Windows.Forms.Button();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.BaseCompanionGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BaseCompanionGroup.Panel)).BeginInit();
            this.BaseCompanionGroup.Panel.SuspendLayout();
            this.BaseCompanionGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // BaseCompanionGroup
            // 
            this.BaseCompanionGroup.Margin = new System.Windows.Forms.Padding(4);
            // 
            // BaseCompanionGroup.Panel
            // 
            this.BaseCompanionGroup.Panel.Controls.Add(this.button1);
            this.BaseCompanionGroup.Panel.Controls.Add(this.kryptonLabel1);
            this.BaseCompanionGroup.Panel.Controls.Add(this.showDetailsControl2);
            this.BaseCompanionGroup.Panel.Controls.Add(this.showDetailsControl1);
            this.BaseCompanionGroup.Panel.Controls.Add(this.webBrowser1);
            this.BaseCompanionGroup.Size = new System.Drawing.Size(1237, 282);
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
            this.BaseControlHeader.Margin = new System.Windows.Forms.Padding(4);
            this.BaseControlHeader.Size = new System.Drawing.Size(1227, 35);
            this.BaseControlHeader.StateNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.BaseControlHeader.StateNormal.Border.Rounding = 7;
            this.BaseControlHeader.StateNormal.Border.Width = 1;
            this.BaseControlHeader.Values.Description = "Do not disconnect";
            this.BaseControlHeader.Values.Heading = "Updating your iQ Device...";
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
            // showDetailsControl1
            // 
            this.showDetailsControl1.BackColor = System.Drawing.Color.White;
            this.showDetailsControl1.Location = new System.Drawing.Point(84, 98);
            this.showDetailsControl1.Margin = new System.Windows.Forms.Padding(4);
            this.showDetailsControl1.Name = "showDetailsControl1";
            this.showDetailsControl1.Size = new System.Drawing.Size(1035, 61);
            this.showDetailsControl1.TabIndex = 66;
            // 
            // showDetailsControl2
            // 
            this.showDetailsControl2.Location = new System.Drawing.Point(84, 98);
            this.showDetailsControl2.Margin = new System.Windows.Forms.Padding(4);
            this.showDetailsControl2.Name = "showDetailsControl2";
            this.showDetailsControl2.Size = new System.Drawing.Size(1050, 443);
            this.showDetailsControl2.TabIndex = 67;
            this.showDetailsControl2.Visible = false;
            // 
            // updateAppsTask
            // 
            this.updateAppsTask.WorkerSupportsCancellation = true;
            this.updateAppsTask.DoWork += new System.ComponentModel.DoWorkEventHandler(this.updateAppsTask_DoWork);
            this.updateAppsTask.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.updateAppsTask_RunWorkerCompleted);
            // 
            // installAppsTask
            // 
            this.installAppsTask.WorkerSupportsCancellation = true;
            this.installAppsTask.DoWork += new System.ComponentModel.DoWorkEventHandler(this.installAppsTask_DoWork);
            this.installAppsTask.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.installAppsTask_RunWorkerCompleted);
            //
            // button1
            //
            this.button1.FlatAppearance.BorderColor  = System.Drawing.Color.White;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Image = global::Dorvodor.Companion.Gui.Properties.Resources.Plus_Circle_Orange;
            this.button1.Location = new System.Drawing.Point(21, 58);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(39, 38);
            this.button1.TabIndex = 69;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(button1_Click);
            //
            // kryptonLabel1
            //
            this.kryptonLabel1.Location = new System.Drawing.Point(73, 66);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(105, 24);
            this.kryptonLabel1.StateNormal.ShortText.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel1.TabIndex = 70;
            this.kryptonLabel1.Values.Text = "Show Details";
            // 
            // webBrowser1
            // 
            this.webBrowser1.AllowWebBrowserDrop = false;
            this.webBrowser1.Location = new System.Drawing.Point(84, 116);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new System.Drawing.Size(923, 300);
            this.webBrowser1.TabIndex = 71;
            // 
            // UpdateStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Heading = "Updating your iQ Device...";
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UpdateStatus";
            this.Size = new System.Drawing.Size(1237, 282);
            this.Resize += new System.EventHandler(this.UpdateStatus_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.BaseCompanionGroup.Panel)).EndInit();
            this.BaseCompanionGroup.Panel.ResumeLayout(false);
            this.BaseCompanionGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BaseCompanionGroup)).EndInit();
            this.BaseCompanionGroup.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion Component designer generated code

        #endregion Designer Generated Code

        #region Constructor
        /// <summary>
        /// Sets the defaults for a system update: bInstallingUpdate true and the device's available
        /// app updates as the list to install. Showing may replace both with the selected trial
        /// apps.
        /// </summary>
        public UpdateStatus()
            : base(ScreenID.SCREEN_APPLICATION_SOFTWARE_UPDATE_STATUS)
        {
            InitializeComponent();

            // The summary starts with a single busy row; the full rows are built later by
            // SetStatusTextAndDetermineFileLocation.
            showDetailsControl1.AddBusyStatusEntries(1);
            showDetailsControl2.Visible = false;
            downloadFilesArray 	         = new ArrayList();
            NewInstalledTrialAppsAppID   = new List<int>();

            // The error page takes the detail list's width; UpdateStatus_Resize and the completion
            // handler only move it.
            webBrowser1.Width		     = showDetailsControl2.Width;
            // Created unsignalled. The download and install waits reset it before each step and
            // block until a completion handler or DeviceDisconnected sets it.
            taskCompleteEvent            = new ManualResetEvent(false);
            waitEventTasks               = new List<WaitHandle>();
            // This list holds one handle, so WaitAll on its array is a wait on taskCompleteEvent
            // alone.
            waitEventTasks.Add(taskCompleteEvent);

            // One WebClient is reused for every download; its two handlers feed the status rows
            // and signal completion.
            webClient                   = new System.Net.WebClient();
            webClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(DownloadCompleted);
            webClient.DownloadProgressChanged += new System.Net.DownloadProgressChangedEventHandler(DownloadProgressChanged);

            bDetailShown                    = false;
            updateStatus                    = UpdateErrorStatus.Success;
            currentDownloadPercent          = 0;
            webBrowser1.Visible             = false;
            bInstallingUpdate               = true;
            bError                          = false;
            bInstalledOS                    = false;
            bInstalledSystemBundle          = false;
            installListToUse                = Program.MainForm.iQDevice.iQAvailableAppUpdates;

            this.btnYes.Text = Strings.String_TryAgainCaption;
            this.btnCancel.Text = Strings.String_BackToInstallSoftware;
            // Both buttons take the width measured from the Cancel caption in its own font.
            this.btnYes.Width = this.btnCancel.Width = GetTextWidth(this.btnCancel.Text, this.btnCancel.StateCommon.Content.ShortText.Font);

            BaseControlHeader.Values.Image  = global::Dorvodor.Companion.Gui.Properties.Resources.free24;

        }

        #endregion Constructor

        /// <summary>
        /// True while the full row list is shown instead of the summary; button1_Click toggles it
        /// and btnYes_Click restores the matching view on retry.
        /// </summary>
        private bool bDetailShown;
        private System.Net.WebClient webClient;
        private ManualResetEvent taskCompleteEvent;
        private List<WaitHandle> waitEventTasks;
        /// <summary>
        /// DownloadItemInfo entries in install order: system bundle, bundle patch, OS, then
        /// applications. AddManifestInfo appends to it, and btnYes_Click clears it before a retry
        /// rebuilds it.
        /// </summary>
        private ArrayList downloadFilesArray;
        /// <summary>
        /// Application IDs read from each successfully installed application cab; after a trial
        /// install they are used to collect installed information for the next screen.
        /// </summary>
        private List<int> NewInstalledTrialAppsAppID;
        /// <summary>
        /// True when installing updates, false when installing selected trial applications; it
        /// picks the wording of the status rows and the error text, and where Cancel leads.
        /// </summary>
        private bool bInstallingUpdate;
        /// <summary>
        /// Set by a failed download, a failed install or a disconnect during download;
        /// updateAppsTask_DoWork clears it at the start of each run.
        /// </summary>
        private bool bError;
        /// <summary>
        /// Set when a system bundle cab installs; it stops further installs and makes the
        /// completion handler restart the device.
        /// </summary>
        private bool bInstalledSystemBundle;
        /// <summary>
        /// Set when an OS cab installs; like the bundle flag it ends the install loop and leads to
        /// a device restart.
        /// </summary>
        private bool bInstalledOS;
        /// <summary>
        /// Kind of failure for the error page. DownloadCompleted sets the connect or interrupt
        /// values; the install worker sets the transfer, install or success values.
        /// </summary>
        private UpdateErrorStatus updateStatus;
        /// <summary>
        /// Progress of the current download. Zero at failure means no progress arrived, which
        /// DownloadCompleted reports as a failure to connect.
        /// </summary>
        private int currentDownloadPercent;
        /// <summary>
        /// Set by the first progress event of a run, so the extra connecting row is stepped past
        /// only once.
        /// </summary>
        private bool bServerContacted;
        /// <summary>
        /// Set by the button shown during a download. The download loop turns it into a
        /// confirmation prompt; if it is still set when the worker ends, the screen leaves through
        /// btnCancel_Click.
        /// </summary>
        private bool bCancel;
        /// <summary>
        /// Manifest items this run installs: the available app updates by default, or the selected
        /// trial apps set in Showing.
        /// </summary>
        private IEnumerable<Dorvodor.Iqws.IqWebConnection.UpdateManifestItemInfo> installListToUse;

        /// <summary>
        /// Cleared by DeviceDisconnected. It stops progress display and skips installs, and when no
        /// bundle was installed the completion handler then does nothing.
        /// </summary>
        private bool bDeviceConnected = true;
        /// <summary>
        /// Taken by DeviceDisconnected and by both WebClient handlers, so a disconnect and a status
        /// update from a download never run at the same time.
        /// </summary>
        private Mutex deviceStatusMutex = new Mutex();

        /// <summary>
        /// need to return whether the vehicle comm. adapter firmware needs to be upgraded
        /// </summary>
        bool InstallSystemBundle
        {
            // Example: with two items to install, a current bundle number of 20 and a required
            // minimum of 24, the second check returns true even without a mandatory update; with
            // an empty list it does not.
            get 
            {
                // always update the system bundle if this is a mandatory update
                if (Device.IsSystemBundleMandatoryUpdateRequired())
                {
                    return true;
                }

                // system bundle will also be updated alongside with the application as needed
                if (installListToUse.Count() > 0 && 
                    Device.SystemBundleInfo.BundleNumber < Device.MinimumSystemBundleRequiredForUpdate)
                {
                    return true;
                }

                return false;
            }
        }

        bool InstallSystemBundlePatch
        {
            get
            {
                // Decided entirely by the device; unlike the bundle, the patch does not depend on
                // the install list.
                return Device.IsSystemBundlePatchUpdateRequired();
            }
        }

        /// <summary>
        /// Closing the main window is refused while this screen's task runs.
        /// </summary>
        public override bool IsTaskRunning
        {
            // Either worker counts, so the window stays open during the install phase as well as
            // the download phase.
            get { return updateAppsTask.IsBusy || installAppsTask.IsBusy; }
        }

        /// <summary>
        /// Showing method before UpdateStatus is registered to tell UpdateStatus screen what needs to be updated
        /// </summary>
        public override void Showing()
        {
            btnYes.Visible = false;
            btnCancel.Visible = false;
            EnableSeparatorLine = false;
            // Outside the free-update context, a non-empty selection of trial apps switches the
            // screen to trial-install mode; otherwise the constructor's update defaults stay.
            if (Program.updateStatusContext != UpdateContext.FREE_UPDATES && Device.iQSelectedTrialAppsToInstall.Count() > 0)
            {
                bInstallingUpdate = false;
                installListToUse = Device.iQSelectedTrialAppsToInstall;
            }

            // need to handle specially on window resizing when this window is shown
            // base.Showing will call UpdateStatus_Resize() when resizing the window
            base.Showing();
        }

        /// <summary>
        /// Showing method after UpdateStatus is registered to tell UpdateStatus screen what needs to be updated
        /// </summary>
        public override void Shown()
        {
            // Starts the whole sequence; the worker's completion handler decides what the screen
            // does next.
            updateAppsTask.RunWorkerAsync();

            base.Shown();
        }

        /// <summary>
        /// Under the mutex, so no download callback is mid-update, this marks the device gone,
        /// requests cancellation of the download and of both workers, and wakes any waiting loop.
        /// </summary>
        public override void DeviceDisconnected()
        {
            deviceStatusMutex.WaitOne();
            base.DeviceDisconnected();
            bDeviceConnected = false;

            if (webClient.IsBusy)
            {
                webClient.CancelAsync();
            }

            if (installAppsTask.IsBusy)
            {
                installAppsTask.CancelAsync();
            }

            if (updateAppsTask.IsBusy)
            {
                updateAppsTask.CancelAsync();
            }

            // Ends the current wait at once; the loops in updateAppsTask_DoWork then see
            // CancellationPending and return.
            taskCompleteEvent.Set();
            deviceStatusMutex.ReleaseMutex();
        }

        /// <summary> 
        /// Yes button clicked event handler
        /// </summary>
        protected override void btnYes_Click(object sender, EventArgs e)
        {
            // Retry: hides the error page and its buttons, restores the summary or detail view the
            // user had chosen, and reruns updateAppsTask from the start.
            EnableSeparatorLine                 = false;
            btnCancel.Visible                   = false;
            btnYes.Visible                      = false;
            webBrowser1.Visible                 = false;
            button1.Visible                     = true;
            kryptonLabel1.Visible               = true;
            // Cleared because SetStatusTextAndDetermineFileLocation appends a fresh entry for
            // every item; without this a retry would download and install every item twice.
            downloadFilesArray.Clear();
            if (bDetailShown)
            {
                showDetailsControl2.Show();
                showDetailsControl1.Hide();
            }
            else
            {
                showDetailsControl1.Show();
                showDetailsControl2.Hide();
            }
            updateAppsTask.RunWorkerAsync();
        }

        /// <summary> 
        /// Cancel button clicked event handler
        /// </summary>
        protected override void btnCancel_Click(object sender, EventArgs e)
        {
            // In update mode Cancel uses the base cancel action; in trial-install mode it returns
            // to the previous screen.
            if (bInstallingUpdate)
            {
                base.btnCancel_Click(null, null);
            }    
            else
            {
                base.btnPrevious_Click(null, null);
            }
        }

        /// <summary>
        /// The create-account button is the one made visible during downloads, and here it acts as
        /// the cancel request polled by the download loop.
        /// </summary>
        protected override void btnCreateAccount_Click(object sender, EventArgs e)
        {
            bCancel = true;
        }

        /// <summary>
        /// On the first progress event of a run the detail list advances one extra row, past the
        /// connecting row. Each event then copies the current detail row text to the summary and
        /// shows the percent, but only while the device is connected.
        /// </summary>
        void DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            deviceStatusMutex.WaitOne();
            if (!bServerContacted)
            {
                showDetailsControl2.StartNextItemUpdate();
                bServerContacted = true;
            }

            if (bDeviceConnected)
            {
                String currentStatusText = showDetailsControl2.GetCurrentStatusText();
                showDetailsControl1.SetStatusText(0, currentStatusText, true);
                currentDownloadPercent = e.ProgressPercentage;
                showDetailsControl2.SetStatusPercent(e.ProgressPercentage);
            }

            deviceStatusMutex.ReleaseMutex();
        }

        /// <summary>
        /// Records the outcome for the wait in updateAppsTask_DoWork. Example: an error after 40
        /// percent gives DownloadInterrupted, an error before any progress gives FailedToConnect;
        /// success forces 100 percent.
        /// </summary>
        void DownloadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            deviceStatusMutex.WaitOne();
            if (e.Error == null)
            {
                currentDownloadPercent = 100;
                showDetailsControl2.SetStatusPercent(100);
            }
            else
            {
                bError = true;
                if (currentDownloadPercent == 0)
                {
                    updateStatus = UpdateErrorStatus.FailedToConnect;
                }
                else
                {
                    updateStatus = UpdateErrorStatus.DownloadInterrupted;
                }
            }

            deviceStatusMutex.ReleaseMutex();
            // Set after the mutex is released, so the waiting loop resumes with bError and
            // updateStatus already written.
            taskCompleteEvent.Set();
        }

        /// <summary>
        /// Progress of a file copy to the device. Example: 512 of 2048 bytes gives (512 * 100) /
        /// 2048 = 25 percent; multiplying before dividing keeps integer division from giving 0 for
        /// every partial copy.
        /// </summary>
        private void Device_FileTransferred(object sender, FileTransferredEventArgs e)
        {
            if (e.TransferComplete)
            {
                showDetailsControl2.SetStatusPercent(100);
                return;
            }

            int percent = (int)((e.TotalBytesTransferred * 100) / e.FileLength);
            showDetailsControl2.SetStatusPercent(percent);
        }

        /// <summary>
        /// Recomputes button and separator visibility from bError and the create-account button,
        /// then lays out the create-account button 35 pixels below the user window and centred, the
        /// detail controls and the centred error page.
        /// </summary>
        void UpdateStatus_Resize(object sender, EventArgs e)
        {
            btnYes.Visible = false;
            btnCancel.Visible = false;
            EnableSeparatorLine = false;

            if (bError)
            {
                btnYes.Visible = true;
                btnCancel.Visible = true;
                EnableSeparatorLine = true;
            }
            if (btnCreateUserAccount.Visible)
            {
                EnableSeparatorLine = true;
            }

            btnCreateUserAccount.Top = UserWindowHeight + 35;
            btnCreateUserAccount.Left = (this.Width - btnCreateUserAccount.Width) / 2;

            // Example: with Width 1237 and Left 84, each detail control becomes 1237 - 84 - 10 =
            // 1143 pixels wide.
            showDetailsControl1.Width = this.Width - showDetailsControl1.Left - 10;
            showDetailsControl2.Width = this.Width - showDetailsControl2.Left - 10;
            showDetailsControl2.Height = UserWindowHeight - showDetailsControl2.Top;

            webBrowser1.Top = (UserWindowHeight - webBrowser1.Height) / 2;
            webBrowser1.Left = (this.Width - webBrowser1.Width) / 2;
        }

		/// <summary>
		/// Linear search of the installed apps. On a match it copies the first matching entry into
		/// applicationInfo and returns true; otherwise applicationInfo is left unchanged and it
		/// returns false.
		/// </summary>
		private bool GetInstalledApplication( int applicationId,  ref ApplicationInformationEx applicationInfo )
		{
			foreach (ApplicationInformationEx appInfo in Device.InstalledApps)
			{
				if (appInfo.ApplicationId == applicationId)
				{
					applicationInfo = appInfo;
					return true;
				}
			}
			return false;
		}

        /// <summary>
        /// Builds downloadFilesArray in install order and, in step with it, one download row and
        /// one validate, transfer and install row per item, each row ended by '|'. Items are
        /// numbered from 1 in that order against totalFiles, e.g. bundle, OS and one app give 1, 2
        /// and 3 of 3.
        /// </summary>
        private void SetStatusTextAndDetermineFileLocation()
        {
            int firstDownloadIndex = -1;
            // totalFiles starts at the app count and grows by one for each of bundle, OS and patch
            // that will be installed.
            int totalFiles = installListToUse.Count();
            int itemNumber = 1;
            bool bManualInstall = false;
            List<Dorvodor.Iqws.IqWebConnection.UpdateManifestItemInfo> bundleItems = new List<Dorvodor.Iqws.IqWebConnection.UpdateManifestItemInfo>();

            showDetailsControl2.RemoveAllEntries();

            StringBuilder downloadStatusMsg     = new StringBuilder();
            StringBuilder validateStatusMsg     = new StringBuilder();
            StringBuilder transferStatusMsg     = new StringBuilder();
            StringBuilder installStatusMsg      = new StringBuilder();

            if (InstallSystemBundle)
            {
                totalFiles++;

                // A truck with a bundle number below 26 installs the bundle without the OS and
                // application steps: totalFiles is set to 1 and bManualInstall skips those steps
                // below.
                if ( Device.SystemInformation.ProductId == (short)ProductNames.Truck )
                {
                    if ( Device.SystemBundleInfo.BundleNumber < 26 )
                    {
                        bManualInstall = true;
                        totalFiles = 1; // Only one cab file to install
                    }
                }
                // AddManifestInfo also sets LocalInstall on the item, which the row loop below
                // reads to choose downloading or already-downloaded wording.
                AddManifestInfo(Program.MainForm.SystemBundlePath, Device.SystemBundleUpdateInfo);
                bundleItems.Add(Device.SystemBundleUpdateInfo);
            }

            // Only include OS update if it's not individual firmware and
            // not forcing an application update
            if (!bManualInstall && Device.IsOSUpdateRequired())
            {
                totalFiles++;
            }
 
           // system bundle patch
            if ( InstallSystemBundlePatch )
            {
                AddManifestInfo(Program.MainForm.PatchPath, Device.SystemBundlePatchUpdateInfo);
                bundleItems.Add(Device.SystemBundlePatchUpdateInfo);
                totalFiles++;
            }

            // The bundle and the patch get a row of messages each, as each is downloaded and
            // installed on its own. Whether a row says "downloading" depends on its own item.
            foreach ( Dorvodor.Iqws.IqWebConnection.UpdateManifestItemInfo bundleItem in bundleItems )
            {
                if ( !bundleItem.LocalInstall )
                {
                    // firstDownloadIndex keeps the zero-based position of the first item that must
                    // be downloaded; -1 means none so far.
                    if ( firstDownloadIndex == -1 )
                    {
                        firstDownloadIndex = itemNumber - 1;
                    }
                    // Update mode numbers the bundle and patch rows; trial mode uses unnumbered
                    // prerequisite wording for them.
                    if ( bInstallingUpdate )
                    {
                        downloadStatusMsg.Append( string.Format( Strings.String_DownloadingUpdate, itemNumber, totalFiles ) + "|" );
                    }
                    else
                    {
                        downloadStatusMsg.Append( Strings.String_DownloadingPreRequisite + "|" );
                    }
                }
                else
                {
                    if ( bInstallingUpdate )
                    {
                        downloadStatusMsg.Append( string.Format( Strings.String_UpdateAlreadyDownloaded, itemNumber, totalFiles ) + "|" );
                    }
                    else
                    {
                        downloadStatusMsg.Append( Strings.String_PreRequisiteAlreadyDownloaded + "|" );
                    }
                }

                if ( bInstallingUpdate )
                {
                    validateStatusMsg.Append(     string.Format( Strings.String_ValidatingUpdate   , itemNumber, totalFiles ) + "|");
                    transferStatusMsg.Append(     string.Format( Strings.String_TransferringUpdate , itemNumber, totalFiles ) + "|");
                    installStatusMsg.Append(      string.Format( Strings.String_InstallingUpdate   , itemNumber, totalFiles ) + "|");
                }
                else
                {
                    validateStatusMsg.Append(     Strings.String_MandatoryUpdateValidate   + "|" );
                    transferStatusMsg.Append(     Strings.String_MandatoryUpdateTransfer   + "|" );
                    installStatusMsg.Append(      Strings.String_MandatoryUpdateInstall    + "|" );
                }
                itemNumber++;
            }

            if ( !bManualInstall )
            {
                if ( Device.IsOSUpdateRequired() )
                {
                    // The OS item is added after the bundle and patch, so its entry and its rows
                    // follow theirs.
                    AddManifestInfo(Program.MainForm.OSUpdatePath, Device.OSUpdateInfo);

                    if ( !Device.OSUpdateInfo.LocalInstall)
                    {
                        downloadStatusMsg.Append( string.Format( Strings.String_DownloadingUpdate, itemNumber, totalFiles ) + "|" );
                        // The connecting line goes before the first row that downloads.
                        if ( firstDownloadIndex == -1 )
                        {
                            firstDownloadIndex = itemNumber - 1;
                        }
                    }
                    else
                    {
                        downloadStatusMsg.Append( string.Format( Strings.String_UpdateAlreadyDownloaded, itemNumber, totalFiles ) + "|" );
                    }

                    validateStatusMsg.Append(     string.Format( Strings.String_ValidatingUpdate   , itemNumber, totalFiles ) + "|");
                    transferStatusMsg.Append(     string.Format( Strings.String_TransferringUpdate , itemNumber, totalFiles ) + "|");
                    installStatusMsg.Append(      string.Format( Strings.String_InstallingUpdate   , itemNumber, totalFiles ) + "|");
                    itemNumber++;
                }

                // Each app gets its entry after all system items; in trial mode its rows name it
                // by description and version instead of by number.
                foreach ( Dorvodor.Iqws.IqWebConnection.UpdateManifestItemInfo manifest in installListToUse )
                {
                    AddManifestInfo( Program.MainForm.ApplicationPath, manifest );
                    // Example: Description "X", Major 2 and Minor 5 give "X Version 2.5".
                    string friendlyName = manifest.Description + " Version " + manifest.Major + "." + manifest.Minor;
                    if ( !manifest.LocalInstall )
                    {
                        if (bInstallingUpdate)
                        {
                            downloadStatusMsg.Append( string.Format( Strings.String_DownloadingUpdate, itemNumber, totalFiles ) + "|" );
                        }
                        else
                        {
                            downloadStatusMsg.Append (string.Format(Strings.String_DownloadingApplication, friendlyName) + "|");
                        }
                        if ( firstDownloadIndex == -1 )
                        {
                            firstDownloadIndex = itemNumber-1;
                        }
                    }
                    else
                    {
                        if (bInstallingUpdate)
                        {
                            downloadStatusMsg.Append( string.Format( Strings.String_UpdateAlreadyDownloaded, itemNumber, totalFiles ) + "|" );
                        }
                        else
                        {
                            downloadStatusMsg.Append(string.Format(Strings.String_TrialApplicationAlreadyDownloaded, friendlyName) + "|");
                        }
                    }

                    if (bInstallingUpdate)
                    {
                        validateStatusMsg.Append(string.Format(Strings.String_ValidatingUpdate, itemNumber, totalFiles) + "|");
                        transferStatusMsg.Append(string.Format(Strings.String_TransferringUpdate, itemNumber, totalFiles) + "|");
                        installStatusMsg.Append(string.Format(Strings.String_InstallingUpdate, itemNumber, totalFiles) + "|");
                    }
                    else
                    {
                        validateStatusMsg.Append(string.Format(Strings.String_ValidatingApp, friendlyName) + "|");
                        transferStatusMsg.Append(string.Format(Strings.String_TransferringApp, friendlyName) + "|");
                        installStatusMsg.Append(string.Format(Strings.String_InstallingApp, friendlyName) + "|");
                    }
                    itemNumber++;
                }
            }

            // firstDownloadIndex stays -1 when every item is already local, so no connecting row
            // is added.
            UpdateStatusMessages( firstDownloadIndex, downloadStatusMsg, validateStatusMsg, transferStatusMsg, installStatusMsg );
        }

        /// <summary>
        /// Adds one download entry whose local path is the given folder plus the cab name taken
        /// from the install URL. LocalInstall is forced false when that file is missing and set
        /// true when the device validates the file; only an item still not local gets a serverURL,
        /// which is what makes the download loop fetch it.
        /// </summary>
        private void AddManifestInfo(string specialFolderPath, Dorvodor.Iqws.IqWebConnection.UpdateManifestItemInfo manifest)
        {
            string filename = specialFolderPath + "\\";

            filename += Program.MainForm.ExtractInstallCabFilenameFromURL(manifest.InstallFileURL);

            DownloadItemInfo info = new DownloadItemInfo()
            {
                localDownloadPath = filename,
                serverURL = null,
                updateItem = manifest
            };

            if (!File.Exists(filename))
            {
                manifest.LocalInstall = false;
            }

            if (!manifest.LocalInstall)
            {
                if (Device.ValidateDownloadedCabFile(manifest, filename))
                {
                    manifest.LocalInstall = true;
                }
            }

            if (!manifest.LocalInstall)
            {
                info.serverURL = manifest.InstallFileURL;
            }

            downloadFilesArray.Add(info);
        }

        private void UpdateStatusMessages(   int firstDownloadIndex, StringBuilder downloadStatusMsg, StringBuilder validateStatusMsg,
                                StringBuilder transferStatusMsg, StringBuilder installStatusMsg)
        {
            // Every builder ends with '|', so each Split result ends with one empty string, which
            // is passed to AddStatusItem like the other entries.
            string[] downloadMessages = downloadStatusMsg.ToString().Split( '|' );
            string[] validateMessages = validateStatusMsg.ToString().Split( '|' );
            string[] transferMessages = transferStatusMsg.ToString().Split( '|' );
            string[] installMessages  = installStatusMsg.ToString().Split( '|' );

            // Split never returns null; the Length test skips the download rows when nothing was
            // appended.
            if ( downloadMessages != null && downloadStatusMsg.Length > 1 )
            {
                int i = 0;
                foreach ( var msg in downloadMessages )
                {
                    // i counts rows added. Example: with firstDownloadIndex 1 the rows are
                    // download 1, connecting, download 2, because the connecting row is inserted
                    // when i reaches 1 and i then moves on by two.
                    if ( i == firstDownloadIndex )
                    {
                        // add a line for "Connecting to Update Server"
                        showDetailsControl2.AddStatusItem(Strings.String_ConnectingToUpdateServer);
                        i++;
                    }
                    showDetailsControl2.AddStatusItem(msg);
                    i++;
                }
            }

            // The three builders got one entry per item in the same order, so the arrays line up
            // and each item contributes its validate, transfer and install rows in turn.
            for ( int i = 0; i < validateMessages.Count(); i++ )
            {
                showDetailsControl2.AddStatusItem( validateMessages[i] );
                showDetailsControl2.AddStatusItem( transferMessages[i] );
                showDetailsControl2.AddStatusItem( installMessages[i]  );
            }
        }

        /// <summary>
        /// Builds the plan under a busy window, downloads every entry with a serverURL, then
        /// installs every entry in order through installAppsTask. It stops at the first error, at a
        /// cancellation, or after an install that needs a device restart.
        /// </summary>
        private void updateAppsTask_DoWork(object sender, DoWorkEventArgs e)
        {
            WaitHandle[] workers = waitEventTasks.ToArray();
            bool bWaitComplete = false;
            string status = Strings.String_LocatingInstallForUpdate;

            IEnumerable<Dorvodor.Iqws.IqWebConnection.UpdateManifestItemInfo> manifestList;
            // manifestList is the device list pruned after each successful install: trial apps in
            // the trial contexts, app updates otherwise.
            if (Program.updateStatusContext == UpdateContext.TRIAL_APPLICATION || Program.updateStatusContext == UpdateContext.TRIAL_APPLICATION_KIT_ONLINE)
            {
                manifestList = Device.iQAvailableTrialApps;
            }
            else
            {
                manifestList = Device.iQAvailableAppUpdates;
            }

            // Cleared here so a retry from btnYes_Click starts without the last run's error,
            // cancel or server-contact state.
            bError = false;
            bServerContacted = false;
            bCancel = false;
            if (!bInstallingUpdate)
            {
                status = Strings.String_LocatingInstallForApps;
            }

            SetBusyStatusMessage(status);
            ShowBusyWindow();

            SetStatusTextAndDetermineFileLocation();
            HideBusyWindow();

            status = showDetailsControl2.GetCurrentStatusText();
            showDetailsControl1.ChangeCurrentStatusText(status);
            showDetailsControl1.StartFirstItemUpdate();

            try
            {
                // Local entries still advance one detail row each but are not downloaded.
                foreach (DownloadItemInfo downloadItem in downloadFilesArray)
                {
                    currentDownloadPercent = 0;
                    showDetailsControl2.StartNextItemUpdate();
                    if (downloadItem.serverURL != null)
                    {
                        // The button and separator belong to the UI, so from the worker thread
                        // they are changed through Invoke.
                        if (this.InvokeRequired)
                        {
                            this.Invoke((MethodInvoker)(() =>
                            {
                                btnCreateUserAccount.Visible = true;
                                EnableSeparatorLine = true;
                            }));
                        }
                        else
                        {
                            btnCreateUserAccount.Visible = true;
                            EnableSeparatorLine = true;
                        }

                        // Reset before starting, so the wait below ends only on this download's
                        // completion or a disconnect.
                        taskCompleteEvent.Reset();
                        Uri uri = new Uri(downloadItem.serverURL);

                        // Any file already at the path is deleted before the download writes it.
                        if (File.Exists(downloadItem.localDownloadPath))
                        {
                            File.Delete(downloadItem.localDownloadPath);
                        }

                        webClient.DownloadFileAsync(uri, downloadItem.localDownloadPath);

                        // Polls every 100 ms so a cancel click or a pending cancellation is seen
                        // while the download runs.
                        while (!bWaitComplete)
                        {
                            if (bCancel)
                            {
                                // On Yes the download is cancelled, the worker waits until the
                                // WebClient is idle, deletes the partial file and returns with
                                // bCancel still set, which sends the completion handler to
                                // btnCancel_Click. On No the request is dropped and the wait goes
                                // on.
                                if (MessageBox.Show(Strings.String_AreYouSureToCancel, Strings.String_Cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    if (webClient.IsBusy)
                                    {
                                        webClient.CancelAsync();
                                    }

                                    while (webClient.IsBusy)
                                    {
                                        Thread.Sleep(100);
                                    }
                                    File.Delete(downloadItem.localDownloadPath);

                                    return;
                                }

                                bCancel = false;
                            }

                            // A disconnect cancels the download and marks the run failed.
                            if (updateAppsTask.CancellationPending)
                            {
                                webClient.CancelAsync();
                                bError = true;
                                return;
                            }
                            bWaitComplete = WaitHandle.WaitAll(workers, 100);
                        }
                        // Reset for the next entry's wait loop.
                        bWaitComplete = false;

                        // bError here comes from DownloadCompleted; the remaining downloads and
                        // all installs are skipped.
                        if (bError)
                        {
                            return;
                        }

                        if (this.InvokeRequired)
                        {
                            this.Invoke((MethodInvoker)(() =>
                            {
                                btnCreateUserAccount.Visible = false;
                                EnableSeparatorLine = false;
                            }));
                        }
                        else
                        {
                            btnCreateUserAccount.Visible = false;
                            EnableSeparatorLine = false;
                        }
                        // A cancel clicked as the download ended, before its button was hidden,
                        // cancels nothing.
                        bCancel = false;

                    }

                }

                // Second pass: every entry, whether local or just downloaded, is installed in the
                // same order.
                foreach (DownloadItemInfo downloadItem in downloadFilesArray)
                {
                    taskCompleteEvent.Reset();
                    status = showDetailsControl2.GetCurrentStatusText();
                    showDetailsControl1.ChangeCurrentStatusText(status);

                    // The install runs on its own worker, whose completion handler sets bError on
                    // failure and then taskCompleteEvent.
                    installAppsTask.RunWorkerAsync(downloadItem.localDownloadPath);

                    // Polls once a second for a pending cancellation while the install runs.
                    while (!WaitHandle.WaitAll(workers, 1000))
                    {
                        if (updateAppsTask.CancellationPending)
                        {
                            return;
                        }
                    }
                    // DeviceDisconnected sets the event too, with the install still running.
                    if (updateAppsTask.CancellationPending)
                    {
                        return;
                    }

                    // A failed install deletes its local cab and marks it not local, so a retry
                    // downloads it again, and stops the remaining installs.
                    if (bError)
                    {
                        File.Delete(downloadItem.localDownloadPath);
                        downloadItem.updateItem.LocalInstall = false;
                        break;
                    }

                    ((List<Dorvodor.Iqws.IqWebConnection.UpdateManifestItemInfo>)manifestList).RemoveAll((item) =>
                    {
                        // An exact match on update type, application ID and all four version parts
                        // removes the installed item from manifestList.
                        if (item.UpdateType == downloadItem.updateItem.UpdateType &&
                            item.ApplicationID == downloadItem.updateItem.ApplicationID &&
                            item.Major == downloadItem.updateItem.Major &&
                            item.Minor == downloadItem.updateItem.Minor &&
                            item.Revision == downloadItem.updateItem.Revision &&
                            item.Build == downloadItem.updateItem.Build)
                        {
                            return true;
                        }

                        return false;
                    });

                    // Trial entries of the same type and application with a lower major version
                    // are dropped too, e.g. installing major 3 drops major 2 entries.
                    Device.iQAvailableTrialApps.RemoveAll((item) =>
                    {
                        if (item.UpdateType == downloadItem.updateItem.UpdateType &&
                            item.ApplicationID == downloadItem.updateItem.ApplicationID &&
                            item.Major < downloadItem.updateItem.Major)
                        {
                            return true;
                        }

                        return false;
                    });

                    // In trial mode, app updates of the same application with a lower major
                    // version are removed as well.
                    if (!bInstallingUpdate)
                    {
                        Device.iQAvailableAppUpdates.RemoveAll((item) =>
                        {
                            if (item.UpdateType == downloadItem.updateItem.UpdateType &&
                                item.ApplicationID == downloadItem.updateItem.ApplicationID &&
                                item.Major < downloadItem.updateItem.Major)
                            {
                                return true;
                            }

                            return false;
                        });
                    }

                    if (Device.IsDeviceServerOld && bInstalledSystemBundle)
                    {
                        // Don't continue to install applications after the system bundle install if
                        // we are updating an old server.
                        break;
                    }

                    // On a truck still below bundle 26 after the bundle install, the remaining
                    // installs stop.
                    if (bInstalledSystemBundle && Device.SystemInformation.ProductId == (short)ProductNames.Truck )
                    {
                        if ( Device.SystemBundleInfo.BundleNumber < 26 )
                        {
                            break;
                        }
                    }

                    // Once the bundle is installed and an OS update is still required, or once the
                    // OS is installed, the loop stops; the completion handler then restarts the
                    // device.
                    if ((bInstalledSystemBundle && Device.IsOSUpdateRequired()) || bInstalledOS)
                    {
                        break;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception marks the run failed, cancels and waits out the download, then is
                // rethrown to the worker's completion handler, which reads bError.
                bError = true;

                if (webClient.IsBusy)
                {
                    webClient.CancelAsync();
                }
                while (webClient.IsBusy)
                {
                    Thread.Sleep(100);
                }
                throw;
            }
        }

        /// <summary>
        /// Chooses one outcome after updateAppsTask ends: nothing after a disconnect that left no
        /// bundle installed, leaving through Cancel, the error page, a device restart, or
        /// refreshing apps and moving on.
        /// </summary>
        private void updateAppsTask_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Handling of the case when device is detached in the middle of firmware update.
            if (!this.bInstalledSystemBundle && (bDeviceConnected == false))
            {
                return;
            }

            // A bCancel left set, as after a confirmed cancel in the download loop, leaves through
            // btnCancel_Click.
            if (bCancel)
            {
                btnCancel_Click(null, null);
                return;
            }

            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => 
                   {
                       btnCreateUserAccount.Visible = false;
                       EnableSeparatorLine = false;
                   }));
            }
            else
            {
                btnCreateUserAccount.Visible = false;
                EnableSeparatorLine = false;
            }

            showDetailsControl1.StopStatusUpdate();
            showDetailsControl2.StopStatusUpdate();

            // Error page: the detail controls and toggle are hidden and the browser shows the
            // failure message, a retry hint naming btnYes and a leave hint naming btnCancel, whose
            // caption depends on the mode.
            if (bError)
            {
                this.button1.Visible = false;
                this.kryptonLabel1.Visible = false;
                webBrowser1.Visible = true;
                showDetailsControl1.Visible = false;
                showDetailsControl2.Visible = false;
                btnYes.Visible = true;
                btnCancel.Visible = true;
                EnableSeparatorLine = true;
                ConfigureScreenButton();
                var retry = string.Format(Strings.String_TryAgain, btnYes.Text);
                string leave;
                if (!bInstallingUpdate)
                {
                    btnCancel.Text = Strings.String_BackToInstallSoftware;
                    leave = String.Format(Strings.String_GoToInstallTrialScrreen, btnCancel.Text);
                }
                else
                {
                    btnCancel.Text = Strings.String_CancelUpdateCaption;
                    leave = String.Format(Strings.String_CancelUpdate, btnCancel.Text);
                }
                String message;
                // Both download failures share one message; every other status, including a
                // transfer failure, gets the install-failure message for the mode.
                switch (updateStatus)
                {
                    case UpdateErrorStatus.FailedToConnect:
                    case UpdateErrorStatus.DownloadInterrupted:
                        message = Strings.String_UpdateDownloadFailed;
                        break;
                    default:
                        if (bInstallingUpdate)
                        {
                            message = Strings.String_UpdateFailedToInstall;
                        }
                        else
                        {
                            message = Strings.String_AppInstallFailed;
                        }
                        break;
                }
                webBrowser1.DocumentText = "<p style=\"text-indent: 2em;\"><font size=\"4\" face=\"Verdana\" color=\"black\"> </br></br>" + message +
                                            "</br></br></br></br></font><font size=\"4\" face=\"Verdana\" color=\"black\"> " + retry + "</br></br></font><font size=\"4\" face=\"Verdana\" color=\"black\"> " + leave + " </font></p>";
                var strWidth = GetTextWidth(message, kryptonLabel1.StateNormal.ShortText.Font);

                // Centres on the measured message width and shifts 75 pixels left. Example: Width
                // 1237 and a 600 pixel message give (637 / 2) - 75 = 243.
                webBrowser1.Left = ((this.Width - strWidth) / 2) - 75;
                webBrowser1.Top = (UserWindowHeight - webBrowser1.Height) / 2;
                return;
            }

            // Firmware or OS was installed: the device has to restart before anything else is done.
            if (this.bInstalledSystemBundle || bInstalledOS)
            {
                // IsRestarting is set before the restart is attempted.
                SetBusyStatusMessage(Strings.String_RestartingIQ);              
                Device.IsRestarting = true;              

                // An old device server is treated as already restarting without the call;
                // otherwise the restart must succeed. If it fails, the code falls through to
                // refresh the apps and move on.
                if ((Device.IsDeviceServerOld == true) || (Device.RestartDeviceAndLaunchAdmin()))
                {                
                    showDetailsControl1.Visible = false;
                    showDetailsControl2.Visible = false;
                    ShowBusyWindow();

                    Device.IsRestarting = true;                    

                    // restart trigged
                    return;                    
                }
            }           

			///
			/// After the installation is complete refresh the installed applications and, for newly
			/// installed trial applications, pass their information on to the next screen.
			///
			Device.GetInstalledApplicationsEx(null);
            Device.PerformPendingSoftwareActivation();

			// Only a trial install that recorded new application IDs passes app information on, in
			// an event with the NO button type and this screen's ID.
			if (!bInstallingUpdate && NewInstalledTrialAppsAppID.Count() > 0)
			{
				ApplicationInformationEx appInfoEx = default(ApplicationInformationEx);
				UserClickedEventArgs arg = new UserClickedEventArgs(ButtonType.BUTTON_TYPE_NO, this.ScreenId);

				foreach (int appId in NewInstalledTrialAppsAppID)
				{
					if (GetInstalledApplication(appId, ref appInfoEx))
					{
						arg.AppInfoArray.Add(appInfoEx);
					}
				}

				HideBusyWindow();

				// For an online kit, the event carries only the activated kit's information
				// instead.
				if( Program.updateStatusContext == UpdateContext.TRIAL_APPLICATION_KIT_ONLINE )
				{
					arg.AppInfoArray.Clear();
					arg.AppInfoArray.Add( Device.ActivatedKitAppInfo );
				}

				UserButtonClicked(arg);
			}
			else
			{
                HideBusyWindow();
				// Updates, or trial installs with nothing new, continue through the base Yes
				// action.
				base.btnYes_Click(null, null);
			}
        }

        /// <summary>
        /// Installs the cab at the given path: reads its info through the native helper, copies the
        /// extracted setup.dll to the device to learn cab type, version and application ID, copies
        /// the cab, then installs it. Each stage advances one detail row, matching the validate,
        /// transfer and install rows.
        /// </summary>
        private void installAppsTask_DoWork(object sender, DoWorkEventArgs e)
        {
            DeviceCommand  downloadCommand        = DeviceCommand.DOWNLOAD_APP;
            byte        Major           = 0;
            byte        Minor           = 0;
            byte        SubMinor        = 0;
            byte        Build           = 0;
            byte        LanguageId      = 0;
            int         MinCRCPartSize  = 0;
            int         FileSize        = 0;
            int         ApplicationId   = 0;
            CabType     cabType         = CabType.CAB_TYPE_UNINITIALIZED;
            StringBuilder cabFilename   = new StringBuilder(1024);
            StringBuilder latestCabFilename   = new StringBuilder(1024);
            StringBuilder uncabbedFilename = new StringBuilder(1024);
            string  tempSetupPathFilename   = e.Argument.ToString();

            // A missing cab sets bError and returns with no Result, which the completion handler
            // also treats as a failure.
            if (!File.Exists(tempSetupPathFilename))
            {
                bError = true;
                return;
            }

            // Fail and FailedToTransferToDevice stand until the cab reaches the device; later
            // steps replace them.
            e.Result    = InstallStatus.Fail;
            updateStatus = UpdateErrorStatus.FailedToTransferToDevice;
            if (!bDeviceConnected)
            {
                return;
            }

            NativeMethods.CompanionHelperError retcode;
            try
            {

                showDetailsControl2.StartNextItemUpdate();
                // The buffers hold 1024 characters and their capacities are passed as lengths;
                // uncabbedFilename receives the local setup file, deleted in finally.
                retcode = NativeMethods.GetCabFileInfo(Device.SystemInformation.ProductId, tempSetupPathFilename, cabFilename, cabFilename.Capacity, latestCabFilename, latestCabFilename.Capacity, uncabbedFilename, uncabbedFilename.Capacity);
                if (retcode == NativeMethods.CompanionHelperError.COMPANION_HELPER_ERROR_SUCCESS)
                {

                    // Each device call is followed by a LastError check; a failure at any stage
                    // leaves Result as Fail.
                    Device.CopyFileToDevice(uncabbedFilename.ToString(), @"\Hard Disk\Dorvodor\Installation Files\setup.dll", true);
                    if (Device.LastError == DeviceErrorCode.DEVICE_ERROR_SUCCESS)
                    {
                        Device.ExtractSetupDllInfoExByFileName(@"\Hard Disk\Dorvodor\Installation Files\setup.dll", ref cabType, ref Major, ref Minor, ref SubMinor, ref Build, ref LanguageId, ref MinCRCPartSize, ref FileSize, ref ApplicationId);
                        if (Device.LastError == DeviceErrorCode.DEVICE_ERROR_SUCCESS)
                        {
                            // Subscribed only around the cab copy and install so
                            // Device_FileTransferred shows copy progress; removed afterwards and
                            // in the catch.
                            Device.FileTransferred += new FileTransferredEventHandler(Device_FileTransferred);
                            showDetailsControl2.StartNextItemUpdate();
                            string status = showDetailsControl2.GetCurrentStatusText();
                            showDetailsControl1.ChangeCurrentStatusText(status);
                            if (Device.CopyFileToDevice(tempSetupPathFilename, @"\Hard Disk\Dorvodor\Installation Files\temp.cab", true))
                            {
                                Version serverCommandVersion = new Version();
                                // From here a failure is reported as an install failure.
                                updateStatus = UpdateErrorStatus.FailedToInstall;
                                
                                if (Device.GetServerVersion(ref serverCommandVersion))
                                {
                                    Version thisVersion = new Version(2, 1, 0, 2);
                                    if (serverCommandVersion.CompareTo(thisVersion) < 0)
                                    {
                                        downloadCommand = DeviceCommand.DOWNLOAD_BUNDLE;
                                    }
                                }

                                showDetailsControl2.StartNextItemUpdate();
                                status = showDetailsControl2.GetCurrentStatusText();
                                showDetailsControl1.ChangeCurrentStatusText(status);

                                if (cabType == CabType.CAB_TYPE_SYSTEM_BUNDLE)
                                {
                                    // Cleared again after the try block if the install does not
                                    // succeed.
                                    Device.IsInstallingSystemBundle = true;
                                }

                                if (Device.InstallCabFileByFileName(@"\Hard Disk\Dorvodor\Installation Files\temp.cab", downloadCommand))
                                {
                                    e.Result = InstallStatus.Success;

                                    updateStatus = UpdateErrorStatus.Success;
                                    if (cabType == CabType.CAB_TYPE_APPLICATION)
                                    {

                                        // Removal from this copy leaves installListToUse as it
                                        // was; in trial mode Device.iQAvailableTrialApps also
                                        // loses the match.
                                        List<Dorvodor.Iqws.IqWebConnection.UpdateManifestItemInfo> manifestCopyList = installListToUse.ToList();

                                        NewInstalledTrialAppsAppID.Add(ApplicationId);

                                        // Remove this guy from the iQAvailableApplications
                                        foreach (var manifest in manifestCopyList)
                                        {
                                            // Matches on application ID, major and minor read from
                                            // setup.dll; the loop breaks right after Remove, so
                                            // the list is not enumerated after it changes.
                                            if (  manifest.ApplicationID == ApplicationId && 
                                                  manifest.Major == Major  &&  
                                                  manifest.Minor == Minor )
                                            {
                                                manifestCopyList.Remove(manifest);
                                                if (!bInstallingUpdate)
                                                {
                                                    Device.iQAvailableTrialApps.Remove(manifest);
                                                }

                                                break;
                                            }
                                        }
                                    }
                                    else if (cabType == CabType.CAB_TYPE_SYSTEM_BUNDLE)
                                    {
                                        bInstalledSystemBundle = true;

                                        // System information is reread from the device unless its
                                        // server is old.
                                        if (!Device.IsDeviceServerOld)
                                        {
                                            Device.GetSystemInformation();
                                        }
                                    }
                                    else if (cabType == CabType.CAB_TYPE_OS)
                                    {
                                        bInstalledOS = true;
                                    }
                                }
                            }
                            Device.FileTransferred -= new FileTransferredEventHandler(Device_FileTransferred);
                        }

                    }
                }
            }
            catch (Exception)
            {
                // Resets the result and device state set during the attempt before rethrowing; the
                // completion handler then sees e.Error.
                e.Result = InstallStatus.Fail;
                Device.FileTransferred -= new FileTransferredEventHandler(Device_FileTransferred);
                Device.IsInstallingSystemBundle = false;
                showDetailsControl2.StopStatusUpdate();
                throw;
            }
            finally
            {
                // Deletes the extracted setup file whether or not the install succeeded.
                if( uncabbedFilename.Length > 0 )
                    File.Delete( uncabbedFilename.ToString() );
            }
            if ((InstallStatus) e.Result != InstallStatus.Success)
            {
                Device.IsInstallingSystemBundle = false;
            }
        }

        /// <summary>
        /// Treats an exception or a missing or failed result as an error, then always wakes the
        /// wait in updateAppsTask_DoWork. e.Error is tested before e.Result because reading Result
        /// throws when an error is present.
        /// </summary>
        private void installAppsTask_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e == null || e.Error != null || e.Result == null || (InstallStatus) e.Result == InstallStatus.Fail)
            {
                bError = true;
            }
            taskCompleteEvent.Set();
        }

        /// <summary>
        /// Switches between the summary and the detail list, updating the label and the plus or
        /// minus icon to match.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (bDetailShown == true)
            {
                kryptonLabel1.Text = "Show Details";
                showDetailsControl2.Hide();
                showDetailsControl1.Show();
                button1.Image = global::Dorvodor.Companion.Gui.Properties.Resources.Plus_Circle_Orange;
                bDetailShown = false;
            }
            else
            {
                button1.Image = global::Dorvodor.Companion.Gui.Properties.Resources.Minus_Circle_Orange;
                kryptonLabel1.Text = "Hide Details";
                showDetailsControl2.Show();
                showDetailsControl1.Hide();
                bDetailShown = true;

            }
        }
    }
}
