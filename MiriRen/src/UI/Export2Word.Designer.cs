namespace MiriRen.UI
{
    partial class Export2Word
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
            this.grpOption = new System.Windows.Forms.GroupBox();
            this.txtCustom = new System.Windows.Forms.TextBox();
            this.rbCustom = new System.Windows.Forms.RadioButton();
            this.rbNewLine = new System.Windows.Forms.RadioButton();
            this.rbPagenum = new System.Windows.Forms.RadioButton();
            this.rbTitleWithPagenum = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.grpOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpOption
            // 
            this.grpOption.Controls.Add(this.txtCustom);
            this.grpOption.Controls.Add(this.rbCustom);
            this.grpOption.Controls.Add(this.rbNewLine);
            this.grpOption.Controls.Add(this.rbPagenum);
            this.grpOption.Controls.Add(this.rbTitleWithPagenum);
            this.grpOption.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.grpOption.Location = new System.Drawing.Point(13, 13);
            this.grpOption.Name = "grpOption";
            this.grpOption.Size = new System.Drawing.Size(358, 150);
            this.grpOption.TabIndex = 0;
            this.grpOption.TabStop = false;
            this.grpOption.Text = "每页幻灯片之前";
            // 
            // rbTitleWithPagenum
            // 
            this.rbTitleWithPagenum.AutoSize = true;
            this.rbTitleWithPagenum.Checked = true;
            this.rbTitleWithPagenum.Location = new System.Drawing.Point(15, 25);
            this.rbTitleWithPagenum.Name = "rbTitleWithPagenum";
            this.rbTitleWithPagenum.Size = new System.Drawing.Size(125, 24);
            this.rbTitleWithPagenum.TabIndex = 1;
            this.rbTitleWithPagenum.TabStop = true;
            this.rbTitleWithPagenum.Text = "页码和标题";
            this.rbTitleWithPagenum.UseVisualStyleBackColor = true;
            // 
            // rbPagenum
            // 
            this.rbPagenum.AutoSize = true;
            this.rbPagenum.Location = new System.Drawing.Point(15, 55);
            this.rbPagenum.Name = "rbPagenum";
            this.rbPagenum.Size = new System.Drawing.Size(83, 24);
            this.rbPagenum.TabIndex = 2;
            this.rbPagenum.Text = "只有页码";
            this.rbPagenum.UseVisualStyleBackColor = true;
            // 
            // rbNewLine
            // 
            this.rbNewLine.AutoSize = true;
            this.rbNewLine.Location = new System.Drawing.Point(15, 85);
            this.rbNewLine.Name = "rbNewLine";
            this.rbNewLine.Size = new System.Drawing.Size(83, 24);
            this.rbNewLine.TabIndex = 3;
            this.rbNewLine.Text = "只空一行";
            this.rbNewLine.UseVisualStyleBackColor = true;
            // 
            // rbCustom
            // 
            this.rbCustom.AutoSize = true;
            this.rbCustom.Location = new System.Drawing.Point(15, 115);
            this.rbCustom.Name = "rbCustom";
            this.rbCustom.Size = new System.Drawing.Size(97, 24);
            this.rbCustom.TabIndex = 4;
            this.rbCustom.Text = "自定义文字";
            this.rbCustom.UseVisualStyleBackColor = true;
            this.rbCustom.CheckedChanged += new System.EventHandler(this.rbCustom_CheckedChanged);
            // 
            // txtCustom
            // 
            this.txtCustom.Enabled = false;
            this.txtCustom.Location = new System.Drawing.Point(125, 113);
            this.txtCustom.Name = "txtCustom";
            this.txtCustom.Size = new System.Drawing.Size(215, 25);
            this.txtCustom.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label1.Location = new System.Drawing.Point(13, 178);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 6;
            this.label1.Text = "保存到：";
            // 
            // txtFile
            // 
            this.txtFile.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtFile.Location = new System.Drawing.Point(80, 175);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(215, 25);
            this.txtFile.TabIndex = 7;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnBrowse.Location = new System.Drawing.Point(301, 173);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(70, 29);
            this.btnBrowse.TabIndex = 8;
            this.btnBrowse.Text = "浏览...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnExport
            // 
            this.btnExport.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnExport.Location = new System.Drawing.Point(281, 215);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(90, 32);
            this.btnExport.TabIndex = 9;
            this.btnExport.Text = "导出";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblStatus.Location = new System.Drawing.Point(13, 222);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 17);
            this.lblStatus.TabIndex = 10;
            // 
            // Export2Word
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 260);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.grpOption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Export2Word";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导出文字到 Word";
            this.grpOption.ResumeLayout(false);
            this.grpOption.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpOption;
        private System.Windows.Forms.RadioButton rbTitleWithPagenum;
        private System.Windows.Forms.RadioButton rbPagenum;
        private System.Windows.Forms.RadioButton rbNewLine;
        private System.Windows.Forms.RadioButton rbCustom;
        private System.Windows.Forms.TextBox txtCustom;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFile;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Label lblStatus;
    }
}
