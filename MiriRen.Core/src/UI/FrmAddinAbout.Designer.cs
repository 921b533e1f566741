namespace MiriRen.Core.UI
{
    partial class FrmAddinAbout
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabAbout = new System.Windows.Forms.TabPage();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.tabDonation = new System.Windows.Forms.TabPage();
            this.picDonation = new System.Windows.Forms.PictureBox();
            this.lblDonation = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabAbout.SuspendLayout();
            this.tabDonation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDonation)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabAbout);
            this.tabControl1.Controls.Add(this.tabDonation);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(300, 230);
            this.tabControl1.TabIndex = 0;
            // 
            // tabAbout
            // 
            this.tabAbout.Controls.Add(this.lblDescription);
            this.tabAbout.Controls.Add(this.lblVersion);
            this.tabAbout.Controls.Add(this.lblName);
            this.tabAbout.Location = new System.Drawing.Point(4, 22);
            this.tabAbout.Name = "tabAbout";
            this.tabAbout.Padding = new System.Windows.Forms.Padding(3);
            this.tabAbout.Size = new System.Drawing.Size(292, 204);
            this.tabAbout.TabIndex = 0;
            this.tabAbout.Text = "关于";
            this.tabAbout.UseVisualStyleBackColor = true;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(20, 100);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(250, 80);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "PowerPoint 插件：形状、顶点、线条、布局、SVG、文件、字体和动画工具。";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(20, 65);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(41, 12);
            this.lblVersion.TabIndex = 1;
            this.lblVersion.Text = "版本：";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.lblName.Location = new System.Drawing.Point(18, 25);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(79, 20);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "MiriRen";
            // 
            // tabDonation
            // 
            this.tabDonation.Controls.Add(this.picDonation);
            this.tabDonation.Controls.Add(this.lblDonation);
            this.tabDonation.Location = new System.Drawing.Point(4, 22);
            this.tabDonation.Name = "tabDonation";
            this.tabDonation.Padding = new System.Windows.Forms.Padding(3);
            this.tabDonation.Size = new System.Drawing.Size(292, 204);
            this.tabDonation.TabIndex = 1;
            this.tabDonation.Text = "捐赠";
            this.tabDonation.UseVisualStyleBackColor = true;
            // 
            // picDonation
            // 
            this.picDonation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picDonation.Location = new System.Drawing.Point(65, 35);
            this.picDonation.Name = "picDonation";
            this.picDonation.Size = new System.Drawing.Size(162, 162);
            this.picDonation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picDonation.TabIndex = 1;
            this.picDonation.TabStop = false;
            // 
            // lblDonation
            // 
            this.lblDonation.AutoSize = true;
            this.lblDonation.Location = new System.Drawing.Point(20, 12);
            this.lblDonation.Name = "lblDonation";
            this.lblDonation.Size = new System.Drawing.Size(245, 12);
            this.lblDonation.TabIndex = 0;
            this.lblDonation.Text = "如果本插件对您有帮助，欢迎扫码捐赠支持作者";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(237, 250);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FrmAddinAbout
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 285);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddinAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "关于";
            this.tabControl1.ResumeLayout(false);
            this.tabAbout.ResumeLayout(false);
            this.tabAbout.PerformLayout();
            this.tabDonation.ResumeLayout(false);
            this.tabDonation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDonation)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabAbout;
        private System.Windows.Forms.TabPage tabDonation;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblDonation;
        private System.Windows.Forms.PictureBox picDonation;
        private System.Windows.Forms.Button btnOK;
    }
}
