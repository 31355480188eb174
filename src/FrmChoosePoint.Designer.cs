namespace ObstacleDetection
{
    partial class FrmChoosePoint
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
            this.m_picImage = new System.Windows.Forms.PictureBox();
            this.m_lbTip = new System.Windows.Forms.Label();
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_picImage)).BeginInit();
            this.SuspendLayout();
            // 
            // m_picImage
            // 
            this.m_picImage.BackColor = System.Drawing.Color.Black;
            this.m_picImage.Cursor = System.Windows.Forms.Cursors.Cross;
            this.m_picImage.Location = new System.Drawing.Point(12, 12);
            this.m_picImage.Name = "m_picImage";
            this.m_picImage.Size = new System.Drawing.Size(960, 540);
            this.m_picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.m_picImage.TabStop = false;
            this.m_picImage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_picImage_MouseClick);
            this.m_picImage.Paint += new System.Windows.Forms.PaintEventHandler(this.m_picImage_Paint);
            // 
            // m_lbTip
            // 
            this.m_lbTip.AutoSize = true;
            this.m_lbTip.Location = new System.Drawing.Point(12, 565);
            this.m_lbTip.Name = "m_lbTip";
            // 
            // m_btnOK
            // 
            this.m_btnOK.Location = new System.Drawing.Point(790, 560);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(85, 28);
            this.m_btnOK.Text = "确定";
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Location = new System.Drawing.Point(887, 560);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(85, 28);
            this.m_btnCancel.Text = "取消";
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // FrmChoosePoint
            // 
            this.ClientSize = new System.Drawing.Size(984, 600);
            this.Controls.Add(this.m_picImage);
            this.Controls.Add(this.m_lbTip);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.m_btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmChoosePoint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.m_picImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox m_picImage;
        private System.Windows.Forms.Label m_lbTip;
        private System.Windows.Forms.Button m_btnOK;
        private System.Windows.Forms.Button m_btnCancel;
    }
}
