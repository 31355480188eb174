using System;
using System.IO;

namespace ObstacleDetection.Util
{
    /// <summary>
    /// Appends time-stamped lines to one log file a day under log/. Callers on the socket, worker
    /// and UI threads share the lock.
    /// </summary>
    public class CLogHelper : CSingleInstance<CLogHelper>
    {
        private readonly object m_objLock = new object();

        public void WriteLog(string strMsg)
        {
            WriteLog(strMsg, null);
        }

        public void WriteLog(string strMsg, Exception ex)
        {
            DateTime dtNow = DateTime.Now;
            string strLine = dtNow.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + strMsg;
            if (ex != null)
            {
                strLine += Environment.NewLine + ex.ToString();
            }
            lock (m_objLock)
            {
                try
                {
                    Directory.CreateDirectory("log");
                    File.AppendAllText(Path.Combine("log", dtNow.ToString("yyyy-MM-dd") + ".log"), strLine + Environment.NewLine);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
