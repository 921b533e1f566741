/*
 * Repeats a single-node ribbon delete a chosen number of times on the selected shapes. The radio
 * buttons choose whether the first-node or the last-node action is repeated.
 */
using System;
using System.Windows.Forms;
using NetOffice.PowerPointApi;
using NetOffice.PowerPointApi.Enums;

namespace MiriRen.UI.SubForm
{
    /// <summary>
    /// 删除指定个顶点：从所选矢量形状的起点或终点删除若干个顶点
    /// </summary>
    public partial class FrmDeleteNodes : Form
    {
        private NetOffice.PowerPointApi.Application app = null;

        public FrmDeleteNodes()
        {
            InitializeComponent();
            this.app = Addin.app;
        }

        /// <summary>
        /// 删除：重复执行功能区的“删除第一个顶点”或“删除最后一个顶点”
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Selection selection = app.ActiveWindow.Selection;
            // Anything other than a shape selection stops here with a prompt, before the ribbon
            // object is created.
            if (selection.Type != PpSelectionType.ppSelectionShapes)
            {
                MessageBox.Show("请选择一系列矢量形状");
                return;
            }
            RibbonCallback ribbonCallback = RibbonCallback.CreateInstance(app);
            int count = (int)numCount.Value;
            // count is a whole number from 1 to 1000. The dialog stays open afterwards, so the
            // action can be repeated.
            for (int i = 0; i < count; i++)
            {
                if (rbFirst.Checked)
                    ribbonCallback.DeleteFirstNode();
                else
                    ribbonCallback.DeleteLastNode();
            }
        }
    }
}
