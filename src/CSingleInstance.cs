/*
 * Lazily creates one shared instance per type T with double-checked locking; classes here derive
 * from CSingleInstance of themselves and are reached through GetInstance.
 */
namespace ObstacleDetection
{
    /// <summary>
    /// 通用单实例类简易快速实现
    /// 使用用法:在具体使用的类后添加泛型，指向自身
    ///  例：class CSingleInstance<CUserMgt>
    /// </summary>
    public class CSingleInstance<T> where T : class, new()
    {
        private static readonly object syslock = new object();
        private static T _instance;
        public static T GetInstance()
        {
            if (_instance == null)
            {
                // The second null check inside the lock stops two threads that both saw null from
                // each creating an instance.
                lock (syslock)
                {
                    if (_instance == null)
                    {
                        _instance = new T();
                    }
                }
            }
            return _instance;
        }
    }

}
