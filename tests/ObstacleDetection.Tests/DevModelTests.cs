/*
 * Unit tests that feed hand-built messages straight into the device models' ReceiveClientMsg,
 * ReceiveClientMsgBase and CModelMgt.SetPowerStatus, without UDP, and check the flags, loads,
 * endpoint and online state they derive. Msg stamps each message with a sender and a message id,
 * because the models decide by the sender whether a message is theirs. The constructor calls
 * TestEnv.Start so that the CModelMgt singleton and its configuration exist before any test reads
 * them. The last test checks how CGenerateSeq's counter wraps.
 */
using System;
using System.Net;
using ObstacleDetection.DevModel;
using ObstacleDetection.MessagePack;
using ObstacleDetection.Util;
using Xunit;

namespace ObstacleDetection.Tests
{
    public class DevModelTests
    {
        /// <summary>
        /// A fixed source endpoint for direct calls; the online test compares m_cIPAddress against
        /// it.
        /// </summary>
        private static readonly IPEndPoint s_from = new IPEndPoint(IPAddress.Loopback, 5000);

        public DevModelTests()
        {
            TestEnv.Start();
        }

        /// <summary>
        /// Sets the header fields a model filters on and returns the same instance, so a message
        /// can be built and addressed inline.
        /// </summary>
        private static T Msg<T>(T msg, ushort sender, ushort msgid) where T : CMessageBase
        {
            msg.cMsgDefine.sender = sender;
            msg.cMsgDefine.msgid = msgid;
            return msg;
        }

        [Fact]
        public void StatusWordSetsOneFlagPerBitAndCopiesTheLoads()
        {
            CWorkFaultMessageCSC cModel = new CWorkFaultMessageCSC();
            // 0x00A2A201 = 0x800000 + 0x200000 + 0x20000 + 0x8000 + 0x2000 + 0x200 + 0x1, so the
            // flags asserted true below are set and the 0x4000 and 0x400000 ones stay clear; the
            // loads are copied as given.
            cModel.ReceiveClientMsg(Msg(new CMsgWorkFaultMessage { WorkStatusFaultMessage = 0x00A2A201, Video1_GPU = 999 }, 0x0500, 0x30), s_from);
            Assert.True(cModel.m_bX86State);
            Assert.True(cModel.m_bMVBWorkStatus == false && cModel.m_bShortFocusWorkStatus == false);
            Assert.True(cModel.m_bLeftObstacleStatus);       // 0x200
            Assert.True(cModel.m_bArmPowerStatus);           // 0x2000
            Assert.True(cModel.m_bStrongPowerStatus);        // 0x8000
            Assert.False(cModel.m_bVideoProcessPowerStatus); // 0x4000
            Assert.True(cModel.m_bActiveBakingWorkStatus);   // 0x20000
            Assert.True(cModel.m_bPassiveBakingFinishStatus);// 0x200000
            Assert.True(cModel.m_bTRDPStatus);               // 0x800000
            Assert.False(cModel.m_bATPStatus);               // 0x400000
            Assert.Equal(999, cModel.m_iVideo1_GPU);

            // a later word rewrites every flag, and other senders are ignored
            cModel.ReceiveClientMsg(Msg(new CMsgWorkFaultMessage { WorkStatusFaultMessage = 0x4000 }, 0x0500, 0x30), s_from);
            // Sender 0x0200 is not the power board's 0x0500, so this all-ones word must change
            // nothing, and the flags below still reflect the 0x4000 word before it.
            cModel.ReceiveClientMsg(Msg(new CMsgWorkFaultMessage { WorkStatusFaultMessage = 0xFFFFFF }, 0x0200, 0x30), s_from);
            Assert.False(cModel.m_bX86State);
            Assert.False(cModel.m_bStrongPowerStatus);
            Assert.True(cModel.m_bVideoProcessPowerStatus);
        }

        [Fact]
        public void HeartbeatBitsOfTheArmKernelAndTheArmToMvbBoard()
        {
            CArmKernelCSC cArm = new CArmKernelCSC();
            // 0x28 has bits 0x20 and 0x08 set; the test expects the work and radar-receive flags
            // set and the IMU flag clear.
            cArm.ReceiveClientMsg(Msg(new CMsgHeartBeat { moduleStatus = 0x28 }, 0x0200, 1), s_from);
            Assert.True(cArm.m_bWorkStatus);
            Assert.True(cArm.m_bRadarReceiveStatus);
            Assert.False(cArm.m_bRadarIMUStatus);

            // CModelMgt gives the MVB model its number, so its heartbeats count
            CMvbCSC cMvb = CSingleInstance<CModelMgt>.GetInstance().m_cMvb;
            // The shared instance is used rather than a new model, because the number CModelMgt
            // gave it is what makes heartbeats from 0x0210 count.
            Assert.Equal(CModelBase.m_iArmToMvbNo, cMvb.m_iModelNo);
            // its communication bit 0x40 is clear while the communication is normal
            cMvb.ReceiveClientMsg(Msg(new CMsgHeartBeat { moduleStatus = 0 }, 0x0210, 1), s_from);
            Assert.True(cMvb.m_bCommunicatonStatus);
            cMvb.ReceiveClientMsg(Msg(new CMsgHeartBeat { moduleStatus = 0x40 }, 0x0210, 1), s_from);
            Assert.False(cMvb.m_bCommunicatonStatus);
        }

