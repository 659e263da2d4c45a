/*
 * Sends client-script registration to the ASP.NET AJAX ScriptManager, through reflection, when the
 * page has one, or to Page.ClientScript otherwise. The constructor finds the manager by scanning
 * Page.Items, and each Register method then picks its target from the isAjax and haveSM flags. If
 * the control had no Page at construction, every Register method does nothing and every check
 * returns false. Registrations are made under the control's concrete type.
 */
using System;
using System.Data;
using System.Collections;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace Obout.Interface
{
	/// <summary>
	/// Provides helper methods that register client scripts through an AJAX ScriptManager when the page has one, or through the page's ClientScript otherwise.
	/// </summary>
    public class ScriptManagerHelper
    {
        /// <summary>
        /// Set true whenever a Page existed at construction, whether or not a ScriptManager was
        /// found.
        /// </summary>
        private bool haveSM;
        private Type smType;
        private object AjaxSM;
        internal bool isAjax;
        private Control control;

		/// <summary>
		/// Creates a new instance of ScriptManagerHelper
		/// </summary>
		/// <param name="control">The associated control</param>
        public ScriptManagerHelper(Control control)
        {
            this.control = control;

            // Leaves both flags false, which turns every method below into a no-op or a false
            // result.
            if (control.Page == null)//if the control has not yet been set to a server form, return
                return;

            haveSM = true;

            foreach (DictionaryEntry de in control.Page.Items)
            {
                // The first Items key whose text contains either manager type name wins; the value
                // stored under it is taken as the manager.
                if (de.Key.ToString().IndexOf("Microsoft.Web.UI.ScriptManager") >= 0 || de.Key.ToString().IndexOf("System.Web.UI.ScriptManager") >= 0)
                {
                    isAjax = true;
                    AjaxSM = de.Value;
                    smType = AjaxSM.GetType();

                    // For this toolkit manager, the reflection lookups below are made on its base
                    // class.
                    if (smType.FullName == "AjaxControlToolkit.ToolkitScriptManager")
                        smType = smType.BaseType;

                    break;
                }
            }
        }

        public bool IsClientScriptIncludeRegistered(string key)
        {
            // Always false when an AJAX manager is present, so callers cannot use it to skip
            // registering again.
            if (isAjax)
                return false;
            else if (haveSM)
                return control.Page.ClientScript.IsClientScriptIncludeRegistered(key);
            else
                return false;
        }

        public void RegisterClientScriptInclude(string key, string url)
        {
            if (isAjax)
                smType.GetMethod("RegisterClientScriptInclude", new Type[] { typeof(Control), typeof(Type), typeof(string), typeof(string) }).Invoke(AjaxSM, new object[] { control, control.GetType(), key, url });
            else if (haveSM)
                control.Page.ClientScript.RegisterClientScriptInclude(key, url);
        }

        public void RegisterClientScriptResource(string url)
        {
            if (isAjax)
                smType.GetMethod("RegisterClientScriptResource", new Type[] { typeof(Control), typeof(Type), typeof(string) }).Invoke(AjaxSM, new object[] { control, control.GetType(), url });
            else if (haveSM)
                control.Page.ClientScript.RegisterClientScriptResource(control.GetType(), url);
        }

        public void RegisterStartupScript(string key, string script, bool includeScriptTags)
        {
            if (isAjax)
                smType.GetMethod("RegisterStartupScript", new Type[] { typeof(Control), typeof(Type), typeof(string), typeof(string), typeof(bool) }).Invoke(AjaxSM, new object[] { control, control.GetType(), key, script, includeScriptTags });
            else if (haveSM)
                control.Page.ClientScript.RegisterStartupScript(control.GetType(), key, script, includeScriptTags);
        }

        public bool IsClientScriptBlockRegistered(string key)
        {
            if (isAjax)
                return false;
            else if (haveSM)
                return control.Page.ClientScript.IsClientScriptBlockRegistered(key);
            else
                return false;
        }
        public void RegisterClientScriptBlock(string key, string script, bool includeScriptTags)
        {
            if (isAjax)
                smType.GetMethod("RegisterClientScriptBlock", new Type[] { typeof(Control), typeof(Type), typeof(string), typeof(string), typeof(bool) }).Invoke(AjaxSM, new object[] { control, control.GetType(), key, script, includeScriptTags });
            else if (haveSM)
                control.Page.ClientScript.RegisterClientScriptBlock(control.GetType(), key, script, includeScriptTags);
        }

        public void RegisterHiddenField(string name, string value)
        {
            if (isAjax)
                smType.GetMethod("RegisterHiddenField", new Type[] { typeof(Control), typeof(string), typeof(string) }).Invoke(AjaxSM, new object[] { control, name, value });
            else if (haveSM)
                control.Page.ClientScript.RegisterHiddenField(name, value);
        }


        /// <summary>
        /// Determines whether the page is processing an asynchronous postback of the AJAX ScriptManager.
        /// </summary>
        public bool IsInAsyncPostBack()
        {
            // smType is null when there was no Page or no manager was found.
            if (smType == null)
                return false;

            PropertyInfo pi = smType.GetProperty("IsInAsyncPostBack");

            // Reads the property by reflection; if the manager type has no such property, the
            // result is false.
            return (pi != null && (bool)pi.GetValue(AjaxSM, null));
        }

    }
}
