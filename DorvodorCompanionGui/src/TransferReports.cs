/*
 * Offers to move saved report files from the connected device to a local reports folder. Showing
 * asks the device for its report count and either enables Yes with the question and checkbox, or
 * shows a centred "no reports" message. Yes starts a BackgroundWorker whose DoWork first collects
 * report names by index, then copies each file and deletes the device copy only when its copy
 * succeeds, with a busy window showing the percentage. RunWorkerCompleted hides the busy window,
 * asks the device for its count again to choose between offering the transfer again or showing
 * success, and may open Explorer on the folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Dorvodor.Companion.Gui
{
    public class TransferReports : BaseCompanionControl
    {
        /// <summary>
        /// Copy of the checkbox state, set in the constructor and on each check-state change; the
        /// completion handler reads it to decide whether to open Explorer.
        /// </summary>
        private bool openReportsFolder;
        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxOpenReportsFolder;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelTransferReports;
        /// <summary>
        /// Both DoWork loops stop early once CancellationPending is set; IsBusy on this worker
        /// backs IsTaskRunning.
        /// </summary>
        private System.ComponentModel.BackgroundWorker transferReportsTask;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelInfo;

        #region Public Methods
        /// <summary>
        /// Set the default state of the window
        /// </summary>
        public TransferReports()
            : base(ScreenID.SCREEN_TRANSFER_REPORT)
        {
            // InitializeComponent must run first: it creates the checkbox with Checked set to
            // true, which the next statement copies into openReportsFolder.
            InitializeComponent();

            // save the open reportsfolder state
            openReportsFolder = kryptonCheckBoxOpenReportsFolder.Checked;

            // set until we know we have reports
            btnYes.Enabled = false;

            Heading = Strings.MainScreen2Control_TransferReports_CaptionText;
            BaseControlHeader.Values.Image = Properties.Resources.transferfiles24;
        }
        #endregion

        /// <summary>
        /// Process a yes answer to the transfer reports question
        /// </summary>
        /// <param name="sender">The object that made the call</param>
        /// <param name="e">Any arguments the caller provided</param>
        protected override void btnYes_Click(object sender, EventArgs e)
        {
            // start the transfer
            transferReportsTask.RunWorkerAsync();
        }

        /// <summary>
        /// Closing the main window is refused while this screen's task runs.
        /// </summary>
        public override bool IsTaskRunning
        {
            get { return transferReportsTask.IsBusy; }
        }

        /// <summary>
        /// When the device is not connected nothing here changes, so the controls keep whatever
        /// state they had before.
        /// </summary>
        public override void Showing()
        {
            if (Program.MainForm.iQDevice.Connected)
            {
                // A failed count query is handled the same as a count of zero, so the no-reports
                // message is shown and Yes stays disabled.
                if (Program.MainForm.iQDevice.GetReportFileCount(out int fileCount) && fileCount > 0)
                {
                    kryptonCheckBoxOpenReportsFolder.Visible = true;
                    kryptonLabelTransferReports.Visible = true;
                    btnYes.Enabled = true;
                    kryptonLabelInfo.Visible = false;
                }
                else
                {
                    kryptonCheckBoxOpenReportsFolder.Visible = false;
                    kryptonLabelTransferReports.Visible = false;

                    kryptonLabelInfo.Visible = true;
                    kryptonLabelInfo.Text = Strings.String_NoSavedReports;
                    kryptonLabelInfo.Top = UserWindowHeight / 2;
                    // Centres the label horizontally: with Width 1000 and a text width of 400,
                    // Left becomes 300.
                    kryptonLabelInfo.Left = (this.Width - GetTextWidth(kryptonLabelInfo.Text, kryptonLabelInfo.StateNormal.ShortText.Font)) / 2;
                    btnYes.Enabled = false;
                }
            }
        }

        #region TransferReportsTask Operational Methods

        /// <summary>
        /// Runs on the worker thread in two phases: gather the file names, then copy each one, so
        /// the busy window shows one percentage per phase.
        /// </summary>
        private void transferReportsTask_DoWork(object sender, DoWorkEventArgs e)
        {
            // percent complete
            int percent = 0;

            // the list of file to transfer
            var reports = new List<string>();

            var message = new StringBuilder();

            message.Append(Strings.String_RetrievingReportsList + "\r\n\r\n\t\t\t");
            message.Append(Strings.String_Progress + percent.ToString() + " %");

            ShowBusyWindow();

            // the number of reports to transfer
            if (Program.MainForm.iQDevice.GetReportFileCount(out int fileCount))
            {
                // get the list of files to transfer
                for (short index = 0; index < fileCount; index++)
                {
                    if (transferReportsTask.CancellationPending)
                    {
                        break;
                    }

                    // Indexes whose name lookup fails are skipped, so reports can end up with
                    // fewer than fileCount entries.
                    if (Program.MainForm.iQDevice.GetReportFileName(index, out string reportFileName))
                    {
                        reports.Add(reportFileName);

                        // The double cast avoids integer division, which would give 0 until the
                        // last file; with fileCount 4, index 0 gives 25 and index 3 gives 100.
                        percent = (int)((((double)index + 1) / fileCount) * 100);

                        message.Clear();
                        message.Append(Strings.String_RetrievingReportsList + "\r\n\r\n\t\t\t");
                        message.Append(Strings.String_Progress + percent.ToString() + " %");
                        SetBusyStatusMessage(message.ToString());
                    }
                }

                // Lets the user see the 100% progress
                System.Threading.Thread.Sleep(250);
            }

            // transfer the reports
            string destinationPath = Shell.GetFolderPath(SpecialFolder.Reports, Program.MainForm.iQDevice.SystemInformation.ProductId);

            // make sure the path exist
            if (Directory.Exists(destinationPath) == false)
            {
                Directory.CreateDirectory(destinationPath);
            }

            // Reset so the copy phase starts its own progress count from 0.
            percent = 0;

            for (int ii = 0; ii < reports.Count; ii++)
            {
                if (transferReportsTask.CancellationPending)
                {
                    break;
                }

                // create the source path
                string file = reports[ii];

                string XVDSReportsFolder = "\\Hard Disk\\Dorvodor\\xVDS\\Reports";
                string sourcePath = System.IO.Path.Combine(XVDSReportsFolder, file);

                // create the destrination path
                string fileName = System.IO.Path.Combine(destinationPath, file);

                // update the busy winfow
                message.Clear();
                // The message is sent before the copy, so it shows progress of earlier files: the
                // first file shows 0 %.
                message.Append(Strings.String_TransferringReports + "\r\n\r\n\t\t\t");
                message.Append(Strings.String_Progress + percent.ToString() + " %");
                SetBusyStatusMessage(message.ToString());

                // copy the file
                if (Device.CopyFileFromDevice(fileName, sourcePath, true))
                {
                    // delete the file
                    Device.DeleteFile(sourcePath);

                    // update the percent complete
                    percent = (int)((((double)ii + 1) / reports.Count) * 100);
                }
            }

            // Lets the user see the 100% progress
            System.Threading.Thread.Sleep(250);

            // The result is the full name list, including any file whose copy failed; the
            // completion handler does not read it.
            e.Result = reports;
        }

        private void transferReportsTask_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string destinationPath = Shell.GetFolderPath(SpecialFolder.Reports, Program.MainForm.iQDevice.SystemInformation.ProductId);

            // Returning here leaves the busy window up; the controls below no longer exist once
            // the form is disposed.
            if (IsDisposed == true)
            {
                // The form closed before the transfer completed.
                return;
            }

            HideBusyWindow();

            // see if there are any reports left on the device; a transfer that failed is offered
            // again and not reported as done
            if (e.Error != null || (Program.MainForm.iQDevice.GetReportFileCount(out int reportCount) && reportCount > 0))
            {
                kryptonCheckBoxOpenReportsFolder.Visible = true;
                kryptonLabelTransferReports.Visible = true;
                btnYes.Enabled = true;
                kryptonLabelInfo.Visible = false;
            }
            else
            {
                kryptonCheckBoxOpenReportsFolder.Visible = false;
                kryptonLabelTransferReports.Visible = false;
                kryptonLabelInfo.Visible = true;
                // Left is worked out from the success text alone, without the path appended on the
                // next line, so the longer label starts from that position.
                kryptonLabelInfo.Left = (this.Width - GetTextWidth(Strings.String_TransferReportsSuccessfull, kryptonLabelInfo.StateNormal.ShortText.Font)) / 2;
                kryptonLabelInfo.Text = Strings.String_TransferReportsSuccessfull + destinationPath;
                btnYes.Enabled = false;
            }

            // see if we need to open the report directory
            if (openReportsFolder == true && e.Error == null)
            {
                // Created if missing so Explorer is given a folder that exists.
                if (Directory.Exists(destinationPath) == false)
                {
                    Directory.CreateDirectory(destinationPath);
                }

                System.Diagnostics.Process process = new System.Diagnostics.Process();
                process.StartInfo.FileName = "Explorer.exe";
                process.StartInfo.Arguments = destinationPath;
                process.Start();
                // Dispose releases only the Process object; the Explorer window that was started
                // stays open.
                process.Dispose();
            }
        }
        #endregion

        private void kryptonCheckBoxOpenReportsFolder_CheckStateChanged(object sender, EventArgs e)
        {
            openReportsFolder = kryptonCheckBoxOpenReportsFolder.Checked;
        }

        /// <summary>
        /// Lays out the controls around the vertical middle: with UserWindowHeight 600 the question
        /// label sits at 220, the checkbox at 245 (25 below and 25 right of the question) and the
        /// info label at 250.
        /// </summary>
        private void TransferReports_Resize(object sender, EventArgs e)
        {
            kryptonLabelTransferReports.Left = (this.Width - GetTextWidth(kryptonLabelTransferReports.Text, kryptonLabelTransferReports.StateNormal.ShortText.Font)) / 2;
            kryptonLabelInfo.Left = (this.Width - GetTextWidth(kryptonLabelInfo.Text, kryptonLabelInfo.StateNormal.ShortText.Font)) / 2;
            kryptonLabelInfo.Top = UserWindowHeight / 2 - 50;
            kryptonLabelTransferReports.Top = UserWindowHeight / 2 - 80;
            kryptonCheckBoxOpenReportsFolder.Top = kryptonLabelTransferReports.Top + 25;
            kryptonCheckBoxOpenReportsFolder.Left = kryptonLabelTransferReports.Left + 25;
        }

        #region IDisposable

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed members are released only when disposing is true; on the finalizer path only
            // the base class runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonLabelTransferReports = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonCheckBoxOpenReportsFolder = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.transferReportsTask = new System.ComponentModel.BackgroundWorker();
            this.kryptonLabelInfo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.BaseCompanionGroup)).BeginInit();
            this.BaseCompanionGroup.Panel.SuspendLayout();
            this.BaseCompanionGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // BaseCompanionGroup
            // 
            // 
            // BaseCompanionGroup.Panel
            // 
            this.BaseCompanionGroup.Panel.Controls.Add(this.kryptonLabelInfo);
            this.BaseCompanionGroup.Panel.Controls.Add(this.kryptonLabelTransferReports);
            this.BaseCompanionGroup.Panel.Controls.Add(this.kryptonCheckBoxOpenReportsFolder);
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
            this.BaseControlHeader.Size = new System.Drawing.Size(1166, 35);
            this.BaseControlHeader.StateNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.BaseControlHeader.StateNormal.Border.Rounding = 7;
            this.BaseControlHeader.StateNormal.Border.Width = 1;
            this.BaseControlHeader.Values.Description = "Do not disconnect";
            this.BaseControlHeader.Values.Heading = "Transfer Reports";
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
            this.btnNo.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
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
            this.btnYes.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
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
            this.btnCancel.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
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
            this.btnCreateUserAccount.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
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
            this.btnLogin.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnLogin.Values.Text = "Login";
            // 
            // kryptonLabelTransferReports
            // 
            this.kryptonLabelTransferReports.Location = new System.Drawing.Point(352, 178);
            this.kryptonLabelTransferReports.Name = "kryptonLabelTransferReports";
            this.kryptonLabelTransferReports.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Custom;
            this.kryptonLabelTransferReports.Size = new System.Drawing.Size(472, 23);
            this.kryptonLabelTransferReports.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabelTransferReports.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabelTransferReports.TabIndex = 70;
            this.kryptonLabelTransferReports.Values.Text = "Do you want to transfer reports from your iQ device?";
            this.kryptonLabelTransferReports.Visible = false;
            // 
            // kryptonCheckBoxOpenReportsFolder
            // 
            this.kryptonCheckBoxOpenReportsFolder.Checked = true;
            this.kryptonCheckBoxOpenReportsFolder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kryptonCheckBoxOpenReportsFolder.Location = new System.Drawing.Point(385, 215);
            this.kryptonCheckBoxOpenReportsFolder.Name = "kryptonCheckBoxOpenReportsFolder";
            this.kryptonCheckBoxOpenReportsFolder.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ManagerAll;
            this.kryptonCheckBoxOpenReportsFolder.Size = new System.Drawing.Size(337, 21);
            this.kryptonCheckBoxOpenReportsFolder.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonCheckBoxOpenReportsFolder.TabIndex = 71;
            this.kryptonCheckBoxOpenReportsFolder.Values.Text = "Open Reports folder after transfer is complete";
            this.kryptonCheckBoxOpenReportsFolder.CheckStateChanged += new System.EventHandler(this.kryptonCheckBoxOpenReportsFolder_CheckStateChanged);
            // 
            // transferReportsTask
            // 
            this.transferReportsTask.DoWork += new System.ComponentModel.DoWorkEventHandler(this.transferReportsTask_DoWork);
            this.transferReportsTask.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.transferReportsTask_RunWorkerCompleted);
            // 
            // kryptonLabelInfo
            // 
            this.kryptonLabelInfo.Location = new System.Drawing.Point(196, 259);
            this.kryptonLabelInfo.Name = "kryptonLabelInfo";
            this.kryptonLabelInfo.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Custom;
            this.kryptonLabelInfo.Size = new System.Drawing.Size(459, 24);
            this.kryptonLabelInfo.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabelInfo.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabelInfo.TabIndex = 72;
            this.kryptonLabelInfo.Values.Text = "Your iQ device does not have any saved reports.";
            this.kryptonLabelInfo.Visible = false;
            // 
            // TransferReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Heading = "Transfer Reports";
            this.Name = "TransferReports";
            this.Resize += new System.EventHandler(this.TransferReports_Resize);
            this.BaseCompanionGroup.Panel.ResumeLayout(false);
            this.BaseCompanionGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BaseCompanionGroup)).EndInit();
            this.BaseCompanionGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
