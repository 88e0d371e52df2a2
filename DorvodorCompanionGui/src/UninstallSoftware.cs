/*
 * Lists the applications installed on the iQ, leaving out module id 1048, in a multi-select list,
 * and removes the selected ones on a background worker while a busy window shows progress.
 * btnYes_Click hands a copy of the selection to the worker. DoWork uninstalls the applications in
 * turn, collecting the removed ones and the failure messages. RunWorkerCompleted reports the
 * failures, then either passes the removed applications on through UserButtonClicked or, when none
 * was removed, refills the list through Showing. IsTaskRunning is true while the worker runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Dorvodor.Companion.iQDevice;

namespace Dorvodor.Companion.Gui
{
    /// <summary>
    /// Lists the applications installed on the iQ and removes the selected ones; the removal
    /// success screen then lists them.
    /// </summary>
    public class UninstallSoftware : BaseCompanionControl
    {
        private KryptonLabel kryptonLabelSelectApps;
        private KryptonListBox kryptonListBoxInstalledApps;
        private BackgroundWorker uninstallTask;

        public UninstallSoftware()
            : base(ScreenID.SCREEN_UNINSTALL_APPLICATIONS)
        {
            Heading = Strings.MainScreen2Control_UninstallApplications_CaptionText;
            BaseControlHeader.Values.Image = Properties.Resources.manage24;
            kryptonLabelSelectApps = new KryptonLabel();
            kryptonLabelSelectApps.Values.Text = Strings.String_SelectAppToRemove;
            kryptonLabelSelectApps.AutoSize = true;
            kryptonListBoxInstalledApps = new KryptonListBox();
            kryptonListBoxInstalledApps.SelectionMode = SelectionMode.MultiSimple;
            // Keeps Yes enabled only while at least one item is selected; Showing disables it
            // again after clearing the selection.
            kryptonListBoxInstalledApps.SelectedIndexChanged += delegate { btnYes.Enabled = kryptonListBoxInstalledApps.SelectedItems.Count > 0; };
            BaseCompanionGroup.Panel.Controls.Add(kryptonLabelSelectApps);
            BaseCompanionGroup.Panel.Controls.Add(kryptonListBoxInstalledApps);
            uninstallTask = new BackgroundWorker();
            uninstallTask.DoWork += uninstallTask_DoWork;
            uninstallTask.RunWorkerCompleted += uninstallTask_RunWorkerCompleted;
            // Laid out again on every resize, and once here so the label and list have bounds
            // before the first resize.
            Resize += delegate { ArrangeList(); };
            ArrangeList();
        }

        public override bool IsTaskRunning
        {
            get { return uninstallTask.IsBusy; }
        }

        public override void Showing()
        {
            base.Showing();
            List<InstalledAppListItem> items = new List<InstalledAppListItem>();
            foreach (ApplicationInformationEx application in Device.InstalledApps)
            {
                // An application with module id 1048 never enters the list, so it cannot be
                // selected for removal.
                if (application.ModuleId != 1048)
                {
                    items.Add(new InstalledAppListItem(application));
                }
            }
            // Setting DataSource replaces the previous items, so each showing lists
            // Device.InstalledApps as they are at that moment.
            kryptonListBoxInstalledApps.DataSource = items;
            kryptonListBoxInstalledApps.DisplayMember = "DisplayString";
            // Binding may select an item; clearing the selection and disabling Yes makes every
            // showing start with nothing chosen.
            kryptonListBoxInstalledApps.ClearSelected();
            btnYes.Enabled = false;
        }

        protected override void btnYes_Click(object sender, EventArgs e)
        {
            // A click while a removal is running is ignored; RunWorkerAsync would throw on a busy
            // worker.
            if (!uninstallTask.IsBusy)
            {
                // The selection is copied into a plain list on the UI thread, because the worker
                // thread must not read the list box.
                List<ApplicationInformationEx> selected = new List<ApplicationInformationEx>();
                foreach (InstalledAppListItem item in kryptonListBoxInstalledApps.SelectedItems)
                {
                    selected.Add(item.ValueObject);
                }
                SetBusyStatusMessage(Strings.String_PreparingForUnInstall);
                ShowBusyWindow();
                uninstallTask.RunWorkerAsync(selected);
            }
        }

        private void uninstallTask_DoWork(object sender, DoWorkEventArgs e)
        {
            // removed collects the applications that uninstalled; failed gathers one line per
            // failure, so an empty string means no removal failed.
            ArrayList removed = new ArrayList();
            string failed = string.Empty;
            foreach (ApplicationInformationEx application in (List<ApplicationInformationEx>)e.Argument)
            {
                SetBusyStatusMessage(string.Format(Strings.String_UninstallingSoftware, application.Description));
                if (Device.UninstallApplication(application))
                {
                    removed.Add(application);
                }
                else
                {
                    failed += string.Format(Strings.SystemInfoControl_Message_UninstallApplicationFailed, application.Description) + Environment.NewLine;
                }
            }
            Device.GetInstalledApplicationsEx(null);
            // Both results travel in one object array: index 0 holds the ArrayList of removed
            // applications and index 1 the failure text. RunWorkerCompleted unpacks them by these
            // positions.
            e.Result = new object[] { removed, failed };
        }

        private void uninstallTask_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HideBusyWindow();
            ArrayList removed = (ArrayList)((object[])e.Result)[0];
            string failed = (string)((object[])e.Result)[1];
            // Failures are shown first, even when some removals succeeded. For example, with 3
            // selected and 1 failed, the error box shows one line and the 2 removed applications
            // then go on.
            if (failed.Length > 0)
            {
                MessageBox.Show(failed, Strings.SystemInfoControl_Caption_UninstallApplication, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (removed.Count > 0)
            {
                // Sent as a Yes click from this screen, with the removed applications in
                // AppInfoArray.
                UserClickedEventArgs removedApps = new UserClickedEventArgs(ButtonType.BUTTON_TYPE_YES, ScreenId);
                removedApps.AppInfoArray.AddRange(removed);
                UserButtonClicked(removedApps);
            }
            else
            {
                // Nothing was removed, so the screen stays and its list is rebuilt with the
                // selection cleared.
                Showing();
            }
        }

        /// <summary>
        /// The list fills the user window below its caption with a 40 px margin at the sides.
        /// </summary>
        private void ArrangeList()
        {
            kryptonLabelSelectApps.Location = new System.Drawing.Point(40, BaseControlHeader.Bottom + 20);
            int top = kryptonLabelSelectApps.Bottom + 10;
            // The height fills down to UserWindowHeight but never drops below 50 px. For example,
            // with top at 120 and a 400 px window, the height is 280; with top at 380, it stays
            // 50.
            kryptonListBoxInstalledApps.SetBounds(40, top, BaseCompanionGroup.Panel.Width - 80, Math.Max(50, UserWindowHeight - top));
        }
    }
}
