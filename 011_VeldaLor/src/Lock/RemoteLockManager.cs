/*
 * A process-wide counter lock: Lock succeeds only while the counter is zero and raises it to one,
 * and Release lowers it.
 */
using System;

namespace VeldaLor.Lock
{
    public class RemoteLockManager
    {
        public static Object ConnectionLock = "RemoteLockManager::ConnectionLock";
        
        private static Int64 lock_num = 0;
        /// <summary>
        /// A second Lock before Release returns false.
        /// </summary>
        public static bool Lock()
        {
            if (lock_num == 0)
            {
                lock_num++;
                return true;
            }
            return false;
        }

        public static void Release()
        {
            lock_num--;
        }
    }
}