        [Fact]
        public void VideoBoardWritesOnlyItsOwnSlot()
        {
            CVideoHandleCSC cLong = new CVideoHandleCSC();
            cLong.SetModelNo(CModelBase.m_iSecondVideoHandleNo);
            // Sender 258 is 0x0102. moduleStatus 3 is expected to land in ReceiveStatus2, and
            // because it is non-zero it leaves m_bReceiveStatus false.
            cLong.ReceiveClientMsg(Msg(new CMsgHeartBeat { moduleStatus = 3 }, 258, 1), s_from);
            Assert.Equal(0x7F00u, cLong.ReceiveStatus1);
            Assert.Equal(3u, cLong.ReceiveStatus2);
            Assert.False(cLong.m_bReceiveStatus);
            cLong.ReceiveClientMsg(Msg(new CMsgHeartBeat { moduleStatus = 0 }, 258, 1), s_from);
            Assert.Equal(0u, cLong.ReceiveStatus2);
            Assert.True(cLong.m_bReceiveStatus);

            CVideoHandleCSC cOther = new CVideoHandleCSC();
            // 300 is not a video board number, so even a zero status word must leave the receive
            // flag false.
            cOther.SetModelNo(300);
            cOther.ReceiveClientMsg(Msg(new CMsgHeartBeat { moduleStatus = 0 }, 300, 1), s_from);
            Assert.False(cOther.m_bReceiveStatus);
        }

        [Fact]
        public void BoardIsOnlineUntilItsHeartbeatIsOlderThanTheInterval()
        {
            CArmKernelCSC cArm = new CArmKernelCSC();
            Assert.False(cArm.GetOnlineStatus());
            // Unlike ReceiveClientMsg, the base entry is expected to record the source endpoint
            // and the heartbeat time.
            cArm.ReceiveClientMsgBase(Msg(new CMsgHeartBeat(), 0x0200, 1), s_from);
            Assert.True(cArm.GetOnlineStatus());
            Assert.Equal(s_from, cArm.m_cIPAddress);
            // Moving the last heartbeat back by the interval plus 500 ms puts it past
            // m_iMaxHeartBeat, which is counted in milliseconds here.
            cArm.m_dtLastTime = DateTime.Now.AddMilliseconds(-cArm.m_iMaxHeartBeat - 500);
            Assert.False(cArm.GetOnlineStatus());
            // any message of the board gives its endpoint, but only a heartbeat keeps it online
            IPEndPoint other = new IPEndPoint(IPAddress.Loopback, 5001);
            // A non-heartbeat message from a new endpoint.
            cArm.ReceiveClientMsgBase(Msg(new CMsgTimeCheckRet(), 0x0200, 54), other);
            Assert.Equal(other, cArm.m_cIPAddress);
            Assert.False(cArm.GetOnlineStatus());
        }

        [Fact]
        public void PowerStatusRewritesAllThreeFlags()
        {
            CModelMgt cModels = CSingleInstance<CModelMgt>.GetInstance();
            // 0x5 sets bits 0x1 and 0x4, which between them drive the ARM-kernel and short-video-1
            // flags; bit 0x2 drives the short-focus flag.
            cModels.SetPowerStatus(new CMsgPowerStatus { ON_OFF = 0x5 });
            Assert.True(cModels.m_bArmKernelPower && cModels.m_bShortVideo1Power);
            Assert.False(cModels.m_bShortFocusPower);
            // The second word clears the flags the first one set, so each call overwrites all
            // three flags and does not OR them.
            cModels.SetPowerStatus(new CMsgPowerStatus { ON_OFF = 0x2 });
            Assert.False(cModels.m_bArmKernelPower || cModels.m_bShortVideo1Power);
            Assert.True(cModels.m_bShortFocusPower);
        }

        [Fact]
        public void SequenceNumbersWrapAfter65535()
        {
            CGenerateSeq cSeq = new CGenerateSeq();
            // GetSeq returns 0 first, and the loop draws 1 through 65534, so the next call returns
            // 65535 and the one after wraps to 0.
            Assert.Equal(0, cSeq.GetSeq());
            for (int i = 1; i < 65535; i++)
            {
                cSeq.GetSeq();
            }
            Assert.Equal(65535, cSeq.GetSeq());
            Assert.Equal(0, cSeq.GetSeq());
        }
    }
}
