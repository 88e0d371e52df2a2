using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;
using Dorvodor.Companion.Controls;
using Dorvodor.Iqws;
using Dorvodor.Companion.iQDevice;

namespace Dorvodor.Companion.Gui
{
    /// <summary>
    /// The Create User Account screen is used to create or update user accounts
    /// </summary>

    #region CreateUserAccount Class

    public partial class CreateUserAccount : BaseCompanionControl
    {
        /// <summary>
        /// references to- 
        /// UserInfo - fields and structures used to store local copy of user information 
        /// bPersonalInfoChanged - flag indicating if personal information fields are modified in UpdateUser context
        /// bPasswordChanged - flag indicating if password fields are modified in UpdateUser context
        /// IsUpdateContext - flag indicating if being used for UpdateUser purposes
        /// bShown - indicates if form is presented on the window
        /// suggestionsList - autocomplete country name selection 
        /// userCreated - flag to indicate user is successfully created at the server
        /// deviceRegistered - flag to indicate device is registered to the newly created account
        /// </summary>
        Dorvodor.Iqws.UserInfo userInfo;
        bool bPersonalInfoChanged;
        bool bPasswordChanged;
        bool IsUpdateContext;
        bool bShown;
        string[] suggestionsList;
        bool userCreated;
        bool deviceRegistered;

        #region Properties
        public UserInfo IQUserInfo
        {
            get
            {
                // Reading this property rewrites the shared userInfo from the screen fields, and
                // Invoke runs that copy on the UI thread so it is safe to read from any thread.
                // Country comes from SelectedValue, as in btnYes_Click, and the password is left as
                // it is.
                this.Invoke((MethodInvoker)delegate
                {
                    userInfo.FullName = TextBoxFullName.Text;
                    userInfo.CompanyName = TextBoxCompany.Text;
                    userInfo.Address1 = TextBoxAddress1.Text;
                    userInfo.Address2 = TextBoxAddress2.Text;
                    userInfo.City = TextBoxCity.Text;
                    userInfo.State = TextBoxState.Text;
                    if (ComboBoxCountry.SelectedValue != null)
                    {
                        userInfo.Country = ComboBoxCountry.SelectedValue.ToString();
                    }
                    userInfo.Zip = TextBoxZIP.Text;
                    userInfo.Phone = TextBoxPhone.Text;
                    userInfo.Email = TextBoxEmail.Text;
                    userInfo.UserId = TextBoxUserID.Text;
                });

                return userInfo;
            }
        }
        #endregion // Properties

        #region Constructors
        /// <summary>
        /// Creates CreateUserAccount instance.
        /// Defines screen objects characteristics, buttons state and window resize handling
        /// Checks if in Update context and initializes screen variables
        /// </summary>
        public CreateUserAccount() : base(ScreenID.SCREEN_CREATE_USER)
        {
            InitializeComponent();

            userInfo = new Dorvodor.Iqws.UserInfo();

            btnYes.Enabled = false;

            IsUpdateContext = false;

            bShown = false;
            bPersonalInfoChanged = false;
            bPasswordChanged = false;

            kryptonGroupBox2.Left = kryptonGroupBox1.Left = 0;

            kryptonLabelNote.Values.Text = Strings.String_FieldNameRequiredFields;
            kryptonLabelPasswd1.Values.Text = Strings.String_NewPassword;
            kryptonLabelUserID.Values.Text = Strings.String_UserID;
            kryptonLabelEmail.Values.Text = Strings.String_Email_Address;
            kryptonLabelPhone.Values.Text = Strings.String_Phone_Number;
            ComboBoxCountry.Text = Strings.String_Select_Country;
            kryptonLabelCountry.Values.Text = Strings.String_Country;
            kryptonLabelZIP.Values.Text = Strings.String_Postal + "/" + Strings.String_ZIPCode;
            kryptonLabelPassword2.Values.Text = Strings.String_ConfirmNewPassword;
            kryptonLabelState.Values.Text = Strings.String_State;
            kryptonLabelCity.Values.Text = Strings.String_City;
            kryptonLabelCompany.Values.Text = Strings.String_Company_Name;
            kryptonLabelAddress2.Values.Text = Strings.String_Address_2;
            kryptonLabelAddress1.Values.Text = Strings.String_Address_1; 
            LabelFullName.Values.Text = Strings.String_Full_Name;

            // Check if device already registered - Update context
            if (Program.MainForm.iQDevice.OwnerUserID.Length != 0)
            {
                // Both flags start true for an existing owner so that an unmapped failure in the
                // completion handler reports an authentication failure, not a failed create or
                // register.
                userCreated = true;
                deviceRegistered = true;
                Heading = Strings.String_UpdateUserAccount;
                // The user ID names the existing account and cannot be edited here.
                TextBoxUserID.Enabled = false;
                TextBoxUserID.Text = Program.MainForm.iQDevice.OwnerUserID;
                ScreenId = ScreenID.SCREEN_UPDATE_USER;
                kryptonGroupBox2.Values.Heading = Strings.String_Update_Personal_Info;
                kryptonGroupBox1.Values.Heading = Strings.String_Update_Password;
                kryptonGroupBox1.Values.Description = ""; 
                IsUpdateContext = true;
            }

            // initialize the countries combo box and auto-complete searching
            this.ComboBoxCountry.DisplayMember = "Description";
            this.ComboBoxCountry.ValueMember = "Value";
            this.ComboBoxCountry.DataSource = CountrySelection.All;
            this.ComboBoxCountry.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.ComboBoxCountry.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            // The suggestion list is sized from one pass over CountrySelection.All and filled from
            // a second, so both passes must yield the same items.
            this.suggestionsList = new string[CountrySelection.All.Count()];
            int i = 0;
            foreach (CountrySelection cs in CountrySelection.All)
            {
                suggestionsList[i++] = cs.ToString();
            }
            this.ComboBoxCountry.AutoCompleteCustomSource.AddRange(suggestionsList);

            // This default holds unless Showing applies a stored country.
            CountrySelection.Set(ComboBoxCountry, "US");
            BaseControlHeader.Values.Image = Properties.Resources.manage24;
        }

