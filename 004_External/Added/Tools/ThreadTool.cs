using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace InventoryEngine.Shared.Tools
{
    /// <summary>
    /// Runs work on several threads.
    /// </summary>
    public static class ThreadTool
    {
        /// <summary>
        /// Calls <paramref name="action"/> for every item on <paramref name="threadCount"/> threads, which take the items
        /// from the enumeration one at a time; returns when all are done. The first error stops the taking of further items
        /// and is thrown here.
        /// </summary>
        public static void ParallelProcessing<T>(int threadCount, IEnumerable<T> items, Action<T> action)
        {
            object sync = new object();
            Exception error = null;

            using (IEnumerator<T> enumerator = items.GetEnumerator())
            {
                ThreadStart work = delegate
                {
                    try
                    {
                        while (true)
                        {
                            T item;
                            lock (sync)
                            {
                                if (error != null || !enumerator.MoveNext()) return;
                                item = enumerator.Current;
                            }
                            action(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        lock (sync)
                        {
                            if (error == null) error = ex;
                        }
                    }
                };

                Thread[] threads = new Thread[Math.Max(1, threadCount)];
                for (int i = 0; i < threads.Length; i++)
                {
                    threads[i] = new Thread(work) { Name = "ParallelProcessing/" + i, IsBackground = true };
                    threads[i].Start();
                }
                foreach (Thread thread in threads)
                    thread.Join();
            }

            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }
    }
}
