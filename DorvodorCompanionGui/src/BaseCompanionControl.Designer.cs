namespace Dorvodor.Companion.Gui
{
    public partial class BaseCompanionControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public ComponentFactory.Krypton.Toolkit.KryptonGroup BaseCompanionGroup;
        public ComponentFactory.Krypton.Toolkit.KryptonHeader BaseControlHeader;
        public ComponentFactory.Krypton.Toolkit.KryptonButton btnNo;
        public ComponentFactory.Krypton.Toolkit.KryptonButton btnYes;
        public ComponentFactory.Krypton.Toolkit.KryptonButton btnCancel;
        public ComponentFactory.Krypton.Toolkit.KryptonButton btnCreateUserAccount;
        public ComponentFactory.Krypton.Toolkit.KryptonButton btnLogin;
        private Dorvodor.Companion.Controls.Line SeparatorLine;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel BusyControlPanel;
        private Dorvodor.Companion.Controls.BusyWindow busyWindow1;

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
            this.BaseControlHeader = new ComponentFactory.Krypton.Toolkit.KryptonHeader();
            this.BaseCompanionGroup = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.BusyControlPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.busyWindow1 = new Dorvodor.Companion.Controls.BusyWindow();
            this.SeparatorLine = new Dorvodor.Companion.Controls.Line();
            this.btnNo = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnYes = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnCreateUserAccount = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnLogin = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.BaseCompanionGroup)).BeginInit();
            this.BaseCompanionGroup.Panel.SuspendLayout();
            this.BaseCompanionGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BusyControlPanel)).BeginInit();
            this.BusyControlPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // BaseControlHeader
            // 
            this.BaseControlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.BaseControlHeader.Location = new System.Drawing.Point(0, 0);
            this.BaseControlHeader.Name = "BaseControlHeader";
            this.BaseControlHeader.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.BaseControlHeader.Size = new System.Drawing.Size(1166, 35);
            this.BaseControlHeader.StateNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.BaseControlHeader.StateNormal.Border.Rounding = 7;
            this.BaseControlHeader.StateNormal.Border.Width = 1;
            this.BaseControlHeader.TabIndex = 50;
            this.BaseControlHeader.Values.Description = "Do not disconnect";
            this.BaseControlHeader.Values.Heading = "BaseCompanion heading";
            // 
            // BaseCompanionGroup
            // 
            this.BaseCompanionGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BaseCompanionGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.BaseCompanionGroup.Location = new System.Drawing.Point(0, 0);
            this.BaseCompanionGroup.Name = "BaseCompanionGroup";
            this.BaseCompanionGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
            // 
            // BaseCompanionGroup.Panel
            // 
            this.BaseCompanionGroup.Panel.Controls.Add(this.BusyControlPanel);
            this.BaseCompanionGroup.Panel.Controls.Add(this.SeparatorLine);
            this.BaseCompanionGroup.Panel.Controls.Add(this.btnNo);
            this.BaseCompanionGroup.Panel.Controls.Add(this.btnYes);
            this.BaseCompanionGroup.Panel.Controls.Add(this.btnCancel);
            this.BaseCompanionGroup.Panel.Controls.Add(this.btnCreateUserAccount);
            this.BaseCompanionGroup.Panel.Controls.Add(this.btnLogin);
            this.BaseCompanionGroup.Panel.Controls.Add(this.BaseControlHeader);
            this.BaseCompanionGroup.Size = new System.Drawing.Size(1176, 651);
            this.BaseCompanionGroup.StateNormal.Back.Color1 = System.Drawing.Color.White;
            this.BaseCompanionGroup.StateNormal.Back.Color2 = System.Drawing.Color.White;
            this.BaseCompanionGroup.StateNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.BaseCompanionGroup.StateNormal.Border.Rounding = 7;
            this.BaseCompanionGroup.StateNormal.Border.Width = 3;
            this.BaseCompanionGroup.TabIndex = 8;
            // 
            // BusyControlPanel
            // 
            this.BusyControlPanel.Controls.Add(this.busyWindow1);
            this.BusyControlPanel.Location = new System.Drawing.Point(282, 174);
            this.BusyControlPanel.Name = "BusyControlPanel";
            this.BusyControlPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Custom1;
            this.BusyControlPanel.Size = new System.Drawing.Size(421, 91);
            this.BusyControlPanel.TabIndex = 65;
            this.BusyControlPanel.Visible = false;
            // 
            // busyWindow1
            // 
            this.busyWindow1.BackColor = System.Drawing.SystemColors.Window;
            this.busyWindow1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.busyWindow1.Location = new System.Drawing.Point(0, 0);
            this.busyWindow1.Margin = new System.Windows.Forms.Padding(4);
            this.busyWindow1.Name = "busyWindow1";
            this.busyWindow1.Size = new System.Drawing.Size(421, 91);
            this.busyWindow1.TabIndex = 0;
            // 
            // SeparatorLine
            // 
            this.SeparatorLine.EndColor = System.Drawing.Color.CornflowerBlue;
            this.SeparatorLine.Location = new System.Drawing.Point(0, 547);
            this.SeparatorLine.Name = "SeparatorLine";
            this.SeparatorLine.Size = new System.Drawing.Size(1163, 3);
            this.SeparatorLine.StartColor = System.Drawing.Color.CornflowerBlue;
            this.SeparatorLine.TabIndex = 64;
            this.SeparatorLine.TabStop = false;
            // 
            // btnNo
            // 
            this.btnNo.Location = new System.Drawing.Point(698, 569);
            this.btnNo.Name = "btnNo";
            this.btnNo.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
            this.btnNo.Size = new System.Drawing.Size(234, 49);
            this.btnNo.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnNo.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnNo.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnNo.StateCommon.Border.Rounding = 7;
            this.btnNo.StateCommon.Border.Width = 3;
            this.btnNo.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnNo.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 12F);
            this.btnNo.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnNo.TabIndex = 63;
            this.btnNo.Values.Text = "No";
            this.btnNo.Visible = false;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // btnYes
            // 
            this.btnYes.Location = new System.Drawing.Point(458, 569);
            this.btnYes.Name = "btnYes";
            this.btnYes.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
            this.btnYes.Size = new System.Drawing.Size(245, 49);
            this.btnYes.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnYes.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnYes.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnYes.StateCommon.Border.Rounding = 7;
            this.btnYes.StateCommon.Border.Width = 3;
            this.btnYes.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnYes.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 12F);
            this.btnYes.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnYes.TabIndex = 62;
            this.btnYes.Values.Text = "Yes";
            this.btnYes.Visible = false;
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(931, 569);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
            this.btnCancel.Size = new System.Drawing.Size(237, 49);
            this.btnCancel.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnCancel.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnCancel.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnCancel.StateCommon.Border.Rounding = 7;
            this.btnCancel.StateCommon.Border.Width = 3;
            this.btnCancel.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnCancel.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 12F);
            this.btnCancel.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnCancel.TabIndex = 61;
            this.btnCancel.Values.Text = "Cancel";
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnCreateUserAccount
            // 
            this.btnCreateUserAccount.Location = new System.Drawing.Point(220, 570);
            this.btnCreateUserAccount.Name = "btnCreateUserAccount";
            this.btnCreateUserAccount.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
            this.btnCreateUserAccount.Size = new System.Drawing.Size(238, 49);
            this.btnCreateUserAccount.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnCreateUserAccount.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnCreateUserAccount.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnCreateUserAccount.StateCommon.Border.Rounding = 7;
            this.btnCreateUserAccount.StateCommon.Border.Width = 3;
            this.btnCreateUserAccount.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnCreateUserAccount.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreateUserAccount.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnCreateUserAccount.TabIndex = 60;
            this.btnCreateUserAccount.Values.Text = "Create my User Account";
            this.btnCreateUserAccount.Visible = false;
            this.btnCreateUserAccount.Click += new System.EventHandler(this.btnCreateAccount_Click);
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(21, 569);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
            this.btnLogin.Size = new System.Drawing.Size(193, 49);
            this.btnLogin.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnLogin.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnLogin.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnLogin.StateCommon.Border.Rounding = 7;
            this.btnLogin.StateCommon.Border.Width = 3;
            this.btnLogin.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnLogin.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 12F);
            this.btnLogin.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnLogin.TabIndex = 59;
            this.btnLogin.Values.Text = "Login";
            this.btnLogin.Visible = false;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // BaseCompanionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.BaseCompanionGroup);
            this.Name = "BaseCompanionControl";
            this.Size = new System.Drawing.Size(1176, 651);
            this.Resize += new System.EventHandler(this.BaseCompanionControl_Resize);
            this.ParentChanged += new System.EventHandler(this.BaseCompanionControl_ParentChanged);
            this.BaseCompanionGroup.Panel.ResumeLayout(false);
            this.BaseCompanionGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BaseCompanionGroup)).EndInit();
            this.BaseCompanionGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BusyControlPanel)).EndInit();
            this.BusyControlPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
