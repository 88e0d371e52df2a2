/*
 * Adds an activation-code text box to a message screen and keeps Yes disabled while the box is
 * empty. Yes builds an ActivationCode from Device.ApplicationToActivateOffline and the iQ serial
 * number, then asks the device to activate it. On success the installed list is refreshed and
 * input is locked. On failure the message reports an invalid code and the box stays for another
 * try. No fills the box from a chosen file, and TextChanged then enables Yes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Dorvodor.Companion.iQDevice;

namespace Dorvodor.Companion.Gui
{
    /// <summary>
    /// Activates the application chosen on the offline registration screen with the activation
    /// code typed in, or read from an activation code file.
    /// </summary>
    public class EnterActivationCode : MessageScreen
    {
        private KryptonTextBox kryptonTextBoxActivationCode;

        public EnterActivationCode()
            : base(ScreenID.SCREEN_ENTER_ACTIVATION_CODE)
        {
            Heading = Strings.ActivateCodeControl_Caption_ActivateApplication;
            BaseControlHeader.Values.Image = Properties.Resources.register24;
            kryptonTextBoxActivationCode = new KryptonTextBox();
            // The base message label fills the area from 30 px below the header, so the box at 130
            // px sits inside it.
            kryptonTextBoxActivationCode.SetBounds(40, BaseControlHeader.Bottom + 130, 420, 25);
            // Yes is enabled for any nonempty text, including whitespace only, which Yes later
            // trims away.
            kryptonTextBoxActivationCode.TextChanged += delegate { btnYes.Enabled = kryptonTextBoxActivationCode.TextLength > 0; };
            BaseCompanionGroup.Panel.Controls.Add(kryptonTextBoxActivationCode);
            // Raised above the message label that covers the same area, so the box stays visible
            // and clickable.
            kryptonTextBoxActivationCode.BringToFront();
            // Starts disabled because TextChanged has not fired for the empty box.
            btnYes.Enabled = false;
        }

        public override void Showing()
        {
            base.Showing();
            // The message is rebuilt on each showing, so it names whichever application is set to
            // activate at that moment.
            Message = ApplicationText() + Environment.NewLine + Environment.NewLine + Strings.String_EnterActivationCode;
        }

        protected override void btnYes_Click(object sender, EventArgs e)
        {
            ApplicationInformationEx application = Device.ApplicationToActivateOffline;
            ActivationCode activationCode = new ActivationCode();
            activationCode.ApplicationId = application.ApplicationId;
            // Major and Minor are copied from the application, so the code is checked against that
            // exact version.
            activationCode.Code = kryptonTextBoxActivationCode.Text.Trim();
            activationCode.Major = application.Major;
            activationCode.Minor = application.Minor;
            activationCode.SerialNumber = Device.SystemInformation.SerialNumber;
            if (Device.ActivateApplication(activationCode))
            {
                // The installed-application list is refreshed so the activation is reflected
                // there.
                Device.GetInstalledApplicationsEx(null);
                Heading = Strings.ActivateCodeControl_Message_ActivationSuccessful;
                Message = ApplicationText() + Environment.NewLine + Environment.NewLine + Strings.String_AppSoftwareRegisterSuccess;
                // The chained assignment sets both values to false, which hides the box and
                // disables Yes.
                kryptonTextBoxActivationCode.Visible = btnYes.Enabled = false;
            }
            else
            {
                // The box and Yes are left as they are, so the user can correct the code.
                Message = ApplicationText() + Environment.NewLine + Environment.NewLine + Strings.ActivateCodeControl_Message_InvalidActivationCode;
            }
        }

        /// <summary>
        /// "Where is my code?": reads the code from an activation code file.
        /// </summary>
        protected override void btnNo_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = Strings.ActivateCodeControl_OpenFileDialog_Title;
                dialog.Filter = Strings.ActivateCodeControl_OpenFileDialog_Filter;
                // The dialog opens in the activation-codes folder for this iQ's product ID.
                dialog.InitialDirectory = Shell.GetFolderPath(SpecialFolder.ActivationCodes, Device.SystemInformation.ProductId);
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        // The whole file is read and trimmed, then assigned to the box, and
                        // TextChanged enables Yes.
                        kryptonTextBoxActivationCode.Text = File.ReadAllText(dialog.FileName).Trim();
                    }
                    catch (IOException)
                    {
                        MessageBox.Show(Strings.ActivateCodeControl_Message_ErrorDecryptingFile, Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private string ApplicationText()
        {
            ApplicationInformationEx application = Device.ApplicationToActivateOffline;
            // Shared by the prompt, success and failure messages.
            return string.Format(Strings.ActivateCodeControl_ApplicationVersion, application.Description, application.GetVersion());
        }
    }
}
