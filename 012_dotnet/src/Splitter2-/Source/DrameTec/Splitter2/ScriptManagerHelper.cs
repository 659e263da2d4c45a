using System;
using System.Reflection;

using System.Web;
using System.Web.UI;

namespace DrameTec.Splitter2
{
    /// <summary>
    /// Provides unified way for calling RegisterClientScriptBlock, RegisterStartupScript and RegisterClientScriptInclude.
    /// Checks if the page has ScriptManager instance and script is running under UpdatePanel.
    /// </summary>
    internal class ScriptManagerHelper
    {
        private bool haveSM;
        private Type smType;
        private object AjaxSM;
        private bool isAjax;
        private bool isOboutAJAXCallback;

        /// <summary>
        /// Initializes new instance of the ScriptManagerHelper class.
        /// </summary>
        /// <param name="control">The parent control.</param>
	    public ScriptManagerHelper(Control control)
        {
            if (control.Page != null)
            {
                this.haveSM = true;
                foreach (System.Collections.DictionaryEntry entry in control.Page.Items)
                {
                    if (entry.Key.ToString().IndexOf("Microsoft.Web.UI.ScriptManager") >= 0 ||
                        entry.Key.ToString().IndexOf("System.Web.UI.ScriptManager") >= 0)
                    {
                        this.isAjax = true;
                        this.AjaxSM = entry.Value;
                        this.smType = this.AjaxSM.GetType();
                        // AjaxControlToolkit.ToolkitScriptManager renders the js file in base class info
                        if (this.smType.FullName == "AjaxControlToolkit.ToolkitScriptManager")
                        {
                            this.smType = this.smType.BaseType;
                        }
                        break;
                    }
                }

                Type alriLiaType = this.GetOboutAJAXType(control.Page.GetType());
                if (alriLiaType != null)
                {
                    this.isOboutAJAXCallback = bool.Parse(alriLiaType.GetProperty("IsCallback").GetValue(control.Page, null).ToString());
                }

            }
        }

        /// <summary>
        /// Determines if the script is running in oboutAJAX callback.
        /// </summary>
        public bool IsOboutAJAXCallback
        {
            get { return this.isOboutAJAXCallback; }
        }

        /// <summary>
        /// Determines if the page has a ScriptManager.
        /// </summary>
        public bool IsAjax
        {
            get
            {
                return this.isAjax;
            }
        }

        /// <summary>
        /// Determines if the script is running in UpdatePanel partial postback.
        /// </summary>
        public bool IsInAsyncCallback
        {
            get
            {
                return this.isAjax && bool.Parse(this.smType.GetProperty("IsInAsyncPostBack").GetValue(this.AjaxSM, null).ToString());
            }

        }

        /// <summary>
        /// Registers script file within the page.
        /// </summary>
        /// <param name="control">The calling control which will be associated with the script registeration.</param>
        /// <param name="key">Unique script key.</param>
        /// <param name="url">Script url.</param>
        public void RegisterClientScriptInclude(Control control, string key, string url)
        {
            if (this.isAjax)
            {
                this.smType.GetMethod("RegisterClientScriptInclude", new Type[] { typeof(Control), typeof(Type), typeof(string), typeof(string) }).
                            Invoke(this.AjaxSM,                   // ScriptManager instance

                                    new object[] { control,       // control
                                                    control.GetType(), // calling type
                                                        key,      // key
                                               url}               // url
                                    );
            }
            else
                if (this.haveSM)
                {
                    control.Page.ClientScript.RegisterClientScriptInclude(key, url);
                }
        }

        /// <summary>
        /// Registers an embedded script resource within the page.
        /// </summary>
        /// <param name="control">The parent control.</param>
        /// <param name="url">Script resource name.</param>
        public void RegisterClientScriptResource(Control control, string url)
        {
            if (this.isAjax)
            {
                this.smType.GetMethod("RegisterClientScriptResource", new Type[] { typeof(Control), typeof(Type), typeof(string) }).
                            Invoke(this.AjaxSM,                   // ScriptManager instance

                                    new object[] { control,       // control
                                                    control.GetType(), // calling type
                                               url}               // url
                                    );
            }
            else
                if (this.haveSM)
                {
                    control.Page.ClientScript.RegisterClientScriptResource(control.GetType(), url);
                }
        }

        /// <summary>
        /// Registers script to load after whole page has been rendered.
        /// </summary>
        /// <param name="control">The calling control which will be associated with the script registeration.</param>
        /// <param name="key">Unique script key.</param>
        /// <param name="script">The script.</param>
        /// <param name="includeScriptTags">Determines if the script will be wrapped in the &lt;SCRIPT&gt; tags.</param>
        public void RegisterStartupScript(Control control, string key, string script, bool includeScriptTags)
        {
            if (this.isAjax)
            {
                this.smType.GetMethod("RegisterStartupScript", new Type[] { typeof(Control), typeof(Type), typeof(string), typeof(string), typeof(bool) }).
                            Invoke(this.AjaxSM,                   // ScriptManager instance

                                    new object[] { control,       // control
                                                    control.GetType(), // calling type
                                                   key,           // key
                                                   script,        // script
                                               includeScriptTags }// <script> tags
                                    );
            }
            else
                if (this.haveSM)
                {
                    control.Page.ClientScript.RegisterStartupScript(control.GetType(), key, script, includeScriptTags);
                }
        }

        /// <summary>
        /// Defines script to be rendered before the &lt;FORM&gt; tag.
        /// </summary>
        /// <param name="control">The calling control which will be associated with the script registeration.</param>
        /// <param name="key">Unique script key.</param>
        /// <param name="script">The script.</param>
        /// <param name="includeScriptTags">Determines if the script will be wrapped in the &lt;SCRIPT&gt; tags.</param>
        public void RegisterClientScriptBlock(Control control, string key, string script, bool includeScriptTags)
        {
            if (this.isAjax)
            {
                this.smType.GetMethod("RegisterClientScriptBlock", new Type[] { typeof(Control), typeof(Type), typeof(string), typeof(string), typeof(bool) }).
                            Invoke(this.AjaxSM,                   // ScriptManager instance

                                    new object[] { control,       // control
                                                    control.GetType(), // calling type
                                                   key,           // key
                                                   script,        // script
                                               includeScriptTags }// <script> tags
                                    );
            }
            else
                if (this.haveSM)
                {
                    control.Page.ClientScript.RegisterClientScriptBlock(control.GetType(), key, script, includeScriptTags);
                }
        }

        /// <summary>
        /// Registers a hidden field.
        /// </summary>
        /// <param name="control">The parent control.</param>
        /// <param name="name">The field name.</param>
        /// <param name="value">The field value.</param>
        public void RegisterHiddenField(Control control, string name, string value)
        {
            if (this.isAjax)
            {
                this.smType.GetMethod("RegisterHiddenField", new Type[] { typeof(Control), typeof(string), typeof(string) }).
                           Invoke(this.AjaxSM,                   // ScriptManager instance

                                   new object[] { control,       // control
                                                  name,          // the hidden field name
                                                  value }        // the hidden field value

                                   );
            }
            else
                if (this.haveSM)
                {
                    control.Page.ClientScript.RegisterHiddenField(name, value);
                }
        }

        private Type GetOboutAJAXType(Type type)
        {
            if (type.FullName == "DrameTec.alriLia")
                return type;

            if (type.BaseType != null)
                return this.GetOboutAJAXType(type.BaseType);

            return null;
        }
    }
}