        /// <summary>
        /// Disposes instance
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion // Constructors

        #region Override Methods

        // called when Companion screen is shown
        /// <summary>
        /// In context of update, copies the device object user information to local objects
        /// Field values are read from user information to populate corresponding display fields
        /// </summary>
        public override void Showing()
        {
            // Fields are filled only for an authenticated device with an owner. Setting them here
            // does not run validation because bShown is still false.
            if (Device.Authenticated && Device.OwnerUserID.Length > 0)
            {
                TextBoxFullName.Text = Program.MainForm.iQDevice.IQUserInfo.FullName;
                TextBoxCompany.Text = Program.MainForm.iQDevice.IQUserInfo.CompanyName;
                TextBoxAddress1.Text = Program.MainForm.iQDevice.IQUserInfo.Address1;
                TextBoxAddress2.Text = Program.MainForm.iQDevice.IQUserInfo.Address2;
                TextBoxCity.Text = Program.MainForm.iQDevice.IQUserInfo.City;
                TextBoxState.Text = Program.MainForm.iQDevice.IQUserInfo.State;
                // A missing country leaves the combo box on its current selection.
                if (Program.MainForm.iQDevice.IQUserInfo.Country != null)
                {
                    CountrySelection.Set(ComboBoxCountry, Program.MainForm.iQDevice.IQUserInfo.Country);
                }
                TextBoxZIP.Text = Program.MainForm.iQDevice.IQUserInfo.Zip;
                TextBoxPhone.Text = Program.MainForm.iQDevice.IQUserInfo.Phone;
                TextBoxEmail.Text = Program.MainForm.iQDevice.IQUserInfo.Email;
            }
        }

        public override void Shown()
        {
            // From here on, text changes run validation. Changes made earlier, while fields were
            // being filled, are ignored.
            bShown = true;
            base.Shown();
        }

        /// <summary>
        /// If device is disconnected while user information is being updated, cancels the background task
        /// </summary>
        public override void DeviceDisconnected()
        {
            // CancelAsync is called on the UI thread. It only sets CancellationPending on the
            // worker.
            this.Invoke((MethodInvoker)delegate
            {
                createAccountandRegisteriQTask.CancelAsync();
            });

            base.DeviceDisconnected();
        }

