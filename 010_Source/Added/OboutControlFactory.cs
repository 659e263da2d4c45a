using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Obout.Interface.Interfaces;

namespace Obout.Interface
{
	/// <summary>
	/// The work every Interface control shares: its client object id, its scripts and style sheet, its child
	/// containers and the rendering of its container in place of the standard control it derives from.
	/// </summary>
	internal class OboutControlFactory
	{
		/// <summary>
		/// Gives the control the helper that registers its scripts.
		/// </summary>
		public static void Init(Control control)
		{
			((IOboutControl)control).ScriptManager = new ScriptManagerHelper(control);
		}

		/// <summary>
		/// Adds to the control's container a DIV of the given class and returns it.
		/// </summary>
		public static OboutDiv CreateSection(Control control, string cssClass)
		{
			OboutDiv section = new OboutDiv();
			section.CssClass = cssClass;
			((IOboutControl)control).Container.Controls.Add(section);
			return section;
		}

		/// <summary>
		/// Adds to the control's container the hidden block that receives its client script when a grid renders it in a callback.
		/// </summary>
		public static void CreateChildControls(Control control)
		{
			IOboutControl oboutControl = (IOboutControl)control;
			OboutDiv scriptContainer = new OboutDiv();
			scriptContainer.Style["display"] = "none";
			scriptContainer.CssClass = "ob_iCallbackScript";
			oboutControl.ScriptContainerContent = new Literal();
			scriptContainer.Controls.Add(oboutControl.ScriptContainerContent);
			oboutControl.Container.Controls.Add(scriptContainer);
		}

		public static bool IsDesignTimeRender(Control control)
		{
			return control.Site != null && control.Site.DesignMode;
		}

		/// <summary>
		/// True when the page is a DrameTec AJAX page (DrameTec.alriLia): its callbacks take scripts written inline.
		/// </summary>
		public static bool CheckAjaxPageInheritance(Control control)
		{
			return HasTypeNamed(control.Page, "DrameTec.alriLia");
		}

		/// <summary>
		/// True when an Obout Grid renders the control during a callback.
		/// </summary>
		public static bool IsInsideGridWithCallback(Control control)
		{
			if (control.Page == null || !control.Page.IsCallback)
				return false;
			for (Control parent = control.Parent; parent != null; parent = parent.Parent)
				if (HasTypeNamed(parent, "Obout.Grid.Grid"))
					return true;
			return false;
		}

		public static string GetClientObjectID(Control control)
		{
			return GetClientObjectID(control, ((IOboutControl)control).AvailableClientIds);
		}

		/// <summary>
		/// A JavaScript variable name made of the control's client id, unique among the ids given out.
		/// </summary>
		public static string GetClientObjectID(Control control, Hashtable availableClientIds)
		{
			string id = Regex.Replace(control.ClientID, "[^A-Za-z0-9_]", "_");
			if (availableClientIds == null)
				return id;
			string unique = id;
			for (int i = 1; availableClientIds.ContainsKey(unique) && (string)availableClientIds[unique] != control.UniqueID; i++)
				unique = id + "_" + i;
			availableClientIds[unique] = control.UniqueID;
			return unique;
		}

		/// <summary>
		/// A CSS url() of an image embedded next to the control's style sheet.
		/// </summary>
		public static string GetEmbeddedImageUrl(Control control, string imageName)
		{
			string styleSheet = ((IOboutControl)control).LinkToEmbeddedStyleSheet;
			string resource = styleSheet.Substring(0, styleSheet.LastIndexOf("style.css")) + imageName;
			return "url(" + control.Page.ClientScript.GetWebResourceUrl(typeof(OboutControlFactory), resource) + ")";
		}

