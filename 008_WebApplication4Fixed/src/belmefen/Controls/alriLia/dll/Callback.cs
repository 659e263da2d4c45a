/*
 * Runs the server side of a script callback round trip for the page type alriLia. On a callback,
 * the request body is parsed lazily into an event name and a table of values. Script and data are
 * then collected in an ordered list of ScriptResponse objects and written back as one XML
 * document, which is `<pbres>` holding one `<pbext>` element per response. On a normal page
 * request, the control instead renders the script tags and the settings block the browser needs to
 * make those callbacks. Slot 0 of the list holds before-load script and returned data, and slot 1
 * holds on-load script. Later slots are added through GetNewScriptResponse. The other types here
 * describe those responses and the contract that panel-updating pages implement.
 */
using System;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using System.Reflection;
using System.Collections;
using System.Xml;
using System.Web.UI;
using System.Web.Security;
using System.ComponentModel;

namespace DrameTec {
    internal class Callback : Control {
        private string _event;
        private Hashtable _values;

        /// <summary>
        /// Set once the request has been parsed, so Event and Values read the request body at most
        /// once per request.
        /// </summary>
        private bool _requestParsed = false;
        private bool _responseWritten = false;
        /// <summary>
        /// Set when WriteResponse is asked to end the response; after that, any further
        /// WriteResponse call only clears the buffer.
        /// </summary>
        private bool _responseEnded = false;

        private alriLia _Page;
        private Type[] _numericTypes = { typeof(byte), typeof(sbyte),
                                         typeof(decimal), typeof(double), typeof(float),
                                         typeof(int), typeof(uint), typeof(long), typeof(ulong),
                                         typeof(short), typeof(ushort) };
        /// <summary>
        /// Ordered output slots. Index 0 is before_load and index 1 is on_load, both fixed by the
        /// constructor. Later entries come from GetNewScriptResponse, which keeps responses created
        /// with keepLast at the tail.
        /// </summary>
        private ArrayList scriptResponseList = new ArrayList();

        /// <summary>
        /// The two initial slots must exist before anything is written, because Write and the
        /// WriteScript methods address indexes 0 and 1 directly.
        /// </summary>
        public Callback(alriLia ContainerPage) {
            // preparing response lists
            scriptResponseList.Add(new ScriptResponse(false)); // before_load
            scriptResponseList.Add(new ScriptResponse(false)); // on_load

            _Page = ContainerPage;
        }

        /// <summary>
        /// A form post has no XML body, so it gets the fixed event "UpdatePanelOnPostback" and an
        /// empty value table. Any other request is parsed from the input stream by CallbackData.
        /// </summary>
        private void ParseRequest() {
            try {
                if (ContainerPage.IsFormPost) {
                    _requestParsed = true;
                    _event = "UpdatePanelOnPostback";
                    _values = new Hashtable();
                    return;
                }

                CallbackData callbackData = new CallbackData(ContainerPage.Request.InputStream);
                _requestParsed = true;
                _event = callbackData.Event;
                _values = callbackData.Values;
            }
            catch (Exception ex) {
                // A parse failure is turned into a client-side exception response, and that
                // response ends the request.
                ThrowException(ex.GetType().Name, ex.Message);
            }
        }

        public void WriteScriptOnBeforeLoad(string str) {
            WriteScriptOnBeforeLoad(str, false);
        }

        /// <summary>
        /// When start is true, the script is put before any script already queued in slot 0 instead
        /// of after it.
        /// </summary>
        private void WriteScriptOnBeforeLoad(string str, bool start) {
            ((ScriptResponse)scriptResponseList[0]).WriteScript(str,start);
        }

        internal void WriteScriptOnLoad(string str) {
            WriteScriptOnLoad(str, false, false);
        }

        internal void WriteScriptOnLoad(string str, bool userExplicit) {
            WriteScriptOnLoad(str, userExplicit, false);
        }

        /// <summary>
        /// Once any call passes userExplicit as true, the flag stays set for slot 1, which makes
        /// its rendered element carry e="1".
        /// </summary>
        private void WriteScriptOnLoad(string str, bool userExplicit, bool start) {
            ((ScriptResponse)scriptResponseList[1]).WriteScript(str, start);
            if ( userExplicit ) {
                ((ScriptResponse)scriptResponseList[1]).UserExplicit = true;
            }
        }

