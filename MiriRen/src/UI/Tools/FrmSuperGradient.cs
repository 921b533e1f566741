using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi;
using NetOffice.PowerPointApi.Enums;
using WelteRo.ScriptEngine;

namespace MiriRen.UI.Tools
{
    /// <summary>
    /// 公式渐变：所选形状按选择顺序从起始颜色渐变到终止颜色，渐变进度由公式计算
    /// </summary>
    public partial class FrmSuperGradient : Form
    {
        private NetOffice.PowerPointApi.Application app = null;

        public FrmSuperGradient()
        {
            InitializeComponent();
            this.app = Addin.app;
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            Button button = sender as Button;
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = button.BackColor;
                if (dialog.ShowDialog() == DialogResult.OK)
                    button.BackColor = dialog.Color;
            }
        }

        /// <summary>
        /// 应用：第 i 个形状（共 n 个）的 $ = i / (n - 1)，公式结果（限制在 0 到 1 之间）为颜色进度
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            Selection selection = app.ActiveWindow.Selection;
            if (selection.Type != PpSelectionType.ppSelectionShapes || selection.ShapeRange.Count < 2)
            {
                MessageBox.Show("请至少选择两个形状");
                return;
            }
            List<Shape> shapes = selection.ShapeRange.ToList();

            // $ runs from 0 for the first shape to 1 for the last, in equal steps.
            double[] values;
            try
            {
                values = ScriptEngine.Eval(tbFormula.Text, "$", 0, 1.0 / (shapes.Count - 1), 1);
            }
            catch (Exception ex)
            {
                MessageBox.Show("公式错误：" + ex.Message);
                return;
            }

            Color start = btnStartColor.BackColor;
            Color end = btnEndColor.BackColor;
            for (int i = 0; i < shapes.Count; i++)
            {
                double v = Math.Max(0, Math.Min(1, values[i]));
                Color color = Color.FromArgb(
                    (int)Math.Round(start.R + (end.R - start.R) * v),
                    (int)Math.Round(start.G + (end.G - start.G) * v),
                    (int)Math.Round(start.B + (end.B - start.B) * v));
                shapes[i].Fill.Visible = MsoTriState.msoTrue;
                shapes[i].Fill.ForeColor.RGB = ColorTranslator.ToOle(color);
            }
        }
    }
}