		/// <summary>
		/// Registers the scripts of a control type (the control's own when type is null) and, for an Interface control,
		/// its style sheet: the one in FolderStyle, or the embedded one.
		/// </summary>
		public static void RegisterClientScripts(Control control, Type type, ScriptManagerHelper scriptManager)
		{
			if (control.Page == null || IsDesignTimeRender(control))
				return;
			if (type == null)
				type = control.GetType();
			while (type.Assembly != typeof(OboutControlFactory).Assembly)
				type = type.BaseType;
			if (scriptManager == null)
				scriptManager = control is IOboutControl && ((IOboutControl)control).ScriptManager != null ? ((IOboutControl)control).ScriptManager : new ScriptManagerHelper(control);

			string[,] scripts = {
				{ "OboutCore", "Obout.Interface.OboutCore.resources.scripts.OboutCore.min.js" },
				{ "OboutControlFactory", "Obout.Interface.OboutCore.resources.scripts.OboutControlFactory.min.js" },
				{ type.Name, "Obout.Interface." + type.Name + ".resources.scripts." + type.Name + ".min.js" } };
			for (int i = 0; i < scripts.GetLength(0); i++)
				if (!scriptManager.IsClientScriptIncludeRegistered(scripts[i, 0]))
					scriptManager.RegisterClientScriptInclude(scripts[i, 0], control.Page.ClientScript.GetWebResourceUrl(typeof(OboutControlFactory), scripts[i, 1]));

			IOboutControl oboutControl = control as IOboutControl;
			string href = null;
			if (oboutControl != null && !string.IsNullOrEmpty(oboutControl.FolderStyle))
				href = control.ResolveUrl(oboutControl.FolderStyle.TrimEnd('/') + "/style.css");
			else if (oboutControl != null && !oboutControl.StyleSheetReferenceAdded)
			{
				oboutControl.StyleSheetReferenceAdded = true;
				href = control.Page.ClientScript.GetWebResourceUrl(typeof(OboutControlFactory), oboutControl.LinkToEmbeddedStyleSheet);
			}
			if (href == null || control.Page.Items.Contains("ob_iCss" + href))
				return;
			control.Page.Items["ob_iCss" + href] = true;
			if (control.Page.Header != null && !scriptManager.IsInAsyncPostBack())
			{
				HtmlLink link = new HtmlLink();
				link.Href = href;
				link.Attributes["rel"] = "stylesheet";
				link.Attributes["type"] = "text/css";
				control.Page.Header.Controls.Add(link);
				oboutControl.HtmlLinksAddedToHead.Add(link);
			}
			else
				scriptManager.RegisterClientScriptBlock("ob_iCss" + href, JSHelper.AddStyleSheet(href), true);
		}

		/// <summary>
		/// Renders the control's container (in place of the standard control) and registers its client object.
		/// The inner input carries the control's own name, so the values it posts are the control's.
		/// </summary>
		public static void Render(Control control, HtmlTextWriter writer)
		{
			IOboutControl oboutControl = (IOboutControl)control;
			if (control.Page != null)
				control.Page.VerifyRenderingInServerForm(control);
			if (IsDesignTimeRender(control) && !oboutControl.HasChildControlsCreated)
				oboutControl.ForceCreateChildControls();

			OboutHtmlTextWriter wrapper = new OboutHtmlTextWriter(writer.InnerWriter, "");
			bool writeRegistration = true;
			if (IsInsideGridWithCallback(control))
			{
				writeRegistration = false;
				oboutControl.ScriptContainerContent.Text = oboutControl.CreateClientScript(true);
			}

			oboutControl.Container.RenderControl(wrapper);

			if (writeRegistration && !IsDesignTimeRender(control))
			{
				if (CheckAjaxPageInheritance(control) == false && oboutControl.ScriptManager != null)
					oboutControl.ScriptManager.RegisterStartupScript(control.ClientID, oboutControl.CreateClientScript(false), true);
				else
					wrapper.Write("<script type=\"text/javascript\">" + oboutControl.CreateClientScript(false) + "</script>");
			}
		}

		static bool HasTypeNamed(object instance, string fullName)
		{
			for (Type t = instance == null ? null : instance.GetType(); t != null; t = t.BaseType)
				if (t.FullName == fullName)
					return true;
			return false;
		}
	}
}
