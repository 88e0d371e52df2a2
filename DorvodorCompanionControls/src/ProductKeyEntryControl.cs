using System;
using System.Windows.Forms;

namespace Dorvodor.Companion.Controls
{
    /// <summary>
    /// This class represents the entry of the per device product key, the 13 characters printed
    /// on the sticker at the back of the iQ device
    /// </summary>
    public partial class ProductKeyEntryControl : UserControl
    {
        /// <summary>
        /// Raised on every change of the entered key, with ProductKeyChangedEventArgs
        /// </summary>
        public event EventHandler ProductKeyChanged;

        /// <summary>
        /// This the default constructor of this class
        /// </summary>
        public ProductKeyEntryControl()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The entered product key; setting null clears the entry
        /// </summary>
        public string ProductKey
        {
            get { return this.textBoxProductKey.Text; }
            set { this.textBoxProductKey.Text = value; }
        }

        /// <summary>
        /// Focus goes on to the key entry, so the user can type at once
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            this.textBoxProductKey.Focus();
        }

        private void textBoxProductKey_TextChanged(object sender, EventArgs e)
        {
            if (ProductKeyChanged != null)
            {
                ProductKeyChanged(this, new ProductKeyChangedEventArgs(this.textBoxProductKey.Text));
            }
        }
    }

    /// <summary>
    /// Carries the product key entered so far
    /// </summary>
    public class ProductKeyChangedEventArgs : EventArgs
    {
        public ProductKeyChangedEventArgs(string productKey)
        {
            ProductKey = productKey;
        }

        public string ProductKey { get; }
    }
}
