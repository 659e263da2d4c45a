/*
 * Defines a menu entry that renders divider markup, keeps its settings in ViewState, and
 * round-trips ID, InnerHtml and AllowsIcon through XML attributes. It fills in ItemBase's abstract
 * members: AutoHideMenu is fixed at true, AddonAttributes is empty, and Icon yields a stored path
 * only while AllowsIcon is set. Deserialize reads back the attribute names that Serialize writes.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Xml;

using DrameTec;

namespace DrameTec.EasyMenu_Pro
{
	[Serializable(), ToolboxItem(false)]	
	public class MenuSeparator :  ItemBase
	{
		[NotifyParentProperty(true), Bindable(true), DefaultValue("&nbsp;"), Category("Behavior"), Description("Text or any client side code to display.")]
		public override string InnerHtml
		{
			get
			{
					// ViewState keeps the value across postbacks. With nothing stored, the getter
					// returns a non-breaking space, but every constructor stores markup first.
					object obj = ViewState["InnerHTML"];
					return (obj == null) ? "&nbsp;" : (string)obj;
			}
			set
			{
				ViewState["InnerHTML"] = value;
			}
		}
		
		[DefaultValue(true), Category("Behavior"), Bindable(true), Description("If the menu should hide upon clicking this item or not.")]
		public override bool AutoHideMenu
		{
			get
			{
				// The setter ignores its value, so the menu always hides after this entry.
				return true;
			}
			set{}
		}
		
		public override string AddonAttributes
		{
			get
			{
				return string.Empty;
			}
		}

		[Bindable(true), DefaultValue(""), Category("Appearance"), Description("Image to show near the MenuItem."),
		Editor(typeof(System.Web.UI.Design.UrlEditor),typeof(System.Drawing.Design.UITypeEditor))]
		public override string Icon
		{
			get
			{
				// While AllowsIcon is false, a stored path is hidden but not erased, so turning
				// AllowsIcon on shows it again.
				if (AllowsIcon)
				{
					object obj = ViewState["Icon"];
					return (obj == null) ? String.Empty : (string)obj;
				}
				else
					return String.Empty;
			}
			set
			{
				ViewState["Icon"] = value;
			}
		}

		[DefaultValue(false), Category("Appearance"), Bindable(true), Description("Image to show near the MenuItem.")]
		public override bool AllowsIcon
		{
			get
			{
				object obj = ViewState["AllowsIcon"];
				// A missing key reads as false, which matches DefaultValue(false).
				return (obj != null && (bool)obj);
			}
			set
			{
				ViewState["AllowsIcon"] = value;
			}
		}

		/// <summary>
		/// These static members hide ItemBase's members of the same names. MenuSeparator.Component
		/// gives the separator names, while ItemBase.Component still gives the item names.
		/// </summary>
		public static string Component
		{
			get
			{
				return "easyMenuSeparator";
			}
		}
 
	    public static string ComponentContentCell
		{
			get
			{
				return "easyMenuSeparatorContentCell";
			}
		}
 
	    public static string ComponentContentCellOver
		{
			get
			{
				return "easyMenuSeparatorContentCellOver";
			}
		}
 
	    public static string ComponentLeftRoundCornerCell
		{
			get
			{
				return "easyMenuSeparatorLeftRoundCornerCell";
			}
		}
 
	    public static string ComponentLeftRoundCornerCellOver
		{
			get
			{
				return "easyMenuSeparatorLeftRoundCornerCellOver";
			}
		}
 
	    public static string ComponentRightRoundCornerCell
		{
			get
			{
				return "easyMenuSeparatorRightRoundCornerCell";
			}
		}
 
	    public static string ComponentRightRoundCornerCellOver
		{
			get
			{
				return "easyMenuSeparatorRightRoundCornerCellOver";
			}
		}
 
	    public static string ComponentIconCell
		{
			get
			{
				return "easyMenuSeparatorIconCell";
			}
		}
 
	    public static string ComponentIconCellOver
		{
			get
			{
				return "easyMenuSeparatorIconCellOver";
			}
		}
 
	    public static string ComponentSubMenuCell
		{
			get
			{
				return "easyMenuSeparatorSubMenuCell";
			}
		}
 
	    public static string ComponentSubMenuCellOver
		{
			get
			{
				return "easyMenuSeparatorSubMenuCellOver";
			}
		}
 
	    public static string ComponentOver
		{
			get
			{
				return "easyMenuSeparatorOver";
			}
		}

		public MenuSeparator()
		{
			// ItemBase.Render writes InnerHtml whenever it is not empty, so this horizontal rule
			// becomes the separator's output.
			InnerHtml = "<hr noshade size=1>";
		}

		public MenuSeparator(string id):this()
		{
			this.ID = id;
		}

		public MenuSeparator(string id, string InnerHtml):this(id)
		{
			// An empty argument keeps the default rule rather than storing "".
			this.InnerHtml = (InnerHtml != String.Empty) ? InnerHtml : "<hr noshade size=1>";
		}
		
		/// <summary>
		/// Serializes the object to XML.
		/// </summary>
		/// <param name="parentNode">the XML element to write to</param>
		public override void Serialize(ref XmlElement parentNode) 
		{
			parentNode.SetAttribute("ID", this.ID);
			parentNode.SetAttribute("InnerHtml", this.InnerHtml);

            // bool.ToString writes "True" or "False", which bool.Parse accepts on the way back.
            parentNode.SetAttribute("AllowsIcon", this.AllowsIcon.ToString());
		}

		/// <summary>
		/// Deserializes the object from XML.
		/// </summary>
		/// <param name="parentNode">the XML element to read from</param>
		public override void Deserialize(XmlElement parentNode)
		{
			this.ID = parentNode.GetAttribute("ID");
			// GetAttribute returns an empty string for a missing attribute. Render then falls back
			// to base rendering.
			this.InnerHtml = parentNode.GetAttribute("InnerHtml");

			// The attribute must parse as a boolean. If it is missing, the empty string makes
			// bool.Parse throw a FormatException.
			this.AllowsIcon = bool.Parse(parentNode.GetAttribute("AllowsIcon"));
		}
	}
}
