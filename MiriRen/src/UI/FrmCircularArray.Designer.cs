namespace MiriRen.UI
{
    partial class FrmCircularArray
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
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.numCount = new System.Windows.Forms.NumericUpDown();
            this.numRadius = new System.Windows.Forms.NumericUpDown();
            this.numStartAngle = new System.Windows.Forms.NumericUpDown();
            this.numTotalAngle = new System.Windows.Forms.NumericUpDown();
            this.cbRotate = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRadius)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTotalAngle)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "数量";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "半径";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 94);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "起始角度";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 130);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 20);
            this.label4.TabIndex = 3;
            this.label4.Text = "总角度";
            // 
            // numCount
            // 
            this.numCount.Location = new System.Drawing.Point(120, 20);
            this.numCount.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numCount.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numCount.Name = "numCount";
            this.numCount.Size = new System.Drawing.Size(120, 27);
            this.numCount.TabIndex = 4;
            this.numCount.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // numRadius
            // 
            this.numRadius.DecimalPlaces = 1;
            this.numRadius.Location = new System.Drawing.Point(120, 56);
            this.numRadius.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numRadius.Name = "numRadius";
            this.numRadius.Size = new System.Drawing.Size(120, 27);
            this.numRadius.TabIndex = 5;
            this.numRadius.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // numStartAngle
            // 
            this.numStartAngle.Location = new System.Drawing.Point(120, 92);
            this.numStartAngle.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numStartAngle.Name = "numStartAngle";
            this.numStartAngle.Size = new System.Drawing.Size(120, 27);
            this.numStartAngle.TabIndex = 6;
            this.numStartAngle.Value = new decimal(new int[] {
            270,
            0,
            0,
            0});
            // 
            // numTotalAngle
            // 
            this.numTotalAngle.Location = new System.Drawing.Point(120, 128);
            this.numTotalAngle.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numTotalAngle.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTotalAngle.Name = "numTotalAngle";
            this.numTotalAngle.Size = new System.Drawing.Size(120, 27);
            this.numTotalAngle.TabIndex = 7;
            this.numTotalAngle.Value = new decimal(new int[] {
            360,
            0,
            0,
            0});
            // 
            // cbRotate
            // 
            this.cbRotate.AutoSize = true;
            this.cbRotate.Checked = true;
            this.cbRotate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRotate.Location = new System.Drawing.Point(24, 166);
            this.cbRotate.Name = "cbRotate";
            this.cbRotate.Size = new System.Drawing.Size(121, 24);
            this.cbRotate.TabIndex = 8;
            this.cbRotate.Text = "副本随角度旋转";
            this.cbRotate.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(95, 204);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 34);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "生成";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FrmCircularArray
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 256);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cbRotate);
            this.Controls.Add(this.numTotalAngle);
            this.Controls.Add(this.numStartAngle);
            this.Controls.Add(this.numRadius);
            this.Controls.Add(this.numCount);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCircularArray";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "环形阵列";
            ((System.ComponentModel.ISupportInitialize)(this.numCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRadius)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTotalAngle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numCount;
        private System.Windows.Forms.NumericUpDown numRadius;
        private System.Windows.Forms.NumericUpDown numStartAngle;
        private System.Windows.Forms.NumericUpDown numTotalAngle;
        private System.Windows.Forms.CheckBox cbRotate;
        private System.Windows.Forms.Button btnOK;
    }
}
