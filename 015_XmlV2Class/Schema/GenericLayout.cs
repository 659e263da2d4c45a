// Written for the build from its callers (LayoutBLL.LoadValues/LoadValuesSheet): the GenericLayout schema classes, numbered by GenericLayout_TypeInfo.
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.GenericLayout
{
	using T = global::XmlV2Class.GenericLayout.GenericLayout_TypeInfo;
	// the document (its class with the load/create/save operations is in Used013.cs): the root GenericLayout element
	partial class GenericLayout2
	{
		public MemberElement<GenericLayoutType> GenericLayout3 { get { return new MemberElement<GenericLayoutType>(this, T.binder.Members[T._altova_mi_altova_GenericLayout2_altova_GenericLayout3], n => new GenericLayoutType(n)); } }
	}
	public partial class GenericLayoutType : TypeBase<GenericLayoutType>
	{
		public GenericLayoutType(XmlNode init) : base(init) { }
		public MemberElement<LayoutType> Layout { get { return new MemberElement<LayoutType>(this, T.binder.Members[T._altova_mi_altova_GenericLayoutType_altova_Layout], n => new LayoutType(n)); } }
	}
	public partial class LayoutType : TypeBase<LayoutType>
	{
		public LayoutType(XmlNode init) : base(init) { }
		public MemberAttribute<string> Name { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_LayoutType_altova_Name]); } }
		public MemberElement<SheetType> Sheet { get { return new MemberElement<SheetType>(this, T.binder.Members[T._altova_mi_altova_LayoutType_altova_Sheet], n => new SheetType(n)); } }
	}
	public partial class SheetType : TypeBase<SheetType>
	{
		public SheetType(XmlNode init) : base(init) { }
		public MemberAttribute<string> Name { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_SheetType_altova_Name]); } }
		public MemberElement<SerieType> Serie { get { return new MemberElement<SerieType>(this, T.binder.Members[T._altova_mi_altova_SheetType_altova_Serie], n => new SerieType(n)); } }
	}
	public partial class SerieType : TypeBase<SerieType>
	{
		public SerieType(XmlNode init) : base(init) { }
		public MemberAttribute<int> Number { get { return new MemberAttribute<int>(this, T.binder.Members[T._altova_mi_altova_SerieType_altova_Number]); } }
		public MemberElement<SerieValuesType> SerieValues { get { return new MemberElement<SerieValuesType>(this, T.binder.Members[T._altova_mi_altova_SerieType_altova_SerieValues], n => new SerieValuesType(n)); } }
	}
	public partial class SerieValuesType : TypeBase<SerieValuesType>
	{
		public SerieValuesType(XmlNode init) : base(init) { }
		public MemberAttribute<int> Item { get { return new MemberAttribute<int>(this, T.binder.Members[T._altova_mi_altova_SerieValuesType_altova_Item]); } }
		public MemberElement<ValuesType> Values { get { return new MemberElement<ValuesType>(this, T.binder.Members[T._altova_mi_altova_SerieValuesType_altova_Values], n => new ValuesType(n)); } }
	}
	public partial class ValuesType : TypeBase<ValuesType>
	{
		public ValuesType(XmlNode init) : base(init) { }
		public MemberAttribute<string> Name { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_ValuesType_altova_Name]); } }
		public MemberAttribute<string> Value2 { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_ValuesType_altova_Value2]); } }
	}
}
