/*
 * Drives navigation between the companion screens as a state machine keyed on the screen that
 * raised a click and the type of button clicked. The constructor routes every button to
 * HandleUserAction. Each click goes through GetNextScreenToShow, which picks a ScreenID and asks
 * ControlScreenFactory for a new control, and the main form shows it if one comes back. Cancel
 * paths instead build a CancelScreen with a specific heading and message.
 * Program.RegisterWizardStatus and Program.updateStatusContext are written on some screens and
 * read on later ones to decide where confirmed cancels and "No" answers lead.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Dorvodor.Companion.Gui;

namespace Dorvodor.Companion.Gui
{
    internal class MainScreenController
    {

	/// <summary>
	/// Constructing an instance is what connects navigation: every button handled by
	/// Program.baseControlButtonHandler is routed to HandleUserAction.
	/// </summary>
	public MainScreenController()
	{
	    Program.baseControlButtonHandler.SetUniversalHandlerForAllButtons(new BaseCompanionControlButtonHandlers.UserClickEventHandler(HandleUserAction));
	}

	/// <summary>
	/// A null result leaves the current screen in place. This happens when the screen/button pair
	/// has no transition, the target is SCREEN_NONE, or there is no main form.
	/// </summary>
	private void HandleUserAction(object sender, UserClickedEventArgs e)
	{
	    BaseCompanionControl nextScreenToShow = GetNextScreenToShow(e);
	    if (nextScreenToShow != null)
	    {
		Program.MainForm.ShowScreen(nextScreenToShow);
	    }
	}

	/// <summary>
	/// Builds the cancel control and sets ScreenId explicitly, so a later click on it is routed by
	/// that cancel ID in GetNextScreenToShow. CancelScreenId must be one the factory maps to
	/// CancelScreen, or the casts below throw. A null control, as when there is no main form, is
	/// returned unchanged.
	/// </summary>
	private BaseCompanionControl SetCancelScreenHeadingAndText(ScreenID CancelScreenId, string heading, string ConfirmText)
	{
	    // Null event args are passed because the factory does not read them for cancel screens.
	    BaseCompanionControl baseCompanionControl = ControlScreenFactory.CreateScreenControl(CancelScreenId, null);
	    if (baseCompanionControl != null)
	    {
		baseCompanionControl.ScreenId = CancelScreenId;
		// When this method runs off the UI thread, the property writes are marshalled to the
		// thread that owns the control.
		if (baseCompanionControl.InvokeRequired)
		{
		    baseCompanionControl.Invoke(new MethodInvoker(() =>
		    {
			baseCompanionControl.Heading = heading;
			((CancelScreen)baseCompanionControl).ConfirmText = ConfirmText;
		    }));
		}else
		{
		    baseCompanionControl.Heading = heading;
		    ((CancelScreen)baseCompanionControl).ConfirmText = ConfirmText;
		}
	    }
	    return baseCompanionControl;
	}

	/// <summary>
	/// Decides the next screen from the screen that raised the click and the button type, sometimes
	/// also using device state and Program's wizard and update context. Cancel confirmations return
	/// early with their texts set; every other branch only picks a ScreenID that is built at the
	/// end.
	/// </summary>
	public BaseCompanionControl GetNextScreenToShow(UserClickedEventArgs e)
	{
	    // Stays SCREEN_NONE for any unmatched screen/button pair, and the factory returns null for
	    // it, so such a click changes nothing.
	    ScreenID screenID = ScreenID.SCREEN_NONE;
	    ScreenID controlScreenID = e.ControlScreenID;
	    ButtonType buttonTypeClicked = e.ButtonTypeClicked;
	    switch (controlScreenID)
	    {
		case ScreenID.SCREEN_MAIN_SCREEN_PAGE1:
		    switch (buttonTypeClicked)
		    {
			case ButtonType.BUTTON_TYPE_MAIN_SCREEN_REGISTER_APPLICATION_SOFTWARE:
			    // Online registration needs both an internet connection and an authenticated
			    // device; without either, the offline activation screen is shown. With no owner
			    // user ID yet, the device must be registered first, so the app-registration wizard
			    // is marked active before asking whether to register.
			    if (InternetConnection.isInternetConnected()  && Program.MainForm.iQDevice.Authenticated)
			    {
				if (Program.MainForm.iQDevice.OwnerUserID.Length == 0)
				{
				    Program.RegisterWizardStatus = ActiveWizards.IQRegisterAppWizard;
				    screenID = ScreenID.SCREEN_REGISTER_IQ_QUESTION;
				}
				else
				{
				    screenID = ScreenID.SCREEN_ENTER_PRODUCT_KEY;
				}
			    }
			    else
			    {
				screenID = ScreenID.SCREEN_REGISTER_APPLICATION_SOFTWARE_OFFLINE;
			    }
			    break;
			case ButtonType.BUTTON_TYPE_MAIN_SCREEN_GET_FREE_UPDATE:
			    screenID = ScreenID.SCREEN_APPLICATION_SOFTWARE_OUT_OF_DATE;
			    // The update-status screen's No branch later reads updateStatusContext to choose
			    // where to go next. Both FREE_UPDATES and TRIAL_APPLICATION lead there to the
			    // online add-application success screen.
			    Program.updateStatusContext = UpdateContext.FREE_UPDATES;
			    break;
			case ButtonType.BUTTON_TYPE_MAIN_SCREEN_INSTALL_TRIAL_SOFTWARE:
			    Program.updateStatusContext = UpdateContext.TRIAL_APPLICATION;
			    screenID = ScreenID.SCREEN_INSTALL_TRIAL_SOFTWARE;
			    break;
			case ButtonType.BUTTON_TYPE_MAIN_SCREEN_VIEW_SYSTEM_DETAIL:
			    screenID = ScreenID.SCREEN_VIEW_SYSTEM_DETAIL;
			    break;
			case ButtonType.BUTTON_TYPE_MAIN_SCREEN_SET_DATE_TIME:
			    screenID = ScreenID.SCREEN_SET_DATE_TIME;
			    break;
			case ButtonType.BUTTON_TYPE_MAIN_SCREEN_NEXT_PAGE:
			    screenID = ScreenID.SCREEN_MAIN_SCREEN_PAGE2;
			    break;
		    }
		    break;
		case ScreenID.SCREEN_MAIN_SCREEN_PAGE2:
		    switch (buttonTypeClicked)
		    {
			case ButtonType.BUTTON_TYPE_MAIN_SCREEN_TRANSFER_REPORTS:
			    screenID = ScreenID.SCREEN_TRANSFER_REPORT;
			    break;
			case ButtonType.BUTTON_TYPE_MAIN_SCREEN_UNINSTALL:
			    screenID = ScreenID.SCREEN_UNINSTALL_APPLICATIONS;
			    break;
			case ButtonType.BUTTON_TYPE_MAIN_SCREEN_MANAGE_USER:
			    // Unlike the Register button below, this button leaves RegisterWizardStatus as it
			    // was.
			    screenID = ScreenID.SCREEN_USER_LOGIN;
			    break;
			case ButtonType.BUTTON_TYPE_MAIN_SCREEN_SET_OWNER_INFO:
			    screenID = ScreenID.SCREEN_SET_OWNER_INFO;
			    break;
			case ButtonType.BUTTON_TYPE_MAIN_SCREEN_REGISTER_IQ:
			    screenID = ScreenID.SCREEN_USER_LOGIN;
			    // Marks the manual wizard, so a confirmed cancel of the registration question or
			    // of product key entry returns to page 2.
			    Program.RegisterWizardStatus = ActiveWizards.IQRegisterWizard_Manual;
			    break;
			case ButtonType.BUTTON_TYPE_MAIN_SCREEN_PREVIOUS_PAGE:
			    screenID = ScreenID.SCREEN_MAIN_SCREEN_PAGE1;
			    break;
		    }
		    break;
		case ScreenID.SCREEN_REGISTER_IQ_QUESTION:
		    switch (buttonTypeClicked)
		    {
			case ButtonType.BUTTON_TYPE_YES:
			    screenID = ScreenID.SCREEN_USER_LOGIN;
			    break;
			case ButtonType.BUTTON_TYPE_NO:
			    // Cancel branches return at once because the heading and message must be set on
			    // the created control, which the final factory call would not do.
			    return SetCancelScreenHeadingAndText(ScreenID.SCREEN_CANCEL_REGISTER_IQ, Strings.ScreenController_CanceIQDeviceRegistrationMessage, Strings.ScreenController_CanceIQDeviceRegistrationMessageMessage);
		    }
		    break;
		case ScreenID.SCREEN_REGISTER_IQ_CONFIRM:
		    switch (buttonTypeClicked)
		    {
			case ButtonType.BUTTON_TYPE_YES:
			    screenID = ScreenID.SCREEN_REGISTER_IQ_SUCCESS;
			    break;
			case ButtonType.BUTTON_TYPE_NO:
			    screenID = ScreenID.SCREEN_USER_LOGIN;
			    break;
			case ButtonType.BUTTON_TYPE_CANCEL:
			    return SetCancelScreenHeadingAndText(ScreenID.SCREEN_CANCEL_REGISTER_IQ_CONFIRM, Strings.ScreenController_CanceIQDeviceRegistrationMessage, Strings.ScreenController_CanceIQDeviceRegistrationMessageMessage);
		    }
		    break;
		case ScreenID.SCREEN_ENTER_PRODUCT_KEY:
		    switch (buttonTypeClicked)
		    {
			case ButtonType.BUTTON_TYPE_YES:
			    screenID = ScreenID.SCREEN_REGISTER_PRODUCT_KEY_SUCCESS;
			    break;
			case ButtonType.BUTTON_TYPE_NO:
			    screenID = ScreenID.SCREEN_NO_CD_CASE;
			    break;
			case ButtonType.BUTTON_TYPE_CANCEL:
			    // The message is formatted with "6" when the device's product ID equals
			    // ProductNames.Truck, and with "10" for any other product.
			    return SetCancelScreenHeadingAndText(ScreenID.SCREEN_CANCEL_APPLICATION_SOFTWARE_REGISTRATION, Strings.ScreenController_CancelSoftwateRegistrationHeading, String.Format(Strings.ScreenController_CancelSoftwateRegistrationMessage, (Program.MainForm.iQDevice.SystemInformation.ProductId == (short)ProductNames.Truck) ? "6" : "10"));
			// On this screen, a USER_LOGIN button type leads to the update-status screen.
			case ButtonType.BUTTON_TYPE_USER_LOGIN:
			    screenID = ScreenID.SCREEN_APPLICATION_SOFTWARE_UPDATE_STATUS;
			    break;
		    }
		    break;
		case ScreenID.SCREEN_REGISTER_APPLICATION_SOFTWARE_OFFLINE:
		    switch (buttonTypeClicked)
		    {
			case ButtonType.BUTTON_TYPE_YES:
			    // Yes asks for an activation code. No goes straight to the offline add-application
			    // success screen, and Cancel returns to page 1.
			    screenID = ScreenID.SCREEN_ENTER_ACTIVATION_CODE;
			    break;
			case ButtonType.BUTTON_TYPE_NO:
			    screenID = ScreenID.SCREEN_ADDAPPLICATION_SUCCESS_OFFLINE;
			    break;
			case ButtonType.BUTTON_TYPE_CANCEL:
			    screenID = ScreenID.SCREEN_MAIN_SCREEN_PAGE1;
			    break;
		    }
		    break;
		case ScreenID.SCREEN_ENTER_ACTIVATION_CODE:
		    switch (buttonTypeClicked)
		    {
			case ButtonType.BUTTON_TYPE_CANCEL:
			    screenID = ScreenID.SCREEN_REGISTER_APPLICATION_SOFTWARE_OFFLINE;
			    break;
			    
		    }
		    break;
		// Both screens share these transitions. Yes goes back to enter another product key. No
		// continues the auto wizard with the update check, or returns to page 1 in any other
		// wizard state.
		case ScreenID.SCREEN_REGISTER_PRODUCT_KEY_SUCCESS:
		case ScreenID.SCREEN_NO_CD_CASE:
		    switch (buttonTypeClicked)
		    {
			case ButtonType.BUTTON_TYPE_YES:
			    screenID = ScreenID.SCREEN_ENTER_PRODUCT_KEY;
			    break;
			case ButtonType.BUTTON_TYPE_NO:
			    if (Program.RegisterWizardStatus == ActiveWizards.IQRegisterWizard_Auto)
			    {
				// Example: with three available updates the out-of-date screen comes next; with
				// none, the up-to-date screen does.
				if (Program.MainForm.iQDevice.iQAvailableAppUpdates.Count() > 0)
				{
				    screenID = ScreenID.SCREEN_APPLICATION_SOFTWARE_OUT_OF_DATE;
				}
				else
				{
				    screenID = ScreenID.SCREEN_APPLICATION_UPTODATE;
				}
			    }
			    else
			    {
				screenID = ScreenID.SCREEN_MAIN_SCREEN_PAGE1;
			    }
			    break;
		    }
		    break;
		case ScreenID.SCREEN_APPLICATION_SOFTWARE_OUT_OF_DATE:
		    switch (buttonTypeClicked)
		    {
			case ButtonType.BUTTON_TYPE_YES:
			    screenID = ScreenID.SCREEN_APPLICATION_SOFTWARE_UPDATE_STATUS;
			    break;
			case ButtonType.BUTTON_TYPE_NO:
			    return SetCancelScreenHeadingAndText(ScreenID.SCREEN_CANCEL_UPDATE, Strings.ScreenController_CancelSoftwateUpdateHeading, Strings.ScreenController_CancelSoftwateUpdateMessage);
		    }
		    break;
		case ScreenID.SCREEN_APPLICATION_SOFTWARE_UPDATE_STATUS:
		    switch (buttonTypeClicked)
		    {
			case ButtonType.BUTTON_TYPE_YES:
			    screenID = ScreenID.SCREEN_APPLICATION_UPTODATE;
			    break;
			case ButtonType.BUTTON_TYPE_PREVIOUS:
			    screenID = ScreenID.SCREEN_INSTALL_TRIAL_SOFTWARE;
			    break;
			case ButtonType.BUTTON_TYPE_CANCEL:
			    screenID = ScreenID.SCREEN_MAIN_SCREEN_PAGE1;
			    break;
			case ButtonType.BUTTON_TYPE_NO:
			    // REGISTER_TRIAL_APPLICATION returns to product key entry, and
			    // TRIAL_APPLICATION_KIT_ONLINE goes to the product-key success screen. Every other
			    // context goes to the online add-application success screen.
			    if (Program.updateStatusContext == UpdateContext.REGISTER_TRIAL_APPLICATION)
			    {
				screenID = ScreenID.SCREEN_ENTER_PRODUCT_KEY;
			    }
			    else if (Program.updateStatusContext == UpdateContext.TRIAL_APPLICATION_KIT_ONLINE)
			    {
				screenID = ScreenID.SCREEN_REGISTER_PRODUCT_KEY_SUCCESS;
			    }
			    else
			    {
				screenID = ScreenID.SCREEN_ADDAPPLICATION_SUCCESS_ONLINE;
			    }
			    break;
		    }
		    break;
		case ScreenID.SCREEN_APPLICATION_UPTODATE:
		    switch (buttonTypeClicked)
		    {
			case ButtonType.BUTTON_TYPE_YES:
			    screenID = ScreenID.SCREEN_MAIN_SCREEN_PAGE1;
			    break;
			case ButtonType.BUTTON_TYPE_NO:
			    // Set explicitly to SCREEN_NONE, so No keeps the up-to-date screen showing.
			    screenID = ScreenID.SCREEN_NONE;
			    break;
		    }
		    break;
		case ScreenID.SCREEN_INSTALL_TRIAL_SOFTWARE:
		    switch (buttonTypeClicked)
		    {
			case ButtonType.BUTTON_TYPE_YES:
			    screenID = ScreenID.SCREEN_APPLICATION_SOFTWARE_UPDATE_STATUS;
			    break;
			case ButtonType.BUTTON_TYPE_NO:
			    screenID = ScreenID.SCREEN_ADDAPPLICATION_SUCCESS_OFFLINE;
			    break;
			case ButtonType.BUTTON_TYPE_CANCEL:
			    screenID = ScreenID.SCREEN_MAIN_SCREEN_PAGE1;
			    break;
		    }
		    break;
		// Any button on the system detail screen returns to page 1.
		case ScreenID.SCREEN_VIEW_SYSTEM_DETAIL:
		    screenID = ScreenID.SCREEN_MAIN_SCREEN_PAGE1;
		    break;
		case ScreenID.SCREEN_SET_DATE_TIME:
		    // Only Cancel navigates; any other button on these screens leaves the current screen
		    // showing.
		    if(buttonTypeClicked == ButtonType.BUTTON_TYPE_CANCEL)
		    {
			screenID = ScreenID.SCREEN_MAIN_SCREEN_PAGE1;
		    }
		    break;
		case ScreenID.SCREEN_TRANSFER_REPORT:
		    if (buttonTypeClicked == ButtonType.BUTTON_TYPE_CANCEL)
		    {
			screenID = ScreenID.SCREEN_MAIN_SCREEN_PAGE2;
		    }
		    break;
		case ScreenID.SCREEN_UNINSTALL_APPLICATIONS:
		    // Any button other than Cancel is treated as a completed uninstall and shows the
		    // removal result.
		    if (buttonTypeClicked == ButtonType.BUTTON_TYPE_CANCEL)
		    {
			screenID = ScreenID.SCREEN_MAIN_SCREEN_PAGE2;
		    }else
		    {
			screenID = ScreenID.SCREEN_REMOVEAPPLICATION_SUCCESS;
		    }
		    
		    break;
		case ScreenID.SCREEN_USER_LOGIN:
		    switch (buttonTypeClicked)
		    {
			case ButtonType.BUTTON_TYPE_USER_LOGIN:
			    // A device that already has an owner goes on to the account screen; one without an
			    // owner goes to the registration confirmation.
			    if (Program.MainForm.iQDevice.OwnerUserID.Length > 0)
			    {
				screenID = ScreenID.SCREEN_CREATE_USER;
			    }
			    else
			    {
				screenID = ScreenID.SCREEN_REGISTER_IQ_CONFIRM;
			    }
			    break;
			case ButtonType.BUTTON_TYPE_CREATE_USER_ACCOUNT:
			case ButtonType.BUTTON_TYPE_UPDATE_USER_ACCOUNT:
			    screenID = ScreenID.SCREEN_CREATE_USER;
			    break;
			case ButtonType.BUTTON_TYPE_CANCEL:
			    string ConfirmText;
			    // The cancel message names the action being abandoned: registering when no owner
			    // is set, updating the account otherwise.
			    if(Program.MainForm.iQDevice.OwnerUserID.Length == 0 ) {
				ConfirmText = String.Format(Strings.ScreenController_CanceIQLoginMessage, Strings.String_Register);
			    }else{
				ConfirmText = String.Format(Strings.ScreenController_CanceIQLoginMessage, Strings.String_UpdateAccount);
			    }
			    return SetCancelScreenHeadingAndText(ScreenID.SCREEN_CANCEL_LOGIN, Strings.ScreenController_CancelLoginHeading,ConfirmText);
		    }
		    break;
		case ScreenID.SCREEN_CREATE_USER:
		    switch (buttonTypeClicked)
		    {
			case ButtonType.BUTTON_TYPE_YES:
			    screenID = ScreenID.SCREEN_REGISTER_IQ_SUCCESS;
			    break;
			case ButtonType.BUTTON_TYPE_CANCEL:
			    return SetCancelScreenHeadingAndText(ScreenID.SCREEN_CANCEL_CREATE_USER, Strings.ScreenController_CancelCreatUserHeading, Strings.ScreenController_CancelCreatUserMessage);
		    }
		    break;
		case ScreenID.SCREEN_UPDATE_USER:
		    if (buttonTypeClicked == ButtonType.BUTTON_TYPE_CANCEL)
		    {
			screenID = ScreenID.SCREEN_MAIN_SCREEN_PAGE2;
		    }
		    break;
		case ScreenID.SCREEN_SET_OWNER_INFO:
		    if (buttonTypeClicked == ButtonType.BUTTON_TYPE_CANCEL)
		    {
			screenID = ScreenID.SCREEN_MAIN_SCREEN_PAGE2;
		    }
		    break;
		case ScreenID.SCREEN_ADDAPPLICATION_SUCCESS_OFFLINE:
		case ScreenID.SCREEN_ADDAPPLICATION_SUCCESS_ONLINE:
		    // OK on an add-application success screen leads back to trial installation; any other
		    // button stays put.
		    if (buttonTypeClicked == ButtonType.BUTTON_TYPE_OK)
		    {
			screenID = ScreenID.SCREEN_INSTALL_TRIAL_SOFTWARE;
		    }
		    break;
		case ScreenID.SCREEN_REMOVEAPPLICATION_SUCCESS:
		    if (buttonTypeClicked == ButtonType.BUTTON_TYPE_OK)
		    {
			screenID = ScreenID.SCREEN_UNINSTALL_APPLICATIONS;
		    }
		    break;
		case ScreenID.SCREEN_REGISTER_IQ_SUCCESS:
		    switch (buttonTypeClicked)
		    {
			case ButtonType.BUTTON_TYPE_YES:
			    screenID = ScreenID.SCREEN_ENTER_PRODUCT_KEY;
			    break;
			case ButtonType.BUTTON_TYPE_NO:
			    return SetCancelScreenHeadingAndText(ScreenID.SCREEN_CANCEL_APPLICATION_SOFTWARE_REGISTRATION, Strings.ScreenController_CancelSoftwateRegistrationHeading, String.Format(Strings.ScreenController_CancelSoftwateRegistrationMessage, (Program.MainForm.iQDevice.SystemInformation.ProductId == (short)ProductNames.Truck) ? "6" : "10"));
		    }
		    break;
		// Both failure result screens return to page 1 for any button.
		case ScreenID.SCREEN_RESULT_AUTHENTICATION_FAILURE:
		case ScreenID.SCREEN_RESULT_FAILURE:
		    screenID = ScreenID.SCREEN_MAIN_SCREEN_PAGE1;
		    break;
		case ScreenID.SCREEN_CANCEL_REGISTER_IQ:
		    switch (buttonTypeClicked)
		    {
			case ButtonType.BUTTON_TYPE_YES:
			    // On Yes, the auto wizard continues to the update check, the manual wizard returns
			    // to page 2, and any other state, including WizardNone and the app wizard, returns
			    // to page 1. No returns to login rather than to the registration question.
			    if (Program.RegisterWizardStatus == ActiveWizards.IQRegisterWizard_Auto)
			    {
				if (Program.MainForm.iQDevice.iQAvailableAppUpdates.Count() > 0)
				{
				    screenID = ScreenID.SCREEN_APPLICATION_SOFTWARE_OUT_OF_DATE;
				}
				else
				{
				    screenID = ScreenID.SCREEN_APPLICATION_UPTODATE;
				}
			    }
			    else if (Program.RegisterWizardStatus == ActiveWizards.IQRegisterWizard_Manual)
			    {
				screenID = ScreenID.SCREEN_MAIN_SCREEN_PAGE2;
			    }
			    else
			    {
				screenID = ScreenID.SCREEN_MAIN_SCREEN_PAGE1;
			    }
			    break;
			case ButtonType.BUTTON_TYPE_NO:
			    screenID = ScreenID.SCREEN_USER_LOGIN;
			    break;
		    }
		    break;
		case ScreenID.SCREEN_CANCEL_APPLICATION_SOFTWARE_REGISTRATION:
		    switch (buttonTypeClicked)
		    {
			// Same Yes routing as the device-registration cancel above; No reopens product key
			// entry.
			case ButtonType.BUTTON_TYPE_YES:
			    if (Program.RegisterWizardStatus == ActiveWizards.IQRegisterWizard_Auto)
			    {
				if (Program.MainForm.iQDevice.iQAvailableAppUpdates.Count() > 0)
				{
				    screenID = ScreenID.SCREEN_APPLICATION_SOFTWARE_OUT_OF_DATE;
				}
				else
				{
				    screenID = ScreenID.SCREEN_APPLICATION_UPTODATE;
				}
			    }
			    else if (Program.RegisterWizardStatus == ActiveWizards.IQRegisterWizard_Manual)
			    {
				screenID = ScreenID.SCREEN_MAIN_SCREEN_PAGE2;
			    }
			    else
			    {
				screenID = ScreenID.SCREEN_MAIN_SCREEN_PAGE1;
			    }
			    break;
			case ButtonType.BUTTON_TYPE_NO:
			    screenID = ScreenID.SCREEN_ENTER_PRODUCT_KEY;
			    break;
		    }
		    break;
		case ScreenID.SCREEN_CANCEL_LOGIN:
		    switch (buttonTypeClicked)
		    {
			case ButtonType.BUTTON_TYPE_YES:
			    // Here the test differs from the two cancels above. The app wizard returns to page
			    // 1, while any other non-auto state, including WizardNone, returns to page 2.
			    if (Program.RegisterWizardStatus == ActiveWizards.IQRegisterWizard_Auto)
			    {
				if (Program.MainForm.iQDevice.iQAvailableAppUpdates.Count() > 0)
				{
				    screenID = ScreenID.SCREEN_APPLICATION_SOFTWARE_OUT_OF_DATE;
				}
				else
				{
				    screenID = ScreenID.SCREEN_APPLICATION_UPTODATE;
				}
			    }
			    else if(Program.RegisterWizardStatus == ActiveWizards.IQRegisterAppWizard)
			    {
				screenID = ScreenID.SCREEN_MAIN_SCREEN_PAGE1;
			    }else
			    {
				screenID = ScreenID.SCREEN_MAIN_SCREEN_PAGE2;
			    }
			    break;
			case ButtonType.BUTTON_TYPE_NO:
			    screenID = ScreenID.SCREEN_USER_LOGIN;
			    break;
		    }
		    break;
		case ScreenID.SCREEN_CANCEL_CREATE_USER:
		    switch (buttonTypeClicked)
		    {
			// Same Yes routing as the login cancel; No reopens account creation.
			case ButtonType.BUTTON_TYPE_YES:
			    if (Program.RegisterWizardStatus == ActiveWizards.IQRegisterWizard_Auto)
			    {
				if (Program.MainForm.iQDevice.iQAvailableAppUpdates.Count() > 0)
				{
				    screenID = ScreenID.SCREEN_APPLICATION_SOFTWARE_OUT_OF_DATE;
				}
				else
				{
				    screenID = ScreenID.SCREEN_APPLICATION_UPTODATE;
				}
			    }
			    else if (Program.RegisterWizardStatus == ActiveWizards.IQRegisterAppWizard)
			    {
				screenID = ScreenID.SCREEN_MAIN_SCREEN_PAGE1;
			    }else
			    {
				screenID = ScreenID.SCREEN_MAIN_SCREEN_PAGE2;
			    }
			    break;
			case ButtonType.BUTTON_TYPE_NO:
			    screenID = ScreenID.SCREEN_CREATE_USER;
			    break;
		    }
		    break;
		case ScreenID.SCREEN_CANCEL_REGISTER_IQ_CONFIRM:
		    switch (buttonTypeClicked)
		    {
			// Same Yes routing as the login cancel; No reopens the registration confirmation.
			case ButtonType.BUTTON_TYPE_YES:
			    if (Program.RegisterWizardStatus == ActiveWizards.IQRegisterWizard_Auto)
			    {
				if (Program.MainForm.iQDevice.iQAvailableAppUpdates.Count() > 0)
				{
				    screenID = ScreenID.SCREEN_APPLICATION_SOFTWARE_OUT_OF_DATE;
				}
				else
				{
				    screenID = ScreenID.SCREEN_APPLICATION_UPTODATE;
				}
			    }
			    else if (Program.RegisterWizardStatus == ActiveWizards.IQRegisterAppWizard)
			    {
				screenID = ScreenID.SCREEN_MAIN_SCREEN_PAGE1;
			    }else
			    {
				screenID = ScreenID.SCREEN_MAIN_SCREEN_PAGE2;
			    }
			    break;
			case ButtonType.BUTTON_TYPE_NO:
			    screenID = ScreenID.SCREEN_REGISTER_IQ_CONFIRM;
			    break;
		    }
		    break;
		case ScreenID.SCREEN_CANCEL_UPDATE:
		    switch (buttonTypeClicked)
		    {
			// Both answers return to page 1; only Yes also clears the wizard state, so later
			// cancels no longer follow the auto-wizard path.
			case ButtonType.BUTTON_TYPE_YES:
			    Program.RegisterWizardStatus = ActiveWizards.WizardNone;
			    screenID = ScreenID.SCREEN_MAIN_SCREEN_PAGE1;
			    break;
			case ButtonType.BUTTON_TYPE_NO:
			    screenID = ScreenID.SCREEN_MAIN_SCREEN_PAGE1;
			    break;
		    }
		    break;
		case ScreenID.SCREEN_STATUS_DEVICE_PRODUCT_KEY_ENTRY:
		    switch (buttonTypeClicked)
		    {
			case ButtonType.BUTTON_TYPE_CANCEL:
			    screenID = ScreenID.SCREEN_MAIN_SCREEN_PAGE1;
			    break;
		    }
		    break;
		case ScreenID.SCREEN_UPDATE_IQCOMPANION:
		    if (buttonTypeClicked == ButtonType.BUTTON_TYPE_CANCEL)
		    {
			screenID = ScreenID.SCREEN_MAIN_SCREEN_PAGE1;
		    }
		    break;
	    }
	    // The original event args are forwarded because the factory reads the application list
	    // from them for the success screens.
	    return ControlScreenFactory.CreateScreenControl(screenID, e);
	}
    }
}
