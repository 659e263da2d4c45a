using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using System.ComponentModel;

namespace DrameTec.EasyMenu_Pro
{
    /// <summary>
    /// Class that should be inherited by anything you will add to a Menu.
    /// </summary>
    [Serializable(), ToolboxItem(false)]	
	public abstract class ItemBase : System.Web.UI.Control, INamingContainer
	{
		/// <summary>
		/// A property that will help us render the CSS inlined.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public abstract string AddonAttributes
		{
			get;
		}

		public abstract bool AllowsIcon
		{
			get;
			set;
		}

		public abstract bool AutoHideMenu
		{
			get;
			set;
		}

		/// <summary>
		/// Path of Image to be used in MenuItem's Icon.
		/// </summary>
		[Bindable(true), DefaultValue(""), Category("Appearance"), Description("Image to show near the MenuComponent."),
		Editor(typeof(System.Web.UI.Design.UrlEditor),typeof(System.Drawing.Design.UITypeEditor))]
		public abstract string Icon
		{
			get;
			set;
		}

		[NotifyParentProperty(true), Bindable(true), DefaultValue(""), Category("Behavior"), Description("Text or any client side code to display.")]
		public abstract string InnerHtml
		{
			get;
			set;
		}

		/// <summary>
		/// Serializes the object to XML.
		/// </summary>
		/// <param name="parentNode">the XML element to write to</param>
		public abstract void Serialize(ref XmlElement parentNode);

		/// <summary>
		/// Deserializes the object from XML.
		/// </summary>
		/// <param name="parentNode">the XML element to read from</param>
		public abstract void Deserialize(XmlElement parentNode);

        /// <summary>
        /// Returns the name of the EasyMenu component.
        /// </summary>
        public static string Component
		{
			get
			{
				return "easyMenuItem";
			}
		}

        /// <summary>
        /// Returns the name of the table cell displaying text.
        /// </summary>
        public static string ComponentContentCell
		{
			get
			{
				return "easyMenuItemContentCell";
			}
		}
 
        /// <summary>
        /// Returns the name of the table cell displaying text when component is under mouseover.
        /// </summary>      
        public static string ComponentContentCellOver
		{
			get
			{
				return "easyMenuItemContentCellOver";
			}
		}
 
        /// <summary>
        /// Returns the name of the table cell showing the left round corner.
        /// </summary>     
        public static string ComponentLeftRoundCornerCell
		{
			get
			{
				return "easyMenuItemLeftRoundCornerCell";
			}
		}
 
        /// <summary>
        /// Returns the name of the table cell showing the left round corner when component is under mouseover.
        /// </summary>     
        public static string ComponentLeftRoundCornerCellOver
		{
			get
			{
				return "easyMenuItemLeftRoundCornerCellOver";
			}
		}
 
        /// <summary>
        /// Returns the name of the table cell showing the right round corner.
        /// </summary>     
        public static string ComponentRightRoundCornerCell
		{
			get
			{
				return "easyMenuItemRightRoundCornerCell";
			}
		}
 
        /// <summary>
        /// Returns the name of the table cell showing the right round corner when component is under mouseover.
        /// </summary>     
        public static string ComponentRightRoundCornerCellOver
		{
			get
			{
				return "easyMenuItemRightRoundCornerCellOver";
			}
		}
 
        /// <summary>
        /// Returns the name of the table cell showing the icon.
        /// </summary>     
        public static string ComponentIconCell
		{
			get
			{
				return "easyMenuItemIconCell";
			}
		}
 
        /// <summary>
        /// Returns the name of the table cell showing the icon when component is under mouseover.
        /// </summary>     
        public static string ComponentIconCellOver
		{
			get
			{
				return "easyMenuItemIconCellOver";
			}
		}
 
        /// <summary>
        /// Returns the name of the table cell showing the submenu indicator.
        /// </summary>     
        public static string ComponentSubMenuCell
		{
			get
			{
				return "easyMenuItemSubMenuCell";
			}
		}
 
        /// <summary>
        /// Returns the name of the table cell showing the submenu indicator when component is under mouseover.
        /// </summary>     
        public static string ComponentSubMenuCellOver
		{
			get
			{
				return "easyMenuItemSubMenuCellOver";
			}
		}
 
        /// <summary>
        /// Returns the name of the EasyMenu style when component is under mouseover.
        /// </summary>     
        public static string ComponentOver
		{
			get
			{
				return "easyMenuItemOver";
			}
		}

		protected override void Render(HtmlTextWriter writer) 
		{
			// the InnerHTML property overrides the render in a binding scenario
			// this way we can do data binding
			if(InnerHtml != String.Empty)
			{
				writer.Write(InnerHtml);
			}
			else 
			{
				base.Render(writer);
			}
		}

		public override bool Equals(object obj) 
		{
			// we compare the IDs of the objects
			ItemBase other = obj as ItemBase;
			return (other != null && this.ID == other.ID);
		}
	}
}
