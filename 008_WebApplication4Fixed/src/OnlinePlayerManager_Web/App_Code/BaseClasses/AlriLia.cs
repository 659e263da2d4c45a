/*
 * Runs an AJAX callback layer on top of an ASP.NET WebForms page. A request whose OBPostReq header
 * equals "true" counts as a callback. On a callback, OnInit builds the pb1 helper, picks up a
 * cached view-state id, and restores the per-URL table of registered script keys from Session. The
 * Load handler then finds a public method on the page, or on its master page, by the posted event
 * name and invokes it through reflection, converting posted values to the parameter types by name.
 * Script and hidden-field registrations go to ClientScript on normal requests, but become queued
 * client-script responses during callbacks. Render writes pb1's script into the head or a
 * placeholder for full pages, and appends pb1's output after the page for callbacks.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Collections;
using System.Reflection;
using System.Web;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using System.ComponentModel.Design;


namespace DrameTec
{
    #region class alriLia

    /// <summary>
    /// Pages derive from this class instead of Page. Almost every override below tests IsCallback
    /// to choose between the normal WebForms path and the callback path, so each behaviour exists
    /// twice.
    /// </summary>
    public class alriLia : System.Web.UI.Page, IAJAX
    {
        /// <summary>
        /// Starts true. It is cleared only when LoadCallbackData actually invokes a page or master
        /// method, and set again by UpdateAllPanels. Callers read it through IsUpdateAllPanels.
        /// </summary>
        bool _updateAllPanels = true;
        internal ArrayList updatePanels = new ArrayList();
        internal bool IsScriptRegistered;
        /// <summary>
        /// Created at the start of OnInit, before anything else reads it. The event name, posted
        /// values, queued scripts and response output all pass through it, so any member that
        /// touches pb1 must not run before OnInit.
        /// </summary>
        private Callback pb1;
        /// <summary>
        /// Returns an internal variable to post back
        /// </summary>
        internal Callback InternalPB1
        {
            get { return this.pb1; }
        }

        /// <summary>
        /// Holds the keys of scripts and hidden fields registered during the full page load; the
        /// stored values are always null and only key presence matters. Render saves it to Session
        /// under the raw URL, and OnInit reloads it on callbacks, so a callback can tell which keys
        /// the page already had. Hidden-field keys carry a "hiddenfield_" prefix so they cannot
        /// collide with script keys.
        /// </summary>
        private Hashtable registeredScripts = new Hashtable();

        #region RegisterClientScriptBlock

        /// <summary>
        /// Registers the client block.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="script">The script.</param>
        public override void RegisterClientScriptBlock(string key, string script)
        {
            // AtStartUp false means that during a callback the parsed content is sent to the
            // client's "head" section rather than "body".
            this.HandleScriptRegistration(key, script, false);
        }

        #endregion

        #region RegisterStartupScript

        /// <summary>
        /// Registers the startup script.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="script">The script.</param>
        public override void RegisterStartupScript(string key, string script)
        {
            // AtStartUp true routes callback content to the client's "body" section and also
            // becomes the keepLast argument of GetNewScriptResponse.
            this.HandleScriptRegistration(key, script, true);
        }

        #endregion

        #region RegisterHiddenField

        /// <summary>
        /// Registers the hidden field.
        /// </summary>
        /// <param name="hiddenFieldName">Name of the hidden field.</param>
        /// <param name="hiddenFieldInitialValue">The hidden field initial value.</param>
        public override void RegisterHiddenField(string hiddenFieldName, string hiddenFieldInitialValue)
        {
            // On a normal request the key is recorded, so a later callback knows the field exists,
            // and ClientScript emits the field itself.
            if (!IsCallback)
            {
                if (!registeredScripts.ContainsKey("hiddenfield_" + hiddenFieldName))
                {
                    registeredScripts.Add("hiddenfield_" + hiddenFieldName, null);
                }
                ClientScript.RegisterHiddenField(hiddenFieldName, hiddenFieldInitialValue);
            }
            else
            {
                // During a callback the field's value travels as the response content, and the
                // queued client script reads it back as response.content.
                ScriptResponse res = GetNewScriptResponse(false);
                res.WriteResponse(hiddenFieldInitialValue);
                // A key already in the table means the original page registered the field. In that
                // case only its value is assigned; otherwise the client creates the field.
                if (!registeredScripts.ContainsKey("hiddenfield_" + hiddenFieldName))
                {
                    res.WriteScript("ob_post_createHiddenField(\"" + hiddenFieldName + "\", response.content);");
                }
                else
                {
                    // The try/catch inside the emitted script swallows the error if no element
                    // with that id is present in the browser.
                    res.WriteScript("try{document.getElementById(\"" + hiddenFieldName + "\").value = response.content;}catch(e){}");
                }
            }
        }

        #endregion

        #region HandleScriptRegistration

        /// <summary>
        /// Handles register script functions.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="script">The script.</param>
        /// <param name="AtStartUp">if set to <c>true</c> [at start up].</param>
        private void HandleScriptRegistration(string key, string script, bool AtStartUp)
        {
            // On a normal request registration goes straight to ClientScript, keyed by the page
            // type, and the key is remembered for later callbacks.
            if (!IsCallback)
            {
                if (!registeredScripts.ContainsKey(key))
                {
                    registeredScripts.Add(key, null);
                }
                if (AtStartUp)
                    ClientScript.RegisterStartupScript(this.GetType(), key, script);
                else
                    ClientScript.RegisterClientScriptBlock(this.GetType(), key, script);
            }
            else
            {
                // remove \n\r , \t or \r, \n characters
                script = script.Replace("\r\n", "").Replace("\t", "").Replace("\r", "").Replace("\n", "");

                // A script that is empty once line breaks and tabs are stripped produces no
                // callback response at all.
                if (script.Length > 0)
                {
                    // With replace true and placeholders off, the result is [content without
                    // script/style/link tags, list of tag descriptors]; the whole array is what
                    // gets sent to the client.
                    object[] scriptElements = this.parseForElements(script, true, false);
                    ArrayList list = (ArrayList)scriptElements[1];
                    // A key the page already registered is skipped unless the first parsed tag is
                    // an inline script with a body. For example, "<script src='a.js'></script>"
                    // yields descriptor "t" with empty content at index 2, so it returns here.
                    // "<style>p{}</style>" yields "s" and also returns. "<script>init()</script>"
                    // is sent again.
                    if (list.Count > 0 && registeredScripts.ContainsKey(key))
                    {
                        if (((object[])(list[0]))[0].ToString() != "t" || ((string[])((object[])(list[0]))[1])[2].Length == 0)
                        {
                            return;
                        }
                    }
                    // AtStartUp is passed on as keepLast, so startup and block registrations ask
                    // pb1 for different kinds of response slot.
                    ScriptResponse res = this.GetNewScriptResponse(AtStartUp);
                    res.WriteResponse(scriptElements);
                    if (AtStartUp)
                    {
                        // The client receives response.content, the parse result, and inserts it
                        // into the page section named here together with the request id.
                        res.WriteScript("ob_post_addContentToPageSection(response.content,\"body\",req_id)");
                    }
                    else
                    {
                        res.WriteScript("ob_post_addContentToPageSection(response.content,\"head\",req_id)");
                    }
                }
            }
        }

        #endregion

        #region ViewState storing/retrieving

        /// <summary>
        /// Cache key for this page's server-side view state. It is created on the first render when
        /// EnableCallbackViewState is on, or read in OnInit from the posted __VIEWSTATE_ID, and it
        /// is only accepted from the request when it has the "__viewState_" prefix.
        /// </summary>
        private string __viewstateId;

        /// <summary>
        /// Saves view state in Page.Cache under __viewstateId. For normal requests it also writes
        /// the usual hidden field through the base class.
        /// </summary>
        protected override void SavePageStateToPersistenceMedium(object viewState)
        {
            // A fresh GUID-based id is made only on an initial GET with the feature enabled.
            // Postbacks and callbacks keep the id that came with the request.
            if (this.EnableCallbackViewState && !IsCallback && !IsPostBack)
            {
                __viewstateId = "__viewState_" + Guid.NewGuid().ToString();
            }

            // Nothing is cached without an id or without state to store, so pages that have the
            // feature off fall through to the base behaviour only.
            if (__viewstateId != null && __viewstateId.Length > 0 && viewState != null)
            {
                // During a callback the Third slot held back by LoadPageStateFromPersistenceMedium
                // is put back. If both sides are ArrayLists, the old entries are appended to the
                // new list; otherwise the old value replaces the new one.
                if (IsCallback && viewState is Triplet)
                {
                    if (((Triplet)viewState).Third is ArrayList && this.third is ArrayList)
                    {
                        ((ArrayList)((Triplet)viewState).Third).AddRange((ArrayList)this.third);
                    }
                    else
                    {
                        ((Triplet)viewState).Third = this.third;
                    }
                }
                // Absolute expiry DateTime.MaxValue with zero sliding expiration gives no
                // time-based expiry, so the entry stays until the next load removes it or the
                // cache evicts it.
                this.Page.Cache.Add(__viewstateId, viewState, null, DateTime.MaxValue, TimeSpan.Zero, System.Web.Caching.CacheItemPriority.Normal, null);
                // Tells the client which id to post back as __VIEWSTATE_ID, which OnInit picks up
                // on the next request.
                ExecOnLoad("ob_post_setPageViewStateId(\"" + __viewstateId + "\")");
            }
            // Callbacks skip the base save, so no hidden view-state field is written into a
            // callback response.
            if (!IsCallback)
            {
                base.SavePageStateToPersistenceMedium(viewState);
            }
        }

        /// <summary>
        /// Third slot of the cached Triplet, held between load and save during a callback. It is
        /// nulled in the Triplet handed to the page, so the page loads without it, and
        /// SavePageStateToPersistenceMedium merges it back.
        /// </summary>
        private object third;

        protected override object LoadPageStateFromPersistenceMedium()
        {
            // The cache path is used for every callback, and for postbacks that posted an id.
            // Other requests read the normal hidden field through the base class.
            if (IsCallback || (IsPostBack && __viewstateId != null))
            {
                object viewState = null;
                // If the id is missing or lacks the prefix, a callback gets null view state
                // instead of falling back to the hidden field.
                if (__viewstateId != null && __viewstateId.StartsWith("__viewState_"))
                {
                    viewState = this.Page.Cache.Get(__viewstateId);
                    if (IsCallback && viewState is Triplet)
                    {
                        third = ((Triplet)viewState).Third;
                        ((Triplet)viewState).Third = null;
                    }
                    // The entry is removed once read and re-added under the same id by the save
                    // method. For example, id X is loaded, then removed, then saved again as X. A
                    // request that never reaches the save step leaves no entry behind.
                    this.Page.Cache.Remove(__viewstateId);
                }
                return viewState;
            }
            return base.LoadPageStateFromPersistenceMedium();
        }

        #endregion

        #region DeterminePostBackMode

        protected override NameValueCollection DeterminePostBackMode()
        {
            // Returning Request.Form, even when it is empty, makes ASP.NET treat every callback as
            // a postback, so IsPostBack is true and view state is loaded.
            if (IsCallback)
            { return this.Request.Form; }
            else
            { return base.DeterminePostBackMode(); }
        }

        #endregion

        #region OnInit

        protected override void OnInit(EventArgs e)
        {
            // Output-cache validation goes through Validate, which accepts cached responses only
            // for getScript requests.
            this.Response.Cache.AddValidationCallback(new HttpCacheValidateHandler(Validate), null);

            // The script, script-file and style-file lists start empty here. Whatever is
            // registered after this point is emitted by RegisterCustomScripts during Render.
            this.ClientManager.Scripts.Clear();
            this.ClientManager.ScriptFiles.Clear();
            this.ClientManager.StyleFiles.Clear();

            // pb1 is created before base.OnInit, so control Init handlers and the Load handler can
            // use it.
            pb1 = new Callback(this);

            // A getScript request receives only the client library text from pb1 with public
            // cacheability. Response.End stops the rest of the page lifecycle.
            if (this.Request.Params["getScript"] != null)
            {
                this.Response.ContentType = "text";
                this.Response.Cache.SetCacheability(HttpCacheability.Public);
                this.Response.Write(pb1.readScriptFromResource());
                this.Response.End();
            }
            else
            {
                // InitializeComponent attaches LoadCallbackData to Load, which is where event
                // dispatch happens.
                base.OnInit(e);
                this.InitializeComponent();

                // verify if this is a callback (new technology)
                if (this.IsCallback && pb1.Values["__VIEWSTATE_ID"] != null)
                {
                    // The id is removed from the callback values because LoadCallbackData requires
                    // every remaining value to match a method parameter by name. Leaving it in
                    // would make every method lookup fail.
                    __viewstateId = pb1.Values["__VIEWSTATE_ID"].ToString();
                    pb1.Values.Remove("__VIEWSTATE_ID");
                }
                else
                {
                    // On a plain postback the id comes from the form field and is trusted only if
                    // it carries the "__viewState_" prefix that SavePageStateToPersistenceMedium
                    // gives it.
                    if (this.IsPostBack && Page.Request.Form["__VIEWSTATE_ID"] != null && Page.Request.Form["__VIEWSTATE_ID"].StartsWith("__viewState_"))
                    {
                        __viewstateId = Page.Request.Form["__VIEWSTATE_ID"];
                    }
                }

                // The ViewStateTouchCache event loads the cached state (removing it) and saves it
                // again under the same id. It then finishes with WriteResponse(true), the same
                // call EndResponse uses on callbacks.
                if (this.pb1.Event == "ViewStateTouchCache")
                {
                    this.SavePageStateToPersistenceMedium(this.LoadPageStateFromPersistenceMedium());
                    this.pb1.WriteResponse(true);
                }
                else
                {
                    if (this.IsCallback)
                    {
                        // Restores the table the full page saved in Render. The Session key is the
                        // raw URL including its query string, so a callback posted to a different
                        // URL starts with an empty table.
                        this.registeredScripts = Session[Request.RawUrl] != null ? (Hashtable)Session[Request.RawUrl] : new Hashtable();
                    }

                    // The UpdatePanelOnPostback event is handled here, during Init and before Load
                    // runs LoadCallbackData.
                    this.OnInitUpdateOnPostback();
                }
            }
        }

        /// <summary>
        /// Output-cache validation callback: only requests carrying a getScript query value may be
        /// served from cache; all others are marked Invalid and regenerated.
        /// </summary>
        public void Validate(HttpContext context, object data, ref HttpValidationStatus status)
        {
            if (context.Request.QueryString["getScript"] != null)
            {
                status = HttpValidationStatus.Valid;
            }
            else
            {
                status = HttpValidationStatus.Invalid;
            }
        }

        #endregion

        #region InitializeComponent

        /// <summary>
        /// Initializes component and event handlers
        /// </summary>
        private void InitializeComponent()
        {
            this.Load += this.LoadCallbackData;
        }

        #endregion

        #region methods to interact with the client by calling ob_post functions

        /// <summary>
        /// Performs the callback
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The E.</param>
        private void LoadCallbackData(object sender, EventArgs e)
        {
            try
            {
                // Requests without an event name are ordinary page requests, so there is nothing
                // to dispatch.
                if (this.pb1.Event == null || this.pb1.Event.Length == 0)
                {
                    return;
                }
                string panelId = String.Empty;
                // panelId picks the suffix of the OBPostCookie header and cookie pair that is
                // compared. It comes from "panelId" for UpdatePanel events, or from CSRFCheck for
                // non-form callbacks; the CSRFCheck value is removed so it is not counted as a
                // parameter. Otherwise the suffix is empty and the names are just "OBPostCookie".
                if (this.pb1.Event == "UpdatePanel" && this.pb1.Values.Contains("panelId"))
                {
                    panelId = this.pb1.Values["panelId"].ToString();
                }
                else if (IsFormPost == false && this.pb1.Values["CSRFCheck"] != null)
                {
                    panelId = this.pb1.Values["CSRFCheck"].ToString();
                    this.pb1.Values.Remove("CSRFCheck");
                }

                // Runs only when AllowCSRFCheck is on. The header value must equal the cookie of
                // the same name; a missing header is compared as the text
                // "NoHeaderCookieAvailable". A mismatch is reported to the client as a
                // CSRFException.
                if (AllowCSRFCheck && !PostCookie(panelId).Equals(Request.Cookies["OBPostCookie" + panelId].Value))
                {
                    throw new CSRFException();
                }
                
                bool executed = false;
                bool allParametersFound = false;
                // UpdatePanelOnPostback was already run in OnInit. When it has values, it is
                // marked as done here so the name-matching below cannot raise an error for it.
                if (this.pb1.Event == "UpdatePanelOnPostback" && this.pb1.Values.Count > 0)
                {
                    executed = true;
                    allParametersFound = true;
                }
                // look for a method with the same name as the event field
                MethodInfo[] methods = this.GetType().GetMethods();
                // Every public method with the event's name, including each overload, is tried in
                // turn. The first one whose parameter names account for every posted value is
                // invoked.
                for (int i = 0; i < methods.Length; i++)
                {
                    if (methods[i].Name == this.pb1.Event)
                    {
                        executed = true;
                        ParameterInfo[] parameters = methods[i].GetParameters();
                        object[] parametersDef = new object[parameters.Length];
                        // An overload needs at least as many parameters as there are posted
                        // values. Parameters without a posted value stay null in parametersDef.
                        if (parameters.Length >= this.pb1.Values.Count)
                        {
                            int nrParam = 0;
                            for (int j = 0; j < parameters.Length; j++)
                            {
                                // Values match parameters by name, not by position. For example,
                                // Save(int id, string name, string note) with values {id:"5",
                                // name:"x"} gets 5, "x" and null; nrParam 2 equals Count 2, so it
                                // is invoked.
                                if (this.pb1.Values.Contains(parameters[j].Name))
                                {
                                    try
                                    {
                                        // A null value is allowed only for an object parameter. A
                                        // null value for any other type fails on GetType below and
                                        // surfaces as the InvalidCastException.
                                        if (this.pb1.Values[parameters[j].Name] == null && parameters[j].ParameterType == typeof(object))
                                        {
                                            parametersDef[j] = null;
                                        }
                                        else
                                        {
                                            // Conversion order: an interface parameter receives
                                            // the raw value, then the value's own TypeConverter is
                                            // used if it can convert to the target type, and
                                            // otherwise Convert.ChangeType is used.
                                            TypeConverter conv = TypeDescriptor.GetConverter(this.pb1.Values[parameters[j].Name].GetType());
                                            if (parameters[j].ParameterType.IsInterface)
                                            {
                                                parametersDef[j] = this.pb1.Values[parameters[j].Name];
                                            }
                                            else if (conv.CanConvertTo(parameters[j].ParameterType))
                                            {
                                                parametersDef[j] = conv.ConvertTo(this.pb1.Values[parameters[j].Name], parameters[j].ParameterType);
                                            }
                                            else
                                            {
                                                parametersDef[j] = Convert.ChangeType(this.pb1.Values[parameters[j].Name], parameters[j].ParameterType);
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // The text "\r\n" here is a literal backslash sequence,
                                        // not a line break. The message names the parameter and
                                        // the type it expected.
                                        throw new System.InvalidCastException(ex.Message + " \\r\\nParameter '" + parameters[j].Name + "' should be " + parameters[j].ParameterType.Name + ".");
                                    }
                                    nrParam++;
                                }
                            }
                            // Unless every posted value was consumed, this overload is abandoned
                            // and the loop moves on to the next method.
                            if (nrParam == this.pb1.Values.Count)
                            {
                                allParametersFound = true;
                                // A matched method means only what it asks for is updated, so
                                // IsUpdateAllPanels turns false unless the method calls
                                // UpdateAllPanels.
                                this._updateAllPanels = false;
                                // Whatever the method returns, other than null, is written back to
                                // the client. Void methods return null and write nothing.
                                object res = this.GetType().InvokeMember(this.pb1.Event, BindingFlags.InvokeMethod, null, this, parametersDef);
                                if (res != null)
                                {
                                    this.pb1.Write(res);
                                }
                                break;
                            }
                        }
                    }
                }
                //if none of the page methods was triggered, check the master page
                if (!executed)
                {
                    // The master page is searched only when no page method carries the event name.
                    // Its matching rules are the same as for the page.
                    if (this.Master != null)
                    {
                        methods = this.Master.GetType().GetMethods();
                        for (int i = 0; i < methods.Length; i++)
                        {
                            if (methods[i].Name == this.pb1.Event)
                            {
                                executed = true;
                                ParameterInfo[] parameters = methods[i].GetParameters();
                                object[] parametersDef = new object[parameters.Length];
                                if (parameters.Length >= this.pb1.Values.Count)
                                {
                                    int nrParam = 0;
                                    for (int j = 0; j < parameters.Length; j++)
                                    {
                                        if (this.pb1.Values.Contains(parameters[j].Name))
                                        {
                                            try
                                            {
                                                if (this.pb1.Values[parameters[j].Name] == null && parameters[j].ParameterType == typeof(object))
                                                {
                                                    parametersDef[j] = null;
                                                }
                                                else
                                                {
                                                    TypeConverter conv = TypeDescriptor.GetConverter(this.pb1.Values[parameters[j].Name].GetType());
                                                    if (parameters[j].ParameterType.IsInterface)
                                                    {
                                                        parametersDef[j] = this.pb1.Values[parameters[j].Name];
                                                    }
                                                    else if (conv.CanConvertTo(parameters[j].ParameterType))
                                                    {
                                                        parametersDef[j] = conv.ConvertTo(this.pb1.Values[parameters[j].Name], parameters[j].ParameterType);
                                                    }
                                                    else
                                                    {
                                                        parametersDef[j] = Convert.ChangeType(this.pb1.Values[parameters[j].Name], parameters[j].ParameterType);
                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                throw new System.InvalidCastException(ex.Message + " \\r\\nParameter '" + parameters[j].Name + "' should be " + parameters[j].ParameterType.Name + ".");
                                            }
                                            nrParam++;
                                        }
                                    }
                                    if (nrParam == this.pb1.Values.Count)
                                    {
                                        allParametersFound = true;
                                        this._updateAllPanels = false;
                                        object res = this.Master.GetType().InvokeMember(this.pb1.Event, BindingFlags.InvokeMethod, null, this.Master, parametersDef);
                                        if (res != null)
                                        {
                                            this.pb1.Write(res);
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // No method of that name was found on the page or the master, so the client is
                    // told the server method is not implemented.
                    if (!executed)
                    {
                        throw new NotImplementedException("Could not find a method named '" + this.pb1.Event + "'.");
                    }
                }
                // A method with the right name exists, but no overload's parameter names covered
                // all the posted values.
                if (!allParametersFound)
                {
                    throw new NotImplementedException("Could not find a method named '" + this.pb1.Event + "' with the specified parameters.");
                }
            }
            catch (NotImplementedException ex)
            {
                // Errors are sent back to the client through pb1 as an exception type name plus a
                // message, not thrown to ASP.NET.
                this.ThrowException("ServerMethodNotImplemented", ex.Message);
            }
            catch (TargetInvocationException ex)
            {
                // Reflection wraps errors from the invoked method, so the inner exception is
                // reported. ThreadAbortException, raised by Response.End or Redirect inside the
                // method, is passed over silently.
                if (ex.InnerException.GetType().Name != "ThreadAbortException")
                {
                    this.ThrowException(ex.InnerException.GetType().Name, ex.InnerException.Message);
                }
            }
            catch (CSRFException)
            {
                this.ThrowException("CSRFException", "Invalid Callback! CSRF Attack!");
            }
            catch (Exception ex)
            {
                this.ThrowException(ex);
            }
        }

        /// <summary>
        /// Ends the response.
        /// </summary>
        public void EndResponse()
        {
            // A normal request ends the HTTP response. A callback instead finishes pb1's response
            // output.
            if (!IsCallback)
                this.Response.End();
            else
                this.pb1.WriteResponse(true);
        }

        /// <summary>
        /// Redirect a page
        /// </summary>
        /// <param name="url">url to redirect to</param>
        public void Redirect(string url)
        {
            this.Redirect(url, false);
        }

        /// <summary>
        /// Redirect a page
        /// </summary>
        /// <param name="url">url to redirect to</param>
        /// <param name="endResponse">execute an EndResponse</param>
        public void Redirect(string url, bool endResponse)
        {
            // Outside a callback this is a normal HTTP redirect. During one, queued script
            // responses are dropped and the client is told to navigate to the URL.
            if (!IsCallback)
            {
                this.Response.Redirect(url, endResponse);
            }
            else
            {
                // The cleared queue is refilled with two fresh responses before the URL is
                // written. The before-load script then reads response.content and sets allowReturn
                // to false.
                this.pb1.ClearScriptResponses();
                this.pb1.GetNewScriptResponse(false);
                this.pb1.GetNewScriptResponse(false);
                this.pb1.Write(url);
                this.pb1.WriteScriptOnBeforeLoad("document.location.href=response.content;response.allowReturn=false;");
                if (endResponse)
                {
                    this.pb1.WriteResponse(true);
                }
            }
        }

        /// <summary>
        /// Register custom scripts to client
        /// </summary>
        private void RegisterCustomScripts()
        {
            // Builds one client function whose body joins each registered script with ";". For
            // example, scripts "a()" and "b()" give "window.ob_ScriptToRegister =
            // function(){a();b();}". It is emitted even when no scripts are registered, as an
            // empty function.
            string script = "window.ob_ScriptToRegister = function(){";
            foreach (string csr in this.ClientManager.Scripts.Values)
            {
                script += csr + ";";
            }
            script += "}";
            this.ExecOnLoad(script);
            if (this.ClientManager.ScriptFiles.Values.Count > 0)
            {
                // Each script file and style file is queued as a separate client registration
                // call, carrying its key and path.
                foreach (string scriptKey in this.ClientManager.ScriptFiles.Keys)
                {
                    this.ExecOnLoad("ob_post.register_script('" + scriptKey + "', '" + this.ClientManager.ScriptFiles[scriptKey].ToString() + "');");
                }
            }
            if (this.ClientManager.StyleFiles.Values.Count > 0)
            {
                foreach (string styleKey in this.ClientManager.StyleFiles.Keys)
                {
                    this.ExecOnLoad("ob_post.register_style('" + styleKey + "', '" + this.ClientManager.StyleFiles[styleKey].ToString() + "');");
                }
            }
        }

        #endregion

        #region RegisterForEventValidation

        /// <summary>
        /// Walks the control tree depth first. For every child it registers the child's UniqueID,
        /// ID and ClientID, and again those of its parent, for event validation. A control with no
        /// children is registered only through its parent.
        /// </summary>
        private void RegisterForEventValidation(Control ctrl)
        {
            foreach (Control subCtrl in ctrl.Controls)
            {
                RegisterForEventValidation(subCtrl);
               
                this.Page.ClientScript.RegisterForEventValidation(subCtrl.UniqueID);
                this.Page.ClientScript.RegisterForEventValidation(subCtrl.ID);
                this.Page.ClientScript.RegisterForEventValidation(subCtrl.ClientID);

                this.Page.ClientScript.RegisterForEventValidation(ctrl.UniqueID);
                this.Page.ClientScript.RegisterForEventValidation(ctrl.ID);
                this.Page.ClientScript.RegisterForEventValidation(ctrl.ClientID);
            }
        }

        #endregion

        #region Render

        protected override void Render(HtmlTextWriter writer)
        {
            // ClientScript.RegisterForEventValidation may only be called during Render, which is
            // why this runs at the start of Render.
            RegisterForEventValidation(this);

            if (!IsCallback)
            {
                // For full pages, pb1's client script is rendered to a string first, so it can be
                // placed in the head before the page body is written.
                StringWriter output = new StringWriter();
                HtmlTextWriter htmlWriter = new HtmlTextWriter(output);
                string scriptContent = "";
                if (!IsCallback)
                {
                    this.pb1.RenderControl(htmlWriter);
                    htmlWriter.Flush();
                    scriptContent = output.ToString();
                    output = new StringWriter();
                    htmlWriter = new HtmlTextWriter(output);
                }

                // Without a ScriptPlaceHolder, the script goes into an AJAXPageScript element
                // added to Page.Header. Header is null unless the head tag has runat="server", and
                // that case gets the explicit error below.
                if (this.ScriptPlaceHolder == null)
                {
                    if (scriptContent != "")
                    {
                        HtmlGenericControl placeHolder = new HtmlGenericControl("AJAXPageScript");
                        placeHolder.InnerHtml = scriptContent;
                        try
                        {
                            this.Page.Header.Controls.Add(placeHolder);
                        }
                        catch (NullReferenceException)
                        {
                            // add runat=server
                            throw new Exception("Add the runat=\"server\" attribute to your head section: <head runat=\"server\">");
                        }
                    }
                }
                else
                {
                    this.ScriptPlaceHolder.Text = scriptContent;
                }

                // The order matters. The page renders first, then custom scripts are queued, and
                // only then pb1's onload script is written, so the queued ExecOnLoad calls are
                // included. Last, the registered-key table is saved for later callbacks to this
                // URL.
                base.Render(writer);
                if (!IsCallback)
                {
                    RegisterCustomScripts();
                    this.pb1.RenderOnLoadScript(writer);
                    Session[Request.RawUrl] = this.registeredScripts;
                }
            }
            else
            {
                // For callbacks, the page renders normally, custom scripts are queued, and pb1's
                // callback output is rendered after the page output.
                base.Render(writer);
                RegisterCustomScripts();
                if (IsCallback)
                {
                    this.pb1.RenderControl(writer);
                }
            }
        }

        #endregion

        #region parseForElements

        /// <summary>
        /// This method parses a given string and returns a fragment without the
        /// script tags and also an arraylist containing the SRC's and contents of
        /// each script tag.
        /// </summary>
        /// <param name="content">AJAXContent containg the tags needed to be parsed.</param>
        /// <param name="replace">if true, the tags are removed from the content.</param>
        /// <param name="addPlaceHolders">if true, the removed tags are replaced with a span with the ID = "obpb_{type}".</param>
        /// <returns scriptsList>An object array containing AJAXContent without the tags, and a list containing the src's and contents of each tag.</returns>
        public object[] parseForElements(string content, bool replace, bool addPlaceHolders)
        {
            // Each entry is {kind, string[] values}: "t" holds [language, src, content], "s" holds
            // [type, media, title, content], and "l" holds [type, rel, title, href, display].
            ArrayList scriptsList = new ArrayList();
            // The first alternative matches a script or style element up to the first closing tag
            // with the same name; \2 refers back to the tag name. The second alternative matches a
            // lone link tag. Singleline lets content span lines, and the lazy .*? stops at the
            // first closing tag.
            Regex regExLink = new Regex("((?<head><(?<type>((script)|(style)))[^>]*?>)(?<content>.*?)</\\2>)|(?<head><(?<type>link)[^>]*?>)", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            MatchCollection matches = regExLink.Matches(content);
            foreach (Match m in matches)
            {
                // The type is lowercased so that <SCRIPT> and <Script> land in the same case.
                switch (m.Groups["type"].Value.ToLower().Trim())
                {
                    case "script":
                        {
                            string scriptContent = m.Groups["content"].Value;
                            // Attribute values may be quoted or unquoted, and a missing attribute
                            // gives an empty string. For example, head <script src="a.js"
                            // language="javascript"> yields src "a.js" and language "javascript".
                            string scriptSrc = new Regex("src\\s*?=\\s*?((\"|')?)(?<value>[^\\1>]+?)(\\1)(\\s|>)", RegexOptions.Singleline | RegexOptions.IgnoreCase).Match(m.Groups["head"].Value).Groups["value"].Value;
                            string scriptLang = new Regex("language\\s*?=\\s*?((\"|')?)(?<value>[^\\1>]+?)(\\1)(\\s|>)", RegexOptions.Singleline | RegexOptions.IgnoreCase).Match(m.Groups["head"].Value).Groups["value"].Value;
                            scriptsList.Add(new object[] { "t", new string[] {scriptLang, scriptSrc, scriptContent } });
                        }
                        break;
                    case "style":
                        string styleContent = m.Groups["content"].Value;
                        string styleType = new Regex("type\\s*?=\\s*?((\"|')?)(?<value>[^\\1>]+?)(\\1)(\\s|>)", RegexOptions.Singleline | RegexOptions.IgnoreCase).Match(m.Groups["head"].Value).Groups["value"].Value;
                        string styleMedia = new Regex("media\\s*?=\\s*?((\"|')?)(?<value>[^\\1>]+?)(\\1)(\\s|>)", RegexOptions.Singleline | RegexOptions.IgnoreCase).Match(m.Groups["head"].Value).Groups["value"].Value;
                        string styleTitle = new Regex("title\\s*?=\\s*?((\"|')?)(?<value>[^\\1>]+?)(\\1)(\\s|>)", RegexOptions.Singleline | RegexOptions.IgnoreCase).Match(m.Groups["head"].Value).Groups["value"].Value;
                        scriptsList.Add(new object[] { "s", new string[] { styleType, styleMedia, styleTitle, styleContent } });
                        break;
                    case "link":
                        string linkType = new Regex("type\\s*?=\\s*?((\"|')?)(?<value>[^\\1>]+?)(\\1)(\\s|>)", RegexOptions.Singleline | RegexOptions.IgnoreCase).Match(m.Groups["head"].Value).Groups["value"].Value;
                        string linkRel = new Regex("rel\\s*?=\\s*?((\"|')?)(?<value>[^\\1>]+?)(\\1)(\\s|>)", RegexOptions.Singleline | RegexOptions.IgnoreCase).Match(m.Groups["head"].Value).Groups["value"].Value;
                        string linkTitle = new Regex("title\\s*?=\\s*?((\"|')?)(?<value>[^\\1>]+?)(\\1)(\\s|>)", RegexOptions.Singleline | RegexOptions.IgnoreCase).Match(m.Groups["head"].Value).Groups["value"].Value;
                        string linkHRef = new Regex("href\\s*?=\\s*?((\"|')?)(?<value>[^\\1>]+?)(\\1)(\\s|>)", RegexOptions.Singleline | RegexOptions.IgnoreCase).Match(m.Groups["head"].Value).Groups["value"].Value;
                        string linkDisplay = new Regex("display\\s*?=\\s*?((\"|')?)(?<value>[^\\1>]+?)(\\1)(\\s|>)", RegexOptions.Singleline | RegexOptions.IgnoreCase).Match(m.Groups["head"].Value).Groups["value"].Value;
                        scriptsList.Add(new object[] { "l", new string[] { linkType, linkRel, linkTitle, linkHRef, linkDisplay } });
                        break;
                }
            }
            if (replace)
            {
                // With replace on, every matched tag is removed. With placeholders on, it becomes
                // an empty span whose id is "obpb_" plus the tag name as written, such as
                // obpb_script.
                content = regExLink.Replace(content, addPlaceHolders ? "<span id=\"obpb_${type}\"></span>" : "");
            }
            return new object[] { content, scriptsList };
        }

        #endregion

        #region ExecBeforeLoad

        /// <summary>
        /// Execute some JavaScript code before updating the container
        /// </summary>
        /// <param name="script">codu to execute</param>
        public void ExecBeforeLoad(string script)
        {
            // Queued through pb1 to run on the client before the container is updated.
            this.pb1.WriteScriptOnBeforeLoad(script);
        }

        #endregion

        #region ExecOnLoad

        /// <summary>
        /// Execute some JavaScript code after updating the container
        /// </summary>
        /// <param name="script">codu to execute</param>
        public void ExecOnLoad(string script)
        {
            this.pb1.WriteScriptOnLoad(script, true);
        }

        #endregion

        #region GetNewScriptResponse

        /// <summary>
        /// Pass parameters to the client and execute script in the correct order. 
        /// </summary>
        /// <param name="keepLast"></param>
        /// <returns>script response object</returns>
        public ScriptResponse GetNewScriptResponse(bool keepLast)
        {
            // A thin wrapper that lets page code queue ordered responses directly on pb1.
            return this.pb1.GetNewScriptResponse(keepLast);
        }

        #endregion

        #region ThrowException

        private void ThrowException(string ExceptionType, string ExceptionMessage)
        {
            // Only double quotes are escaped, so the message can sit inside a double-quoted client
            // string. Other characters pass through unchanged.
            pb1.ThrowException(ExceptionType, ExceptionMessage.Replace("\"", "\\\""));
        }

        private void ThrowException(Exception ex)
        {
            pb1.ThrowException(ex.GetType().Name, ex.Message.Replace("\"", "\\\""));
        }

        #endregion

        #region private Members

        private System.Web.UI.WebControls.Literal _scriptPlaceHolder;
        private ClientManager _ClientManager;

        #endregion

        #region public Props

        /// <summary>
        /// Gets or sets the optional script placeholder.
        /// </summary>
        /// <value>The script placeholder.</value>
        public System.Web.UI.WebControls.Literal ScriptPlaceHolder
        {
            get { return this._scriptPlaceHolder; }
            set { this._scriptPlaceHolder = value; }
        }

        /// <summary>
        /// Gets or sets the request timeout milliseconds.
        /// </summary>
        /// <value>The request timeout milliseconds.</value>
        public int RequestTimeoutMilliseconds
        {
            // Defaults to 120000 ms (two minutes) when unset. Like the other settings here it
            // lives in ViewState, so a value set once survives postbacks.
            get { return this.ViewState["RequestTimeoutMilliseconds"] == null ? 120000 : (int)this.ViewState["RequestTimeoutMilliseconds"]; }
            set { this.ViewState["RequestTimeoutMilliseconds"] = value; }
        }

        /// <summary>
        /// returns true if it is an AJAX callback
        /// </summary>
        public bool IsCallback
        {
            get
            {
                // The OBPostReq header must be exactly "true"; any other value, or no header,
                // means a normal request.
                return this.Request.Headers["OBPostReq"] != null && this.Request.Headers["OBPostReq"] == "true";
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [allow CSRF check].
        /// </summary>
        /// <value><c>true</c> if [allow CSRF check]; otherwise, <c>false</c>.</value>
        public bool AllowCSRFCheck
        {
            // Off by default, which skips the cookie/header comparison in LoadCallbackData.
            get { return this.ViewState["AllowCSRFCheck"] == null ? false : (bool)this.ViewState["AllowCSRFCheck"]; }
            set { this.ViewState["AllowCSRFCheck"] = value; }
        }

        /// <summary>
        /// returns whether all panels from the page should be updated
        /// used when no method found at server and implementing a postback
        /// </summary>
        public bool IsUpdateAllPanels
        {
            get { return this._updateAllPanels; }
        }

        /// <summary>
        /// returns true if it is a synchronous AJAX callback
        /// </summary>
        public bool IsSyncCallback
        {
            get
            {
                return this.Request.Headers["OBPostSync"] != null && this.Request.Headers["OBPostSync"] == "true";
            }
        }

        /// <summary>
        /// returns true if it is a form callback
        /// </summary>
        public bool IsFormPost
        {
            get
            {
                return this.Request.Headers["OBPostFormReq"] != null && this.Request.Headers["OBPostFormReq"] == "true";
            }
        }

        /// <summary>
        /// returns the value of the post cookie header
        /// </summary>
        public string PostCookie(string nameAddOn)
        {
            // A missing header is returned as the fixed text "NoHeaderCookieAvailable", so callers
            // never receive null.
            return (this.Request.Headers["OBPostCookie" + nameAddOn] == null) ? "NoHeaderCookieAvailable" : this.Request.Headers["OBPostCookie" + nameAddOn];
        }

        /// <summary>
        /// used only for Post Form postErrors
        /// </summary>
        public string PostFormCallbackPanelId
        {
            get
            {
                // Request's combined lookup is used, so the id may come from the query string, the
                // form, cookies or server variables.
                return this.Page.Request["ob_post_callbackPanelId"] == null ? null : this.Page.Request["ob_post_callbackPanelId"].ToString();
            }
        }

        /// <summary>
        /// returns true if the session expired
        /// </summary>
        public bool SessionIsExpired
        {
            get
            {
                // A session counts as expired only when it is new and the browser still sent a
                // Cookie header containing the session cookie name, meaning it held a session
                // before. The name is matched as a substring.
                bool expired = false;
                if (this.Context.Session != null && Session.IsNewSession)
                {
                    string szCookieHeader = this.Request.Headers["Cookie"];
                    expired = (szCookieHeader != null && szCookieHeader.IndexOf(SessionCookieName) >= 0) ? true : false;
                }
                return expired;
            }
        }

        /// <summary>
        /// Gets or sets the name of the session cookie.
        /// </summary>
        /// <value>The name of the session cookie.</value>
        public string SessionCookieName
        {
            // Defaults to ASP.NET's standard session cookie name, which is what SessionIsExpired
            // searches the Cookie header for.
            get { return this.ViewState["SessionCookieName"] == null ? "ASP.NET_SessionId" : (string)this.ViewState["SessionCookieName"]; }
            set { this.ViewState["SessionCookieName"] = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [enable callback view state].
        /// </summary>
        /// <value>
        /// <c>true</c> if [enable callback view state]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableCallbackViewState
        {
            // Off by default. When on, the first GET generates a view-state cache id in
            // SavePageStateToPersistenceMedium.
            get { return this.ViewState["EnableCallbackViewState"] == null ? false : (bool)this.ViewState["EnableCallbackViewState"]; }
            set { this.ViewState["EnableCallbackViewState"] = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [enable session keep alive].
        /// </summary>
        /// <value>
        /// <c>true</c> if [enable session keep alive]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableSessionKeepAlive
        {
            // Off by default; the value is only stored and read through this property.
            get { return this.ViewState["EnableSessionKeepAlive"] == null ? false : (bool)this.ViewState["EnableSessionKeepAlive"]; }
            set { this.ViewState["EnableSessionKeepAlive"] = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [throw exceptions on client].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [throw exceptions on client]; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(false)]
        [Description("Specifies whether exceptions should be thrown at client side if there are errors.")]
        public bool ThrowExceptionsAtClient
        {
            // Off by default; the value is only stored and read through this property.
            get { return this.ViewState["ThrowExceptionsAtClient"] == null ? false : (bool)(this.ViewState["ThrowExceptionsAtClient"]); }
            set { this.ViewState["ThrowExceptionsAtClient"] = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [show errors on client].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show errors on client]; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(true)]
        [Description("Specifies whether alerts should be shown at client side if there are errors.")]
        public bool ShowErrorsAtClient
        {
            // On by default, unlike the other flags, because the getter treats a missing entry as
            // true.
            get { return this.ViewState["ShowErrorsAtClient"] == null ? true : (bool)(this.ViewState["ShowErrorsAtClient"]); }
            set { this.ViewState["ShowErrorsAtClient"] = value; }
        }

        /// <summary>
        /// Gets or sets the name of the server file.
        /// </summary>
        /// <value>The name of the server file.</value>
        [Description("The default page to send data to if none specified as argument to ob_post.post method.")]
        public string ServerFileName
        {
            get
            {
                // An explicit value wins. Otherwise the raw URL is kept from the file name onward,
                // including the query string. For example, Path "/app/Players.aspx" with RawUrl
                // "/app/Players.aspx?id=3" gives "Players.aspx?id=3".
                string szServerFileName = (string)this.ViewState["ServerFileName"];
                if (szServerFileName == null)
                {
                    try
                    {
                        return Request.RawUrl.Substring(Request.RawUrl.IndexOf(Request.Path.Substring(Request.Path.LastIndexOf("/") + 1)));
                    }
                    catch
                    {
                        // Used when the file name does not occur in the raw URL: IndexOf returns
                        // -1, Substring throws, and the page type name plus ".aspx" is returned
                        // instead.
                        return this.GetType().Name + ".aspx";
                    }
                }
                else
                {
                    return szServerFileName;
                }
            }
            set { this.ViewState["ServerFileName"] = value; }
        }
        internal string ServerFileNameNoParams
        {
            get
            {
                try
                {
                    // The last path segment without a query string, such as "Players.aspx" for
                    // "/app/Players.aspx".
                    return Request.Path.Substring(Request.Path.LastIndexOf("/") + 1);
                }
                catch
                {
                    return this.GetType().Name + ".aspx";
                }
            }
        }

        /// <summary>
        /// returns the control's version
        /// </summary>
        [Browsable(false)]
        public string ComponentVersion
        {
            get
            {
                return "1." + Constants.version_year + "." + Constants.version_month + "." + Constants.version_number;
            }
        }

        #endregion

        #region IsInServerForm

        public bool ContainsServerForm
        {
            get
            {
                // Only the page's direct child controls are checked, so a form nested deeper in
                // the tree is not found.
                bool frm = false;
                foreach (Control ctrl in this.Controls)
                {
                    if (ctrl is System.Web.UI.HtmlControls.HtmlForm)
                    {
                        frm = true;
                        break;
                    }
                }
                return frm;
            }
        }

        #endregion

        #region UpdatePanel

        public void UpdatePanel(string panelId)
        {
            // Looks up the panel by ID or ClientID. An unknown id does nothing and raises no
            // error.
            CallbackPanel cp = FindPanel(panelId, this);
            if (cp != null)
            {
                cp.Update();
            }
        }

        public void UpdatePanel(string panelId, string containerId)
        {
            CallbackPanel cp = FindPanel(panelId, this);
            if (cp != null)
            {
                cp.UpdateIn(containerId);
            }
        }

        public void UpdateAllPanels()
        {
            // Sets the flag back to true before asking every panel in the tree to update.
            this._updateAllPanels = true;
            this.UpdatePanelsInContainer(this);
        }

        private void UpdatePanelsInContainer(Control container)
        {
            // Recurses into every control, so CallbackPanels nested inside other panels are
            // updated too.
            foreach (Control ctrl in container.Controls)
            {
                if (ctrl is CallbackPanel)
                {
                    ((CallbackPanel)ctrl).Update();
                }
                UpdatePanelsInContainer(ctrl);
            }
        }

        /// <summary>
        /// Depth-first search that returns the first panel in control order whose ID or ClientID
        /// equals panelId, or null if none does.
        /// </summary>
        private CallbackPanel FindPanel(string panelId, Control container)
        {
            CallbackPanel pan = null;
            foreach (Control ctrl in container.Controls)
            {
                if (ctrl is CallbackPanel)
                {
                    if (ctrl.ID == panelId || ctrl.ClientID == panelId)
                    {
                        return ((CallbackPanel)ctrl);
                    }
                }
                pan = FindPanel(panelId, ctrl);
                if (pan != null)
                {
                    return pan;
                }
            }
            return null;
        }

        #endregion

        #region ShowAlert

        /// <summary>
        /// Shows an alert
        /// </summary>
        /// <param name="text">Text to show in alert</param>
        public void ShowAlert(string text)
        {
            // Only double quotes are escaped before the text is placed in the alert string.
            pb1.WriteScriptOnBeforeLoad("alert(\"" + text.Replace("\"", "\\\"") + "\")");
        }

        #endregion

        #region SetValue

        /// <summary>
        /// Sets the value of a specified control.
        /// </summary>
        /// <param name="controlId">Control ID</param>
        /// <param name="value">Value to set</param>
        public void SetValue(string controlId, string value)
        {
            // Quotes are removed from the control id but escaped in the value, so both fit inside
            // double-quoted client strings.
            this.pb1.WriteScriptOnBeforeLoad("ob_post_setValue(\"" + controlId.Replace("\"", "") + "\", \"" + value.Replace("\"", "\\\"") + "\")");
        }

        #endregion

        #region OpenWindow

        /// <summary>
        /// Opens a new window
        /// </summary>
        /// <param name="url">Url to open</param>
        public void OpenWindow(string url)
        {
            this.OpenWindow(url, null, null, null);
        }

        /// <summary>
        /// Opens a new window
        /// </summary>
        /// <param name="url">Url to open</param>
        /// <param name="name">Name of the new window</param>
        public void OpenWindow(object url, object name)
        {
            this.OpenWindow(url, name, null, null);
        }

        /// <summary>
        /// Opens a new window
        /// </summary>
        /// <param name="url">Url to open</param>
        /// <param name="name">Name of the new window</param>
        /// <param name="extraOptions">Extra options</param>
        public void OpenWindow(object url, object name, object extraOptions)
        {
            this.OpenWindow(url, name, extraOptions, null);
        }

        /// <summary>
        /// Opens a new window
        /// </summary>
        /// <param name="url">Url to open</param>
        /// <param name="name">Name of the new window</param>
        /// <param name="extraOptions">Extra options</param>
        /// <param name="replaceHistory">should the window location history be replaced with the new one</param>
        public void OpenWindow(object url, object name, object extraOptions, object replaceHistory)
        {
            // Builds the window.open argument list with quotes stripped; a null or empty name or
            // options becomes "". replaceHistory is appended only when it is a bool. For example,
            // ("a.aspx", "w", null, true) gives "a.aspx", "w", "", true.
            string script = "\"" + (url != null ? url.ToString().Replace("\"", "") : "") + "\", ";
            script += "\"" + (name != null && name.ToString().Length > 0 ? name.ToString().Replace("\"", "") : "") + "\", ";
            script += "\"" + (extraOptions != null && extraOptions.ToString().Length > 0 ? extraOptions.ToString().Replace("\"", "") : "") + "\"";
            script += (replaceHistory != null && replaceHistory is bool) ? (", " + replaceHistory.ToString().ToLower()) : "";
            // If the browser returns no window, the user is alerted about a pop-up blocker.
            // Otherwise the window is focused, ignoring any error from focus.
            this.pb1.WriteScriptOnBeforeLoad(
                 "var win=window.open(" + script + ");" +
                 "if(win!=null){" +
                     "try{" +
                         "win.focus();" +
                     "}catch(e){}" +
                 "}" +
                 "else alert(\"The window could not be opened. If you have any pop-up blocker active, try deactivating it.\");"
            );
        }

        #endregion

        #region ShowConfirmationDialog

        public void ShowConfirmationDialog(string text, string methodToCall)
        {
            // An empty table means only the confirm result is posted back.
            this.ShowConfirmationDialog(text, methodToCall, new System.Collections.Hashtable());
        }

        public void ShowConfirmationDialog(string text, string methodToCall, Hashtable extraParameters)
        {
            // The extra parameters travel as response content. The client posts the confirm result
            // as "response" plus every key of that content to methodToCall, then stops normal
            // handling through allowReturn=false.
            this.pb1.Write(extraParameters);
            pb1.WriteScriptOnBeforeLoad("ob_post.AddParam(\"response\", window.confirm(\"" + text + "\"));for(key in response.content){ob_post.AddParam(key, response.content[key])};ob_post.post(null, \"" + methodToCall.Replace("\"", "") + "\", response.funcToExec);response.allowReturn=false;");
            // The response ends straight after queuing, so code after this call in the same server
            // method does not run.
            EndResponse();
        }

        #endregion

        #region CreateTimer

        /// <summary>
        /// Creates a timer that will execute a specified client function after each specified time interval.
        /// </summary>
        /// <param name="id">Timer id</param>
        /// <param name="functionToCall">Client function to execute by the timer</param>
        /// <param name="interval">Time interval in miliseconds</param>
        public void CreateTimer(string id, string functionToCall, int interval)
        {
            // On a full page the timer starts after load; during a callback it is queued before
            // the container update. For example, ("t1", "tick", 5000) gives
            // ob_post_createTimer("t1","tick", 5000).
            string script = "ob_post_createTimer(\"" + id.Replace("\"", "\\\"") + "\",\"" + functionToCall.Replace("\"", "\\\"") + "\", " + interval + ")";
            if (!IsCallback)
            {
                this.ExecOnLoad(script);
            }
            else
            {
                this.ExecBeforeLoad(script);
            }
        }

        /// <summary>
        /// Creates a timer that will execute a specified client function after each specified time interval.
        /// </summary>
        /// <param name="id">Timer id</param>
        /// <param name="serverFunctionToCall">Server function to execute by the timer</param>
        /// <param name="clientFunctionToCall">Client function to execute after server function</param>
        /// <param name="interval">Time interval in miliseconds</param>
        public void CreateTimer(string id, string serverFunctionToCall, string clientFunctionToCall, int interval)
        {
            // A null client function becomes an empty function. The server method name is wrapped
            // in an ob_post.post call so that each tick posts to that method.
            if (clientFunctionToCall == null) clientFunctionToCall = "function(){}";
            string script = "ob_post_createTimer(\"" + id.Replace("\"", "\\\"") + "\",\"ob_post.post(null, '" + serverFunctionToCall.Replace("\"", "\\\"").Replace("'", "\\'") + "'," + clientFunctionToCall.Replace("\"", "\\\"") + ")\", " + interval + ")";
            if (!IsCallback)
            {
                this.ExecOnLoad(script);
            }
            else
            {
                this.ExecBeforeLoad(script);
            }
        }

        /// <summary>
        /// Cancel a running timer
        /// </summary>
        /// <param name="id">Timer id</param>
        public void CancelTimer(string id)
        {
            // Uses the same full-page versus callback queueing as CreateTimer, so a cancel issued
            // during a callback runs before the container update.
            string script = "ob_post_cancelTimer(\"" + id.Replace("\"", "\\\"") + "\")";
            if (!IsCallback)
            {
                this.ExecOnLoad(script);
            }
            else
            {
                this.ExecBeforeLoad(script);
            }
        }

        #endregion

        #region UpdatePanelOnPostback

        /// <summary>
        /// Public so that reflection in OnInitUpdateOnPostback and LoadCallbackData can find it by
        /// the event name.
        /// </summary>
        public void UpdatePanelOnPostback(string callbackPanelId)
        {
            this.UpdatePanel(callbackPanelId);
        }

        private void OnInitUpdateOnPostback()
        {
            if (this.pb1.Event == "UpdatePanelOnPostback")
            {
                // Invoked during Init, before Load. The panel id comes from the
                // ob_post_callbackPanelId request value, which may be null.
                object res = this.GetType().InvokeMember(this.pb1.Event, BindingFlags.InvokeMethod, null, this, new object[] { this.PostFormCallbackPanelId });
                if (res != null)
                {
                    this.pb1.Write(res);
                }
            }
        }

        #endregion

        #region Client Scripts

        /// <summary>
        /// Gets the client scripts.
        /// </summary>
        /// <value>The client scripts.</value>
        internal ClientManager ClientManager
        {
            get
            {
                // Created lazily on first use. OnInit's Clear calls are what first create it for
                // each page instance.
                if (this._ClientManager == null)
                {
                    this._ClientManager = new ClientManager();
                }
                return this._ClientManager;
            }
        }

        public void RegisterScript(string ScriptKey, string Script)
        {
            // Stored until Render, which emits it into ob_ScriptToRegister. Anything registered
            // before this page's OnInit is cleared there.
            this.ClientManager.RegisterScript(ScriptKey, Script);
        }

        public void RegisterScriptFile(string ScriptFileKey, string ScriptFilePath)
        {
            this.ClientManager.RegisterScriptFile(ScriptFileKey, ScriptFilePath);
        }

        public void RegisterStyleFile(string StyleFileKey, string StyleFilePath)
        {
            this.ClientManager.RegisterStyleFile(StyleFileKey, StyleFilePath);
        }

        #endregion
    }

    #endregion
}
