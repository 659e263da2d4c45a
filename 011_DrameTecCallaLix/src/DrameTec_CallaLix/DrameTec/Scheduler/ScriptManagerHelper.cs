/*
 * Routes script and hidden-field registration for a control either to an AJAX ScriptManager found
 * in the page's Items or, failing that, to the page's ClientScript. The constructor decides the
 * route once: isAjax is set when a matching manager entry exists, and haveSM when the control
 * merely has a Page. Each Register method and IsInAsyncCallback then branch on those two flags.
 * The manager is called only through reflection, so no compile-time reference to its type is
 * needed. Construct the helper after the control has a Page; with no Page, every call does
 * nothing.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections;
using System.Reflection;

namespace DrameTec.Scheduler
{
    internal class ScriptManagerHelper
    {
        Type smType;
        bool haveSM = false;
        object AjaxSM = null;
        public bool isAjax = false;

        public ScriptManagerHelper(System.Web.UI.Control control)
        {
            // With no Page both flags stay false, so every Register call is a no-op and
            // IsInAsyncCallback returns false.
            if (control.Page == null) return;
            haveSM = true;
            foreach(DictionaryEntry o in control.Page.Items)
            {
                // Matches on the key's text, so any key containing either ScriptManager type name
                // counts; the loop stops at the first match.
                if (o.Key.ToString().IndexOf("Microsoft.Web.UI.ScriptManager") >= 0 || o.Key.ToString().IndexOf("System.Web.UI.ScriptManager") >= 0)
                {
                    isAjax = true;
                    AjaxSM = o.Value;

                    smType = AjaxSM.GetType();
                    // For the toolkit subclass, the method and property lookups below are made
                    // against its base type instead.
                    if (smType.FullName == "AjaxControlToolkit.ToolkitScriptManager") smType = smType.BaseType;
                    break;
                }
            }            
        }

        public void RegisterClientScriptInclude(System.Web.UI.Control control, string key, string url)
        {
            // GetMethod matches this exact parameter list; if the manager type has no such
            // overload, it returns null and the Invoke call throws.
            if (isAjax)
                smType.GetMethod("RegisterClientScriptInclude", new Type[] { typeof(Control), typeof(Type), typeof(string), typeof(string) }).Invoke(AjaxSM, new object[] { control, control.GetType(), key, url});
            else if (haveSM)
            {                
                control.Page.ClientScript.RegisterClientScriptInclude(key, url);
            }          
        }

        public void RegisterClientScriptResource(System.Web.UI.Control control, string url)
        {
            if (isAjax)
                smType.GetMethod("RegisterClientScriptResource", new Type[] { typeof(Control), typeof(Type), typeof(string) }).Invoke(AjaxSM, new object[] { control, control.GetType(), url });
            else if (haveSM)
            {
                control.Page.ClientScript.RegisterClientScriptResource(control.GetType(), url);
            }
        }

        public void RegisterStartupScript(System.Web.UI.Control control, string key, string script, bool includeScriptTags)
        {
            if (isAjax)
                smType.GetMethod("RegisterStartupScript", new Type[] { typeof(Control), typeof(Type), typeof(string), typeof(string), typeof(bool) }).Invoke(AjaxSM, new object[] { control, control.GetType(), key, script, includeScriptTags });
            else if (haveSM)
            {
                control.Page.ClientScript.RegisterStartupScript(control.GetType(), key, script, includeScriptTags);
            }   
        }
        public void RegisterClientScriptBlock(System.Web.UI.Control control, string key, string script, bool includeScriptTags)
        {
            if (isAjax)
                smType.GetMethod("RegisterClientScriptBlock", new Type[] { typeof(Control), typeof(Type), typeof(string), typeof(string), typeof(bool) }).Invoke(AjaxSM, new object[] { control, control.GetType(), key, script, includeScriptTags });
            else if (haveSM)
            {
                control.Page.ClientScript.RegisterClientScriptBlock(control.GetType(), key, script, includeScriptTags);
            }   
        }

        public void RegisterHiddenField(System.Web.UI.Control control, string name, string value)
        {
            if (isAjax)
                smType.GetMethod("RegisterHiddenField", new Type[] { typeof(Control), typeof(string), typeof(string)}).Invoke(AjaxSM, new object[] { control, name, value });
            else if (haveSM)
            {
                control.Page.ClientScript.RegisterHiddenField(name, value);
            }
        }

        /// <summary>
        /// Reads IsInAsyncPostBack through reflection and parses its text back to a bool; without a
        /// manager the result is always false.
        /// </summary>
        public bool IsInAsyncCallback
        {
            get
            {
                if (isAjax)
                {
                    return bool.Parse(smType.GetProperty("IsInAsyncPostBack").GetValue(AjaxSM, null).ToString());                    
                }
                else
                    return false;
            }
        }

    }
}
