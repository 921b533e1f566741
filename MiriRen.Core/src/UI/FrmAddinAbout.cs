/*
 * About dialog that fills its name and version labels from the main assembly and opens on the page
 * chosen by State.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace MiriRen.Core.UI
{
    public partial class FrmAddinAbout : Form
    {
        /// <summary>
        /// 打开时显示的页面
        /// </summary>
        public enum State
        {
            About,
            Donation
        }

        public FrmAddinAbout(State state)
        {
            // Controls exist only after this call, so labels and the picture are set afterwards;
            // AppData.MainAssembly must already be set by then or GetName is called on null.
            InitializeComponent();

            //插件名称和版本
            AssemblyName name = AppData.MainAssembly.GetName();
            this.lblName.Text = name.Name;
            this.lblVersion.Text = "版本：" + name.Version;

            //捐赠二维码（暂无图片，用空白图占位）
            Bitmap placeholder = new Bitmap(160, 160);
            using (Graphics g = Graphics.FromImage(placeholder))
            {
                g.Clear(Color.White);
            }
            this.picDonation.Image = placeholder;

            // Any State other than Donation opens the About page.
            this.tabControl1.SelectedTab = state == State.Donation ? this.tabDonation : this.tabAbout;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
