/*
 * Sends client script and hidden field registration either to a page's AJAX-style script manager
 * or to the page's ClientScript manager. The constructor looks for that manager once, among the
 * page's Items, and keeps both the instance and its type. Every Register method and
 * IsInAsyncCallback then call the manager's methods by reflection, matching by name and exact
 * parameter types. When no manager was found, the same calls go to Page.ClientScript, and when the
 * control has no Page they do nothing.
 */
using System;
using System.Web.UI;

namespace DrameTec.EasyMenu_Pro
{
	internal class ScriptManagerHelper
	{
		/// <summary>
		/// This is set whenever the control has a Page, whether or not a script manager was found,
		/// and it gates the ClientScript fallback.
		/// </summary>
		bool	haveSM;
		Type	smType;
		Object	AjaxSM;
		bool	isAjax = false;

		public ScriptManagerHelper(Control control)
		{
			if(control.Page != null)
			{
				haveSM = true;

				// The first entry whose key text contains either script manager type name wins,
				// and the loop stops there.
				foreach(System.Collections.DictionaryEntry control_ in control.Page.Items)
				{
					if(control_.Key.ToString().IndexOf("Microsoft.Web.UI.ScriptManager") >=0 || control_.Key.ToString().IndexOf("System.Web.UI.ScriptManager") >=0)
					{
						this.isAjax = true;
						this.AjaxSM = control_.Value;
						this.smType = this.AjaxSM.GetType();
						// For these three derived manager types, every later reflection lookup
						// runs against their base type instead.
						if(this.smType.FullName == "AjaxControlToolkit.ToolkitScriptManager" || this.smType.FullName == "System.Web.UI.AjaxScriptManager" || this.smType.FullName == "Telerik.Web.UI.RadScriptManager")
							this.smType = this.smType.BaseType;
						break;
					}
				}
			}
		}

		public bool IsAjax
		{
			get {return this.isAjax;}
		}

		public bool IsInAsyncCallback
		{
			get 
			{
				// Reads IsInAsyncPostBack by reflection and parses its text form. With no manager
				// found, the short-circuit returns false without touching the null type.
				return this.isAjax && Boolean.Parse(this.smType.GetProperty("IsInAsyncPostBack").GetValue(this.AjaxSM, null).ToString());
			}
		}

		public void RegisterClientScriptInclude(Control control, string key, string url)
		{
			if (this.isAjax)
				this.smType.GetMethod("RegisterClientScriptInclude", new Type[] { typeof(Control), typeof(Type), typeof(string), typeof(string) }).Invoke(this.AjaxSM, new Object[] { control, control.GetType(), key, url });
			else
				if (this.haveSM) control.Page.ClientScript.RegisterClientScriptInclude(key, url);
		}

		public void RegisterClientScriptResource(Control control, string url)
		{
			if (this.isAjax)
				this.smType.GetMethod("RegisterClientScriptResource", new Type[] { typeof(Control), typeof(Type), typeof(string) }).Invoke(this.AjaxSM, new Object[] { control, control.GetType(), url });
			else
				if (this.haveSM) control.Page.ClientScript.RegisterClientScriptResource(control.GetType(), url);
		}

		public void RegisterStartupScript(Control control, string key, string script, bool includeScriptTags)
		{
			if (this.isAjax)
				this.smType.GetMethod("RegisterStartupScript", new Type[] { typeof(Control), typeof(Type), typeof(string), typeof(string), typeof(bool) }).Invoke(this.AjaxSM, new Object[] { control, control.GetType(), key, script, includeScriptTags });
			else
				if (this.haveSM) control.Page.ClientScript.RegisterStartupScript(control.GetType(), key, script, includeScriptTags);
		}

		public void RegisterClientScriptBlock(Control control, string key, string script, bool includeScriptTags)
		{
			if (this.isAjax)
				this.smType.GetMethod("RegisterClientScriptBlock", new Type[] { typeof(Control), typeof(Type), typeof(string), typeof(string), typeof(bool) }).Invoke(this.AjaxSM, new Object[] { control, control.GetType(), key, script, includeScriptTags });
			else
				if (this.haveSM) control.Page.ClientScript.RegisterClientScriptBlock(control.GetType(), key, script, includeScriptTags);
		}

		public void RegisterHiddenField(Control control, string name, string value)
		{
			if (this.isAjax)
				this.smType.GetMethod("RegisterHiddenField", new Type[] { typeof(Control), typeof(string), typeof(string) }).Invoke(this.AjaxSM, new Object[] { control, name, value });
			else
				if (this.haveSM) control.Page.ClientScript.RegisterHiddenField(name, value);
		}
	}
}
