/*
 * Refreshes a status-monitoring form from the shared fault model and sends maintenance commands to
 * the on-board units over UDP. Every three seconds, and once from the constructor, timer1_Tick
 * repaints the lamps, the CPU/GPU/RAM figures and the power switches from CModelMgt's
 * m_cWorkFault, then sends a heartbeat. Each outgoing command is built the same way: the header
 * gets msgid, sender, receiver and a fresh sequence number, the object is serialized with
 * MessagePack, CMessagePack.AddHeader frames it, and the shared CAsyncSocketUDPServer sends it.
 * Parameter setting and time checks are request/answer exchanges. The sender swaps in a new static
 * semaphore, sends, and blocks up to m_iMaxWaitTime, while ReceiveClientMsg stores the answer from
 * the static receive event and releases that semaphore. The export buttons open FTP download
 * dialogs built from the ini settings.
 */
using System;
using System.Drawing;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using MessagePack;
using ObstacleDetection.DevModel;
using ObstacleDetection.MessagePack;
using ObstacleDetection.UdpEngine;
using ObstacleDetection.Util;

namespace ObstacleDetection
{
    public partial class FrmSetting : FrmNewModel
    {
        /// <summary>
        /// Timeout in milliseconds for SetParam and SendTimeCheck. With 10000, a request that gets
        /// no answer shows its timeout box after 10 seconds, and the click handler that made the
        /// request is blocked for that whole time.
        /// </summary>
        public const int m_iMaxWaitTime = 10000;
        
        /// <summary>
        /// Static, so every instance of this form shares it. SetParam replaces it with a new
        /// Semaphore(0, 1) before each request, and ReceiveClientMsg releases whichever one the
        /// field holds when the answer arrives.
        /// </summary>
        public static Semaphore m_seParamSignalHandle;   //参数设置等待信号
        /// <summary>
        /// Follows the same pattern for time checks: SendTimeCheck replaces it just before sending,
        /// and ReceiveClientMsg releases it when a time-check message comes in.
        /// </summary>
        public static Semaphore m_seTimeCheckHandle;     //时间设置等待信号
        /// <summary>
        /// Written by ReceiveClientMsg before it releases the semaphore, so SetParam reads the
        /// matching answer only after WaitOne has returned true.
        /// </summary>
        public static CMsgAnswerSetParam m_cAnswerSetParam;//参数设置应答
        /// <summary>
        /// Written before the release and read by SendTimeCheck after a successful wait. A
        /// TimeStatus of 1 counts as success and any other value as failure.
        /// </summary>
        public static CMsgTimeCheckRet m_cAnswerTimeCheck; //校时应答

        /// <summary>
        /// Built in InitCaliCmd from the master IP in the ini and port 8666. The first calibration
        /// command goes here.
        /// </summary>
        public IPEndPoint m_MasterCaliIPAddress = null;

        /// <summary>
        /// Built in InitCaliCmd on port 8667. The second calibration command goes here.
        /// </summary>
        public IPEndPoint m_SlaveCaliIPAddress = null;

        /// <summary>
        /// Built by InitMasterControl on port 8668. controlMaster sends to it.
        /// </summary>
        public IPEndPoint m_MasterControlIPAddress = null;

        /// <summary>
        /// Calibration parameters for the short-focus board. The field stays null until the first
        /// calibration button is clicked, and SetParam refuses to send while it is null.
        /// </summary>
        public CMsgSetParam m_cSetShortParam;
        /// <summary>
        /// Counterpart for the long-focus board, created by the second calibration button.
        /// </summary>
        public CMsgSetParam m_cSetLongParam;
        /// <summary>
        /// Passed to the point-chooser dialog as its picture. The constructor sets it to null.
        /// </summary>
        public Image m_imgShortCamera;
        public Image m_imgLongCamera;

        /// <summary>
        /// Both calibration command objects are created once and then reused. Each send only
        /// refreshes the sequence number.
        /// </summary>
        public CMsgCalibrationCmd m_cali_master_cmd;
        public CMsgCalibrationCmd m_cali_slave_cmd;
        /// <summary>
        /// Filled by startMasterInfo or stopMasterInfo and sent by controlMaster.
        /// </summary>
        public CMsgMasterControl m_pv_MaterCtl;

        /// <summary>
        /// Static, so one log-download dialog is shared by every instance of this form. The first
        /// click creates it, and later clicks show the same object again.
        /// </summary>
        public static download dwd = null;

        /// <summary>
        /// Must run before MasterCaliInfo, SlaveCaliInfo and the two send methods, because they
        /// dereference these fields. Repeated calls keep the existing command objects but rebuild
        /// both endpoints from the ini.
        /// </summary>
        public void InitCaliCmd()
        {
            if (m_cali_master_cmd == null)
            {
                m_cali_master_cmd = new CMsgCalibrationCmd();
            }
            if (m_cali_slave_cmd == null)
            {
                m_cali_slave_cmd = new CMsgCalibrationCmd();
            }   

            // IPAddress.Parse throws FormatException when the ini value is not a valid address.
            // Because the constructor calls this method, that would abort creation of the form.
            IPAddress ipMasterCammandAddress = IPAddress.Parse(CSingleInstance<CIniMgt>.GetInstance().GetMasterIP());
            m_MasterCaliIPAddress = new IPEndPoint(ipMasterCammandAddress, 8666);

            IPAddress ipSlaveCammandAddress = IPAddress.Parse(CSingleInstance<CIniMgt>.GetInstance().GetMasterIP());
            m_SlaveCaliIPAddress = new IPEndPoint(ipSlaveCammandAddress, 8667);
        }


        /// <summary>
        /// Addresses the first calibration command from the maintenance station to the second video
        /// handle number, with cmd set to 1. The sequence number is set later, in
        /// sendMasterCaliCmd.
        /// </summary>
        public void MasterCaliInfo()
        {
            m_cali_master_cmd.cMsgDefine.msgid = CMessagePack.m_iCaliCMd;
            m_cali_master_cmd.cMsgDefine.sender = CModelBase.m_iMaintenance;
            m_cali_master_cmd.cMsgDefine.receiver = CModelBase.m_iSecondVideoHandleNo;
            m_cali_master_cmd.cmd = 1;
        }

