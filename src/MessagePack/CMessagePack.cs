/*
 * Receives UDP datagrams and turns them into typed message objects for the device models.
 * DataReceive is called by the UDP server for each datagram; it checks the header, strips it, and
 * queues the payload with the sender's endpoint. HandleReceiveBuf runs on a background thread
 * started by Init. It takes payloads oldest first, decodes them with DeserializeBuffer, and raises
 * the static m_eventReceiveClientMsg, so every subscriber sees every message and filters by sender
 * itself. The queue is the state the two threads share, guarded by locking the list. AddHeader
 * prefixes outgoing payloads with a header carrying their length.
 */
using MessagePack;
using ObstacleDetection.UdpEngine;
using System;
using System.Collections.Generic;
using System.Text;
using ObstacleDetection;
using System.Net;
using System.Threading;
using ObstacleDetection.Util;

namespace ObstacleDetection.MessagePack
{
    public class CMessagePack : CSingleInstance<CMessagePack>
    {
        /// <summary>
        /// Milliseconds the receive thread sleeps after finding the queue empty, which bounds how
        /// long a new payload waits before dispatch.
        /// </summary>
        public const int m_iPopReceiveBufInterval = 10;		//轮询锁定缓冲区周期
        public const int m_iX86Power = 1;		//X86加工处理模块（军帽）	OK
        public const int m_iVideoHandle1Power = 2;		//视频加工处理模块1（定焦模块）
        public const int m_iStrongPower = 3;		//强电机箱
        /// <summary>
        /// Message ids are compared against cMsgDefine.msgid; only ids with a case in
        /// DeserializeBuffer become typed messages raised to subscribers.
        /// </summary>
        public const UInt16 m_iHeartBeat = 0x0001;
        public const UInt16 m_iMasterControl = 0x0002;
        public const UInt16 m_iPos = 0x0003;
        public const UInt16 m_iTor = 0x0004;
        public const UInt16 m_iCaliCMd = 0x0005;		//野值标定命令

        /*以下新增20180427*/
        public const UInt16 m_iSportLocation = 0x0022;		//定位（军帽）
        public const UInt16 m_iPosture = 0x0023;		//姿态（军帽）;
        public const UInt16 m_iMergedTargets = 0x0026;		//融合后的目标，此时为障碍物结果（军帽）
        public const UInt16 m_iBitArm = 0x002A;	//军帽BIT输出数据
        public const UInt16 m_iSetParam = 0x0032;	//后台发到军帽下载单帧检测参数
        public const UInt16 m_iAnswerSetParam = 0x0033;	//军帽回复下载单帧检测参数应答
        public const UInt16 m_iPowerControl = 0x0046;	//电源管理控制器发送电源开关控制命令			//OK
        /*以上新增20180427*/

        public const UInt16 m_iTimeCheck = 0x0036;	//发送时间校准	OK
        public const UInt16 m_iPowerStatusRet = 0x0037;	//电源管理控制器反馈设备加电情况

        public const UInt16 m_iSetGrayVal = 0x0028;		//装置总控下达灰度值
        public const UInt16 m_iAnswerSetGrayVal = 0x0029;	//视频加工处理模块上报灰度值
        public const UInt16 m_iWorkingstatus = 0x0030;	//相应模块的工作状态字，定时1s上报 (相应模块---》装置总控、CSU) OK


        /// <summary>
        /// One queued datagram: the payload with the header already removed, and the endpoint it
        /// came from, which is passed to handlers unchanged.
        /// </summary>
        public struct STReceiveBufFormat
        {
            public byte[] arrBuf;
            public IPEndPoint cIpAddress;
        };

        /// <summary>
        /// Written by the UDP callback and emptied by the receive thread; every access after
        /// construction locks this list object.
        /// </summary>
        private List<STReceiveBufFormat> m_arrReceiveBuf;
        /// <summary>
        /// Checked at the top of each receive-loop pass; set only by the finalizer.
        /// </summary>
        private bool m_bExitFlag;
        /// <summary>
        /// Static copy of the log switch read in Init; when true, each datagram is written to the
        /// log in hex before parsing.
        /// </summary>
        public static bool m_SavePacketLog;

        public delegate void m_dgReceiveClientMsg(CMessageBase msgbase, IPEndPoint cIpAddress);
        /// <summary>
        /// Static, so handlers from every model instance share one invocation list and are called
        /// in subscription order on the receive thread.
        /// </summary>
        public static event m_dgReceiveClientMsg m_eventReceiveClientMsg;

        public CMessagePack()
        {
            m_arrReceiveBuf = new List<STReceiveBufFormat>();
            m_bExitFlag = false;
        }

        /// <summary>
        /// Stops the receive loop at its next check and swaps in an empty queue under the lock, so
        /// pending payloads are not dispatched.
        /// </summary>
        ~CMessagePack()
        {
            m_bExitFlag = true;
            lock (m_arrReceiveBuf)
            {
                m_arrReceiveBuf = new List<STReceiveBufFormat>();
            }
        }

