using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;

namespace DrameTec.EasyMenu_Pro
{
	/// <summary>
	/// The CSS classes of a menu: one CSSClasses per component type.
	/// </summary>
	[Serializable(), ToolboxItem(false)]
	public class CSSClassesCollection : CollectionBase
	{
		public CSSClasses this[int index]
		{
			get { return (CSSClasses)List[index]; }
		}

		/// <summary>
		/// The classes of a component type, or null.
		/// </summary>
		public CSSClasses this[Type componentType]
		{
			get
			{
				foreach (CSSClasses classes in List)
					if (classes.ObjectType == componentType.FullName)
						return classes;
				return null;
			}
		}

		/// <summary>
		/// Adds the classes of a component type and returns their index. A type keeps one set:
		/// classes given their own names replace the default ones, default ones never replace named ones.
		/// </summary>
		public int Add(CSSClasses classes)
		{
			for (int i = 0; i < Count; i++)
			{
				if (this[i].ObjectType == classes.ObjectType)
				{
					if (this[i] != classes && this[i].IsDefault && !classes.IsDefault)
						List[i] = classes;
					return i;
				}
			}
			return List.Add(classes);
		}

		/// <summary>
		/// Writes the collection as the client script reads it: { 'TypeName': [12 class names], ... }.
		/// </summary>
		public void Render(HtmlTextWriter writer)
		{
			writer.Write("{");
			for (int i = 0; i < Count; i++)
			{
				string type = this[i].ObjectType;
				writer.Write((i > 0 ? "," : "") + "'" + type.Substring(type.LastIndexOfAny(new char[] { '.', '+' }) + 1) + "':" + this[i].ToJavaScript());
			}
			writer.Write("}");
		}
	}
}
