namespace Dorvodor.Companion.Gui
{
    partial class SystemDetails
    {
        private System.ComponentModel.IContainer components = null;

        protected  override void Dispose(bool disposing)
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
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonGroupBox1 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.lblColdfireVer = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelColdfireVersion = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblBootloaderversion = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblProdID = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblPICVer = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblSrNo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblOSVersion = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblBundleNo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblRegVer = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblHWTVer = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblBundleVersion = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelBootloaderVersion = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonInstalledAppsListBox = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            this.kryptonLabelProductID = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelPICVersion = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelSerialNumber = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelOSVersion = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelSystemBundleNumber = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelRegistryVersion = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelHWTVersion = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelSystemBundleVersion = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.BaseCompanionGroup)).BeginInit();
            this.BaseCompanionGroup.Panel.SuspendLayout();
            this.BaseCompanionGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).BeginInit();
            this.kryptonGroupBox1.Panel.SuspendLayout();
            this.kryptonGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BaseCompanionGroup
            // 
            this.BaseCompanionGroup.Margin = new System.Windows.Forms.Padding(4);
            // 
            // BaseCompanionGroup.Panel
            // 
            this.BaseCompanionGroup.Panel.Controls.Add(this.kryptonPanel1);
            this.BaseCompanionGroup.Size = new System.Drawing.Size(1866, 872);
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
            this.BaseControlHeader.Margin = new System.Windows.Forms.Padding(4);
            this.BaseControlHeader.Size = new System.Drawing.Size(1856, 35);
            this.BaseControlHeader.StateNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.BaseControlHeader.StateNormal.Border.Rounding = 7;
            this.BaseControlHeader.StateNormal.Border.Width = 1;
            this.BaseControlHeader.Values.Description = "Do not disconnect";
            this.BaseControlHeader.Values.Heading = "iQ System Details";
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
            this.btnNo.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnNo.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 12F);
            this.btnNo.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnNo.Values.Text = "No";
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
            this.btnYes.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnYes.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 12F);
            this.btnYes.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnYes.Values.Text = "Yes";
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
            this.btnCancel.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnCancel.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 12F);
            this.btnCancel.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnCancel.Values.Text = "Cancel";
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
            this.btnCreateUserAccount.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnCreateUserAccount.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreateUserAccount.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnCreateUserAccount.Values.Text = "Create my User Account";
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
            this.btnLogin.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnLogin.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 12F);
            this.btnLogin.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnLogin.Values.Text = "Login";
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.kryptonGroupBox1);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalOffice2003;
            this.kryptonPanel1.Size = new System.Drawing.Size(1856, 862);
            this.kryptonPanel1.TabIndex = 66;
            // 
            // kryptonGroupBox1
            // 
            this.kryptonGroupBox1.CaptionOverlap = 0D;
            this.kryptonGroupBox1.CaptionStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.kryptonGroupBox1.GroupBackStyle = ((ComponentFactory.Krypton.Toolkit.PaletteBackStyle)(26));
            this.kryptonGroupBox1.GroupBorderStyle = ((ComponentFactory.Krypton.Toolkit.PaletteBorderStyle)(19));
            this.kryptonGroupBox1.Location = new System.Drawing.Point(14, 64);
            this.kryptonGroupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.kryptonGroupBox1.Name = "kryptonGroupBox1";
            this.kryptonGroupBox1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // kryptonGroupBox1.Panel
            // 
            this.kryptonGroupBox1.Panel.AutoScroll = true;
            this.kryptonGroupBox1.Panel.Controls.Add(this.lblColdfireVer);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonLabelColdfireVersion);
            this.kryptonGroupBox1.Panel.Controls.Add(this.lblBootloaderversion);
            this.kryptonGroupBox1.Panel.Controls.Add(this.lblProdID);
            this.kryptonGroupBox1.Panel.Controls.Add(this.lblPICVer);
            this.kryptonGroupBox1.Panel.Controls.Add(this.lblSrNo);
            this.kryptonGroupBox1.Panel.Controls.Add(this.lblOSVersion);
            this.kryptonGroupBox1.Panel.Controls.Add(this.lblBundleNo);
            this.kryptonGroupBox1.Panel.Controls.Add(this.lblRegVer);
            this.kryptonGroupBox1.Panel.Controls.Add(this.lblHWTVer);
            this.kryptonGroupBox1.Panel.Controls.Add(this.lblBundleVersion);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonLabelBootloaderVersion);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonInstalledAppsListBox);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonLabelProductID);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonLabelPICVersion);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonLabelSerialNumber);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonLabelOSVersion);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonLabelSystemBundleNumber);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonLabelRegistryVersion);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonLabelHWTVersion);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonLabelSystemBundleVersion);
            this.kryptonGroupBox1.Size = new System.Drawing.Size(940, 449);
            this.kryptonGroupBox1.StateNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonGroupBox1.StateNormal.Border.Rounding = 7;
            this.kryptonGroupBox1.TabIndex = 113;
            this.kryptonGroupBox1.Values.Heading = "System Information";
            // 
            // lblColdfireVer
            // 
            this.lblColdfireVer.Location = new System.Drawing.Point(248, 350);
            this.lblColdfireVer.Name = "lblColdfireVer";
            this.lblColdfireVer.Size = new System.Drawing.Size(145, 26);
            this.lblColdfireVer.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.lblColdfireVer.StateNormal.ShortText.Font = new System.Drawing.Font("Times New Roman", 14.25F);
            this.lblColdfireVer.TabIndex = 122;
            this.lblColdfireVer.Values.Text = "Coldfire Version";
            // 
            // kryptonLabelColdfireVersion
            // 
            this.kryptonLabelColdfireVersion.Location = new System.Drawing.Point(75, 350);
            this.kryptonLabelColdfireVersion.Name = "kryptonLabelColdfireVersion";
            this.kryptonLabelColdfireVersion.Size = new System.Drawing.Size(166, 24);
            this.kryptonLabelColdfireVersion.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabelColdfireVersion.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.kryptonLabelColdfireVersion.TabIndex = 121;
            this.kryptonLabelColdfireVersion.Values.Text = "Coldfire Version:";
            // 
            // lblBootloaderversion
            // 
            this.lblBootloaderversion.Location = new System.Drawing.Point(248, 210);
            this.lblBootloaderversion.Name = "lblBootloaderversion";
            this.lblBootloaderversion.Size = new System.Drawing.Size(167, 26);
            this.lblBootloaderversion.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.lblBootloaderversion.StateNormal.ShortText.Font = new System.Drawing.Font("Times New Roman", 14.25F);
            this.lblBootloaderversion.TabIndex = 117;
            this.lblBootloaderversion.Values.Text = "Bootloader Version";
            // 
            // lblProdID
            // 
            this.lblProdID.Location = new System.Drawing.Point(248, 19);
            this.lblProdID.Name = "lblProdID";
            this.lblProdID.Size = new System.Drawing.Size(33, 26);
            this.lblProdID.StateNormal.AdjacentGap = 2;
            this.lblProdID.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.lblProdID.StateNormal.ShortText.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProdID.TabIndex = 112;
            this.lblProdID.Values.Text = "ID";
            // 
            // lblPICVer
            // 
            this.lblPICVer.Location = new System.Drawing.Point(248, 284);
            this.lblPICVer.Name = "lblPICVer";
            this.lblPICVer.Size = new System.Drawing.Size(110, 26);
            this.lblPICVer.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.lblPICVer.StateNormal.ShortText.Font = new System.Drawing.Font("Times New Roman", 14.25F);
            this.lblPICVer.TabIndex = 118;
            this.lblPICVer.Values.Text = "PIC Version";
            // 
            // lblSrNo
            // 
            this.lblSrNo.Location = new System.Drawing.Point(248, 57);
            this.lblSrNo.Name = "lblSrNo";
            this.lblSrNo.Size = new System.Drawing.Size(127, 26);
            this.lblSrNo.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.lblSrNo.StateNormal.ShortText.Font = new System.Drawing.Font("Times New Roman", 14.25F);
            this.lblSrNo.TabIndex = 113;
            this.lblSrNo.Values.Text = "Serial Number";
            // 
            // lblOSVersion
            // 
            this.lblOSVersion.Location = new System.Drawing.Point(248, 173);
            this.lblOSVersion.Name = "lblOSVersion";
            this.lblOSVersion.Size = new System.Drawing.Size(105, 26);
            this.lblOSVersion.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.lblOSVersion.StateNormal.ShortText.Font = new System.Drawing.Font("Times New Roman", 14.25F);
            this.lblOSVersion.TabIndex = 116;
            this.lblOSVersion.Values.Text = "OS Version";
            // 
            // lblBundleNo
            // 
            this.lblBundleNo.Location = new System.Drawing.Point(248, 96);
            this.lblBundleNo.Name = "lblBundleNo";
            this.lblBundleNo.Size = new System.Drawing.Size(206, 26);
            this.lblBundleNo.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.lblBundleNo.StateNormal.ShortText.Font = new System.Drawing.Font("Times New Roman", 14.25F);
            this.lblBundleNo.TabIndex = 114;
            this.lblBundleNo.Values.Text = "System Bundle Number:";
            // 
            // lblRegVer
            // 
            this.lblRegVer.Location = new System.Drawing.Point(248, 249);
            this.lblRegVer.Name = "lblRegVer";
            this.lblRegVer.Size = new System.Drawing.Size(146, 26);
            this.lblRegVer.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.lblRegVer.StateNormal.ShortText.Font = new System.Drawing.Font("Times New Roman", 14.25F);
            this.lblRegVer.TabIndex = 119;
            this.lblRegVer.Values.Text = "Registry Version";
            // 
            // lblHWTVer
            // 
            this.lblHWTVer.Location = new System.Drawing.Point(248, 320);
            this.lblHWTVer.Name = "lblHWTVer";
            this.lblHWTVer.Size = new System.Drawing.Size(124, 26);
            this.lblHWTVer.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.lblHWTVer.StateNormal.ShortText.Font = new System.Drawing.Font("Times New Roman", 14.25F);
            this.lblHWTVer.TabIndex = 120;
            this.lblHWTVer.Values.Text = "HWT Version";
            // 
            // lblBundleVersion
            // 
            this.lblBundleVersion.Location = new System.Drawing.Point(248, 136);
            this.lblBundleVersion.Name = "lblBundleVersion";
            this.lblBundleVersion.Size = new System.Drawing.Size(136, 26);
            this.lblBundleVersion.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.lblBundleVersion.StateNormal.ShortText.Font = new System.Drawing.Font("Times New Roman", 14.25F);
            this.lblBundleVersion.TabIndex = 115;
            this.lblBundleVersion.Values.Text = "Bundle Version";
            // 
            // kryptonLabelBootloaderVersion
            // 
            this.kryptonLabelBootloaderVersion.Location = new System.Drawing.Point(47, 210);
            this.kryptonLabelBootloaderVersion.Name = "kryptonLabelBootloaderVersion";
            this.kryptonLabelBootloaderVersion.Size = new System.Drawing.Size(196, 24);
            this.kryptonLabelBootloaderVersion.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabelBootloaderVersion.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.kryptonLabelBootloaderVersion.TabIndex = 108;
            this.kryptonLabelBootloaderVersion.Values.Text = "Bootloader Version:";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(417, 15);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(214, 24);
            this.kryptonLabel1.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabel1.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel1.TabIndex = 102;
            this.kryptonLabel1.Values.Text = "Installed Applications";
            // 
            // kryptonInstalledAppsListBox
            // 
            this.kryptonInstalledAppsListBox.BackStyle = ((ComponentFactory.Krypton.Toolkit.PaletteBackStyle)(0));
            this.kryptonInstalledAppsListBox.BorderStyle = ((ComponentFactory.Krypton.Toolkit.PaletteBorderStyle)(12));
            this.kryptonInstalledAppsListBox.HorizontalExtent = 5;
            this.kryptonInstalledAppsListBox.HorizontalScrollbar = true;
            this.kryptonInstalledAppsListBox.ItemStyle = ((ComponentFactory.Krypton.Toolkit.ButtonStyle)(9));
            this.kryptonInstalledAppsListBox.Location = new System.Drawing.Point(414, 49);
            this.kryptonInstalledAppsListBox.Name = "kryptonInstalledAppsListBox";
            this.kryptonInstalledAppsListBox.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Black;
            this.kryptonInstalledAppsListBox.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.kryptonInstalledAppsListBox.Size = new System.Drawing.Size(409, 285);
            this.kryptonInstalledAppsListBox.StateActive.Back.Color1 = System.Drawing.SystemColors.HighlightText;
            this.kryptonInstalledAppsListBox.StateActive.Back.Color2 = System.Drawing.Color.AliceBlue;
            this.kryptonInstalledAppsListBox.StateActive.Border.Color1 = System.Drawing.Color.AliceBlue;
            this.kryptonInstalledAppsListBox.StateActive.Border.Color2 = System.Drawing.Color.Azure;
            this.kryptonInstalledAppsListBox.StateActive.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.kryptonInstalledAppsListBox.StateActive.Border.Rounding = 3;
            this.kryptonInstalledAppsListBox.StateActive.Border.Width = 3;
            this.kryptonInstalledAppsListBox.StateCheckedNormal.Item.Back.Color1 = System.Drawing.Color.Orange;
            this.kryptonInstalledAppsListBox.StateCheckedNormal.Item.Back.Color2 = System.Drawing.Color.Transparent;
            this.kryptonInstalledAppsListBox.StateCheckedNormal.Item.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.kryptonInstalledAppsListBox.StateCheckedNormal.Item.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.kryptonInstalledAppsListBox.StateCheckedNormal.Item.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonInstalledAppsListBox.StateCheckedNormal.Item.Border.Rounding = 4;
            this.kryptonInstalledAppsListBox.StateCheckedNormal.Item.Border.Width = 3;
            this.kryptonInstalledAppsListBox.StateCheckedNormal.Item.Content.ShortText.Color1 = System.Drawing.Color.Indigo;
            this.kryptonInstalledAppsListBox.StateCheckedNormal.Item.Content.ShortText.Color2 = System.Drawing.Color.DarkSlateBlue;
            this.kryptonInstalledAppsListBox.StateCheckedNormal.Item.Content.ShortText.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonInstalledAppsListBox.StateCheckedPressed.Item.Back.Color1 = System.Drawing.Color.Goldenrod;
            this.kryptonInstalledAppsListBox.StateCheckedPressed.Item.Back.Color2 = System.Drawing.Color.Transparent;
            this.kryptonInstalledAppsListBox.StateCheckedPressed.Item.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonInstalledAppsListBox.StateCheckedPressed.Item.Border.Rounding = 7;
            this.kryptonInstalledAppsListBox.StateCheckedPressed.Item.Border.Width = 3;
            this.kryptonInstalledAppsListBox.StateCheckedPressed.Item.Content.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonInstalledAppsListBox.StateCheckedPressed.Item.Content.ShortText.Color2 = System.Drawing.Color.Black;
            this.kryptonInstalledAppsListBox.StateCheckedPressed.Item.Content.ShortText.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonInstalledAppsListBox.StateCheckedTracking.Item.Back.Color1 = System.Drawing.Color.Goldenrod;
            this.kryptonInstalledAppsListBox.StateCheckedTracking.Item.Back.Color2 = System.Drawing.Color.Transparent;
            this.kryptonInstalledAppsListBox.StateCheckedTracking.Item.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.kryptonInstalledAppsListBox.StateCheckedTracking.Item.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.kryptonInstalledAppsListBox.StateCheckedTracking.Item.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonInstalledAppsListBox.StateCheckedTracking.Item.Border.Rounding = 7;
            this.kryptonInstalledAppsListBox.StateCheckedTracking.Item.Border.Width = 3;
            this.kryptonInstalledAppsListBox.StateCheckedTracking.Item.Content.ShortText.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonInstalledAppsListBox.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.kryptonInstalledAppsListBox.StateCommon.Border.Color2 = System.Drawing.Color.Gray;
            this.kryptonInstalledAppsListBox.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonInstalledAppsListBox.StateCommon.Border.Rounding = 7;
            this.kryptonInstalledAppsListBox.StateCommon.Border.Width = 3;
            this.kryptonInstalledAppsListBox.StateCommon.Item.Back.ColorAngle = 12F;
            this.kryptonInstalledAppsListBox.StateCommon.Item.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonInstalledAppsListBox.StateCommon.Item.Border.Rounding = 3;
            this.kryptonInstalledAppsListBox.StateCommon.Item.Border.Width = 3;
            this.kryptonInstalledAppsListBox.StateCommon.Item.Content.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonInstalledAppsListBox.StateCommon.Item.Content.ShortText.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonInstalledAppsListBox.StateNormal.Back.Color1 = System.Drawing.Color.Transparent;
            this.kryptonInstalledAppsListBox.StateNormal.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.kryptonInstalledAppsListBox.StateNormal.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.kryptonInstalledAppsListBox.StateNormal.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.kryptonInstalledAppsListBox.StateNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonInstalledAppsListBox.StateNormal.Border.Rounding = 7;
            this.kryptonInstalledAppsListBox.StateNormal.Border.Width = 3;
            this.kryptonInstalledAppsListBox.StateNormal.Item.Back.Color1 = System.Drawing.Color.Transparent;
            this.kryptonInstalledAppsListBox.StateNormal.Item.Back.Color2 = System.Drawing.Color.Transparent;
            this.kryptonInstalledAppsListBox.StateNormal.Item.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonInstalledAppsListBox.StateNormal.Item.Border.Rounding = 3;
            this.kryptonInstalledAppsListBox.StateNormal.Item.Border.Width = 3;
            this.kryptonInstalledAppsListBox.StateNormal.Item.Content.ShortText.Font = new System.Drawing.Font("Verdana", 12F);
            this.kryptonInstalledAppsListBox.StateNormal.Item.Content.ShortText.Trim = ComponentFactory.Krypton.Toolkit.PaletteTextTrim.EllipsisWord;
            this.kryptonInstalledAppsListBox.StatePressed.Item.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.kryptonInstalledAppsListBox.StatePressed.Item.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.kryptonInstalledAppsListBox.StatePressed.Item.Back.ColorAngle = 12F;
            this.kryptonInstalledAppsListBox.StatePressed.Item.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonInstalledAppsListBox.StatePressed.Item.Border.Color1 = System.Drawing.Color.OrangeRed;
            this.kryptonInstalledAppsListBox.StatePressed.Item.Border.Color2 = System.Drawing.Color.MidnightBlue;
            this.kryptonInstalledAppsListBox.StatePressed.Item.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonInstalledAppsListBox.StatePressed.Item.Border.Rounding = 3;
            this.kryptonInstalledAppsListBox.StatePressed.Item.Border.Width = 3;
            this.kryptonInstalledAppsListBox.StatePressed.Item.Content.LongText.Color1 = System.Drawing.Color.Black;
            this.kryptonInstalledAppsListBox.StatePressed.Item.Content.LongText.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.kryptonInstalledAppsListBox.StatePressed.Item.Content.ShortText.Color1 = System.Drawing.Color.DarkSlateGray;
            this.kryptonInstalledAppsListBox.StatePressed.Item.Content.ShortText.Color2 = System.Drawing.Color.Indigo;
            this.kryptonInstalledAppsListBox.StatePressed.Item.Content.ShortText.Font = new System.Drawing.Font("Verdana", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonInstalledAppsListBox.StateTracking.Item.Back.Color1 = System.Drawing.Color.Transparent;
            this.kryptonInstalledAppsListBox.StateTracking.Item.Back.Color2 = System.Drawing.Color.Transparent;
            this.kryptonInstalledAppsListBox.StateTracking.Item.Border.Color1 = System.Drawing.Color.Navy;
            this.kryptonInstalledAppsListBox.StateTracking.Item.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.kryptonInstalledAppsListBox.StateTracking.Item.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonInstalledAppsListBox.StateTracking.Item.Border.Rounding = 3;
            this.kryptonInstalledAppsListBox.StateTracking.Item.Border.Width = 3;
            this.kryptonInstalledAppsListBox.StateTracking.Item.Content.Padding = new System.Windows.Forms.Padding(4);
            this.kryptonInstalledAppsListBox.StateTracking.Item.Content.ShortText.Color1 = System.Drawing.Color.Navy;
            this.kryptonInstalledAppsListBox.StateTracking.Item.Content.ShortText.Color2 = System.Drawing.Color.Black;
            this.kryptonInstalledAppsListBox.StateTracking.Item.Content.ShortText.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonInstalledAppsListBox.StateTracking.Item.Content.ShortText.Trim = ComponentFactory.Krypton.Toolkit.PaletteTextTrim.EllipsisWord;
            this.kryptonInstalledAppsListBox.TabIndex = 101;
            // 
            // kryptonLabelProductID
            // 
            this.kryptonLabelProductID.Location = new System.Drawing.Point(124, 19);
            this.kryptonLabelProductID.Name = "kryptonLabelProductID";
            this.kryptonLabelProductID.Size = new System.Drawing.Size(119, 24);
            this.kryptonLabelProductID.StateNormal.AdjacentGap = 2;
            this.kryptonLabelProductID.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabelProductID.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabelProductID.TabIndex = 103;
            this.kryptonLabelProductID.Values.Text = "Product ID:";
            // 
            // kryptonLabelPICVersion
            // 
            this.kryptonLabelPICVersion.Location = new System.Drawing.Point(116, 284);
            this.kryptonLabelPICVersion.Name = "kryptonLabelPICVersion";
            this.kryptonLabelPICVersion.Size = new System.Drawing.Size(127, 24);
            this.kryptonLabelPICVersion.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabelPICVersion.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.kryptonLabelPICVersion.TabIndex = 109;
            this.kryptonLabelPICVersion.Values.Text = "PIC Version:";
            // 
            // kryptonLabelSerialNumber
            // 
            this.kryptonLabelSerialNumber.Location = new System.Drawing.Point(92, 58);
            this.kryptonLabelSerialNumber.Name = "kryptonLabelSerialNumber";
            this.kryptonLabelSerialNumber.Size = new System.Drawing.Size(151, 24);
            this.kryptonLabelSerialNumber.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabelSerialNumber.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.kryptonLabelSerialNumber.TabIndex = 104;
            this.kryptonLabelSerialNumber.Values.Text = "Serial Number:";
            // 
            // kryptonLabelOSVersion
            // 
            this.kryptonLabelOSVersion.Location = new System.Drawing.Point(123, 172);
            this.kryptonLabelOSVersion.Name = "kryptonLabelOSVersion";
            this.kryptonLabelOSVersion.Size = new System.Drawing.Size(120, 24);
            this.kryptonLabelOSVersion.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabelOSVersion.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.kryptonLabelOSVersion.TabIndex = 107;
            this.kryptonLabelOSVersion.Values.Text = "OS Version:";
            // 
            // kryptonLabelSystemBundleNumber
            // 
            this.kryptonLabelSystemBundleNumber.Location = new System.Drawing.Point(7, 97);
            this.kryptonLabelSystemBundleNumber.Name = "kryptonLabelSystemBundleNumber";
            this.kryptonLabelSystemBundleNumber.Size = new System.Drawing.Size(236, 24);
            this.kryptonLabelSystemBundleNumber.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabelSystemBundleNumber.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.kryptonLabelSystemBundleNumber.TabIndex = 105;
            this.kryptonLabelSystemBundleNumber.Values.Text = "System Bundle Number:";
            // 
            // kryptonLabelRegistryVersion
            // 
            this.kryptonLabelRegistryVersion.Location = new System.Drawing.Point(72, 249);
            this.kryptonLabelRegistryVersion.Name = "kryptonLabelRegistryVersion";
            this.kryptonLabelRegistryVersion.Size = new System.Drawing.Size(171, 24);
            this.kryptonLabelRegistryVersion.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabelRegistryVersion.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.kryptonLabelRegistryVersion.TabIndex = 110;
            this.kryptonLabelRegistryVersion.Values.Text = "Registry Version:";
            // 
            // kryptonLabelHWTVersion
            // 
            this.kryptonLabelHWTVersion.Location = new System.Drawing.Point(105, 320);
            this.kryptonLabelHWTVersion.Name = "kryptonLabelHWTVersion";
            this.kryptonLabelHWTVersion.Size = new System.Drawing.Size(138, 24);
            this.kryptonLabelHWTVersion.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabelHWTVersion.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.kryptonLabelHWTVersion.TabIndex = 111;
            this.kryptonLabelHWTVersion.Values.Text = "HWT Version:";
            // 
            // kryptonLabelSystemBundleVersion
            // 
            this.kryptonLabelSystemBundleVersion.Location = new System.Drawing.Point(11, 136);
            this.kryptonLabelSystemBundleVersion.Name = "kryptonLabelSystemBundleVersion";
            this.kryptonLabelSystemBundleVersion.Size = new System.Drawing.Size(232, 24);
            this.kryptonLabelSystemBundleVersion.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabelSystemBundleVersion.StateNormal.ShortText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.kryptonLabelSystemBundleVersion.TabIndex = 106;
            this.kryptonLabelSystemBundleVersion.Values.Text = "System Bundle Version:";
            // 
            // SystemDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Heading = "iQ System Details";
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "SystemDetails";
            this.Size = new System.Drawing.Size(1866, 872);
            this.Resize += new System.EventHandler(this.SystemDetails_Resize);
            this.BaseCompanionGroup.Panel.ResumeLayout(false);
            this.BaseCompanionGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BaseCompanionGroup)).EndInit();
            this.BaseCompanionGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonGroupBox1.Panel.ResumeLayout(false);
            this.kryptonGroupBox1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).EndInit();
            this.kryptonGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonListBox kryptonInstalledAppsListBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelProductID;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelSerialNumber;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelSystemBundleNumber;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelHWTVersion;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelSystemBundleVersion;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelRegistryVersion;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelOSVersion;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelPICVersion;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelBootloaderVersion;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox kryptonGroupBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblBootloaderversion;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblProdID;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblPICVer;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblSrNo;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblOSVersion;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblBundleNo;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblRegVer;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblHWTVer;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblBundleVersion;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblColdfireVer;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelColdfireVersion;
    }
}
