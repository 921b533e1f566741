namespace MiriRen.UI
{
    partial class FrmNodeSkewing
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
            this.components = new System.ComponentModel.Container();
            this.grpDirection = new System.Windows.Forms.GroupBox();
            this.rbBottom = new System.Windows.Forms.RadioButton();
            this.rbTop = new System.Windows.Forms.RadioButton();
            this.rbRight = new System.Windows.Forms.RadioButton();
            this.rbLeft = new System.Windows.Forms.RadioButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.numNodeSkewingValue = new System.Windows.Forms.NumericUpDown();
            this.grpValue = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.cbPreview = new System.Windows.Forms.CheckBox();
            this.grpDirection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numNodeSkewingValue)).BeginInit();
            this.grpValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDirection
            // 
            this.grpDirection.Controls.Add(this.rbBottom);
            this.grpDirection.Controls.Add(this.rbTop);
            this.grpDirection.Controls.Add(this.rbRight);
            this.grpDirection.Controls.Add(this.rbLeft);
            this.grpDirection.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpDirection.Location = new System.Drawing.Point(13, 13);
            this.grpDirection.Name = "grpDirection";
            this.grpDirection.Size = new System.Drawing.Size(272, 65);
            this.grpDirection.TabIndex = 0;
            this.grpDirection.TabStop = false;
            this.grpDirection.Text = "固定位置";
            // 
            // rbBottom
            // 
            this.rbBottom.AutoSize = true;
            this.rbBottom.Checked = true;
            this.rbBottom.Location = new System.Drawing.Point(204, 26);
            this.rbBottom.Name = "rbBottom";
            this.rbBottom.Size = new System.Drawing.Size(57, 24);
            this.rbBottom.TabIndex = 4;
            this.rbBottom.TabStop = true;
            this.rbBottom.Text = "底侧";
            this.toolTip1.SetToolTip(this.rbBottom, "固定最底侧的顶点，上方的顶点按距最底侧顶点垂直方向的距离，按一定的比例进行偏移（正值向右，负值向左）");
            this.rbBottom.UseVisualStyleBackColor = true;
            this.rbBottom.Click += new System.EventHandler(this.rb_Click);
            // 
            // rbTop
            // 
            this.rbTop.AutoSize = true;
            this.rbTop.Location = new System.Drawing.Point(141, 26);
            this.rbTop.Name = "rbTop";
            this.rbTop.Size = new System.Drawing.Size(57, 24);
            this.rbTop.TabIndex = 3;
            this.rbTop.TabStop = true;
            this.rbTop.Text = "顶侧";
            this.toolTip1.SetToolTip(this.rbTop, "固定最顶侧的顶点，下方的顶点按距最顶侧顶点垂直方向的距离，按一定的比例进行偏移（正值向右，负值向左）");
            this.rbTop.UseVisualStyleBackColor = true;
            this.rbTop.Click += new System.EventHandler(this.rb_Click);
            // 
            // rbRight
            // 
            this.rbRight.AutoSize = true;
            this.rbRight.Location = new System.Drawing.Point(78, 26);
            this.rbRight.Name = "rbRight";
            this.rbRight.Size = new System.Drawing.Size(57, 24);
            this.rbRight.TabIndex = 2;
            this.rbRight.TabStop = true;
            this.rbRight.Text = "右侧";
            this.toolTip1.SetToolTip(this.rbRight, "固定最右侧的顶点，左侧的顶点按距最右侧顶点水平方向的距离，按一定的比例进行偏移（正值向下，负值向上）");
            this.rbRight.UseVisualStyleBackColor = true;
            this.rbRight.Click += new System.EventHandler(this.rb_Click);
            // 
            // rbLeft
            // 
            this.rbLeft.AutoSize = true;
            this.rbLeft.Location = new System.Drawing.Point(15, 26);
            this.rbLeft.Name = "rbLeft";
            this.rbLeft.Size = new System.Drawing.Size(57, 24);
            this.rbLeft.TabIndex = 1;
            this.rbLeft.TabStop = true;
            this.rbLeft.Text = "左侧";
            this.toolTip1.SetToolTip(this.rbLeft, "固定最左侧的顶点，右侧的顶点按距最左侧顶点水平方向的距离，按一定的比例进行偏移（正值向下，负值向上）");
            this.rbLeft.UseVisualStyleBackColor = true;
            this.rbLeft.Click += new System.EventHandler(this.rb_Click);
            // 
            // numNodeSkewingValue
            // 
            this.numNodeSkewingValue.DecimalPlaces = 3;
            this.numNodeSkewingValue.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numNodeSkewingValue.Location = new System.Drawing.Point(150, 26);
            this.numNodeSkewingValue.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numNodeSkewingValue.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.numNodeSkewingValue.Name = "numNodeSkewingValue";
            this.numNodeSkewingValue.Size = new System.Drawing.Size(111, 27);
            this.numNodeSkewingValue.TabIndex = 5;
            this.toolTip1.SetToolTip(this.numNodeSkewingValue, "水平或垂直方向上距离最远顶点偏移的距离");
            this.numNodeSkewingValue.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numNodeSkewingValue.ValueChanged += new System.EventHandler(this.numNodeSkewingValue_ValueChanged);
            // 
            // grpValue
            // 
            this.grpValue.Controls.Add(this.numNodeSkewingValue);
            this.grpValue.Controls.Add(this.label1);
            this.grpValue.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpValue.Location = new System.Drawing.Point(13, 95);
            this.grpValue.Name = "grpValue";
            this.grpValue.Size = new System.Drawing.Size(272, 69);
            this.grpValue.TabIndex = 0;
            this.grpValue.TabStop = false;
            this.grpValue.Text = "偏移";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "最大的偏移距离：";
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.Location = new System.Drawing.Point(195, 201);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 32);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnApply
            // 
            this.btnApply.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnApply.Location = new System.Drawing.Point(99, 201);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(90, 32);
            this.btnApply.TabIndex = 7;
            this.btnApply.Text = "应用";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // cbPreview
            // 
            this.cbPreview.AutoSize = true;
            this.cbPreview.Location = new System.Drawing.Point(13, 170);
            this.cbPreview.Name = "cbPreview";
            this.cbPreview.Size = new System.Drawing.Size(48, 16);
            this.cbPreview.TabIndex = 6;
            this.cbPreview.Text = "预览";
            this.cbPreview.UseVisualStyleBackColor = true;
            this.cbPreview.Click += new System.EventHandler(this.cbPreview_Click);
            // 
            // FrmNodeSkewing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 245);
            this.Controls.Add(this.cbPreview);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpValue);
            this.Controls.Add(this.grpDirection);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmNodeSkewing";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "顶点偏移";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmNodeSkewing_FormClosed);
            this.grpDirection.ResumeLayout(false);
            this.grpDirection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numNodeSkewingValue)).EndInit();
            this.grpValue.ResumeLayout(false);
            this.grpValue.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpDirection;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.RadioButton rbBottom;
        private System.Windows.Forms.RadioButton rbTop;
        private System.Windows.Forms.RadioButton rbRight;
        private System.Windows.Forms.RadioButton rbLeft;
        private System.Windows.Forms.GroupBox grpValue;
        private System.Windows.Forms.NumericUpDown numNodeSkewingValue;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.CheckBox cbPreview;
    }
}
