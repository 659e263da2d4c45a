/*
 * Requests a URL over and over from a background thread, sleeping a fixed number of seconds
 * between requests, and reports progress through Status. Every field shared between that thread
 * and callers is read and written under status_lock. EnsureRuninng starts the thread only when
 * none is running, and Stop asks it to end after its current sleep. A thread abort leads to an
 * automatic restart.
 */
namespace Brimelor.Shared.Tools
{
	using System;
	using System.Text;
	using System.Net;
	using System.Threading;

	public class AutoTick
	{
		private readonly object status_lock = new object();

		private readonly int delaySeconds;
		private readonly string url;
		private readonly Action<object> log;

		private string status;
		private bool running;
		private bool cancel;
		private DateTime? last_activation;
		/// <summary>
		/// Running average that halves the old value on each tick: starting from 0, ticks of 400 ms
		/// give 200, then 300.
		/// </summary>
		private double tick_length_ms;

		private readonly DateTime count_start;
		private long count_errors;
		/// <summary>
		/// Counts only successful ticks; failed ones go to count_errors.
		/// </summary>
		private long count_ticks;

		public AutoTick(int delaySeconds, string url, Action<object> log)
		{
			this.delaySeconds = delaySeconds;
			this.url = url;
			this.log = log;

			this.count_start = DateTime.UtcNow;
			this.count_errors = 0;
			this.count_ticks = 0;
		}

		public string Status
		{
			get {
				try {
					StringBuilder result = new StringBuilder();
					lock (this.status_lock) {
						if (running) {
							result.Append(status ?? "Unknown");

							if (last_activation.HasValue) {
								// Example: last start 10:00:00, delay 60 s and an average tick of
								// 2000 ms give an expected finish of 10:01:02. Status then reports
								// delayed once the clock passes 10:01:03.
								DateTime dueTime = last_activation.Value.AddSeconds(delaySeconds);
								DateTime doneTime = dueTime.AddMilliseconds(tick_length_ms);

								double delayedTimeSeconds = (DateTime.UtcNow - doneTime).TotalSeconds;
								if (delayedTimeSeconds > 1.0) {
									result.Append(" (delayed)");
								} else {
									result.Append(" (on time)");
								}
							}
						} else {
							result.Append("Inactive");
						}

						result.Append(", ");
						result.Append(this.count_ticks);
						result.Append(" ticks, ");
						result.Append(this.count_errors);
						result.Append(" errors, since ");
						// The start time shown here is in UTC.
						result.Append(this.count_start.ToString("yyyy-MM-dd HH:mm"));

						return result.ToString();
					}
				} catch (Exception e) {
					return "Error: " + e;
				}
			}
		}

		public void EnsureRuninng()
		{
			lock (this.status_lock) {
				// Clearing cancel here lets a thread that was asked to stop carry on, instead of a
				// second thread being started.
				cancel = false;
				if (!running) {
					running = true;

					Thread thread = new Thread(auto_tick);
					thread.Start();
				}
			}
		}

		public void Stop()
		{
			lock (this.status_lock) {
				cancel = true;
			}
		}

		private void auto_tick()
		{
			bool interrupted = false;
			bool proceed;
			try {
				log("AutoTick: started");
				do {
					DateTime tickStart = DateTime.UtcNow;

					// report processing
					lock (this.status_lock) {
						status = "Processing";
						last_activation = tickStart;
					}

					// perform tick
					bool success = this.PerformTick();

					lock (this.status_lock) {
						TimeSpan tickLength = (DateTime.UtcNow - tickStart);
						tick_length_ms = (tick_length_ms + tickLength.TotalMilliseconds) / 2;

						if (success) {
							count_ticks++;
						} else {
							count_errors++;
						}

						status = "Sleeping";
					}

					// wait
					System.Threading.Thread.Sleep(1000*delaySeconds);

					lock (this.status_lock) {
						// Cancel is checked only after the sleep, so Stop can take up to one tick
						// plus delaySeconds to take effect.
						proceed = !cancel;
					}
				} while (proceed);
			} catch (ThreadAbortException) {
				interrupted = true;
			} catch (Exception e) {
				log(e);
			} finally {
				lock (this.status_lock) {
					// running is reset before the restart below; otherwise EnsureRuninng would see
					// the thread as alive and start nothing.
					running = false;
					status = "Stopped";
				}

				if (interrupted) {
					log("AutoTick: interrupted, restarting... ");
					this.EnsureRuninng();
				}
				else {
					log("AutoTick: stopped");
				}
			}
		}

		public bool PerformTick()
		{
			try {
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(this.url);
				// Five minutes expressed in milliseconds.
				request.Timeout = 5*60*1000; // 5min

				using (HttpWebResponse response = (HttpWebResponse)request.GetResponse()) {
					// Any status other than 200 counts as a failed tick.
					if (response.StatusCode != HttpStatusCode.OK) throw new Exception("Unexpected status code '" + response.StatusCode + "', resource: " + url);
				}

				return true;
			} catch (Exception e) {
				log(e);
				return false;
			}
		}
	}
}