        /// <summary>
        /// Order matters: the UDP server is started with DataReceive as its callback before the log
        /// switch is read and before the consumer thread starts. If Start fails, Init returns false
        /// and no thread is created.
        /// </summary>
        public bool Init()
        {
            //初始化数据处理
            if (!(CSingleInstance<CAsyncSocketUDPServer>.GetInstance().Start(DataReceive)))
            {
                return false;
            }
            m_SavePacketLog = CSingleInstance<CIniMgt>.GetInstance().GetLogEnable();
            Thread receivebufProcThread = new Thread(HandleReceiveBuf);
            // A background thread does not keep the process alive, so the loop needs no join on
            // shutdown.
            receivebufProcThread.IsBackground = true;
            receivebufProcThread.Start();
            return true;
        }

        /// <summary>
        /// Only parses the header and queues, so decoding and the handlers never run inside this
        /// callback; any exception is caught and logged, and that datagram is dropped.
        /// </summary>
        public void DataReceive(Object sender, AsyncSocketUDPEventArgs e)
        {
            try
            {
                if (m_SavePacketLog)
                {
                    String strPacket = "";
                    for (int i = 0; i < e._state.m_iLen; ++i)
                    {
                        // Bytes are written without padding or separators, so 0x0A followed by
                        // 0x1F logs as a1f.
                        strPacket += Convert.ToString(e._state.buffer[i], 16);
                    }
                    CSingleInstance<CLogHelper>.GetInstance().WriteLog(strPacket);
                }
                CMessageHeader cMasterMsgHeader = new CMessageHeader();
                // The header is parsed from the start of the whole buffer; if that fails, the
                // datagram is dropped.
                if (!cMasterMsgHeader.Deserialize(e._state.buffer))
                {
                    CSingleInstance<CLogHelper>.GetInstance().WriteLog("parse message header failed");
                    return;
                }
                //判断总长度是否大于消息头中的`bytes`+4，大于这个值说明存在问题
                if (cMasterMsgHeader.bytes > e._state.m_iLen - CMessageHeader.m_iHeaderLen)
                {
                    CSingleInstance<CLogHelper>.GetInstance().WriteLog("parse message length failed：" + cMasterMsgHeader.bytes.ToString());
                    return;
                }
                // After the length check, the copy stays within the received bytes: for a 40-byte
                // datagram and a 4-byte m_iHeaderLen, a declared length up to 36 is accepted and
                // copied from offset 4, and a declared length of 0 queues an empty payload.
                byte[] arrBuf = new byte[cMasterMsgHeader.bytes];

                Array.Copy(e._state.buffer, CMessageHeader.m_iHeaderLen, arrBuf, 0, arrBuf.Length);
                STReceiveBufFormat cTmpData = new STReceiveBufFormat();
                cTmpData.arrBuf = arrBuf;
                // The remote endpoint is cast, not converted; handlers get it as IPEndPoint.
                cTmpData.cIpAddress = (IPEndPoint)e._state.remote;
                // The lock is held only for the Add, so the callback never waits on message
                // handlers.
                lock (m_arrReceiveBuf)
                {
                    m_arrReceiveBuf.Add(cTmpData);
                }
            }
            catch (Exception ex)
            {
                CSingleInstance<CLogHelper>.GetInstance().WriteLog("parse udp data failed", ex);
            }
        }

        /// <summary>
        /// Takes one payload per pass and sleeps only after a pass that found the queue empty, so a
        /// burst is dispatched without waiting between its payloads.
        /// </summary>
        public void HandleReceiveBuf()
        {
            STReceiveBufFormat cReceiveTmpData = new STReceiveBufFormat();
            Boolean bDataFind = false;
            while (!m_bExitFlag)
            {
                if (!bDataFind)
                {
                    Thread.Sleep(m_iPopReceiveBufInterval);
                }
                cReceiveTmpData = new STReceiveBufFormat();
                bDataFind = false;
                lock (m_arrReceiveBuf)
                {
                    if (m_arrReceiveBuf.Count > 0)
                    {
                        // Taking index 0 keeps arrival order; RemoveAt(0) shifts the rest of the
                        // list, which is the cost of keeping that order.
                        cReceiveTmpData = m_arrReceiveBuf[0];
                        m_arrReceiveBuf.RemoveAt(0);
                        bDataFind = true;
                    }
                }
                if (!bDataFind)
                {
                    continue;
                }
                //解包判断到是哪条数据，触发事件
                try
                {
                    // Decoding and dispatch happen outside the lock, so a slow handler delays
                    // later messages but not the UDP callback.
                    CMessageBase msgbase = null;
                    if (!DeserializeBuffer(cReceiveTmpData.arrBuf, ref msgbase))
                    {
                        CSingleInstance<CLogHelper>.GetInstance().WriteLog("deserialize buffer to the class failed");
                        continue;
                    }
                    // With no subscribers, the decoded message is dropped; a handler that throws
                    // is caught below, and the loop goes on with the next payload.
                    if (m_eventReceiveClientMsg != null && msgbase != null)
                    {
                        m_eventReceiveClientMsg(msgbase, cReceiveTmpData.cIpAddress);
                    }
                }
                catch (Exception ex)
                {

                    CSingleInstance<CLogHelper>.GetInstance().WriteLog("parse messagebase failed", ex);
                }
            }
        }

