namespace MiriRen.UI.ShapePages
{
    partial class FrmAddLuoxuanxian
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.rEndRadius = new System.Windows.Forms.RadioButton();
            this.rStep = new System.Windows.Forms.RadioButton();
            this.rClock = new System.Windows.Forms.RadioButton();
            this.rAnticlock = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.numStartRadius = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numEndDegree = new System.Windows.Forms.NumericUpDown();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.numEndRadius = new System.Windows.Forms.NumericUpDown();
            this.numRadiusStep = new System.Windows.Forms.NumericUpDown();
            this.button1 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.numStartDegree = new System.Windows.Forms.NumericUpDown();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStartRadius)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEndDegree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEndRadius)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRadiusStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartDegree)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(49, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "起始半径";
            // 
            // rEndRadius
            // 
            this.rEndRadius.AutoSize = true;
            this.rEndRadius.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rEndRadius.Location = new System.Drawing.Point(52, 156);
            this.rEndRadius.Name = "rEndRadius";
            this.rEndRadius.Size = new System.Drawing.Size(87, 24);
            this.rEndRadius.TabIndex = 1;
            this.rEndRadius.Text = "终点半径";
            this.rEndRadius.UseVisualStyleBackColor = true;
            // 
            // rStep
            // 
            this.rStep.AutoSize = true;
            this.rStep.Checked = true;
            this.rStep.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rStep.Location = new System.Drawing.Point(52, 123);
            this.rStep.Name = "rStep";
            this.rStep.Size = new System.Drawing.Size(117, 24);
            this.rStep.TabIndex = 2;
            this.rStep.TabStop = true;
            this.rStep.Text = "半径递增步长";
            this.toolTip1.SetToolTip(this.rStep, "角度每增加 1° 时半径增加的量");
            this.rStep.UseVisualStyleBackColor = true;
            this.rStep.CheckedChanged += new System.EventHandler(this.rStep_CheckedChanged);
            // 
            // rClock
            // 
            this.rClock.AutoSize = true;
            this.rClock.Checked = true;
            this.rClock.Location = new System.Drawing.Point(29, 20);
            this.rClock.Name = "rClock";
            this.rClock.Size = new System.Drawing.Size(72, 24);
            this.rClock.TabIndex = 3;
            this.rClock.TabStop = true;
            this.rClock.Text = "顺时针";
            this.rClock.UseVisualStyleBackColor = true;
            // 
            // rAnticlock
            // 
            this.rAnticlock.AutoSize = true;
            this.rAnticlock.Location = new System.Drawing.Point(137, 20);
            this.rAnticlock.Name = "rAnticlock";
            this.rAnticlock.Size = new System.Drawing.Size(72, 24);
            this.rAnticlock.TabIndex = 4;
            this.rAnticlock.Text = "逆时针";
            this.rAnticlock.UseVisualStyleBackColor = true;
            this.rAnticlock.CheckedChanged += new System.EventHandler(this.rAnticlock_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rAnticlock);
            this.groupBox1.Controls.Add(this.rClock);
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(51, 197);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(244, 55);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "方向";
            // 
            // numStartRadius
            // 
            this.numStartRadius.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numStartRadius.Location = new System.Drawing.Point(175, 53);
            this.numStartRadius.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numStartRadius.Name = "numStartRadius";
            this.numStartRadius.Size = new System.Drawing.Size(120, 27);
            this.numStartRadius.TabIndex = 6;
            this.numStartRadius.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numStartRadius.ValueChanged += new System.EventHandler(this.num_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(49, 92);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 20);
            this.label2.TabIndex = 7;
            this.label2.Text = "旋转角度";
            // 
            // numEndDegree
            // 
            this.numEndDegree.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numEndDegree.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numEndDegree.Location = new System.Drawing.Point(175, 89);
            this.numEndDegree.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numEndDegree.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numEndDegree.Name = "numEndDegree";
            this.numEndDegree.Size = new System.Drawing.Size(120, 27);
            this.numEndDegree.TabIndex = 8;
            this.numEndDegree.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numEndDegree.ValueChanged += new System.EventHandler(this.numEndDegree_ValueChanged);
            // 
            // numEndRadius
            // 
            this.numEndRadius.DecimalPlaces = 2;
            this.numEndRadius.Enabled = false;
            this.numEndRadius.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numEndRadius.Location = new System.Drawing.Point(175, 155);
            this.numEndRadius.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numEndRadius.Name = "numEndRadius";
            this.numEndRadius.Size = new System.Drawing.Size(120, 27);
            this.numEndRadius.TabIndex = 9;
            this.numEndRadius.Value = new decimal(new int[] {
            170,
            0,
            0,
            0});
            this.numEndRadius.ValueChanged += new System.EventHandler(this.num_ValueChanged);
            // 
            // numRadiusStep
            // 
            this.numRadiusStep.DecimalPlaces = 2;
            this.numRadiusStep.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numRadiusStep.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numRadiusStep.Location = new System.Drawing.Point(175, 122);
            this.numRadiusStep.Name = "numRadiusStep";
            this.numRadiusStep.Size = new System.Drawing.Size(120, 27);
            this.numRadiusStep.TabIndex = 10;
            this.numRadiusStep.Value = new decimal(new int[] {
            3,
            0,
            0,
            65536});
            this.numRadiusStep.ValueChanged += new System.EventHandler(this.num_ValueChanged);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button1.Location = new System.Drawing.Point(124, 268);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(99, 40);
            this.button1.TabIndex = 11;
            this.button1.Text = "添加";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(49, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 20);
            this.label3.TabIndex = 12;
            this.label3.Text = "起始角度";
            // 
            // numStartDegree
            // 
            this.numStartDegree.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numStartDegree.Location = new System.Drawing.Point(175, 17);
            this.numStartDegree.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numStartDegree.Name = "numStartDegree";
            this.numStartDegree.Size = new System.Drawing.Size(120, 27);
            this.numStartDegree.TabIndex = 13;
            this.numStartDegree.ValueChanged += new System.EventHandler(this.num_ValueChanged);
            // 
            // FrmAddLuoxuanxian
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(349, 329);
            this.Controls.Add(this.numStartDegree);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.numRadiusStep);
            this.Controls.Add(this.numEndRadius);
            this.Controls.Add(this.numEndDegree);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numStartRadius);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.rStep);
            this.Controls.Add(this.rEndRadius);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmAddLuoxuanxian";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加螺旋线";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAddLuoxuanxian_FormClosing);
            this.Load += new System.EventHandler(this.FrmAddLuoxuanxian_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStartRadius)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEndDegree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEndRadius)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRadiusStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartDegree)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rEndRadius;
        private System.Windows.Forms.RadioButton rStep;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.RadioButton rClock;
        private System.Windows.Forms.RadioButton rAnticlock;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown numStartRadius;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numEndDegree;
        private System.Windows.Forms.NumericUpDown numEndRadius;
        private System.Windows.Forms.NumericUpDown numRadiusStep;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numStartDegree;
    }
}
