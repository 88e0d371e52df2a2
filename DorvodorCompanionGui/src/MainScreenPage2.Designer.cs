namespace Dorvodor.Companion.Gui
{
    partial class MainScreenPage2
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainScreenPage2));
            this.btnPreviousPage = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnRegisteriQ = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnOwnerInfo = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnUserAccount = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnUninstall = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnTransferReports = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.getUserInfoTask = new System.ComponentModel.BackgroundWorker();
            this.toolTipbtnUninstall = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipbtnTransferReports = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipbtnManageUser = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipSetOwner = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipbtnRegisterIQ = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipPreviousPage = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.BaseCompanionGroup)).BeginInit();
            this.BaseCompanionGroup.Panel.SuspendLayout();
            this.BaseCompanionGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // BaseCompanionGroup
            // 
            // 
            // BaseCompanionGroup.Panel
            // 
            this.BaseCompanionGroup.Panel.Controls.Add(this.btnPreviousPage);
            this.BaseCompanionGroup.Panel.Controls.Add(this.btnRegisteriQ);
            this.BaseCompanionGroup.Panel.Controls.Add(this.btnOwnerInfo);

            this.BaseCompanionGroup.Panel.Controls.Add(this.btnTransferReports);
            this.BaseCompanionGroup.Panel.Controls.Add(this.btnUserAccount);
            this.BaseCompanionGroup.Panel.Controls.Add(this.btnUninstall);
            this.BaseCompanionGroup.Size = new System.Drawing.Size(1458, 789);
            this.BaseCompanionGroup.StateNormal.Back.Color1 = System.Drawing.Color.White;
            this.BaseCompanionGroup.StateNormal.Back.Color2 = System.Drawing.Color.White;
            this.BaseCompanionGroup.StateNormal.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.BaseCompanionGroup.StateNormal.Border.Rounding = 7;
            this.BaseCompanionGroup.StateNormal.Border.Width = 3;
            // 
            // BaseControlHeader
            // 

            this.BaseControlHeader.Size = new System.Drawing.Size(1448, 35);
            this.BaseControlHeader.StateNormal.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.BaseControlHeader.StateNormal.Border.Rounding = 7;
            this.BaseControlHeader.StateNormal.Border.Width = 1;
            this.BaseControlHeader.Values.Description = "Page 2 of 2";
            this.BaseControlHeader.Values.Heading = "Click on the button for the task you want to perform";
            this.BaseControlHeader.Visible = false;
            // 
            // btnNo
            // 
            this.btnNo.Location = new System.Drawing.Point(698, 444);
            this.btnNo.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnNo.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnNo.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnNo.StateCommon.Border.Rounding = 7;
            this.btnNo.StateCommon.Border.Width = 3;
            this.btnNo.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnNo.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNo.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnNo.Values.Text = "No";
            // 
            // btnYes
            // 
            this.btnYes.Location = new System.Drawing.Point(458, 444);
            this.btnYes.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnYes.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnYes.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnYes.StateCommon.Border.Rounding = 7;
            this.btnYes.StateCommon.Border.Width = 3;
            this.btnYes.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnYes.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnYes.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnYes.Values.Text = "Yes";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(931, 444);
            this.btnCancel.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnCancel.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnCancel.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnCancel.StateCommon.Border.Rounding = 7;
            this.btnCancel.StateCommon.Border.Width = 3;
            this.btnCancel.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnCancel.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnCancel.Values.Text = "Cancel";
            // 
            // btnCreateUserAccount
            // 
            this.btnCreateUserAccount.Location = new System.Drawing.Point(220, 444);
            this.btnCreateUserAccount.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnCreateUserAccount.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnCreateUserAccount.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnCreateUserAccount.StateCommon.Border.Rounding = 7;
            this.btnCreateUserAccount.StateCommon.Border.Width = 3;
            this.btnCreateUserAccount.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnCreateUserAccount.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreateUserAccount.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnCreateUserAccount.Values.Text = "Create my User Account";
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(21, 444);
            this.btnLogin.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnLogin.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnLogin.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnLogin.StateCommon.Border.Rounding = 7;
            this.btnLogin.StateCommon.Border.Width = 3;
            this.btnLogin.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnLogin.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogin.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnLogin.Values.Text = "Login";
            // 
            // btnPreviousPage
            // 
            this.btnPreviousPage.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.AlternateCanvas;
            this.btnPreviousPage.Location = new System.Drawing.Point(623, 291);
            this.btnPreviousPage.Name = "btnPreviousPage";
            this.btnPreviousPage.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnPreviousPage.Size = new System.Drawing.Size(244, 156);
            this.btnPreviousPage.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnPreviousPage.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnPreviousPage.StateCommon.Back.Image = ((System.Drawing.Image)(resources.GetObject("btnPreviousPage.StateCommon.Back.Image")));
            this.btnPreviousPage.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Stretch;
            this.btnPreviousPage.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnPreviousPage.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnPreviousPage.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnPreviousPage.StateCommon.Border.Rounding = 7;
            this.btnPreviousPage.StateCommon.Border.Width = 3;
            this.btnPreviousPage.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.btnPreviousPage.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", (float)(12), System.Drawing.FontStyle.Bold);
            this.btnPreviousPage.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnPreviousPage.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnPreviousPage.TabIndex = 56;
            this.btnPreviousPage.Values.Text = "Previous Page ..";
            this.btnPreviousPage.Click += new System.EventHandler(this.btnPreviousPage_Click);
           
            // 
            // btnRegisteriQ
            // 
            this.btnRegisteriQ.Enabled = false;
            this.btnRegisteriQ.Location = new System.Drawing.Point(330, 291);
            this.btnRegisteriQ.Name = "btnRegisteriQ";
            this.btnRegisteriQ.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnRegisteriQ.Size = new System.Drawing.Size(244, 156);
            this.btnRegisteriQ.StateCommon.Back.Image = ((System.Drawing.Image)(resources.GetObject("btnRegisteriQ.StateCommon.Back.Image")));
            this.btnRegisteriQ.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Stretch;
            this.btnRegisteriQ.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnRegisteriQ.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnRegisteriQ.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnRegisteriQ.StateCommon.Border.Rounding = 7;
            this.btnRegisteriQ.StateCommon.Border.Width = 3;
            this.btnRegisteriQ.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.btnRegisteriQ.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", (float)(12), ((System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRegisteriQ.StateCommon.Content.ShortText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.btnRegisteriQ.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnRegisteriQ.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnRegisteriQ.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnRegisteriQ.TabIndex = 55;
            this.btnRegisteriQ.Values.Text = "Register your iQ Device";
            this.btnRegisteriQ.Click += new System.EventHandler(this.btnRegisteriQ_Click);
            // 
            // btnOwnerInfo
            // 
            this.btnOwnerInfo.Enabled = false;
            this.btnOwnerInfo.Location = new System.Drawing.Point(36, 291);
            this.btnOwnerInfo.Name = "btnOwnerInfo";
            this.btnOwnerInfo.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnOwnerInfo.Size = new System.Drawing.Size(244, 156);
            this.btnOwnerInfo.StateCommon.Back.Image = ((System.Drawing.Image)(resources.GetObject("btnOwnerInfo.StateCommon.Back.Image")));
            this.btnOwnerInfo.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Stretch;
            this.btnOwnerInfo.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnOwnerInfo.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnOwnerInfo.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnOwnerInfo.StateCommon.Border.Rounding = 7;
            this.btnOwnerInfo.StateCommon.Border.Width = 3;
            this.btnOwnerInfo.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.btnOwnerInfo.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", (float)(12), System.Drawing.FontStyle.Bold);
            this.btnOwnerInfo.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnOwnerInfo.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnOwnerInfo.TabIndex = 54;
            this.btnOwnerInfo.Values.Text = "Set Owner Information";
            this.btnOwnerInfo.Click += new System.EventHandler(this.btnOwnerInfo_Click);
            // 
            // btnUserAccount
            // 
            this.btnUserAccount.Enabled = false;
            this.btnUserAccount.Location = new System.Drawing.Point(710, 80);
            this.btnUserAccount.Name = "btnUserAccount";
            this.btnUserAccount.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnUserAccount.Size = new System.Drawing.Size(244, 156);
            this.btnUserAccount.StateCommon.Back.Image = ((System.Drawing.Image)(resources.GetObject("btnUserAccount.StateCommon.Back.Image")));
            this.btnUserAccount.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Stretch;
            this.btnUserAccount.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnUserAccount.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnUserAccount.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnUserAccount.StateCommon.Border.Rounding = 7;
            this.btnUserAccount.StateCommon.Border.Width = 3;
            this.btnUserAccount.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.btnUserAccount.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", (float)(12), System.Drawing.FontStyle.Bold);
            this.btnUserAccount.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnUserAccount.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnUserAccount.TabIndex = 53;
            this.btnUserAccount.Values.Text = "Manage User Account";
            this.btnUserAccount.Click += new System.EventHandler(this.btnUserAccount_Click);
            // 
            // btnUninstall
            // 
            this.btnUninstall.Enabled = false;
            this.btnUninstall.Location = new System.Drawing.Point(358, 80);
            this.btnUninstall.Name = "btnUninstall";
            this.btnUninstall.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnUninstall.Size = new System.Drawing.Size(244, 156);
            this.btnUninstall.StateCommon.Back.Image = ((System.Drawing.Image)(resources.GetObject("btnUninstall.StateCommon.Back.Image")));
            this.btnUninstall.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Stretch;
            this.btnUninstall.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnUninstall.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnUninstall.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnUninstall.StateCommon.Border.Rounding = 7;
            this.btnUninstall.StateCommon.Border.Width = 3;
            this.btnUninstall.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.btnUninstall.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", (float)(12), System.Drawing.FontStyle.Bold);
            this.btnUninstall.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnUninstall.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnUninstall.TabIndex = 52;
            this.btnUninstall.Values.Text = "Uninstall Applications";
            this.btnUninstall.Click += new System.EventHandler(this.btnUninstall_Click);
            // 
            // btnTransferReports
            // 
            this.btnTransferReports.Enabled = false;
            this.btnTransferReports.Location = new System.Drawing.Point(36, 80);
            this.btnTransferReports.Name = "btnTransferReports";
            this.btnTransferReports.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnTransferReports.Size = new System.Drawing.Size(244, 156);
            this.btnTransferReports.StateCommon.Back.Image = ((System.Drawing.Image)(resources.GetObject("btnTransferReports.StateCommon.Back.Image")));
            this.btnTransferReports.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Stretch;
            this.btnTransferReports.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnTransferReports.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnTransferReports.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnTransferReports.StateCommon.Border.Rounding = 7;
            this.btnTransferReports.StateCommon.Border.Width = 3;
            this.btnTransferReports.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.btnTransferReports.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", (float)(12), System.Drawing.FontStyle.Bold);
            this.btnTransferReports.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnTransferReports.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnTransferReports.TabIndex = 51;
            this.btnTransferReports.Values.Text = "Transfer Reports";
            this.btnTransferReports.Click += new System.EventHandler(this.btnTransferReports_Click);
            // 
            // toolTipbtnUninstall 
            // 
            this.toolTipbtnUninstall.AutomaticDelay = 200;
            this.toolTipbtnUninstall.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // toolTipbtnTransferReports
            // 
            this.toolTipbtnTransferReports.AutomaticDelay = 200;
            this.toolTipbtnTransferReports.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // toolTipbtnManageUser
            // 
            this.toolTipbtnManageUser.AutomaticDelay = 200;
            this.toolTipbtnManageUser.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // toolTipSetOwner
            // 
            this.toolTipSetOwner.AutomaticDelay = 200;
            this.toolTipSetOwner.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // toolTipbtnRegisterIQ
            // 
            this.toolTipbtnRegisterIQ.AutomaticDelay = 200;
            this.toolTipbtnRegisterIQ.ShowAlways = true;
            this.toolTipbtnRegisterIQ.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // toolTipPreviousPage
            // 
            this.toolTipPreviousPage.AutomaticDelay = 200;
            this.toolTipPreviousPage.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // MainScreenPage2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Heading = "Click on the button for the task you want to perform";
            this.Name = "MainScreenPage2";
            this.Size = new System.Drawing.Size(1458, 789);
            this.Resize += new System.EventHandler(this.MainScreenPage2_Resize);
            this.BaseCompanionGroup.Panel.ResumeLayout(false);
            this.BaseCompanionGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BaseCompanionGroup)).EndInit();
            this.BaseCompanionGroup.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonButton btnPreviousPage;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnRegisteriQ;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnOwnerInfo;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnUserAccount;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnUninstall;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnTransferReports;
        private System.ComponentModel.BackgroundWorker getUserInfoTask;
        private System.Windows.Forms.ToolTip toolTipbtnUninstall;
        private System.Windows.Forms.ToolTip toolTipbtnTransferReports;
        private System.Windows.Forms.ToolTip toolTipbtnManageUser;
        private System.Windows.Forms.ToolTip toolTipSetOwner;
        private System.Windows.Forms.ToolTip toolTipbtnRegisterIQ;
        private System.Windows.Forms.ToolTip toolTipPreviousPage;
    }
}
