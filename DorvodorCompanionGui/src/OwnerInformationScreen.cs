/*
 * Builds a two-column form of five captioned text boxes for the iQ's owner details. The form is
 * filled from the device each time the screen is shown, and its contents are written back when Yes
 * is clicked. The constructor lays out the table once. Showing and btnYes_Click then share the
 * kryptonTextBoxes array by index, so the order of the captions array (owner, business, street
 * address, phone, device name) must match the indexes both methods use.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Dorvodor.Companion.iQDevice;

namespace Dorvodor.Companion.Gui
{
    /// <summary>
    /// Shows the owner information stored on the iQ and writes it back on Apply.
    /// </summary>
    public class OwnerInformationScreen : BaseCompanionControl
    {
        private TableLayoutPanel tableLayoutPanelOwnerInformation;
        /// <summary>
        /// One box per caption, in caption order; box i sits in row i, column 1, beside the label
        /// for captions[i] in column 0.
        /// </summary>
        private KryptonTextBox[] kryptonTextBoxes;

        public OwnerInformationScreen()
            : base(ScreenID.SCREEN_SET_OWNER_INFO)
        {
            // Adding, removing or reordering a caption shifts the box indexes, so Showing and
            // btnYes_Click must be changed to match.
            string[] captions = { Strings.String_OwnerName, Strings.String_BusinessName, Strings.String_StreeAddress, Strings.String_PhoneNumber, Strings.String_DeviceName };
            Heading = Strings.ConfigControl_Caption_OwnerInformation;
            BaseControlHeader.Values.Image = Properties.Resources.Information24;
            tableLayoutPanelOwnerInformation = new TableLayoutPanel();
            tableLayoutPanelOwnerInformation.ColumnCount = 2;
            tableLayoutPanelOwnerInformation.AutoSize = true;
            // Placed 40 px from the left and 30 px below the header; AutoSize lets the table grow
            // to fit all its rows.
            tableLayoutPanelOwnerInformation.Location = new Point(40, BaseControlHeader.Bottom + 30);
            kryptonTextBoxes = new KryptonTextBox[captions.Length];
            for (int i = 0; i < captions.Length; i++)
            {
                KryptonLabel label = new KryptonLabel();
                label.Values.Text = captions[i] + ":";
                label.AutoSize = true;
                label.Anchor = AnchorStyles.Left;
                kryptonTextBoxes[i] = new KryptonTextBox();
                kryptonTextBoxes[i].Width = 420;
                tableLayoutPanelOwnerInformation.Controls.Add(label, 0, i);
                tableLayoutPanelOwnerInformation.Controls.Add(kryptonTextBoxes[i], 1, i);
            }
            BaseCompanionGroup.Panel.Controls.Add(tableLayoutPanelOwnerInformation);
        }

        public override void Showing()
        {
            base.Showing();
            OwnerInformation ownerInformation = new OwnerInformation();
            // Runs on every showing; when the read fails, the boxes keep whatever text they held
            // before, from an earlier showing or from the user's edits.
            if (Device.GetOwnerInformation(ownerInformation))
            {
                kryptonTextBoxes[0].Text = ownerInformation.OwnerName;
                kryptonTextBoxes[1].Text = ownerInformation.BusinessName;
                kryptonTextBoxes[2].Text = ownerInformation.StreetAddress;
                kryptonTextBoxes[3].Text = ownerInformation.PhoneNumber;
                kryptonTextBoxes[4].Text = ownerInformation.DeviceName;
            }
        }

        /// <summary>
        /// Apply: writes the fields to the iQ and tells how that went.
        /// </summary>
        protected override void btnYes_Click(object sender, EventArgs e)
        {
            // Every field is taken from its box, so an emptied box sets that field to an empty
            // string in the object passed to the device.
            OwnerInformation ownerInformation = new OwnerInformation();
            ownerInformation.OwnerName = kryptonTextBoxes[0].Text;
            ownerInformation.BusinessName = kryptonTextBoxes[1].Text;
            ownerInformation.StreetAddress = kryptonTextBoxes[2].Text;
            ownerInformation.PhoneNumber = kryptonTextBoxes[3].Text;
            ownerInformation.DeviceName = kryptonTextBoxes[4].Text;
            if (Device.SetOwnerInformation(ownerInformation))
            {
                MessageBox.Show(Strings.ConfigControl_Message_OwnerInformationUpdateSuccessful, Strings.ConfigControl_Caption_OwnerInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // A failed write leaves the boxes unchanged, so the user can correct them and
                // click again.
                MessageBox.Show(Strings.ConfigControl_Message_OwnerInformationUpdateFailed, Strings.ConfigControl_Caption_OwnerInformation, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