        /// <summary>
        /// Non-keepLast responses are placed just before the run of keepLast responses at the end,
        /// and never before index 2. For example, with the list [before_load, on_load,
        /// A(keepLast)], a new non-keepLast response is inserted at index 2, giving [before_load,
        /// on_load, new, A]. A keepLast response is always appended.
        /// </summary>
        public ScriptResponse GetNewScriptResponse(bool keepLast) {
            ScriptResponse newScriptResponse = new ScriptResponse(keepLast);

            int i = scriptResponseList.Count - 1;

            if (!keepLast) {
                for (; i > 1; i--) {
                    if (!((ScriptResponse)scriptResponseList[i]).KeepLast) {
                        break;
                    }
                }
            }

            if (i >= scriptResponseList.Count - 1) {
                scriptResponseList.Add(newScriptResponse);
            }
            else {
                scriptResponseList.Insert(i + 1, newScriptResponse);
            }

            return newScriptResponse;
        }

        /// <summary>
        /// After this call, slots 0 and 1 are gone, so responses must be added again before Write
        /// or the WriteScript methods are used.
        /// </summary>
        internal void ClearScriptResponses() {
            scriptResponseList.Clear();
        }

        /// <summary>
        /// Data always goes to slot 0, so it is rendered with the before_load script.
        /// </summary>
        public void Write(object obj) {
            ((ScriptResponse)scriptResponseList[0]).WriteResponse(obj);
        }

        /// <summary>
        /// Clears every queued response and starts over with a single new slot. The type name and
        /// message are sent as a two-item collection, so they render as
        /// `&lt;c&gt;&lt;s&gt;type&lt;/s&gt;&lt;s&gt;message&lt;/s&gt;&lt;/c&gt;`.
        /// </summary>
        public void ThrowException(string type, string message) {
            string[] result = { type, message };

            scriptResponseList.Clear();
            GetNewScriptResponse(false);
            Write(result);
            // The client script reads the two strings back as response.content[0] and
            // response.content[1].
            WriteScriptOnBeforeLoad("ob_post_ThrowException(response.content[0], response.content[1])");
            // Passing true ends the request, so nothing queued later reaches the client.
            WriteResponse(true);
        }

        /// <summary>
        /// Returns null outside a callback. Otherwise it triggers the one-time parse on first
        /// access; Values behaves the same way.
        /// </summary>
        [Browsable(false)]
        public string Event {
            get {
                if (!ContainerPage.IsCallback) {
                    return null;
                }

                if (!_requestParsed) {
                    ParseRequest();
                }

                return _event;
            }
        }

        [Browsable(false)]
        public Hashtable Values {
            get {
                if (!ContainerPage.IsCallback) {
                    return null;
                }

                if (!_requestParsed) {
                    ParseRequest();
                }

                return _values;
            }
        }

        private alriLia ContainerPage {
            get {
                return _Page;
            }
        }
        /// <summary>
        /// Walks the control tree depth first. For each child, it registers that child's UniqueID,
        /// ID and ClientID, then the parent's.
        /// </summary>
        private void RegisterForEventValidation(Control ctrl) {
            foreach (Control childctrl in ctrl.Controls) {
                RegisterForEventValidation(childctrl);
                Page.ClientScript.RegisterForEventValidation(childctrl.UniqueID);
                Page.ClientScript.RegisterForEventValidation(childctrl.ID);
                Page.ClientScript.RegisterForEventValidation(childctrl.ClientID);

                // These three calls sit inside the loop. So the parent is registered once per
                // child, and a control with no children registers none of its own ids here.
                Page.ClientScript.RegisterForEventValidation(ctrl.UniqueID);
                Page.ClientScript.RegisterForEventValidation(ctrl.ID);
                Page.ClientScript.RegisterForEventValidation(ctrl.ClientID);
            }
        }

