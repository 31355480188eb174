/*
 * Mirrors the periodic working-status word of the module whose number is the inherited m_iStm32No.
 * Each m_iWorkingstatus message from that sender is unpacked into 24 Boolean flags, one per bit
 * from 0x01 to 0x800000, and nine CPU, GPU and RAM readings are copied as received. Nothing is
 * accumulated: every accepted message overwrites all flags and readings, so the fields describe
 * the last message. The handler runs on CMessagePack's background receive thread. Other messages,
 * including heartbeats from the same sender, leave the fields alone.
 */
using System;
using ObstacleDetection.MessagePack;
using System.Net;
using ObstacleDetection.Util;

namespace ObstacleDetection.DevModel
{
    public class CWorkFaultMessageCSC : CModelBase
    {
        /// <summary>
        /// Set to null by the constructor; the handler keeps the decoded message in a local and
        /// does not store it here.
        /// </summary>
        public CMsgWorkFaultMessage m_cBitWeakBit;			
        public Boolean m_bShortFocusWorkStatus;		//定焦模块工作状态
        public Boolean m_bLongFocusWorkStatus;		//变焦模块工作状态
        public Boolean m_bShortFocusReceiveStatus;	//定焦接收模块工作状态
        public Boolean m_bLongFocusReceiveStatus;	//变焦接收模块工作状态
        public Boolean m_bRanderWorkStatus;			//测距雷达工作状态
        public Boolean m_bRanderReceiveStatus;		//测距雷达接收模块工作状态
        public Boolean m_bIMUReceiveStatus;		//IMU接收模块工作状态
        public Boolean m_bMVBWorkStatus;			//MVB工作状态
        public Boolean m_bLeftObstacleStatus;		//左侧设备工作状态
        public Boolean m_bRightObstacleStatus;		//右侧设备工作状态
        public Boolean m_bLeftDerailmentStatus;		//左侧脱轨设备工作状态
        public Boolean m_bRightDerailmentStatus;		//右侧脱轨设备工作状态
        public Boolean m_bArmPowerStatus;			//军帽模块工作加电状态
        public Boolean m_bVideoProcessPowerStatus;	//视频加计处理模块工作加电状态
        public Boolean m_bStrongPowerStatus;		//强电机箱工作状态
        public Boolean m_bActiveBakingStatus;		//主动烘干工作状态
        public Boolean m_bActiveBakingWorkStatus;		//主动烘干制冷未启动
        public Boolean m_bActiveBakingFinishStatus;	//主动烘干制冷完成
        public Boolean m_bPassiveBakingStatus;		//被动烘干工作状态
        public Boolean m_bPassiveBakingWorkStatus;	//被动烘干未启动
        public Boolean m_bPassiveBakingFinishStatus;	//被动烘干备用完成
        public Boolean m_bATPStatus;			//ATP状态
        public Boolean m_bTRDPStatus;			//TRDP状态

        /// <summary>
        /// Driven by bit 0x01 of the status word, the lowest bit the handler reads.
        /// </summary>
        public Boolean m_bX86State;			//X86模块工作状态
        /// <summary>
        /// The three X86 readings are UInt16 values copied straight from the message; the
        /// constructor starts them at 10, 20 and 30 rather than 0, so those values show until the
        /// first status message arrives.
        /// </summary>
        public UInt16 m_iX86_CPU;
        public UInt16 m_iX86_GPU;
        public UInt16 m_iX86_RAM;

        /// <summary>
        /// Filled from Video1_CPU, Video1_GPU and Video1_RAM of each status message, with no
        /// scaling.
        /// </summary>
        public UInt16 m_iVideo1_CPU;	//视频1的CPU
        public UInt16 m_iVideo1_GPU;	//视频1的GPU
        public UInt16 m_iVideo1_RAM;	//视频1的RAM

        /// <summary>
        /// Filled the same way from the Video2 readings of each status message.
        /// </summary>
        public UInt16 m_iVideo2_CPU;	//视频2的CPU
        public UInt16 m_iVideo2_GPU;	//视频2的GPU
        public UInt16 m_iVideo2_RAM;	//视频2的RAM

