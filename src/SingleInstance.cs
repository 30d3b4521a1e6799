using System.Threading;
using System.Windows;

namespace scm
{
    /// <summary>
    /// Lets only the first running copy of the application go on; a named Mutex marks it.
    /// </summary>
    public static class SingleInstance<TApplication>
        where TApplication : Application, ISingleInstanceApp
    {
        private static Mutex singleInstanceMutex;

        /// <summary>
        /// True only in the first running copy for uniqueName; any later launch gets false.
        /// </summary>
        public static bool InitializeAsFirstInstance(string uniqueName)
        {
            bool firstInstance;
            singleInstanceMutex = new Mutex(true, uniqueName, out firstInstance);
            return firstInstance;
        }

        /// <summary>
        /// Releases the mutex taken by the first copy.
        /// </summary>
        public static void Cleanup()
        {
            if (singleInstanceMutex != null)
            {
                singleInstanceMutex.ReleaseMutex();
                singleInstanceMutex.Close();
                singleInstanceMutex = null;
            }
        }
    }
}