        /// <summary>
        /// Event handler called when the user confirms the entered account information.
        /// Obtains user entered data from the corresponding screen characteristics
        /// Displays busy status and starts background task to create user account and register device
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void btnYes_Click(object sender, EventArgs e)
        {
            // check if previous task still busy
            if (createAccountandRegisteriQTask.IsBusy == false)
            {
                // The IsBusy check keeps a second click from calling RunWorkerAsync while a run is
                // still active, which would throw.
                if (IsUpdateContext)
                {
                    SetBusyStatusMessage(Strings.String_UpdatingIQAccount);
                }
                else
                {
                    SetBusyStatusMessage(Strings.String_CreatingIQAccount);
                }
                ErrorLabel.Visible = false;
                ShowBusyWindow();

                // userInfo is filled on the UI thread before the worker starts because DoWork
                // reads it on a background thread.
                userInfo.FullName = TextBoxFullName.Text;
                userInfo.CompanyName = TextBoxCompany.Text;
                userInfo.Address1 = TextBoxAddress1.Text;
                userInfo.Address2 = TextBoxAddress2.Text;
                userInfo.City = TextBoxCity.Text;
                userInfo.State = TextBoxState.Text;
                if (this.ComboBoxCountry.SelectedValue != null)
                {
                    userInfo.Country = ComboBoxCountry.SelectedValue.ToString();
                }
                userInfo.Zip = TextBoxZIP.Text;
                userInfo.Phone = TextBoxPhone.Text;
                userInfo.Email = TextBoxEmail.Text;
                userInfo.UserId = TextBoxUserID.Text;
                // The password is encoded only when creating an account or when a valid new
                // password was entered. Otherwise userInfo.Password keeps its earlier value.
                if (IsUpdateContext == false || bPasswordChanged == true)
                {
                    AesCryptoServiceProvider provider = new AesCryptoServiceProvider();
                    // The 256 capacity is the buffer size handed to the native call for its
                    // output.
                    StringBuilder encPasswordCache = new StringBuilder(256);
                    NativeMethods.NativeFunc1(provider.IV, provider.IV.Length, TextBoxNewPassword1.Text,
                        encPasswordCache, encPasswordCache.Capacity);
                    userInfo.Password = encPasswordCache.ToString();
                    provider.Dispose();
                }

                createAccountandRegisteriQTask.RunWorkerAsync();
            }
        }
        #endregion // Override Methods

