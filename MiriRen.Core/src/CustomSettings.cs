/*
 * Per-user plugin settings built on the .NET settings framework: each property reads and writes
 * the base indexer under its own name, its default comes from the DefaultSettingValue text
 * converted to the property type, and callers share the single synchronized instance from Default.
 * Changes stay in memory until Save, which first reassigns every value so the stored file keeps
 * them under Mono. The groups cover the update server, option dialog choices, ribbon values, the
 * add-node form, and node offset and marking.
 */
using System.Configuration;

namespace MiriRen.Core
{
    /// <summary>
    /// 插件的用户设置（每个用户一份，保存在用户配置文件 user.config 中）。
    /// 默认值与各对话框中控件的默认值一致。
    /// </summary>
    public sealed class CustomSettings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so reads and writes from different threads are
        /// serialized; a second instance made with new would hold its own separate, unsynchronized
        /// copy of the values.
        /// </summary>
        private static CustomSettings defaultInstance = ((CustomSettings)(ApplicationSettingsBase.Synchronized(new CustomSettings())));

        public static CustomSettings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// 保存设置。
        /// Mono 会把仍为默认值的设置写成空值，下次读出时字符串设置就成了空串；
        /// 所以保存前把这些值按当前值重新赋一次，让它们照常写出。
        /// </summary>
        public override void Save()
        {
            // Every property is reassigned, bools and numbers as well as strings, each to the
            // value it already holds, so nothing changes in memory; this has to come before
            // base.Save, which writes the values as they stand at that moment.
            foreach (SettingsProperty property in this.Properties)
            {
                this[property.Name] = this[property.Name];
            }
            base.Save();
        }

        #region 网站和升级

        /// <summary>
        /// 网站及升级服务器的根地址（指向本机的升级服务器）
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:8765/")]
        public string ServerRoot
        {
            // Each indexer key must equal the property name, because the base class finds settings
            // by property name; a mismatched key fails at run time, and renaming a property makes
            // it start again from its default, since saved values are looked up by name.
            get { return ((string)(this["ServerRoot"])); }
            set { this["ServerRoot"] = value; }
        }

        /// <summary>
        /// 允许插件联网
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool AllowInternet
        {
            // The default text True converts to the bool true; the getter unboxes the stored
            // object straight to bool.
            get { return ((bool)(this["AllowInternet"])); }
            set { this["AllowInternet"] = value; }
        }

        /// <summary>
        /// 加载插件时自动检测并下载新版本
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool AutoUpdateAddin
        {
            // Off by default, so the automatic check described above runs only after the user
            // enables it.
            get { return ((bool)(this["AutoUpdateAddin"])); }
            set { this["AutoUpdateAddin"] = value; }
        }

        #endregion

        #region 选项对话框

        /// <summary>
        /// 裁图后原图片的处理（BackupOption）
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int CutShapeBackupOption
        {
            // Kept as a plain int rather than an enum, with default 1; the setter accepts any int
            // and does no range check.
            get { return ((int)(this["CutShapeBackupOption"])); }
            set { this["CutShapeBackupOption"] = value; }
        }

        /// <summary>
        /// 线条分段后原形状的处理（BackupOption）
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int BreaklineBackupOption
        {
            // Same encoding and the same default of 1 as the cut-image option.
            get { return ((int)(this["BreaklineBackupOption"])); }
            set { this["BreaklineBackupOption"] = value; }
        }

        /// <summary>
        /// 新建主题色时的处理（BackupOption）
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int NewThemeColorBackupOption
        {
            get { return ((int)(this["NewThemeColorBackupOption"])); }
            set { this["NewThemeColorBackupOption"] = value; }
        }

