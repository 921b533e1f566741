namespace MiriRen.Core.WebServices
{
    /// <summary>
    /// 网站与升级服务器的地址。根地址来自设置 ServerRoot（默认指向本机的升级服务器，见 stubs/UpdateServer）。
    /// </summary>
    public static class Urls
    {
        /// <summary>
        /// 网站根地址，以 / 结尾
        /// </summary>
        public static string ServerRoot
        {
            get { return CustomSettings.Default.ServerRoot; }
        }

        /// <summary>
        /// 最新版本的说明文件（VersionDescription 的 XML）
        /// </summary>
        public static string VersionFile
        {
            get { return ServerRoot + "version.xml"; }
        }

        /// <summary>
        /// 最新版本的升级包
        /// </summary>
        public static string UpdateZip
        {
            get { return ServerRoot + "MiriRen.zip"; }
        }
    }
}
