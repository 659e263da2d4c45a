/*
 * Serves tunneling requests over HTTP. A POST body is read as a TunnelingMessage, routed to a
 * Tunnel chosen by service name, client address and session, and the tunnel's reply is written
 * back; other methods go to the subclass's ProcessOther. Tunnels live in a static pool shared by
 * every handler instance, and the subclass's create_process builds a tunnel's ServiceProcess the
 * first time its key is seen. A background monitor, started on demand by requests, disposes of
 * idle tunnels. Errors are logged and returned as a serialized exception.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Threading;
using SupplyTrack.Objects;
using InventoryEngine.Shared.Tunneling;

namespace SupplyTrack.InventoryEngine.Service
{
    /// <summary>
    /// Basic ASP.NET handler class to serve http requests
    /// </summary>
    public abstract class TunnelingServer : IHttpHandler
    {
        #region -- Private Fields --
        /// <summary>
        /// Pool to reuse comunication process
        /// </summary>
        static readonly Dictionary<string, Tunnel> pool = new Dictionary<string, Tunnel>();
        /// <summary>
        /// True while the monitor thread runs. The thread sets it itself on start and clears it in
        /// its finally block, so a later request can start a new monitor.
        /// </summary>
        static bool monitoring;
        #endregion

        #region -- Protected Methods --

        /// <summary>
        /// Create the service process for this request
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        protected abstract ServiceProcess create_process(string serviceName, System.Collections.Specialized.NameValueCollection parameters);
        #endregion

        #region -- Public Methods --
        /// <summary>
        /// Maximum number of bytes to be returned in each response. Default is 10 Mb
        /// </summary>
        public int MaximumResponseBytes
        {
            get { return 10 * 1024 * 1024; }
        }

        public int MaximumInactiveSeconds
        {
            // 600 seconds. A tunnel idle longer than this is disposed of by the monitor, and the
            // monitor itself stops after twice this, 1200 seconds, with no removals; the next
            // request then starts it again.
            get { return 10 /*minutos*/ * 60; }
        }

        /// <summary>
        /// Occurs when a handler should process a request
        /// </summary>
        /// <param name="context">Context for the request</param>
        public void ProcessRequest(HttpContext context)
        {
            lock (this)
            {
                ensure_monitor(MaximumInactiveSeconds);

                if (context.Request.HttpMethod == "POST")
                {
                    ProcessPost(context);
                }
                else
                {
                    ProcessOther(context);
                }
            }
        }

        /// <summary>
        /// Processes all methods other than POST
        /// </summary>
        /// <param name="context"></param>
        protected abstract void ProcessOther(System.Web.HttpContext context);

        /// <summary>
        /// Process a "POST" request
        /// </summary>
        /// <param name="context"></param>
        public void ProcessPost(HttpContext context)
        {
            HttpRequest request = context.Request;
            HttpResponse response = context.Response;

            try
            {
                TunnelingMessage request_message = null;
                // The message is read on a separate thread, and the request thread blocks in Join
                // until it finishes, so request_message is assigned before it is used below.
                Thread readThread = new Thread(delegate(object o)
                                               {
                                                   request_message = TunnelingMessage.ReadMessage(request.InputStream);
                                               });
                readThread.Start();
                readThread.Join();

                // The tunnel, with its ServiceProcess, is reused for every later request carrying
                // the same service name, client address and session GUID.
                Tunnel channel = get_tunnel(request, request_message.ServiceName, request_message.SessionGuid);
                TunnelingMessage response_message = channel.ProcessRequest(request_message);
                response_message.WriteMessage(response.OutputStream);
            }
            catch (Exception error)
            {
                // A failure anywhere in the try, including in create_process or the tunnel, is
                // logged and written into the response in place of a normal message.
                ErrorLog.Insert(error);
                TunnelingMessage.WriteException(response.OutputStream, error);
            }
            finally
            {
                // Runs on success and on error, so the response is ended once the message or the
                // exception has been written.
                response.End();
            }
        }

        /// <summary>
        /// Get a tunnel for the specified arguments
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        private Tunnel get_tunnel(HttpRequest request, string service_name, Guid session_guid)
        {
            lock (pool)
            {
                // Key example: service S from client address A with session G gives "S/A/G". The
                // same client opening a new session gets a separate tunnel.
                string key = service_name + "/" + request.UserHostAddress + "/" + session_guid;
                if (pool.ContainsKey(key))
                {
                    return pool[key];
                }
                else
                {
                    // Only the first request for a key builds a process, using that request's
                    // query string; query strings of later requests with the same key are not
                    // passed on.
                    ServiceProcess process = create_process(service_name, request.QueryString);
                    Tunnel result = new Tunnel(this, service_name, session_guid, process);
                    pool.Add(key, result);
                    return result;
                }
            }
        }

        /// <summary>
        /// Return all active tunnels
        /// </summary>
        /// <returns></returns>
        public Tunnel[] GetActiveTunnels()
        {
            lock (pool)
            {
                // The array is built under the pool lock, so callers get a snapshot that later
                // pool changes do not alter; null entries are skipped.
                List<Tunnel> active_clients = new List<Tunnel>();
                foreach (Tunnel client in pool.Values)
                {
                    if (client != null)
                    {
                        active_clients.Add(client);
                    }
                }
                return active_clients.ToArray();
            }
        }

        /// <summary>
        /// Gets a value that tells if this object will be reused
        /// </summary>
        public bool IsReusable
        {
            // Returning false tells ASP.NET to create a new handler for each request instead of
            // pooling this one; state shared across requests lives only in the static fields.
            get { return false; }
        }
        #endregion

        #region -- Private Methods --

        /// <summary>
        /// Start the monitor thread to close inactive connections
        /// </summary>
        /// <param name="inactive_seconds"></param>
        private static void ensure_monitor(int inactive_seconds)
        {
            lock (pool)
            {
                if (!monitoring)
                {
                    // active_date marks the last time the monitor removed a tunnel. It starts at
                    // launch and moves forward on each removal.
                    DateTime active_date = DateTime.UtcNow;

                    new Thread(delegate()
                    {
                        monitoring = true;
                        try
                        {
                            int total_inactive_seconds = inactive_seconds * 2;
                            // The loop, and the thread, ends once 2 × inactive_seconds pass with
                            // no removal. With 600 seconds, that is 1200 seconds without an
                            // expired tunnel.
                            while ((DateTime.UtcNow - active_date).TotalSeconds <= total_inactive_seconds)
                            {
                                lock (pool)
                                {
                                    // Expired keys are collected first and removed in a second
                                    // loop, because removing entries while enumerating pool.Keys
                                    // would throw.
                                    List<string> remove_keys = new List<string>();
                                    foreach (string key in pool.Keys)
                                    {
                                        Tunnel client = pool[key];
                                        if ((DateTime.UtcNow - client.LastActivation).TotalSeconds > inactive_seconds)
                                        {
                                            remove_keys.Add(key);
                                        }
                                    }

                                    foreach (string key in remove_keys)
                                    {
                                        active_date = DateTime.UtcNow;
                                        Tunnel client = pool[key];
                                        try
                                        {
                                            // A failing Dispose is ignored, so the entry is still
                                            // removed from the pool.
                                            client.Dispose();
                                        }
                                        catch { }

                                        pool.Remove(key);
                                    }
                                }

                                // Sleeps outside the lock, so requests can reach the pool between
                                // the 5-second sweeps.
                                Thread.Sleep(5000);
                            }
                        }
                        catch { }
                        finally
                        {
                            monitoring = false;
                        }
                    }) { Name = "TunnelingMonitor" }
                        .Start();
                }
            }
        }
        #endregion
    }
}
