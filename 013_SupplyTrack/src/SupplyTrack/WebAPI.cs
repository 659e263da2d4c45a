/*
 * Base page for HTTP endpoints that return data as JSON or XML. On load it wraps the request in
 * ParametersAPI and authenticates by login and password or by an auth token, unless a subclass
 * turns that off. It can add a wildcard CORS header, then calls the subclass's ProcessRequest. The
 * returned object is serialized in the format named by the format parameter, JSON by default.
 * Failures give status 500, unauthenticated requests 403, and the response is then flushed and
 * ended.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Xml;
using System.IO;
using SupplyTrack.Objects;
using Brimelor.Shared.Tools;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using System.Web.UI;
using WebLibrary = SupplyTrack.Objects;
using Brimelor.Shared.Params;

namespace SupplyTrack.Tools
{
    /// <summary>
    /// Summary description for WebAPI.
    /// It exposes methods to retrieve data from the app server through the http interface.
    /// The response can come in json/xml format
    /// </summary>
    public abstract class WebAPI : Page
    {
        /// <summary>
        /// Reads named values from Request.Params, which merges query string, form, cookies and
        /// server variables; the typed getters convert that string through Transform and return
        /// nullable results.
        /// </summary>
        public class ParametersAPI
        {
            private readonly HttpRequest request;

            public ParametersAPI(HttpRequest request)
            {
                this.request = request;
            }

            public string GetString(string name)
            {
                return request.Params[name];
            }

            public int? GetInteger(string name)
            {
                return Transform.ToInt32(GetString(name));
            }

            public decimal? GetDecimal(string name)
            {
                return Transform.ToDecimal(GetString(name));
            }

            public bool? GetBoolean(string name)
            {
                return Transform.ToBoolean(GetString(name));
            }

            public DateTime? GetDateTime(string name)
            {
                return Transform.ToDateTime(GetString(name));
            }
        }

        public const string XML_MEDIATYPE = "application/xml";
        public const string JSON_MEDIATYPE = "application/json";

        public const string XML_FORMAT = "xml";
        public const string JSON_FORMAT = "json";
        public const string DEFAULT_FORMAT = JSON_FORMAT;

        #region Parameters
        private LoginInfo _currentLoginInfo;
        private XmlJsonConverter _xmlJsonSettings;
        #endregion Parameters

        #region Properties

        protected LoginInfo CurrentLoginInfo
        {
            get { return _currentLoginInfo; }
        }

        /// <summary>
        /// Created on first use and reused for the rest of this page instance.
        /// </summary>
        protected XmlJsonConverter XmlJsonSettings
        {
            get
            {
                if (_xmlJsonSettings == null)
                {
                    _xmlJsonSettings = new XmlJsonConverter();
                }
                return _xmlJsonSettings;
            }
        }
        #endregion Properties

        /// <summary>
        /// As instance fields, these names can be changed by a subclass before OnLoad reads them;
        /// GeoLocationAPI reads the credentials under the same names.
        /// </summary>
        protected string LoginParameterName = "login";
        protected string PasswordParameterName = "password";
        protected string AuthParameterName = "auth";
        protected string FormatParameterName = "format";

        /// <summary>
        /// True if the request requires username+password.
        /// The authentication happens before calling the ProcessRequest method
        /// </summary>
        protected bool RequiresAuthentication = true;

        /// <summary>
        /// True if CORS should be used
        /// </summary>
        protected bool AllowAllOrigins = true;

        protected override void OnLoad(EventArgs e)
        {
            var parms = new ParametersAPI(Request);

            // Authentication
            bool authenticated;
            if (RequiresAuthentication)
            {
                string login = parms.GetString(LoginParameterName);
                string pass = parms.GetString(PasswordParameterName);
                string auth = parms.GetString(AuthParameterName);
                // Credentials take precedence over the token: when both login and password are
                // present the auth value is ignored, and a lookup that returns null or throws
                // counts as a failed login.
                if (StringTool.HasContent(login) && StringTool.HasContent(pass))
                {
                    try
                    {
                        LoginInfo loginInfo = WebLibrary.WebServiceClass.GetLoginInfo(login, pass);
                        if (loginInfo != null)
                        {
                            _currentLoginInfo = loginInfo;
                            authenticated = true;
                        }
                        else
                        {
                            authenticated = false;
                        }
                    }
                    catch
                    {
                        authenticated = false;
                    }
                }
                else if (StringTool.HasContent(auth))
                {
                    // The auth token is wrapped with the configured public key and passed to
                    // LoginInfo.Authenticate, whose result becomes the current login info.
                    var encrypted = new AuthenticationBrimelorD(auth, ApplicationSettings.PublicKeyEncrypt);
                    _currentLoginInfo = LoginInfo.Authenticate(encrypted);
                    authenticated = true;
                }
                else
                {
                    authenticated = false;
                }
            }
            else
            {
                authenticated = true;
            }

            // The header is added before status and body are decided, so 403 and 500 responses
            // carry it too.
            if (AllowAllOrigins)
            {
                Response.AddHeader("Access-Control-Allow-Origin", "*");
            }

            if (authenticated)
            {
                object obj;
                bool success;
                // Any exception from the subclass is logged and becomes status 500 with an empty
                // body, so the client sees no exception details.
                try
                {
                    obj = ProcessRequest(parms);
                    success = true;
                }
                catch (Exception ex)
                {
                    obj = null;
                    success = false;
                    ErrorLog.Insert(ex, "Web API error");
                }

                if (success)
                {
                    Response.StatusCode = 200;
                    // A missing format falls back to JSON; the comparison is case-sensitive, so
                    // format=XML matches neither branch and the 200 response gets no body or
                    // content type set here.
                    string format = parms.GetString(FormatParameterName) ?? DEFAULT_FORMAT;

                    if (format.Equals(XML_FORMAT))
                    {
                        Response.ContentType = XML_MEDIATYPE;
                        ToXML(obj, Response.Output);
                    }
                    else if (format.Equals(JSON_FORMAT))
                    {
                        Response.ContentType = JSON_MEDIATYPE;
                        ToJSON(obj, Response.Output, XmlJsonSettings);
                    }
                }
                else
                {
                    Response.StatusCode = 500; // internal server error
                }
            }
            else
            {
                Response.StatusCode = 403; // forbidden
            }

            // Ending the response stops the page lifecycle here, so no page markup follows the
            // serialized data.
            Response.Flush();
            Response.End();
        }

        /// <summary>
        /// Runs only after authentication succeeds; its return value is what gets serialized.
        /// </summary>
        public abstract object ProcessRequest(ParametersAPI parameters);

        #region Serialization

        /// <summary>
        /// Returns the JSON as a string, using a fresh converter instead of the page's cached one.
        /// </summary>
        public static string ToJSON(object value)
        {
            var strWriter = new StringWriter();
            ToJSON(value, strWriter, new XmlJsonConverter());
            return strWriter.ToString();
        }

        /// <summary>
        /// XmlNode values go through the given converter; anything else, including null, goes
        /// through JavaScriptSerializer, which writes null for a null value.
        /// </summary>
        public static void ToJSON(object value, TextWriter writer, XmlJsonConverter converter)
        {
            if (value is XmlNode)
            {
                converter.WriteJsonObject(writer, value as XmlNode);
            }
            else
            {
                var serializer = new JavaScriptSerializer();
                writer.Write(serializer.Serialize(value));
            }
        }

        /// <summary>
        /// XmlNode values are written as raw outer XML; other objects use an XmlSerializer built
        /// for the runtime type, and null writes nothing.
        /// </summary>
        public static void ToXML(object value, TextWriter writer)
        {
            if (value is XmlNode)
            {
                writer.Write((value as XmlNode).OuterXml);
            }
            else if (value != null)
            {
                var serializer = new XmlSerializer(value.GetType());
                serializer.Serialize(writer, value);
            }
        }

        /// <summary>
        /// String form of ToXML; a null value gives an empty string.
        /// </summary>
        public static string ToXML(object value)
        {
            var strWriter = new StringWriter();
            ToXML(value, strWriter);
            return strWriter.ToString();
        }

        #endregion Serialization
    }
}
