/*
 * Follows heartbeats from one sender, whose number the caller sets with SetModelNo, through a
 * handler that CMessagePack calls on its receive thread. The handler drops other senders and other
 * ids, and for a heartbeat it only checks the cast. m_bCommunicatonStatus keeps the value the
 * constructor gave it.
 */
using System;
using ObstacleDetection.MessagePack;
using System.Net;
using ObstacleDetection.Util;

namespace ObstacleDetection.DevModel
{
    public class CTrdpCSC:CModelBase
    {
        public Boolean m_bCommunicatonStatus;

        public CTrdpCSC()
        {
            m_bCommunicatonStatus = false;
            CMessagePack.m_eventReceiveClientMsg += new CMessagePack.m_dgReceiveClientMsg(ReceiveClientMsg);
        }

        public  void SetModelNo(int iNo)
        {
            m_iModelNo = iNo;
        }

        ~CTrdpCSC()
        {
            CMessagePack.m_eventReceiveClientMsg -= new CMessagePack.m_dgReceiveClientMsg(ReceiveClientMsg);
        }

        public void ReceiveClientMsg(CMessageBase msgbase, IPEndPoint cIpAddress)
        {
            // The sender check depends on SetModelNo having been called first, because every model
            // instance sees every message.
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
