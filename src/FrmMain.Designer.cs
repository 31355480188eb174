namespace ObstacleDetection
{
    partial class FrmMain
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
            this.m_picShort = new System.Windows.Forms.PictureBox();
            this.m_picLong = new System.Windows.Forms.PictureBox();
            this.m_lbStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_picShort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picLong)).BeginInit();
            this.SuspendLayout();
            // 
            // m_picShort
            // 
            this.m_picShort.BackColor = System.Drawing.Color.Black;
            this.m_picShort.Location = new System.Drawing.Point(12, 44);
            this.m_picShort.Name = "m_picShort";
            this.m_picShort.Size = new System.Drawing.Size(640, 360);
            this.m_picShort.TabStop = false;
            // 
            // m_picLong
            // 
            this.m_picLong.BackColor = System.Drawing.Color.Black;
            this.m_picLong.Location = new System.Drawing.Point(664, 44);
            this.m_picLong.Name = "m_picLong";
            this.m_picLong.Size = new System.Drawing.Size(640, 360);
            this.m_picLong.TabStop = false;
            // 
            // m_lbStatus
            // 
            this.m_lbStatus.AutoSize = true;
            this.m_lbStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(167)))), ((int)(((byte)(255)))));
            this.m_lbStatus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_lbStatus.ForeColor = System.Drawing.Color.White;
            this.m_lbStatus.Location = new System.Drawing.Point(12, 12);
            this.m_lbStatus.Name = "m_lbStatus";
            this.m_lbStatus.Text = "状态监测";
            this.m_lbStatus.Click += new System.EventHandler(this.m_lbStatus_Click);
            // 
            // FrmMain
            // 
            this.ClientSize = new System.Drawing.Size(1316, 416);
            this.Controls.Add(this.m_picShort);
            this.Controls.Add(this.m_picLong);
            this.Controls.Add(this.m_lbStatus);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "障碍物检测";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_picShort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picLong)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox m_picShort;
        private System.Windows.Forms.PictureBox m_picLong;
        private System.Windows.Forms.Label m_lbStatus;
    }
}
