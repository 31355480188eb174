/*
 * Tracks the health of one module by listening to every decoded message from CMessagePack and
 * keeping only heartbeats whose sender equals this model's number, which the constructor takes
 * from the inherited m_iArmKernelNo. Three bits of the heartbeat's moduleStatus word are copied
 * into public flags that other code can poll. The other public fields keep their constructor
 * values in the handler shown. The handler runs on CMessagePack's background receive thread, so
 * the flags change on that thread.
 */
using ObstacleDetection.MessagePack;
using System;
using System.Net;
using ObstacleDetection.Util;

namespace ObstacleDetection.DevModel
{
    public class CArmKernelCSC : CModelBase
    {
        public CMsgBITARM m_cBitArm;
        public CMsgMergedLocation m_cMergedLocation;
        public Boolean m_bWorkStatus;	//工作状态
        public Boolean m_bRadarReceiveStatus;	//测距雷达通讯状态
        public Boolean m_bRadarIMUStatus;	//IMU通讯状态
        public float m_fCpu;	//工作比例
        public float m_fRam;	//内存占用

        public CArmKernelCSC()
        {
            m_iModelNo=m_iArmKernelNo;
            m_cBitArm = null;
            m_cMergedLocation = null;
            m_bWorkStatus = false;
            m_bRadarReceiveStatus = false;
            m_bRadarIMUStatus = false;
            m_fCpu = 0.0f;
            m_fRam = 0.0f;
            // The event is static, so the instance starts receiving as soon as it is built; the
            // finalizer removes the handler with a new delegate of the same target and method,
            // which the event treats as equal.
            CMessagePack.m_eventReceiveClientMsg += new CMessagePack.m_dgReceiveClientMsg(ReceiveClientMsg);
        }

        ~CArmKernelCSC()
        {
            CMessagePack.m_eventReceiveClientMsg -= new CMessagePack.m_dgReceiveClientMsg(ReceiveClientMsg);
        }

        public void ReceiveClientMsg(CMessageBase msgbase, IPEndPoint cIpAddress)
        {
            // Every model instance receives every message, so this sender check is what ties the
            // instance to one device; messages from other senders leave all flags unchanged.
            if (m_iModelNo != msgbase.cMsgDefine.sender)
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
                        else
                        {
                            // Each bit is re-read on every heartbeat, so a flag is cleared as soon
                            // as a heartbeat arrives with its bit off; for moduleStatus 0x28 the
                            // work and radar flags become true and the IMU flag false.
                            if ((cMsg.moduleStatus & 0x20) != 0)     //工作状态
                            {
                                m_bWorkStatus = true;
                            }
                            else
                            {
                                m_bWorkStatus = false;
                            }
                            if ((cMsg.moduleStatus & 0x08) != 0)     //测距雷达通讯状态
                            {
                                m_bRadarReceiveStatus = true;
                            }
                            else
                            {
                                m_bRadarReceiveStatus = false;
                            }
                            if ((cMsg.moduleStatus & 0x10) != 0)     //IMU通讯状态
                            {
                                m_bRadarIMUStatus = true;
                            }
                            else
                            {
                                m_bRadarIMUStatus = false;
                            }
                            break;
                        }
                    }
                
                default:
                    {
                        break;
                    }
            }
        }
    }
}
