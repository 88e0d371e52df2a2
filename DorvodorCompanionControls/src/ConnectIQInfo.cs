using System.Windows.Forms;
using Dorvodor.Companion.Controls.Properties;

namespace Dorvodor.Companion.Controls
{
    /// <summary>
    /// This class represents the guidance shown while no iQ device is connected: the steps to
    /// connect it to this computer
    /// </summary>
    public partial class ConnectIQInfo : UserControl
    {
        /// <summary>
        /// This the default constructor of this class
        /// </summary>
        public ConnectIQInfo()
            : base()
        {
            InitializeComponent();
            // One step a line, under the heading.
            this.labelSteps.Values.Text = Resources.String_IQConnectStep1 + "\r\n" + Resources.String_IQConnectStep2 + "\r\n"
                + Resources.String_IQConnectStep3 + "\r\n" + Resources.String_IQConnectStep4;
        }
    }
}
