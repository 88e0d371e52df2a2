using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorvodor.Companion.Controls
{
    /// <summary>   
    /// This class represents custom progress item added on the busy window control ShowDetailsControl
    /// , this could be used as alternative to standard MessageBox to show a busy like condition
    /// along with a text message
    ///  </summary>  
    public partial class DetailItem : UserControl
    {
        /// <summary>
        /// Width at which SetItemStatus starts wrapping. It begins at the status label's designer
        /// width, and TextWidthSize can only lower it.
        /// </summary>
        private double maxStatusWidth;
        private string textMsg;

        /// <summary>      
        /// This the default constructor of this class
        /// </summary>   
        /// <returns>   void</returns>   
        public DetailItem()
            : base()
        {
            InitializeComponent();
            textMsg = this.statusLabel.Text;
            this.maxStatusWidth = this.statusLabel.Width;
        }

        /// <summary>      
        /// This this the property method to set the width value for this 
        /// progress item
        /// </summary>   
        /// <returns>   void</returns>   
        public double TextWidthSize
        {
            set
            {
                if (value < maxStatusWidth)
                {
                    maxStatusWidth = value;
                }
                // Columns follow the value passed, not the kept limit. A value of 300 with the
                // label at left 0 puts the percent label at 310 and the picture at 310 + 73 + 10 =
                // 393.
                this.percentLabel.Left = this.statusLabel.Left + (int)value + 10;
                this.statusPictureBox.Left = this.percentLabel.Left + this.percentLabel.Width + 10;
                // Re-applies the stored, unwrapped message so wrapping uses the new limit.
                this.SetItemStatus(this.textMsg);
            }

        }

        /// <summary>      
        /// This this the method to set the status bitmap for this 
        /// progress item
        /// </summary>   
        /// <returns>   void</returns>   
        public void SetBitmap(Image bmp)
        {
            this.statusPictureBox.Image = bmp;
        }

        /// <summary>      
        /// This this the method to set the percent value for this 
        /// progress item
        /// </summary>   
        /// <returns>   void</returns>   
        public void SetItemPercentValue(int Percent)
        {
            // Shows text such as " ( 42 % )"; the label stays hidden until the first percent
            // arrives.
            this.percentLabel.Text = " ( " + Percent.ToString() + " % )";
            if (this.percentLabel.Visible == false)
            {
                this.percentLabel.Visible = true;
            }
        }

        /// <summary>      
        /// This this the method to retrieve the status text  for this 
        /// progress item
        /// </summary>   
        /// <returns>   string, text</returns>   
        public string GetStatusText()
        {
            return this.statusLabel.Text;
        }

        /// <summary>      
        /// This this the method to set the status text  for this 
        /// progress item
        /// </summary>   
        /// <returns>   void</returns>   
        public void SetItemStatus(string text)
        {
            Double TextSize;
            Graphics graphics = this.statusLabel.CreateGraphics();

            SizeF sz = graphics.MeasureString(text, statusLabel.StateCommon.ShortText.Font);

            TextSize = sz.Width;

            // textMsg keeps the original text so later layouts re-wrap from it, not from the text
            // with inserted line breaks.
            this.textMsg = text;
            this.statusLabel.Text = text;

            // Wraps word by word. Each word is measured appended to the text built so far. It
            // joins the line with a trailing space, or starts a new line if the measured text
            // reaches maxStatusWidth. Splitting on single spaces turns runs of spaces into empty
            // words.
            if (TextSize > maxStatusWidth)
            {
                char[] delimitors = { ' ' };
                string[] strText = text.Split(delimitors);
                if (strText != null)
                {
                    this.statusLabel.Values.Text = string.Empty;
                    foreach (string item in strText)
                    {
                        sz = graphics.MeasureString(this.statusLabel.Values.Text + item, statusLabel.StateCommon.ShortText.Font);
                        if (sz.Width < maxStatusWidth)
                        {
                            this.statusLabel.Values.Text += item + " ";
                        }
                        else
                        {
                            this.statusLabel.Values.Text += "\r\n" + item + " ";
                        }
                    }
                }
                // Re-centres the percent label vertically against the status label's current
                // height.
                this.percentLabel.Top = this.statusLabel.Top + (this.statusLabel.Height - this.percentLabel.Height) / 2;
            }
            graphics.Dispose();
        }

        private void DetailItem_Resize(object sender, EventArgs e)
        {
        }
        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
			this.statusLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.percentLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.statusPictureBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.statusPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// statusLabel
			// 
			this.statusLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
			this.statusLabel.Location = new System.Drawing.Point(0, 7);
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
			this.statusLabel.Size = new System.Drawing.Size(507, 24);
			this.statusLabel.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 12F);
			this.statusLabel.TabIndex = 0;
			this.statusLabel.Values.Text = "This is a text to represent detail information item for showing status";
			// 
			// percentLabel
			// 
			this.percentLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
			this.percentLabel.Location = new System.Drawing.Point(513, 7);
			this.percentLabel.Name = "percentLabel";
			this.percentLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
			this.percentLabel.Size = new System.Drawing.Size(73, 24);
			this.percentLabel.StateCommon.ShortText.Font = new System.Drawing.Font("Century Gothic", 12F);
			this.percentLabel.TabIndex = 1;
			this.percentLabel.Values.Text = "( 100 %)";
			this.percentLabel.Visible = false;
			// 
			// statusPictureBox
			// 
			this.statusPictureBox.Location = new System.Drawing.Point(612, 2);
			this.statusPictureBox.Name = "statusPictureBox";
			this.statusPictureBox.Size = new System.Drawing.Size(49, 44);
			this.statusPictureBox.TabIndex = 3;
			this.statusPictureBox.TabStop = false;
			// 
			// DetailItem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.Controls.Add(this.statusPictureBox);
			this.Controls.Add(this.percentLabel);
			this.Controls.Add(this.statusLabel);
			this.Name = "DetailItem";
			this.Size = new System.Drawing.Size(789, 46);
			this.Resize += new System.EventHandler(this.DetailItem_Resize);
			((System.ComponentModel.ISupportInitialize)(this.statusPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonLabel statusLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel percentLabel;
        private System.Windows.Forms.PictureBox statusPictureBox;
        #endregion
    }
}