        /// <summary>
        /// Binds the instance to the m_iStm32No sender and starts every flag false, so anything
        /// reading before the first status message sees every flag false.
        /// </summary>
        public CWorkFaultMessageCSC()
        {
            m_iModelNo = m_iStm32No;
            m_cBitWeakBit = null;
            m_bATPStatus = false;				//ATP状态
            m_bActiveBakingFinishStatus = false;		//主动烘干制冷完成
            m_bActiveBakingStatus = false;		//主动烘干工作状态
            m_bActiveBakingWorkStatus = false;		//主动烘干制冷未启动
            m_bArmPowerStatus = false;			//军帽模块工作加电状态
            m_bIMUReceiveStatus = false;		//IMU接收模块工作状态
            m_bLeftDerailmentStatus = false;		//左侧脱轨设备工作状态
            m_bLeftObstacleStatus = false;		//左侧设备工作状态
            m_bLongFocusReceiveStatus = false;	//变焦接收模块工作状态
            m_bLongFocusReceiveStatus = false;	//变焦接收模块工作状态
            m_bMVBWorkStatus = false;			//MVB工作状态
            m_bPassiveBakingFinishStatus = false;	//被动烘干备用完成
            m_bPassiveBakingStatus = false;		//被动烘干工作状态
            m_bPassiveBakingWorkStatus = false;	//被动烘干未启动
            m_bShortFocusWorkStatus = false;		//定焦模块工作状态
            m_bLongFocusWorkStatus = false;		//变焦模块工作状态
            m_bShortFocusReceiveStatus = false;	//定焦接收模块工作状态
            m_bRanderWorkStatus = false;			//测距雷达工作状态
            m_bRanderReceiveStatus = false;		//测距雷达接收模块工作状态
            m_bRightObstacleStatus = false;		//右侧设备工作状态
            m_bRightDerailmentStatus = false;		//右侧脱轨设备工作状态
            m_bVideoProcessPowerStatus = false;	//视频加计处理模块工作加电状态
            m_bStrongPowerStatus = false;		//强电机箱工作状态
            m_bTRDPStatus = false;				//TRDP状态
            m_bTRDPStatus = false;

            m_bX86State = false;

            m_iX86_CPU = 10;	//X86的CPU
            m_iX86_GPU = 20;	//X86的GPU
            m_iX86_RAM = 30;	//X86的RAM

            m_iVideo1_CPU = 0;	//视频1的CPU
            m_iVideo1_GPU = 0;	//视频1的GPU
            m_iVideo1_RAM = 0;	//视频1的RAM

            m_iVideo2_CPU = 0;	//视频2的CPU
            m_iVideo2_GPU = 0;	//视频2的GPU
            m_iVideo2_RAM = 0;	//视频2的RAM
            // Subscribing last means the handler can only run once every field has its starting
            // value.
            CMessagePack.m_eventReceiveClientMsg += new CMessagePack.m_dgReceiveClientMsg(ReceiveClientMsg);
        }

        /// <summary>
        /// Removes the same handler; a new delegate with this target and method compares equal to
        /// the one added.
        /// </summary>
        ~CWorkFaultMessageCSC()
        {
            CMessagePack.m_eventReceiveClientMsg -= new CMessagePack.m_dgReceiveClientMsg(ReceiveClientMsg);
        }

