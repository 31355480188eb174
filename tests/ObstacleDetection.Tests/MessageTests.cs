/*
 * Tests of the message path: framing with AddHeader, the frame check in CMessagePack.DataReceive
 * that fills the receive queue, the draining of that queue by HandleReceiveBuf, the choice of
 * message class by id in DeserializeBuffer, and the UDP server's failure cases. The first test
 * runs the whole path over real loopback sockets, with FakeBoard senders feeding the singletons
 * started by TestEnv.Start. The other tests build a private CMessagePack, feed it datagrams
 * directly and read its private queue through reflection.
 */
using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using MessagePack;
using ObstacleDetection.DevModel;
using ObstacleDetection.MessagePack;
using ObstacleDetection.UdpEngine;
using Xunit;

namespace ObstacleDetection.Tests
{
    public class MessageTests
    {
        public MessageTests()
        {
            TestEnv.Start();
        }

        // Datagrams from the boards reach the device models through the UDP server, the
        // frame check, the queue and the decoder.
        [Fact]
        public void BoardMessagesOverUdpUpdateTheDeviceModels()
        {
            CModelMgt cModels = CSingleInstance<CModelMgt>.GetInstance();
            // 0x0101 and 0x0500 are the sender numbers that the short video model and the
            // work-fault model accept, as the asserted fields show.
            using (FakeBoard video1 = new FakeBoard(0x0101))
            using (FakeBoard power = new FakeBoard(0x0500))
            {
                video1.Send(new CMsgHeartBeat { moduleStatus = 0, pos1 = 1.5f }, CMessagePack.m_iHeartBeat);
                power.Send(new CMsgWorkFaultMessage { WorkStatusFaultMessage = 0x0003, X86_CPU = 4567 }, CMessagePack.m_iWorkingstatus);

                // Delivery is asynchronous, so each check polls until the model has taken its
                // message.
                Assert.True(TestEnv.WaitFor(() => video1.EndPoint.Equals(cModels.m_cVideoHandleShort.m_cIPAddress)));
                Assert.True(cModels.m_cVideoHandleShort.GetOnlineStatus());
                Assert.True(cModels.m_cVideoHandleShort.m_bReceiveStatus);
                Assert.Equal(1.5f, cModels.m_cVideoHandleShort.pos1);
                Assert.True(TestEnv.WaitFor(() => cModels.m_cWorkFault.m_iX86_CPU == 4567));
                Assert.True(cModels.m_cWorkFault.m_bX86State);
                // 0x0003 sets bits 0x1 and 0x2; the test expects the X86 and short-focus flags set
                // and the long-focus flag clear.
                Assert.True(cModels.m_cWorkFault.m_bShortFocusWorkStatus);
                Assert.False(cModels.m_cWorkFault.m_bLongFocusWorkStatus);
            }
        }

        [Fact]
        public void AddHeaderPutsTheMarkAndTheLittleEndianLengthBeforeTheBody()
        {
            byte[] body = new byte[300];
            body[0] = 7;
            byte[] frame = CSingleInstance<CMessagePack>.GetInstance().AddHeader(body);
            // Four header bytes come before the body: 300 + 4 = 304.
            Assert.Equal(304, frame.Length);
            // 300 is 0x012C, written low byte first as 0x2C 0x01 after the two mark bytes 0x24
            // 0x00; the body's first byte, 7, follows at index 4.
            Assert.Equal(new byte[] { 0x24, 0x00, 0x2C, 0x01, 7 }, new byte[] { frame[0], frame[1], frame[2], frame[3], frame[4] });
        }

        private static int Queued(CMessagePack cPack)
        {
            // Counts what DataReceive has queued by reading the private m_arrReceiveBuf, which
            // must implement ICollection for the cast to work.
            return ((ICollection)TestEnv.Get<object>(cPack, "m_arrReceiveBuf")).Count;
        }

        private static AsyncSocketUDPEventArgs Datagram(byte[] data)
        {
            // Wraps raw bytes as the server's receive event, with a loopback sender.
            return new AsyncSocketUDPEventArgs(new AsyncUDPState { buffer = data, m_iLen = data.Length, remote = new IPEndPoint(IPAddress.Loopback, 1) });
        }

