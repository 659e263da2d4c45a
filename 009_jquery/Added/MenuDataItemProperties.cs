/*
 * A property bag of menu settings with fixed defaults; ExpandableObjectConverter lets a property
 * grid show it expanded, and NotifyParentProperty reports each edit to the owning property, so the
 * owner is marked changed too.
 */
using System;
using System.ComponentModel;

namespace DrameTec.EasyMenu_Pro
{
	/// <summary>
	/// The settings given to every submenu that a data-bound EasyMenu builds.
	/// </summary>
	[Serializable(), TypeConverter(typeof(ExpandableObjectConverter))]
	public class MenuDataItemProperties
	{
		/// <summary>
		/// Backs StyleFolder, whose setter turns null into an empty string, so the getter never
		/// returns null.
		/// </summary>
		string styleFolder = string.Empty;
		/// <summary>
		/// Backs Width; the setter sends null or empty back to "100px", so Width = "" reads back
		/// "100px".
		/// </summary>
		string width = "100px";

		/// <summary>
		/// Each DefaultValue must equal its initializer: designers skip persisting a value equal to
		/// the attribute, so a mismatch would silently lose that setting.
		/// </summary>
		[DefaultValue(MenuShowEvent.MouseOver), NotifyParentProperty(true)]
		public MenuShowEvent ShowEvent { get; set; } = MenuShowEvent.MouseOver;

		[DefaultValue(""), NotifyParentProperty(true)]
		public string StyleFolder
		{
			get { return styleFolder; }
			set { styleFolder = value ?? string.Empty; }
		}

		[DefaultValue("100px"), NotifyParentProperty(true)]
		public string Width
		{
			get { return width; }
			set { width = string.IsNullOrEmpty(value) ? "100px" : value; }
		}

		[DefaultValue(MenuAlign.Right), NotifyParentProperty(true)]
		public MenuAlign Align { get; set; } = MenuAlign.Right;

		/// <summary>
		/// ZIndex and both offsets default to 0 through int's own default, with no initializer.
		/// </summary>
		[DefaultValue(0), NotifyParentProperty(true)]
		public int ZIndex { get; set; }

		[DefaultValue(0), NotifyParentProperty(true)]
		public int OffsetHorizontal { get; set; }

		[DefaultValue(0), NotifyParentProperty(true)]
		public int OffsetVertical { get; set; }

		[DefaultValue(false), NotifyParentProperty(true)]
		public bool UseIcons { get; set; }

		[DefaultValue(MenuIconsPosition.Left), NotifyParentProperty(true)]
		public MenuIconsPosition IconsPosition { get; set; } = MenuIconsPosition.Left;

		[DefaultValue(MenuPosition.Vertical), NotifyParentProperty(true)]
		public MenuPosition Position { get; set; } = MenuPosition.Vertical;

		[DefaultValue(5), NotifyParentProperty(true)]
		public int DropdownIncrement { get; set; } = 5;

		[DefaultValue(10), NotifyParentProperty(true)]
		public int DropInterval { get; set; } = 10;

		[DefaultValue(false), NotifyParentProperty(true)]
		public bool KeepOpen { get; set; }

		[DefaultValue(1), NotifyParentProperty(true)]
		public int RepeatColumns { get; set; } = 1;
	}
}
