/*
 * Only chooses and saves the split count. The constructor loads the count and the show-dialog flag
 * from CustomSettings, and the label previews the first shape's piece length whenever the count
 * changes. OK writes both values back and closes with DialogResult.OK for the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MiriRen.Core;
using NetOffice.PowerPointApi;

namespace MiriRen.UI
{
    /// <summary>
    /// 线条等分：设置等分数，保存到设置中，由调用方按设置进行等分
    /// </summary>
    public partial class FrmSplitLineEquality : Form
    {
        private List<Shape> shapes = null;

        public FrmSplitLineEquality(List<Shape> shapes)
        {
            InitializeComponent();
            this.shapes = shapes;
            numCount.Value = CustomSettings.Default.SplitLineEqualityCount;
            cbShowForm.Checked = CustomSettings.Default.SplitCurveShowForm;
            ShowPieceLength();
        }

        private void numCount_ValueChanged(object sender, EventArgs e)
        {
            ShowPieceLength();
        }

        /// <summary>
        /// 显示第一个形状等分后每段的长度
        /// </summary>
        private void ShowPieceLength()
        {
            // Returns early for a null or empty list or a count of 0, so nothing is divided by
            // zero.
            if (shapes == null || shapes.Count == 0 || numCount.Value < 1) return;
            // For a line of length 300 and a count of 4, the label shows 75.0.
            double length = shapes[0].Line.Length();
            lblInfo.Text = string.Format("共 {0} 个形状，第一个每段长度 {1:F1}", shapes.Count, length / (double)numCount.Value);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int count = (int)numCount.Value;
            // The control allows 0 and 1, so these are rejected here and the dialog stays open.
            if (count < 2)
            {
                MessageBox.Show("等分数至少为 2");
                return;
            }
            CustomSettings.Default.SplitLineEqualityCount = count;
            CustomSettings.Default.SplitCurveShowForm = cbShowForm.Checked;
            CustomSettings.Default.Save();
            // Setting DialogResult closes the modal dialog, and the caller reads the saved count
            // from the settings.
            this.DialogResult = DialogResult.OK;
        }
    }
}
