using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace Dorvodor.Companion.Gui
{
    /// <summary>
    /// Offers the newer iQ Companion that the update check found: Yes downloads its setup and
    /// starts it, No skips it. Either way the update check waiting in Program.WaitForUserInput
    /// goes on.
    /// </summary>
    public class CompanionUpdate : MessageScreen
    {
        private BackgroundWorker downloadSetupTask;

        public CompanionUpdate()
            : base(ScreenID.SCREEN_UPDATE_IQCOMPANION)
        {
            downloadSetupTask = new BackgroundWorker();
            downloadSetupTask.DoWork += downloadSetupTask_DoWork;
            downloadSetupTask.RunWorkerCompleted += downloadSetupTask_RunWorkerCompleted;
            Heading = Strings.String_UpdateIQCompanion_Caption;
            Message = Strings.String_UpdateIQCompanion + Environment.NewLine + Environment.NewLine + Program.MainForm.iQDevice.CompanionAppUpdateInfo.Description;
            BaseControlHeader.Values.Image = Properties.Resources.Information24;
        }

        /// <summary>
        /// The update check waits on this screen, so closing is refused while it shows.
        /// </summary>
        public override bool IsTaskRunning
        {
            get { return true; }
        }

        /// <summary>
        /// An iQ that goes away answers for the user, so the update check can end.
        /// </summary>
        public override void DeviceDisconnecting()
        {
            Program.SetUserResponseEvent();
        }

        protected override void btnYes_Click(object sender, EventArgs e)
        {
            if (!downloadSetupTask.IsBusy)
            {
                SetBusyStatusMessage(Strings.String_Downloading_iQCompanion_Setup);
                ShowBusyWindow();
                downloadSetupTask.RunWorkerAsync(Device.CompanionAppUpdateInfo.InstallFileURL);
            }
        }

        protected override void btnNo_Click(object sender, EventArgs e)
        {
            Program.SetUserResponseEvent();
        }

        private void downloadSetupTask_DoWork(object sender, DoWorkEventArgs e)
        {
            string url = (string)e.Argument;
            string setupFileName = Path.Combine(Path.GetTempPath(), Program.MainForm.ExtractInstallCabFilenameFromURL(url));
            using (WebClient webClient = new WebClient())
            {
                webClient.DownloadFile(url, setupFileName);
            }
            SetBusyStatusMessage(Strings.String_Launching_iQCompanion_Setup);
            Process.Start(setupFileName);
        }

        private void downloadSetupTask_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HideBusyWindow();
            if (e.Error != null)
            {
                MessageBox.Show(Strings.String_Launching_iQCompanionSetupError, Strings.String_Launching_iQCompanionSetupError_Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Program.SetUserResponseEvent();
        }
    }
}
