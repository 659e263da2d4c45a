/*
 * Hands out one exclusive lock per key: Lock returns a disposable handle whose disposal releases
 * it, and a table guarded by its own lock keeps one lock object per key while any caller holds or
 * waits for it.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Brimelor.Shared.Tools
{
    public class LockManager
    {
        private readonly object locks_lock = new object();
        private readonly Dictionary<object, LockItem> items = new Dictionary<object, LockItem>();

        public IDisposable Lock(object id)
        {
            LockItem item;
            lock (locks_lock)
            {
                if (items.ContainsKey(id))
                {
                    item = items[id];
                }
                else
                {
                    item = new LockItem(this, id);
                    items.Add(id, item);
                }
                // Count includes callers still waiting below, so the entry survives until the last
                // of them disposes.
                item.Count++;
            }
            // Waiting happens outside locks_lock so a busy key does not stall other keys; the
            // handle must be disposed on the entering thread, since Monitor.Exit requires
            // ownership.
            Monitor.Enter(item);
            return item;
        }

        public bool IsLocked(object id)
        {
            lock (locks_lock)
              return items.ContainsKey(id) && items[id].Count > 0;
        }

        private void exit(LockItem item)
        {
            lock (locks_lock)
            {
                Monitor.Exit(item);
                item.Count--;
                if (item.Count == 0)
                {
                    items.Remove(item.ID);
                }
            }
        }

        #region Internal Types...
        private class LockItem : IDisposable
        {
            public readonly LockManager manager;
            public readonly Object ID;
            public int Count = 0;

            public LockItem(LockManager manager, Object id)
            {
                this.manager = manager;
                this.ID = id;
            } //LockItem.ctor()

            public void Dispose()
            {
                manager.exit(this);
            } //LockItem.Dispose()
        }
        #endregion
    }
}