        /// <summary>
        /// 一键长图的宽（像素）
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("1000")]
        public int LongImageWidth
        {
            // Any int is stored as given, including zero or negatives; the default is 1000 pixels.
            get { return ((int)(this["LongImageWidth"])); }
            set { this["LongImageWidth"] = value; }
        }

        /// <summary>
        /// 显示隐藏选项卡
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool ShowTab2
        {
            get { return ((bool)(this["ShowTab2"])); }
            set { this["ShowTab2"] = value; }
        }

        /// <summary>
        /// 等分对齐的均等分数量
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("3")]
        public int AlignDivideCount
        {
            // Default 3; no lower bound is enforced here.
            get { return ((int)(this["AlignDivideCount"])); }
            set { this["AlignDivideCount"] = value; }
        }

        /// <summary>
        /// 线条等分的数量
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("2")]
        public int SplitLineEqualityCount
        {
            // Default 2; the count is stored unchecked, so callers see whatever value the dialog
            // wrote.
            get { return ((int)(this["SplitLineEqualityCount"])); }
            set { this["SplitLineEqualityCount"] = value; }
        }

        /// <summary>
        /// 线条等分时弹出对话框
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool SplitCurveShowForm
        {
            get { return ((bool)(this["SplitCurveShowForm"])); }
            set { this["SplitCurveShowForm"] = value; }
        }

        /// <summary>
        /// 使用圆角化功能时出现对话框
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool RoundCornerShowForm
        {
            // Default True, unlike the line-split dialog setting, which is off by default.
            get { return ((bool)(this["RoundCornerShowForm"])); }
            set { this["RoundCornerShowForm"] = value; }
        }

        /// <summary>
        /// 圆角半径（厘米）
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0.5")]
        public float RoundCornerRadiusCM
        {
            // Stored in centimetres as a float; passed through MyConvert.CMtoP, the default 0.5
            // becomes 0.5 / 2.54 * 72 ≈ 14.17 points.
            get { return ((float)(this["RoundCornerRadiusCM"])); }
            set { this["RoundCornerRadiusCM"] = value; }
        }

        /// <summary>
        /// 获取线稿后删除原形状
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool DeleteAfterGetSketch
        {
            // Off by default, so the original shape is kept.
            get { return ((bool)(this["DeleteAfterGetSketch"])); }
            set { this["DeleteAfterGetSketch"] = value; }
        }

        /// <summary>
        /// 显示函数路径时点的数量
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("100")]
        public int FormulaPathPointsCount
        {
            // Default 100; the setting itself allows any int.
            get { return ((int)(this["FormulaPathPointsCount"])); }
            set { this["FormulaPathPointsCount"] = value; }
        }

        #endregion

        #region 功能区

        /// <summary>
        /// 裁剪形状的行数
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("2")]
        public int CutShapeRowsCount
        {
            // Rows and columns both default to 2, so first use works on a 2 by 2 grid.
            get { return ((int)(this["CutShapeRowsCount"])); }
            set { this["CutShapeRowsCount"] = value; }
        }

        /// <summary>
        /// 裁剪形状的列数
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("2")]
        public int CutShapeColumnsCount
        {
            get { return ((int)(this["CutShapeColumnsCount"])); }
            set { this["CutShapeColumnsCount"] = value; }
        }

        /// <summary>
        /// 对齐时以最后选择的形状为准
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool AlignShapeToLastSelection
        {
            get { return ((bool)(this["AlignShapeToLastSelection"])); }
            set { this["AlignShapeToLastSelection"] = value; }
        }

        /// <summary>
        /// 导出 SVG 时的边距
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int SvgMargin
        {
            // Default 0; this class does not fix a unit.
            get { return ((int)(this["SvgMargin"])); }
            set { this["SvgMargin"] = value; }
        }

        #endregion

        #region 形状添加顶点

        /// <summary>
        /// Stored as two ints with no bounds check; both start at 0 until a value is saved.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int AddShapeNodeFormLocationX
        {
            get { return ((int)(this["AddShapeNodeFormLocationX"])); }
            set { this["AddShapeNodeFormLocationX"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int AddShapeNodeFormLocationY
        {
            get { return ((int)(this["AddShapeNodeFormLocationY"])); }
            set { this["AddShapeNodeFormLocationY"] = value; }
        }

        /// <summary>
        /// 添加方式（0 单段，1 所有段，2 整个形状）
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int AddShapeNodeRange
        {
            // Default 1 selects all segments under the coding above.
            get { return ((int)(this["AddShapeNodeRange"])); }
            set { this["AddShapeNodeRange"] = value; }
        }

        /// <summary>
        /// 添加类型（0 按数量，1 按百分比）
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int AddShapeNodeType
        {
            // Default 0 is count mode, so AddShpaeNodeCount applies rather than
            // AddShapeNodePercent.
            get { return ((int)(this["AddShapeNodeType"])); }
            set { this["AddShapeNodeType"] = value; }
        }

        /// <summary>
        /// 添加新顶点的数量（1 到 30）
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int AddShpaeNodeCount
        {
            // The key keeps the property's spelling; renaming the property alone changes the
            // stored name, so counts saved earlier are not read back. The 1 to 30 range is not
            // checked here either.
            get { return ((int)(this["AddShpaeNodeCount"])); }
            set { this["AddShpaeNodeCount"] = value; }
        }

        /// <summary>
        /// 新顶点所在的百分比（0 到 0.99）
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0.5")]
        public double AddShapeNodePercent
        {
            // A fraction, not a percent: 0.5 is halfway, and the setter does not check the 0 to
            // 0.99 range.
            get { return ((double)(this["AddShapeNodePercent"])); }
            set { this["AddShapeNodePercent"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool AddShapeNodePreview
        {
            get { return ((bool)(this["AddShapeNodePreview"])); }
            set { this["AddShapeNodePreview"] = value; }
        }

        #endregion

        #region 顶点偏移、顶点标记

        /// <summary>
        /// 顶点偏移方向（1 左，2 右，3 上，4 下）
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("4")]
        public int NodeSkewingDirection
        {
            // Codes 1 to 4 as listed; the default 4 is down, and any other int is stored
            // unchanged.
            get { return ((int)(this["NodeSkewingDirection"])); }
            set { this["NodeSkewingDirection"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("100")]
        public decimal NodeSkewingValue
        {
            // Decimal, unlike the other numeric settings, with default 100.
            get { return ((decimal)(this["NodeSkewingValue"])); }
            set { this["NodeSkewingValue"] = value; }
        }

        /// <summary>
        /// 顶点标记的直径
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("10")]
        public float MarkShapeWidth
        {
            // The diameter defaults to 10 and the font size below to 6; both are floats with no
            // bounds check.
            get { return ((float)(this["MarkShapeWidth"])); }
            set { this["MarkShapeWidth"] = value; }
        }

        /// <summary>
        /// 顶点标记的字号
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("6")]
        public float MarkShapeFontSize
        {
            get { return ((float)(this["MarkShapeFontSize"])); }
            set { this["MarkShapeFontSize"] = value; }
        }

        #endregion
    }
}
