namespace MiriRen.UI
{
    partial class NoiseTool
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
            this.numRangeX = new System.Windows.Forms.NumericUpDown();
            this.numRangeY = new System.Windows.Forms.NumericUpDown();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnRestore = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numRangeX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRangeY)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "水平范围";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "垂直范围";
            // 
            // numRangeX
            // 
            this.numRangeX.DecimalPlaces = 1;
            this.numRangeX.Location = new System.Drawing.Point(120, 20);
            this.numRangeX.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numRangeX.Name = "numRangeX";
            this.numRangeX.Size = new System.Drawing.Size(120, 27);
            this.numRangeX.TabIndex = 2;
            this.numRangeX.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // numRangeY
            // 
            this.numRangeY.DecimalPlaces = 1;
            this.numRangeY.Location = new System.Drawing.Point(120, 56);
            this.numRangeY.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numRangeY.Name = "numRangeY";
            this.numRangeY.Size = new System.Drawing.Size(120, 27);
            this.numRangeY.TabIndex = 3;
            this.numRangeY.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(40, 100);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(90, 34);
            this.btnApply.TabIndex = 4;
            this.btnApply.Text = "应用";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnRestore
            // 
            this.btnRestore.Location = new System.Drawing.Point(150, 100);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(90, 34);
            this.btnRestore.TabIndex = 5;
            this.btnRestore.Text = "还原";
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // NoiseTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 152);
            this.Controls.Add(this.btnRestore);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.numRangeY);
            this.Controls.Add(this.numRangeX);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NoiseTool";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "位置噪点";
            ((System.ComponentModel.ISupportInitialize)(this.numRangeX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRangeY)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numRangeX;
        private System.Windows.Forms.NumericUpDown numRangeY;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnRestore;
    }
}
