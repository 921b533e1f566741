/*
 * Keeps a favourite font list in fonts.xml under LPath.AppFolder, stored as name elements under a
 * FavouriteFonts root, with one shared instance reached through Default. GetFavFonts reads the
 * list, while SaveFavFonts removes duplicates, writes the file, and then refreshes AppCache and
 * the ribbon font box. Backup and Restore copy the file to or from another path, and Restore
 * reloads AppCache afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using NetOffice.OfficeApi;

using WelteRo;

namespace MiriRen.DAL
{
    /// <summary>
    /// 最爱字体服务类（单例）
    /// </summary>
    class FavFontService
    {
        private FavFontService()
        { }

        private string fontConfFile = "";

        private static FavFontService _fontService = new FavFontService();

        public static FavFontService Default
        {
            get
            {
                return _fontService;
            }
        }

        /// <summary>
        /// 最爱字体配置文件路径
        /// </summary>
        private string FontConfFile
        {
            get
            {
                // The path is built on first read and reused afterwards; forward slashes are
                // turned into backslashes.
                if (String.IsNullOrEmpty(fontConfFile))
                {
                    fontConfFile = Path.Combine(LPath.AppFolder, "fonts.xml").Replace("/", "\\");
                }
                return fontConfFile;
            }
        }

        /// <summary>
        /// 获取最爱字体列表
        /// </summary>
        /// <returns></returns>
        public List<string> GetFavFonts()
        {
            List<String> FavFonts = new List<string>();
            // A missing file yields an empty list; the reader refuses DTDs and resolves no
            // external resources.
            if (File.Exists(FontConfFile))
            {
                XDocument doc;
                XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                using (XmlReader reader = XmlReader.Create(FontConfFile, settings))
                {
                    doc = XDocument.Load(reader);
                }
                XElement root = doc.Root;
                if (root.HasElements)
                {
                    // Only direct children of the root named name are read, in document order;
                    // other elements are skipped.
                    List<string> FavInDoc = root.Elements().Where(e => e.Name == "name").Select(e => e.Value).ToList();
                    FavFonts.AddRange(FavInDoc);
                }
            }
            return FavFonts;
        }

        /// <summary>
        /// 向配置文件中保存最爱字体列表
        /// </summary>
        /// <param name="fontLst"></param>
        public void SaveFavFonts(List<string> fontLst)
        {
            // Duplicates are removed in place, keeping first occurrences and their order. For [A,
            // B, A, C, B], index 2 goes when i is 0 and index 3 when i is 1, leaving [A, B, C].
            // The match is case-sensitive, and the caller's own list is changed and then stored in
            // AppCache.
            for (var i = 0; i < fontLst.Count; i++)
            {
                for (var j = fontLst.Count - 1; j >= i + 1; j--)
                {
                    if (fontLst[j] == fontLst[i])
                    {
                        fontLst.RemoveAt(j);
                    }
                }
            }
            try
            {
                string[] fontNames = new string[fontLst.Count];
                fontLst.CopyTo(fontNames);
                XDocument doc = new XDocument();
                XElement root = new XElement("FavouriteFonts");
                foreach (string fontName in fontNames)
                {
                    XElement xe = new XElement("name", fontName);
                    root.Add(xe);
                }
                doc.Add(root);
                doc.Save(FontConfFile);
                // The cache and the ribbon font box are updated only after the file is written;
                // a failure in saving is shown and leaves both as they were.
                AppCache.FavouriteFonts = fontLst;
                Addin.ribbon.InvalidateControl("cmbFonts");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("常用字体保存失败：" + ex.Message);
            }
        }

        /// <summary>
        /// 备份常用字体列表
        /// </summary>
        public void Backup(string filepath)
        {
            // Overwrites any file at filepath; File.Copy throws if the config file does not exist
            // yet.
            File.Copy(FontConfFile, filepath, true);
        }

        /// <summary>
        /// 恢复字体列表
        /// </summary>
        public void Restore(string filepath)
        {
            if (File.Exists(filepath))
            {
                // The config file is overwritten before the cache is reloaded from it; a missing
                // source throws before anything changes.
                File.Copy(filepath, FontConfFile, true);
                AppCache.FavouriteFonts = GetFavFonts();
            }
            else
            {
                throw new Exception("文件不存在！");
            }
        }
    }
}
