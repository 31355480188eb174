/*
 * On Load the shared RTSP receiver is started with both picture boxes as its targets. Clicking the
 * status label opens the settings window modally, with snapshots of the current pictures.
 */
using System;
using System.Windows.Forms;
using ObstacleDetection.Util;

namespace ObstacleDetection
{
    /// <summary>
    /// Main window: the short-focus and long-focus camera pictures, and the link to the status
    /// window.
    /// </summary>
    public partial class FrmMain : Form
    {
        public FrmMain()
        {
            InitializeComponent();
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            CSingleInstance<CRtspReceive>.GetInstance().Run(m_picShort, m_picLong);
        }

        //打开状态监测窗口，带上当前两路摄像机画面用于标定
        private void m_lbStatus_Click(object sender, EventArgs e)
        {
            FrmSetting frmSetting = new FrmSetting();
            frmSetting.m_imgShortCamera = CSingleInstance<CUtil>.GetInstance().GetBitmapFromControl(m_picShort, m_picShort.Width, m_picShort.Height);
            frmSetting.m_imgLongCamera = CSingleInstance<CUtil>.GetInstance().GetBitmapFromControl(m_picLong, m_picLong.Width, m_picLong.Height);
            frmSetting.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            frmSetting.Dispose();
        }
    }
}
