/*
 * Drives the main window and the camera video receiver against RTSP streams on the loopback
 * address. One FrmMain and two FakeBoard objects with ids 0x0101 and 0x0102 are made once into
 * static fields, and every test shares them. Heartbeats from those boards let the receiver start
 * its players or start them again. The tests poll with TestEnv.WaitFor and ask the CVlcSdk
 * singleton whether a player handle is playing.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ObstacleDetection.DevModel;
using ObstacleDetection.MessagePack;
using Xunit;

namespace ObstacleDetection.Tests
{
    /// <summary>
    /// The main window and the camera video; the streams come from the camera stand-in that
    /// stubs/run.sh starts on 127.0.0.1:8554.
    /// </summary>
    public class VideoTests
    {
        /// <summary>
        /// These are static so the window and the boards outlive each per-test class instance.
        /// </summary>
        private static FrmMain s_frmMain;
        private static FakeBoard s_video1, s_video2;
        private readonly CRtspReceive m_cRtsp = CSingleInstance<CRtspReceive>.GetInstance();

        public VideoTests()
        {
            TestEnv.Start();
            // Only the first test to construct the class creates the window and the boards; later
            // tests reuse them.
            if (s_frmMain == null)
            {
                s_frmMain = new FrmMain();
                s_frmMain.Show();
                s_video1 = new FakeBoard(0x0101);
                s_video2 = new FakeBoard(0x0102);
            }
        }

        /// <summary>
        /// Sends one heartbeat from each board, using the heartbeat code from CMessagePack.
        /// </summary>
        private static void Heartbeats()
        {
            s_video1.Send(new CMsgHeartBeat(), CMessagePack.m_iHeartBeat);
            s_video2.Send(new CMsgHeartBeat(), CMessagePack.m_iHeartBeat);
        }

        /// <summary>
        /// A zero handle means no player exists, and it counts as not playing without asking
        /// libvlc.
        /// </summary>
        private bool Playing(IntPtr ptrPlayer)
        {
            return ptrPlayer != IntPtr.Zero && CSingleInstance<CVlcSdk>.GetInstance().libvlc_media_player_is_playing_s(ptrPlayer);
        }

        // The main window hands its two camera boxes to the video receiver when it loads.
        [Fact]
        public void MainWindowHandsItsCameraBoxesToTheVideo()
        {
            // Assert.Same checks that the receiver holds the window's own PictureBox objects,
            // which are read from its private fields by name.
            Assert.Same(TestEnv.Get<PictureBox>(s_frmMain, "m_picShort"), m_cRtsp.m_picShort);
            Assert.Same(TestEnv.Get<PictureBox>(s_frmMain, "m_picLong"), m_cRtsp.m_picLong);
        }

        // Both streams play once the video boards' endpoints are known, decode-only play
        // raises a frame for its camera, and a stopped stream is played again while its board is online.
        [Fact]
        public void BothStreamsPlayAndDecodeOnlyFramesArrive()
        {
            Heartbeats();
            Assert.True(TestEnv.WaitFor(() => Playing(m_cRtsp.m_hwShortPlay) && Playing(m_cRtsp.m_hwLongPlayPtr), 15000));

            Size szFrame = Size.Empty;
            bool bShort = false;
            Color cBar = Color.Empty;
            // Each frame raised overwrites the recorded camera flag, the colour at (840,300) and
            // the frame size, so the wait below ends after the first frame arrives.
            CRtspReceive.DgGetPicImage dgFrame = (type, img) =>
            {
                bShort = type;
                cBar = ((Bitmap)img).GetPixel(840, 300);
                szFrame = img.Size;
            };
            CRtspReceive.eveGetPicImage += dgFrame;
            // Starts decode-only play of the short camera's stream, passing the short box's window
            // handle.
            m_cRtsp.PlayWithoutDisplay("rtsp://127.0.0.1:8554/live/1/1", m_cRtsp.m_picShort.Handle);
            Assert.True(TestEnv.WaitFor(() => szFrame != Size.Empty, 15000));
            // Detached before the checks so that later frames cannot change the recorded values.
            CRtspReceive.eveGetPicImage -= dgFrame;
            // A true type marks a frame from the short camera.
            Assert.True(bShort);
            Assert.Equal(new Size(1920, 1080), szFrame);
            // the clip's fourth bar is blue
            Assert.True(cBar.B > 150 && cBar.R < 100, cBar.ToString());
            m_cRtsp.StopWithoutDisplay(m_cRtsp.m_hwShortPlay);
        }

        [Fact]
        public void StopAllEndsTheThreadsAndClearsThePlayers()
        {
            Heartbeats();
            using (Form frm = new Form { ClientSize = new Size(400, 100) })
            {
                PictureBox picShort = new PictureBox { Size = new Size(190, 100) };
                PictureBox picLong = new PictureBox { Location = new Point(200, 0), Size = new Size(190, 100) };
                frm.Controls.Add(picShort);
                frm.Controls.Add(picLong);
                frm.Show();
                // A separate receiver, not the singleton, so stopping it leaves the shared players
                // running for the other tests.
                CRtspReceive cRtsp = new CRtspReceive();
                cRtsp.Run(picShort, picLong);
                Assert.True(TestEnv.WaitFor(() => Playing(cRtsp.m_hwShortPlay) && Playing(cRtsp.m_hwLongPlayPtr), 15000));
                // StopAll is expected to raise the exit flag and set both player handles to zero.
                cRtsp.StopAll();
                Assert.True(cRtsp.m_bExitFlag);
                Assert.Equal(IntPtr.Zero, cRtsp.m_hwShortPlay);
                Assert.Equal(IntPtr.Zero, cRtsp.m_hwLongPlayPtr);
            }
        }

        [Fact]
        public void StoppedStreamIsPlayedAgainWhileItsBoardIsOnline()
        {
            Heartbeats();
            Assert.True(TestEnv.WaitFor(() => Playing(m_cRtsp.m_hwLongPlayPtr), 15000));
            // The old handle is kept so that a new player can be told apart from the paused one.
            IntPtr ptrOld = m_cRtsp.m_hwLongPlayPtr;
            // Pausing from outside stops playback, and the receiver is then expected to create a
            // fresh player that is playing.
            CSingleInstance<CVlcSdk>.GetInstance().libvlc_media_player_pause_s(ptrOld);
            Assert.True(TestEnv.WaitFor(() =>
            {
                // Heartbeats are sent again about every 200 ms so that the board stays online
                // during the wait of up to 25 s.
                Heartbeats();
                Thread.Sleep(200);
                return m_cRtsp.m_hwLongPlayPtr != ptrOld && Playing(m_cRtsp.m_hwLongPlayPtr);
            }, 25000));
        }
    }
}
