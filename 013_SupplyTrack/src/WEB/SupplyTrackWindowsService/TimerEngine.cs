/*
 * Runs a background loop on one dedicated thread that does a scheduled task once a minute and logs
 * any exception to ErrorLog. EnsureRunning starts the thread or replaces a dead one, EnsureStop
 * aborts it, and IsRunning reports whether it is alive. All three and each tick take the shared
 * sync lock, so a start, stop or status call waits for a tick in progress. The loop ends when the
 * thread field is cleared or when its sleep is aborted or interrupted.
 */
using System;
using System.Threading;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.Tools
{
    public static class TimerEngine
    {
        private static Thread thread;
        private static object sync = new object();

        #region Logic
        private static void Tick_MilestoneProgrammed()
        {
            // The task writes the current time to ErrorLog as an exception entry, once per tick.
            ErrorLog.Insert(new Exception(DateTime.Now.ToString()));
        }

        private static void Tick()
        {
            try
            {
                Tick_MilestoneProgrammed();
            }
            catch (Exception ex) { ErrorLog.Insert(ex, "TimerEngine / Milestone Programmed"); }
        }

        private static void run()
        {
            // The field is read here without the lock; once it is null, the loop stops at its next
            // check.
            while (thread != null)
            {
                lock (sync)
                {
                    try
                    {
                        Tick();
                    }
                    catch (Exception e) { ErrorLog.Insert(e); }
                }

                // Sleep runs outside the lock, so calls to EnsureStop or IsRunning are not blocked
                // between ticks. An abort or interrupt during the sleep lands in the catch and
                // ends the loop.
                try
                {
                    // Waits 60 seconds
                    Thread.Sleep(60000);
                }
                catch { return; }
            }
        }
        #endregion

        #region General
        public static void EnsureRunning()
        {
            lock (sync)
            {
                // A thread that has finished is dropped so that a new one is started below.
                if (thread != null && !thread.IsAlive)
                {
                    thread = null;
                }

                if (thread == null)
                {
                    thread = new Thread(new ThreadStart(run));
                    thread.Name = typeof(TimerEngine).FullName;
                    thread.Start();
                }
            }
        }

        public static void EnsureStop()
        {
            lock (sync)
            {
                if (thread != null && thread.IsAlive)
                {
                    try
                    {
                        thread.Abort();
                        // Cleared only after Abort returns; if Abort throws, the field keeps the
                        // old thread and the error is logged.
                        thread = null;
                    }
                    catch (Exception ex) { ErrorLog.Insert(ex, "Aborting TimerEngine"); }
                }
            }
        }

        public static bool IsRunning()
        {
            lock (sync)
            {
                return thread != null && thread.IsAlive;
            }
        }
        #endregion
    }
}