        /// <summary>
        /// Same as MasterCaliInfo, but the command goes to the first video handle number.
        /// </summary>
        public void SlaveCaliInfo()
        {
            m_cali_slave_cmd.cMsgDefine.msgid = CMessagePack.m_iCaliCMd;
            m_cali_slave_cmd.cMsgDefine.sender = CModelBase.m_iMaintenance;
            m_cali_slave_cmd.cMsgDefine.receiver = CModelBase.m_iFirstVideoHandleNo;
            m_cali_slave_cmd.cmd = 1;
        }

        public void sendMasterCaliCmd()
        {
            // A new sequence number is taken on every call, so two sends of the same reused object
            // carry different numbers.
            m_cali_master_cmd.cMsgDefine.seq = CSingleInstance<CGenerateSeq>.GetInstance().GetSeq();

            Byte[] aMessage = MessagePackSerializer.Serialize(m_cali_master_cmd);
            // AddHeader returns a new array. The framed array, not the bare MessagePack bytes, is
            // what reaches the socket.
            aMessage = CSingleInstance<CMessagePack>.GetInstance().AddHeader(aMessage);

            // Fire-and-forget: no semaphore is involved and no answer is awaited for calibration
            // commands.
            CSingleInstance<CAsyncSocketUDPServer>.GetInstance().Send(aMessage, m_MasterCaliIPAddress);

        }

        public void sendSlaveCaliCmd()
        {
            m_cali_slave_cmd.cMsgDefine.seq = CSingleInstance<CGenerateSeq>.GetInstance().GetSeq();

            Byte[] aMessage = MessagePackSerializer.Serialize(m_cali_slave_cmd);
            aMessage = CSingleInstance<CMessagePack>.GetInstance().AddHeader(aMessage);

            CSingleInstance<CAsyncSocketUDPServer>.GetInstance().Send(aMessage, m_SlaveCaliIPAddress);

        }

        /// <summary>
        /// Required call order is InitMasterControl, then startMasterInfo or stopMasterInfo, then
        /// controlMaster. If the first step is skipped, m_pv_MaterCtl is null and the other two
        /// throw NullReferenceException.
        /// </summary>
        public void InitMasterControl()
        {
            if (m_pv_MaterCtl == null)
            {
                m_pv_MaterCtl = new CMsgMasterControl();
            }
            IPAddress ipMasterCammandAddress = IPAddress.Parse(CSingleInstance<CIniMgt>.GetInstance().GetMasterIP());
            m_MasterControlIPAddress = new IPEndPoint(ipMasterCammandAddress, 8668);

        }

        /// <summary>
        /// Writes every field of the control message with literal values and sets startorstop to 1.
        /// </summary>
        public void startMasterInfo()
        {
            m_pv_MaterCtl.cMsgDefine.msgid = CMessagePack.m_iMasterControl;
            m_pv_MaterCtl.cMsgDefine.sender = CModelBase.m_iMaintenance;
            m_pv_MaterCtl.cMsgDefine.receiver = 0x0103;
            m_pv_MaterCtl.id = 6;
            m_pv_MaterCtl.speed = 1;
            m_pv_MaterCtl.direction = 1;
            m_pv_MaterCtl.startorstop = 1;
        }

        /// <summary>
        /// Identical to startMasterInfo except that startorstop is 0. Because both methods write
        /// every field, whichever ran last decides what controlMaster sends.
        /// </summary>
        public void stopMasterInfo()
        {
            m_pv_MaterCtl.cMsgDefine.msgid = CMessagePack.m_iMasterControl;
            m_pv_MaterCtl.cMsgDefine.sender = CModelBase.m_iMaintenance;
            m_pv_MaterCtl.cMsgDefine.receiver = 0x0103;
            m_pv_MaterCtl.id = 6;
            m_pv_MaterCtl.speed = 1;
            m_pv_MaterCtl.direction = 1;
            m_pv_MaterCtl.startorstop = 0;
        }

        public void controlMaster()
        {
            // Each send gets a fresh sequence number, the same as the calibration sends.
            m_pv_MaterCtl.cMsgDefine.seq = CSingleInstance<CGenerateSeq>.GetInstance().GetSeq();

            Byte[] aMessage = MessagePackSerializer.Serialize(m_pv_MaterCtl);
            aMessage = CSingleInstance<CMessagePack>.GetInstance().AddHeader(aMessage);

            // The status text reads "please wait" while the command is sent, then goes back.
            label1.Text = "参数正在设置，请等待...";
            label1.ForeColor = Color.Red;
            CSingleInstance<CAsyncSocketUDPServer>.GetInstance().Send(aMessage, m_MasterControlIPAddress);
            label1.Text = "状态监测";
            label1.ForeColor = Color.Black;
        }


        public  FrmSetting()
        {

            // Must come first: the refresh at the end of the constructor writes to the controls
            // this creates.
            InitializeComponent();
            // The calibration commands go out while the form is still being constructed. The
            // master command is sent first, then the constructing thread sleeps 3000 ms, then the
            // slave command is sent, so building the form takes at least three seconds.
            InitCaliCmd();
            MasterCaliInfo();
            sendMasterCaliCmd();
            System.Threading.Thread.Sleep(3000);
            SlaveCaliInfo();
            sendSlaveCaliCmd();
            Control.CheckForIllegalCrossThreadCalls = false;
            // Created here so that an answer arriving before the first request still has a
            // semaphore to release. A Semaphore(0, 1) starts unsignalled and holds at most one
            // count.
            m_seParamSignalHandle = new Semaphore(0, 1);
            m_seTimeCheckHandle = new Semaphore(0, 1);
            // Parameters and images start empty on every new form, so points chosen in an earlier
            // instance are not carried over.
            m_cSetShortParam = null;
            m_cSetLongParam = null;
            m_imgShortCamera = null;
            m_imgLongCamera = null;
           
            // The subscription is to a static event, so it stays in place until Dispose removes
            // it.
            CMessagePack.m_eventReceiveClientMsg += new CMessagePack.m_dgReceiveClientMsg(ReceiveClientMsg);
            // Runs one refresh at once, so the lamps, the percentages and the power panels' Tags
            // are set before the user can click anything. The power click handler unboxes Tag as
            // an int, and that unboxing throws on a null Tag. This call also sends the first
            // heartbeat.
            timer1_Tick(new object(), new EventArgs());
           
        }
        ~FrmSetting()
        {
            // Removing a delegate that is no longer in the event's invocation list has no effect,
            // so running this after Dispose has already unsubscribed is harmless.
            CMessagePack.m_eventReceiveClientMsg -= new CMessagePack.m_dgReceiveClientMsg(ReceiveClientMsg);
            
        }