        #region Event Handlers
        private void OnInputBoxTextChanged(object sender, EventArgs e)
        {
            // This skips the TextChanged events raised while the constructor and Showing set up
            // the fields.
            if (bShown == false)
                return;

            // Create account context
            if (IsUpdateContext == false)
            {
                // To create an account, Yes is enabled only when the name has at least 3
                // characters, the ZIP at least 5, the phone at least 10, the password at least 6
                // and it matches its confirmation, and Address1, City, State and User ID are not
                // empty. A country must also be selected.
                btnYes.Enabled = false;
                // Check the selection combo box for null selection
                if (TextBoxFullName.Text.Length > 2 &&
                    string.IsNullOrEmpty(TextBoxAddress1.Text) == false &&
                    string.IsNullOrEmpty(TextBoxCity.Text) == false &&
                    string.IsNullOrEmpty(TextBoxState.Text) == false &&
                    TextBoxZIP.Text.Length > 4 &&
                    TextBoxPhone.Text.Length >= 10 &&
                    string.IsNullOrEmpty(TextBoxUserID.Text) == false &&
                    TextBoxNewPassword1.Text.Length > 5 &&
                    TextBoxNewPassword1.Text.Length == TextBoxNewPassword2.Text.Length)
                {
                    if (ComboBoxCountry.SelectedItem != null)
                    {
                        // This comparison is case-sensitive. The length check above already rules
                        // out confirmations of a different length.
                        if (string.Compare(TextBoxNewPassword1.Text, TextBoxNewPassword2.Text, false) == 0)
                        {
                            btnYes.Enabled = true;
                        }
                        else
                        {
                            btnYes.Enabled = false;
                        }
                    }
                }
            }
            else // Update context
            {
                bool bFieldsValid = true;
                btnYes.Enabled = false;
                // Both flags are rebuilt on every keystroke from a comparison with the stored user
                // info, so undoing an edit clears them again.
                bPersonalInfoChanged = bPasswordChanged = false;

                // Compare Full Name
                if (string.Compare(TextBoxFullName.Text, Device.IQUserInfo.FullName, true) != 0)
                {
                    if (TextBoxFullName.Text.Length > 2)
                    {
                        bPersonalInfoChanged = true;
                    }
                    else
                    {
                        bFieldsValid = false;
                    }
                }

                if (string.Compare(TextBoxAddress1.Text, Device.IQUserInfo.Address1, true) != 0)
                {
                    if (TextBoxAddress1.Text.Length > 0)
                    {
                        bPersonalInfoChanged = true;
                    }
                    else
                    {
                        bFieldsValid = false;
                    }
                }

                // Compare Company Name
                if (string.Compare(TextBoxCompany.Text, Device.IQUserInfo.CompanyName, true) != 0)
                {
                    // Company, Address2 and Email are optional. Any change counts, including
                    // clearing them.
                    bPersonalInfoChanged = true;
                }

                // Compare Address2
                if (string.Compare(TextBoxAddress2.Text, Device.IQUserInfo.Address2, true) != 0)
                {
                    bPersonalInfoChanged = true;
                }

                if (string.Compare(TextBoxCity.Text, Device.IQUserInfo.City, true) != 0)
                {
                    if (TextBoxCity.Text.Length > 0)
                    {
                        bPersonalInfoChanged = true;
                    }
                    else
                    {
                        bFieldsValid = false;
                    }
                }

                if (string.Compare(TextBoxState.Text, Device.IQUserInfo.State, true) != 0)
                {
                    if (TextBoxState.Text.Length > 0)
                    {
                        bPersonalInfoChanged = true;
                    }
                    else
                    {
                        bFieldsValid = false;
                    }
                }

                if (string.Compare(TextBoxZIP.Text, Device.IQUserInfo.Zip, true) != 0)
                {
                    if (TextBoxZIP.Text.Length > 4)
                    {
                        bPersonalInfoChanged = true;
                    }
                    else
                    {
                        bFieldsValid = false;
                    }
                }

                // Compare Phone
                if (string.Compare(TextBoxPhone.Text, Device.IQUserInfo.Phone, true) != 0)
                {
                    if (TextBoxPhone.Text.Length >= 10)
                    {
                        bPersonalInfoChanged = true;
                    }
                    else
                    {
                        bFieldsValid = false;
                    }
                }

                // Compare Email Address
                if (string.Compare(TextBoxEmail.Text, Device.IQUserInfo.Email, true) != 0)
                {
                    bPersonalInfoChanged = true;
                }

                // Compare Country
                String country = CountrySelection.Get(ComboBoxCountry);
                // An empty country from CountrySelection.Get makes the form invalid in update
                // context.
                if (country.Length > 0)
                {
                    if (string.Compare(country, Device.IQUserInfo.Country, true) != 0)
                    {
                        bPersonalInfoChanged = true;
                    }
                }
                else
                {
                    bFieldsValid = false;
                }

                // Compare Password
                if (TextBoxNewPassword1.Text.Length > 5 &&
                    TextBoxNewPassword1.Text.Length == TextBoxNewPassword2.Text.Length)
                {
                    if (string.Equals(TextBoxNewPassword1.Text, TextBoxNewPassword2.Text))
                    {
                        bPasswordChanged = true;
                    }
                }

                btnYes.Enabled = false;
                // Yes requires every edited field to be valid and at least one real change.
                if (bFieldsValid)
                {
                    if (bPersonalInfoChanged || bPasswordChanged)
                    {
                        btnYes.Enabled = true;
                    }
                }
            }

            ErrorLabel.Visible = false;
        }

        /// <summary>
        /// Executes upon user text box selection. Prepares control to select all the text.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_OnFocus(object sender, EventArgs e)
        {
            // Only KryptonTextBox controls are wired to this handler, so the cast holds. Selecting
            // all lets typing replace the old value.
            KryptonTextBox textBox = (KryptonTextBox)sender;
            textBox.SelectAll();
        }

        /// <summary>
        /// Executes when the screen is resized. Centers the group boxes and labels in the window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CreateUserAccount_Resize(object sender, EventArgs e)
        {
            // Reposition the controls
            kryptonGroupBox2.Left = kryptonGroupBox1.Left = (this.Width - kryptonGroupBox1.Width) / 2;
            // This centers within the screen width. For example, a width of 1377 and a group width
            // of 944 give Left = (1377 - 944) / 2 = 216.
            kryptonLabelNote.Left = (this.Width - GetTextWidth(kryptonLabelNote.Text, kryptonLabelNote.StateNormal.ShortText.Font)) / 2;

            kryptonGroupBox1.Top = (UserWindowHeight - (kryptonGroupBox1.Height + kryptonGroupBox2.Height + BaseControlHeader.Height)) / 2 + BaseControlHeader.Height + 20;
            if(kryptonGroupBox1.Top < BaseControlHeader.Height)
            {
                kryptonGroupBox1.Top = BaseControlHeader.Height + 50;
            }
            // The personal info box always sits 5 pixels under the login box.
            kryptonGroupBox2.Top = kryptonGroupBox1.Top + kryptonGroupBox1.Height + 5;

            kryptonLabelNote.Top = kryptonGroupBox1.Top - 25;
            ErrorLabel.Left = (this.Width - GetTextWidth(ErrorLabel.Text, ErrorLabel.StateNormal.ShortText.Font)) / 2;
            ErrorLabel.Top = UserWindowHeight - 70;
        }
        #endregion // Event Handlers

