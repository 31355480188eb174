using System;
using System.Windows.Forms;
using ObstacleDetection.DevModel;
using ObstacleDetection.MessagePack;

namespace ObstacleDetection
{
    static class Program
    {
        /// <summary>
        /// Creates the device models before the UDP link starts, so no message reaches the event
        /// before they listen.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            CSingleInstance<CModelMgt>.GetInstance();
            if (!CSingleInstance<CMessagePack>.GetInstance().Init())
            {
                MessageBox.Show("UDP端口绑定失败，程序退出");
                return;
            }
            Application.Run(new FrmMain());
        }
    }
}