        //接收客户端的消息，对参数设置和校时时应答进行处理
        public void ReceiveClientMsg(CMessageBase cMessage, IPEndPoint cIpAddress)
        {
            
            // Answers to parameter setting and to gray-value setting are both handled as
            // parameter-setting answers. The time-check id serves the request and its answer.
            if(CMessagePack.m_iAnswerSetParam == cMessage.cMsgDefine.msgid||CMessagePack.m_iAnswerSetGrayVal == cMessage.cMsgDefine.msgid)
            {
                // The answer is stored before the release below, so the waiting SetParam sees it
                // as soon as WaitOne returns. A gray-value answer lands in this same field and
                // wakes the same wait.
                m_cAnswerSetParam = (CMsgAnswerSetParam)cMessage;
                if(m_cAnswerSetParam == null)
                {
                    CSingleInstance<CLogHelper>.GetInstance().WriteLog("convert the message to CMsgAnswerSetParam failed");
                }
                else
                {
                    // This wakes whichever semaphore is in the static field at this moment.
                    // SetParam replaces that semaphore before each send, so a late answer to an
                    // earlier request cannot satisfy a new wait. An answer that finds one already
                    // held is dropped.
                    try
                    {
                        m_seParamSignalHandle.Release();
                    }
                    catch (SemaphoreFullException)
                    {
                    }
                }
            }
            else if(CMessagePack.m_iTimeCheck == cMessage.cMsgDefine.msgid)
            {
                // Stored before the release so that SendTimeCheck reads this answer's TimeStatus
                // after its wait succeeds.
                m_cAnswerTimeCheck = (CMsgTimeCheckRet)cMessage;
                if(m_cAnswerTimeCheck == null)
                {
                    CSingleInstance<CLogHelper>.GetInstance().WriteLog("convert the message to CMsgTimeCheckRet failed");
                }
                else
                {
                    try
                    {
                        // The semaphore holds at most one count. A second answer that arrives
                        // before the waiter has consumed the first throws SemaphoreFullException,
                        // which is swallowed, so duplicate answers collapse into one signal.
                        m_seTimeCheckHandle.Release();
                    }
                    catch (SemaphoreFullException)
                    {
                    }
                }
            }
        }
        
        //界面显示工作状态
        public void ShowWorkStatus()
        {
            //短焦视频检测模块工作状态
            if(CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_bShortFocusWorkStatus && CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.GetOnlineStatus())
            {
                //设置圆灯为绿色
               m_plShortFocusWorkStatus.BackgroundImage = Properties.Resources.dot_green;
               // Tag mirrors the lamp as 1 for green and 0 for red. Every lamp in this method
               // turns green only when its own flag is true and GetOnlineStatus is true, so going
               // offline turns all of them red whatever the flags say.
               m_plShortFocusWorkStatus.Tag = 1;
            }
            else
            {
                m_plShortFocusWorkStatus.BackgroundImage = Properties.Resources.dot_red;
                m_plShortFocusWorkStatus.Tag = 0;
            }
            //长焦视频检测模块工作状态
            if (CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_bLongFocusWorkStatus && CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.GetOnlineStatus())
            {
                //设置圆灯为绿色
                m_plLongFocusWorkStatus.BackgroundImage = Properties.Resources.dot_green;
                m_plLongFocusWorkStatus.Tag = 1;
            }
            else
            {
                m_plLongFocusWorkStatus.BackgroundImage = Properties.Resources.dot_red;
                m_plLongFocusWorkStatus.Tag = 0;
            }
            //雷达目标检测模块工作状态
            if (CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_bRanderWorkStatus && CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.GetOnlineStatus())
            {
                //设置圆灯为绿色
                m_plRanderWorkStatus.BackgroundImage = Properties.Resources.dot_green;
                m_plRanderWorkStatus.Tag = 1;
            }
            else
            {
                m_plRanderWorkStatus.BackgroundImage = Properties.Resources.dot_red;
                m_plRanderWorkStatus.Tag = 0;
            }
            //MVB管理模块工作状态
            if (CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_bMVBWorkStatus && CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.GetOnlineStatus())
            {
                //设置圆灯为绿色
                m_plMVBWorkStatus.BackgroundImage = Properties.Resources.dot_green;
                m_plMVBWorkStatus.Tag = 1;
            }
            else
            {
                m_plMVBWorkStatus.BackgroundImage = Properties.Resources.dot_red;
                m_plMVBWorkStatus.Tag = 0;
            }
            //TRDP对外通讯工作状态
            if (CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_bTRDPStatus && CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.GetOnlineStatus())
            {
                //设置圆灯为绿色
                m_plTRDPStatus.BackgroundImage = Properties.Resources.dot_green;
                // The TRDP lamp is set again in ShowReceiveStatus under the same condition, so
                // both passes give it the same colour on each tick.
                m_plTRDPStatus.Tag = 1;
            }
            else
            {
                m_plTRDPStatus.BackgroundImage = Properties.Resources.dot_red;
                m_plTRDPStatus.Tag = 0;
            }
            //左障碍物
            if (CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_bLeftObstacleStatus && CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.GetOnlineStatus())
            {
                //设置圆灯为绿色
                m_plLeftObstacleStatus.BackgroundImage = Properties.Resources.dot_green;
                // The obstacle and derailment lamps follow the same rule: a true flag while online
                // shows green, anything else shows red.
                m_plLeftObstacleStatus.Tag = 1;
            }
            else
            {
                m_plLeftObstacleStatus.BackgroundImage = Properties.Resources.dot_red;
                m_plLeftObstacleStatus.Tag = 0;
            }
            //右障碍物
            if (CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_bRightObstacleStatus && CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.GetOnlineStatus())
            {
                //设置圆灯为绿色
                m_plRightObstacleStatus.BackgroundImage = Properties.Resources.dot_green;
                m_plRightObstacleStatus.Tag = 1;
            }
            else
            {
                m_plRightObstacleStatus.BackgroundImage = Properties.Resources.dot_red;
                m_plRightObstacleStatus.Tag = 0;
            }
            //左脱轨
            if (CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_bLeftDerailmentStatus && CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.GetOnlineStatus())
            {
                //设置圆灯为绿色
                m_plLeftDerailmentStatus.BackgroundImage = Properties.Resources.dot_green;
                m_plLeftDerailmentStatus.Tag = 1;
            }
            else
            {
                m_plLeftDerailmentStatus.BackgroundImage = Properties.Resources.dot_red;
                m_plLeftDerailmentStatus.Tag = 0;
            }
            //右脱轨
            if (CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_bRightDerailmentStatus && CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.GetOnlineStatus())
            {
                //设置圆灯为绿色
                m_plRightDerailmentStatus.BackgroundImage = Properties.Resources.dot_green;
                m_plRightDerailmentStatus.Tag = 1;
            }
            else
            {
                m_plRightDerailmentStatus.BackgroundImage = Properties.Resources.dot_red;
                m_plRightDerailmentStatus.Tag = 0;
            }
        }

