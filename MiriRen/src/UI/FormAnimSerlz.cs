/*
 * Lists the animation effects of the active slide's main sequence in a grid and writes edited
 * durations and delays back to them. LoadEffects fills the effects list and the grid in one loop,
 * so row i always describes effects[i], and btnApply_Click relies on that pairing when it writes
 * timings back. KindDesc and EffectDesc turn each effect into display text through the MsoAnim
 * lookup tables.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MiriRen._03DAL;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi;

namespace Ys.Core.Serialize
{
    /// <summary>
    /// 动画时间：列出当前幻灯片主序列中的动画效果及其持续时间、延迟，修改后写回各效果的计时
    /// </summary>
    public partial class FormAnimSerlz : Form
    {
        private NetOffice.PowerPointApi.Application app = null;

        /// <summary>
        /// 表格中各行对应的动画效果，顺序与主序列相同
        /// </summary>
        private List<Effect> effects = new List<Effect>();

        public FormAnimSerlz(NetOffice.PowerPointApi.Application app)
        {
            InitializeComponent();
            this.app = app;
            // InitializeComponent must run first because LoadEffects fills dgvEffects and lblInfo.
            LoadEffects();
        }

        /// <summary>
        /// 读取当前幻灯片主序列中的动画效果，每个效果一行
        /// </summary>
        private void LoadEffects()
        {
            effects.Clear();
            dgvEffects.Rows.Clear();
            Slide slide = app.ActiveWindow.View.Slide as Slide;
            // When the active view has no slide, the grid stays empty and lblInfo keeps its
            // previous text.
            if (slide == null)
            {
                return;
            }
            foreach (Effect eff in slide.TimeLine.MainSequence)
            {
                effects.Add(eff);
                // effects.Count is read after the Add, so the first row shows 1.
                dgvEffects.Rows.Add(effects.Count, eff.Shape.Name, KindDesc(eff), EffectDesc(eff),
                    MsoAnim._dictAnimTriggerType[eff.Timing.TriggerType]._desc,
                    eff.Timing.Duration, eff.Timing.TriggerDelayTime);
            }
            lblInfo.Text = string.Format("共 {0} 个动画", effects.Count);
        }

        /// <summary>
        /// 动画类别：退出效果按“退出”，其余按效果描述中的类别，不在描述中的按“自定义”
        /// </summary>
        private static string KindDesc(Effect eff)
        {
            AnimEffectKind kind = AnimEffectKind.Custom;
            AnimEffectDesc desc;
            if (eff.Exit == MsoTriState.msoTrue)
            {
                kind = AnimEffectKind.Exit;
            }
            else if (MsoAnim.AnimEffectDescDict.TryGetValue(eff.EffectType, out desc)
                && !Enum.TryParse(desc.Kind, out kind))
            {
                // Enum.TryParse sets kind to its default when parsing fails, so Custom is restored
                // here; an effect type missing from the dictionary keeps the initial Custom.
                kind = AnimEffectKind.Custom;
            }
            return MsoAnim._dictAnimEffectKind[kind]._desc;
        }

        private static string EffectDesc(Effect eff)
        {
            AnimEffectDesc desc;
            // Effect types without an entry show the enum member name instead.
            return MsoAnim.AnimEffectDescDict.TryGetValue(eff.EffectType, out desc) ? desc.Desc : eff.EffectType.ToString();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadEffects();
        }

        /// <summary>
        /// 先检查每一行的时间（持续时间大于 0，延迟不小于 0），全部正确后写回各效果的计时
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // Values are parsed into arrays and written in a second loop, so one bad row leaves
            // every effect unchanged; durations 0.5 and 0 on rows 1 and 2 stop at row 2 before row
            // 1 is touched.
            float[] durations = new float[effects.Count];
            float[] delays = new float[effects.Count];
            for (int i = 0; i < effects.Count; i++)
            {
                DataGridViewRow row = dgvEffects.Rows[i];
                if (!float.TryParse(Convert.ToString(row.Cells[colDuration.Index].Value), out durations[i]) || durations[i] <= 0
                    || !float.TryParse(Convert.ToString(row.Cells[colDelay.Index].Value), out delays[i]) || delays[i] < 0)
                {
                    MessageBox.Show(string.Format("第 {0} 行的时间不正确：持续时间须大于 0，延迟不能小于 0", i + 1));
                    return;
                }
            }
            for (int i = 0; i < effects.Count; i++)
            {
                effects[i].Timing.Duration = durations[i];
                effects[i].Timing.TriggerDelayTime = delays[i];
            }
            // Reloading shows the values read back from the slide, and the count message then
            // replaces the one LoadEffects wrote.
            LoadEffects();
            lblInfo.Text = string.Format("已修改 {0} 个动画的时间", effects.Count);
        }
    }
}
