/*
 * Loads the add-in's preferences from CustomSettings.Default into the dialog's controls when the
 * form loads, and writes them back when the save-and-exit button is clicked. Enum options are
 * stored as ints and mapped to and from radio-button groups, while numeric settings pass through
 * NumericUpDown controls. Two checkbox handlers keep dependent controls enabled in step with their
 * parent checkbox, matching the rule InitializeOption applies at load. After saving, the optional
 * callback given to the constructor runs, and then the form closes.
 */
using System;
using System.Windows.Forms;
using MiriRen.Core.Enums;

namespace MiriRen.Core.UI
{
    public partial class FrmAddinConfig : Form
    {
        /// <summary>
        /// Run after settings are saved; when null, saving just closes the form.
        /// </summary>
        private Action savedCallback = null;

        public FrmAddinConfig(Action savedCallback)
        {
            InitializeComponent();
            this.savedCallback = savedCallback;
        }

        private void MiriRen_ConfigForm_Load(object sender, EventArgs e)
        {
            this.InitializeOption();
        }

        /// <summary>
        /// Runs from Load, after InitializeComponent, so the stored values replace designer
        /// defaults such as width 1000. Stored numbers must lie inside the designer ranges (width
        /// 500–2000, points 50–1000, counts at least 2), because the NumericUpDown Value setter
        /// throws outside Minimum..Maximum.
        /// </summary>
        private void InitializeOption()
        {
            //裁切相片备份选项
            MiriRen.Core.Enums.BackupOption backupOption = (MiriRen.Core.Enums.BackupOption)CustomSettings.Default.CutShapeBackupOption;
            // A stored value other than Hide or Delete leaves both cut-picture radios as they are;
            // on save, that state is written as Delete because only Hide is tested.
            if (backupOption == MiriRen.Core.Enums.BackupOption.Hide)
            {
                this.radioCutPicture_Hide.Checked = true;
                this.radioCutPicture_Delete.Checked = false;
            }
            else if (backupOption == MiriRen.Core.Enums.BackupOption.Delete)
            {
                this.radioCutPicture_Delete.Checked = true;
                this.radioCutPicture_Hide.Checked = false;
            }

            //线条碎片备份选项
            BackupOption breaklineOption = (BackupOption)CustomSettings.Default.BreaklineBackupOption;
            if (breaklineOption == MiriRen.Core.Enums.BackupOption.Hide)
            {
                this.radioBreakLine_Keep.Checked = false;
                this.radioBreakLine_Hide.Checked = true;
                this.radioBreakLine_Delete.Checked = false;
            }
            else if (breaklineOption == MiriRen.Core.Enums.BackupOption.Show)
            {
                this.radioBreakLine_Keep.Checked = true;
                this.radioBreakLine_Hide.Checked = false;
                this.radioBreakLine_Delete.Checked = false;
            }
            else
            {
                this.radioBreakLine_Keep.Checked = false;
                this.radioBreakLine_Hide.Checked = false;
                this.radioBreakLine_Delete.Checked = true;
            }

            //新建主题色的选项
            BackupOption newThemeColorOption = (BackupOption)CustomSettings.Default.NewThemeColorBackupOption;
            // Only Show selects the new-file option; every other value selects the modify-current
            // option.
            if (newThemeColorOption == MiriRen.Core.Enums.BackupOption.Show)
            {
                this.radioThemeColor_Keep.Checked = true;
                this.radioThemeColor_Delete.Checked = false;
            }
            else
            {
                this.radioThemeColor_Keep.Checked = false;
                this.radioThemeColor_Delete.Checked = true;
            }


            this.numLongImageWidth.Value = CustomSettings.Default.LongImageWidth;

            this.cbShowTab2.Checked = CustomSettings.Default.ShowTab2;


            //等分对齐的选项
            decimal alignDivideCount = (decimal)CustomSettings.Default.AlignDivideCount;
            // Clamps the stored count into the control's range. With Minimum 2 and the default
            // Maximum of 100, a stored 1 becomes 2 and a stored 150 becomes 100.
            this.numAlignDivideCount.Value = Math.Max(this.numAlignDivideCount.Minimum, Math.Min(this.numAlignDivideCount.Maximum, alignDivideCount));
            this.numSplitCurveCount.Value = CustomSettings.Default.SplitLineEqualityCount;
            this.cbSplitCurveShowForm.Checked = CustomSettings.Default.SplitCurveShowForm;

            //圆角化选项
            this.cbRoundCornerShowForm.Checked = CustomSettings.Default.RoundCornerShowForm;
            // The float is converted to decimal; the control shows two decimal places and steps by
            // 0.1.
            this.numRoundCornerRadiumCM.Value = Convert.ToDecimal(CustomSettings.Default.RoundCornerRadiusCM);
            // The radius editor and its unit label are usable only while the round-corner dialog
            // option is on, the same rule cbRoundCornerShowForm_CheckedChanged applies.
            this.numRoundCornerRadiumCM.Enabled = CustomSettings.Default.RoundCornerShowForm;
            this.lbRoundCorner.Enabled = CustomSettings.Default.RoundCornerShowForm;


            //允许插件联网选项
            this.cbAllowInternet.Checked = CustomSettings.Default.AllowInternet;
            //是否自动更新插件选项
            this.cbAutoUpdate.Checked = CustomSettings.Default.AutoUpdateAddin;
            // Auto-update can be changed only while internet access is allowed, but its checked
            // state is still saved either way.
            this.cbAutoUpdate.Enabled = CustomSettings.Default.AllowInternet;

            this.cbDeleteAfterSketch.Checked = CustomSettings.Default.DeleteAfterGetSketch;

            this.numFormulaPathPointsCount.Value = CustomSettings.Default.FormulaPathPointsCount;
        }

