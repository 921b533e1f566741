namespace MiriRen.Core.UI
{
    partial class FrmAddinConfig
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所必需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpShapeSetting = new System.Windows.Forms.GroupBox();
            this.grpCutPictureOption = new System.Windows.Forms.GroupBox();
            this.radioCutPicture_Delete = new System.Windows.Forms.RadioButton();
            this.radioCutPicture_Hide = new System.Windows.Forms.RadioButton();
            this.grpBreakLineOption = new System.Windows.Forms.GroupBox();
            this.radioBreakLine_Delete = new System.Windows.Forms.RadioButton();
            this.radioBreakLine_Keep = new System.Windows.Forms.RadioButton();
            this.radioBreakLine_Hide = new System.Windows.Forms.RadioButton();
            this.grpColorSetting = new System.Windows.Forms.GroupBox();
            this.grpNewThemeColorOption = new System.Windows.Forms.GroupBox();
            this.radioThemeColor_Delete = new System.Windows.Forms.RadioButton();
            this.radioThemeColor_Keep = new System.Windows.Forms.RadioButton();
            this.btnRecovery = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.lbLongImageWidth = new System.Windows.Forms.Label();
            this.numLongImageWidth = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.cbShowTab2 = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numAlignDivideCount = new System.Windows.Forms.NumericUpDown();
            this.lblSplitCurveCount = new System.Windows.Forms.Label();
            this.numSplitCurveCount = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.cbSplitCurveShowForm = new System.Windows.Forms.CheckBox();
            this.cbRoundCornerShowForm = new System.Windows.Forms.CheckBox();
            this.numRoundCornerRadiumCM = new System.Windows.Forms.NumericUpDown();
            this.lbRoundCorner = new System.Windows.Forms.Label();
            this.cbAutoUpdate = new System.Windows.Forms.CheckBox();
            this.cbAllowInternet = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cbDeleteAfterSketch = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numFormulaPathPointsCount = new System.Windows.Forms.NumericUpDown();
            this.grpShapeSetting.SuspendLayout();
            this.grpCutPictureOption.SuspendLayout();
            this.grpBreakLineOption.SuspendLayout();
            this.grpColorSetting.SuspendLayout();
            this.grpNewThemeColorOption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLongImageWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAlignDivideCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSplitCurveCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRoundCornerRadiumCM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFormulaPathPointsCount)).BeginInit();
            this.SuspendLayout();
            // 
            // grpShapeSetting
            // 
            this.grpShapeSetting.Controls.Add(this.grpCutPictureOption);
            this.grpShapeSetting.Controls.Add(this.grpBreakLineOption);
            this.grpShapeSetting.Location = new System.Drawing.Point(241, 242);
            this.grpShapeSetting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpShapeSetting.Name = "grpShapeSetting";
            this.grpShapeSetting.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpShapeSetting.Size = new System.Drawing.Size(213, 133);
            this.grpShapeSetting.TabIndex = 5;
            this.grpShapeSetting.TabStop = false;
            this.grpShapeSetting.Text = "形状";
            this.grpShapeSetting.Visible = false;
            // 
            // grpCutPictureOption
            // 
            this.grpCutPictureOption.Controls.Add(this.radioCutPicture_Delete);
            this.grpCutPictureOption.Controls.Add(this.radioCutPicture_Hide);
            this.grpCutPictureOption.ForeColor = System.Drawing.Color.Red;
            this.grpCutPictureOption.Location = new System.Drawing.Point(16, 71);
            this.grpCutPictureOption.Name = "grpCutPictureOption";
            this.grpCutPictureOption.Size = new System.Drawing.Size(185, 47);
            this.grpCutPictureOption.TabIndex = 4;
            this.grpCutPictureOption.TabStop = false;
            this.grpCutPictureOption.Text = "裁图 原图片";
            // 
            // radioCutPicture_Delete
            // 
            this.radioCutPicture_Delete.AutoSize = true;
            this.radioCutPicture_Delete.ForeColor = System.Drawing.Color.Black;
            this.radioCutPicture_Delete.Location = new System.Drawing.Point(59, 25);
            this.radioCutPicture_Delete.Name = "radioCutPicture_Delete";
            this.radioCutPicture_Delete.Size = new System.Drawing.Size(47, 16);
            this.radioCutPicture_Delete.TabIndex = 3;
            this.radioCutPicture_Delete.TabStop = true;
            this.radioCutPicture_Delete.Text = "删除";
            this.radioCutPicture_Delete.UseVisualStyleBackColor = true;
            // 
            // radioCutPicture_Hide
            // 
            this.radioCutPicture_Hide.AutoSize = true;
            this.radioCutPicture_Hide.ForeColor = System.Drawing.Color.Black;
            this.radioCutPicture_Hide.Location = new System.Drawing.Point(6, 25);
            this.radioCutPicture_Hide.Name = "radioCutPicture_Hide";
            this.radioCutPicture_Hide.Size = new System.Drawing.Size(47, 16);
            this.radioCutPicture_Hide.TabIndex = 2;
            this.radioCutPicture_Hide.TabStop = true;
            this.radioCutPicture_Hide.Text = "隐藏";
            this.radioCutPicture_Hide.UseVisualStyleBackColor = true;
            // 
            // grpBreakLineOption
            // 
            this.grpBreakLineOption.Controls.Add(this.radioBreakLine_Delete);
            this.grpBreakLineOption.Controls.Add(this.radioBreakLine_Keep);
            this.grpBreakLineOption.Controls.Add(this.radioBreakLine_Hide);
            this.grpBreakLineOption.ForeColor = System.Drawing.Color.Red;
            this.grpBreakLineOption.Location = new System.Drawing.Point(16, 21);
            this.grpBreakLineOption.Name = "grpBreakLineOption";
            this.grpBreakLineOption.Size = new System.Drawing.Size(185, 44);
            this.grpBreakLineOption.TabIndex = 5;
            this.grpBreakLineOption.TabStop = false;
            this.grpBreakLineOption.Text = "线条分段 原形状";
            // 
            // radioBreakLine_Delete
            // 
            this.radioBreakLine_Delete.AutoSize = true;
            this.radioBreakLine_Delete.ForeColor = System.Drawing.Color.Black;
            this.radioBreakLine_Delete.Location = new System.Drawing.Point(112, 20);
            this.radioBreakLine_Delete.Name = "radioBreakLine_Delete";
            this.radioBreakLine_Delete.Size = new System.Drawing.Size(47, 16);
            this.radioBreakLine_Delete.TabIndex = 3;
            this.radioBreakLine_Delete.TabStop = true;
            this.radioBreakLine_Delete.Text = "删除";
            this.radioBreakLine_Delete.UseVisualStyleBackColor = true;
            // 
            // radioBreakLine_Keep
            // 
            this.radioBreakLine_Keep.AutoSize = true;
            this.radioBreakLine_Keep.ForeColor = System.Drawing.Color.Black;
            this.radioBreakLine_Keep.Location = new System.Drawing.Point(6, 21);
            this.radioBreakLine_Keep.Name = "radioBreakLine_Keep";
            this.radioBreakLine_Keep.Size = new System.Drawing.Size(47, 16);
            this.radioBreakLine_Keep.TabIndex = 2;
            this.radioBreakLine_Keep.TabStop = true;
            this.radioBreakLine_Keep.Text = "显示";
            this.radioBreakLine_Keep.UseVisualStyleBackColor = true;
            // 
            // radioBreakLine_Hide
            // 
            this.radioBreakLine_Hide.AutoSize = true;
            this.radioBreakLine_Hide.ForeColor = System.Drawing.Color.Black;
            this.radioBreakLine_Hide.Location = new System.Drawing.Point(59, 20);
            this.radioBreakLine_Hide.Name = "radioBreakLine_Hide";
            this.radioBreakLine_Hide.Size = new System.Drawing.Size(47, 16);
            this.radioBreakLine_Hide.TabIndex = 2;
            this.radioBreakLine_Hide.TabStop = true;
            this.radioBreakLine_Hide.Text = "隐藏";
            this.radioBreakLine_Hide.UseVisualStyleBackColor = true;
            // 
            // grpColorSetting
            // 
            this.grpColorSetting.Controls.Add(this.grpNewThemeColorOption);
            this.grpColorSetting.Location = new System.Drawing.Point(23, 242);
            this.grpColorSetting.Name = "grpColorSetting";
            this.grpColorSetting.Size = new System.Drawing.Size(212, 107);
            this.grpColorSetting.TabIndex = 7;
            this.grpColorSetting.TabStop = false;
            this.grpColorSetting.Text = "颜色";
            this.grpColorSetting.Visible = false;
            // 
            // grpNewThemeColorOption
            // 
            this.grpNewThemeColorOption.Controls.Add(this.radioThemeColor_Delete);
            this.grpNewThemeColorOption.Controls.Add(this.radioThemeColor_Keep);
            this.grpNewThemeColorOption.ForeColor = System.Drawing.Color.Red;
            this.grpNewThemeColorOption.Location = new System.Drawing.Point(16, 20);
            this.grpNewThemeColorOption.Name = "grpNewThemeColorOption";
            this.grpNewThemeColorOption.Size = new System.Drawing.Size(173, 73);
            this.grpNewThemeColorOption.TabIndex = 0;
            this.grpNewThemeColorOption.TabStop = false;
            this.grpNewThemeColorOption.Text = "新建主题色";
            // 
            // radioThemeColor_Delete
            // 
            this.radioThemeColor_Delete.AutoSize = true;
            this.radioThemeColor_Delete.ForeColor = System.Drawing.Color.Black;
            this.radioThemeColor_Delete.Location = new System.Drawing.Point(13, 43);
            this.radioThemeColor_Delete.Name = "radioThemeColor_Delete";
            this.radioThemeColor_Delete.Size = new System.Drawing.Size(131, 16);
            this.radioThemeColor_Delete.TabIndex = 0;
            this.radioThemeColor_Delete.TabStop = true;
            this.radioThemeColor_Delete.Text = "修改当前主题色文件";
            this.radioThemeColor_Delete.UseVisualStyleBackColor = true;
            // 
            // radioThemeColor_Keep
            // 
            this.radioThemeColor_Keep.AutoSize = true;
            this.radioThemeColor_Keep.ForeColor = System.Drawing.Color.Black;
            this.radioThemeColor_Keep.Location = new System.Drawing.Point(13, 21);
            this.radioThemeColor_Keep.Name = "radioThemeColor_Keep";
            this.radioThemeColor_Keep.Size = new System.Drawing.Size(131, 16);
            this.radioThemeColor_Keep.TabIndex = 0;
            this.radioThemeColor_Keep.TabStop = true;
            this.radioThemeColor_Keep.Text = "新建一个主题色文件";
            this.radioThemeColor_Keep.UseVisualStyleBackColor = true;
            // 
            // btnRecovery
            // 
            this.btnRecovery.Location = new System.Drawing.Point(23, 355);
            this.btnRecovery.Name = "btnRecovery";
            this.btnRecovery.Size = new System.Drawing.Size(94, 33);
            this.btnRecovery.TabIndex = 8;
            this.btnRecovery.Text = "还原配置文件";
            this.btnRecovery.UseVisualStyleBackColor = true;
            this.btnRecovery.Click += new System.EventHandler(this.btnRecovery_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(123, 355);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(94, 33);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "备份配置文件";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lbLongImageWidth
            // 
            this.lbLongImageWidth.AutoSize = true;
            this.lbLongImageWidth.Location = new System.Drawing.Point(10, 47);
            this.lbLongImageWidth.Name = "lbLongImageWidth";
            this.lbLongImageWidth.Size = new System.Drawing.Size(101, 12);
            this.lbLongImageWidth.TabIndex = 11;
            this.lbLongImageWidth.Text = "一键长图的宽为：";
            // 
            // numLongImageWidth
            // 
            this.numLongImageWidth.Location = new System.Drawing.Point(117, 43);
            this.numLongImageWidth.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numLongImageWidth.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numLongImageWidth.Name = "numLongImageWidth";
            this.numLongImageWidth.Size = new System.Drawing.Size(74, 21);
            this.numLongImageWidth.TabIndex = 12;
            this.numLongImageWidth.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(197, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "px";
            // 
            // cbShowTab2
            // 
            this.cbShowTab2.AutoSize = true;
            this.cbShowTab2.Location = new System.Drawing.Point(12, 23);
            this.cbShowTab2.Name = "cbShowTab2";
            this.cbShowTab2.Size = new System.Drawing.Size(108, 16);
            this.cbShowTab2.TabIndex = 13;
            this.cbShowTab2.Text = "显示隐藏选项卡";
            this.cbShowTab2.UseVisualStyleBackColor = true;
            this.cbShowTab2.CheckedChanged += new System.EventHandler(this.cbShowTab2_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(131, 12);
            this.label4.TabIndex = 18;
            this.label4.Text = "等分对齐 均等分数量：";
            // 
            // numAlignDivideCount
            // 
            this.numAlignDivideCount.Location = new System.Drawing.Point(141, 67);
            this.numAlignDivideCount.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numAlignDivideCount.Name = "numAlignDivideCount";
            this.numAlignDivideCount.Size = new System.Drawing.Size(67, 21);
            this.numAlignDivideCount.TabIndex = 19;
            this.numAlignDivideCount.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // lblSplitCurveCount
            // 
            this.lblSplitCurveCount.AutoSize = true;
            this.lblSplitCurveCount.Location = new System.Drawing.Point(40, 118);
            this.lblSplitCurveCount.Name = "lblSplitCurveCount";
            this.lblSplitCurveCount.Size = new System.Drawing.Size(113, 12);
            this.lblSplitCurveCount.TabIndex = 20;
            this.lblSplitCurveCount.Text = "线条等分时的数量：";
            // 
            // numSplitCurveCount
            // 
            this.numSplitCurveCount.Location = new System.Drawing.Point(159, 113);
            this.numSplitCurveCount.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numSplitCurveCount.Name = "numSplitCurveCount";
            this.numSplitCurveCount.Size = new System.Drawing.Size(49, 21);
            this.numSplitCurveCount.TabIndex = 21;
            this.numSplitCurveCount.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(337, 193);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(101, 36);
            this.btnOK.TabIndex = 22;
            this.btnOK.Text = "保存并退出";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cbSplitCurveShowForm
            // 
            this.cbSplitCurveShowForm.AutoSize = true;
            this.cbSplitCurveShowForm.Location = new System.Drawing.Point(12, 94);
            this.cbSplitCurveShowForm.Name = "cbSplitCurveShowForm";
            this.cbSplitCurveShowForm.Size = new System.Drawing.Size(132, 16);
            this.cbSplitCurveShowForm.TabIndex = 23;
            this.cbSplitCurveShowForm.Text = "线条等分弹出对话框";
            this.cbSplitCurveShowForm.UseVisualStyleBackColor = true;
            // 
            // cbRoundCornerShowForm
            // 
            this.cbRoundCornerShowForm.AutoSize = true;
            this.cbRoundCornerShowForm.Location = new System.Drawing.Point(257, 23);
            this.cbRoundCornerShowForm.Name = "cbRoundCornerShowForm";
            this.cbRoundCornerShowForm.Size = new System.Drawing.Size(180, 16);
            this.cbRoundCornerShowForm.TabIndex = 24;
            this.cbRoundCornerShowForm.Text = "使用圆角化功能时出现对话框";
            this.cbRoundCornerShowForm.UseVisualStyleBackColor = true;
            this.cbRoundCornerShowForm.CheckedChanged += new System.EventHandler(this.cbRoundCornerShowForm_CheckedChanged);
            // 
            // numRoundCornerRadiumCM
            // 
            this.numRoundCornerRadiumCM.DecimalPlaces = 2;
            this.numRoundCornerRadiumCM.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numRoundCornerRadiumCM.Location = new System.Drawing.Point(288, 43);
            this.numRoundCornerRadiumCM.Name = "numRoundCornerRadiumCM";
            this.numRoundCornerRadiumCM.Size = new System.Drawing.Size(85, 21);
            this.numRoundCornerRadiumCM.TabIndex = 25;
            // 
            // lbRoundCorner
            // 
            this.lbRoundCorner.AutoSize = true;
            this.lbRoundCorner.Location = new System.Drawing.Point(380, 46);
            this.lbRoundCorner.Name = "lbRoundCorner";
            this.lbRoundCorner.Size = new System.Drawing.Size(29, 12);
            this.lbRoundCorner.TabIndex = 26;
            this.lbRoundCorner.Text = "厘米";
            // 
            // cbAutoUpdate
            // 
            this.cbAutoUpdate.AutoSize = true;
            this.cbAutoUpdate.Location = new System.Drawing.Point(281, 94);
            this.cbAutoUpdate.Name = "cbAutoUpdate";
            this.cbAutoUpdate.Size = new System.Drawing.Size(108, 16);
            this.cbAutoUpdate.TabIndex = 27;
            this.cbAutoUpdate.Text = "自动升级本插件";
            this.cbAutoUpdate.UseVisualStyleBackColor = true;
            // 
            // cbAllowInternet
            // 
            this.cbAllowInternet.AutoSize = true;
            this.cbAllowInternet.Location = new System.Drawing.Point(257, 72);
            this.cbAllowInternet.Name = "cbAllowInternet";
            this.cbAllowInternet.Size = new System.Drawing.Size(96, 16);
            this.cbAllowInternet.TabIndex = 31;
            this.cbAllowInternet.Text = "允许插件联网";
            this.cbAllowInternet.UseVisualStyleBackColor = true;
            this.cbAllowInternet.Click += new System.EventHandler(this.cbAllowInternet_Click);
            // 
            // cbDeleteAfterSketch
            // 
            this.cbDeleteAfterSketch.AutoSize = true;
            this.cbDeleteAfterSketch.Location = new System.Drawing.Point(12, 139);
            this.cbDeleteAfterSketch.Name = "cbDeleteAfterSketch";
            this.cbDeleteAfterSketch.Size = new System.Drawing.Size(168, 16);
            this.cbDeleteAfterSketch.TabIndex = 32;
            this.cbDeleteAfterSketch.Text = "线条扩展后删除原来的形状";
            this.cbDeleteAfterSketch.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 163);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(149, 12);
            this.label2.TabIndex = 34;
            this.label2.Text = "显示函数路径时点的数量：";
            // 
            // numFormulaPathPointsCount
            // 
            this.numFormulaPathPointsCount.Location = new System.Drawing.Point(159, 158);
            this.numFormulaPathPointsCount.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numFormulaPathPointsCount.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numFormulaPathPointsCount.Name = "numFormulaPathPointsCount";
            this.numFormulaPathPointsCount.Size = new System.Drawing.Size(49, 21);
            this.numFormulaPathPointsCount.TabIndex = 21;
            this.numFormulaPathPointsCount.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // FrmAddinConfig
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(463, 236);
            this.Controls.Add(this.numFormulaPathPointsCount);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbDeleteAfterSketch);
            this.Controls.Add(this.cbAllowInternet);
            this.Controls.Add(this.grpShapeSetting);
            this.Controls.Add(this.cbAutoUpdate);
            this.Controls.Add(this.lbRoundCorner);
            this.Controls.Add(this.numRoundCornerRadiumCM);
            this.Controls.Add(this.cbRoundCornerShowForm);
            this.Controls.Add(this.cbSplitCurveShowForm);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.numSplitCurveCount);
            this.Controls.Add(this.lblSplitCurveCount);
            this.Controls.Add(this.numAlignDivideCount);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbShowTab2);
            this.Controls.Add(this.numLongImageWidth);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbLongImageWidth);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnRecovery);
            this.Controls.Add(this.grpColorSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MiriRen_ConfigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选项";
            this.Load += new System.EventHandler(this.MiriRen_ConfigForm_Load);
            this.grpShapeSetting.ResumeLayout(false);
            this.grpCutPictureOption.ResumeLayout(false);
            this.grpCutPictureOption.PerformLayout();
            this.grpBreakLineOption.ResumeLayout(false);
            this.grpBreakLineOption.PerformLayout();
            this.grpColorSetting.ResumeLayout(false);
            this.grpNewThemeColorOption.ResumeLayout(false);
            this.grpNewThemeColorOption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLongImageWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAlignDivideCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSplitCurveCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRoundCornerRadiumCM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFormulaPathPointsCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.GroupBox grpShapeSetting;
        private System.Windows.Forms.RadioButton radioCutPicture_Delete;
        private System.Windows.Forms.RadioButton radioCutPicture_Hide;
        private System.Windows.Forms.GroupBox grpCutPictureOption;
        private System.Windows.Forms.GroupBox grpBreakLineOption;
        private System.Windows.Forms.RadioButton radioBreakLine_Delete;
        private System.Windows.Forms.RadioButton radioBreakLine_Hide;
        private System.Windows.Forms.RadioButton radioBreakLine_Keep;
        private System.Windows.Forms.GroupBox grpColorSetting;
        private System.Windows.Forms.GroupBox grpNewThemeColorOption;
        private System.Windows.Forms.RadioButton radioThemeColor_Delete;
        private System.Windows.Forms.RadioButton radioThemeColor_Keep;
        private System.Windows.Forms.Button btnRecovery;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lbLongImageWidth;
        private System.Windows.Forms.NumericUpDown numLongImageWidth;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cbShowTab2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numAlignDivideCount;
        private System.Windows.Forms.Label lblSplitCurveCount;
        private System.Windows.Forms.NumericUpDown numSplitCurveCount;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.CheckBox cbSplitCurveShowForm;
        private System.Windows.Forms.CheckBox cbRoundCornerShowForm;
        private System.Windows.Forms.NumericUpDown numRoundCornerRadiumCM;
        private System.Windows.Forms.Label lbRoundCorner;
        private System.Windows.Forms.CheckBox cbAutoUpdate;
        private System.Windows.Forms.CheckBox cbAllowInternet;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox cbDeleteAfterSketch;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numFormulaPathPointsCount;

    }
}