        /// <summary>
        /// Called by CMessagePack for every decoded message; it returns at once unless the sender
        /// matches, and within the switch only m_iWorkingstatus is acted on.
        /// </summary>
        public void ReceiveClientMsg(CMessageBase msgbase, IPEndPoint cIpAddress)
        {
            // The sender filter keeps status words from other modules, which may use the same
            // message id, from overwriting these fields.
            if (m_iModelNo != msgbase.cMsgDefine.sender)
            {
                return;
            }
            switch (msgbase.cMsgDefine.msgid)
            {
                case CMessagePack.m_iWorkingstatus:
                    {
                        // DeserializeBuffer builds a CMsgWorkFaultMessage for this id, which is
                        // the type this cast expects.
                        CMsgWorkFaultMessage cMsg = (CMsgWorkFaultMessage)msgbase;
                        if (cMsg == null)
                        {
                            CSingleInstance<CLogHelper>.GetInstance().WriteLog("Convert CMsgHeartBeat failed by CVideoHandleCSC");
                            return;
                        }
                        else
                        {
                            // Each test below maps one bit to one flag, from 0x01 up to 0x800000.
                            // Example: a word of 0x400003 sets m_bX86State,
                            // m_bShortFocusWorkStatus and m_bATPStatus true and all 21 other flags
                            // false; bits above 0x800000 are not read.
                            if ((cMsg.WorkStatusFaultMessage & 0x01) != 0)     //X86模块异常
                            {
                                m_bX86State = true;
                            }
                            else
                            {
                                m_bX86State = false;
                            }
                            if ((cMsg.WorkStatusFaultMessage & 0x02) != 0)     //定焦模块工作状态
                            {
                                m_bShortFocusWorkStatus = true;
                            }
                            else
                            {
                                m_bShortFocusWorkStatus = false;
                            }
                            if ((cMsg.WorkStatusFaultMessage & 0x04) != 0)     //变焦模块工作状态
                            {
                                m_bLongFocusWorkStatus = true;
                            }
                            else
                            {
                                m_bLongFocusWorkStatus = false;
                            }
                            // The radar pair is split: bit 0x08 is the receive flag and bit 0x20
                            // the work flag.
                            if ((cMsg.WorkStatusFaultMessage & 0x08) != 0)     //测距雷达接收模块工作状态
                            {
                                m_bRanderReceiveStatus = true;
                            }
                            else
                            {
                                m_bRanderReceiveStatus = false;
                            }
                            if ((cMsg.WorkStatusFaultMessage & 0x10) != 0)     //IMU接收模块工作状态
                            {
                                m_bIMUReceiveStatus = true;
                            }
                            else
                            {
                                m_bIMUReceiveStatus = false;
                            }
                            if ((cMsg.WorkStatusFaultMessage & 0x20) != 0)     //测距雷达工作状态
                            {
                                m_bRanderWorkStatus = true;
                            }
                            else
                            {
                                m_bRanderWorkStatus = false;
                            }
                            // Bit 0x40 here is the MVB work flag in the status word; CMvbCSC reads
                            // 0x40 of a heartbeat's moduleStatus, a different word, so the two do
                            // not affect each other.
                            if ((cMsg.WorkStatusFaultMessage & 0x40) != 0)     //MVB工作状态
                            {
                                m_bMVBWorkStatus = true;
                            }
                            else
                            {
                                m_bMVBWorkStatus = false;
                            }
                            // Bits 0x80 and 0x100 are the fixed-focus and zoom receive flags, the
                            // receive counterparts of bits 0x02 and 0x04.
                            if ((cMsg.WorkStatusFaultMessage & 0x80) != 0)     //定焦接收模块工作状态
                            {
                                m_bShortFocusReceiveStatus = true;
                            }
                            else
                            {
                                m_bShortFocusReceiveStatus = false;
                            }
                            if ((cMsg.WorkStatusFaultMessage & 0x100) != 0)     //变焦接收模块工作状态
                            {
                                m_bLongFocusReceiveStatus = true;
                            }
                            else
                            {
                                m_bLongFocusReceiveStatus = false;
                            }
                            // Bits 0x200 to 0x1000 carry the obstacle and derailment devices in
                            // this order: 0x200 left obstacle, 0x400 right obstacle, 0x800 left
                            // derailment, 0x1000 right derailment.
                            if ((cMsg.WorkStatusFaultMessage & 0x200) != 0)
                            {
                                m_bLeftObstacleStatus = true;
                            }
                            else
                            {
                                m_bLeftObstacleStatus = false;
                            }
                            if ((cMsg.WorkStatusFaultMessage & 0x400) != 0)
                            {
                                m_bRightObstacleStatus = true;
                            }
                            else
                            {
                                m_bRightObstacleStatus = false;
                            }
                            if ((cMsg.WorkStatusFaultMessage & 0x800) != 0)
                            {
                                m_bLeftDerailmentStatus = true;
                            }
                            else
                            {
                                m_bLeftDerailmentStatus = false;
                            }
                            if ((cMsg.WorkStatusFaultMessage & 0x1000) != 0)
                            {
                                m_bRightDerailmentStatus = true;
                            }
                            else
                            {
                                m_bRightDerailmentStatus = false;
                            }
                            // Bits 0x2000, 0x4000 and 0x8000 are the three power flags: the module
                            // behind m_bArmPowerStatus, the video processing module and the
                            // strong-power cabinet.
                            if ((cMsg.WorkStatusFaultMessage & 0x2000) != 0)
                            {
                                m_bArmPowerStatus = true;
                            }
                            else
                            {
                                m_bArmPowerStatus = false;
                            }
                            if ((cMsg.WorkStatusFaultMessage & 0x4000) != 0)
                            {
                                m_bVideoProcessPowerStatus = true;
                            }
                            else
                            {
                                m_bVideoProcessPowerStatus = false;
                            }
                            if ((cMsg.WorkStatusFaultMessage & 0x8000) != 0)
                            {
                                m_bStrongPowerStatus = true;
                            }
                            else
                            {
                                m_bStrongPowerStatus = false;
                            }
                            // Bits 0x10000 to 0x40000 form the active baking group: overall
                            // status, the work flag and the finish flag. Each comes from its own
                            // bit, so several can be true at once; for example, a word containing
                            // 0x50000 sets the status and finish flags but clears the work flag.
                            if ((cMsg.WorkStatusFaultMessage & 0x10000) != 0)
                            {
                                m_bActiveBakingStatus = true;
                            }
                            else
                            {
                                m_bActiveBakingStatus = false;
                            }
                            if ((cMsg.WorkStatusFaultMessage & 0x20000) != 0)
                            {
                                m_bActiveBakingWorkStatus = true;
                            }
                            else
                            {
                                m_bActiveBakingWorkStatus = false;
                            }
                            if ((cMsg.WorkStatusFaultMessage & 0x40000) != 0)
                            {
                                m_bActiveBakingFinishStatus = true;
                            }
                            else
                            {
                                m_bActiveBakingFinishStatus = false;
                            }

                            // Bits 0x80000 to 0x200000 repeat the same three-flag layout for
                            // passive baking.
                            if ((cMsg.WorkStatusFaultMessage & 0x80000) != 0)
                            {
                                m_bPassiveBakingStatus = true;
                            }
                            else
                            {
                                m_bPassiveBakingStatus = false;
                            }
                            if ((cMsg.WorkStatusFaultMessage & 0x100000) != 0)
                            {
                                m_bPassiveBakingWorkStatus = true;
                            }
                            else
                            {
                                m_bPassiveBakingWorkStatus = false;
                            }
                            if ((cMsg.WorkStatusFaultMessage & 0x200000) != 0)
                            {
                                m_bPassiveBakingFinishStatus = true;
                            }
                            else
                            {
                                m_bPassiveBakingFinishStatus = false;
                            }
                            // The two highest bits read are ATP at 0x400000 and TRDP at 0x800000.
                            if ((cMsg.WorkStatusFaultMessage & 0x400000) != 0)
                            {
                                m_bATPStatus = true;
                            }
                            else
                            {
                                m_bATPStatus = false;
                            }
                            if ((cMsg.WorkStatusFaultMessage & 0x800000) != 0)
                            {
                                m_bTRDPStatus = true;
                            }
                            else
                            {
                                m_bTRDPStatus = false;
                            }
                            // The readings are copied after the flags with no range check, so a
                            // value of 0 or 65535 is stored as sent.
                            m_iX86_CPU = cMsg.X86_CPU;
                            m_iX86_GPU = cMsg.X86_GPU;
                            m_iX86_RAM = cMsg.X86_RAM;

                            m_iVideo1_CPU = cMsg.Video1_CPU;
                            m_iVideo1_GPU = cMsg.Video1_GPU;
                            m_iVideo1_RAM = cMsg.Video1_RAM;

                            m_iVideo2_CPU = cMsg.Video2_CPU;
                            m_iVideo2_GPU = cMsg.Video2_GPU;
                            m_iVideo2_RAM = cMsg.Video2_RAM;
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