        private void btnRecovery_Click(object sender, EventArgs e)
        {
            MessageBox.Show("功能未写");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            MessageBox.Show("功能未写");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            CustomSettings.Default.CutShapeBackupOption = this.radioCutPicture_Hide.Checked ? (int)BackupOption.Hide : (int)BackupOption.Delete;
            // Checked in order Hide, then Show, and otherwise Delete, mirroring the three-way
            // mapping at load.
            CustomSettings.Default.BreaklineBackupOption = this.radioBreakLine_Hide.Checked ? (int)BackupOption.Hide : this.radioBreakLine_Keep.Checked ? (int)BackupOption.Show : (int)BackupOption.Delete;
            CustomSettings.Default.NewThemeColorBackupOption = this.radioThemeColor_Keep.Checked ? (int)BackupOption.Show : (int)BackupOption.Delete;

            CustomSettings.Default.LongImageWidth = (int)this.numLongImageWidth.Value;

            CustomSettings.Default.ShowTab2 = this.cbShowTab2.Checked;

            CustomSettings.Default.AlignDivideCount = (int)this.numAlignDivideCount.Value;
            CustomSettings.Default.SplitLineEqualityCount = (int)this.numSplitCurveCount.Value;
            CustomSettings.Default.SplitCurveShowForm = this.cbSplitCurveShowForm.Checked;

            CustomSettings.Default.RoundCornerShowForm = this.cbRoundCornerShowForm.Checked;
            // Goes from decimal through double to float to fit the stored setting's type.
            CustomSettings.Default.RoundCornerRadiusCM = (float)Convert.ToDouble(this.numRoundCornerRadiumCM.Value);

            CustomSettings.Default.AllowInternet = this.cbAllowInternet.Checked;
            CustomSettings.Default.AutoUpdateAddin = this.cbAutoUpdate.Checked;

            CustomSettings.Default.DeleteAfterGetSketch = this.cbDeleteAfterSketch.Checked;

            //显示函数路径时点的数量
            CustomSettings.Default.FormulaPathPointsCount = (int)this.numFormulaPathPointsCount.Value;

            // Persists before the callback runs, so the callback sees the stored values.
            CustomSettings.Default.Save();

            if (null != savedCallback)
            {
                savedCallback();
            }
            this.Close();
        }

        private void cbShowTab2_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cbRoundCornerShowForm_CheckedChanged(object sender, EventArgs e)
        {
            this.numRoundCornerRadiumCM.Enabled = this.cbRoundCornerShowForm.Checked;
            this.lbRoundCorner.Enabled = this.cbRoundCornerShowForm.Checked;
        }

        private void cbAllowInternet_Click(object sender, EventArgs e)
        {
            // A CheckBox toggles Checked before raising Click, so this reads the new state.
            this.cbAutoUpdate.Enabled = this.cbAllowInternet.Checked;
        }
    }
}
