/*
 * Turns the shapes selected in the active window into a frame-by-frame animation on the current
 * slide. The OK handler passes them, with the delay, per-frame time, total time and
 * hold-last-frame option, to AnimMethod.FrameAnimation. The Application comes in through the
 * constructor and is kept for each click.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MiriRen.BLL;
using NetOffice.PowerPointApi;
using NetOffice.PowerPointApi.Enums;

namespace MiriRen.Core.Model
{
    /// <summary>
    /// 逐帧动画：选中的形状按选择顺序作为各帧，依次出现、消失
    /// </summary>
    public partial class FrmFrameAnimation : Form
    {
        private NetOffice.PowerPointApi.Application app = null;

        public FrmFrameAnimation(NetOffice.PowerPointApi.Application app)
        {
            InitializeComponent();
            this.app = app;
        }

        /// <summary>
        /// 取当前选择的形状，按设置的延迟、每帧时间、总时间和是否保留最后一帧添加逐帧动画
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Selection sel = app.ActiveWindow.Selection;
            // Only a shape selection has a ShapeRange to take frames from, so anything else shows
            // a message and adds nothing.
            if (sel.Type != PpSelectionType.ppSelectionShapes)
            {
                MessageBox.Show("请选择多个对象之后使用此功能");
                return;
            }
            List<Shape> shapes = sel.ShapeRange.ToList();
            try
            {
                AnimMethod.FrameAnimation(app.ActiveWindow.View.Slide as Slide, shapes, (float)numDelay.Value,
                    (float)numInterval.Value, (float)numTotal.Value, cbHolding.Checked);
            }
            catch (Exception ex)
            {
                // A failure shows its message and returns before lblInfo is updated, so the label
                // keeps the previous count.
                MessageBox.Show(ex.Message);
                return;
            }
            // The count shown is shapes.Count, the number of selected shapes that were passed in.
            lblInfo.Text = string.Format("已添加 {0} 帧", shapes.Count);
        }
    }
}
