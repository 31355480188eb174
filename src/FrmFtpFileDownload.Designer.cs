namespace ObstacleDetection
{
    partial class FrmFtpFileDownload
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

        private void InitializeComponent()
        {
            this.m_lstFiles = new System.Windows.Forms.ListBox();
            this.m_tbFolder = new System.Windows.Forms.TextBox();
            this.m_btnBrowse = new System.Windows.Forms.Button();
            this.m_btnRefresh = new System.Windows.Forms.Button();
            this.m_btnDownload = new System.Windows.Forms.Button();
            this.m_lbStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_lstFiles
            // 
            this.m_lstFiles.Location = new System.Drawing.Point(12, 12);
            this.m_lstFiles.Name = "m_lstFiles";
            this.m_lstFiles.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.m_lstFiles.Size = new System.Drawing.Size(460, 250);
            // 
            // m_tbFolder
            // 
            this.m_tbFolder.Location = new System.Drawing.Point(12, 272);
            this.m_tbFolder.Name = "m_tbFolder";
            this.m_tbFolder.Size = new System.Drawing.Size(370, 23);
            // 
            // m_btnBrowse
            // 
            this.m_btnBrowse.Location = new System.Drawing.Point(392, 270);
            this.m_btnBrowse.Name = "m_btnBrowse";
            this.m_btnBrowse.Size = new System.Drawing.Size(80, 27);
            this.m_btnBrowse.Text = "浏览";
            this.m_btnBrowse.Click += new System.EventHandler(this.m_btnBrowse_Click);
            // 
            // m_btnRefresh
            // 
            this.m_btnRefresh.Location = new System.Drawing.Point(302, 305);
            this.m_btnRefresh.Name = "m_btnRefresh";
            this.m_btnRefresh.Size = new System.Drawing.Size(80, 27);
            this.m_btnRefresh.Text = "刷新";
            this.m_btnRefresh.Click += new System.EventHandler(this.m_btnRefresh_Click);
            // 
            // m_btnDownload
            // 
            this.m_btnDownload.Location = new System.Drawing.Point(392, 305);
            this.m_btnDownload.Name = "m_btnDownload";
            this.m_btnDownload.Size = new System.Drawing.Size(80, 27);
            this.m_btnDownload.Text = "下载";
            this.m_btnDownload.Click += new System.EventHandler(this.m_btnDownload_Click);
            // 
            // m_lbStatus
            // 
            this.m_lbStatus.Location = new System.Drawing.Point(12, 340);
            this.m_lbStatus.Name = "m_lbStatus";
            this.m_lbStatus.Size = new System.Drawing.Size(460, 40);
            // 
            // FrmFtpFileDownload
            // 
            this.ClientSize = new System.Drawing.Size(484, 390);
            this.Controls.Add(this.m_lstFiles);
            this.Controls.Add(this.m_tbFolder);
            this.Controls.Add(this.m_btnBrowse);
            this.Controls.Add(this.m_btnRefresh);
            this.Controls.Add(this.m_btnDownload);
            this.Controls.Add(this.m_lbStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmFtpFileDownload";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FrmFtpFileDownload_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox m_lstFiles;
        private System.Windows.Forms.TextBox m_tbFolder;
        private System.Windows.Forms.Button m_btnBrowse;
        private System.Windows.Forms.Button m_btnRefresh;
        private System.Windows.Forms.Button m_btnDownload;
        private System.Windows.Forms.Label m_lbStatus;
    }
}