        //界面显示接收状态
        public void ShowReceiveStatus()
        {
            //短焦视频数据接收状态
            if (CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_bShortFocusReceiveStatus && CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.GetOnlineStatus())
            {
                //设置圆灯为绿色
                m_plShortFocusReceiveStatus.BackgroundImage = Properties.Resources.dot_green;
                // Receive lamps use the same rule as the work lamps: green only when the flag is
                // true and the model is online.
                m_plShortFocusReceiveStatus.Tag = 1;
            }
            else
            {
                m_plShortFocusReceiveStatus.BackgroundImage = Properties.Resources.dot_red;
                m_plShortFocusReceiveStatus.Tag = 0;
            }
            //长焦视频数据接收状态
            if (CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_bLongFocusReceiveStatus && CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.GetOnlineStatus())
            {
                //设置圆灯为绿色
                m_plLongFocusReceiveStatus.BackgroundImage = Properties.Resources.dot_green;
                m_plLongFocusReceiveStatus.Tag = 1;
            }
            else
            {
                m_plLongFocusReceiveStatus.BackgroundImage = Properties.Resources.dot_red;
                m_plLongFocusReceiveStatus.Tag = 0;
            }

            //雷达源数据接收状态
            if (CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_bRanderReceiveStatus && CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.GetOnlineStatus())
            {
                //设置圆灯为绿色
                m_plRanderReceiveStatus.BackgroundImage = Properties.Resources.dot_green;
                m_plRanderReceiveStatus.Tag = 1;
            }
            else
            {
                m_plRanderReceiveStatus.BackgroundImage = Properties.Resources.dot_red;
                m_plRanderReceiveStatus.Tag = 0;
            }
            //IMU数据接收状态
            if (CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_bIMUReceiveStatus && CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.GetOnlineStatus())
            {
                //设置圆灯为绿色
                m_plIMUReceiveStatus.BackgroundImage = Properties.Resources.dot_green;
                m_plIMUReceiveStatus.Tag = 1;
            }
            else
            {
                m_plIMUReceiveStatus.BackgroundImage = Properties.Resources.dot_red;
                m_plIMUReceiveStatus.Tag = 0;
            }
            //主动制动状态
            if (CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_bActiveBakingStatus && CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.GetOnlineStatus())
            {
                //设置圆灯为绿色
                m_plActiveBakingStatus.BackgroundImage = Properties.Resources.dot_green;
                // This method also drives the braking-group lamps and the active and passive board
                // lamps shown in the module group, using the same flag-and-online test.
                m_plActiveBakingStatus.Tag = 1;
            }
            else
            {
                m_plActiveBakingStatus.BackgroundImage = Properties.Resources.dot_red;
                m_plActiveBakingStatus.Tag = 0;
            }
            //主动制动工作状态
            if (CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_bActiveBakingWorkStatus && CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.GetOnlineStatus())
            {
                //设置圆灯为绿色
                m_plActiveBakingWorkStatus.BackgroundImage = Properties.Resources.dot_green;
                m_plActiveBakingWorkStatus.Tag = 1;
            }
            else
            {
                m_plActiveBakingWorkStatus.BackgroundImage = Properties.Resources.dot_red;
                m_plActiveBakingWorkStatus.Tag = 0;
            }
            //主动制动完成状态
            if (CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_bActiveBakingFinishStatus && CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.GetOnlineStatus())
            {
                //设置圆灯为绿色
                m_plActiveBakingFinishStatus.BackgroundImage = Properties.Resources.dot_green;
                m_plActiveBakingFinishStatus.Tag = 1;
            }
            else
            {
                m_plActiveBakingFinishStatus.BackgroundImage = Properties.Resources.dot_red;
                m_plActiveBakingFinishStatus.Tag = 0;
            }

            //被动制动状态
            if (CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_bPassiveBakingStatus && CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.GetOnlineStatus())
            {
                //设置圆灯为绿色
                m_plPassiveBakingStatus.BackgroundImage = Properties.Resources.dot_green;
                m_plPassiveBakingStatus.Tag = 1;
            }
            else
            {
                m_plPassiveBakingStatus.BackgroundImage = Properties.Resources.dot_red;
                m_plPassiveBakingStatus.Tag = 0;
            }
            //被动制动工作状态
            if (CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_bPassiveBakingWorkStatus && CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.GetOnlineStatus())
            {
                //设置圆灯为绿色
                m_plPassiveBakingWorkStatus.BackgroundImage = Properties.Resources.dot_green;
                m_plPassiveBakingWorkStatus.Tag = 1;
            }
            else
            {
                m_plPassiveBakingWorkStatus.BackgroundImage = Properties.Resources.dot_red;
                m_plPassiveBakingWorkStatus.Tag = 0;
            }
            //被动制动完成状态
            if (CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_bPassiveBakingFinishStatus && CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.GetOnlineStatus())
            {
                //设置圆灯为绿色
                m_plPassiveBakingFinishStatus.BackgroundImage = Properties.Resources.dot_green;
                m_plPassiveBakingFinishStatus.Tag = 1;
            }
            else
            {
                m_plPassiveBakingFinishStatus.BackgroundImage = Properties.Resources.dot_red;
                m_plPassiveBakingFinishStatus.Tag = 0;
            }
            //ATP信号状态
            if (CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_bATPStatus && CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.GetOnlineStatus())
            {
                //设置圆灯为绿色
                m_plATPStatus.BackgroundImage = Properties.Resources.dot_green;
                m_plATPStatus.Tag = 1;
            }
            else
            {
                m_plATPStatus.BackgroundImage = Properties.Resources.dot_red;
                m_plATPStatus.Tag = 0;
            }
            //TRDP对外通讯工作状态
            if (CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_bTRDPStatus && CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.GetOnlineStatus())
            {
                //设置圆灯为绿色
                m_plTRDPStatus.BackgroundImage = Properties.Resources.dot_green;
                m_plTRDPStatus.Tag = 1;
            }
            else
            {
                m_plTRDPStatus.BackgroundImage = Properties.Resources.dot_red;
                m_plTRDPStatus.Tag = 0;
            }
            //X86工作状态
            if (CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_bX86State && CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.GetOnlineStatus())
            {
                //设置圆灯为绿色
                m_plX86Workstate.BackgroundImage = Properties.Resources.dot_green;
                // The X86 lamp follows the same test. Like every lamp here, it stays at its last
                // colour until the next tick repaints it.
                m_plX86Workstate.Tag = 1;
            }
            else
            {
                m_plX86Workstate.BackgroundImage = Properties.Resources.dot_red;
                m_plX86Workstate.Tag = 0;
            }
        }

