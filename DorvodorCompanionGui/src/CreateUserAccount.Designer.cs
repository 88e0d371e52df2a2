namespace Dorvodor.Companion.Gui
{
    partial class CreateUserAccount
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonLabelNote = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelPasswd1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelUserID = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelEmail = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelPhone = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.ComboBoxCountry = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabelCountry = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelZIP = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelPassword2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelState = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelCity = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelCompany = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelAddress2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelAddress1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.LabelFullName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.createAccountandRegisteriQTask = new System.ComponentModel.BackgroundWorker();
            this.TextBoxFullName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.TextBoxCompany = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.TextBoxAddress1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.TextBoxAddress2 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.TextBoxCity = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.TextBoxState = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.TextBoxZIP = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.TextBoxEmail = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.TextBoxPhone = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.TextBoxUserID = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.TextBoxNewPassword2 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.TextBoxNewPassword1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.ErrorLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonGroupBox1 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.kryptonGroupBox2 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.BaseCompanionGroup)).BeginInit();
            this.BaseCompanionGroup.Panel.SuspendLayout();
            this.BaseCompanionGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ComboBoxCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).BeginInit();
            this.kryptonGroupBox1.Panel.SuspendLayout();
            this.kryptonGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox2)).BeginInit();
            this.kryptonGroupBox2.Panel.SuspendLayout();
            this.kryptonGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // BaseCompanionGroup
            // 
            // 
            // BaseCompanionGroup.Panel
            // 
            this.BaseCompanionGroup.Panel.Controls.Add(this.ErrorLabel);
            this.BaseCompanionGroup.Panel.Controls.Add(this.kryptonLabelNote);
            this.BaseCompanionGroup.Panel.Controls.Add(this.kryptonGroupBox1);
            this.BaseCompanionGroup.Panel.Controls.Add(this.kryptonGroupBox2);
            this.BaseCompanionGroup.Size = new System.Drawing.Size(1377, 629);
            this.BaseCompanionGroup.StateNormal.Back.Color1 = System.Drawing.Color.White;
            this.BaseCompanionGroup.StateNormal.Back.Color2 = System.Drawing.Color.White;
            this.BaseCompanionGroup.StateNormal.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.BaseCompanionGroup.StateNormal.Border.Rounding = 7;
            this.BaseCompanionGroup.StateNormal.Border.Width = 3;
            this.BaseCompanionGroup.TabIndex = 0;
            // 
            // BaseControlHeader
            // 
            this.BaseControlHeader.Size = new System.Drawing.Size(1367, 35);
            this.BaseControlHeader.StateNormal.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.BaseControlHeader.StateNormal.Border.Rounding = 7;
            this.BaseControlHeader.StateNormal.Border.Width = 1;
            this.BaseControlHeader.TabIndex = 0;
            this.BaseControlHeader.Values.Description = "Do not disconnect";
            this.BaseControlHeader.Values.Heading = "Create User Account and Register iQ Device";
            // 
            // btnNo
            // 
            this.btnNo.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnNo.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnNo.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnNo.StateCommon.Border.Rounding = 7;
            this.btnNo.StateCommon.Border.Width = 3;
            this.btnNo.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnNo.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNo.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnNo.TabIndex = 5;
            this.btnNo.Values.Text = "No";
            // 
            // btnYes
            // 
            this.btnYes.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnYes.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnYes.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnYes.StateCommon.Border.Rounding = 7;
            this.btnYes.StateCommon.Border.Width = 3;
            this.btnYes.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnYes.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnYes.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnYes.TabIndex = 3;
            this.btnYes.Values.Text = "Yes";
            // 
            // btnCancel
            // 
            this.btnCancel.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnCancel.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnCancel.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnCancel.StateCommon.Border.Rounding = 7;
            this.btnCancel.StateCommon.Border.Width = 3;
            this.btnCancel.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnCancel.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Values.Text = "Cancel";
            // 
            // btnCreateUserAccount
            // 
            this.btnCreateUserAccount.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnCreateUserAccount.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnCreateUserAccount.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnCreateUserAccount.StateCommon.Border.Rounding = 7;
            this.btnCreateUserAccount.StateCommon.Border.Width = 3;
            this.btnCreateUserAccount.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnCreateUserAccount.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreateUserAccount.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnCreateUserAccount.TabIndex = 6;
            this.btnCreateUserAccount.Values.Text = "Create my User Account";
            // 
            // btnLogin
            // 
            this.btnLogin.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnLogin.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnLogin.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnLogin.StateCommon.Border.Rounding = 7;
            this.btnLogin.StateCommon.Border.Width = 3;
            this.btnLogin.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnLogin.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogin.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnLogin.TabIndex = 7;
            this.btnLogin.Values.Text = "Login";
            // 
            // kryptonLabelNote
            // 
            this.kryptonLabelNote.Location = new System.Drawing.Point(349, 51);
            this.kryptonLabelNote.Name = "kryptonLabelNote";
            this.kryptonLabelNote.Size = new System.Drawing.Size(476, 24);
            this.kryptonLabelNote.StateNormal.ShortText.Color1 = System.Drawing.Color.Red;
            this.kryptonLabelNote.StateNormal.ShortText.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.kryptonLabelNote.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabelNote.TabIndex = 8;
            this.kryptonLabelNote.Values.Text = "Note: Field Names in bold face are required fields.";
            // 
            // kryptonLabelPasswd1
            // 
            this.kryptonLabelPasswd1.Location = new System.Drawing.Point(19, 47);
            this.kryptonLabelPasswd1.Name = "kryptonLabelPasswd1";
            this.kryptonLabelPasswd1.Size = new System.Drawing.Size(139, 23);
            this.kryptonLabelPasswd1.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabelPasswd1.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.kryptonLabelPasswd1.TabIndex = 2;
            this.kryptonLabelPasswd1.Values.Text = "New Password";
            // 
            // kryptonLabelUserID
            // 
            this.kryptonLabelUserID.Location = new System.Drawing.Point(77, 11);
            this.kryptonLabelUserID.Name = "kryptonLabelUserID";
            this.kryptonLabelUserID.Size = new System.Drawing.Size(78, 23);
            this.kryptonLabelUserID.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabelUserID.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.kryptonLabelUserID.TabIndex = 0;
            this.kryptonLabelUserID.Values.Text = "User ID";
            // 
            // kryptonLabelEmail
            // 
            this.kryptonLabelEmail.Location = new System.Drawing.Point(496, 167);
            this.kryptonLabelEmail.Name = "kryptonLabelEmail";
            this.kryptonLabelEmail.Size = new System.Drawing.Size(121, 23);
            this.kryptonLabelEmail.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabelEmail.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.kryptonLabelEmail.TabIndex = 18;
            this.kryptonLabelEmail.Values.Text = "Email Address";
            // 
            // kryptonLabelPhone
            // 
            this.kryptonLabelPhone.Location = new System.Drawing.Point(19, 166);
            this.kryptonLabelPhone.Name = "kryptonLabelPhone";
            this.kryptonLabelPhone.Size = new System.Drawing.Size(140, 23);
            this.kryptonLabelPhone.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabelPhone.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.kryptonLabelPhone.TabIndex = 16;
            this.kryptonLabelPhone.Values.Text = "Phone Number";
            // 
            // ComboBoxCountry
            // 
            this.ComboBoxCountry.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.ComboBoxCountry.DropDownWidth = 121;
            this.ComboBoxCountry.Location = new System.Drawing.Point(643, 119);
            this.ComboBoxCountry.Name = "ComboBoxCountry";
            this.ComboBoxCountry.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Black;
            this.ComboBoxCountry.Size = new System.Drawing.Size(278, 32);
            this.ComboBoxCountry.Sorted = true;
            this.ComboBoxCountry.StateCommon.ComboBox.Border.Color1 = System.Drawing.Color.DarkSlateGray;
            this.ComboBoxCountry.StateCommon.ComboBox.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.ComboBoxCountry.StateCommon.ComboBox.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.ComboBoxCountry.StateCommon.ComboBox.Border.Rounding = 7;
            this.ComboBoxCountry.StateCommon.ComboBox.Border.Width = 4;
            this.ComboBoxCountry.StateCommon.ComboBox.Content.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.ComboBoxCountry.StateCommon.ComboBox.Content.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ComboBoxCountry.StateCommon.Item.Content.ShortText.Color1 = System.Drawing.Color.Black;
            this.ComboBoxCountry.StateCommon.Item.Content.ShortText.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.ComboBoxCountry.StateNormal.ComboBox.Back.Color1 = System.Drawing.Color.White;
            this.ComboBoxCountry.StateNormal.Item.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.ComboBoxCountry.StateNormal.Item.Border.Color2 = System.Drawing.Color.Navy;
            this.ComboBoxCountry.StateNormal.Item.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.ComboBoxCountry.StateNormal.Item.Border.Rounding = 4;
            this.ComboBoxCountry.StateNormal.Item.Border.Width = 3;
            this.ComboBoxCountry.StateTracking.Item.Back.Color1 = System.Drawing.Color.Orange;
            this.ComboBoxCountry.TabIndex = 15;
            this.ComboBoxCountry.Text = "-- Select a Country --";
            this.ComboBoxCountry.TextChanged += new System.EventHandler(this.OnInputBoxTextChanged);
            // 
            // kryptonLabelCountry
            // 
            this.kryptonLabelCountry.Location = new System.Drawing.Point(538, 124);
            this.kryptonLabelCountry.Name = "kryptonLabelCountry";
            this.kryptonLabelCountry.Size = new System.Drawing.Size(80, 23);
            this.kryptonLabelCountry.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabelCountry.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.kryptonLabelCountry.TabIndex = 14;
            this.kryptonLabelCountry.Values.Text = "Country";
            // 
            // kryptonLabelZIP
            // 
            this.kryptonLabelZIP.Location = new System.Drawing.Point(5, 123);
            this.kryptonLabelZIP.Name = "kryptonLabelZIP";
            this.kryptonLabelZIP.Size = new System.Drawing.Size(154, 23);
            this.kryptonLabelZIP.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabelZIP.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.kryptonLabelZIP.TabIndex = 12;
            this.kryptonLabelZIP.Values.Text = "Postal/ZIP Code";
            // 
            // kryptonLabelPassword2
            // 
            this.kryptonLabelPassword2.Location = new System.Drawing.Point(402, 47);
            this.kryptonLabelPassword2.Name = "kryptonLabelPassword2";
            this.kryptonLabelPassword2.Size = new System.Drawing.Size(213, 23);
            this.kryptonLabelPassword2.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabelPassword2.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.kryptonLabelPassword2.TabIndex = 4;
            this.kryptonLabelPassword2.Values.Text = "Confirm New Password";
            // 
            // kryptonLabelState
            // 
            this.kryptonLabelState.Location = new System.Drawing.Point(559, 89);
            this.kryptonLabelState.Name = "kryptonLabelState";
            this.kryptonLabelState.Size = new System.Drawing.Size(57, 23);
            this.kryptonLabelState.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabelState.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.kryptonLabelState.TabIndex = 10;
            this.kryptonLabelState.Values.Text = "State";
            // 
            // kryptonLabelCity
            // 
            this.kryptonLabelCity.Location = new System.Drawing.Point(113, 87);
            this.kryptonLabelCity.Name = "kryptonLabelCity";
            this.kryptonLabelCity.Size = new System.Drawing.Size(45, 23);
            this.kryptonLabelCity.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabelCity.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.kryptonLabelCity.TabIndex = 8;
            this.kryptonLabelCity.Values.Text = "City";
            // 
            // kryptonLabelCompany
            // 
            this.kryptonLabelCompany.Location = new System.Drawing.Point(490, 10);
            this.kryptonLabelCompany.Name = "kryptonLabelCompany";
            this.kryptonLabelCompany.Size = new System.Drawing.Size(135, 23);
            this.kryptonLabelCompany.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabelCompany.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.kryptonLabelCompany.TabIndex = 2;
            this.kryptonLabelCompany.Values.Text = "Company Name";
            // 
            // kryptonLabelAddress2
            // 
            this.kryptonLabelAddress2.Location = new System.Drawing.Point(542, 49);
            this.kryptonLabelAddress2.Name = "kryptonLabelAddress2";
            this.kryptonLabelAddress2.Size = new System.Drawing.Size(83, 23);
            this.kryptonLabelAddress2.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabelAddress2.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.kryptonLabelAddress2.TabIndex = 6;
            this.kryptonLabelAddress2.Values.Text = "Address2";
            // 
            // kryptonLabelAddress1
            // 
            this.kryptonLabelAddress1.Location = new System.Drawing.Point(67, 49);
            this.kryptonLabelAddress1.Name = "kryptonLabelAddress1";
            this.kryptonLabelAddress1.Size = new System.Drawing.Size(92, 23);
            this.kryptonLabelAddress1.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabelAddress1.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.kryptonLabelAddress1.TabIndex = 4;
            this.kryptonLabelAddress1.Values.Text = "Address1";
            // 
            // LabelFullName
            // 
            this.LabelFullName.Location = new System.Drawing.Point(57, 12);
            this.LabelFullName.Name = "LabelFullName";
            this.LabelFullName.Size = new System.Drawing.Size(98, 23);
            this.LabelFullName.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.LabelFullName.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelFullName.TabIndex = 0;
            this.LabelFullName.Values.Text = "Full Name";
            // 
            // createAccountandRegisteriQTask
            // 
            this.createAccountandRegisteriQTask.WorkerSupportsCancellation = true;
            this.createAccountandRegisteriQTask.DoWork += new System.ComponentModel.DoWorkEventHandler(this.createAccountandRegisteriQTask_DoWork);
            this.createAccountandRegisteriQTask.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.createAccountandRegisteriQTask_RunWorkerCompleted);
            // 
            // TextBoxFullName
            // 
            this.TextBoxFullName.Location = new System.Drawing.Point(174, 7);
            this.TextBoxFullName.MaxLength = 52;
            this.TextBoxFullName.Name = "TextBoxFullName";
            this.TextBoxFullName.Size = new System.Drawing.Size(278, 31);
            this.TextBoxFullName.StateActive.Border.Color1 = System.Drawing.Color.Black;
            this.TextBoxFullName.StateActive.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.TextBoxFullName.StateActive.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.TextBoxFullName.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.TextBoxFullName.StateCommon.Border.Rounding = 7;
            this.TextBoxFullName.StateCommon.Border.Width = 3;
            this.TextBoxFullName.StateCommon.Content.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBoxFullName.TabIndex = 1;
            this.TextBoxFullName.TextChanged += new System.EventHandler(this.OnInputBoxTextChanged);
            this.TextBoxFullName.Enter += new System.EventHandler(this.TextBox_OnFocus);
            // 
            // TextBoxCompany
            // 
            this.TextBoxCompany.Location = new System.Drawing.Point(641, 4);
            this.TextBoxCompany.MaxLength = 128;
            this.TextBoxCompany.Name = "TextBoxCompany";
            this.TextBoxCompany.Size = new System.Drawing.Size(278, 31);
            this.TextBoxCompany.StateActive.Border.Color1 = System.Drawing.Color.Black;
            this.TextBoxCompany.StateActive.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.TextBoxCompany.StateActive.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.TextBoxCompany.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.TextBoxCompany.StateCommon.Border.Rounding = 7;
            this.TextBoxCompany.StateCommon.Border.Width = 3;
            this.TextBoxCompany.StateCommon.Content.Font = new System.Drawing.Font("Courier New", 12F);
            this.TextBoxCompany.TabIndex = 3;
            this.TextBoxCompany.TextChanged += new System.EventHandler(this.OnInputBoxTextChanged);
            this.TextBoxCompany.Enter += new System.EventHandler(this.TextBox_OnFocus);
            // 
            // TextBoxAddress1
            // 
            this.TextBoxAddress1.Location = new System.Drawing.Point(175, 43);
            this.TextBoxAddress1.MaxLength = 256;
            this.TextBoxAddress1.Name = "TextBoxAddress1";
            this.TextBoxAddress1.Size = new System.Drawing.Size(278, 31);
            this.TextBoxAddress1.StateActive.Border.Color1 = System.Drawing.Color.Black;
            this.TextBoxAddress1.StateActive.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.TextBoxAddress1.StateActive.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.TextBoxAddress1.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.TextBoxAddress1.StateCommon.Border.Rounding = 7;
            this.TextBoxAddress1.StateCommon.Border.Width = 3;
            this.TextBoxAddress1.StateCommon.Content.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBoxAddress1.TabIndex = 5;
            this.TextBoxAddress1.TextChanged += new System.EventHandler(this.OnInputBoxTextChanged);
            this.TextBoxAddress1.Enter += new System.EventHandler(this.TextBox_OnFocus);
            // 
            // TextBoxAddress2
            // 
            this.TextBoxAddress2.Location = new System.Drawing.Point(641, 42);
            this.TextBoxAddress2.MaxLength = 256;
            this.TextBoxAddress2.Name = "TextBoxAddress2";
            this.TextBoxAddress2.Size = new System.Drawing.Size(278, 31);
            this.TextBoxAddress2.StateActive.Border.Color1 = System.Drawing.Color.Black;
            this.TextBoxAddress2.StateActive.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.TextBoxAddress2.StateActive.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.TextBoxAddress2.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.TextBoxAddress2.StateCommon.Border.Rounding = 7;
            this.TextBoxAddress2.StateCommon.Border.Width = 3;
            this.TextBoxAddress2.StateCommon.Content.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBoxAddress2.TabIndex = 7;
            this.TextBoxAddress2.TextChanged += new System.EventHandler(this.OnInputBoxTextChanged);
            this.TextBoxAddress2.Enter += new System.EventHandler(this.TextBox_OnFocus);
            // 
            // TextBoxCity
            // 
            this.TextBoxCity.Location = new System.Drawing.Point(174, 81);
            this.TextBoxCity.MaxLength = 256;
            this.TextBoxCity.Name = "TextBoxCity";
            this.TextBoxCity.Size = new System.Drawing.Size(278, 31);
            this.TextBoxCity.StateActive.Border.Color1 = System.Drawing.Color.Black;
            this.TextBoxCity.StateActive.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.TextBoxCity.StateActive.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.TextBoxCity.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.TextBoxCity.StateCommon.Border.Rounding = 7;
            this.TextBoxCity.StateCommon.Border.Width = 3;
            this.TextBoxCity.StateCommon.Content.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBoxCity.TabIndex = 9;
            this.TextBoxCity.TextChanged += new System.EventHandler(this.OnInputBoxTextChanged);
            this.TextBoxCity.Enter += new System.EventHandler(this.TextBox_OnFocus);
            // 
            // TextBoxState
            // 
            this.TextBoxState.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextBoxState.Location = new System.Drawing.Point(641, 79);
            this.TextBoxState.MaxLength = 256;
            this.TextBoxState.Name = "TextBoxState";
            this.TextBoxState.Size = new System.Drawing.Size(278, 31);
            this.TextBoxState.StateActive.Border.Color1 = System.Drawing.Color.Black;
            this.TextBoxState.StateActive.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.TextBoxState.StateActive.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.TextBoxState.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.TextBoxState.StateCommon.Border.Rounding = 7;
            this.TextBoxState.StateCommon.Border.Width = 3;
            this.TextBoxState.StateCommon.Content.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBoxState.TabIndex = 11;
            this.TextBoxState.TextChanged += new System.EventHandler(this.OnInputBoxTextChanged);
            this.TextBoxState.Enter += new System.EventHandler(this.TextBox_OnFocus);
            // 
            // TextBoxZIP
            // 
            this.TextBoxZIP.Location = new System.Drawing.Point(175, 120);
            this.TextBoxZIP.MaxLength = 256;
            this.TextBoxZIP.Name = "TextBoxZIP";
            this.TextBoxZIP.Size = new System.Drawing.Size(278, 31);
            this.TextBoxZIP.StateActive.Border.Color1 = System.Drawing.Color.Black;
            this.TextBoxZIP.StateActive.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.TextBoxZIP.StateActive.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.TextBoxZIP.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.TextBoxZIP.StateCommon.Border.Rounding = 7;
            this.TextBoxZIP.StateCommon.Border.Width = 3;
            this.TextBoxZIP.StateCommon.Content.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBoxZIP.TabIndex = 13;
            this.TextBoxZIP.TextChanged += new System.EventHandler(this.OnInputBoxTextChanged);
            this.TextBoxZIP.Enter += new System.EventHandler(this.TextBox_OnFocus);
            // 
            // TextBoxEmail
            // 
            this.TextBoxEmail.Location = new System.Drawing.Point(642, 158);
            this.TextBoxEmail.MaxLength = 128;
            this.TextBoxEmail.Name = "TextBoxEmail";
            this.TextBoxEmail.Size = new System.Drawing.Size(278, 31);
            this.TextBoxEmail.StateActive.Border.Color1 = System.Drawing.Color.Black;
            this.TextBoxEmail.StateActive.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.TextBoxEmail.StateActive.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.TextBoxEmail.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.TextBoxEmail.StateCommon.Border.Rounding = 7;
            this.TextBoxEmail.StateCommon.Border.Width = 3;
            this.TextBoxEmail.StateCommon.Content.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBoxEmail.TabIndex = 19;
            this.TextBoxEmail.TextChanged += new System.EventHandler(this.OnInputBoxTextChanged);
            this.TextBoxEmail.Enter += new System.EventHandler(this.TextBox_OnFocus);
            // 
            // TextBoxPhone
            // 
            this.TextBoxPhone.Location = new System.Drawing.Point(176, 160);
            this.TextBoxPhone.MaxLength = 52;
            this.TextBoxPhone.Name = "TextBoxPhone";
            this.TextBoxPhone.Size = new System.Drawing.Size(278, 31);
            this.TextBoxPhone.StateActive.Border.Color1 = System.Drawing.Color.Black;
            this.TextBoxPhone.StateActive.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.TextBoxPhone.StateActive.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.TextBoxPhone.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.TextBoxPhone.StateCommon.Border.Rounding = 7;
            this.TextBoxPhone.StateCommon.Border.Width = 3;
            this.TextBoxPhone.StateCommon.Content.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBoxPhone.TabIndex = 17;
            this.TextBoxPhone.TextChanged += new System.EventHandler(this.OnInputBoxTextChanged);
            this.TextBoxPhone.Enter += new System.EventHandler(this.TextBox_OnFocus);
            // 
            // TextBoxUserID
            // 
            this.TextBoxUserID.Location = new System.Drawing.Point(172, 5);
            this.TextBoxUserID.MaxLength = 52;
            this.TextBoxUserID.Name = "TextBoxUserID";
            this.TextBoxUserID.Size = new System.Drawing.Size(216, 31);
            this.TextBoxUserID.StateActive.Border.Color1 = System.Drawing.Color.Black;
            this.TextBoxUserID.StateActive.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.TextBoxUserID.StateActive.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.TextBoxUserID.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.TextBoxUserID.StateCommon.Border.Rounding = 7;
            this.TextBoxUserID.StateCommon.Border.Width = 3;
            this.TextBoxUserID.StateCommon.Content.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBoxUserID.TabIndex = 1;
            this.TextBoxUserID.TextChanged += new System.EventHandler(this.OnInputBoxTextChanged);
            // 
            // TextBoxNewPassword2
            // 
            this.TextBoxNewPassword2.Location = new System.Drawing.Point(638, 42);
            this.TextBoxNewPassword2.MaxLength = 52;
            this.TextBoxNewPassword2.Name = "TextBoxNewPassword2";
            this.TextBoxNewPassword2.PasswordChar = '*';
            this.TextBoxNewPassword2.Size = new System.Drawing.Size(207, 31);
            this.TextBoxNewPassword2.StateActive.Border.Color1 = System.Drawing.Color.Black;
            this.TextBoxNewPassword2.StateActive.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.TextBoxNewPassword2.StateActive.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.TextBoxNewPassword2.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.TextBoxNewPassword2.StateCommon.Border.Rounding = 7;
            this.TextBoxNewPassword2.StateCommon.Border.Width = 3;
            this.TextBoxNewPassword2.StateCommon.Content.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBoxNewPassword2.TabIndex = 5;
            this.TextBoxNewPassword2.TextChanged += new System.EventHandler(this.OnInputBoxTextChanged);
            this.TextBoxNewPassword2.Enter += new System.EventHandler(this.TextBox_OnFocus);
            // 
            // TextBoxNewPassword1
            // 
            this.TextBoxNewPassword1.Location = new System.Drawing.Point(172, 43);
            this.TextBoxNewPassword1.MaxLength = 52;
            this.TextBoxNewPassword1.Name = "TextBoxNewPassword1";
            this.TextBoxNewPassword1.PasswordChar = '*';
            this.TextBoxNewPassword1.Size = new System.Drawing.Size(216, 31);
            this.TextBoxNewPassword1.StateActive.Border.Color1 = System.Drawing.Color.Black;
            this.TextBoxNewPassword1.StateActive.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.TextBoxNewPassword1.StateActive.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.TextBoxNewPassword1.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.TextBoxNewPassword1.StateCommon.Border.Rounding = 7;
            this.TextBoxNewPassword1.StateCommon.Border.Width = 3;
            this.TextBoxNewPassword1.StateCommon.Content.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBoxNewPassword1.TabIndex = 3;
            this.TextBoxNewPassword1.TextChanged += new System.EventHandler(this.OnInputBoxTextChanged);
            this.TextBoxNewPassword1.Enter += new System.EventHandler(this.TextBox_OnFocus);
            // 
            // ErrorLabel
            // 
            this.ErrorLabel.Location = new System.Drawing.Point(54, 517);
            this.ErrorLabel.Name = "ErrorLabel";
            this.ErrorLabel.Size = new System.Drawing.Size(6, 2);
            this.ErrorLabel.StateNormal.ShortText.Color1 = System.Drawing.Color.Red;
            this.ErrorLabel.StateNormal.ShortText.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.ErrorLabel.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ErrorLabel.TabIndex = 112;
            this.ErrorLabel.Values.Text = "";
            this.ErrorLabel.Visible = false;
            // 
            // kryptonGroupBox1
            // 
            this.kryptonGroupBox1.CaptionOverlap = 0D;
            this.kryptonGroupBox1.Location = new System.Drawing.Point(116, 77);
            this.kryptonGroupBox1.Name = "kryptonGroupBox1";
            this.kryptonGroupBox1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // kryptonGroupBox1.Panel
            // 
            this.kryptonGroupBox1.Panel.AutoScroll = true;
            this.kryptonGroupBox1.Panel.Controls.Add(this.TextBoxUserID);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonLabelUserID);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonLabelPasswd1);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonLabelPassword2);
            this.kryptonGroupBox1.Panel.Controls.Add(this.TextBoxNewPassword2);
            this.kryptonGroupBox1.Panel.Controls.Add(this.TextBoxNewPassword1);
            this.kryptonGroupBox1.Size = new System.Drawing.Size(944, 103);
            this.kryptonGroupBox1.TabIndex = 1;
            this.kryptonGroupBox1.Values.Description = "Login information will be used for authentication in future";
            this.kryptonGroupBox1.Values.Heading = "Login Information";
            // 
            // kryptonGroupBox2
            // 
            this.kryptonGroupBox2.CaptionOverlap = 0.1D;
            this.kryptonGroupBox2.Location = new System.Drawing.Point(116, 256);
            this.kryptonGroupBox2.Name = "kryptonGroupBox2";
            this.kryptonGroupBox2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // kryptonGroupBox2.Panel
            // 
            this.kryptonGroupBox2.Panel.AutoScroll = true;
            this.kryptonGroupBox2.Panel.Controls.Add(this.LabelFullName);
            this.kryptonGroupBox2.Panel.Controls.Add(this.kryptonLabelState);
            this.kryptonGroupBox2.Panel.Controls.Add(this.kryptonLabelPhone);
            this.kryptonGroupBox2.Panel.Controls.Add(this.kryptonLabelZIP);
            this.kryptonGroupBox2.Panel.Controls.Add(this.kryptonLabelCity);
            this.kryptonGroupBox2.Panel.Controls.Add(this.kryptonLabelCountry);
            this.kryptonGroupBox2.Panel.Controls.Add(this.kryptonLabelAddress1);
            this.kryptonGroupBox2.Panel.Controls.Add(this.kryptonLabelCompany);
            this.kryptonGroupBox2.Panel.Controls.Add(this.kryptonLabelEmail);
            this.kryptonGroupBox2.Panel.Controls.Add(this.TextBoxCity);
            this.kryptonGroupBox2.Panel.Controls.Add(this.TextBoxEmail);
            this.kryptonGroupBox2.Panel.Controls.Add(this.ComboBoxCountry);
            this.kryptonGroupBox2.Panel.Controls.Add(this.TextBoxAddress2);
            this.kryptonGroupBox2.Panel.Controls.Add(this.TextBoxPhone);
            this.kryptonGroupBox2.Panel.Controls.Add(this.TextBoxAddress1);
            this.kryptonGroupBox2.Panel.Controls.Add(this.kryptonLabelAddress2);
            this.kryptonGroupBox2.Panel.Controls.Add(this.TextBoxCompany);
            this.kryptonGroupBox2.Panel.Controls.Add(this.TextBoxState);
            this.kryptonGroupBox2.Panel.Controls.Add(this.TextBoxFullName);
            this.kryptonGroupBox2.Panel.Controls.Add(this.TextBoxZIP);
            this.kryptonGroupBox2.Size = new System.Drawing.Size(944, 222);
            this.kryptonGroupBox2.TabIndex = 2;
            this.kryptonGroupBox2.Values.Heading = "Personal Information";
            // 
            // CreateUserAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Heading = "Create User Account and Register iQ Device";
            this.Name = "CreateUserAccount";
            this.Size = new System.Drawing.Size(1377, 629);
            this.Enter += new System.EventHandler(this.CreateUserAccount_Enter);
            this.Resize += new System.EventHandler(this.CreateUserAccount_Resize);
            this.BaseCompanionGroup.Panel.ResumeLayout(false);
            this.BaseCompanionGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BaseCompanionGroup)).EndInit();
            this.BaseCompanionGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ComboBoxCountry)).EndInit();
            this.kryptonGroupBox1.Panel.ResumeLayout(false);
            this.kryptonGroupBox1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).EndInit();
            this.kryptonGroupBox1.ResumeLayout(false);
            this.kryptonGroupBox2.Panel.ResumeLayout(false);
            this.kryptonGroupBox2.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox2)).EndInit();
            this.kryptonGroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelNote;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelPasswd1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelUserID;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelEmail;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelPhone;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelCountry;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelZIP;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelPassword2;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox ComboBoxCountry;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelState;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelCity;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelCompany;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelAddress2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelAddress1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel LabelFullName;
        private System.ComponentModel.BackgroundWorker createAccountandRegisteriQTask;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TextBoxFullName;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TextBoxCompany;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TextBoxAddress1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TextBoxNewPassword1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TextBoxUserID;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TextBoxZIP;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TextBoxCity;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TextBoxAddress2;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TextBoxNewPassword2;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TextBoxState;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TextBoxEmail;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TextBoxPhone;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel ErrorLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox kryptonGroupBox2;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox kryptonGroupBox1;
    }
}
