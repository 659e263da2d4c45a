/*
 * Hooks the ASP.NET application and session lifecycle events. On start and on every request it
 * calls EnsureRuninng on the shared AutoTick, whose callback writes messages and exceptions to
 * ErrorLog. When a log folder and URL pattern are configured, each matching request's request
 * line, headers and seekable body are appended to a file. The configured culture is then applied
 * to the thread. After forms authentication, the principal is rebuilt with the user's rights as
 * roles, and lifecycle events and unhandled errors are written to ErrorLog.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;

using Brimelor.Shared.Tools;

using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack
{
    public class Global : System.Web.HttpApplication
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
        public static AutoTick Tick = new AutoTick(30, Urls.Tick(), delegate(object data)
            {
                if (data is Exception)
                {
                    ErrorLog.Insert(data as Exception);
                }
                else
                {
                    string msg = Convert.ToString(data);
                    if (String.IsNullOrWhiteSpace(msg))
                    {
                        msg = "unknown autotick message";
                    }
                    ErrorLog.Insert(msg);
                }
            });

        public static int CountOfRunningProcesses;
        public static IList<Tools.AbstractProcessFile> lstProcessingFiles;

        private System.ComponentModel.IContainer components = null;

        public Global()
        {
            InitializeComponent();
        }

        protected void Application_Start(object sender, EventArgs e)
        {
            Global.Tick.EnsureRuninng();
            ErrorLog.Insert("Event: Application_Start");
            ProcessFileControl.InitializeList();
            // Resets the shared counter to zero with an atomic exchange when the application
            // starts.
            Interlocked.Exchange(ref CountOfRunningProcesses, 0);
        }

        protected void Session_Start(object sender, EventArgs e)
        {
            // Every new session starts with group 5 and the initLanguage setting as its culture,
            // which is null if that key is missing.
            Session["GroupSelected"] = 5;
            Session["culture"] = ConfigurationSettings.AppSettings["initLanguage"];
        }

        private static string RequestLogFolder
        {
            get
            {
                return ApplicationSettings.RequestLogFolder;
            }
        }

        private static Regex _requestLogRegex;
        /// <summary>
        /// Returns null when no log folder is configured, which turns request logging off.
        /// Otherwise the pattern is compiled once, ignoring case, and cached in the static field.
        /// </summary>
        private static Regex RequestLogRegex
        {
            get
            {
                if (String.IsNullOrEmpty(RequestLogFolder))
                {
                    return null;
                }

                if (_requestLogRegex == null)
                {
                    _requestLogRegex = new Regex(
                        ApplicationSettings.RequestLogRegex,
                        RegexOptions.IgnoreCase | RegexOptions.Singleline);
                }

                return _requestLogRegex;
            }
        }


        protected void Application_BeginRequest(object sender, EventArgs e)
        {
            // Called again on every request, not only at application start.
            Global.Tick.EnsureRuninng();

            try
            {
                if (RequestLogFolder != null && RequestLogRegex != null)
                {
                    HttpRequest request = HttpContext.Current.Request;

                    if (RequestLogRegex.IsMatch(request.RawUrl))
                    {
                        // http://stackoverflow.com/questions/5047108/how-to-create-a-filename-safe-string-from-a-url

                        Stream inputStream = request.InputStream;

                        // The name is a millisecond timestamp, then a file-name-safe form of the
                        // raw URL, then the HTTP method in brackets. Two matching requests in the
                        // same millisecond share a name, and Append mode adds the second to the
                        // first file.
                        string logFileName = DateTime.Now.ToString("yyyyMMddTHHmmss.fff") + " "
                            + FileTool.ToInternetFileName(request.RawUrl) + " [" + request.HttpMethod + "].log";

                        string logFile = Path.Combine(RequestLogFolder, logFileName);

                        string header = GenerateHeader(request);

                        using (FileStream fileStream = new FileStream(logFile, FileMode.Append, FileAccess.Write))
                        {
                            // ASCII encoding turns any non-ASCII header character into a question
                            // mark.
                            byte[] headerBytes = System.Text.Encoding.ASCII.GetBytes(header);
                            fileStream.Write(headerBytes, 0, headerBytes.Length);

                            // The body is copied only when the stream can seek, and then rewound
                            // to the start so the page can still read it. For other streams only
                            // the header is written.
                            if (inputStream.CanSeek)
                            {
                                StreamTool.Pipeline(inputStream, fileStream);
                                inputStream.Seek(0, SeekOrigin.Begin);
                            }
                        }
                    }
                }

            }
            catch (Exception error)
            {
                // A logging failure is recorded but never stops the request, so the culture step
                // below still runs.
                ErrorLog.Insert(error);
            }

            // The UI culture takes the setting as written, while CreateSpecificCulture maps a
            // neutral name such as "es" to a specific culture for number and date formatting.
            if (ConfigurationSettings.AppSettings["Culture"] != null)
            {
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(ConfigurationSettings.AppSettings["Culture"]);
                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(ConfigurationSettings.AppSettings["Culture"]);
            }
        }

        protected void Application_EndRequest(object sender, EventArgs e)
        {

        }


        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {
            // http://stackoverflow.com/questions/1461571/asp-net-user-principal-identity-name
            // Extract the forms authentication cookie

            if (HttpContext.Current.User != null
                && HttpContext.Current.User.Identity.IsAuthenticated
                && HttpContext.Current.User.Identity is System.Web.Security.FormsIdentity)
            {
                // Runs only for authenticated forms identities. The user is loaded by the ticket
                // name on every request.
                System.Web.Security.FormsIdentity id = (System.Web.Security.FormsIdentity)HttpContext.Current.User.Identity;
                System.Web.Security.FormsAuthenticationTicket ticket = id.Ticket;

                LoginInfo loginInfo = new LoginInfo();
                UserBLL userBLL = new UserBLL(loginInfo);
                SupplyTrack.Objects.User user = userBLL.Select(ticket.Name);

                loginInfo.Rights = user.GetRights();
                // Rights become the roles of the new principal, so role checks made later in the
                // request see them.
                System.Web.HttpContext.Current.User = new System.Security.Principal.GenericPrincipal(id, loginInfo.Rights);
            }
        }

        protected void Application_Error(object sender, EventArgs e)
        {
            ErrorLog.Insert("Event: Application_Error");
            // Writes a marker line first, then the exception itself.
            ErrorLog.Insert(Server.GetLastError());
        }

        protected void Session_End(object sender, EventArgs e)
        {
            Session["culture"] = null;
        }

        protected void Application_End(object sender, EventArgs e)
        {
            ErrorLog.Insert("Event: Application_End");
        }

        #region Web Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        private void LogOut(string idSession)
        {
            try
            {
                SupplyTrack.Objects.LoginInfo loginInfo = new SupplyTrack.Objects.LoginInfo();
                LoggedUserBLL loggedUsuarioBLL = new LoggedUserBLL(loginInfo);
                // Removes the logged-user record stored under the given session id.
                loggedUsuarioBLL.PhysicalDelete(idSession);
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Builds text shaped like a raw HTTP request: the method, raw URL and protocol, then one
        /// "key: value" line per header. A final blank line separates this from the body appended
        /// after it.
        /// </summary>
        public string GenerateHeader(HttpRequest request)
        {
            StringBuilder header = new StringBuilder();
            header.AppendLine(request.HttpMethod + " " + request.RawUrl + " " + request.ServerVariables["SERVER_PROTOCOL"]);

            foreach (string key in request.Headers.AllKeys)
            {
                header.AppendLine(key + ": " + request.Headers[key]);
            }
            header.AppendLine();

            return header.ToString();
        }
    }
}