        //界面显示CPU信息
        public void ShowCpuMsg()
        {
            //设备1
            if (CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.GetOnlineStatus() == false) 
            {
                // When the model is offline, this writes zero into the shared model's fields, not
                // just into the display. Any other code reading m_cWorkFault sees 0 until new
                // values are stored there.
                CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_iVideo1_CPU = CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_iVideo1_GPU = CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_iVideo1_RAM = 0;
            }
            // Stored values are in hundredths of a percent. For example, 4567 / 100.0 = 45.67,
            // Math.Round to one decimal gives 45.7, and the label shows "45.7%". After offline
            // zeroing the label shows "0%".
            m_lbVideo1Cpu.Text = (Math.Round(CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_iVideo1_CPU / 100.0, 1)).ToString("")+"%";
            m_lbVideo1Gpu.Text = (Math.Round(CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_iVideo1_GPU / 100.0, 1)).ToString("")+"%";
            m_lbVideo1Ram.Text = (Math.Round(CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_iVideo1_RAM / 100.0, 1)).ToString("") + "%";

            //设备2
            if (CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.GetOnlineStatus() == false)
            {
                CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_iVideo2_CPU = CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_iVideo2_GPU = CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_iVideo2_RAM = 0;
            }
            // The second video board uses the same scale and the same offline zeroing.
            m_lbVideo2Cpu.Text = (Math.Round(CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_iVideo2_CPU / 100.0,1)).ToString("")+"%";
            m_lbVideo2Gpu.Text = (Math.Round(CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_iVideo2_GPU / 100.0,1)).ToString("")+"%";
            m_lbVideo2Ram.Text = (Math.Round(CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_iVideo2_RAM / 100.0,1)).ToString("")+"%";

            //设备3
            if (CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.GetOnlineStatus() == false)
            {
                CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_iX86_CPU = CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_iX86_GPU = CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_iX86_RAM = 0;
            }
            // The X86 values feed the labels whose names say Arm. The scale is the same: 9000
            // shows as "90%".
            m_lbArmCpu.Text = (Math.Round(CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_iX86_CPU / 100.0, 1)).ToString("")+"%";
            m_lbArmGpu.Text = (Math.Round(CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_iX86_GPU / 100.0, 1)).ToString("") + "%";
            m_lbArmRam.Text = (Math.Round(CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_iX86_RAM / 100.0, 1)).ToString("")+"%";
        }

        //界面显示电源信息
        public void ShowPowerMsg()
        {
            //短焦摄像机电源状态
            if (CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_bStrongPowerStatus && CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.GetOnlineStatus())
            {
                // Tag 1 goes with the Poweron image and Tag 0 with Poweroff.
                // m_plShortFocusPower_Click reads this Tag to decide whether to request off or on.
                m_plShortFocusPower.BackgroundImage = Properties.Resources.Poweron;
                m_plShortFocusPower.Tag = 1;
            }
            else
            {
                m_plShortFocusPower.BackgroundImage = Properties.Resources.Poweroff;
                m_plShortFocusPower.Tag = 0;
            }

            //视频处理板电源状态
            if (CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_bVideoProcessPowerStatus && CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.GetOnlineStatus())
            {
                // The video-board power panel uses the same image and Tag pairing.
                m_plShortVideo1Power.BackgroundImage = Properties.Resources.Poweron;
                m_plShortVideo1Power.Tag = 1;
            }
            else
            {
                m_plShortVideo1Power.BackgroundImage = Properties.Resources.Poweroff;
                m_plShortVideo1Power.Tag = 0;
            }

            //核心板电源状态
            if (CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.m_bArmPowerStatus && CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault.GetOnlineStatus())
            {
                // The core-board panel uses the same pairing. As with the lamps, being offline
                // shows Poweroff whatever the flag says.
                m_plArmKernelPower.BackgroundImage = Properties.Resources.Poweron;
                m_plArmKernelPower.Tag = 1;
            }
            else
            {
                m_plArmKernelPower.BackgroundImage = Properties.Resources.Poweroff;
                m_plArmKernelPower.Tag = 0;
            }

            
        }