        /// <summary>
        /// On a callback, the control writes the whole XML response in place of its markup, unless
        /// WriteResponse has already done so. On a normal request, it emits the client script
        /// includes and settings.
        /// </summary>
        protected override void Render(HtmlTextWriter output) {
            RegisterForEventValidation(this);
            if (ContainerPage.IsCallback) {
                // The response buffer is cleared first so that page markup rendered earlier does
                // not precede the XML.
                if (!_responseWritten) {
                    ContainerPage.Response.Clear();
                    WriteResponse(false);
                }
            }
            else {
                _Page.IsScriptRegistered = true;
                StringBuilder OboutScriptString = new StringBuilder();
                OboutScriptString.Append("\n<!--       DrameTec alriLia component version " + ContainerPage.ComponentVersion + "        http://www.component-vendor.example          -->\n");

                // Server part
                OboutScriptString.Append("<script type='text/javascript' language='JavaScript' src='" + ContainerPage.ServerFileNameNoParams + "?getScript=" + ContainerPage.ComponentVersion + "'></script>");

                // Browser part
                string resource = ContainerPage.ClientScript.GetWebResourceUrl(this.GetType(), "DrameTec.Script.js");
                OboutScriptString.Append("<script type='text/javascript' language='JavaScript' src='" + resource + "'></script>");

                // Settings
                OboutScriptString.Append("<script type='text/javascript' language='JavaScript'>//<![CDATA[\r\n");

                // The regex strips a getScript parameter from the server URL. For example,
                // "page.aspx?a=1&getScript=2" becomes "page.aspx?a=1". The booleans are lowercased
                // because .NET prints "True" and "False", which are not JavaScript literals.
                OboutScriptString.Append("var ob_post=new ob_post_Constructor(\"" + Regex.Replace(ContainerPage.ServerFileName, @"(\?|&)getScript=[^&$]*", "") + "\"," + ContainerPage.ShowErrorsAtClient.ToString().ToLower() + "," + ContainerPage.ThrowExceptionsAtClient.ToString().ToLower() + "," + ContainerPage.RequestTimeoutMilliseconds + "," + (ContainerPage.AllowCSRFCheck?"true":"false") + ");");

                OboutScriptString.Append("\r\n//]]>\r\n</script>");
                OboutScriptString.Append("\n<!--       DrameTec alriLia component version " + ContainerPage.ComponentVersion + "        http://www.component-vendor.example          -->\n");
                output.Write(OboutScriptString.ToString());
            }
        }

        /// <summary>
        /// Wraps the slot 1 script in a function that is called at once, so its variables stay
        /// local. It is written only on non-callback requests.
        /// </summary>
        internal void RenderOnLoadScript(HtmlTextWriter output) {
            StringBuilder OnLoadScript = new StringBuilder();
            OnLoadScript.Append("<script language=\"JavaScript\">\r\n//<![CDATA[\r\n" + "var fct=" + "function(){" + ((ScriptResponse)scriptResponseList[1]).ResponseScript + "};fct();\r\n" + "//]]>\r\n</script>");
            if (!ContainerPage.IsCallback && ((ScriptResponse)scriptResponseList[1]).ResponseScript != null) {
                output.Write(OnLoadScript.ToString());
            }
        }

        /// <summary>
        /// Builds a JavaScript stub for every public method of the page type that carries
        /// JSVisible. For example, Save(int id, string name) yields `function Save(){return
        /// ob_post_sp("Save",["id","name"],arguments);};`. The parameter names are passed as
        /// strings, and the actual values come from the arguments object.
        /// </summary>
        internal string readScriptFromResource() {
            string ret = "";
            MethodInfo[] methods = ContainerPage.GetType().GetMethods();
            for (int i = 0; i < methods.Length; i++) {
                JSVisible[] attr = (JSVisible[])methods[i].GetCustomAttributes(typeof(JSVisible), false);
                if (attr.Length > 0) {
                    string script = "function " + methods[i].Name + "()";

                    string p = "";
                    ParameterInfo[] pis = methods[i].GetParameters();
                    for (int j = 0; j < pis.Length; j++) {
                        p += (p.Length == 0 ? "" : ",") + "\"" + pis[j].Name + "\"";
                    }

                    script +="{return ob_post_sp(\"" + methods[i].Name + "\",[" + p + "],arguments);}";

                    ret += script + ";";
                }
            }
            return ret;
        }

