namespace MiriRen.UI.SubForm
{
    partial class FrmDeleteNodesCount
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.numAccuracy = new System.Windows.Forms.NumericUpDown();
            this.cbDistance = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numDistance = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numAngle = new System.Windows.Forms.NumericUpDown();
            this.rbCorner = new System.Windows.Forms.RadioButton();
            this.rbLine = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numAccuracy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAngle)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "角度精度";
            // 
            // numAccuracy
            // 
            this.numAccuracy.DecimalPlaces = 1;
            this.numAccuracy.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numAccuracy.Location = new System.Drawing.Point(140, 20);
            this.numAccuracy.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numAccuracy.Name = "numAccuracy";
            this.numAccuracy.Size = new System.Drawing.Size(100, 27);
            this.numAccuracy.TabIndex = 1;
            this.numAccuracy.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            // 
            // cbDistance
            // 
            this.cbDistance.AutoSize = true;
            this.cbDistance.Checked = true;
            this.cbDistance.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDistance.Location = new System.Drawing.Point(24, 58);
            this.cbDistance.Name = "cbDistance";
            this.cbDistance.Size = new System.Drawing.Size(99, 24);
            this.cbDistance.TabIndex = 2;
            this.cbDistance.Text = "合并短线段";
            this.cbDistance.UseVisualStyleBackColor = true;
            this.cbDistance.CheckedChanged += new System.EventHandler(this.cbDistance_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 94);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "短线段距离";
            // 
            // numDistance
            // 
            this.numDistance.DecimalPlaces = 1;
            this.numDistance.Location = new System.Drawing.Point(140, 92);
            this.numDistance.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numDistance.Name = "numDistance";
            this.numDistance.Size = new System.Drawing.Size(100, 27);
            this.numDistance.TabIndex = 4;
            this.numDistance.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 130);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 20);
            this.label3.TabIndex = 5;
            this.label3.Text = "短线段角度";
            // 
            // numAngle
            // 
            this.numAngle.DecimalPlaces = 1;
            this.numAngle.Location = new System.Drawing.Point(140, 128);
            this.numAngle.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.numAngle.Name = "numAngle";
            this.numAngle.Size = new System.Drawing.Size(100, 27);
            this.numAngle.TabIndex = 6;
            this.numAngle.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // rbCorner
            // 
            this.rbCorner.AutoSize = true;
            this.rbCorner.Checked = true;
            this.rbCorner.Location = new System.Drawing.Point(24, 166);
            this.rbCorner.Name = "rbCorner";
            this.rbCorner.Size = new System.Drawing.Size(54, 24);
            this.rbCorner.TabIndex = 7;
            this.rbCorner.TabStop = true;
            this.rbCorner.Text = "拐角";
            this.rbCorner.UseVisualStyleBackColor = true;
            // 
            // rbLine
            // 
            this.rbLine.AutoSize = true;
            this.rbLine.Location = new System.Drawing.Point(140, 166);
            this.rbLine.Name = "rbLine";
            this.rbLine.Size = new System.Drawing.Size(84, 24);
            this.rbLine.TabIndex = 8;
            this.rbLine.Text = "偏离直线";
            this.rbLine.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(95, 204);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 34);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "删除";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FrmDeleteNodesCount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 256);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.rbLine);
            this.Controls.Add(this.rbCorner);
            this.Controls.Add(this.numAngle);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numDistance);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbDistance);
            this.Controls.Add(this.numAccuracy);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDeleteNodesCount";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "删除直线上的顶点";
            ((System.ComponentModel.ISupportInitialize)(this.numAccuracy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAngle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numAccuracy;
        private System.Windows.Forms.CheckBox cbDistance;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numDistance;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numAngle;
        private System.Windows.Forms.RadioButton rbCorner;
        private System.Windows.Forms.RadioButton rbLine;
        private System.Windows.Forms.Button btnOK;
    }
}
