/*
 * Asks for confirmation and, on Yes, runs the web-service registration on a BackgroundWorker while
 * a busy window shows. The completion handler then takes one of two paths. On success it records
 * the new owner and status on the device, refreshes the status bar and continues through the base
 * Yes handling. On failure it rewrites the same screen as a failure message, so pressing Yes again
 * retries.
 */
using System;
using System.ComponentModel;

namespace Dorvodor.Companion.Gui
{
    /// <summary>
    /// Asks whether to register the iQ to the user who just logged in; Yes registers it with the
    /// web service and stores the owner on the iQ.
    /// </summary>
    public class ConfirmIQRegistration : MessageScreen
    {
        private BackgroundWorker registerDeviceTask;

        public ConfirmIQRegistration()
            : base(ScreenID.SCREEN_REGISTER_IQ_CONFIRM)
        {
            registerDeviceTask = new BackgroundWorker();
            registerDeviceTask.DoWork += registerDeviceTask_DoWork;
            registerDeviceTask.RunWorkerCompleted += registerDeviceTask_RunWorkerCompleted;
            Heading = Strings.MainScreen2Control_RegisterYourIQ_CaptionText;
            Message = string.Format(Strings.String_RegisterIQConfirmMessage, Program.MainForm.iQDevice.LoggedInUserID);
            BaseControlHeader.Values.Image = Properties.Resources.register24;
        }

        /// <summary>
        /// Reports a running task only while the registration worker is busy.
        /// </summary>
        public override bool IsTaskRunning
        {
            get { return registerDeviceTask.IsBusy; }
        }

        protected override void btnYes_Click(object sender, EventArgs e)
        {
            // RunWorkerAsync throws if the worker is already busy, so a second click during
            // registration is ignored.
            if (!registerDeviceTask.IsBusy)
            {
                SetBusyStatusMessage(string.Format(Strings.String_RegisteringToUser, Device.LoggedInUserID));
                ShowBusyWindow();
                registerDeviceTask.RunWorkerAsync(Device.LoggedInUserID);
            }
        }

        private void registerDeviceTask_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = Program.IQWebClient.RegisterDevice((string)e.Argument);
        }

        private void registerDeviceTask_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HideBusyWindow();
            // Error is tested first because reading Result after a failed DoWork throws. Any
            // nonzero code counts as failure.
            if (e.Error == null && (int)e.Result == 0)
            {
                Device.OwnerUserID = Device.LoggedInUserID;
                Device.ProductStatus = "REGISTERED";
                // Only device servers that are not old have the owner and password written back to
                // the iQ.
                if (!Device.IsDeviceServerOld)
                {
                    Device.SetIQUserInfo(Device.OwnerUserID, Device.Password);
                }
                Program.MainForm.UpdateStatusBar();
                // The base Yes handling runs only after the owner and status are stored.
                base.btnYes_Click(null, null);
            }
            else
            {
                Heading = Strings.String_RegisterDeviceFailedCaption;
                Message = Strings.String_FailedToRegisterDevice + Environment.NewLine + Strings.String_RetryRegisterDevice;
            }
        }
    }
}
