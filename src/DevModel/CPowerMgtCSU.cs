/*
 * Adds a handler to the shared static message event on construction and removes it in the
 * finalizer. The handler switches on the message id with no sender filter, and both the
 * power-control case and the default branch just break.
 */
using ObstacleDetection.MessagePack;
using System.Net;
using ObstacleDetection.Util;

namespace ObstacleDetection.DevModel
{
    class CPowerMgtCSU : CModelBase
    {

        public CPowerMgtCSU()
            : base()
        {
            CMessagePack.m_eventReceiveClientMsg += new CMessagePack.m_dgReceiveClientMsg(ReceiveClientMsg);
        }

        ~CPowerMgtCSU()
        {
            CMessagePack.m_eventReceiveClientMsg -= new CMessagePack.m_dgReceiveClientMsg(ReceiveClientMsg);
        }

        public void ReceiveClientMsg(CMessageBase msgbase, IPEndPoint cIpAddress)
        {
            switch (msgbase.cMsgDefine.msgid)
            {
                case CMessagePack.m_iPowerControl:	//电源管理控制器发送电源开关控制命令
                    {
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
