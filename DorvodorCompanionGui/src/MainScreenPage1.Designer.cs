namespace Dorvodor.Companion.Gui 
{
    partial class MainScreenPage1
    {
        private System.ComponentModel.IContainer components;
        private System.ComponentModel.BackgroundWorker taskCheckUpdate;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.taskCheckUpdate = new System.ComponentModel.BackgroundWorker();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.btnNextPage = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnInstallTrialSoftware = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnDownloadFreeUpdates = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnSetDateTime = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnViewSystemDetails = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnRegisterSoftware = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.LabelSoftwareUpToDate = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.toolTipbtnRegister = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipbtnFreeUpdates = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipbtnTrialSoftware = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipSystemDetails = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipSetDateTime = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipNextPage = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.BaseCompanionGroup)).BeginInit();
            this.BaseCompanionGroup.Panel.SuspendLayout();
            this.BaseCompanionGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BaseCompanionGroup.Panel
            // 
            this.BaseCompanionGroup.Panel.Controls.Add(this.kryptonPanel1);
            this.BaseCompanionGroup.Panel.Controls.Add(this.LabelSoftwareUpToDate);
            this.BaseCompanionGroup.Size = new System.Drawing.Size(1363, 789);
            this.BaseCompanionGroup.StateNormal.Back.Color1 = System.Drawing.Color.White;
            this.BaseCompanionGroup.StateNormal.Back.Color2 = System.Drawing.Color.White;
            this.BaseCompanionGroup.StateNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.BaseCompanionGroup.StateNormal.Border.Rounding = 7;
            this.BaseCompanionGroup.StateNormal.Border.Width = 3;
            this.BaseControlHeader.Size = new System.Drawing.Size(1353, 35);
            this.BaseControlHeader.StateNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.BaseControlHeader.StateNormal.Border.Rounding = 7;
            this.BaseControlHeader.StateNormal.Border.Width = 1;
            this.BaseControlHeader.Values.Description = "Page 1 of 2";
            this.BaseControlHeader.Values.Heading = "Click on the button for the task you want to perform";
            this.BaseControlHeader.Values.Image = null;
            this.BaseControlHeader.Visible = false;
            this.btnNo.Location = new System.Drawing.Point(698, 471);
            this.btnNo.Size = new System.Drawing.Size(238, 49);
            this.btnNo.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnNo.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnNo.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnNo.StateCommon.Border.Rounding = 7;
            this.btnNo.StateCommon.Border.Width = 3;
            this.btnNo.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnNo.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNo.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnNo.Values.Text = "No";
            this.btnYes.Location = new System.Drawing.Point(458, 471);
            this.btnYes.Size = new System.Drawing.Size(249, 49);
            this.btnYes.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnYes.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnYes.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnYes.StateCommon.Border.Rounding = 7;
            this.btnYes.StateCommon.Border.Width = 3;
            this.btnYes.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnYes.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnYes.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnYes.Values.Text = "Yes";
            this.btnCancel.Location = new System.Drawing.Point(931, 471);
            this.btnCancel.Size = new System.Drawing.Size(241, 49);
            this.btnCancel.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnCancel.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnCancel.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnCancel.StateCommon.Border.Rounding = 7;
            this.btnCancel.StateCommon.Border.Width = 3;
            this.btnCancel.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnCancel.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnCancel.Values.Text = "Cancel";
            this.btnCreateUserAccount.Location = new System.Drawing.Point(220, 471);
            this.btnCreateUserAccount.Size = new System.Drawing.Size(242, 49);
            this.btnCreateUserAccount.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnCreateUserAccount.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnCreateUserAccount.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnCreateUserAccount.StateCommon.Border.Rounding = 7;
            this.btnCreateUserAccount.StateCommon.Border.Width = 3;
            this.btnCreateUserAccount.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnCreateUserAccount.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreateUserAccount.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnCreateUserAccount.Values.Text = "Create my User Account";
            this.btnLogin.Location = new System.Drawing.Point(21, 471);
            this.btnLogin.Size = new System.Drawing.Size(197, 49);
            this.btnLogin.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnLogin.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnLogin.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnLogin.StateCommon.Border.Rounding = 7;
            this.btnLogin.StateCommon.Border.Width = 3;
            this.btnLogin.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnLogin.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogin.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnLogin.Values.Text = "Login";
            // 
            // taskCheckUpdate
            // 
            this.taskCheckUpdate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.taskCheckUpdate_DoWork);
            this.taskCheckUpdate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.taskCheckUpdate_RunWorkerCompleted);
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.btnNextPage);
            this.kryptonPanel1.Controls.Add(this.btnInstallTrialSoftware);
            this.kryptonPanel1.Controls.Add(this.btnDownloadFreeUpdates);
            this.kryptonPanel1.Controls.Add(this.btnSetDateTime);
            this.kryptonPanel1.Controls.Add(this.btnViewSystemDetails);
            this.kryptonPanel1.Controls.Add(this.btnRegisterSoftware);
            this.kryptonPanel1.Location = new System.Drawing.Point(3, 41);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonPanel1.Size = new System.Drawing.Size(1078, 360);
            this.kryptonPanel1.TabIndex = 66;
            this.kryptonPanel1.Visible = false;
            // 
            // btnNextPage
            // 
            this.btnNextPage.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.NavigatorStack;
            this.btnNextPage.Location = new System.Drawing.Point(685, 236);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
            this.btnNextPage.Size = new System.Drawing.Size(248, 156);
            this.btnNextPage.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnNextPage.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnNextPage.StateCommon.Back.Image = global::Dorvodor.Companion.Gui.Properties.Resources.next110;
            this.btnNextPage.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Centered;
            this.btnNextPage.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnNextPage.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnNextPage.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnNextPage.StateCommon.Border.Rounding = 7;
            this.btnNextPage.StateCommon.Border.Width = 3;
            this.btnNextPage.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.btnNextPage.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.btnNextPage.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnNextPage.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnNextPage.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnNextPage.TabIndex = 72;
            this.btnNextPage.Values.Text = "Next Page ..";
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // btnInstallTrialSoftware
            // 
            this.btnInstallTrialSoftware.Location = new System.Drawing.Point(736, -37);
            this.btnInstallTrialSoftware.Name = "btnInstallTrialSoftware";
            this.btnInstallTrialSoftware.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
            this.btnInstallTrialSoftware.Size = new System.Drawing.Size(248, 156);
            this.btnInstallTrialSoftware.StateCommon.Back.Image = global::Dorvodor.Companion.Gui.Properties.Resources.instaltrial110;
            this.btnInstallTrialSoftware.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Centered;
            this.btnInstallTrialSoftware.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnInstallTrialSoftware.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnInstallTrialSoftware.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnInstallTrialSoftware.StateCommon.Border.Rounding = 7;
            this.btnInstallTrialSoftware.StateCommon.Border.Width = 3;
            this.btnInstallTrialSoftware.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.btnInstallTrialSoftware.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.btnInstallTrialSoftware.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnInstallTrialSoftware.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnInstallTrialSoftware.TabIndex = 69;
            this.btnInstallTrialSoftware.Values.Text = "Install Trial Software";
            this.btnInstallTrialSoftware.Click += new System.EventHandler(this.btnInstallTrialSoftware_Click);
            // 
            // btnDownloadFreeUpdates
            // 
            this.btnDownloadFreeUpdates.Location = new System.Drawing.Point(389, -37);
            this.btnDownloadFreeUpdates.Name = "btnDownloadFreeUpdates";
            this.btnDownloadFreeUpdates.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
            this.btnDownloadFreeUpdates.Size = new System.Drawing.Size(248, 156);
            this.btnDownloadFreeUpdates.StateCommon.Back.Image = global::Dorvodor.Companion.Gui.Properties.Resources.free110;
            this.btnDownloadFreeUpdates.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Centered;
            this.btnDownloadFreeUpdates.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnDownloadFreeUpdates.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnDownloadFreeUpdates.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnDownloadFreeUpdates.StateCommon.Border.Rounding = 7;
            this.btnDownloadFreeUpdates.StateCommon.Border.Width = 3;
            this.btnDownloadFreeUpdates.StateCommon.Content.LongText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDownloadFreeUpdates.StateCommon.Content.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnDownloadFreeUpdates.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.btnDownloadFreeUpdates.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.btnDownloadFreeUpdates.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnDownloadFreeUpdates.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnDownloadFreeUpdates.TabIndex = 68;
            this.btnDownloadFreeUpdates.Values.Text = "Download Free Updates";
            this.btnDownloadFreeUpdates.Click += new System.EventHandler(this.btnDownloadFreeUpdates_Click);
            // 
            // btnSetDateTime
            // 
            this.btnSetDateTime.Location = new System.Drawing.Point(392, 236);
            this.btnSetDateTime.Name = "btnSetDateTime";
            this.btnSetDateTime.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
            this.btnSetDateTime.Size = new System.Drawing.Size(248, 156);
            this.btnSetDateTime.StateCommon.Back.Image = global::Dorvodor.Companion.Gui.Properties.Resources.time110;
            this.btnSetDateTime.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Centered;
            this.btnSetDateTime.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnSetDateTime.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnSetDateTime.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnSetDateTime.StateCommon.Border.Rounding = 7;
            this.btnSetDateTime.StateCommon.Border.Width = 3;
            this.btnSetDateTime.StateCommon.Content.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnSetDateTime.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.btnSetDateTime.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.btnSetDateTime.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnSetDateTime.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnSetDateTime.StateTracking.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Centered;
            this.btnSetDateTime.TabIndex = 71;
            this.btnSetDateTime.Values.Text = "Set Date/Time";
            this.btnSetDateTime.Click += new System.EventHandler(this.btnSetDateTime_Click);
            // 
            // btnViewSystemDetails
            // 
            this.btnViewSystemDetails.Location = new System.Drawing.Point(98, 236);
            this.btnViewSystemDetails.Name = "btnViewSystemDetails";
            this.btnViewSystemDetails.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
            this.btnViewSystemDetails.Size = new System.Drawing.Size(248, 156);
            this.btnViewSystemDetails.StateCommon.Back.Image = global::Dorvodor.Companion.Gui.Properties.Resources.viewsystems110;
            this.btnViewSystemDetails.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Centered;
            this.btnViewSystemDetails.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnViewSystemDetails.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnViewSystemDetails.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnViewSystemDetails.StateCommon.Border.Rounding = 7;
            this.btnViewSystemDetails.StateCommon.Border.Width = 3;
            this.btnViewSystemDetails.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.btnViewSystemDetails.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.btnViewSystemDetails.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnViewSystemDetails.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnViewSystemDetails.TabIndex = 70;
            this.btnViewSystemDetails.Values.Text = "View System Details";
            this.btnViewSystemDetails.Click += new System.EventHandler(this.btnViewSystemDetails_Click);
            // 
            // btnRegisterSoftware
            // 
            this.btnRegisterSoftware.Location = new System.Drawing.Point(95, -3);
            this.btnRegisterSoftware.Name = "btnRegisterSoftware";
            this.btnRegisterSoftware.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
            this.btnRegisterSoftware.Size = new System.Drawing.Size(248, 156);
            this.btnRegisterSoftware.StateCommon.Back.Image = global::Dorvodor.Companion.Gui.Properties.Resources.register110;
            this.btnRegisterSoftware.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Centered;
            this.btnRegisterSoftware.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnRegisterSoftware.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnRegisterSoftware.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnRegisterSoftware.StateCommon.Border.Rounding = 7;
            this.btnRegisterSoftware.StateCommon.Border.Width = 3;
            this.btnRegisterSoftware.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.btnRegisterSoftware.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.btnRegisterSoftware.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnRegisterSoftware.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnRegisterSoftware.StateNormal.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.btnRegisterSoftware.StateNormal.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnRegisterSoftware.TabIndex = 73;
            this.btnRegisterSoftware.Values.Text = "Register Additional\r\nSoftware";
            this.btnRegisterSoftware.Click += new System.EventHandler(this.btnRegisterSoftware_Click);
            // 
            // LabelSoftwareUpToDate
            // 
            this.LabelSoftwareUpToDate.Location = new System.Drawing.Point(21, 407);
            this.LabelSoftwareUpToDate.Name = "LabelSoftwareUpToDate";
            this.LabelSoftwareUpToDate.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.LabelSoftwareUpToDate.Size = new System.Drawing.Size(561, 26);
            this.LabelSoftwareUpToDate.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.LabelSoftwareUpToDate.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelSoftwareUpToDate.TabIndex = 87;
            this.LabelSoftwareUpToDate.Values.Text = "All the application software on your iQ device is up to date.";
            this.LabelSoftwareUpToDate.Visible = false;
            // 
            // toolTipbtnRegister
            // 
            this.toolTipbtnRegister.AutomaticDelay = 200;
            this.toolTipbtnRegister.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // toolTipbtnFreeUpdates
            // 
            this.toolTipbtnFreeUpdates.AutomaticDelay = 200;
            this.toolTipbtnFreeUpdates.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // toolTipbtnTrialSoftware
            // 
            this.toolTipbtnTrialSoftware.AutomaticDelay = 200;
            this.toolTipbtnTrialSoftware.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // toolTipSystemDetails
            // 
            this.toolTipSystemDetails.AutomaticDelay = 200;
            this.toolTipSystemDetails.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // toolTipSetDateTime
            // 
            this.toolTipSetDateTime.AutomaticDelay = 200;
            this.toolTipSetDateTime.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // toolTipNextPage
            // 
            this.toolTipNextPage.AutomaticDelay = 200;
            this.toolTipNextPage.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // MainScreenPage1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Heading = "Click on the button for the task you want to perform";
            this.Name = "MainScreenPage1";
            this.Size = new System.Drawing.Size(1363, 789);
            this.Resize += new System.EventHandler(this.MainScreenPage1_Resize);
            this.BaseCompanionGroup.Panel.ResumeLayout(false);
            this.BaseCompanionGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BaseCompanionGroup)).EndInit();
            this.BaseCompanionGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel LabelSoftwareUpToDate;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnNextPage;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnInstallTrialSoftware;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnDownloadFreeUpdates;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnSetDateTime;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnViewSystemDetails;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnRegisterSoftware;
        private System.Windows.Forms.ToolTip toolTipbtnRegister;
        private System.Windows.Forms.ToolTip toolTipbtnFreeUpdates;
        private System.Windows.Forms.ToolTip toolTipbtnTrialSoftware;
        private System.Windows.Forms.ToolTip toolTipSystemDetails;
        private System.Windows.Forms.ToolTip toolTipSetDateTime;
        private System.Windows.Forms.ToolTip toolTipNextPage;
    }
}
