/*
 * Turns a ScreenID into a newly built screen control for the main form to show.
 * CreateScreenControl first moves itself onto the main form's UI thread when called from another
 * thread. It then picks a control class in one switch and gives every created control the main
 * form's device object through SetReferences. It returns null when there is no main form or the ID
 * maps to no screen, and MainScreenController then leaves the current screen in place.
 */
using Dorvodor.Companion.Gui;
using System.Windows.Forms;
using Dorvodor.Companion.iQDevice;

namespace Dorvodor.Companion.Gui
{
    public class ControlScreenFactory
    {
        /// <summary>
        /// Nothing is cached, so each navigation gets a fresh screen instance. The event args are
        /// read only for the product-key success screen and the add/remove success screens. They
        /// may be null for every other ID, as the cancel-screen path passes.
        /// </summary>
        public static BaseCompanionControl CreateScreenControl(ScreenID id, UserClickedEventArgs e)
        {

            // Declared before the thread check so the lambda below can assign it and the outer
            // call can return it.
            BaseCompanionControl control = null;

            // With no main form, nothing is built and null is returned.
            if (Program.MainForm != null)
            {
                // Controls must be created on the thread that owns the main form. Invoke runs this
                // same method on that thread and blocks until it finishes, so control already
                // holds the result when the outer call returns it.
                if (Program.MainForm.InvokeRequired)
                {
                    Program.MainForm.Invoke(new MethodInvoker(() =>
                    {
                        control = CreateScreenControl(id, e);
                    }));
                    return control;
                }


                switch (id)
                {
                    case ScreenID.SCREEN_MAIN_SCREEN_PAGE1:
                        control = new MainScreenPage1();
                        break;
                    case ScreenID.SCREEN_MAIN_SCREEN_PAGE2:
                        control = new MainScreenPage2();
                        break;
                    case ScreenID.SCREEN_REGISTER_IQ_QUESTION:
                        control = new iQNotRegistered();
                        break;
                    case ScreenID.SCREEN_USER_LOGIN:
                        control = new UserLogin();
                        break;
                    case ScreenID.SCREEN_CREATE_USER:
                        control = new CreateUserAccount();
                        break;
                    case ScreenID.SCREEN_REGISTER_IQ_CONFIRM:
                        control = new ConfirmIQRegistration();
                        break;
                    case ScreenID.SCREEN_REGISTER_IQ_SUCCESS:
                        control = new IQRegistrationSuccess();
                        break;
                    case ScreenID.SCREEN_ENTER_PRODUCT_KEY:
                        control = new OnlineSoftwareRegistration();
                        break;
                    case ScreenID.SCREEN_REGISTER_PRODUCT_KEY_SUCCESS:
                        // With exactly one application in the click's list, that one is shown. For
                        // zero or several, the first installed application on the device is shown
                        // instead. Here e must not be null, and its single element must be an
                        // ApplicationInformationEx for the cast to succeed.
                        if (e.AppInfoArray.Count == 1)
                        {
                            control = new SoftwareRegistrationSuccess((ApplicationInformationEx)e.AppInfoArray[0]);
                        }else
                        {
                            control = new SoftwareRegistrationSuccess(Program.MainForm.iQDevice.InstalledApps[0]);
                        }
                        break;
                    case ScreenID.SCREEN_NO_CD_CASE:
                        control = new SoftwareCDLost();
                        break;
                    case ScreenID.SCREEN_APPLICATION_SOFTWARE_OUT_OF_DATE:
                        control = new SoftwareOutofDate();
                        break;
                    case ScreenID.SCREEN_APPLICATION_SOFTWARE_UPDATE_STATUS:
                        control = new UpdateStatus();
                        break;
                    case ScreenID.SCREEN_APPLICATION_UPTODATE:
                        control = new IQUpToDate();
                        break;
                    case ScreenID.SCREEN_REGISTER_APPLICATION_SOFTWARE_OFFLINE:
                        control = new ActivateAppsOffline();
                        break;
                    case ScreenID.SCREEN_INSTALL_TRIAL_SOFTWARE:
                        control = new InstallTrialSoftware();
                        break;
                    case ScreenID.SCREEN_VIEW_SYSTEM_DETAIL:
                        control = new SystemDetails();
                        break;
                    case ScreenID.SCREEN_SET_DATE_TIME:
                        control = new SyncDateAndTime();
                        break;
                    case ScreenID.SCREEN_TRANSFER_REPORT:
                        control = new TransferReports();
                        break;
                    case ScreenID.SCREEN_UNINSTALL_APPLICATIONS:
                        control = new UninstallSoftware();
                        break;
                    // All three result screens share one control class, told apart by the id
                    // passed in with the affected applications.
                    case ScreenID.SCREEN_ADDAPPLICATION_SUCCESS_OFFLINE:
                    case ScreenID.SCREEN_ADDAPPLICATION_SUCCESS_ONLINE:
                    case ScreenID.SCREEN_REMOVEAPPLICATION_SUCCESS:
                        control = new AppAddRemoveSuccess(e.AppInfoArray, id);
                        break;
                    case ScreenID.SCREEN_SET_OWNER_INFO:
                        control = new OwnerInformationScreen();
                        break;
                    case ScreenID.SCREEN_UPDATE_IQCOMPANION:
                        control = new CompanionUpdate();
                        break;
                    // Every cancel confirmation uses the same CancelScreen. Its heading and
                    // message are filled in afterwards by SetCancelScreenHeadingAndText in
                    // MainScreenController.
                    case ScreenID.SCREEN_CANCEL_REGISTER_IQ:
                    case ScreenID.SCREEN_CANCEL_APPLICATION_SOFTWARE_REGISTRATION:
                    case ScreenID.SCREEN_CANCEL_LOGIN:
                    case ScreenID.SCREEN_CANCEL_CREATE_USER:
                    case ScreenID.SCREEN_CANCEL_UPDATE:
                    case ScreenID.SCREEN_CANCEL_REGISTER_IQ_CONFIRM:
                        control = new CancelScreen();
                        break;
                    case ScreenID.SCREEN_MAINFORM_BASE:
                        control = new MainFormBaseScreen();
                        break;
                    case ScreenID.SCREEN_ENTER_ACTIVATION_CODE:
                        control = new EnterActivationCode();
                        break;

                    // SCREEN_NONE, and any ID without a case here, leave control null, so nothing
                    // new is shown.
                    case ScreenID.SCREEN_NONE:
                        break;
                }

                if (control != null)
                {
                    // Runs only for a control that was actually created. The first reference is
                    // passed as null, and the second is the device object that screens share
                    // through the main form.
                    control.SetReferences(null, Program.MainForm.iQDevice);
                }
            }
            // Null if there is no main form or the ID is unmapped; otherwise the new control,
            // already wired to the device.
            return control;
        }
    }
}
