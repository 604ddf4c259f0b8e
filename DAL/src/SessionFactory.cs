/*
 * Holds one lazily built NHibernate session factory in static fields shared by every caller, and
 * opens each session from it.
 */
using NHibernate;
using NHibernate.Cfg;

namespace DAL
{
    public class SessionFactory
    {
        /// <summary>
        /// 根据hibernate.cfg.xml生成的session工厂
        /// </summary>
        private static ISessionFactory sessions;
        private static Configuration cfg;

        public static ISession OpenSession(string AssemblyName)
        {
            // Double-checked: the outer test skips the lock once the factory exists, and the inner
            // test stops a thread that waited on the lock from building it a second time.
            if (sessions == null) //C#代码级别缓存session工厂
            {
                lock (padlock) //C#多线程锁
                {
                    if (sessions == null)
                    {
                        // The assembly name matters only on this first build; later calls with a
                        // different name still get sessions from the first factory.
                        BuildSessionFactory(AssemblyName);
                    }
                }
            }

            return sessions.OpenSession();
        }

        /// <summary>
        /// 生成并缓存session工厂
        /// </summary>
        /// <param name="AssemblyName">映射所在程序集名</param>
        private static void BuildSessionFactory(string AssemblyName)
        {
            cfg = new Configuration().Configure();

            cfg.AddAssembly(AssemblyName);

            sessions = cfg.BuildSessionFactory();
        }

        //多线程互斥锁
        private static readonly object padlock = new object();
    }
}
