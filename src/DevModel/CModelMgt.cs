/*
 * Owns one instance of each device model, assigns unit numbers to the two video handlers and the
 * MVB model, and turns power-status replies from the shared message event into three on/off flags.
 * The constructor must build the components before SetModelNo runs, since SetModelNo calls into
 * them; readers then poll the flags, which each power reply overwrites together.
 */
using ObstacleDetection.MessagePack;
using System.Net;
using ObstacleDetection.Util;

namespace ObstacleDetection.DevModel
{
    public class CModelMgt:CSingleInstance<CModelMgt>
    {
        public CVideoHandleCSC m_cVideoHandleShort;
        public CVideoHandleCSC m_cVideoHandleLong;
        public CArmKernelCSC m_cArmKernel;
        public CTrdpCSC m_cTrdp;
        public CMvbCSC m_cMvb;
        public CWorkFaultMessageCSC m_cWorkFault;
        public bool m_bArmKernelPower;
        public bool m_bShortFocusPower;
        public bool m_bShortVideo1Power;


        public CModelMgt()
        {
            CMessagePack.m_eventReceiveClientMsg += ReceiveClientMsg;
            m_cVideoHandleShort = new CVideoHandleCSC();
            m_cVideoHandleLong = new CVideoHandleCSC();
            m_cArmKernel = new CArmKernelCSC();
            m_cMvb = new CMvbCSC();
            m_cTrdp = new CTrdpCSC();
            m_cWorkFault = new CWorkFaultMessageCSC();

            m_bShortFocusPower = false;
            m_bShortVideo1Power = false;
            m_bArmKernelPower = false;

            
            
                
            // Needs the components above to exist; the arm kernel, TRDP and work-fault models are
            // not numbered here.
            SetModelNo();
            
        }

        ~CModelMgt()
        {
            CMessagePack.m_eventReceiveClientMsg -= ReceiveClientMsg;

        }


        public void ReceiveClientMsg(CMessageBase cMessage, IPEndPoint cIpAddress)
        {
            // The power-status message carries the power states. The type check still guards
            // against a message of another class with the same id.
            if (CMessagePack.m_iPowerStatusRet == cMessage.cMsgDefine.msgid)
            {
                CMsgPowerStatus cPower = cMessage as CMsgPowerStatus;
                if (null == cPower)
                {
                    CLogHelper.GetInstance().WriteLog("convert the message to CMsgPowerStatus failed");
                }
                else
                {
                    // Flags change only when the cast succeeds; a failed cast leaves the previous
                    // power states in place.
                    SetPowerStatus(cPower);
                }
            }

            
        }
        public void SetModelNo()
        {
            // Short focus is unit 257 and long focus 258, which decides the status slot each
            // handler fills.
            m_cVideoHandleShort.SetModelNo(CModelBase.m_iFirstVideoHandleNo);
            m_cVideoHandleLong.SetModelNo(CModelBase.m_iSecondVideoHandleNo);
            m_cMvb.SetModelNo(CModelBase.m_iArmToMvbNo);

        }

        public void SetPowerStatus(CMsgPowerStatus cPower)
        {

            // Bit 1 (0x2) is short focus, bit 2 (0x4) short video 1, bit 0 (0x1) the arm kernel;
            // for ON_OFF = 5, short focus is off while video 1 and the arm kernel are on.
            if ((cPower.ON_OFF & 0x2) > 0)
            {
                m_bShortFocusPower = true;

            }
            else
            {
                m_bShortFocusPower = false;
            }
            if ((cPower.ON_OFF & 0x4) > 0)
            {
                m_bShortVideo1Power = true;

            }
            else
            {
                m_bShortVideo1Power = false;
            }

            if ((cPower.ON_OFF & 0x1) > 0)
            {
                m_bArmKernelPower = true;

            }
            else
            {

                m_bArmKernelPower = false;
            }
        }
    }
}
