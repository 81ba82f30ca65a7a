/*
 * Hands out one lock object per connection id from either of two separate static tables, creating
 * it on first request. Callers that lock the same id through the same table are serialized, while
 * Token and Row never return the same object.
 */
using System.Collections.Generic;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying.RemoteStorage
{
    /// <summary>
    /// Единые поколения мьютексов целевого ресурса по connection id.
    /// </summary>
    internal static class RemoteStorageLocks
    {
        public static object Token(int connectionId)
        {
            return Get(_token, connectionId);
        }

        public static object Row(int connectionId)
        {
            return Get(_row, connectionId);
        }

        private static object Get(Dictionary<int, object> locks, int connectionId)
        {
            // Locking the table covers lookup and insert together, so two first callers for one id
            // get the same object.
            lock (locks)
            {
                object mutex;

                if (!locks.TryGetValue(connectionId, out mutex))
                {
                    mutex = new object();
                    locks[connectionId] = mutex;
                }

                return mutex;
            }
        }

        private static readonly Dictionary<int, object> _token = new Dictionary<int, object>();

        private static readonly Dictionary<int, object> _row = new Dictionary<int, object>();
    }
}
