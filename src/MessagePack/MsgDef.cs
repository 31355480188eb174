namespace ObstacleDetection.MessagePack
{
    /// <summary>
    /// Device ids of the power command (CMsgPowerControl.Dev_Id); the values are the power ids
    /// of CMessagePack.
    /// </summary>
    public enum MsgDef
    {
        APP_DEV_TYPE_POWER_ARM = CMessagePack.m_iX86Power,
        APP_DEV_TYPE_POWER_VPU1 = CMessagePack.m_iVideoHandle1Power,
        APP_DEV_TYPE_POWER_SHORT = CMessagePack.m_iStrongPower
    }
}
