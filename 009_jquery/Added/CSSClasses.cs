using System;
using System.ComponentModel;
using System.Reflection;
using System.Xml;

namespace DrameTec.EasyMenu_Pro
{
	/// <summary>
	/// The CSS class names of one menu component type (MenuItem, MenuSeparator, ...) in its normal and mouseover states.
	/// </summary>
	[Serializable(), ToolboxItem(false)]
	public class CSSClasses
	{
		static readonly string[] names = {
			"Component", "ComponentOver", "ComponentContentCell", "ComponentContentCellOver",
			"ComponentIconCell", "ComponentIconCellOver", "ComponentSubMenuCell", "ComponentSubMenuCellOver",
			"ComponentLeftRoundCornerCell", "ComponentLeftRoundCornerCellOver", "ComponentRightRoundCornerCell", "ComponentRightRoundCornerCellOver" };

		string objectType;
		string[] classes = new string[names.Length];
		string[] defaults;

		public CSSClasses() : this(typeof(MenuItem))
		{
		}

		/// <summary>
		/// The classes of a component type: the names its static properties give (see ItemBase).
		/// </summary>
		public CSSClasses(Type componentType)
		{
			objectType = componentType.FullName;
			for (int i = 0; i < names.Length; i++)
			{
				for (Type t = componentType; t != null && classes[i] == null; t = t.BaseType)
				{
					PropertyInfo p = t.GetProperty(names[i], BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
					if (p != null)
						classes[i] = (string)p.GetValue(null, null);
				}
				if (classes[i] == null)
					classes[i] = string.Empty;
			}
			defaults = (string[])classes.Clone();
		}

		public CSSClasses(Type componentType, string component, string componentOver, string contentCell, string contentCellOver,
			string iconCell, string iconCellOver, string subMenuCell, string subMenuCellOver) : this(componentType)
		{
			Component = component;
			ComponentOver = componentOver;
			ComponentContentCell = contentCell;
			ComponentContentCellOver = contentCellOver;
			ComponentIconCell = iconCell;
			ComponentIconCellOver = iconCellOver;
			ComponentSubMenuCell = subMenuCell;
			ComponentSubMenuCellOver = subMenuCellOver;
		}

		/// <summary>
		/// Full name of the component type these classes are for.
		/// </summary>
		public string ObjectType
		{
			get { return objectType; }
		}

		/// <summary>
		/// True while every class still has the name of its component type.
		/// </summary>
		internal bool IsDefault
		{
			get { return string.Join("\n", classes) == string.Join("\n", defaults); }
		}

		public string Component { get { return classes[0]; } set { classes[0] = value; } }
		public string ComponentOver { get { return classes[1]; } set { classes[1] = value; } }
		public string ComponentContentCell { get { return classes[2]; } set { classes[2] = value; } }
		public string ComponentContentCellOver { get { return classes[3]; } set { classes[3] = value; } }
		public string ComponentIconCell { get { return classes[4]; } set { classes[4] = value; } }
		public string ComponentIconCellOver { get { return classes[5]; } set { classes[5] = value; } }
		public string ComponentSubMenuCell { get { return classes[6]; } set { classes[6] = value; } }
		public string ComponentSubMenuCellOver { get { return classes[7]; } set { classes[7] = value; } }
		public string ComponentLeftRoundCornerCell { get { return classes[8]; } set { classes[8] = value; } }
		public string ComponentLeftRoundCornerCellOver { get { return classes[9]; } set { classes[9] = value; } }
		public string ComponentRightRoundCornerCell { get { return classes[10]; } set { classes[10] = value; } }
		public string ComponentRightRoundCornerCellOver { get { return classes[11]; } set { classes[11] = value; } }

		/// <summary>
		/// Serializes the object to XML.
		/// </summary>
		public void Serialize(ref XmlElement parentNode)
		{
			parentNode.SetAttribute("ObjectType", objectType);
			for (int i = 0; i < names.Length; i++)
				parentNode.SetAttribute(names[i], classes[i]);
		}

		/// <summary>
		/// Deserializes the object from XML.
		/// </summary>
		public void Deserialize(XmlElement parentNode)
		{
			objectType = parentNode.GetAttribute("ObjectType");
			for (int i = 0; i < names.Length; i++)
				classes[i] = parentNode.GetAttribute(names[i]);
		}

		/// <summary>
		/// The classes as the client script reads them: the 12 names in the order of their properties.
		/// </summary>
		internal string ToJavaScript()
		{
			string[] quoted = new string[classes.Length];
			for (int i = 0; i < classes.Length; i++)
				quoted[i] = "'" + classes[i].Replace("\\", "\\\\").Replace("'", "\\'") + "'";
			return "[" + string.Join(",", quoted) + "]";
		}
	}
}
