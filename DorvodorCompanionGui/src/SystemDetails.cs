/*
 * Fills a screen with the connected device's identity and version values and a list of its
 * installed applications, all read from Program.MainForm.iQDevice. The constructor builds the
 * controls, binds the list box to an ArrayList and fills the labels once. Showing refills that
 * list each time the screen appears. A Truck product id shows the HWT and PIC rows and hides
 * Coldfire, and any other product does the reverse. Resize stretches the group box and list to the
 * window.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using ComponentFactory.Krypton.Toolkit;



namespace Dorvodor.Companion.Gui
{
    public partial class SystemDetails : BaseCompanionControl
    {
        /// <summary>
        /// The one backing list for the list box; Showing clears and refills this same instance, so
        /// the binding set in the constructor stays valid.
        /// </summary>
        ArrayList AppListItemsList;

        public SystemDetails() :
            base(ScreenID.SCREEN_VIEW_SYSTEM_DETAIL)
        {
            InitializeComponent();

            AppListItemsList = new ArrayList();
            // Bound while still empty; items appear only after Showing fills the list and
            // refreshes its currency manager.
            kryptonInstalledAppsListBox.DataSource = AppListItemsList;

            PopulateSystemDetails();
        }

        /// <summary>
        /// Each caption is the resource text up to its first colon plus a colon, e.g. "Product ID:
        /// x" gives "Product ID:"; a resource without a colon is used whole with a colon appended.
        /// </summary>
        private void PopulateSystemDetails()
        {
            string[] strItem = null;

            char[] Colon = { ':' };

            Heading = Strings.String_IQSystemDetails;

            #region labels

            strItem = Strings.String_ProductID.Split(Colon);
            kryptonLabelProductID.Text = strItem[0] + Colon[0].ToString();
            lblProdID.Text = Program.MainForm.iQDevice.SystemInformation.ProductId.ToString();

            strItem = Strings.MainForm_SerialNumber.Split(Colon);
            kryptonLabelSerialNumber.Text = strItem[0] + Colon[0].ToString();
            lblSrNo.Text = Program.MainForm.iQDevice.SystemInformation.SerialNumber.ToString();

            strItem = Strings.String_SystemBundleNumber.Split(Colon);
            kryptonLabelSystemBundleNumber.Text = strItem[0] + Colon[0].ToString();
            lblBundleNo.Text = Program.MainForm.iQDevice.SystemBundleInfo.BundleNumber.ToString();

            strItem = Strings.MainForm_SystemBundleVersion.Split(Colon);
            kryptonLabelSystemBundleVersion.Text = strItem[0] + Colon[0].ToString();
            // The bundle version resource must contain a colon, since the text after the first
            // colon is the format pattern that receives the version as argument 0.
            lblBundleVersion.Text = string.Format(strItem[1], Program.MainForm.iQDevice.SystemBundleInfo.Version.ToString());

            strItem = Strings.String_OsVersion.Split(Colon);
            kryptonLabelOSVersion.Text = strItem[0] + Colon[0].ToString();
            // An empty version string shows the not-available text instead; the same rule holds
            // for the other version rows below.
            lblOSVersion.Text = Program.MainForm.iQDevice.OSVersion.Length > 0 ? Program.MainForm.iQDevice.OSVersion : Strings.String_NA;

            strItem = Strings.String_BootLoaderVersion.Split(Colon);
            kryptonLabelBootloaderVersion.Text = strItem[0] + Colon[0].ToString();
            lblBootloaderversion.Text = Program.MainForm.iQDevice.BootLoaderVersion.Length > 0 ? Program.MainForm.iQDevice.BootLoaderVersion : Strings.String_NA;

            strItem = Strings.String_RegVersion.Split(Colon);
            kryptonLabelRegistryVersion.Text = strItem[0] + Colon[0].ToString();
            lblRegVer.Text = Program.MainForm.iQDevice.RegVersion.Length > 0 ? Program.MainForm.iQDevice.RegVersion : Strings.String_NA;

            // Both this test and the one below compare the same product id, so exactly one of the
            // two branches runs.
            if (Program.MainForm.iQDevice.SystemInformation.ProductId == (short)ProductNames.Truck)
            {
                strItem = Strings.String_HWTVersion.Split(Colon);
                kryptonLabelHWTVersion.Text = strItem[0] + Colon[0].ToString();
                lblHWTVer.Text = Program.MainForm.iQDevice.HwtVersion.Length > 0 ? Program.MainForm.iQDevice.HwtVersion : Strings.String_NA;

                strItem = Strings.String_PICVersion.Split(Colon);
                kryptonLabelPICVersion.Text = strItem[0] + Colon[0].ToString();
                lblPICVer.Text = Program.MainForm.iQDevice.PicVersion.Length > 0 ? Program.MainForm.iQDevice.PicVersion : Strings.String_NA;

                kryptonLabelColdfireVersion.Visible = lblColdfireVer.Visible = false;
            }

            // change Header icon for PocketiQ Application
            BaseControlHeader.Values.Image = Properties.Resources.viewsystems24;

            // The header image replaces the one set just above for every product other than Truck.
            if (Program.MainForm.iQDevice.SystemInformation.ProductId != (short)ProductNames.Truck)
            {
                strItem = Strings.String_ColdfireVersion.Split(Colon);
                kryptonLabelColdfireVersion.Text = strItem[0] + Colon[0].ToString();
                lblColdfireVer.Text = Program.MainForm.iQDevice.ColdfireVersion.Length > 0 ? Program.MainForm.iQDevice.ColdfireVersion : Strings.String_NA;

                kryptonLabelPICVersion.Visible = lblPICVer.Visible = false;
                lblHWTVer.Visible = false;
                kryptonLabelHWTVersion.Visible = false;

                BaseControlHeader.Values.Image = Properties.Resources.viewpocket24;
            }

            #endregion
        }

        public override void Showing()
        {
            base.Showing();

            AppListItemsList.Clear();
            foreach (iQDevice.ApplicationInformationEx app in Program.MainForm.iQDevice.InstalledApps)
            {
                // Applications whose module id is 1048 are left out of the list.
                if (app.ModuleId != 1048)
                    AppListItemsList.Add(new InstalledAppListItem(app));
            }
            // The ArrayList raises no change events, so the list box is told to read it again.
            ((CurrencyManager)kryptonInstalledAppsListBox.BindingContext[AppListItemsList]).Refresh();

            // When the list is empty, the list box is hidden and its caption label shows the
            // no-applications text instead.
            if (AppListItemsList.Count > 0)
            {
                kryptonInstalledAppsListBox.Visible = true;
                kryptonLabel1.Text = "Installed Applications";
                kryptonInstalledAppsListBox.DisplayMember = "DisplayString";
                kryptonInstalledAppsListBox.ValueMember = "ValueObject";

                kryptonInstalledAppsListBox.Focus();
            }
            else
            {
                kryptonInstalledAppsListBox.Visible = false;
                kryptonLabel1.Text = Strings.String_NoInstalledApps;
            }
        }

        /// <summary>
        /// Keeps a 40-pixel margin on the right and bottom, e.g. a panel width of 1856 with the
        /// group box at left 14 gives a width of 1802. Height is taken from UserWindowHeight, not
        /// from the panel.
        /// </summary>
        private void SystemDetails_Resize(object sender, EventArgs e)
        {
            kryptonGroupBox1.Width = kryptonPanel1.Width - kryptonGroupBox1.Left - 40;
            kryptonGroupBox1.Height = UserWindowHeight - kryptonGroupBox1.Top - 40;

            kryptonInstalledAppsListBox.Width = kryptonGroupBox1.Width - kryptonInstalledAppsListBox.Left - 40;
            kryptonInstalledAppsListBox.Height = kryptonGroupBox1.Height - kryptonInstalledAppsListBox.Top - 40;

            // Places the caption 10 pixels above the list's top edge.
            kryptonLabel1.Top = kryptonInstalledAppsListBox.Top - kryptonLabel1.Height - 10;

            // The Coldfire row, placed lower in the designer, moves up to the PIC row's height, so
            // whichever row is shown sits in the same place.
            lblColdfireVer.Top = lblPICVer.Top;
            kryptonLabelColdfireVersion.Top = kryptonLabelPICVersion.Top;
        }
    }
}
