// Written for the build: the exceptions that 007 and 013 throw and catch (no first-commit file holds them).
using System;
using System.Text;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.Exceptions
{
    /// <summary>Base of the application's exceptions.</summary>
    public class SupplyTrackException : Exception
    {
        public SupplyTrackException() { }
        public SupplyTrackException(string message) : base(message) { }
        public SupplyTrackException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>A rule of the business was not met: the message (or its resource key) is shown to the user.</summary>
    public class SupplyTrackValidationException : SupplyTrackException
    {
        public SupplyTrackValidationException() { }
        public SupplyTrackValidationException(string message) : base(message) { }
        public SupplyTrackValidationException(string message, Exception inner) : base(message, inner) { }
        public SupplyTrackValidationException(Exception inner) : base(inner == null ? null : inner.Message, inner) { }
    }

    /// <summary>An unexpected error; the four-argument form records it in the ErrorLog.</summary>
    public class SupplyTrackUnhandledException : SupplyTrackException
    {
        public SupplyTrackUnhandledException(string message) : base(message) { }
        public SupplyTrackUnhandledException(string message, Exception inner) : base(message, inner) { }

        public SupplyTrackUnhandledException(Exception inner, string connection, string login, string url)
            : base(inner == null ? null : inner.Message, inner)
        {
            IdError = InsertErrorLog(inner, connection, login, url);
        }

        /// <summary>The id of the ErrorLog record (0 when not recorded).</summary>
        public int IdError { get; set; }

        /// <summary>Records the exception in the ErrorLog; returns its id, 0 when it could not be recorded.</summary>
        public static int InsertErrorLog(Exception exception, string connection, string login, string url)
        {
            try
            {
                string message, targetSite, stackTrace;
                GenerateMessage(exception, null, out message, out targetSite, out stackTrace);
                ErrorLog log = new ErrorLog();
                log.Login = string.IsNullOrWhiteSpace(login) ? null : login;
                log.Message = message;
                log.TargetSite = targetSite;
                log.StackTrace = stackTrace;
                log.URL = url;
                return new SupplyTrack.DAL.ErrorLogDAL().Insert(log);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>Joins the messages, target sites and stack traces of an exception and its inner ones.</summary>
        public static void GenerateMessage(Exception exception, string customMessage, out string message, out string targetSite, out string stackTrace)
        {
            StringBuilder msg = new StringBuilder(), site = new StringBuilder(), stack = new StringBuilder();
            if (!string.IsNullOrEmpty(customMessage))
                msg.AppendLine(customMessage);
            for (Exception e = exception; e != null; e = e.InnerException)
            {
                msg.AppendLine(e.GetType().FullName + ": " + e.Message);
                if (e.TargetSite != null)
                    site.AppendLine(e.TargetSite.DeclaringType + "." + e.TargetSite.Name);
                if (e.StackTrace != null)
                    stack.AppendLine(e.StackTrace);
            }
            message = msg.ToString().TrimEnd();
            targetSite = site.ToString().TrimEnd();
            stackTrace = stack.ToString().TrimEnd();
        }
    }
}

namespace MELTEMEX.SupplyTrack.Exceptions
{
    // Inside the MELTEMEX.SupplyTrack namespaces `SupplyTrack.Exceptions` names this namespace: the same exceptions.
    public class SupplyTrackValidationException : global::SupplyTrack.Exceptions.SupplyTrackValidationException
    {
        public SupplyTrackValidationException(string message) : base(message) { }
        public SupplyTrackValidationException(string message, Exception inner) : base(message, inner) { }
    }
}
