namespace Dorvodor.Companion.Controls
{
    partial class ConnectIQInfo
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelHeading = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelSteps = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.SuspendLayout();
            // 
            // labelHeading
            // 
            this.labelHeading.Location = new System.Drawing.Point(10, 10);
            this.labelHeading.Name = "labelHeading";
            this.labelHeading.StateCommon.ShortText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.labelHeading.TabIndex = 0;
            this.labelHeading.Values.Text = global::Dorvodor.Companion.Controls.Properties.Resources.String_StepsToConnectIQ;
            // 
            // labelSteps
            // 
            this.labelSteps.Location = new System.Drawing.Point(30, 45);
            this.labelSteps.Name = "labelSteps";
            this.labelSteps.StateCommon.ShortText.Font = new System.Drawing.Font("Verdana", 11F);
            this.labelSteps.TabIndex = 1;
            // 
            // ConnectIQInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelSteps);
            this.Controls.Add(this.labelHeading);
            this.Name = "ConnectIQInfo";
            this.Size = new System.Drawing.Size(700, 160);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelHeading;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelSteps;
    }
}
