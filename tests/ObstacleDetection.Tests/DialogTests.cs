/*
 * Tests of the dialogs opened from the status window: the calibration point picker and the FTP
 * export windows. They drive the shared FrmSetting from TestEnv by calling its private click
 * handlers through reflection. TestEnv.WithDialogs hands each modal window that opens to a
 * callback, which fills it in or reads it and then closes it. The export tests expect an FTP
 * server at the configured loopback addresses that serves the sample files they list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ObstacleDetection.MessagePack;
using ObstacleDetection.Util;
using Xunit;

namespace ObstacleDetection.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// This is the one status window shared by all test classes, so state set here, such as
        /// m_imgLongCamera, carries over between tests.
        /// </summary>
        private readonly FrmSetting m_frm = TestEnv.Setting;

        // clicks on the 960x540 picture box, then "确定" or "取消"
        private static void ChoosePoints(Form frm, bool bOk)
        {
            PictureBox pic = TestEnv.Get<PictureBox>(frm, "m_picImage");
            // Clicks in picture-box coordinates. The first four pairs become XA1/YA1 to XB2/YB2,
            // and the Y of the last click becomes Y_end, as the expected arrays show.
            int[,] arrClicks = { { 96, 54 }, { 192, 432 }, { 720, 54 }, { 624, 432 }, { 0, 486 } };
            for (int i = 0; i < 5; i++)
            {
                TestEnv.Call(frm, "m_picImage_MouseClick", pic, new MouseEventArgs(MouseButtons.Left, 1, arrClicks[i, 0], arrClicks[i, 1], 0));
            }
            TestEnv.Call(frm, bOk ? "m_btnOK_Click" : "m_btnCancel_Click", null, EventArgs.Empty);
        }

        /// <summary>
        /// Puts the nine calibration fields in a fixed order so a whole parameter set can be
        /// compared in one assertion.
        /// </summary>
        private static int[] Values(CMsgSetParam p)
        {
            return new int[] { p.XA1, p.YA1, p.XA2, p.YA2, p.XB1, p.YB1, p.XB2, p.YB2, p.Y_end };
        }

        // The points chosen on the camera picture become the board's parameters.
        [Fact]
        public void ChoosePointFillsTheParametersThatSetParamSends()
        {
            // A 640x360 picture in a 960x540 box scales each click by 2/3: (96,54) becomes
            // (64,36), and the last click's 486 becomes Y_end 324.
            m_frm.m_imgLongCamera = new Bitmap(640, 360);
            string strTitle = null;
            TestEnv.WithDialogs(() => TestEnv.Call(m_frm, "m_lbChoosePointTwo_Click", null, EventArgs.Empty), f =>
            {
                strTitle = f.Text;
                ChoosePoints(f, true);
            });
            Assert.Equal("视频处理板2标定参数", strTitle);
            Assert.Equal(new int[] { 64, 36, 128, 288, 480, 36, 416, 288, 324 }, Values(m_frm.m_cSetLongParam));
        }

        [Fact]
        public void ChoosePointUsesTheCameraFrameWithoutAPictureAndCancelWritesNothing()
        {
            CMsgSetParam cParam = new CMsgSetParam();
            using (FrmChoosePoint frm = new FrmChoosePoint(true, cParam))
            {
                // With no picture the clicks map to a 1920x1080 frame, which doubles each
                // coordinate: (96,54) becomes (192,108) and 486 becomes 972.
                frm.SetImage(null);
                ChoosePoints(frm, false);
                // Cancel must leave the passed parameter object untouched, so all nine fields are
                // still zero.
                Assert.Equal(new int[9], Values(cParam));
                Assert.Equal("视频处理板1标定参数", frm.Text);
            }
            // The same object is reused, so the values below also show that OK writes into the
            // instance given to the constructor.
            using (FrmChoosePoint frm = new FrmChoosePoint(true, cParam))
            {
                frm.SetImage(null);
                ChoosePoints(frm, true);
                Assert.Equal(new int[] { 192, 108, 384, 864, 1440, 108, 1248, 864, 972 }, Values(cParam));
            }
        }

        /// <summary>
        /// Opens a dialog through the named handler and returns its list items as "FormType:item",
        /// so the assertions also check which form class was shown. Closing the form ends its modal
        /// loop and lets the handler return.
        /// </summary>
        private List<string> ListedBy(string strHandler)
        {
            List<string> lstFiles = new List<string>();
            TestEnv.WithDialogs(() => TestEnv.Call(m_frm, strHandler, null, EventArgs.Empty), f =>
            {
                foreach (object item in TestEnv.Get<ListBox>(f, "m_lstFiles").Items)
                {
                    lstFiles.Add(f.GetType().Name + ":" + item);
                }
                f.Close();
            });
            return lstFiles;
        }

        // The four export labels open the export of their FTP folder.
        [Fact]
        public void ExportLabelsListTheirFtpFolders()
        {
            Assert.Equal(new[] { "FrmFtpFileDownload:radar-sample.txt" }, ListedBy("m_lbExportRadar_Click"));
            Assert.Equal(new[] { "FrmFtpFileDownload:guidence-sample.txt" }, ListedBy("m_lbGuidenceExport_Click"));
            Assert.Equal(new[] { "FrmFtpFileDownload:video-sample.txt" }, ListedBy("M_lbVideo1Export_Click_1"));
            Assert.Equal(new[] { "FrmFtpFileDownload:video-sample.txt" }, ListedBy("M_lbVideo2Export_Click"));
        }

        // The weak-current board's log export, kept and reopened.
        [Fact]
        public void WeakCurrentLogExportListsTheLogFolderAndReopens()
        {
            // download derives from FrmFtpFileDownload. Its list box is found through the
            // base-type search in TestEnv.Get, and the type name in the result tells the two forms
            // apart.
            Assert.Equal(new[] { "download:log-sample.txt" }, ListedBy("m_lbSTM32Export_Click"));
            // The form is kept in the static FrmSetting.dwd, and the second click must reuse that
            // instance instead of building a new one.
            download dwd = FrmSetting.dwd;
            ListedBy("m_lbSTM32Export_Click");
            Assert.Same(dwd, FrmSetting.dwd);
        }

        [Fact]
        public void ExportDownloadsTheChosenFileAndReportsFtpErrors()
        {
            CIniMgt cIni = CSingleInstance<CIniMgt>.GetInstance();
            string strFolder = Path.Combine(Path.GetTempPath(), "export-" + Guid.NewGuid().ToString("N"));
            // Built directly with the radar settings, so its load and download handlers can be
            // driven step by step without a modal loop.
            using (FrmFtpFileDownload frm = new FrmFtpFileDownload(cIni.GetRandarFtpIP(), cIni.GetRandarFtpPath(), cIni.GetRandarFtpUsername(), cIni.GetRandarFtpPassword()))
            {
                // Load fills m_lstFiles from the FTP folder; the first entry is expected to be
                // radar-sample.txt.
                TestEnv.Call(frm, "FrmFtpFileDownload_Load", null, EventArgs.Empty);
                ListBox lst = TestEnv.Get<ListBox>(frm, "m_lstFiles");
                TestEnv.Get<TextBox>(frm, "m_tbFolder").Text = strFolder;
                lst.SetSelected(0, true);
                TestEnv.Call(frm, "m_btnDownload_Click", null, EventArgs.Empty);
                // The folder has a fresh GUID name and does not exist beforehand, so the download
                // is expected to create it.
                Assert.StartsWith("radar sample data", File.ReadAllText(Path.Combine(strFolder, "radar-sample.txt")));
                Assert.StartsWith("已保存1个文件", TestEnv.Get<Label>(frm, "m_lbStatus").Text);

                // A name the server does not list, added by hand to reach the failure path; the
                // failed download must leave no file behind.
                lst.Items.Add("missing.txt");
                lst.ClearSelected();
                lst.SetSelected(1, true);
                TestEnv.Call(frm, "m_btnDownload_Click", null, EventArgs.Empty);
                Assert.StartsWith("下载missing.txt失败", TestEnv.Get<Label>(frm, "m_lbStatus").Text);
                Assert.False(File.Exists(Path.Combine(strFolder, "missing.txt")));
            }
            // An FTP endpoint the test expects to fail, so loading lists nothing and shows the FTP
            // error status.
            using (FrmFtpFileDownload frm = new FrmFtpFileDownload("127.0.0.1:2122", "radar", "ftp", "ftp"))
            {
                TestEnv.Call(frm, "FrmFtpFileDownload_Load", null, EventArgs.Empty);
                Assert.Empty(TestEnv.Get<ListBox>(frm, "m_lstFiles").Items);
                Assert.StartsWith("FTP错误", TestEnv.Get<Label>(frm, "m_lbStatus").Text);
            }
            // This runs only when every assertion passed; a failing run leaves the temporary
            // folder in place.
            Directory.Delete(strFolder, true);
        }
    }
}