        /// <summary>
        /// Runs on every timer1 tick, every 3000 ms, and once from the constructor. All four views
        /// read the same shared model, and the heartbeat is sent after them.
        /// </summary>
        public void timer1_Tick(object sender, EventArgs e)
        {
            ShowWorkStatus();   //界面显示工作状态
            ShowReceiveStatus(); //界面显示接收状态
            ShowCpuMsg();       //界面显示CPU信息
            ShowPowerMsg();      //界面显示电源信息
            Sendheartbeat();
           
        }

        //短焦视频处理板参数设置
        private void m_lbSetShortParam_Click(object sender, EventArgs e)
        {
           
            // The short handle passed here is the one SetParam compares against when it chooses
            // the receiver.
            CVideoHandleCSC cVideoHandle = CSingleInstance<CModelMgt>.GetInstance().m_cVideoHandleShort;
            SetParam(m_cSetShortParam, cVideoHandle);
        }

        //长焦视频处理板参数设置
        private void m_lbSetLongParam_Click(object sender, EventArgs e)
        {
            // Any handle other than the short one makes SetParam address the second target.
            CVideoHandleCSC cVideoHandle = CSingleInstance<CModelMgt>.GetInstance().m_cVideoHandleLong;
            SetParam(m_cSetLongParam, cVideoHandle);
        }

        public void SetParam(CMsgSetParam cSetParam, CVideoHandleCSC cVideoHandle)
        {
            // Replaced before any check, even on the paths that stop early. A release for an
            // earlier request that was already signalled on the old semaphore therefore cannot
            // satisfy this wait.
            m_seParamSignalHandle = new Semaphore(0, 1);
            if (cSetParam == null)
            {
                // Nothing is sent until the matching calibration button has created the parameter
                // object.
                MessageBox.Show("视频处理板参数尚未标定，无法设置"); //视频处理板参数尚未标定，无法设置
            }
            else
            {
                cSetParam.cMsgDefine.msgid = CMessagePack.m_iSetParam;
                cSetParam.cMsgDefine.sender = CModelBase.m_iMaintenance;
                // Compares object references. The short handle gets the first target number, and
                // every other handle, the long one included, gets the second.
                if (cVideoHandle == CSingleInstance<CModelMgt>.GetInstance().m_cVideoHandleShort)
                {
                    cSetParam.cMsgDefine.receiver = CModelBase.m_iFirstVideoTargetTakeNo;
                }
                else
                {
                    cSetParam.cMsgDefine.receiver = CModelBase.m_iSecondVideoTargetTakeNo;
                }
                // A new sequence number is taken on each attempt, so resending the same parameters
                // produces a distinct message.
                cSetParam.cMsgDefine.seq = CSingleInstance<CGenerateSeq>.GetInstance().GetSeq();

                Byte[] aMessage = MessagePackSerializer.Serialize(cSetParam);
                aMessage = CSingleInstance<CMessagePack>.GetInstance().AddHeader(aMessage);
                // The board's address stays null until that board has sent a message. In that case
                // the message is built but never sent.
                if (cVideoHandle.m_cIPAddress == null)
                {
                    MessageBox.Show("视频处理板尚未有报文上传，无法设置指令"); //视频处理板尚未有报文上传，无法设置指令
                }
                else
                {
                    // The status text turns red for the duration of the blocking wait below.
                    label1.Text = "参数正在设置，请等待...";
                    label1.ForeColor = Color.Red;
                    CSingleInstance<CAsyncSocketUDPServer>.GetInstance().Send(aMessage, cVideoHandle.m_cIPAddress);

                    //等待数据应答
                    if (m_seParamSignalHandle.WaitOne(m_iMaxWaitTime))
                    {
                        // Success needs both a stored answer and Set_Status equal to 1. Any other
                        // status, for example 0, shows the failure box, and a wait that times out
                        // shows the timeout box instead.
                        if (m_cAnswerSetParam != null && m_cAnswerSetParam.Set_Status == 1)
                        {
                            MessageBox.Show("参数设置成功");
                        }
                        else
                        {
                            MessageBox.Show("参数设置失败");
                        }
                    }
                    else
                    {
                        MessageBox.Show("参数设置超时");
                    }
                    // The status label is restored after all three outcomes. The early-return
                    // paths never changed it, so they have nothing to restore.
                    label1.Text = "状态监测";
                    label1.ForeColor = Color.Black;
                }
            }
        }
        

        public void SetPowerStatus(int iDevID, Byte byStatus)
        {
            // A new message is built on every call, addressed to m_iStm32No at the power IP on
            // port 8666. The click handler passes ON_OFF as 0 to switch off and 1 to switch on.
            CMsgPowerControl cMsgPowerControl = new CMsgPowerControl();
            cMsgPowerControl.cMsgDefine.msgid = CMessagePack.m_iPowerControl;
            cMsgPowerControl.cMsgDefine.sender = CModelBase.m_iMaintenance;
            cMsgPowerControl.cMsgDefine.receiver = CModelBase.m_iStm32No;
            cMsgPowerControl.cMsgDefine.seq = CSingleInstance<CGenerateSeq>.GetInstance().GetSeq();
            cMsgPowerControl.Dev_Id = iDevID;
            cMsgPowerControl.ON_OFF = byStatus;
            IPAddress ipPowerAddress = IPAddress.Parse(CSingleInstance<CIniMgt>.GetInstance().GetPowerIP());
            IPEndPoint ipPowerEndPoint = new IPEndPoint(ipPowerAddress, 8666);
            Byte[] aMessage = MessagePackSerializer.Serialize(cMsgPowerControl);
            aMessage = CSingleInstance<CMessagePack>.GetInstance().AddHeader(aMessage);
            // Only a false return from Send is reported. No answer is awaited for power commands,
            // so the panel image changes only when the model later reports the new state.
            if (CSingleInstance<CAsyncSocketUDPServer>.GetInstance().Send(aMessage, ipPowerEndPoint) == false)
            {
                MessageBox.Show("参数下发失败");
            }
        }
        public void Sendheartbeat()
        {
            // Uses the same receiver and endpoint as SetPowerStatus, with a new object and
            // sequence number on each call. It runs on every tick and after each power click.
            CMsgHeartBeat cMsgHeartBeat = new CMsgHeartBeat();
            cMsgHeartBeat.cMsgDefine.msgid = CMessagePack.m_iHeartBeat;
            cMsgHeartBeat.cMsgDefine.sender = CModelBase.m_iMaintenance;
            cMsgHeartBeat.cMsgDefine.receiver = CModelBase.m_iStm32No;
            cMsgHeartBeat.cMsgDefine.seq = CSingleInstance<CGenerateSeq>.GetInstance().GetSeq();

            IPAddress ipPowerAddress = IPAddress.Parse(CSingleInstance<CIniMgt>.GetInstance().GetPowerIP());
            IPEndPoint ipPowerEndPoint = new IPEndPoint(ipPowerAddress, 8666);
            Byte[] aMessage = MessagePackSerializer.Serialize(cMsgHeartBeat);
            aMessage = CSingleInstance<CMessagePack>.GetInstance().AddHeader(aMessage);
            // When Send returns false, a modal box appears on each attempt. Since this runs every
            // tick, an unreachable power IP can raise one box per tick.
            if (CSingleInstance<CAsyncSocketUDPServer>.GetInstance().Send(aMessage, ipPowerEndPoint) == false)
            {
                MessageBox.Show("参数下发失败");
            }
        }
        

