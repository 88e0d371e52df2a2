namespace Dorvodor.Companion.Gui
{
  partial class UserLogin
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose( bool disposing )
    {
      if ( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
      this.webBrowser1 = new System.Windows.Forms.WebBrowser();
      this.kryptonLabelPassword = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.kryptonLabelUserID = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.kryptonRememberMeCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
      this.kryptonForgotCredentialsLinkLabel = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
      this.userLoginAuthenticateTask = new System.ComponentModel.BackgroundWorker();
      this.TextBoxUserID = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
      this.TextBoxPassword = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
      this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
      this.ErrorLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.kryptonPanelForgotCredentials = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
      this.webBrowserForgetPassMsg = new System.Windows.Forms.WebBrowser();
      this.kryptonLabelPass1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.kryptonLabelPass2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.kryptonTextBoxPass1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
      this.kryptonTextBoxPass2 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
      this.taskResetPassword = new System.ComponentModel.BackgroundWorker();
      this.taskSetNewPassword = new System.ComponentModel.BackgroundWorker();
      ( (System.ComponentModel.ISupportInitialize)( this.BaseCompanionGroup ) ).BeginInit();
      this.BaseCompanionGroup.Panel.SuspendLayout();
      this.BaseCompanionGroup.SuspendLayout();
      ( (System.ComponentModel.ISupportInitialize)( this.kryptonPanel1 ) ).BeginInit();
      this.kryptonPanel1.SuspendLayout();
      ( (System.ComponentModel.ISupportInitialize)( this.kryptonPanelForgotCredentials ) ).BeginInit();
      this.kryptonPanelForgotCredentials.SuspendLayout();
      this.SuspendLayout();
      // 
      // BaseCompanionGroup
      // 
      // 
      // BaseCompanionGroup.Panel
      // 
      this.BaseCompanionGroup.Panel.Controls.Add( this.ErrorLabel );
      this.BaseCompanionGroup.Panel.Controls.Add( this.kryptonPanel1 );
      this.BaseCompanionGroup.Panel.Controls.Add( this.kryptonPanelForgotCredentials );
      this.BaseCompanionGroup.Size = new System.Drawing.Size( 1866, 789 );
      this.BaseCompanionGroup.StateNormal.Back.Color1 = System.Drawing.Color.White;
      this.BaseCompanionGroup.StateNormal.Back.Color2 = System.Drawing.Color.White;
      this.BaseCompanionGroup.StateNormal.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
      this.BaseCompanionGroup.StateNormal.Border.Rounding = 7;
      this.BaseCompanionGroup.StateNormal.Border.Width = 3;
      // 
      // BaseControlHeader
      // 
      this.BaseControlHeader.Size = new System.Drawing.Size( 1856, 35 );
      this.BaseControlHeader.StateNormal.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
      this.BaseControlHeader.StateNormal.Border.Rounding = 7;
      this.BaseControlHeader.StateNormal.Border.Width = 1;
      this.BaseControlHeader.Values.Description = "Do not disconnect";
      this.BaseControlHeader.Values.Heading = "Create User Account or Login";
      // 
      // btnNo
      // 
      this.btnNo.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 64 ) ) ) ), ( (int)( ( (byte)( 64 ) ) ) ), ( (int)( ( (byte)( 64 ) ) ) ) );
      this.btnNo.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
      this.btnNo.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
      this.btnNo.StateCommon.Border.Rounding = 7;
      this.btnNo.StateCommon.Border.Width = 3;
      this.btnNo.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
      this.btnNo.StateCommon.Content.ShortText.Font = new System.Drawing.Font( "Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.btnNo.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
      this.btnNo.Values.Text = "No";
      // 
      // btnYes
      // 
      this.btnYes.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 64 ) ) ) ), ( (int)( ( (byte)( 64 ) ) ) ), ( (int)( ( (byte)( 64 ) ) ) ) );
      this.btnYes.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
      this.btnYes.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
      this.btnYes.StateCommon.Border.Rounding = 7;
      this.btnYes.StateCommon.Border.Width = 3;
      this.btnYes.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
      this.btnYes.StateCommon.Content.ShortText.Font = new System.Drawing.Font( "Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.btnYes.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
      this.btnYes.Values.Text = "Yes";
      // 
      // btnCancel
      // 
      this.btnCancel.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 64 ) ) ) ), ( (int)( ( (byte)( 64 ) ) ) ), ( (int)( ( (byte)( 64 ) ) ) ) );
      this.btnCancel.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
      this.btnCancel.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
      this.btnCancel.StateCommon.Border.Rounding = 7;
      this.btnCancel.StateCommon.Border.Width = 3;
      this.btnCancel.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
      this.btnCancel.StateCommon.Content.ShortText.Font = new System.Drawing.Font( "Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.btnCancel.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
      this.btnCancel.Values.Text = "Cancel";
      // 
      // btnCreateUserAccount
      // 
      this.btnCreateUserAccount.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 64 ) ) ) ), ( (int)( ( (byte)( 64 ) ) ) ), ( (int)( ( (byte)( 64 ) ) ) ) );
      this.btnCreateUserAccount.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
      this.btnCreateUserAccount.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
      this.btnCreateUserAccount.StateCommon.Border.Rounding = 7;
      this.btnCreateUserAccount.StateCommon.Border.Width = 3;
      this.btnCreateUserAccount.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
      this.btnCreateUserAccount.StateCommon.Content.ShortText.Font = new System.Drawing.Font( "Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.btnCreateUserAccount.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
      this.btnCreateUserAccount.Values.Text = "Create my User Account";
      // 
      // btnLogin
      // 
      this.btnLogin.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 64 ) ) ) ), ( (int)( ( (byte)( 64 ) ) ) ), ( (int)( ( (byte)( 64 ) ) ) ) );
      this.btnLogin.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
      this.btnLogin.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
      this.btnLogin.StateCommon.Border.Rounding = 7;
      this.btnLogin.StateCommon.Border.Width = 3;
      this.btnLogin.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
      this.btnLogin.StateCommon.Content.ShortText.Font = new System.Drawing.Font( "Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.btnLogin.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
      this.btnLogin.Values.Text = "Login";
      // 
      // webBrowser1
      // 
      this.webBrowser1.AllowWebBrowserDrop = false;
      this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
      this.webBrowser1.Location = new System.Drawing.Point( 110, 96 );
      this.webBrowser1.MinimumSize = new System.Drawing.Size( 20, 20 );
      this.webBrowser1.Name = "webBrowser1";
      this.webBrowser1.ScrollBarsEnabled = false;
      this.webBrowser1.Size = new System.Drawing.Size( 708, 88 );
      this.webBrowser1.TabIndex = 0;
      this.webBrowser1.WebBrowserShortcutsEnabled = false;
      // 
      // kryptonLabelPassword
      // 
      this.kryptonLabelPassword.Location = new System.Drawing.Point( 263, 257 );
      this.kryptonLabelPassword.Name = "kryptonLabelPassword";
      this.kryptonLabelPassword.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
      this.kryptonLabelPassword.Size = new System.Drawing.Size( 108, 24 );
      this.kryptonLabelPassword.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
      this.kryptonLabelPassword.StateNormal.ShortText.Font = new System.Drawing.Font( "Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.kryptonLabelPassword.TabIndex = 66;
      this.kryptonLabelPassword.Values.Text = "Password:";
      // 
      // kryptonLabelUserID
      // 
      this.kryptonLabelUserID.Location = new System.Drawing.Point( 282, 219 );
      this.kryptonLabelUserID.Name = "kryptonLabelUserID";
      this.kryptonLabelUserID.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
      this.kryptonLabelUserID.Size = new System.Drawing.Size( 89, 24 );
      this.kryptonLabelUserID.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
      this.kryptonLabelUserID.StateNormal.ShortText.Font = new System.Drawing.Font( "Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.kryptonLabelUserID.TabIndex = 65;
      this.kryptonLabelUserID.Values.Text = "User ID:";
      // 
      // kryptonRememberMeCheckBox
      // 
      this.kryptonRememberMeCheckBox.Checked = true;
      this.kryptonRememberMeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
      this.kryptonRememberMeCheckBox.Location = new System.Drawing.Point( 282, 303 );
      this.kryptonRememberMeCheckBox.Name = "kryptonRememberMeCheckBox";
      this.kryptonRememberMeCheckBox.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
      this.kryptonRememberMeCheckBox.Size = new System.Drawing.Size( 236, 24 );
      this.kryptonRememberMeCheckBox.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
      this.kryptonRememberMeCheckBox.StateNormal.ShortText.Font = new System.Drawing.Font( "Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.kryptonRememberMeCheckBox.TabIndex = 69;
      this.kryptonRememberMeCheckBox.Values.Text = "Remember me on this PC";
      // 
      // kryptonForgotCredentialsLinkLabel
      // 
      this.kryptonForgotCredentialsLinkLabel.LabelStyle = ( (ComponentFactory.Krypton.Toolkit.LabelStyle)( 2 ) );
      this.kryptonForgotCredentialsLinkLabel.Location = new System.Drawing.Point( 276, 330 );
      this.kryptonForgotCredentialsLinkLabel.Name = "kryptonForgotCredentialsLinkLabel";
      this.kryptonForgotCredentialsLinkLabel.Size = new System.Drawing.Size( 202, 24 );
      this.kryptonForgotCredentialsLinkLabel.StateCommon.ShortText.Color1 = System.Drawing.Color.DeepSkyBlue;
      this.kryptonForgotCredentialsLinkLabel.StateNormal.ShortText.Color1 = System.Drawing.Color.MidnightBlue;
      this.kryptonForgotCredentialsLinkLabel.StateNormal.ShortText.Font = new System.Drawing.Font( "Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.kryptonForgotCredentialsLinkLabel.TabIndex = 70;
      this.kryptonForgotCredentialsLinkLabel.Values.Text = "I forgot my credentials";
      this.kryptonForgotCredentialsLinkLabel.LinkClicked += new System.EventHandler( this.kryptonForgotCredentialsLinkLabel_LinkClicked );
      // 
      // userLoginAuthenticateTask
      // 
      this.userLoginAuthenticateTask.DoWork += new System.ComponentModel.DoWorkEventHandler( this.userLoginAuthenticateTask_DoWork );
      this.userLoginAuthenticateTask.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler( this.userLoginAuthenticateTask_RunWorkerCompleted );
      // 
      // TextBoxUserID
      // 
      this.TextBoxUserID.Location = new System.Drawing.Point( 387, 215 );
      this.TextBoxUserID.MaxLength = 52;
      this.TextBoxUserID.Name = "TextBoxUserID";
      this.TextBoxUserID.Size = new System.Drawing.Size( 222, 34 );
      this.TextBoxUserID.StateActive.Border.Color1 = System.Drawing.Color.Black;
      this.TextBoxUserID.StateActive.Border.Color2 = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 64 ) ) ) ), ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 0 ) ) ) ) );
      this.TextBoxUserID.StateActive.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
      this.TextBoxUserID.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
      this.TextBoxUserID.StateCommon.Border.Rounding = 7;
      this.TextBoxUserID.StateCommon.Border.Width = 3;
      this.TextBoxUserID.StateCommon.Content.Font = new System.Drawing.Font( "Courier New", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.TextBoxUserID.TabIndex = 71;
      this.TextBoxUserID.TextChanged += new System.EventHandler( this.TextBox_TextChanged );
      // 
      // TextBoxPassword
      // 
      this.TextBoxPassword.Location = new System.Drawing.Point( 386, 255 );
      this.TextBoxPassword.MaxLength = 52;
      this.TextBoxPassword.Name = "TextBoxPassword";
      this.TextBoxPassword.PasswordChar = '*';
      this.TextBoxPassword.Size = new System.Drawing.Size( 222, 34 );
      this.TextBoxPassword.StateActive.Border.Color1 = System.Drawing.Color.Black;
      this.TextBoxPassword.StateActive.Border.Color2 = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 64 ) ) ) ), ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 0 ) ) ) ) );
      this.TextBoxPassword.StateActive.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
      this.TextBoxPassword.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
      this.TextBoxPassword.StateCommon.Border.Rounding = 7;
      this.TextBoxPassword.StateCommon.Border.Width = 3;
      this.TextBoxPassword.StateCommon.Content.Font = new System.Drawing.Font( "Courier New", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.TextBoxPassword.TabIndex = 72;
      this.TextBoxPassword.TextChanged += new System.EventHandler( this.TextBox_TextChanged );
      // 
      // kryptonPanel1
      // 
      this.kryptonPanel1.Controls.Add( this.kryptonLabelUserID );
      this.kryptonPanel1.Controls.Add( this.kryptonLabelPassword );
      this.kryptonPanel1.Controls.Add( this.kryptonRememberMeCheckBox );
      this.kryptonPanel1.Controls.Add( this.kryptonForgotCredentialsLinkLabel );
      this.kryptonPanel1.Controls.Add( this.TextBoxUserID );
      this.kryptonPanel1.Controls.Add( this.TextBoxPassword );
      this.kryptonPanel1.Controls.Add( this.webBrowser1 );
      this.kryptonPanel1.Location = new System.Drawing.Point( 152, 61 );
      this.kryptonPanel1.Name = "kryptonPanel1";
      this.kryptonPanel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
      this.kryptonPanel1.PanelBackStyle = ( (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)( 33 ) );
      this.kryptonPanel1.Size = new System.Drawing.Size( 899, 465 );
      this.kryptonPanel1.TabIndex = 114;
      // 
      // ErrorLabel
      // 
      this.ErrorLabel.Location = new System.Drawing.Point( 48, 488 );
      this.ErrorLabel.Name = "ErrorLabel";
      this.ErrorLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
      this.ErrorLabel.Size = new System.Drawing.Size( 72, 26 );
      this.ErrorLabel.StateNormal.ShortText.Color1 = System.Drawing.Color.Red;
      this.ErrorLabel.StateNormal.ShortText.Font = new System.Drawing.Font( "Courier New", 14.25F, ( (System.Drawing.FontStyle)( ( System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic ) ) ), System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.ErrorLabel.TabIndex = 73;
      this.ErrorLabel.Values.Text = "Error";
      this.ErrorLabel.Visible = false;
      // 
      // kryptonPanelForgotCredentials
      // 
      this.kryptonPanelForgotCredentials.Controls.Add( this.webBrowserForgetPassMsg );
      this.kryptonPanelForgotCredentials.Controls.Add( this.kryptonLabelPass1 );
      this.kryptonPanelForgotCredentials.Controls.Add( this.kryptonLabelPass2 );
      this.kryptonPanelForgotCredentials.Controls.Add( this.kryptonTextBoxPass1 );
      this.kryptonPanelForgotCredentials.Controls.Add( this.kryptonTextBoxPass2 );
      this.kryptonPanelForgotCredentials.Location = new System.Drawing.Point( 904, 41 );
      this.kryptonPanelForgotCredentials.Name = "kryptonPanelForgotCredentials";
      this.kryptonPanelForgotCredentials.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
      this.kryptonPanelForgotCredentials.PanelBackStyle = ( (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)( 33 ) );
      this.kryptonPanelForgotCredentials.Size = new System.Drawing.Size( 899, 465 );
      this.kryptonPanelForgotCredentials.TabIndex = 115;
      this.kryptonPanelForgotCredentials.Visible = false;
      // 
      // webBrowserForgetPassMsg
      // 
      this.webBrowserForgetPassMsg.Location = new System.Drawing.Point( 3, 38 );
      this.webBrowserForgetPassMsg.MinimumSize = new System.Drawing.Size( 20, 20 );
      this.webBrowserForgetPassMsg.Name = "webBrowserForgetPassMsg";
      this.webBrowserForgetPassMsg.ScrollBarsEnabled = false;
      this.webBrowserForgetPassMsg.Size = new System.Drawing.Size( 737, 130 );
      this.webBrowserForgetPassMsg.TabIndex = 77;
      // 
      // kryptonLabelPass1
      // 
      this.kryptonLabelPass1.Location = new System.Drawing.Point( 245, 201 );
      this.kryptonLabelPass1.Name = "kryptonLabelPass1";
      this.kryptonLabelPass1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
      this.kryptonLabelPass1.Size = new System.Drawing.Size( 163, 24 );
      this.kryptonLabelPass1.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
      this.kryptonLabelPass1.StateNormal.ShortText.Font = new System.Drawing.Font( "Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.kryptonLabelPass1.TabIndex = 73;
      this.kryptonLabelPass1.Values.Text = "Existing UserID:";
      // 
      // kryptonLabelPass2
      // 
      this.kryptonLabelPass2.Location = new System.Drawing.Point( 172, 239 );
      this.kryptonLabelPass2.Name = "kryptonLabelPass2";
      this.kryptonLabelPass2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
      this.kryptonLabelPass2.Size = new System.Drawing.Size( 234, 24 );
      this.kryptonLabelPass2.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
      this.kryptonLabelPass2.StateNormal.ShortText.Font = new System.Drawing.Font( "Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.kryptonLabelPass2.TabIndex = 74;
      this.kryptonLabelPass2.Values.Text = "Confirm New Password:";
      // 
      // kryptonTextBoxPass1
      // 
      this.kryptonTextBoxPass1.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
      this.kryptonTextBoxPass1.Location = new System.Drawing.Point( 418, 195 );
      this.kryptonTextBoxPass1.MaxLength = 52;
      this.kryptonTextBoxPass1.Name = "kryptonTextBoxPass1";
      this.kryptonTextBoxPass1.PasswordChar = '*';
      this.kryptonTextBoxPass1.Size = new System.Drawing.Size( 222, 34 );
      this.kryptonTextBoxPass1.StateActive.Border.Color1 = System.Drawing.Color.Black;
      this.kryptonTextBoxPass1.StateActive.Border.Color2 = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 64 ) ) ) ), ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 0 ) ) ) ) );
      this.kryptonTextBoxPass1.StateActive.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
      this.kryptonTextBoxPass1.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
      this.kryptonTextBoxPass1.StateCommon.Border.Rounding = 7;
      this.kryptonTextBoxPass1.StateCommon.Border.Width = 3;
      this.kryptonTextBoxPass1.StateCommon.Content.Font = new System.Drawing.Font( "Courier New", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.kryptonTextBoxPass1.TabIndex = 75;
      this.kryptonTextBoxPass1.TextChanged += new System.EventHandler( this.TextBox_TextChanged );
      // 
      // kryptonTextBoxPass2
      // 
      this.kryptonTextBoxPass2.Location = new System.Drawing.Point( 421, 235 );
      this.kryptonTextBoxPass2.MaxLength = 52;
      this.kryptonTextBoxPass2.Name = "kryptonTextBoxPass2";
      this.kryptonTextBoxPass2.PasswordChar = '*';
      this.kryptonTextBoxPass2.Size = new System.Drawing.Size( 222, 34 );
      this.kryptonTextBoxPass2.StateActive.Border.Color1 = System.Drawing.Color.Black;
      this.kryptonTextBoxPass2.StateActive.Border.Color2 = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 64 ) ) ) ), ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 0 ) ) ) ) );
      this.kryptonTextBoxPass2.StateActive.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
      this.kryptonTextBoxPass2.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
      this.kryptonTextBoxPass2.StateCommon.Border.Rounding = 7;
      this.kryptonTextBoxPass2.StateCommon.Border.Width = 3;
      this.kryptonTextBoxPass2.StateCommon.Content.Font = new System.Drawing.Font( "Courier New", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.kryptonTextBoxPass2.TabIndex = 76;
      this.kryptonTextBoxPass2.TextChanged += new System.EventHandler( this.TextBox_TextChanged );
      // 
      // taskResetPassword
      // 
      this.taskResetPassword.DoWork += new System.ComponentModel.DoWorkEventHandler( this.taskResetPassword_DoWork );
      this.taskResetPassword.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler( this.taskResetPassword_RunWorkerCompleted );
      // 
      // taskSetNewPassword
      // 
      this.taskSetNewPassword.DoWork += new System.ComponentModel.DoWorkEventHandler( this.taskSetNewPassword_DoWork );
      this.taskSetNewPassword.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler( this.taskSetNewPassword_RunWorkerCompleted );
      // 
      // UserLogin
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Heading = "Create User Account or Login";
      this.Name = "UserLogin";
      this.Size = new System.Drawing.Size( 1866, 789 );
      this.Resize += new System.EventHandler( this.UserLogin_Resize );
      this.BaseCompanionGroup.Panel.ResumeLayout( false );
      this.BaseCompanionGroup.Panel.PerformLayout();
      ( (System.ComponentModel.ISupportInitialize)( this.BaseCompanionGroup ) ).EndInit();
      this.BaseCompanionGroup.ResumeLayout( false );
      ( (System.ComponentModel.ISupportInitialize)( this.kryptonPanel1 ) ).EndInit();
      this.kryptonPanel1.ResumeLayout( false );
      this.kryptonPanel1.PerformLayout();
      ( (System.ComponentModel.ISupportInitialize)( this.kryptonPanelForgotCredentials ) ).EndInit();
      this.kryptonPanelForgotCredentials.ResumeLayout( false );
      this.kryptonPanelForgotCredentials.PerformLayout();
      this.ResumeLayout( false );

    }

    private System.Windows.Forms.WebBrowser webBrowser1;
    private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel kryptonForgotCredentialsLinkLabel;
    private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonRememberMeCheckBox;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelPassword;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelUserID;
    private System.ComponentModel.BackgroundWorker userLoginAuthenticateTask;
    private ComponentFactory.Krypton.Toolkit.KryptonTextBox TextBoxUserID;
    private ComponentFactory.Krypton.Toolkit.KryptonTextBox TextBoxPassword;
    private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel ErrorLabel;
    private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanelForgotCredentials;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelPass1;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelPass2;
    private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxPass1;
    private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxPass2;
    private System.Windows.Forms.WebBrowser webBrowserForgetPassMsg;
    private System.ComponentModel.BackgroundWorker taskResetPassword;
    private System.ComponentModel.BackgroundWorker taskSetNewPassword;
  }
}
