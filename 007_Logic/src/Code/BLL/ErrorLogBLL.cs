/*
 * Stores exceptions or plain messages as ErrorLog rows and can email a stored row as an HTML
 * report. The two instance insert methods take the URL and login from the current HTTP request and
 * session when they exist, fall back to the LoginInfo passed to the constructor, and save through
 * the base class Insert. The static InsertErrorLog is what other BLL classes call from their catch
 * blocks; it writes through a new ErrorLogDAL with the LoginInfo login. Every insert path swallows
 * its own failures and returns 0, so logging never throws back into the caller's error handling.
 */
using System;
using System.Web;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.WSNotificationsEngine;
using SupplyTrack.Tools;
using System.Net.Mail;

namespace SupplyTrack.BLL
{
    public class ErrorLogBLL : GenericBLL<ErrorLog, ErrorLogDAL, Int32, ErrorLogFinder>
    {
        #region Constructors

        public ErrorLogBLL(LoginInfo li) : base(li) { }

        #endregion

        /// <summary>
        /// Inserta un nuevo error en la bitácora (ErrorLog)
        /// </summary>
        /// <param name="exception">Excepción que se registra</param>
        /// <param name="customMessage">Mensaje adicional</param>
        /// <returns>El id generado en la tabla</returns>
        public Int32 InsertErrorLog(Exception exception, string customMessage)
        {
            Int32 lgReturn = 0;

            try
            {
                string message, targetSite, stackTrace;
                // GenerateMessage fills the three out strings from the exception plus the extra
                // text, so the stored message can carry both.
                SupplyTrackUnhandledException.GenerateMessage(exception, customMessage, out message, out targetSite, out stackTrace);

                ErrorLog objErrorLog = new ErrorLog();
                objErrorLog.Message = message;
                objErrorLog.StackTrace = stackTrace;
                objErrorLog.TargetSite = targetSite;

                // Outside a web request, such as in a background job, HttpContext.Current is null,
                // and URL and the session login are simply left unset.
                if (HttpContext.Current != null)
                {
                    objErrorLog.URL = HttpContext.Current.Request.Url.AbsoluteUri.ToString();
                    if (HttpContext.Current.Session != null)
                    {
                        objErrorLog.Login = HttpContext.Current.Session["Login"] as String;
                    }
                }

                // Login precedence: a non-blank session "Login" wins, then a non-blank li.Login;
                // if both are blank, whitespace is stored as null. For example, a session value of
                // "  " with li.Login set stores li.Login.
                if (String.IsNullOrWhiteSpace(objErrorLog.Login) && !String.IsNullOrWhiteSpace(li.Login))
                {
                    objErrorLog.Login = li.Login;
                }
                else if (String.IsNullOrWhiteSpace(objErrorLog.Login))
                    objErrorLog.Login = null;

                // Insert comes from the generic base and returns the generated id, which becomes
                // the return value; any failure before or during it leaves 0.
                lgReturn = this.Insert(objErrorLog);
            }
            catch (Exception)
            {
                // Do nothing
            }

            return lgReturn;
        }

        public Int32 InsertLog(string message)
        {
            Int32 retValue = 0;

            try
            {
                ErrorLog errorLog = new ErrorLog();
                // A null message is stored as an empty string, and stack trace and target site are
                // empty because there is no exception behind this entry.
                errorLog.Message = message ?? "";
                errorLog.StackTrace = "";
                errorLog.TargetSite = "";

                if (HttpContext.Current != null)
                {
                    errorLog.URL = HttpContext.Current.Request.Url.AbsoluteUri.ToString();
                    if (HttpContext.Current.Session != null)
                    {
                        errorLog.Login = HttpContext.Current.Session["Login"] as String;
                    }
                }

                if (String.IsNullOrWhiteSpace(errorLog.Login) && !String.IsNullOrWhiteSpace(li.Login))
                {
                    errorLog.Login = li.Login;
                }
                else if (String.IsNullOrWhiteSpace(errorLog.Login))
                    errorLog.Login = null;

                retValue = this.Insert(errorLog);
            }
            catch (Exception)
            {
                // Do nothing
            }

            return retValue;
        }

        /// <summary>
        /// Static so that any class holding only a LoginInfo can log without creating an
        /// ErrorLogBLL. Unlike the instance overload, it never reads the session, takes the login
        /// straight from li and passes no custom message.
        /// </summary>
        public static Int32 InsertErrorLog(Exception exception, LoginInfo li)
        {
            Int32 lgReturn = 0;
            ErrorLog objErrorLog = new ErrorLog();
            try
            {
                string message, targetSite, stackTrace;
                SupplyTrackUnhandledException.GenerateMessage(exception, null, out message, out targetSite, out stackTrace);

                objErrorLog.Login = li.Login;
                objErrorLog.Message = message;
                objErrorLog.TargetSite = targetSite;
                objErrorLog.StackTrace = stackTrace;
                objErrorLog.URL = HttpContext.Current.Request.Url.AbsoluteUri.ToString();

                ErrorLogDAL objErrorLogDAL = new ErrorLogDAL();
                // Goes to the DAL directly because a static method has no base-class instance to
                // call Insert on.
                lgReturn = objErrorLogDAL.Insert(objErrorLog);
            }
            catch (Exception)
            {
                // Do Nothing
            }
            return lgReturn;
        }

        public void SendNotification(Int32 idErrorLog, String email)
        {
            // Reloads the stored row by id, so the email shows what was actually saved, including
            // its Date; if no row comes back, nothing is sent.
            ErrorLog errorLog = Select(idErrorLog);

            string emailBody = String.Empty;
            if (errorLog != null)
            {
                // The id makes each subject distinct, e.g. id 42 gives "Unhandled Exception
                // Notification: 42".
                string mailSubject = String.Concat("Unhandled Exception Notification: ", idErrorLog);

                emailBody = "" +
                @"
                <html>
                <head>
                <title>" + mailSubject + @"</title>
                <style type=""text/css"">
                body, pre {
                font-family:Helvetica, Arial; 
                font-size:x-small;
                }
                pre { margin: 0; }
                </style>
                </head>
                <body>
                <div>The next exception occurred in Supply Track:</div>
                <br/>
                <pre style=""font-weight:bold;"">" + errorLog.Message + @"</pre>
                <br/>
                <div>At:</div>
                <pre>" + errorLog.TargetSite + @"</pre>
                <br/>
                <div>Stack Trace:</div>
                <pre>" + errorLog.StackTrace + @"</pre>
                <br/>
                <div>User Login: " + errorLog.Login + @"</div>
                <br/>
                <div>Date: " + errorLog.Date.ToString("yyyy-MM-dd HH:mm:ss") + @"</div>
                <br/>
                <div>URL: " + errorLog.URL + @"</div>
                </body>
                </html>";

                ArrayOfString to = new ArrayOfString();
                // The email argument may hold several recipients separated by commas, semicolons
                // or line breaks, and empty pieces are dropped, so "a;;b\r\nc" yields a, b and c.
                // Spaces around a piece are not trimmed.
                to.AddRange(email.Split(new char[] { ',', ';', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));

                // Sent as a low-importance notification of type "Error" with an HTML body.
                NotificationsEngine.SendEmail(new EmailTemplate
                {
                    NotificationType = "Error",
                    Importance = ImportanceEnum.Low,
                    Subject = mailSubject,
                    Body = emailBody,
                    To = to,
                    IsHtml = true
                });
            }
        }
    }
}