        #region BackGround Worker
        /// <summary>
        /// This task either creates user account and registers device or updates
        /// the password or account information.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void createAccountandRegisteriQTask_DoWork(object sender, DoWorkEventArgs e)
        {
            // This runs on a background thread. It touches no controls and uses only userInfo and
            // the flags set on the UI thread before the run.
            if (Program.MainForm.iQDevice.OwnerUserID.Length == 0)
            {
                // e.Result holds the latest service result, and 0 means success. RegisterDevice
                // runs only after CreateUser succeeds, and the two flags record how far the
                // sequence got, for the error message.
                e.Result = Program.IQWebClient.CreateUser(userInfo);
                if ((int)e.Result == 0) // User is successfully created
                {
                    userCreated = true;
                    e.Result = Program.IQWebClient.RegisterDevice(userInfo.UserId);
                    if ((int)e.Result == 0) // RegisterDevice is successfully completed
                    {
                        deviceRegistered = true;
                    }
                }
            }
            else
            {
                if(bPersonalInfoChanged == true)
                {
                    // The personal info and the password are sent as separate calls. When both
                    // changed, the password is sent only after the personal info was saved, so
                    // e.Result holds the first failure.
                    e.Result = Program.IQWebClient.UpdateUser(userInfo);
                }

                if(bPasswordChanged == true && (e.Result == null || (int)e.Result == 0))
                {
                    // The password change uses the device's current owner ID and stored password
                    // along with the newly encoded one.
                    e.Result = Program.IQWebClient.UpdatePassword(
                        Device.OwnerUserID, Device.Password, userInfo.Password);
                }
            }
        }

        /// <summary>
        /// This runs on the UI thread, so it may update controls directly.
        /// </summary>
        private void createAccountandRegisteriQTask_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string completed_msg;
            // A worker that threw (the web service out of reach, say) failed with 1.
            object result = e.Error == null ? e.Result : 1;
            HideBusyWindow();
            ErrorLabel.Top = UserWindowHeight - 70;