        /// <summary>
        /// Decodes in two passes: first as CMessageBase to read cMsgDefine.msgid, then again from
        /// the same bytes as the concrete type for that id, replacing cMsgBase. For an id with no
        /// case, cMsgBase stays the base object and the result is false, so HandleReceiveBuf logs
        /// and skips it.
        /// </summary>
        public Boolean DeserializeBuffer(byte[] arrBuf, ref CMessageBase cMsgBase)
        {
            Boolean bResult = false;
            // A null result returns false before msgid is read.
            cMsgBase = MessagePackSerializer.Deserialize<CMessageBase>(arrBuf);
            if (cMsgBase == null)
            {
                CSingleInstance<CLogHelper>.GetInstance().WriteLog("deserialize msgbase failed");
                return bResult;
            }
            bResult = true;
            switch (cMsgBase.cMsgDefine.msgid)
            {
                case m_iHeartBeat:
                    {
                        cMsgBase = MessagePackSerializer.Deserialize<CMsgHeartBeat>(arrBuf);
                        break;
                    }
                case m_iSportLocation:
                    {
                        cMsgBase = MessagePackSerializer.Deserialize<CMsgSportLocation>(arrBuf);
                        break;
                    }
                case m_iPosture:
                    {
                        cMsgBase = MessagePackSerializer.Deserialize<CMsgPosture>(arrBuf);
                        break;
                    }
                case m_iMergedTargets:
                    {
                        cMsgBase = MessagePackSerializer.Deserialize<CMsgMergedTargets>(arrBuf);
                        break;
                    }
                case m_iSetParam:
                    {
                        cMsgBase = MessagePackSerializer.Deserialize<CMsgSetParam>(arrBuf);
                        break;
                    }
                case m_iAnswerSetParam:
                    {
                        cMsgBase = MessagePackSerializer.Deserialize<CMsgAnswerSetParam>(arrBuf);
                        break;
                    }
                case m_iPowerStatusRet:
                    {
                        cMsgBase = MessagePackSerializer.Deserialize<CMsgPowerStatus>(arrBuf);
                        break;
                    }
                case m_iSetGrayVal:
                    {
                        cMsgBase = MessagePackSerializer.Deserialize<CMsgSetGrayVal>(arrBuf);
                        break;
                    }
                case m_iAnswerSetGrayVal:
                    {
                        cMsgBase = MessagePackSerializer.Deserialize<CMsgAnswerSetGrayVal>(arrBuf);
                        break;
                    }
                case m_iTimeCheck:
                    {
                        cMsgBase = MessagePackSerializer.Deserialize<CMsgTimeCheckRet>(arrBuf);
                        break;
                    }
                case m_iBitArm:
                    {
                        cMsgBase = MessagePackSerializer.Deserialize<CMsgBITARM>(arrBuf);
                        break;
                    }
                case m_iWorkingstatus:
                    {
                        cMsgBase = MessagePackSerializer.Deserialize<CMsgWorkFaultMessage>(arrBuf);
                        break;
                    }            
                default:
                    {
                        CSingleInstance<CLogHelper>.GetInstance().WriteLog("parse unknown message id：" + cMsgBase.cMsgDefine.msgid.ToString());
                        bResult = false;
                        break;
                    }
            }
            CSingleInstance<CLogHelper>.GetInstance().WriteLog("parse message id：0x" + cMsgBase.cMsgDefine.msgid.ToString("x4") + " succ，sender：0x" + cMsgBase.cMsgDefine.sender.ToString("x4") + "，receiver：0x" + cMsgBase.cMsgDefine.receiver.ToString("x4"));
            return bResult;
        }

        /// <summary>
        /// Builds a frame of m_iHeaderLen plus payload bytes: byte 0 is m_byHead, byte 1 is 0,
        /// bytes 2 and 3 hold the payload length low byte first on a little-endian host, then the
        /// payload follows at offset m_iHeaderLen. For example, a 300-byte payload puts 0x2C and
        /// 0x01 in bytes 2 and 3.
        /// </summary>
        public byte[] AddHeader(byte[] arrBuf)
        {
            byte[] arrSendBuf = new byte[arrBuf.Length + CMessageHeader.m_iHeaderLen];
            //小端
            UInt16 iLen = (UInt16)arrBuf.Length;
            // iLen keeps only 16 bits of the length, so a 70000-byte payload records 4464 while
            // all 70000 bytes are still copied.
            byte[] arrTmp = BitConverter.GetBytes(iLen);
            arrSendBuf[0] = CMessageHeader.m_byHead;
            arrSendBuf[1] = 0x00;
            arrSendBuf[2] = arrTmp[0];
            arrSendBuf[3] = arrTmp[1];
            Array.Copy(arrBuf, 0, arrSendBuf, CMessageHeader.m_iHeaderLen, arrBuf.Length);

            return arrSendBuf;
        }
    }
}
