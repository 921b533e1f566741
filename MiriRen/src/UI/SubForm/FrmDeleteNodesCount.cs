using System;
using System.Windows.Forms;

namespace MiriRen.UI.SubForm
{
    /// <summary>
    /// 删除在一条直线上的顶点：设置参数后交给功能区的删除方法
    /// </summary>
    public partial class FrmDeleteNodesCount : Form
    {
        /// <summary>
        /// 参数依次为：角度精度、是否合并短线段、短线段距离、短线段角度、角度计算方式（"corner" 拐角 / "line" 偏离直线）
        /// </summary>
        private Action<double, bool, double, double, string> deleteNodes = null;

        public FrmDeleteNodesCount(Action<double, bool, double, double, string> deleteNodes)
        {
            InitializeComponent();
            this.deleteNodes = deleteNodes;
        }

        private void cbDistance_CheckedChanged(object sender, EventArgs e)
        {
            numDistance.Enabled = cbDistance.Checked;
            numAngle.Enabled = cbDistance.Checked;
            rbCorner.Enabled = cbDistance.Checked;
            rbLine.Enabled = cbDistance.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            double accuracy = (double)numAccuracy.Value;
            if (accuracy <= 0)
            {
                MessageBox.Show("角度精度必须大于 0");
                return;
            }
            deleteNodes(accuracy, cbDistance.Checked, (double)numDistance.Value, (double)numAngle.Value,
                rbCorner.Checked ? "corner" : "line");
        }
    }
}
