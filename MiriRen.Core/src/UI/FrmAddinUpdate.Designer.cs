namespace MiriRen.Core.UI
{
    partial class FrmAddinUpdate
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
            this.lblCurrentVersion = new System.Windows.Forms.Label();
            this.lblLastestVersion = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblState = new System.Windows.Forms.Label();
            this.btnCheck = new System.Windows.Forms.Button();
            this.btnDownload = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCurrentVersion
            // 
            this.lblCurrentVersion.AutoSize = true;
            this.lblCurrentVersion.Location = new System.Drawing.Point(15, 15);
            this.lblCurrentVersion.Name = "lblCurrentVersion";
            this.lblCurrentVersion.Size = new System.Drawing.Size(65, 12);
            this.lblCurrentVersion.TabIndex = 0;
            this.lblCurrentVersion.Text = "当前版本：";
            // 
            // lblLastestVersion
            // 
            this.lblLastestVersion.AutoSize = true;
            this.lblLastestVersion.Location = new System.Drawing.Point(15, 40);
            this.lblLastestVersion.Name = "lblLastestVersion";
            this.lblLastestVersion.Size = new System.Drawing.Size(65, 12);
            this.lblLastestVersion.TabIndex = 1;
            this.lblLastestVersion.Text = "最新版本：";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(17, 65);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ReadOnly = true;
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(320, 110);
            this.txtDescription.TabIndex = 2;
            // 
            // lblState
            // 
            this.lblState.ForeColor = System.Drawing.Color.Red;
            this.lblState.Location = new System.Drawing.Point(15, 185);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(322, 18);
            this.lblState.TabIndex = 3;
            // 
            // btnCheck
            // 
            this.btnCheck.Location = new System.Drawing.Point(156, 210);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(85, 25);
            this.btnCheck.TabIndex = 4;
            this.btnCheck.Text = "检查更新";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(252, 210);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(85, 25);
            this.btnDownload.TabIndex = 5;
            this.btnDownload.Text = "下载更新";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // FrmAddinUpdate
            // 
            this.AcceptButton = this.btnCheck;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 247);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblLastestVersion);
            this.Controls.Add(this.lblCurrentVersion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddinUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "检查更新";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCurrentVersion;
        private System.Windows.Forms.Label lblLastestVersion;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.Button btnCheck;
        private System.Windows.Forms.Button btnDownload;
    }
}
