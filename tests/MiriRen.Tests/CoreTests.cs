using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MiriRen.Core;
using MiriRen.Core.UI;
using MiriRen.Core.WebServices;
using Xunit;

namespace MiriRen.Tests
{
    /// <summary>
    /// MiriRen.Core: settings, add-in folder and log, sign-in stand-in, update check and its dialogs.
    /// </summary>
    public class CoreTests
    {
        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>file:// URL of stubs/UpdateServer/wwwroot in this checkout.</summary>
        static string StubServerRoot()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs", "UpdateServer", "wwwroot")))
            {
                dir = dir.Parent;
            }
            return new Uri(Path.Combine(dir.FullName, "stubs", "UpdateServer", "wwwroot")).AbsoluteUri + "/";
        }

        [Fact]
        public void OptionsDialog_LoadsSettingsAndOkSavesThemAndRunsCallback()
        {
            bool showTab2 = CustomSettings.Default.ShowTab2;
            int lineCount = CustomSettings.Default.SplitLineEqualityCount;
            bool called = false;
            try
            {
                using (FrmAddinConfig form = new FrmAddinConfig(() => called = true))
                {
                    form.Show();
                    Assert.Equal(showTab2, Find<CheckBox>(form, "cbShowTab2").Checked);
                    Find<CheckBox>(form, "cbShowTab2").Checked = !showTab2;
                    Find<NumericUpDown>(form, "numSplitCurveCount").Value = lineCount + 1;
                    Find<Button>(form, "btnOK").PerformClick();
                }
                Assert.True(called);
                CustomSettings.Default.Reload();
                Assert.Equal(!showTab2, CustomSettings.Default.ShowTab2);
                Assert.Equal(lineCount + 1, CustomSettings.Default.SplitLineEqualityCount);
            }
            finally
            {
                CustomSettings.Default.ShowTab2 = showTab2;
                CustomSettings.Default.SplitLineEqualityCount = lineCount;
                CustomSettings.Default.Save();
            }
        }

        [Fact]
        public void Settings_SaveAndReload_KeepChangedAndUntouchedValues()
        {
            int rows = CustomSettings.Default.CutShapeRowsCount;
            try
            {
                CustomSettings.Default.CutShapeRowsCount = rows + 1;
                CustomSettings.Default.Save();
                CustomSettings.Default.Reload();
                Assert.Equal(rows + 1, CustomSettings.Default.CutShapeRowsCount);
                // A setting left at its default keeps it through Save and Reload.
                Assert.Equal("http://127.0.0.1:8765/", CustomSettings.Default.ServerRoot);
            }
            finally
            {
                CustomSettings.Default.CutShapeRowsCount = rows;
                CustomSettings.Default.Save();
            }
        }

        [Fact]
        public void AboutDialog_ShowsAddinNameAndVersion()
        {
            AppData.MainAssembly = typeof(CustomSettings).Assembly;
            using (FrmAddinAbout form = new FrmAddinAbout(FrmAddinAbout.State.About))
            {
                form.Show();
                Assert.Equal("MiriRen.Core", Find<Label>(form, "lblName").Text);
                Assert.Equal("版本：" + typeof(CustomSettings).Assembly.GetName().Version, Find<Label>(form, "lblVersion").Text);
                Assert.Equal("tabAbout", Find<TabControl>(form, "tabControl1").SelectedTab.Name);
            }
        }

        [Fact]
        public void AboutDialog_DonationPageShowsPlaceholderImage()
        {
            AppData.MainAssembly = typeof(CustomSettings).Assembly;
            using (FrmAddinAbout form = new FrmAddinAbout(FrmAddinAbout.State.Donation))
            {
                form.Show();
                Assert.Equal("tabDonation", Find<TabControl>(form, "tabControl1").SelectedTab.Name);
                Assert.NotNull(Find<PictureBox>(form, "picDonation").Image);
            }
        }

        [Fact]
        public void UpdateDialog_FindsNewerVersionAndDownloadsItsZip()
        {
            string root = CustomSettings.Default.ServerRoot;
            AppData.MainAssembly = typeof(CustomSettings).Assembly;
            CustomSettings.Default.ServerRoot = StubServerRoot();
            try
            {
                File.Delete(UpdateService.ZipFilename);
                using (FrmAddinUpdate form = new FrmAddinUpdate())
                {
                    form.Show();
                    Find<Button>(form, "btnCheck").PerformClick();
                    Assert.Equal("最新版本：2.0.0.0", Find<Label>(form, "lblLastestVersion").Text);
                    Find<Button>(form, "btnDownload").PerformClick();
                    Assert.Equal(UpdateService.UpdateState.Ready, UpdateService.Instance.State);
                    Assert.True(File.Exists(UpdateService.ZipFilename));
                    Assert.False(Find<Button>(form, "btnDownload").Enabled);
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
            CustomSettings.Default.ServerRoot = StubServerRoot();
            try
            {
                File.Delete(UpdateService.ZipFilename);
                UpdateService.Instance.DetectNewVersion();
                Assert.Equal(UpdateService.UpdateState.NoNewVersion, UpdateService.Instance.State);
                Assert.False(File.Exists(UpdateService.ZipFilename));
            }
            finally
            {
                CustomSettings.Default.ServerRoot = root;
                AppData.MainAssembly = typeof(CustomSettings).Assembly;
            }
        }

        [Fact]
        public void AddinFolder_IsTheAssemblyFolderAndHoldsTheLog()
        {
            // The install folder, not the shadow copy the test runner loads the assembly from.
            Assert.Equal(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'), LPath.AppFolder);
            LPath.SubAppFolder(@"cache\image");
            Assert.True(Directory.Exists(Path.Combine(LPath.AppFolder, "cache", "image")));
            string mark = Guid.NewGuid().ToString();
            Logger.Instance.Error(mark);
            Assert.StartsWith(Path.Combine(LPath.AppFolder, "log"), Logger.Instance.LogFilename);
            Assert.Contains(mark, File.ReadAllText(Logger.Instance.LogFilename));
        }

        [Fact]
        public void UserLabel_NobodySignedIn()
        {
            ApiService.Instance.SigninCallback += () => { };
            ApiService.Instance.LogoutUser();
            Assert.Equal(0, ApiService.Instance.User.Uid);
        }
    }
}