        /// <summary>
        /// Writes the final response. On a callback, it first refreshes the cookies, mirrors them
        /// into client script, and then emits the XML. On a normal request, it renders this control
        /// as HTML. When endResponse is true, it also ends the request.
        /// </summary>
        public void WriteResponse(bool endResponse) {
            // Once the response has been ended, later calls only try to empty the buffer; errors
            // from that are ignored.
            if (_responseEnded) {
                try {
                    ContainerPage.Response.Clear();
                }
                catch {
                }
                return;
            }

            if (ContainerPage.IsCallback) {
                // re-set the session cookie
                if (ContainerPage.EnableSessionKeepAlive && ContainerPage.Request.Cookies[ContainerPage.SessionCookieName] != null && ContainerPage.Session.SessionID.Length > 0) {
                    DateTime serverDate = DateTime.Now;
                    DateTime sessionIDExpiration = serverDate.AddMinutes(ContainerPage.Session.Timeout);

                    HttpCookie cookie = ContainerPage.Response.Cookies[ContainerPage.SessionCookieName];
                    cookie.Value = ContainerPage.Session.SessionID;
                    cookie.Expires = sessionIDExpiration;
                    ContainerPage.Response.Cookies.Add(cookie);
                }
                
                // Sliding expiration for forms authentication is applied manually here, and only
                // when the ticket actually changes.
                if (FormsAuthentication.SlidingExpiration) {
                    HttpCookie formsCookie = ContainerPage.Request.Cookies[FormsAuthentication.FormsCookieName];

                    FormsAuthenticationTicket ticket = null;
                    if (formsCookie != null) {
                        try {
                            ticket = FormsAuthentication.Decrypt(formsCookie.Value);
                        }
                        catch {
                            // A cookie that cannot be decrypted is removed from the response, and
                            // the ticket stays null, so no renewal follows.
                            ContainerPage.Response.Cookies.Remove(formsCookie.Name);
                        }
                        if (ticket != null && !ticket.Expired) {
                            // RenewTicketIfOld returns a new ticket only when enough of the old
                            // ticket's lifetime has passed. The unchanged expiration check detects
                            // the case where no renewal happened.
                            FormsAuthenticationTicket newTicket = FormsAuthentication.RenewTicketIfOld(ticket);
                            if (newTicket.Expiration != ticket.Expiration) {
                                string newTicketValue = FormsAuthentication.Encrypt(newTicket);
                                // The cookie lifetime matches the ticket lifetime. For example, a
                                // ticket issued at 10:00 and expiring at 10:30 gives a cookie that
                                // expires 30 minutes from now.
                                formsCookie.Expires = DateTime.Now.Add(newTicket.Expiration.Subtract(newTicket.IssueDate));
                                formsCookie.Value = newTicketValue;
                                formsCookie.Secure = FormsAuthentication.RequireSSL;

                                ContainerPage.Response.Cookies.Remove(formsCookie.Name);
                                ContainerPage.Response.Cookies.Add(formsCookie);
                            }
                        }
                    }
                }
            }

            // build the scripts for cookies to be added on client side (if is the case)
            if (ContainerPage.IsCallback) {
                // Every response cookie is replayed as an ob_post_createCookie call, with the
                // remaining lifetime in seconds. The calls are inserted at the front of slot 0, so
                // they run before other before-load script, and later cookies end up ahead of
                // earlier ones.
                for (int i = 0; i < ContainerPage.Response.Cookies.Count; i++) {
                    WriteScriptOnBeforeLoad("ob_post_createCookie(\"" + ContainerPage.Response.Cookies[i].Name.Replace("\"", "\\\"") + "\", \"" + ContainerPage.Response.Cookies[i].Value.Replace("\"", "\\\"") + "\", \"" + (ContainerPage.Response.Cookies[i].Expires.Subtract(DateTime.Now).TotalSeconds) + "\")", true);
                }
            }

            if (ContainerPage.IsCallback) {
                // empty the buffer
                try {
                    ContainerPage.Response.Clear();
                }
                catch {
                }

                // set content type
                try {
                    // The buffer clear and the content type change are each wrapped in their own
                    // try block, so that a failure in one does not stop the XML from being
                    // written.
                    ContainerPage.Response.ContentType = "text/xml";
                }
                catch {
                }

                ContainerPage.Response.Write("<pbres>");
                // Slot 0 is always rendered. Other slots are skipped when they hold neither script
                // nor data.
                for (int i = 0; i < scriptResponseList.Count; i++) {
                    ContainerPage.Response.Write(((ScriptResponse)scriptResponseList[i]).Render(i > 0));
                }

                ContainerPage.Response.Write("</pbres>");
                // Marks the callback output as written, so Render will not write it a second time.
                _responseWritten = true;
            }
            else {
                // render the control
                using (StringWriter sw = new StringWriter()) {
                    using (HtmlTextWriter output = new HtmlTextWriter(sw)) {
                        this.RenderControl(output);
                        if (endResponse) {
                            RenderOnLoadScript(output);
                        }
                        output.Flush();
                        ContainerPage.Response.Write(sw.ToString());
                    }
                }
            }

            // The flag is set before the session is abandoned and the response flushed and ended.
            // If ending throws, the request is completed through the application instance instead.
            if (endResponse) {
                try {
                    _responseEnded = true;
                    HttpContext.Current.Session.Abandon();
                    HttpContext.Current.Response.Flush();
                    HttpContext.Current.Response.End();
                }
                catch {
                    HttpContext.Current.ApplicationInstance.CompleteRequest();
                }
            }
        }
    }

