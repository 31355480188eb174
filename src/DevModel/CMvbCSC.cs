/*
 * Reports whether one communication link is healthy, based on heartbeats from a sender number that
 * the caller supplies through SetModelNo. The handler runs on CMessagePack's receive thread and
 * ignores other senders and other message ids. It only updates m_bCommunicatonStatus when the
 * configured number is the inherited m_iArmToMvbNo.
 */
using System;
using ObstacleDetection.MessagePack;
using System.Net;
using ObstacleDetection.Util;

namespace ObstacleDetection.DevModel
{
    public class CMvbCSC:CModelBase
    {
        public Boolean m_bCommunicatonStatus;

        public CMvbCSC()
        {
            m_bCommunicatonStatus = false;
            CMessagePack.m_eventReceiveClientMsg += new CMessagePack.m_dgReceiveClientMsg(ReceiveClientMsg);
        }

        /// <summary>
        /// Call this before heartbeats are expected, since the sender filter compares against this
        /// number; until then whatever value CModelBase gave m_iModelNo applies.
        /// </summary>
        public  void SetModelNo(int iNo)
        {
            m_iModelNo = iNo;
        }

        ~CMvbCSC()
        {
            CMessagePack.m_eventReceiveClientMsg -= new CMessagePack.m_dgReceiveClientMsg(ReceiveClientMsg);
        }

        public void ReceiveClientMsg(CMessageBase msgbase, IPEndPoint cIpAddress)
        {
            if (msgbase.cMsgDefine.sender != m_iModelNo)
            {
                return;
            }
            switch (msgbase.cMsgDefine.msgid)
            {
                case CMessagePack.m_iHeartBeat:
                    {
                        CMsgHeartBeat cMsg = (CMsgHeartBeat)msgbase;
                        if (cMsg == null)
                        {
                            CSingleInstance<CLogHelper>.GetInstance().WriteLog("Convert CMsgHeartBeat failed by CVideoHandleCSC");
                            return;
                        }
                        // For any other configured number the heartbeat is accepted but the flag
                        // keeps its last value. Here the bit reads inversely: moduleStatus 0x40
                        // gives false, 0x00 gives true.
                        if (m_iArmToMvbNo == m_iModelNo)
                        {
                            if ((cMsg.moduleStatus & 0x40) == 0)     //通讯状态为0表示正常
                            {
                                m_bCommunicatonStatus = true;
                            }
                            else
                            {
                                m_bCommunicatonStatus = false;
                            }
                        }
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }
    }
}