        [Fact]
        public void DataReceiveQueuesOnlyWellFramedDatagrams()
        {
            CMessagePack cPack = new CMessagePack();
            byte[] good = FakeBoard.Frame(new CMsgHeartBeat());
            byte[] badMark = (byte[])good.Clone();
            badMark[0] = (byte)'#';
            byte[] tooLong = (byte[])good.Clone();
            // Raising the low length byte by one makes the header claim one byte more than the
            // datagram holds.
            tooLong[2] += 1;
            // Three zero bytes follow a complete frame; the expected count of two shows that bytes
            // beyond the declared length do not cause a frame to be rejected.
            byte[] trailing = new byte[good.Length + 3];
            good.CopyTo(trailing, 0);

            // Two bytes cannot hold the four-byte header.
            cPack.DataReceive(null, Datagram(new byte[] { 0x24, 0 }));
            cPack.DataReceive(null, Datagram(badMark));
            cPack.DataReceive(null, Datagram(tooLong));
            Assert.Equal(0, Queued(cPack));

            cPack.DataReceive(null, Datagram(good));
            cPack.DataReceive(null, Datagram(trailing));
            Assert.Equal(2, Queued(cPack));
        }

        [Fact]
        public void ABurstOfPayloadsIsDispatchedWithoutWaitingBetweenThem()
        {
            CMessagePack cPack = new CMessagePack();
            CMsgHeartBeat cMsg = new CMsgHeartBeat();
            // An unknown sender, so none of the device models takes these 400 heartbeats as its
            // own.
            cMsg.cMsgDefine.sender = 0x7777;
            cMsg.cMsgDefine.msgid = CMessagePack.m_iHeartBeat;
            byte[] frame = FakeBoard.Frame(cMsg);
            for (int i = 0; i < 400; i++)
            {
                cPack.DataReceive(null, Datagram(frame));
            }
            // The drain loop runs on its own background thread so this thread can poll the queue.
            // All 400 items must be gone within 2000 ms, which fails if the loop pauses between
            // queued payloads.
            new Thread(cPack.HandleReceiveBuf) { IsBackground = true }.Start();
            bool bDrained = TestEnv.WaitFor(() => Queued(cPack) == 0, 2000);
            // The private exit flag is set before the assertion, so the loop is asked to stop even
            // when the assertion fails.
            typeof(CMessagePack).GetField("m_bExitFlag", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(cPack, true);
            Assert.True(bDrained);
        }

        [Fact]
        public void DeserializeBufferChoosesTheClassByMessageId()
        {
            CMessagePack cPack = new CMessagePack();
            CMessageBase cMsg = null;
            CMsgWorkFaultMessage cStatus = new CMsgWorkFaultMessage { WorkStatusFaultMessage = 0x8001, Video2_RAM = 12 };
            cStatus.cMsgDefine.msgid = CMessagePack.m_iWorkingstatus;
            // The buffer is the bare MessagePack body, without the four-byte header.
            Assert.True(cPack.DeserializeBuffer(MessagePackSerializer.Serialize(cStatus), ref cMsg));
            CMsgWorkFaultMessage cRead = Assert.IsType<CMsgWorkFaultMessage>(cMsg);
            Assert.Equal(0x8001u, cRead.WorkStatusFaultMessage);
            Assert.Equal(12, cRead.Video2_RAM);

            CMsgAnswerSetParam cAnswer = new CMsgAnswerSetParam { Set_Status = 1 };
            cAnswer.cMsgDefine.msgid = CMessagePack.m_iAnswerSetParam;
            Assert.True(cPack.DeserializeBuffer(MessagePackSerializer.Serialize(cAnswer), ref cMsg));
            Assert.Equal(1, Assert.IsType<CMsgAnswerSetParam>(cMsg).Set_Status);

            CMsgTimeCheckRet cTime = new CMsgTimeCheckRet { TimeStatus = 1 };
            cTime.cMsgDefine.msgid = CMessagePack.m_iTimeCheck;
            Assert.True(cPack.DeserializeBuffer(MessagePackSerializer.Serialize(cTime), ref cMsg));
            Assert.IsType<CMsgTimeCheckRet>(cMsg);

            CMsgHeartBeat cUnknown = new CMsgHeartBeat();
            cUnknown.cMsgDefine.msgid = 0x7777;
            // 0x7777 is not a known message id, so no class is chosen and the call returns false.
            Assert.False(cPack.DeserializeBuffer(MessagePackSerializer.Serialize(cUnknown), ref cMsg));
        }

        [Fact]
        public void UdpServerCannotBindATakenPortAndSendsNothingWithoutAnEndpoint()
        {
            CAsyncSocketUDPServer cServer = new CAsyncSocketUDPServer();
            // TestEnv.Start has already initialised the CMessagePack singleton, which holds the
            // port, so a second server on the same port is expected to fail to start.
            Assert.False(cServer.Start((s, e) => { }));
            // A null endpoint makes Send return false instead of sending.
            Assert.False(CSingleInstance<CAsyncSocketUDPServer>.GetInstance().Send(new byte[] { 1 }, null));
        }
    }
}
