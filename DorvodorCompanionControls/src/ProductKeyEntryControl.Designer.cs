namespace Dorvodor.Companion.Controls
{
    partial class ProductKeyEntryControl
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelEnterKey = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxProductKey = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelSticker = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.SuspendLayout();
            // 
            // labelEnterKey
            // 
            this.labelEnterKey.Location = new System.Drawing.Point(10, 10);
            this.labelEnterKey.Name = "labelEnterKey";
            this.labelEnterKey.StateCommon.ShortText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.labelEnterKey.TabIndex = 0;
            this.labelEnterKey.Values.Text = global::Dorvodor.Companion.Controls.Properties.Resources.String_EnterDeviceProductKey;
            // 
            // textBoxProductKey
            // 
            this.textBoxProductKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxProductKey.Location = new System.Drawing.Point(14, 45);
            this.textBoxProductKey.MaxLength = 13;
            this.textBoxProductKey.Name = "textBoxProductKey";
            this.textBoxProductKey.Size = new System.Drawing.Size(260, 32);
            this.textBoxProductKey.StateCommon.Content.Font = new System.Drawing.Font("Courier New", 16F, System.Drawing.FontStyle.Bold);
            this.textBoxProductKey.TabIndex = 1;
            this.textBoxProductKey.TextChanged += new System.EventHandler(this.textBoxProductKey_TextChanged);
            // 
            // labelSticker
            // 
            this.labelSticker.Location = new System.Drawing.Point(10, 90);
            this.labelSticker.Name = "labelSticker";
            this.labelSticker.StateCommon.ShortText.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Italic);
            this.labelSticker.TabIndex = 2;
            this.labelSticker.Values.Text = global::Dorvodor.Companion.Controls.Properties.Resources.String_ProductKeyStickerAtBack;
            // 
            // ProductKeyEntryControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelSticker);
            this.Controls.Add(this.textBoxProductKey);
            this.Controls.Add(this.labelEnterKey);
            this.Name = "ProductKeyEntryControl";
            this.Size = new System.Drawing.Size(700, 120);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelEnterKey;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxProductKey;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelSticker;
    }
}