        //选择点短焦视频处理板标定参数
        private void m_lbChoosePointOne_Click(object sender, EventArgs e)
        {
            
            if(m_cSetShortParam == null)
            {
                // Created lazily and then kept, so the dialog edits the same object on every
                // click. SetParam later sends whatever that object holds.
                m_cSetShortParam = new CMsgSetParam();
            }
            // The first argument is true for this button and false for the long-focus button. Both
            // share the same dialog class.
            FrmChoosePoint frmChoosePoint = new FrmChoosePoint(true, m_cSetShortParam);
            // The image may still be null, as the constructor leaves it.
            frmChoosePoint.SetImage(m_imgShortCamera);
            // Modal: the parameter object is complete once ShowDialog returns.
            frmChoosePoint.ShowDialog();
            
        }

        //选择点长焦视频处理板标定参数
        private void m_lbChoosePointTwo_Click(object sender, EventArgs e)
        {
            
            if (m_cSetLongParam == null)
            {
                m_cSetLongParam = new CMsgSetParam();
            }
            FrmChoosePoint frmChoosePoint = new FrmChoosePoint(false, m_cSetLongParam);
            frmChoosePoint.SetImage(m_imgLongCamera);
            frmChoosePoint.ShowDialog();
            
        }

        private void m_lbTimeCheck_Click(object sender, EventArgs e)
        {
            // Three time checks run one after another on the UI thread. Each can wait up to 10 s,
            // so one click may block for up to 30 s and shows a result box per board. A board that
            // has not reported yet shows its own box, and the next board is still tried.
            SendTimeCheck(CModelBase.m_iArmKernelNo);
            SendTimeCheck(CModelBase.m_iFirstVideoHandleNo);
            SendTimeCheck(CModelBase.m_iSecondVideoHandleNo);
        }

        //校时命令发送
        private void SendTimeCheck(UInt16 receiver)
        {
            // Each receiver gets its own new message and sequence number.
            CMsgTimeCheck cMsgTimeCheck = new CMsgTimeCheck();
            cMsgTimeCheck.cMsgDefine.msgid = CMessagePack.m_iTimeCheck;
            cMsgTimeCheck.cMsgDefine.sender = CModelBase.m_iMaintenance;
            cMsgTimeCheck.cMsgDefine.seq = CSingleInstance<CGenerateSeq>.GetInstance().GetSeq();
            cMsgTimeCheck.cMsgDefine.receiver = receiver;
            // The UTC flag is sent together with the microsecond count, so the boards receive the
            // time as UTC rather than local time.
            cMsgTimeCheck.isUtcTime = true;
            cMsgTimeCheck.usecTime = CSingleInstance<CUtil>.GetInstance().Get1970ToNowMicroSeconds();   //微秒级时间戳

            IPEndPoint cIPAddress = null;
            // These are three separate ifs comparing the receiver with each board number. The
            // matching branch supplies the address and the status text. A board with no known
            // address ends the call before the semaphore is replaced or anything is sent, so the
            // label stays unchanged.
            if (CModelBase.m_iArmKernelNo == cMsgTimeCheck.cMsgDefine.receiver)
            {
                CArmKernelCSC cArmKernel = CSingleInstance<CModelMgt>.GetInstance().m_cArmKernel;
                if (cArmKernel.m_cIPAddress == null)
                {
                    MessageBox.Show("Arm核心板尚未有报文上传，无法设置指令"); //Arm核心板尚未有报文上传，无法设置指令
                    return;
                }
                cIPAddress = cArmKernel.m_cIPAddress;
                label1.Text = "正在给Arm核心板校准时间，请等待...";
                label1.ForeColor = Color.Red;
            }
            if (CModelBase.m_iFirstVideoHandleNo == cMsgTimeCheck.cMsgDefine.receiver)
            {
                CVideoHandleCSC cVideoHandle = CSingleInstance<CModelMgt>.GetInstance().m_cVideoHandleShort;
                if (cVideoHandle.m_cIPAddress == null)
                {
                    MessageBox.Show("第一块视频处理板尚未有报文上传，无法设置指令"); //第一块视频处理板尚未有报文上传，无法设置指令
                    return;
                }
                cIPAddress = cVideoHandle.m_cIPAddress;
                label1.Text = "正在给第一块视频处理板校准时间，请等待...";
                label1.ForeColor = Color.Red;
            }
            if (CModelBase.m_iSecondVideoHandleNo == cMsgTimeCheck.cMsgDefine.receiver)
            {
                CVideoHandleCSC cVideoHandle = CSingleInstance<CModelMgt>.GetInstance().m_cVideoHandleLong;
                if (cVideoHandle.m_cIPAddress == null)
                {
                    MessageBox.Show("第二块视频处理板尚未有报文上传，无法设置指令"); //第二块视频处理板尚未有报文上传，无法设置指令
                    return;
                }
                cIPAddress = cVideoHandle.m_cIPAddress;
                label1.Text = "正在给第二块视频处理板校准时间，请等待...";
                label1.ForeColor = Color.Red;
            }
            // Replaced just before the send, so a count left on the previous semaphore by an
            // earlier board's answer cannot satisfy this wait.
            m_seTimeCheckHandle = new Semaphore(0, 1);
            Byte[] aMessage = MessagePackSerializer.Serialize(cMsgTimeCheck);
            aMessage = CSingleInstance<CMessagePack>.GetInstance().AddHeader(aMessage);
            CSingleInstance<CAsyncSocketUDPServer>.GetInstance().Send(aMessage, cIPAddress);
            if (m_seTimeCheckHandle.WaitOne(m_iMaxWaitTime))
            {
                // Only TimeStatus 1 counts as success. A stored answer with any other value shows
                // the failure box.
                if(m_cAnswerTimeCheck != null && m_cAnswerTimeCheck.TimeStatus == 1)
                {
                    MessageBox.Show("时间校准成功");
                }
                else
                {
                    MessageBox.Show("时间校准失败");
                }
            }
            else
            {
                MessageBox.Show("时间校准超时");
            }
            // The label is restored after success, failure or timeout alike.
            label1.Text = "状态监测";
            label1.ForeColor = Color.Black;
        }

