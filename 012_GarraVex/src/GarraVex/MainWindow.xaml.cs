/*
 * Shows the outcome of plugin installs. On construction it loads the install-info record, and when
 * that record lists at least one installer it splits them into failed and successful groups, fills
 * one expander and data grid per group, and labels a single action button. The button either
 * reboots the machine or starts a new update check, then closes the window. The record is kept in
 * a property because the click handler reads its RebootRequired flag again.
 */
using NativeReceiverUpdaterHelper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media.Animation;

namespace GarraVex
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Created eagerly, but only the click handler uses it, to start a retry through the
        /// helper's admin or non-admin path.
        /// </summary>
        IAutoUpdateHelper m_autoUpdateHelper { get; set; } = new AutoUpdateHelper();
        private UpdaterServiceUtility.PluginInstallInfo PluginInstallInfo { get; set; }
        private IPluginJsonReader PluginJsonReader { get; set; }
        public MainWindow()
        {
            InitializeComponent();
            PluginJsonReader = new PluginJsonReader();
            // Null when the file is missing or unreadable; then, as with an empty installer list,
            // no expander, header or button text is filled.
            PluginInstallInfo = PluginJsonReader.GetPluginInstallInfoJson();
            if (PluginInstallInfo != null && PluginInstallInfo.Installers.Count() > 0)
            {
                UpdateWindowWithPluginInfo();
            }
        }

        public void UpdateWindowWithPluginInfo()
        {
            // Get Lists of success and failed plugin installs
            List<UpdaterServiceUtility.Installer> successInstalls = PluginInstallInfo.Installers.Where(p => (p.InstallStatus == UpdaterServiceUtility.Models.InstallStatus.PluginInstalled) || (p.InstallStatus == UpdaterServiceUtility.Models.InstallStatus.PluginUpdated)).ToList();
            // Installers whose status is neither installed, updated nor failed fall into neither
            // list, so they are not counted or shown.
            List<UpdaterServiceUtility.Installer> failedInstalls = PluginInstallInfo.Installers.Where(p => p.InstallStatus == UpdaterServiceUtility.Models.InstallStatus.InstallFailed).ToList();
            int successCount = successInstalls.Count;
            int failedCount = failedInstalls.Count;
            bool expandSingleExpander = false;
            // Counts only shown installs across both groups: one failure and no successes expands
            // the failed expander, while two failures, or one of each, leave both collapsed.
            if (successCount + failedCount == 1)
                expandSingleExpander = true;  // If only one expander is getting populated, expand it by default

            // Update the DataGrid associated with failed installs and update items in it
            if (failedCount > 0)
            {
                failed_expander.Visibility = Visibility.Visible;
                // A count above one formats the number into the plural resource, e.g. 3 failures
                // give the plural header with 3; exactly one uses the fixed singular text.
                failed_expander_header.Text = failedCount > 1 ? String.Format(GarraVex.Resources.Resource.FailedInstallsHeader, failedCount.ToString()) : GarraVex.Resources.Resource.FailedInstallHeader;
                failed_dtg.DataContext = failedInstalls.ConvertAll(x => new PluginDataBindingModel(x));
                if (expandSingleExpander)
                {
                    failed_expander.IsExpanded = true;
                }
            }

            // Update the DataGrid associated with successful installs and update items in it
            if (successCount > 0)
            {
                success_expander.Visibility = Visibility.Visible;
                success_expander_header.Text = successCount > 1 ? String.Format(GarraVex.Resources.Resource.SuccessInstallsHeader, successCount.ToString()) : GarraVex.Resources.Resource.SuccessInstallHeader;
                success_dtg.DataContext = successInstalls.ConvertAll(x => new PluginDataBindingModel(x));
                if (expandSingleExpander)
                {
                    success_expander.IsExpanded = true;
                }
            }

            // Update the Retry/Reboot button with useful information for user
            if (PluginInstallInfo.RebootRequired)
            {
                action_btn_text.Text = GarraVex.Resources.Resource.Reboot;
                action_btn_details.Text = GarraVex.Resources.Resource.RebootDetails;
            }
            else
            {
                // The retry text is set even with zero failures, but the grid below stays hidden
                // unless a reboot is pending or something failed.
                action_btn_text.Text = failedCount > 1 ? GarraVex.Resources.Resource.RetryFailedUpdates : GarraVex.Resources.Resource.RetryFailedUpdate;
                action_btn_details.Text = GarraVex.Resources.Resource.RetryDetails;
            }

            if (PluginInstallInfo.RebootRequired || failedCount > 0)
            {
                ActionButtonGrid.Visibility = Visibility.Visible;
            }
        }

        private void Btn_retry_reboot_Click(object sender, RoutedEventArgs e)
        {
            // reboot if plugins update causes a reboot, else retry updates by invoking native helper method CheckForUpdates
            if (PluginInstallInfo.RebootRequired)
            {
                Tracer.WriteLine(CdfTrace.Category.INFO, "Starting a system reboot");
                // Restarts at once: /r reboots and /t 0 sets a zero-second delay.
                System.Diagnostics.Process.Start("shutdown", "/r /t 0"); // Using shutdown as a reboot method.
            }
            else
            {
                Tracer.WriteLine(CdfTrace.Category.INFO, "Starting an update check from GarraVex");
                m_autoUpdateHelper.CheckForUpdatesUtil();
            }

            // Runs after either branch returns; the shutdown process is started but not awaited,
            // while the admin update path blocks until the updater service replies or the pipe
            // fails.
            Close();
        }
    }
}
