/*
 * Base for a monitored unit: it listens on the shared message event, remembers the endpoint of
 * messages whose sender equals m_iModelNo, and treats that sender's heartbeats as proof of life.
 * RefreshTime stamps the last-heard time and GetOnlineStatus compares its age with the configured
 * heartbeat interval, so a subclass must set m_iModelNo first.
 */
using System;

using System.Net;


using ObstacleDetection.MessagePack;
using ObstacleDetection.Util;

namespace ObstacleDetection.DevModel
{
    public class CModelBase
    {
        public const int m_iArmKernelNo = 512;
        public const int m_iArmToMvbNo = 528;
        public const int m_iStm32No = 1280;
        public const int m_iFirstVideoTargetTakeNo = 259;
        public const int m_iSecondVideoTargetTakeNo = 260;
        public const int m_iFirstVideoHandleNo = 257;
        public const int m_iSecondVideoHandleNo = 258;
        public const int m_iErrorb = 259;
        public const int m_iMaintenance = 256;

        public IPEndPoint m_cIPAddress;
        public DateTime m_dtLastTime;
        public int m_iModelNo;
        public int m_dtLastTimems;
        /// <summary>
        /// Replaced in the constructor by the configured interval; 4000 ms holds only until then.
        /// </summary>
        public int m_iMaxHeartBeat = 4000;

        public CModelBase()
        {
            // Starting a day in the past makes GetOnlineStatus report offline until the first
            // heartbeat, unless the configured interval exceeds a day.
            m_dtLastTime = System.DateTime.Now.AddDays(-1);

            m_iModelNo = 0;
            m_cIPAddress = null;
            m_iMaxHeartBeat = CIniMgt.GetInstance().GetHeartInterval();
            CMessagePack.m_eventReceiveClientMsg += ReceiveClientMsgBase;
        }

        ~CModelBase()
        {
            CMessagePack.m_eventReceiveClientMsg -= ReceiveClientMsgBase;
        }

        public void RefreshTime()
        {
            m_dtLastTime = DateTime.Now;
            // Only the millisecond component, 0 to 999: a heartbeat at 12:00:05.250 stores 250.
            m_dtLastTimems = m_dtLastTime.Millisecond;

            CLogHelper.GetInstance().WriteLog("RefreshTime");


        }

        public bool GetOnlineStatus()
        {
            // Strictly greater: with a 4000 ms interval, a gap of exactly 4000 ms still counts as
            // online.
            if ((DateTime.Now - m_dtLastTime).TotalMilliseconds > m_iMaxHeartBeat)
            {

                
                CLogHelper.GetInstance().WriteLog("too long time");

                return false;

            }

            return true;
        }

        public void ReceiveClientMsgBase(CMessageBase msgbase, IPEndPoint cIpAddress)
        {
            if (m_iModelNo == msgbase.cMsgDefine.sender)
            {
                //record the ipAddress
                m_cIPAddress = cIpAddress;
            }


            //it is heartbeat from the other server
            if (m_iModelNo == msgbase.cMsgDefine.sender && CMessagePack.m_iHeartBeat == msgbase.cMsgDefine.msgid)
            {
                // The time is refreshed before the type check, so a heartbeat id from this sender
                // keeps the unit online even when the cast below fails.
                RefreshTime();
                CMsgWorkFaultMessage msg = msgbase as CMsgWorkFaultMessage;
                if (null == msg)
                {
                    CLogHelper.GetInstance().WriteLog("Convert heart message failed");
                    return;
                }
            }

        }


    }
}
