/*
 * Dialog over the shared UpdateService: the buttons run a check or a download synchronously on the
 * UI thread, and ShowState then redraws the versions, description and state text from the service.
 */
using System;
using System.Windows.Forms;
using MiriRen.Core.WebServices;

namespace MiriRen.Core.UI
{
    public partial class FrmAddinUpdate : Form
    {
        public FrmAddinUpdate()
        {
            InitializeComponent();
            this.ShowState();
        }

        /// <summary>
        /// 显示当前版本、最新版本和升级状态
        /// </summary>
        private void ShowState()
        {
            UpdateService service = UpdateService.Instance;
            this.lblCurrentVersion.Text = "当前版本：" + service.CurrentVersion;
            // LastestVersion is null until a check has run, and is then shown with a placeholder
            // text.
            this.lblLastestVersion.Text = "最新版本：" + (service.LastestVersion ?? "未检测");
            this.txtDescription.Text = service.Lastest == null ? "" : service.Lastest.Description;
            // Any state not listed here falls to the default prompt to run a check.
            switch (service.State)
            {
                case UpdateService.UpdateState.NoNewVersion:
                    this.lblState.Text = "已是最新版本";
                    break;
                case UpdateService.UpdateState.NewVersion:
                    this.lblState.Text = "发现新版本，点击“下载更新”下载升级包";
                    break;
                case UpdateService.UpdateState.Ready:
                    this.lblState.Text = "升级包已下载，关闭 PowerPoint 后自动升级";
                    break;
                case UpdateService.UpdateState.Failed:
                    this.lblState.Text = "检测或下载失败，详见日志";
                    break;
                default:
                    this.lblState.Text = "点击“检查更新”检测新版本";
                    break;
            }
            // 只有发现新版本且还没有下载时才能下载
            this.btnDownload.Enabled = service.State == UpdateService.UpdateState.NewVersion;
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Runs on the UI thread and blocks until it returns; ShowState then reads whatever
            // state the service left, Failed included.
            UpdateService.Instance.CheckNewVersion();
            this.Cursor = Cursors.Default;
            this.ShowState();
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Reachable only while the state is NewVersion, because ShowState disables this button
            // otherwise.
            UpdateService.Instance.DownloadNewVersion();
            this.Cursor = Cursors.Default;
            this.ShowState();
        }
    }
}