    /// <summary>
    /// Holds one block of script and one block of typed data for the callback response, and renders
    /// them as a `&lt;pbext&gt;` element.
    /// </summary>
    public class ScriptResponse {
        private string _responseType;
        private StringBuilder _responseScript;
        private StringBuilder _responseData;
        private bool _keepLast;
        private bool _userExplicit;

        public ScriptResponse(bool keepLast) {
            _keepLast = keepLast;
            _userExplicit = false;
        }

        /// <summary>
        /// Returns an empty string when nothing has been written, never null.
        /// </summary>
        internal string ResponseScript {
            get {
                if (_responseScript == null) {
                    return string.Empty;
                }
                return _responseScript.ToString();
            }
        }

        internal string ResponseData {
            get {
                if (_responseData == null) {
                    return string.Empty;
                }
                return _responseData.ToString();
            }
        }

        /// <summary>
        /// Keeps a null buffer null. Otherwise it swaps in an empty one, so Render then emits an
        /// empty `&lt;data&gt;` element rather than `isNull="true"`.
        /// </summary>
        internal void ClearResponseData() {
            if (_responseData == null) {
                return;
            }

            _responseData = new StringBuilder();
        }

        private string ResponseType {
            get {
                return _responseType;
            }
            // Only the first assignment takes effect, so the type of the first value written
            // decides the type of the whole data block.
            set {
                if (_responseType == null) {
                    _responseType = value;
                }
            }
        }

        public bool KeepLast {
            get {
                return _keepLast;
            }
        }

        internal bool UserExplicit {
            get {
                return _userExplicit;
            }
            set {
                _userExplicit = value;
            }
        }

        /// <summary>
        /// A collection is serialized to XML under a root `&lt;c&gt;` element. A scalar is tagged
        /// "n", "b" or "s" by its runtime type and appended as text.
        /// </summary>
        public void WriteResponse(object obj) {
            if (obj is ICollection) {
                ResponseType = "c";

                StringWriter responseDataString = new StringWriter();

                XmlTextWriter xtw = new XmlTextWriter(responseDataString);
                xtw.WriteStartElement("c");

                WriteArray(xtw, (ICollection)obj);

                xtw.WriteEndElement();

                // The XML string is not an ICollection, so this call takes the scalar branch. The
                // type stays "c" because it was set first.
                WriteResponse(responseDataString.ToString());
            }
            else {
                if (typeIsNumeric(obj.GetType())) {
                    ResponseType = "n";
                }
                else if (obj is bool) {
                    ResponseType = "b";
                }
                else {
                    ResponseType = "s";
                }

                // Repeated writes concatenate. For example, writing "a" then "b" gives the data
                // "ab".
                if (_responseData != null) {
                    _responseData.Append(obj.ToString());
                }
                else {
                    _responseData = new StringBuilder(obj.ToString());
                }
            }
        }

