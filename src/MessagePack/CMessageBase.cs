/*
 * Base for every MessagePack message: key 0 holds a CMsgPackDefine header whose timestamp the
 * constructor sets to microseconds since 1970 UTC.
 */
using MessagePack;
using ObstacleDetection.Util;

namespace ObstacleDetection.MessagePack
{
    [MessagePackObject]
    public class CMessageBase
    {
        [Key(0)]
        public CMsgPackDefine cMsgDefine {get;set;}
        public CMessageBase()
        {
            cMsgDefine = new CMsgPackDefine();
            cMsgDefine.timestamp = CSingleInstance<CUtil>.GetInstance().Get1970ToNowMicroSeconds();
        }
    }
}
