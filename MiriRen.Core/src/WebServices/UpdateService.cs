/*
 * Checks an update server for a newer add-in version and, when there is one, downloads the update
 * package to a local file. The singleton's State goes from None to NewVersion, NoNewVersion or
 * Failed in CheckNewVersion, and then to Ready or Failed in DownloadNewVersion. DetectNewVersion
 * chains the two steps, so a download only follows a check that found a newer version. Errors in
 * either step are logged and recorded in State instead of being thrown. Lastest keeps the
 * description last read from the server.
 */
using System;
using System.IO;
using System.Net;
using System.Xml.Serialization;
using MiriRen.Core.Models;

namespace MiriRen.Core.WebServices
{
    /// <summary>
    /// 插件升级：从升级服务器读取最新版本，有新版本时下载升级包。
    /// 升级包在关闭 PowerPoint 时由插件交给 MiriRen.Update.exe 安装。
    /// </summary>
    public class UpdateService
    {
        public enum UpdateState
        {
            /// <summary>还没有检测</summary>
            None,
            /// <summary>已是最新版本</summary>
            NoNewVersion,
            /// <summary>有新版本，升级包还没有下载</summary>
            NewVersion,
            /// <summary>升级包已下载</summary>
            Ready,
            /// <summary>检测或下载失败</summary>
            Failed
        }

        private static readonly UpdateService instance = new UpdateService();

        public static UpdateService Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// 下载的升级包
        /// </summary>
        public static string ZipFilename
        {
            // The path is rebuilt on every access from the application's "update" subfolder, so
            // the download target and the file handed on later are the same.
            get { return Path.Combine(LPath.SubAppFolder("update"), "MiriRen.zip"); }
        }

        public UpdateState State { get; private set; }

        /// <summary>
        /// 当前加载的插件版本
        /// </summary>
        public string CurrentVersion
        {
            // Version.ToString() gives the full dotted version, which CheckNewVersion parses back
            // into a Version for comparison.
            get { return AppData.MainAssembly.GetName().Version.ToString(); }
        }

        /// <summary>
        /// 服务器上的最新版本及其说明；检测之前为 null
        /// </summary>
        public VersionDescription Lastest { get; private set; }

        /// <summary>
        /// 服务器上的最新版本号；检测之前为 null
        /// </summary>
        public string LastestVersion
        {
            get { return this.Lastest == null ? null : this.Lastest.VersionCode; }
        }

        private UpdateService()
        {
            this.State = UpdateState.None;
        }

        /// <summary>
        /// 检测新版本，有新版本时下载升级包（插件加载时在新线程中运行）
        /// </summary>
        public void DetectNewVersion()
        {
            // When the check fails or finds no newer version, nothing is downloaded, and State
            // keeps the value CheckNewVersion set.
            if (CheckNewVersion())
            {
                DownloadNewVersion();
            }
        }

        /// <summary>
        /// 从服务器读取最新版本，返回是否比当前版本新
        /// </summary>
        public bool CheckNewVersion()
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(VersionDescription));
                using (WebClient client = new WebClient())
                using (Stream stream = client.OpenRead(Urls.VersionFile))
                {
                    // Lastest is replaced only when deserialization succeeds; a failed read leaves
                    // the previous value.
                    this.Lastest = (VersionDescription)serializer.Deserialize(stream);
                }
                this.State = new Version(this.Lastest.VersionCode) > new Version(this.CurrentVersion) ? UpdateState.NewVersion : UpdateState.NoNewVersion;
            }
            catch (Exception ex)
            {
                this.State = UpdateState.Failed;
                Logger.Instance.Error("检测新版本失败：" + ex.Message);
            }
            // Only NewVersion returns true; NoNewVersion and Failed both return false.
            return this.State == UpdateState.NewVersion;
        }

        /// <summary>
        /// 下载最新版本的升级包到 ZipFilename
        /// </summary>
        public void DownloadNewVersion()
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    // State becomes Ready only after DownloadFile returns without an exception;
                    // any exception leaves State at Failed.
                    client.DownloadFile(Urls.UpdateZip, ZipFilename);
                }
                this.State = UpdateState.Ready;
            }
            catch (Exception ex)
            {
                this.State = UpdateState.Failed;
                Logger.Instance.Error("下载升级包失败：" + ex.Message);
            }
        }
    }
}
