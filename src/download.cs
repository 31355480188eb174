using ObstacleDetection.Util;

namespace ObstacleDetection
{
    /// <summary>
    /// Export of the weak-current board's log data from that board's own FTP server.
    /// </summary>
    public class download : FrmFtpFileDownload
    {
        public download()
            : base(CSingleInstance<CIniMgt>.GetInstance().GetStm32FtpIP(), CSingleInstance<CIniMgt>.GetInstance().GetStm32FtpPath(),
                  CSingleInstance<CIniMgt>.GetInstance().GetStm32FtpUsername(), CSingleInstance<CIniMgt>.GetInstance().GetStm32FtpPassword())
        {
            this.Text = "弱电板日志数据导出";
        }
    }
}
