namespace Dorvodor.Companion.Gui
{
    partial class MainFormBaseScreen
    {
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFormBaseScreen));
            this.DeviceProductKeyPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.productKeyControl = new Dorvodor.Companion.Controls.ProductKeyEntryControl();
            this.kryptonResultPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonResultLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.connectIQInfo1 = new Dorvodor.Companion.Controls.ConnectIQInfo();
            this.kryptonPanelConnectInfo = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            ((System.ComponentModel.ISupportInitialize)(this.BaseCompanionGroup)).BeginInit();
            this.BaseCompanionGroup.Panel.SuspendLayout();
            this.BaseCompanionGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DeviceProductKeyPanel)).BeginInit();
            this.DeviceProductKeyPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonResultPanel)).BeginInit();
            this.kryptonResultPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelConnectInfo)).BeginInit();
            this.kryptonPanelConnectInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // BaseCompanionGroup.Panel
            // 
            this.BaseCompanionGroup.Panel.Controls.Add(this.kryptonPanelConnectInfo);
            this.BaseCompanionGroup.Panel.Controls.Add(this.DeviceProductKeyPanel);
            this.BaseCompanionGroup.Panel.Controls.Add(this.kryptonResultPanel);
            resources.ApplyResources(this.BaseCompanionGroup, "BaseCompanionGroup");
            this.BaseCompanionGroup.StateNormal.Back.Color1 = System.Drawing.Color.White;
            this.BaseCompanionGroup.StateNormal.Back.Color2 = System.Drawing.Color.White;
            this.BaseCompanionGroup.StateNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.BaseCompanionGroup.StateNormal.Border.Rounding = 7;
            this.BaseCompanionGroup.StateNormal.Border.Width = 3;
            // 
            // BaseControlHeader
            // 
            resources.ApplyResources(this.BaseControlHeader, "BaseControlHeader");
            this.BaseControlHeader.StateNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.BaseControlHeader.StateNormal.Border.Rounding = 7;
            this.BaseControlHeader.StateNormal.Border.Width = 1;
            this.BaseControlHeader.Values.Description = resources.GetString("BaseControlHeader.Values.Description");
            this.BaseControlHeader.Values.Heading = global::Dorvodor.Companion.Gui.Strings.String1;
            // 
            // btnNo
            // 
            this.btnNo.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnNo.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnNo.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnNo.StateCommon.Border.Rounding = 7;
            this.btnNo.StateCommon.Border.Width = 3;
            this.btnNo.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnNo.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNo.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            resources.ApplyResources(this.btnNo, "btnNo");
            this.btnNo.Values.Text = resources.GetString("btnNo.Values.Text");
            // 
            // btnYes
            // 
            this.btnYes.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnYes.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnYes.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnYes.StateCommon.Border.Rounding = 7;
            this.btnYes.StateCommon.Border.Width = 3;
            this.btnYes.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnYes.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnYes.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            resources.ApplyResources(this.btnYes, "btnYes");
            this.btnYes.Values.Text = resources.GetString("btnYes.Values.Text");
            // 
            // btnCancel
            // 
            this.btnCancel.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnCancel.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnCancel.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnCancel.StateCommon.Border.Rounding = 7;
            this.btnCancel.StateCommon.Border.Width = 3;
            this.btnCancel.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnCancel.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Values.Text = resources.GetString("btnCancel.Values.Text");
            // 
            // btnCreateUserAccount
            // 
            this.btnCreateUserAccount.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnCreateUserAccount.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnCreateUserAccount.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnCreateUserAccount.StateCommon.Border.Rounding = 7;
            this.btnCreateUserAccount.StateCommon.Border.Width = 3;
            this.btnCreateUserAccount.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnCreateUserAccount.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreateUserAccount.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.btnCreateUserAccount.Values.Text = resources.GetString("btnCreateUserAccount.Values.Text");
            // 
            // btnLogin
            // 
            this.btnLogin.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnLogin.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.btnLogin.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnLogin.StateCommon.Border.Rounding = 7;
            this.btnLogin.StateCommon.Border.Width = 3;
            this.btnLogin.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnLogin.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogin.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.btnLogin.Values.Text = resources.GetString("btnLogin.Values.Text");
            // 
            // DeviceProductKeyPanel
            // 
            this.DeviceProductKeyPanel.Controls.Add(this.productKeyControl);
            resources.ApplyResources(this.DeviceProductKeyPanel, "DeviceProductKeyPanel");
            this.DeviceProductKeyPanel.Name = "DeviceProductKeyPanel";
            this.DeviceProductKeyPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.DeviceProductKeyPanel.StateCommon.Color1 = System.Drawing.Color.White;
            this.DeviceProductKeyPanel.VisibleChanged += new System.EventHandler(this.DeviceProductKeyPanel_VisibleChanged);
            // 
            // productKeyControl
            // 
            resources.ApplyResources(this.productKeyControl, "productKeyControl");
            this.productKeyControl.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.productKeyControl.Name = "productKeyControl";
            this.productKeyControl.ProductKey = null;
            this.productKeyControl.ProductKeyChanged += new System.EventHandler(this.productKeyControl_ProductKeyChanged);
            // 
            // kryptonResultPanel
            // 
            this.kryptonResultPanel.Controls.Add(this.kryptonResultLabel);
            resources.ApplyResources(this.kryptonResultPanel, "kryptonResultPanel");
            this.kryptonResultPanel.Name = "kryptonResultPanel";
            this.kryptonResultPanel.StateCommon.Color1 = System.Drawing.Color.White;
            // 
            // kryptonResultLabel
            // 
            resources.ApplyResources(this.kryptonResultLabel, "kryptonResultLabel");
            this.kryptonResultLabel.Name = "kryptonResultLabel";
            this.kryptonResultLabel.StateCommon.ShortText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonResultLabel.Values.Text = resources.GetString("kryptonResultLabel.Values.Text");
            // 
            // connectIQInfo1
            // 
            this.connectIQInfo1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.connectIQInfo1, "connectIQInfo1");
            this.connectIQInfo1.Name = "connectIQInfo1";
            // 
            // kryptonPanelConnectInfo
            // 
            this.kryptonPanelConnectInfo.Controls.Add(this.connectIQInfo1);
            resources.ApplyResources(this.kryptonPanelConnectInfo, "kryptonPanelConnectInfo");
            this.kryptonPanelConnectInfo.Name = "kryptonPanelConnectInfo";
            this.kryptonPanelConnectInfo.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.kryptonPanelConnectInfo.StateCommon.Color1 = System.Drawing.Color.White;
            // 
            // MainFormBaseScreen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Heading = global::Dorvodor.Companion.Gui.Strings.String1;
            this.Name = "MainFormBaseScreen";
            this.Resize += new System.EventHandler(this.MainFormBaseScreen_Resize);
            this.BaseCompanionGroup.Panel.ResumeLayout(false);
            this.BaseCompanionGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BaseCompanionGroup)).EndInit();
            this.BaseCompanionGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DeviceProductKeyPanel)).EndInit();
            this.DeviceProductKeyPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonResultPanel)).EndInit();
            this.kryptonResultPanel.ResumeLayout(false);
            this.kryptonResultPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelConnectInfo)).EndInit();
            this.kryptonPanelConnectInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel DeviceProductKeyPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonResultPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonResultLabel;
        private Controls.ProductKeyEntryControl productKeyControl;
        private Dorvodor.Companion.Controls.ConnectIQInfo connectIQInfo1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanelConnectInfo;
    }
}
