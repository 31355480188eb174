/*
 * Tracks one video handling unit from its heartbeats: each heartbeat from the unit's own number
 * stores its status word and seven position values. Two status slots exist, slot 1 for unit 257
 * and slot 2 for unit 258; the slot that does not belong to the unit, and any slot not refreshed
 * for 5000 ms, holds 0x7F00. SetModelNo must be called before heartbeats are matched, and the base
 * class also subscribes its own handler, which refreshes the online time for the same heartbeats.
 */
using System;

using ObstacleDetection.MessagePack;
using System.Net;

using System.Threading;
using ObstacleDetection.Util;

namespace ObstacleDetection.DevModel
{
    public class CVideoHandleCSC:CModelBase
    {
        
        /// <summary>
        /// True only after the latest heartbeat reported moduleStatus 0; the reset timers do not
        /// clear it.
        /// </summary>
        public bool m_bReceiveStatus;

        public float pos1;
        public float pos2;
        public float pos3;
        public float pos4;
        public float pos5;
        public float pos6;
        public float pos7;
        public UInt32 ReceiveStatus1;
        public UInt32 ReceiveStatus2;
        private Timer resetTimer;
        private Timer resetTimer2;


        public CVideoHandleCSC()
        {
           
            m_bReceiveStatus = false;
            pos1 = 0;
            pos2 = 0;
            pos3 = 0;
            pos4 = 0;
            pos5 = 0;
            pos6 = 0;
            pos7 = 0;
            // 0x7F00 is the value both slots hold when no current status applies.
            ReceiveStatus1 = 0x7F00;
            ReceiveStatus2 = 0x7F00;
            // These are one-shot timers, one field each so neither is collected before it fires.
            // Each fires 5000 ms after the last heartbeat and restores its slot to 0x7F00; every
            // heartbeat starts them again.
            resetTimer2 = new Timer(ResetReceiveStatus2, null, 5000, Timeout.Infinite);
            resetTimer = new Timer(ResetReceiveStatus1, null, 5000, Timeout.Infinite);
            CMessagePack.m_eventReceiveClientMsg += ReceiveClientMsg;
            
        }
        private void ResetReceiveStatus2(object state)
        {
           
            ReceiveStatus2 = 0x7F00;

        }
        private void ResetReceiveStatus1(object state)
        {
           
            ReceiveStatus1 = 0x7F00;

        }
        public void SetModelNo(int iNo)
        {

            m_iModelNo = iNo;
        }

        ~CVideoHandleCSC()
        {
            CMessagePack.m_eventReceiveClientMsg -= ReceiveClientMsg;
        }



        public void ReceiveClientMsg(CMessageBase msgbase, IPEndPoint cIpAddress)
        {
            // Only heartbeats from this unit's own sender number are handled.
            if (msgbase.cMsgDefine.sender == m_iModelNo && CMessagePack.m_iHeartBeat == msgbase.cMsgDefine.msgid)
            {

               
                CMsgHeartBeat msg = msgbase as CMsgHeartBeat;
                if (null == msg)
                {
                    CLogHelper.GetInstance().WriteLog("Convert CMsgHeartBeat failed by CVideoHandleCSC");
                    // Returning here skips the timer restart, so the slots still expire on
                    // schedule.
                    return;
                }
                else
                {
                    ReceiveStatus1 = 0x7F00;
                    ReceiveStatus2 = 0x7F00;
                    // Change re-arms each one-shot countdown from now; heartbeats arriving less
                    // than 5000 ms apart keep the slots from reverting.
                    resetTimer.Change(5000, Timeout.Infinite);
                    resetTimer2.Change(5000, Timeout.Infinite);
                   
                    // For unit 257, moduleStatus 0 gives ReceiveStatus1 = 0 and m_bReceiveStatus
                    // true; a nonzero value such as 3 is stored in ReceiveStatus1 as is, with
                    // m_bReceiveStatus false. Slot 2 stays 0x7F00 either way, and unit 258 mirrors
                    // this with slot 2.
                    if (m_iFirstVideoHandleNo == m_iModelNo)
                    {   
                        if (0 == msg.moduleStatus)
                        {
                            
                            ReceiveStatus1 = 0;
                            ReceiveStatus2 = 0x7F00;
                            m_bReceiveStatus = true;
                            
                        }
                        else
                        {
                            
                            m_bReceiveStatus = false;
                            

                            ReceiveStatus1 = msg.moduleStatus;
                            ReceiveStatus2 = 0x7F00;
                        }
                        

                    }
                    else if (m_iSecondVideoHandleNo == m_iModelNo)
                    {
                        if (0 == msg.moduleStatus)
                        {
                            m_bReceiveStatus = true;
                            ReceiveStatus2 = 0;
                            ReceiveStatus1 = 0x7F00;

                            
                        }
                        else
                        {
                            m_bReceiveStatus = false;
                            

                            ReceiveStatus2 = msg.moduleStatus;
                            ReceiveStatus1 = 0x7F00;
                        }
                        
                    }
                    else
                    {
                        // Any other number leaves both slots at 0x7F00 and reports no good status.
                        ReceiveStatus1 = 0x7F00;
                        ReceiveStatus2 = 0x7F00;
                        m_bReceiveStatus = false;
                    }

                   
                    // Positions are copied in every branch, and no timer clears them, so they keep
                    // the last heartbeat's values after the unit goes quiet.
                    pos1 = msg.pos1;
                    pos2 = msg.pos2;
                    pos3 = msg.pos3;
                    pos4 = msg.pos4;
                    pos5 = msg.pos5;
                    pos6 = msg.pos6;
                    pos7 = msg.pos7;
                    
                }
            }

            
        }

      

    }
}