        //导出雷达源数据
        private void m_lbExportRadar_Click(object sender, EventArgs e)
        {
            // The radar FTP host, path, user name and password are read from the ini on each
            // click, so edits to the ini take effect without restarting.
            FrmFtpFileDownload frmFtpFileDownloader = new FrmFtpFileDownload(CSingleInstance<CIniMgt>.GetInstance().GetRandarFtpIP(),
                CSingleInstance<CIniMgt>.GetInstance().GetRandarFtpPath(),CSingleInstance<CIniMgt>.GetInstance().GetRandarFtpUsername(),
                CSingleInstance<CIniMgt>.GetInstance().GetRandarFtpPassword());

            // Modal, so this handler returns only after the download dialog is closed.
            frmFtpFileDownloader.ShowDialog();

        }

        private void m_plShortFocusPower_Click(object sender, EventArgs e)
        {
            // The same handler serves all three power panels. A sender that is not a Panel makes
            // this cast throw before the null check is reached.
            Panel plEvent = (Panel)sender;
            if (plEvent == null)
            {
                return;
            }
            // A panel that matches none of the three branches leaves the device id at 0.
            int iDevID = 0;
            if (plEvent == m_plShortFocusPower)
            {
                iDevID = (int)MsgDef.APP_DEV_TYPE_POWER_SHORT;
            }
            else if (plEvent == m_plShortVideo1Power)
            {
                iDevID = (int)MsgDef.APP_DEV_TYPE_POWER_VPU1;
            }
            else if (plEvent == m_plArmKernelPower)
            {
                iDevID = (int)MsgDef.APP_DEV_TYPE_POWER_ARM;
            }
            
            // Unboxes the Tag set by ShowPowerMsg. If the panel is on (Tag 1), off is requested;
            // if Tag is 0, on is requested. The image is updated only on a later refresh.
            if (1 == (int)plEvent.Tag)
            {
                SetPowerStatus(iDevID, 0);
            }
            else
            {
                SetPowerStatus(iDevID, 1);
            }
            // A heartbeat goes out right after the power command, in addition to the one sent on
            // each tick.
            Sendheartbeat();
        }

        //导出导向1源数据
        private void m_lbGuidenceExport_Click(object sender, EventArgs e)
        {
            // Reads the guidance FTP settings from the ini on each click and opens the download
            // dialog modally.
            FrmFtpFileDownload frmFtpFileDownloader = new FrmFtpFileDownload(CSingleInstance<CIniMgt>.GetInstance().GetGuidenceFtpIP(),
                CSingleInstance<CIniMgt>.GetInstance().GetGuidenceFtpPath(), CSingleInstance<CIniMgt>.GetInstance().GetGuidenceFtpUsername(),
                CSingleInstance<CIniMgt>.GetInstance().GetGuidenceFtpPassword());

            frmFtpFileDownloader.ShowDialog();

        }

        private void m_lbSTM32Export_Click(object sender, EventArgs e)
        {

            // The first click creates the shared dialog. Later clicks, from this form or any other
            // instance, show that same object again.
            if( dwd == null)
             {
                dwd = new download();
                dwd.ShowDialog();

             }
             else
             {
                dwd.ShowDialog();
             }

        }
       
        private void M_lbVideo1Export_Click_1(object sender, EventArgs e)
        {
            // Uses the location FTP settings from the ini, read on each click.
            FrmFtpFileDownload frmFtpFileDownloader = new FrmFtpFileDownload(CSingleInstance<CIniMgt>.GetInstance().GetLocationFtpIP(),
                CSingleInstance<CIniMgt>.GetInstance().GetLocationFtpPath(), CSingleInstance<CIniMgt>.GetInstance().GetLocationFtpUsername(),
                CSingleInstance<CIniMgt>.GetInstance().GetLocationFtpPassword());

            frmFtpFileDownloader.ShowDialog();
        }

        private void M_lbVideo2Export_Click(object sender, EventArgs e)
        {
            // Opens a dialog with the same location FTP settings as the first camera's export
            // button.
            FrmFtpFileDownload frmFtpFileDownloader = new FrmFtpFileDownload(CSingleInstance<CIniMgt>.GetInstance().GetLocationFtpIP(),
                CSingleInstance<CIniMgt>.GetInstance().GetLocationFtpPath(), CSingleInstance<CIniMgt>.GetInstance().GetLocationFtpUsername(),
                CSingleInstance<CIniMgt>.GetInstance().GetLocationFtpPassword());

            frmFtpFileDownloader.ShowDialog();
        }
    }
}
