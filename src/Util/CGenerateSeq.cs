namespace ObstacleDetection.Util
{
    /// <summary>
    /// Sequence numbers for outgoing messages: 0, 1, ... 65535, then 0 again.
    /// </summary>
    public class CGenerateSeq : CSingleInstance<CGenerateSeq>
    {
        private readonly object m_objLock = new object();
        private ushort m_usSeq = 0;

        public ushort GetSeq()
        {
            lock (m_objLock)
            {
                return unchecked(m_usSeq++);
            }
        }
    }
}
