/*
 * Lets the user edit the favourite-font list: on load, the combo box is filled with font family
 * names and the list box with the cached favourites. Add and remove change only the list box, and
 * nothing is stored until Save hands the whole list to FavFontService. Backup and Restore go
 * through that same service, using an XML file the user picks.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MiriRen.Core;
using MiriRen.DAL;

namespace MiriRen.UI
{
    /// <summary>
    /// 常用字体设置：编辑功能区字体列表中显示的常用字体
    /// </summary>
    public partial class FrmFontsFavourite : Form
    {
        public FrmFontsFavourite()
        {
            InitializeComponent();
        }

        private void FrmFontsFavourite_Load(object sender, EventArgs e)
        {
            foreach (FontFamily family in FontUtility.CreateInstance().Families)
            {
                cmbFont.Items.Add(family.Name);
            }
            LoadFavourites();
        }

        private void LoadFavourites()
        {
            // Clearing first lets this also reload the list after a restore, replacing whatever
            // the list box held.
            listFavourite.Items.Clear();
            listFavourite.Items.AddRange(AppCache.FavouriteFonts.ToArray());
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Text is read rather than the selection, so a typed name that is not in the combo can
            // be added too.
            string name = cmbFont.Text.Trim();
            if (name.Length == 0)
            {
                lblStatus.Text = "请输入或选择字体";
                return;
            }
            if (listFavourite.Items.Contains(name))
            {
                lblStatus.Text = "此字体已在常用字体中";
                return;
            }
            listFavourite.Items.Add(name);
            lblStatus.Text = "";
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (listFavourite.SelectedIndex < 0)
            {
                lblStatus.Text = "请选择要删除的字体";
                return;
            }
            // With the list box's default single selection, exactly one entry is removed.
            listFavourite.Items.RemoveAt(listFavourite.SelectedIndex);
            lblStatus.Text = "";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // SaveFavFonts writes fonts.xml, updates AppCache.FavouriteFonts and refreshes the
            // ribbon's font box.
            FavFontService.Default.SaveFavFonts(listFavourite.Items.Cast<string>().ToList());
            // Setting DialogResult tells a caller that opened the form with ShowDialog that the
            // list was saved.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "常用字体列表|*.xml";
                dialog.FileName = "fonts.xml";
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                try
                {
                    // Errors from the service are shown in the status line instead of escaping the
                    // click handler.
                    FavFontService.Default.Backup(dialog.FileName);
                    lblStatus.Text = "已备份";
                }
                catch (Exception ex)
                {
                    lblStatus.Text = "备份失败：" + ex.Message;
                }
            }
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "常用字体列表|*.xml";
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                try
                {
                    // Any adds or removals not yet saved are lost, because the list box is
                    // reloaded from the cache.
                    FavFontService.Default.Restore(dialog.FileName);
                    LoadFavourites();
                    // Restore reloads AppCache.FavouriteFonts but leaves the ribbon as it was.
                    Addin.ribbon.InvalidateControl("cmbFonts");
                    lblStatus.Text = "已恢复";
                }
                catch (Exception ex)
                {
                    lblStatus.Text = "恢复失败：" + ex.Message;
                }
            }
        }
    }
}
