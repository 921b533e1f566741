/*
 * Collects the font names used by text in the active presentation and copies the matching font
 * files to a chosen folder. On load, the shapes of every slide are scanned, and the names are
 * deduplicated and sorted into a checked list with all of them ticked. Export scans the Windows
 * font folders into a map from names to files. It then copies the files of each ticked name,
 * overwriting files of the same name, and reports how many were copied and which names had no
 * file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi;
using MiriRen.BLL;

namespace MiriRen.UI
{
    /// <summary>
    /// 列出演示文稿使用的字体，并把字体文件复制到指定文件夹
    /// </summary>
    public partial class FrmFontsExport : Form
    {
        NetOffice.PowerPointApi.Application app = Addin.app;

        public FrmFontsExport()
        {
            InitializeComponent();
        }

        private void FrmFontsExport_Load(object sender, EventArgs e)
        {
            SortedSet<string> names = new SortedSet<string>();
            foreach (Slide slide in app.ActivePresentation.Slides)
            {
                foreach (Shape shape in MyMethod.GetSldShapes(slide))
                {
                    // Skips groups and any shape that has no text frame or an empty one; the
                    // short-circuit order means HasText is only read once a text frame is known to
                    // exist.
                    if (shape.Type == MsoShapeType.msoGroup || shape.HasTextFrame != MsoTriState.msoTrue
                        || shape.TextFrame.HasText != MsoTriState.msoTrue)
                        continue;
                    // Both the Latin font name and the East Asian one are taken, since Chinese
                    // text can use a different font from the Latin text beside it.
                    foreach (string name in new string[] { shape.TextFrame.TextRange.Font.Name, shape.TextFrame2.TextRange.Font.NameFarEast })
                    {
                        // Empty means mixed fonts; names starting with '+' refer to the theme's fonts
                        // (+mn-lt, +mj-ea ...), not to a font file.
                        if (!string.IsNullOrEmpty(name) && !name.StartsWith("+"))
                        {
                            names.Add(name);
                        }
                    }
                }
            }
            foreach (string name in names)
            {
                listFonts.Items.Add(name, true);
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = "选择字体文件导出的文件夹";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    txtFolder.Text = dialog.SelectedPath;
                }
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            string folder = txtFolder.Text.Trim();
            if (folder.Length == 0)
            {
                lblStatus.Text = "请选择导出的文件夹";
                return;
            }
            if (listFonts.CheckedItems.Count == 0)
            {
                lblStatus.Text = "请勾选要导出的字体";
                return;
            }

            Cursor = Cursors.WaitCursor;
            // Built afresh on every export and reads each font file on disk, so this is the slow
            // step behind the wait cursor.
            Dictionary<string, List<string>> fontFiles = GetFontFiles();
            // Does nothing if the folder already exists.
            Directory.CreateDirectory(folder);
            int copied = 0;
            List<string> missing = new List<string>();
            foreach (string name in listFonts.CheckedItems)
            {
                List<string> files;
                // Names with no file found are collected for the status line instead of stopping
                // the export.
                if (!fontFiles.TryGetValue(name, out files))
                {
                    missing.Add(name);
                    continue;
                }
                foreach (string file in files)
                {
                    // Only the file name is kept, so same-named files from the system and user
                    // folders land on one path; overwriting is allowed, so running the export
                    // twice works.
                    File.Copy(file, Path.Combine(folder, Path.GetFileName(file)), true);
                    copied++;
                }
            }
            Cursor = Cursors.Default;

            lblStatus.Text = string.Format("已导出 {0} 个字体文件", copied);
            if (missing.Count > 0)
            {
                lblStatus.Text += "，未找到：" + string.Join("、", missing);
            }
        }

        /// <summary>
        /// 字体名称到字体文件的对照（一个字体的常规、粗体、斜体等可能是几个文件）
        /// </summary>
        /// <remarks>
        /// Looks in the system font folder and the per-user font folder of Windows 10. Each family
        /// is known by its name in the current language and by its English and Chinese names, so
        /// both "微软雅黑" and "Microsoft YaHei" find msyh.ttc.
        /// </remarks>
        private static Dictionary<string, List<string>> GetFontFiles()
        {
            // Case-insensitive keys, so a name from PowerPoint matches whatever its letter case.
            Dictionary<string, List<string>> fontFiles = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
            string[] folders = new string[]
            {
                Environment.GetFolderPath(Environment.SpecialFolder.Fonts),
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Microsoft", "Windows", "Fonts")
            };
            string[] extensions = new string[] { ".ttf", ".otf", ".ttc" };
            foreach (string folder in folders)
            {
                if (!Directory.Exists(folder)) continue;
                foreach (string file in Directory.GetFiles(folder))
                {
                    // The extension is compared in lower case, so files ending in .TTF are
                    // included too.
                    if (!extensions.Contains(Path.GetExtension(file).ToLowerInvariant())) continue;
                    try
                    {
                        // Each file gets its own collection, so its families can be read and
                        // released before the next file is loaded.
                        using (PrivateFontCollection collection = new PrivateFontCollection())
                        {
                            collection.AddFontFile(file);
                            foreach (FontFamily family in collection.Families)
                            {
                                // 1033 is the English (US) locale and 2052 is Chinese (PRC).
                                // Distinct drops repeats when these names agree, and a .ttc
                                // holding several families maps each of them to the same file.
                                foreach (string name in new string[] { family.Name, family.GetName(1033), family.GetName(2052) }.Distinct())
                                {
                                    if (!fontFiles.ContainsKey(name))
                                    {
                                        fontFiles[name] = new List<string>();
                                    }
                                    // Keeps one file from being listed twice under a name, for
                                    // example when two families in one .ttc share a name.
                                    if (!fontFiles[name].Contains(file))
                                    {
                                        fontFiles[name].Add(file);
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                        // A damaged or unsupported font file is skipped.
                    }
                }
            }
            return fontFiles;
        }
    }
}
