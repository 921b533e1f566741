/*
 * Tests the options dialog and the update check against the shared CustomSettings.Default object
 * and an update server kept as files under the repository's stubs folder. Each test first stores
 * the settings it is about to change and writes them back in a finally block, because
 * CustomSettings.Default is shared by every test and the options test reads its values back with
 * Reload. The update tests point ServerRoot at a file URI and set AppData.MainAssembly to choose
 * the local version that is compared with the server's 2.0.0.0. They then check
 * UpdateService.Instance's state and whether its zip file exists.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MiriRen.Core;
using MiriRen.Core.UI;
using MiriRen.Core.WebServices;
using Xunit;
using static MiriRen.Tests.TestHost;

namespace MiriRen.Tests
{
    /// <summary>
    /// MiriRen.Core: settings, add-in folder and log, sign-in stand-in, update check and its dialogs.
    /// </summary>
    public class CoreTests
    {
        [Fact]
        public void OptionsDialog_LoadsSettingsAndOkSavesThemAndRunsCallback()
        {
            // The stored values are captured before the dialog changes them, so the finally block
            // can restore them whether or not an assert fails.
            bool showTab2 = CustomSettings.Default.ShowTab2;
            int lineCount = CustomSettings.Default.SplitLineEqualityCount;
            bool called = false;
            try
            {
                // The callback only sets a flag, so the later assert proves that pressing OK runs
                // the callback given to the constructor.
                using (FrmAddinConfig form = new FrmAddinConfig(() => called = true))
                {
                    form.Show();
                    Assert.Equal(showTab2, Get<CheckBox>(form, "cbShowTab2").Checked);
                    Get<CheckBox>(form, "cbShowTab2").Checked = !showTab2;
                    // Setting Value assumes the stored count is below the control's maximum,
                    // because NumericUpDown throws on a value outside its range.
                    Get<NumericUpDown>(form, "numSplitCurveCount").Value = lineCount + 1;
                    Get<Button>(form, "btnOK").PerformClick();
                }
                Assert.True(called);
                // Reload replaces the values in memory with the stored ones, so the asserts after
                // it show that OK saved the settings and did not merely set them.
                CustomSettings.Default.Reload();
                Assert.Equal(!showTab2, CustomSettings.Default.ShowTab2);
                Assert.Equal(lineCount + 1, CustomSettings.Default.SplitLineEqualityCount);
            }
            finally
            {
                CustomSettings.Default.ShowTab2 = showTab2;
                CustomSettings.Default.SplitLineEqualityCount = lineCount;
                // Save writes the restored values back, so the stored settings end as they began.
                CustomSettings.Default.Save();
            }
        }

        [Fact]
        public void UpdateDialog_FindsNewerVersionAndDownloadsItsZip()
        {
            string root = CustomSettings.Default.ServerRoot;
            AppData.MainAssembly = typeof(CustomSettings).Assembly;
            CustomSettings.Default.ServerRoot = new Uri(Path.Combine(RepoRoot(), "stubs", "UpdateServer", "wwwroot")).AbsoluteUri + "/";
            try
            {
                // A zip left by an earlier run is removed, so the File.Exists check below can only
                // pass through this download (File.Delete does not throw when the file is absent).
                File.Delete(UpdateService.ZipFilename);
                using (FrmAddinUpdate form = new FrmAddinUpdate())
                {
                    form.Show();
                    Get<Button>(form, "btnCheck").PerformClick();
                    Assert.Equal("最新版本：2.0.0.0", Get<Label>(form, "lblLastestVersion").Text);
                    Get<Button>(form, "btnDownload").PerformClick();
                    // The state is checked right after the click, so the download is expected to
                    // have finished by the time PerformClick returns.
                    Assert.Equal(UpdateService.UpdateState.Ready, UpdateService.Instance.State);
                    Assert.True(File.Exists(UpdateService.ZipFilename));
                    Assert.False(Get<Button>(form, "btnDownload").Enabled);
                }
            }
            finally
            {
                CustomSettings.Default.ServerRoot = root;
            }
        }

        [Fact]
        public void DetectNewVersion_SameOrOlderOnServer_DownloadsNothing()
        {
            string root = CustomSettings.Default.ServerRoot;
            // mscorlib 4.0.0.0 is newer than the server's 2.0.0.0.
            AppData.MainAssembly = typeof(object).Assembly;
            CustomSettings.Default.ServerRoot = new Uri(Path.Combine(RepoRoot(), "stubs", "UpdateServer", "wwwroot")).AbsoluteUri + "/";
            try
            {
                File.Delete(UpdateService.ZipFilename);
                // The check runs without any dialog, so this test covers the service alone.
                UpdateService.Instance.DetectNewVersion();
                Assert.Equal(UpdateService.UpdateState.NoNewVersion, UpdateService.Instance.State);
                Assert.False(File.Exists(UpdateService.ZipFilename));
            }
            finally
            {
                CustomSettings.Default.ServerRoot = root;
                // MainAssembly is set back to the add-in assembly that the other update test also
                // uses.
                AppData.MainAssembly = typeof(CustomSettings).Assembly;
            }
        }
    }
}