        /// <summary>
        /// Writes one element per item. Null becomes `&lt;s isNull="true"/&gt;`, nested collections
        /// recurse inside `&lt;c&gt;`, and other values become `&lt;n&gt;`, `&lt;b&gt;` or
        /// `&lt;s&gt;` holding their ToString text in CDATA. Dictionary items also carry a name
        /// attribute.
        /// </summary>
        internal static void WriteArray(XmlTextWriter xtw, ICollection array) {
            IEnumerator enumerator = array.GetEnumerator();

            enumerator.Reset();
            while (enumerator.MoveNext()) {
                object value = enumerator.Current;
                object key = null;

                if (array is IDictionary) {
                    DictionaryEntry de = ((IDictionaryEnumerator)enumerator).Entry;
                    // Characters other than letters, digits, underscore and # are dropped from
                    // keys. For example, "first name!" becomes "firstname", so distinct keys can
                    // collide.
                    key = Regex.Replace(de.Key.ToString(), @"[^a-zA-Z0-9_#]", "");
                    value = ((IDictionaryEnumerator)enumerator).Entry.Value;
                }

                // A null value is written as an empty string element flagged as null, with its
                // name when the collection is a dictionary.
                if (value == null) {
                    xtw.WriteStartElement("s");
                    xtw.WriteAttributeString("isNull", "true");
                    if(key!=null){
                        xtw.WriteAttributeString("name", key.ToString());
                    }
                }
                else {
                    if (value is ICollection) {
                        xtw.WriteStartElement("c");
                        if (key != null) {
                            xtw.WriteAttributeString("name", key.ToString());
                        }
                        WriteArray(xtw, (ICollection)value);
                    }
                    else {
                        if (typeIsNumeric(value.GetType())) {
                            xtw.WriteStartElement("n");
                        }
                        else if (value.GetType() == typeof(bool)) {
                            xtw.WriteStartElement("b");
                        }
                        else {
                            xtw.WriteStartElement("s");
                        }
                        if (key != null) {
                            xtw.WriteAttributeString("name", key.ToString());
                        }

                        if (value != null) {
                            xtw.WriteCData(value.ToString());
                        }
                    }
                }
                xtw.WriteEndElement();
            }
            xtw.Flush();
        }

        /// <summary>
        /// Exact type match against the built-in numeric types only; nullable or derived types do
        /// not count.
        /// </summary>
        internal static bool typeIsNumeric(Type type) {
            foreach (Type _type in _numericTypes) {
                if (type == _type) return true;
            }

            return false;
        }

        public void WriteScript(string str) {
            WriteScript(str, false);
        }

        /// <summary>
        /// Trims the script and adds a missing semicolon. For example, "  f()  " is stored as
        /// "f();", so appended scripts stay separated.
        /// </summary>
        internal void WriteScript(string str, bool start) {
            str = str.Trim();
            str += (str.EndsWith(";") ? "" : ";");
            if (_responseScript != null) {
                if (start) {
                    _responseScript.Insert(0, str);
                }
                else {
                    _responseScript.Append(str);
                }
            }
            else {
                _responseScript = new StringBuilder(str);
            }
        }

        /// <summary>
        /// With ommitIfEmpty set, a response that was never written to renders as nothing at all.
        /// </summary>
        public string Render(bool ommitIfEmpty) {
            if (ommitIfEmpty && _responseScript == null && _responseData == null) {
                return "";
            }

            StringBuilder retStr = new StringBuilder("<pbext" + (_userExplicit ? " e=\"1\"" : "") + ">");
            if (_responseScript != null) {
                retStr.Append("<script><![CDATA[");
                retStr.Append(_responseScript.ToString());
                retStr.Append("]]></script>");
            }
            else {
                retStr.Append("<script />");
            }
            if (_responseData != null) {
                retStr.Append("<data type=\"" + (ResponseType == null ? "s" : ResponseType) + "\">");
                // Only string data is wrapped in CDATA. Collection data is already XML and is
                // inserted raw, as are numbers and booleans.
                if (_responseType == "s") {
                    retStr.Append("<![CDATA[");
                    retStr.Append(_responseData.ToString());
                    retStr.Append("]]>");
                }
                else {
                    retStr.Append(_responseData.ToString());
                }
                retStr.Append("</data>");
            }
            else {
                // Marks that no data was written, which is different from written but empty.
                retStr.Append("<data isNull=\"true\" />");
            }
            retStr.Append("</pbext>");

            return retStr.ToString();
        }

        private static Type[] _numericTypes = { typeof(byte), typeof(sbyte),
                                                typeof(decimal), typeof(double), typeof(float),
                                                typeof(int), typeof(uint), typeof(long), typeof(ulong),
                                                typeof(short), typeof(ushort) };
    }

    public enum CallbackPanelRenderMethod {
        Always,
        OnCallback,
        OnExplicitRequest,
        OnExplicitRequestAndPageLoad
    };

    internal interface IAJAX {
        bool IsCallback { get; }
        bool IsUpdateAllPanels { get; }

        object[] parseForElements(string content, bool replace, bool addPlaceHolders);
        ScriptResponse GetNewScriptResponse(bool keepLast);
    }

    public delegate bool OnBeforePanelUpdate(string PanelId, string UpdateContainer);

    public delegate void OnPanelUpdate(string PanelId, string UpdateContainer);
}
