/*
 * A login screen control that authenticates a user against the web client, with a side flow for
 * forgotten credentials. The constructor loads the device's owner ID and stored password, and with
 * auto-login on it fills the password box from a native call on the stored value. Login runs a
 * BackgroundWorker whose completion either hands on to the base login handler, switches to the
 * set-new-password screen, or shows an error. The forgot link swaps kryptonPanel1 for the forgot
 * panel and drives two more workers, reset and set-new-password, through the relabelled Yes and No
 * buttons. The fields password and userid are shared: the UI handlers write them and the workers
 * read them on a background thread.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Threading;
namespace Dorvodor.Companion.Gui
{
  public partial class UserLogin : BaseCompanionControl
  {
    /// <summary>
    /// Holds whatever the last step wrote: the stored device password, the raw text typed, or the
    /// native call's output from a button click. The workers send it as it is.
    /// </summary>
    string password = string.Empty;
    /// <summary>
    /// The user ID the workers send. It is set from the owner ID at construction, from the typed
    /// text on each edit, and from the reset box in the forgot flow.
    /// </summary>
    private string userid;
    /// <summary>
    /// Constructor for the UserLogin control
    /// </summary>
    public UserLogin() : base( ScreenID.SCREEN_USER_LOGIN )
    {
      InitializeComponent();
      // Each button caption is bolded and placed into a localized format string, so the hint names
      // the buttons as they are labelled.
      string newUserInfoString = string.Format( Strings.String_UserLoginNewUserInfo, 
                                              "<b><strong>" + btnCreateUserAccount.Text + "</strong></b>" );
      string existingUserInfoString = string.Format( Strings.String_UserLoginExistingUserInfo,
                                      "<b><strong>" + btnLogin.Text + "</strong></b>" );
      webBrowser1.DocumentText = "<p style=\"text-indent: 2em;\"><font size=\"4\" face=\"Verdana\" color=\"red\"> " +
                            newUserInfoString + "</br></br>" + "</font></p>" +
                            "<p style=\"text-indent: 2em;\"><font size=\"4\" face=\"Verdana\" color=\"red\"> " +
                            existingUserInfoString + " </font></p>";
      // Login stays disabled until TextBox_TextChanged sees a user ID and a password of at least
      // six characters, or until Showing enables it on the auto-login path.
      btnLogin.Enabled     = false;
      kryptonPanel1.Visible = false;
      // Both panels get the same size so they can be swapped in place. UserLogin_Resize later
      // gives them the same Left and Top.
      kryptonPanelForgotCredentials.Width   = kryptonPanel1.Width;
      kryptonPanelForgotCredentials.Height  = kryptonPanel1.Height;
      SetBusyStatusMessage( Strings.String_AuthenticatingIQAccount );
      // Assigning the text raises TextChanged while the login panel is not visible, so that
      // handler takes its forgot-flow branch. Because of this, password and userid are set on the
      // next lines, after that handler has run.
      TextBoxUserID.Text = Program.MainForm.iQDevice.OwnerUserID;
      // A null stored password becomes empty, so later uses of password.Length have a string to
      // read.
      password             = Program.MainForm.iQDevice.Password == null ? string.Empty : Program.MainForm.iQDevice.Password;
      userid               = Program.MainForm.iQDevice.OwnerUserID;
      webBrowserForgetPassMsg.Left = webBrowser1.Left;
      webBrowserForgetPassMsg.Top  = webBrowser1.Top;
      
      kryptonLabelPass1.Text = Strings.String_NewPassword + ":";
      kryptonLabelPass2.Text = Strings.String_ConfirmNewPassword + ":";
      kryptonForgotCredentialsLinkLabel.Text = Strings.String_ForgotPassword;
      ErrorLabel.Left        = 20;
      kryptonRememberMeCheckBox.Checked = true;
      // With auto-login on, the stored password string is passed to NativeFunc2 with a buffer of
      // capacity 256. The buffer's text then fills the password box.
      if(Program.AppSettings.AutoLogin)
      {
        StringBuilder oldBuff = new StringBuilder( 256 );
        iQDevice.NativeMethods.NativeFunc2(password, oldBuff, password.Length);
        TextBoxPassword.Text = oldBuff.ToString();
      }
      else
      {
        // Without auto-login, the remember box is cleared, overriding the checked state set just
        // above.
        kryptonRememberMeCheckBox.Checked = false;
      }
      BaseControlHeader.Values.Image = Properties.Resources.Lock;
    }

    public override void Showing()
    {
      // The heading depends only on whether the device already has an owner ID.
      Heading = ( Device.OwnerUserID.Length != 0 ? Strings.String_AuthenticateUser : Strings.String_LoginCreateUserAccount );
      // On the auto-login path the ID box is locked and Login is enabled at once. Focus goes to
      // Login if a password is already held, otherwise to the password box.
      if ( Device.Authenticated && ( Device.OwnerUserID.Length != 0 ) && Program.AppSettings.AutoLogin)
      {
        btnCreateUserAccount.Enabled = false;
        TextBoxUserID.Enabled        = false;
        TextBoxPassword.Enabled      = true;
        kryptonPanel1.Visible        = true;
        btnLogin.Enabled             = true;
        if ( password.Length > 0 )
        {
          btnLogin.Focus();
        }
        else
        {
          TextBoxPassword.Focus();
        }
      }
      else
      {
        // The ID box is editable only when there is no owner. Once an owner exists, account
        // creation is also disabled.
        TextBoxUserID.Enabled        = ( Device.OwnerUserID.Length > 0 ? false : true );
        TextBoxPassword.Enabled      = true;
        kryptonPanel1.Visible        = true;
        kryptonPanelForgotCredentials.Visible = false;
        if ( Device.OwnerUserID.Length > 0 )
        {
          TextBoxPassword.Focus();
          btnCreateUserAccount.Enabled = false;
        }
        else
        {
          TextBoxUserID.Focus();
        }
      }

      base.Showing();
    }

    public override void Shown()
    {
      base.Shown();
    }

    /// <summary>
    /// Handles the backward navigation from Existing User ID screen back to the return the current Login IQ account  
    /// </summary>
    /// <param name="sender">the object raising the event</param>
    /// <param name="e">the event arguments</param>
    protected override void btnYes_Click( object sender, EventArgs e )
    {
      // Yes returns from the forgot panel to the login panel. It restores the buttons the link
      // handler hid and hides No again.
      ErrorLabel.Text = string.Empty;
      kryptonPanel1.Visible = true;
      kryptonPanelForgotCredentials.Visible = false;
      kryptonLabelPass1.Visible = kryptonLabelPass2.Visible = kryptonTextBoxPass1.Visible = kryptonTextBoxPass2.Visible = true;
      btnYes.Visible                                       = false;
      btnCancel.Visible = btnLogin.Visible = btnCreateUserAccount.Visible = true;
      btnNo.Enabled = false;  btnNo.Visible = false;
      Heading = ( Device.OwnerUserID.Length != 0 ? Strings.String_AuthenticateUser : Strings.String_LoginCreateUserAccount );
    }

    /// <summary>
    /// The No button is relabelled by the flow. With no owner it submits the typed user ID for a
    /// reset, and on the set-new-password screen (both password boxes shown) it sets a new
    /// password. A click while its task still runs is ignored.
    /// </summary>
    protected override void btnNo_Click( object sender, EventArgs e )
    {
      StringBuilder newPassword =  new StringBuilder(256);
      System.Security.Cryptography.AesCryptoServiceProvider aesCryptoProvider = new System.Security.Cryptography.AesCryptoServiceProvider();
      ErrorLabel.Text = string.Empty;

      // A second click while taskSetNewPassword is busy skips both the native call and the
      // password update.
      if ( Device.OwnerUserID.Length == 0 && !kryptonTextBoxPass2.Visible )
      {
        userid = kryptonTextBoxPass1.Text;
        if ( !taskResetPassword.IsBusy )
          taskResetPassword.RunWorkerAsync();
      }
      else if ( !taskSetNewPassword.IsBusy )
      {
        //Encrypt new password
        iQDevice.NativeMethods.NativeFunc1(aesCryptoProvider.IV, aesCryptoProvider.IV.Length, kryptonTextBoxPass1.Text, newPassword, newPassword.Capacity);
        // The native call uses the IV of a freshly created provider. Its output replaces password
        // before the worker starts, and taskSetNewPassword_DoWork sends that value.
        password = newPassword.ToString();
        taskSetNewPassword.RunWorkerAsync();
      }
      // The provider is disposed on both paths. Only its IV is read.
      aesCryptoProvider.Dispose();
    }

    protected override void btnLogin_Click( object sender, EventArgs e )
    {

      // A click while authentication is still running does nothing.
      if ( !userLoginAuthenticateTask.IsBusy )
      {
        System.Security.Cryptography.AesCryptoServiceProvider aesCryptoProvider = new System.Security.Cryptography.AesCryptoServiceProvider();
        StringBuilder newPassword = new StringBuilder(256);
        // The typed password goes to NativeFunc1 with a new provider's IV. The buffer's text
        // replaces password, which the worker then sends.
        iQDevice.NativeMethods.NativeFunc1(aesCryptoProvider.IV, aesCryptoProvider.IV.Length, TextBoxPassword.Text, newPassword, newPassword.Capacity);
        aesCryptoProvider.Dispose();
        password = newPassword.ToString();
        // The panel stays hidden while the worker runs. The completion handler shows it again
        // whatever the result.
        kryptonPanel1.Visible = false;
        userLoginAuthenticateTask.RunWorkerAsync();
      }

    }

    private void TextBox_TextChanged( object sender, EventArgs e )
    {
      
      // Any edit in any of the four boxes hides the error label.
      ErrorLabel.Visible = false;
      // Whether kryptonPanel1 is visible decides which screen the edit belongs to: the login panel
      // or the forgot panel.
      if (kryptonPanel1.Visible)
      {
        password = TextBoxPassword.Text;
        userid   = TextBoxUserID.Text;
        // For example, ID "a" with password "abcdef" (six characters) enables Login, while "abcde"
        // (five characters) keeps it disabled.
        if (TextBoxUserID.Text.Length > 0 && TextBoxPassword.Text.Length > 5 )
        {
          btnLogin.Enabled = true;
        }
        else
        {
          btnLogin.Enabled = false;
        }
      }
      else
      {
        btnNo.Enabled = false;
        // No owner and a hidden confirm box means the enter-user-ID screen. A typed ID longer than
        // five characters enables the reset button.
        if ( Program.MainForm.iQDevice.OwnerUserID.Length == 0 && !kryptonTextBoxPass2.Visible )
        {
          userid = kryptonTextBoxPass1.Text;
          if ( kryptonTextBoxPass1.Text.Length > 5 )
          {
            btnNo.Enabled = true;
          }
        }
        else //enter new password
        {
          string newPass    = kryptonTextBoxPass1.Text;
          string confirmNew = kryptonTextBoxPass2.Text;
          // No is enabled only on an exact match of at least six characters. The first box forces
          // lower case and the second keeps case, so both entries must be typed in lower case to
          // match.
          if ( newPass != null  && confirmNew != null && string.Compare( newPass, confirmNew ) == 0 && newPass.Length > 5 )
          {
            btnNo.Enabled = true;
            password = newPass;
            userid = Device.OwnerUserID;
          }

        }
      }
    }

    private void kryptonForgotCredentialsLinkLabel_LinkClicked( object sender, EventArgs e )
    {
      string resetPasswordMsg = string.Empty;

      // The message browser first stretches from its top down to the user window height. The
      // enter-user-ID branch later fixes it at 150 high and 40 down.
      webBrowserForgetPassMsg.Height = UserWindowHeight - webBrowserForgetPassMsg.Top;
      ErrorLabel.Text = string.Empty;

      // Nothing happens unless the device is already authenticated.
      if (  Device.Authenticated )
      {
        kryptonPanel1.Visible = false;
        kryptonPanelForgotCredentials.Visible = true;
        btnCancel.Visible = btnLogin.Visible = btnCreateUserAccount.Visible = false;
        btnYes.Visible = true;
        kryptonLabelPass1.Visible = kryptonLabelPass2.Visible = kryptonTextBoxPass1.Visible = kryptonTextBoxPass2.Visible = false;
        
        // With an owner and no email on file, only the contact message is shown. With an email,
        // the reset worker starts at once for the current userid.
        if ( Device.OwnerUserID.Length > 0 ) //=-------------------------- Reset 1 :Forgot password step
        {
          if ( Device.IQUserInfo.Email == null || Device.IQUserInfo.Email.Length == 0 )
          {
            resetPasswordMsg = "<p style=\"text-indent: 2em;\"><font size=\"4\" face=\"Verdana\" color=\"DarkRed\"> </br></br>" +
              Strings.String_ContactCSToResetPassword + "</br></font></p>";
            kryptonLabelPass1.Visible = kryptonLabelPass2.Visible = kryptonTextBoxPass1.Visible = kryptonTextBoxPass2.Visible = false;
            webBrowserForgetPassMsg.DocumentText = resetPasswordMsg;
            Heading = Strings.String_ContactCustomerServiceCaption;
          }
          else
          {
            kryptonLabelPass1.Text = Strings.String_NewPassword + ":";
            SetBusyStatusMessage( Strings.String_ResettingPassword );
            taskResetPassword.RunWorkerAsync();
            ShowBusyWindow();
          }
        }
        else //Reset 2: Forgot user ID user has to enter the existing userid
        {
          // With no owner, the first box becomes a clear-text user-ID field and No becomes the
          // reset button. The Resize call then places that row below the message.
          Heading = Strings.String_EnterUserIDCaption;
          resetPasswordMsg = "<p style=\"text-indent: 2em;\"><font size=\"4\" face=\"Verdana\" color=\"MidnightBlue\"> </br>" +
              Strings.String_ForgotUserInstruction + "</font></p>";
          webBrowserForgetPassMsg.Height = 150;
          webBrowserForgetPassMsg.Top    = 40;
          webBrowserForgetPassMsg.DocumentText = resetPasswordMsg;
          kryptonLabelPass1.Text            = Strings.String_ExistingUserID;
          kryptonLabelPass1.Visible         = kryptonTextBoxPass1.Visible = true;
          kryptonTextBoxPass1.PasswordChar  = '\0';
          btnNo.Visible                     = true;
          btnNo.Text                        = Strings.String_ResetPasswordCaption;
          UserLogin_Resize( null, null );
          
        }
      }
    }

    private void UserLogin_Resize( object sender, EventArgs e )
    {
      // Both panels are centred horizontally, with the offset clamped at 0. For example, a width
      // of 1866 and a panel width of 899 give a Left of 483.
      kryptonPanelForgotCredentials.Left = 
      kryptonPanel1.Left = ( Width - kryptonPanel1.Width ) / 2 < 0 ? 0 : ( Width - kryptonPanel1.Width ) / 2;

      // Both panels are centred vertically within UserWindowHeight, clamped at 0 in the same way.
      kryptonPanelForgotCredentials.Top = 
      kryptonPanel1.Top = ( UserWindowHeight - kryptonPanel1.Height ) / 2 < 0 ? 0 : ( UserWindowHeight - kryptonPanel1.Height ) / 2;
      
      if ( Program.MainForm.iQDevice.OwnerUserID.Length == 0 )
      {
        // With no owner, the first row sits 10 px below the message browser. The label is placed a
        // further 5 px lower than the box.
        kryptonTextBoxPass1.Top = kryptonLabelPass1.Top = webBrowserForgetPassMsg.Top + webBrowserForgetPassMsg.Height + 10;
        kryptonLabelPass1.Top += 5;
      }

      // Yes and No sit 35 px below the user window area. With No visible, No is centred in the
      // left half and Yes in the right half. For example, a width of 1866 and 100-wide buttons
      // give No.Left = 416 and Yes.Left = 2799 less 100, halved, which is 1349.
      btnNo.Top = btnYes.Top = UserWindowHeight + 35;
      btnYes.Left = ( Width - btnYes.Width ) / 2;
      if ( btnNo.Visible )
      {
        btnNo.Left  = ( ( Width / 2 ) - btnNo.Width ) / 2;
        btnYes.Left = ( ( 3 * Width / 2 ) - btnYes.Width ) / 2;
      }
      ErrorLabel.Top = UserWindowHeight - 70;
      // If the panel would reach the error label's row, both panels shrink to end 40 px above the
      // window bottom, and the label moves down to 30 px above it.
      if ( ( kryptonPanel1.Top + kryptonPanel1.Height  ) > ErrorLabel.Top )
      {
        kryptonPanelForgotCredentials.Height = kryptonPanel1.Height = UserWindowHeight - kryptonPanel1.Top - 40;
        ErrorLabel.Top = UserWindowHeight - 30;
      }
    }

    void ShowResetPasswordScreen()  
    {
      // The authenticate completion handler calls this method, and the Invoke branch runs it on
      // the control's thread when needed.
      if (InvokeRequired)
      {
        MethodInvoker mi = delegate { ShowResetPasswordScreen(); };
        Invoke( mi );
        return;
      }
       webBrowserForgetPassMsg.DocumentText = "<p style=\"text-indent: 3em;\"><font size=\"4\" face=\"Verdana\" color=\"MidnightBlue\"> </br>" +
              Strings.String_EnterNewPassword + "</br></br></font></p>";
      btnCancel.Visible = btnLogin.Visible = btnCreateUserAccount.Visible = false;
      btnNo.Text = Strings.String_SetNewPassword;
      // After a reset by user ID the first box still asks for that user ID, in clear text.
      kryptonLabelPass1.Text = Strings.String_NewPassword + ":";
      kryptonTextBoxPass1.PasswordChar = '*';
      kryptonTextBoxPass1.Text = string.Empty;
      btnNo.Visible = btnYes.Visible = true;
      // The browser is reset to webBrowser1's height of 88, replacing the heights the link handler
      // set.
      webBrowserForgetPassMsg.Height = webBrowser1.Height;
      
      kryptonPanelForgotCredentials.Visible  = true;
      kryptonPanel1.Visible = false;
      UserLogin_Resize( null, null );
      Heading = Strings.String_SetNewPassword;

    }

    void ShowEnterUserIDScreen()
    {
    }

   
    /// <summary>
    /// Runs on the worker thread and reads the shared password and userid fields.
    /// </summary>
    private void userLoginAuthenticateTask_DoWork( object sender, DoWorkEventArgs e )
    {
      try
      {
        StringBuilder oldBuff;
        

        SetBusyStatusMessage( Strings.String_AuthenticatingIQAccount );
        ShowBusyWindow();
        if (password.Length > 0)
        {
          oldBuff = new StringBuilder(256);
          iQDevice.NativeMethods.NativeFunc2(password, oldBuff, password.Length);
        }
        // The boxed IqwsErrorCode stored here is cast back in the completion handler.
        e.Result = Program.IQWebClient.AuthenticateUser( userid, password );
        if ( (Iqws.IqwsErrorCode)e.Result == Iqws.IqwsErrorCode.IQWS_OK )
        {
          Iqws.UserInfo userDetails;
          // User details are only stored when GetUser returns 0. LoggedInUserID is set only on
          // completion, so the user ID just authenticated is asked for.
          if(Program.IQWebClient.GetUser(userid, out userDetails) == 0)
            Program.MainForm.iQDevice.IQUserInfo = userDetails;
        }
      }
      catch ( Exception )
      {
        e.Result = 1;
        throw;
      }
    }

   //Authenticate User 
    private void userLoginAuthenticateTask_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
    {
      // A worker that threw (the network is down, say) failed with 1, as its catch sets.
      object result = e.Error == null ? e.Result : 1;
      HideBusyWindow();
      kryptonPanel1.Visible =  true;
      // Device.Password takes the current password on every outcome, failures included.
      Device.Password = password;
      if ( result != null && ( (Iqws.IqwsErrorCode)result == Iqws.IqwsErrorCode.IQWS_OK ) )
      {
        Program.MainForm.iQDevice.LoggedInUserID = userid;
        // Only a device with an owner is marked registered and has the remember-me choice saved.
        // When the device server is not old, SetIQUserInfo is also called.
        if ( Program.MainForm.iQDevice.OwnerUserID.Length > 0 )
        {
          
          Program.MainForm.iQDevice.ProductStatus      = "REGISTERED";
          Program.MainForm.iQDevice.OwnerUserID = userid;
          Device.Password = password;
          Program.MainForm.UpdateStatusBar();
          if( kryptonRememberMeCheckBox.Checked)
          {
            Program.AppSettings.AutoLogin = true;
            if (!Program.MainForm.iQDevice.IsDeviceServerOld)
            {
              StringBuilder newBuff = new StringBuilder( 256 );
              iQDevice.NativeMethods.NativeFunc2(password, newBuff, password.Length);

              Device.SetIQUserInfo(userid, password);
            }
          }
          else
          {
            Program.AppSettings.AutoLogin = false;
          }
           Program.AppSettings.Save();
        }
        // On success, control passes to the base class login handler.
        base.btnLogin_Click( sender, e );
        return;
      }
      else if ( (Iqws.IqwsErrorCode)result == Iqws.IqwsErrorCode.IQWS_PASSWORD_RESET_REQUIRED )
      {
        // The new password is set for this user, who may not own the device yet.
        Program.MainForm.iQDevice.LoggedInUserID = userid;
        // This branch hides the login panel again and shows the forgot panel set up for a new
        // password.
        ShowResetPasswordScreen();
        return;
      }
      else
      {
        // IQWS_NOT_REGISTERED gets the failed-to-authenticate text. Every other code gets the
        // authentication-failed text plus the internet-connection hint.
        string error_message = string.Empty;
        if ( (Iqws.IqwsErrorCode)result == Iqws.IqwsErrorCode.IQWS_NOT_REGISTERED )
        {
          error_message = Strings.ScreenController_FailedToAuthenticate;
        }
        else
        {
          error_message = Strings.ScreenController_AuthenticationFailedMessage + Environment.NewLine + Strings.ScreenController_InternetConnectedMsg + ".";
        }
        if ( InvokeRequired )
        {
          MethodInvoker mi = delegate { ErrorLabel.Text = error_message; };
          Invoke( mi );
        }
        else
        {
          ErrorLabel.Text = error_message;
        }
      }
      // Only the failure branch reaches this point, since both other branches return. The label is
      // placed 70 px above the window bottom.
      ErrorLabel.Visible = true;
      ErrorLabel.Top = UserWindowHeight - 70;
    }

    private void taskResetPassword_DoWork( object sender, DoWorkEventArgs e )
    {
      try
      {
       // Sends the current userid: the owner's ID on the owner path, or the typed ID on the
       // enter-user-ID path.
       e.Result = Program.IQWebClient.ResetPassword( userid);
      }
      catch ( Exception )
      {
        e.Result = 1;
        throw;
      }
    }
    //Password reset call
    private void taskResetPassword_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
    {
      // The default text, telling the user to use a temporary password, is kept when the code is
      // IQWS_OK.
      string resetPasswordMsg = "<p style=\"text-indent: 2em;\"><font size=\"4\" face=\"Verdana\" color=\"MidnightBlue\"> </br></br>" +
             Strings.String_UseTemporaryPassword + "</br></font></p>";
      // A worker that threw ends in Failure, as its catch sets.
      Iqws.IqwsErrorCode ec = e.Error == null ? (Iqws.IqwsErrorCode)e.Result : Iqws.IqwsErrorCode.Failure;
      // IQWS_ERR_INVALID_ARG_EMAIL gets the contact-customer-service text and heading, and any
      // other nonzero code gets the failure text.
      if ( ec == Iqws.IqwsErrorCode.IQWS_ERR_INVALID_ARG_EMAIL )
      {
        resetPasswordMsg = "<p style=\"text-indent: 2em;\"><font size=\"4\" face=\"Verdana\" color=\"DarkRed\"> </br></br>" +
        Strings.String_ContactCSToResetPassword + "</br></font></p>";
        Heading = Strings.String_ContactCustomerServiceCaption;
      }
      else if( ec != Iqws.IqwsErrorCode.IQWS_OK )
      {
        resetPasswordMsg = "<p style=\"text-indent: 2em;\"><font size=\"4\" face=\"Verdana\" color=\"DarkRed\"> </br></br>" +
          Strings.String_FailedToResetPassword + "</br></font></p>";
      }
      // After any result, No and the first row are hidden, which leaves Yes to return to the login
      // panel.
      btnNo.Visible = false;
      kryptonLabelPass1.Visible = kryptonTextBoxPass1.Visible = false;
      UserLogin_Resize( null, null );
      webBrowserForgetPassMsg.DocumentText = resetPasswordMsg;
      HideBusyWindow();
    }

    private void taskSetNewPassword_DoWork( object sender, DoWorkEventArgs e )
    {
      e.Result = Iqws.IqwsErrorCode.Failure;
      // The busy window is shown from the worker thread and hidden in the completion handler.
      SetBusyStatusMessage( Strings.String_SettingNewPassword );
      ShowBusyWindow();
      try
      {
        StringBuilder newBuff = new StringBuilder( 256 );
        StringBuilder oldBuff = new StringBuilder(256);

        iQDevice.NativeMethods.NativeFunc2(password, newBuff, password.Length);
        iQDevice.NativeMethods.NativeFunc2(Device.Password, oldBuff, Device.Password.Length);
        // This sends the logged-in user ID, the current Device.Password and the new password.
        e.Result = Program.IQWebClient.UpdatePassword( Device.LoggedInUserID, Device.Password, password);
      }
      catch ( Exception )
      {
        throw;
      }
    }
    //Set new password call
    private void taskSetNewPassword_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
    {
      // A worker that threw failed with 1, as DoWork sets first.
      int result = e.Error == null ? ( int )e.Result : 1;
      HideBusyWindow();
      // Zero means success. The user info is stored unless the device server is old,
      // Device.Password takes the new value, and control passes to the base login handler.
      if ( result == 0 )
      {
        if (!Program.MainForm.iQDevice.IsDeviceServerOld)
        {

          // The userid here is Device.OwnerUserID, as set by TextChanged when the two new-password
          // boxes matched.
          Device.SetIQUserInfo(userid, password);
             }
        Device.Password = password;
          base.btnLogin_Click(null, null);
      }
      else
      {
        ErrorLabel.Visible = true;
        if ( result == 3 )// Password same as temporary password
        {
          ErrorLabel.Text = Strings.String_PasswordSameAsTemporaryPassword;
        }
        else
        {
          // Every nonzero code other than 3 shows the generic failure text.
          ErrorLabel.Text = Strings.String_FailedToSetNewPassword;
        }
      }
     
    }

    }

    
  }
