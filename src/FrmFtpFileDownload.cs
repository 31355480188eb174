/*
 * One FTP base URI and one credential are fixed in the constructor, and CreateRequest gives every
 * request them and the same timeout. The listing runs on Load and on Refresh and fills the list
 * box with bare file names. Download appends each selected name to the base URI and copies the
 * server stream into a local file. Failures go to the status label and the log.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using ObstacleDetection.Util;

namespace ObstacleDetection
{
    /// <summary>
    /// Lists the files of one folder on a board's FTP server and downloads the chosen ones into a
    /// local folder.
    /// </summary>
    public partial class FrmFtpFileDownload : Form
    {
        /// <summary>
        /// Milliseconds, as FtpWebRequest.Timeout expects.
        /// </summary>
        public const int m_iFtpTimeout = 10000;
        private string m_strUri;
        private NetworkCredential m_cCredential;

        public FrmFtpFileDownload(string strIP, string strPath, string strUser, string strPassword)
        {
            InitializeComponent();
            m_strUri = "ftp://" + strIP + "/" + (string.IsNullOrEmpty(strPath) ? "" : strPath.Trim('/') + "/");
            m_cCredential = new NetworkCredential(strUser, strPassword);
            // Default target is a "download" folder under the working directory.
            m_tbFolder.Text = Path.Combine(Environment.CurrentDirectory, "download");
            this.Text = "数据导出 " + m_strUri;
        }

        private FtpWebRequest CreateRequest(string strUri, string strMethod)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(strUri);
            request.Method = strMethod;
            request.Credentials = m_cCredential;
            request.Timeout = m_iFtpTimeout;
            return request;
        }

        private void FrmFtpFileDownload_Load(object sender, EventArgs e)
        {
            ListFiles();
        }

        private void ListFiles()
        {
            // Cleared before the request, so a failed listing leaves the list empty rather than
            // stale.
            m_lstFiles.Items.Clear();
            try
            {
                using (WebResponse response = CreateRequest(m_strUri, WebRequestMethods.Ftp.ListDirectory).GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    string strLine;
                    while ((strLine = reader.ReadLine()) != null)
                    {
                        strLine = strLine.Trim();
                        if (strLine.Length > 0)
                        {
                            // Keeps only the text after the last slash, so a listed "dir/x.dat"
                            // becomes "x.dat", the form that is appended to m_strUri when
                            // downloading.
                            m_lstFiles.Items.Add(strLine.Substring(strLine.LastIndexOf('/') + 1));
                        }
                    }
                }
                m_lbStatus.Text = "共" + m_lstFiles.Items.Count + "个文件";
            }
            catch (Exception ex)
            {
                m_lbStatus.Text = "FTP错误：" + ex.Message;
                CSingleInstance<CLogHelper>.GetInstance().WriteLog("list ftp files failed: " + m_strUri, ex);
            }
        }

        private void m_btnRefresh_Click(object sender, EventArgs e)
        {
            ListFiles();
        }

        private void m_btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.SelectedPath = m_tbFolder.Text;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    m_tbFolder.Text = dlg.SelectedPath;
                }
            }
        }

        private void m_btnDownload_Click(object sender, EventArgs e)
        {
            if (m_lstFiles.SelectedItems.Count == 0)
            {
                m_lbStatus.Text = "请选择要下载的文件";
                return;
            }
            string strFolder = m_tbFolder.Text;
            foreach (string strName in m_lstFiles.SelectedItems)
            {
                try
                {
                    // Does nothing when the folder already exists; the folder is read once before
                    // the loop, so edits during the loop are ignored.
                    Directory.CreateDirectory(strFolder);
                    using (WebResponse response = CreateRequest(m_strUri + strName, WebRequestMethods.Ftp.DownloadFile).GetResponse())
                    using (Stream stream = response.GetResponseStream())
                    using (FileStream file = File.Create(Path.Combine(strFolder, strName)))
                    {
                        stream.CopyTo(file);
                    }
                }
                catch (Exception ex)
                {
                    m_lbStatus.Text = "下载" + strName + "失败：" + ex.Message;
                    CSingleInstance<CLogHelper>.GetInstance().WriteLog("download ftp file failed: " + m_strUri + strName, ex);
                    // The first failure stops the loop: files already saved stay, and the
                    // remaining selections are not tried.
                    return;
                }
            }
            // Reached only when every selected file was saved, so the selection count equals the
            // number written.
            m_lbStatus.Text = "已保存" + m_lstFiles.SelectedItems.Count + "个文件到" + strFolder;
        }
    }
}
