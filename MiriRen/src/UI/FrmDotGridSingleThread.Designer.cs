namespace MiriRen.UI
{
    partial class FrmDotGridSingleThread
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.cbIndependent = new System.Windows.Forms.CheckBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.barProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.barLbRowIndex = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbShapeName = new System.Windows.Forms.LinkLabel();
            this.picMinBright = new WelteRo.UIControls.PictureBoxEX();
            this.label6 = new System.Windows.Forms.Label();
            this.picMaxBright = new WelteRo.UIControls.PictureBoxEX();
            this.label5 = new System.Windows.Forms.Label();
            this.lbCount = new System.Windows.Forms.Label();
            this.cbExportAsSvg = new System.Windows.Forms.CheckBox();
            this.numMinBright = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.numMaxBright = new System.Windows.Forms.NumericUpDown();
            this.numMaxRatio = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numMinRatio = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numDiameter = new System.Windows.Forms.NumericUpDown();
            this.lbShape = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMinBright)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMaxBright)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinBright)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxBright)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxRatio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinRatio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDiameter)).BeginInit();
            this.SuspendLayout();
            // 
            // cbIndependent
            // 
            this.cbIndependent.AutoSize = true;
            this.cbIndependent.Location = new System.Drawing.Point(37, 155);
            this.cbIndependent.Name = "cbIndependent";
            this.cbIndependent.Size = new System.Drawing.Size(72, 16);
            this.cbIndependent.TabIndex = 30;
            this.cbIndependent.Text = "点阵独立";
            this.cbIndependent.UseVisualStyleBackColor = true;
            this.cbIndependent.CheckedChanged += new System.EventHandler(this.cbIndependent_CheckedChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.barProgress,
            this.barLbRowIndex});
            this.statusStrip1.Location = new System.Drawing.Point(0, 279);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(421, 22);
            this.statusStrip1.TabIndex = 29;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // barProgress
            // 
            this.barProgress.Name = "barProgress";
            this.barProgress.Size = new System.Drawing.Size(100, 16);
            // 
            // barLbRowIndex
            // 
            this.barLbRowIndex.AutoSize = false;
            this.barLbRowIndex.Name = "barLbRowIndex";
            this.barLbRowIndex.Size = new System.Drawing.Size(80, 17);
            this.barLbRowIndex.Text = "行";
            this.barLbRowIndex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbShapeName
            // 
            this.lbShapeName.AutoSize = true;
            this.lbShapeName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbShapeName.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbShapeName.Location = new System.Drawing.Point(117, 3);
            this.lbShapeName.Name = "lbShapeName";
            this.lbShapeName.Size = new System.Drawing.Size(42, 21);
            this.lbShapeName.TabIndex = 28;
            this.lbShapeName.TabStop = true;
            this.lbShapeName.Text = "圆形";
            this.lbShapeName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbShapeName_LinkClicked);
            // 
            // picMinBright
            // 
            this.picMinBright.BackColor = System.Drawing.Color.Black;
            this.picMinBright.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picMinBright.Location = new System.Drawing.Point(339, 115);
            this.picMinBright.Name = "picMinBright";
            this.picMinBright.Size = new System.Drawing.Size(45, 27);
            this.picMinBright.TabIndex = 27;
            this.picMinBright.TabStop = false;
            this.picMinBright.BackColorChanged += new System.EventHandler(this.picMinBright_BackColorChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.DimGray;
            this.label6.Location = new System.Drawing.Point(186, 116);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 21);
            this.label6.TabIndex = 25;
            this.label6.Text = "最小亮度：";
            // 
            // picMaxBright
            // 
            this.picMaxBright.BackColor = System.Drawing.Color.White;
            this.picMaxBright.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picMaxBright.Location = new System.Drawing.Point(339, 77);
            this.picMaxBright.Name = "picMaxBright";
            this.picMaxBright.Size = new System.Drawing.Size(45, 27);
            this.picMaxBright.TabIndex = 26;
            this.picMaxBright.TabStop = false;
            this.picMaxBright.BackColorChanged += new System.EventHandler(this.picMaxBright_BackColorChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.DimGray;
            this.label5.Location = new System.Drawing.Point(186, 78);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 21);
            this.label5.TabIndex = 24;
            this.label5.Text = "最大亮度：";
            // 
            // lbCount
            // 
            this.lbCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbCount.AutoSize = true;
            this.lbCount.Location = new System.Drawing.Point(121, 234);
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new System.Drawing.Size(137, 12);
            this.lbCount.TabIndex = 23;
            this.lbCount.Text = "已生成的点的数量：0000";
            // 
            // cbExportAsSvg
            // 
            this.cbExportAsSvg.AutoSize = true;
            this.cbExportAsSvg.Location = new System.Drawing.Point(121, 155);
            this.cbExportAsSvg.Name = "cbExportAsSvg";
            this.cbExportAsSvg.Size = new System.Drawing.Size(90, 16);
            this.cbExportAsSvg.TabIndex = 20;
            this.cbExportAsSvg.Text = "导出SVG文件";
            this.cbExportAsSvg.UseVisualStyleBackColor = true;
            // 
            // numMinBright
            // 
            this.numMinBright.DecimalPlaces = 2;
            this.numMinBright.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numMinBright.ForeColor = System.Drawing.Color.DimGray;
            this.numMinBright.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numMinBright.Location = new System.Drawing.Point(277, 113);
            this.numMinBright.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMinBright.Name = "numMinBright";
            this.numMinBright.Size = new System.Drawing.Size(57, 29);
            this.numMinBright.TabIndex = 22;
            this.numMinBright.ValueChanged += new System.EventHandler(this.numMinBright_ValueChanged);
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnOK.Location = new System.Drawing.Point(34, 199);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(81, 47);
            this.btnOK.TabIndex = 18;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // numMaxBright
            // 
            this.numMaxBright.DecimalPlaces = 2;
            this.numMaxBright.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numMaxBright.ForeColor = System.Drawing.Color.DimGray;
            this.numMaxBright.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numMaxBright.Location = new System.Drawing.Point(277, 75);
            this.numMaxBright.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMaxBright.Name = "numMaxBright";
            this.numMaxBright.Size = new System.Drawing.Size(57, 29);
            this.numMaxBright.TabIndex = 21;
            this.numMaxBright.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMaxBright.ValueChanged += new System.EventHandler(this.numMaxBright_ValueChanged);
            // 
            // numMaxRatio
            // 
            this.numMaxRatio.DecimalPlaces = 2;
            this.numMaxRatio.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numMaxRatio.ForeColor = System.Drawing.Color.DimGray;
            this.numMaxRatio.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numMaxRatio.Location = new System.Drawing.Point(121, 113);
            this.numMaxRatio.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            65536});
            this.numMaxRatio.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numMaxRatio.Name = "numMaxRatio";
            this.numMaxRatio.Size = new System.Drawing.Size(57, 29);
            this.numMaxRatio.TabIndex = 19;
            this.numMaxRatio.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.DimGray;
            this.label3.Location = new System.Drawing.Point(30, 116);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 21);
            this.label3.TabIndex = 13;
            this.label3.Text = "最大比例：";
            // 
            // numMinRatio
            // 
            this.numMinRatio.DecimalPlaces = 2;
            this.numMinRatio.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numMinRatio.ForeColor = System.Drawing.Color.DimGray;
            this.numMinRatio.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numMinRatio.Location = new System.Drawing.Point(121, 74);
            this.numMinRatio.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numMinRatio.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numMinRatio.Name = "numMinRatio";
            this.numMinRatio.Size = new System.Drawing.Size(57, 29);
            this.numMinRatio.TabIndex = 16;
            this.numMinRatio.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.DimGray;
            this.label2.Location = new System.Drawing.Point(30, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 21);
            this.label2.TabIndex = 12;
            this.label2.Text = "最小比例：";
            // 
            // numDiameter
            // 
            this.numDiameter.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numDiameter.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.numDiameter.Location = new System.Drawing.Point(121, 35);
            this.numDiameter.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numDiameter.Name = "numDiameter";
            this.numDiameter.Size = new System.Drawing.Size(57, 29);
            this.numDiameter.TabIndex = 15;
            this.numDiameter.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // lbShape
            // 
            this.lbShape.AutoSize = true;
            this.lbShape.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbShape.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbShape.Location = new System.Drawing.Point(30, 3);
            this.lbShape.Name = "lbShape";
            this.lbShape.Size = new System.Drawing.Size(90, 21);
            this.lbShape.TabIndex = 11;
            this.lbShape.Text = "所用形状：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label4.Location = new System.Drawing.Point(179, 38);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(26, 21);
            this.label4.TabIndex = 14;
            this.label4.Text = "pt";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label1.Location = new System.Drawing.Point(30, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 21);
            this.label1.TabIndex = 10;
            this.label1.Text = "形状宽度：";
            // 
            // FrmDotGridSingleThread
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(421, 301);
            this.Controls.Add(this.cbIndependent);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.lbShapeName);
            this.Controls.Add(this.picMinBright);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.picMaxBright);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbCount);
            this.Controls.Add(this.cbExportAsSvg);
            this.Controls.Add(this.numMinBright);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.numMaxBright);
            this.Controls.Add(this.numMaxRatio);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numMinRatio);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numDiameter);
            this.Controls.Add(this.lbShape);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Name = "DotGrid2";
            this.Text = "DotGrid2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DotGrid2_FormClosing);
            this.Load += new System.EventHandler(this.DotGrid2_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMinBright)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMaxBright)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinBright)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxBright)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxRatio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinRatio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDiameter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox cbIndependent;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar barProgress;
        private System.Windows.Forms.ToolStripStatusLabel barLbRowIndex;
        private System.Windows.Forms.LinkLabel lbShapeName;
        private WelteRo.UIControls.PictureBoxEX picMinBright;
        private System.Windows.Forms.Label label6;
        private WelteRo.UIControls.PictureBoxEX picMaxBright;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbCount;
        private System.Windows.Forms.CheckBox cbExportAsSvg;
        private System.Windows.Forms.NumericUpDown numMinBright;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.NumericUpDown numMaxBright;
        private System.Windows.Forms.NumericUpDown numMaxRatio;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numMinRatio;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numDiameter;
        private System.Windows.Forms.Label lbShape;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
