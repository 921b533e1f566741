namespace MiriRen.UI.ShapePages
{
    partial class FrmCreateLinesBetweenShapes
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCreate = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.numDir = new System.Windows.Forms.NumericUpDown();
            this.btnDir0 = new System.Windows.Forms.Button();
            this.btnDir90 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.numCount = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCount)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(223, 42);
            this.flowLayoutPanel1.TabIndex = 1;
            this.flowLayoutPanel1.Visible = false;
            // 
            // btnCreate
            // 
            this.btnCreate.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCreate.Location = new System.Drawing.Point(55, 118);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(89, 30);
            this.btnCreate.TabIndex = 2;
            this.btnCreate.Text = "创建线条";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(16, 81);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "角度：";
            this.label1.Visible = false;
            // 
            // numDir
            // 
            this.numDir.Enabled = false;
            this.numDir.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numDir.Location = new System.Drawing.Point(64, 78);
            this.numDir.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numDir.Name = "numDir";
            this.numDir.Size = new System.Drawing.Size(63, 27);
            this.numDir.TabIndex = 4;
            this.numDir.Visible = false;
            // 
            // btnDir0
            // 
            this.btnDir0.Enabled = false;
            this.btnDir0.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDir0.Location = new System.Drawing.Point(134, 77);
            this.btnDir0.Name = "btnDir0";
            this.btnDir0.Size = new System.Drawing.Size(28, 28);
            this.btnDir0.TabIndex = 5;
            this.btnDir0.Text = "丨";
            this.btnDir0.UseVisualStyleBackColor = true;
            this.btnDir0.Visible = false;
            this.btnDir0.Click += new System.EventHandler(this.btnDir0_Click);
            // 
            // btnDir90
            // 
            this.btnDir90.Enabled = false;
            this.btnDir90.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDir90.Location = new System.Drawing.Point(163, 77);
            this.btnDir90.Name = "btnDir90";
            this.btnDir90.Size = new System.Drawing.Size(28, 28);
            this.btnDir90.TabIndex = 6;
            this.btnDir90.Text = "一";
            this.btnDir90.UseVisualStyleBackColor = true;
            this.btnDir90.Visible = false;
            this.btnDir90.Click += new System.EventHandler(this.btnDir90_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(18, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 20);
            this.label2.TabIndex = 7;
            this.label2.Text = "线条数量：";
            // 
            // numCount
            // 
            this.numCount.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numCount.Location = new System.Drawing.Point(95, 45);
            this.numCount.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numCount.Name = "numCount";
            this.numCount.Size = new System.Drawing.Size(96, 27);
            this.numCount.TabIndex = 8;
            this.numCount.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // FrmCreateLinesBetweenShapes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(223, 169);
            this.Controls.Add(this.numCount);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnDir90);
            this.Controls.Add(this.btnDir0);
            this.Controls.Add(this.numDir);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmCreateLinesBetweenShapes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "夹线";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCreateLinesBetweenShapes_FormClosing);
            this.Load += new System.EventHandler(this.FrmCreateLinesBetweenShapes_Load);
            this.DoubleClick += new System.EventHandler(this.FrmCreateLinesBetweenShapes_DoubleClick);
            ((System.ComponentModel.ISupportInitialize)(this.numDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numDir;
        private System.Windows.Forms.Button btnDir0;
        private System.Windows.Forms.Button btnDir90;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numCount;

    }
}