            if ((IqwsErrorCode)result == IqwsErrorCode.IQWS_ERR_NONE)
            {
                // On success the device keeps this screen's userInfo object, including the encoded
                // password. Until a new password is sent, userInfo.Password is null and the
                // logged-in password stays, so a later password change can still quote it.
                Program.MainForm.iQDevice.IQUserInfo = userInfo;
                Device.Password = userInfo.Password ?? Device.Password;
                btnYes.Enabled = false;
                // An empty owner ID here means a new account was just created and registered.
                if (Program.MainForm.iQDevice.OwnerUserID.Length == 0)
                {
                    // Reading IQUserInfo copies the screen fields into userInfo again before the
                    // user ID is taken.
                    Program.MainForm.iQDevice.OwnerUserID = IQUserInfo.UserId;
                    Program.MainForm.iQDevice.ProductStatus = "REGISTERED";
                    Program.MainForm.UpdateStatusBar();
                    // Stored auto-login credentials are written only when AutoLogin is on and the
                    // device server is not old.
                    if (Program.AppSettings.AutoLogin && !Device.IsDeviceServerOld)
                    {
                        Device.SetIQUserInfo(Device.OwnerUserID, userInfo.Password);
                    }

                    // The base handler finishes the standard Yes action. The return skips the
                    // success message box used for updates.
                    base.btnYes_Click(sender, e);   // To perform standard company logo change
                    return;
                }
                else
                {
                    // Auto-login credentials are refreshed only when the password alone changed.
                    if (bPasswordChanged && !bPersonalInfoChanged)
                    {
                        if (Program.AppSettings.AutoLogin && !Device.IsDeviceServerOld)
                        {
                            Device.SetIQUserInfo(Device.OwnerUserID, userInfo.Password);
                        }
                        completed_msg = Strings.String_PasswordUpdateSuccess;
                    }
                    else
                    {
                        completed_msg = Strings.String_UserUpdateSuccess;
                    }
                    ErrorLabel.StateNormal.ShortText.Color1 = Color.DarkGreen;
                    ErrorLabel.Text = completed_msg;
                    ErrorLabel.Left = (this.Width - GetTextWidth(ErrorLabel.Text, ErrorLabel.StateNormal.ShortText.Font)) / 2;
                    // The result is shown in the message box, so the label is set but stays
                    // hidden.
                    ErrorLabel.Visible = false;
                    MessageBox.Show(completed_msg, Strings.String_Success, MessageBoxButtons.OK);
                    // The flags are reset so the next edit is judged against a clean state.
                    bPersonalInfoChanged = false;
                    bPasswordChanged = false;
                }
            }
            else
            {
                switch ((IqwsErrorCode)result)
                {
                    // Field-specific codes are reported with that field's label, for example
                    // String_InvalidParameter + "Phone Number".
                    case IqwsErrorCode.IQWS_ERR_INVALID_ARG_USERID:
                        completed_msg = Strings.String_InvalidParameter + kryptonLabelUserID.Text;
                        break;

                    case IqwsErrorCode.IQWS_ERR_UNAUTHENTICATED:
                        completed_msg = Strings.ScreenController_FailedToAuthenticate;
                        break;

                    case IqwsErrorCode.IQWS_ERR_INVALID_ARG_FULLNAME:
                        completed_msg = Strings.String_InvalidParameter + LabelFullName.Text;
                        break;

                    case IqwsErrorCode.IQWS_ERR_INVALID_ARG_COMPANY:
                        completed_msg = Strings.String_InvalidParameter + kryptonLabelCompany.Text;
                        break;

                    case IqwsErrorCode.IQWS_ERR_INVALID_ARG_ADDRESS1:
                        completed_msg = Strings.String_InvalidParameter + kryptonLabelAddress1.Text;
                        break;

                    case IqwsErrorCode.IQWS_ERR_INVALID_ARG_ADDRESS2:
                        completed_msg = Strings.String_InvalidParameter + kryptonLabelAddress2.Text;
                        break;

                    case IqwsErrorCode.IQWS_ERR_INVALID_ARG_COUNTRY:
                        completed_msg = Strings.String_InvalidParameter + kryptonLabelCountry.Text;
                        break;

                    case IqwsErrorCode.IQWS_ERR_INVALID_ARG_ZIPCODE:
                        completed_msg = Strings.String_InvalidParameter + kryptonLabelZIP.Text;
                        break;

                    case IqwsErrorCode.IQWS_ERR_INVALID_ARG_STATE:
                        completed_msg = Strings.String_InvalidParameter + kryptonLabelState.Text;
                        break;

                    case IqwsErrorCode.IQWS_ERR_INVALID_ARG_CITY:
                        completed_msg = Strings.String_InvalidParameter + kryptonLabelCity.Text;
                        break;

                    case IqwsErrorCode.IQWS_ERR_INVALID_ARG_PHONE:
                        completed_msg = Strings.String_InvalidParameter + kryptonLabelPhone.Text;
                        break;

                    case IqwsErrorCode.IQWS_ERR_INVALID_ARG_EMAIL:
                        completed_msg = Strings.String_InvalidParameter + kryptonLabelEmail.Text;
                        break;

                    case IqwsErrorCode.IQWS_ERR_INVALID_PARAMETER:
                        completed_msg = Strings.String_InvalidParameter;
                        break;

                    // Other codes are explained by how far the work got: the account was not
                    // created, the device was not registered, or, when both steps are done (always
                    // true in update context), authentication failed.
                    default:
                        completed_msg = String.Empty;
                        if (userCreated == false)
                        {
                            completed_msg = Strings.String_FailedToCreateAccount;
                        }
                        if (userCreated == true && deviceRegistered == false)
                        {
                            completed_msg = Strings.String_FailedToRegisterDevice;
                        }
                        if (userCreated == true && deviceRegistered == true)
                        {
                            completed_msg = Strings.ScreenController_FailedToAuthenticate;
                        }
                        break;
                }
                ErrorLabel.Text = completed_msg;
                ErrorLabel.Left = (this.Width - GetTextWidth(ErrorLabel.Text, ErrorLabel.StateNormal.ShortText.Font)) / 2;
                ErrorLabel.StateNormal.ShortText.Color1 = Color.Red;
                MessageBox.Show(completed_msg, Strings.String_Failed, MessageBoxButtons.OK);
            }
        }

        #endregion // BackGround Worker

        private void CreateUserAccount_Enter(object sender, EventArgs e)
        {
            // Each time the screen is entered, input starts at Full Name.
            // Focus alone: under Mono, Select() here raises this screen's Enter again, endlessly.
            TextBoxFullName.Focus();
        }
    }
    #endregion // CreateUserAccount Class
}
