// Written for the build from its callers (Objects/FlexFields.cs, FlexFieldExtender.DisplayNameResource): the FlexField schema classes, numbered by FlexField_TypeInfo.
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.FlexField
{
	using T = global::XmlV2Class.FlexField.FlexField_TypeInfo;
	// the document: its root FlexFields element
	public class FlexField3 : DocumentBase
	{
		public FlexField3(XmlNode init) : base(init) { }
		public MemberElement<FlexFieldsType> FlexFields { get { return new MemberElement<FlexFieldsType>(this, T.binder.Members[T._altova_mi_altova_FlexField3_altova_FlexFields], n => new FlexFieldsType(n)); } }
		public static FlexField3 LoadFromFile(string filename) { return new FlexField3(XmlTreeOperations.LoadDocument(filename)); }
	}
	public partial class FlexFieldsType : TypeBase<FlexFieldsType>
	{
		public FlexFieldsType(XmlNode init) : base(init) { }
		public MemberElement<FlexField2> FlexField4 { get { return new MemberElement<FlexField2>(this, T.binder.Members[T._altova_mi_altova_FlexFieldsType_altova_FlexField4], n => new FlexField2(n)); } }
	}
	public partial class FlexField2 : TypeBase<FlexField2>
	{
		public FlexField2(XmlNode init) : base(init) { }
		public MemberAttribute<string> Class2 { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_FlexField2_altova_Class2]); } }
		public MemberAttribute<string> FieldName { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_FlexField2_altova_FieldName]); } }
		public MemberElement<ResourceType> Resource { get { return new MemberElement<ResourceType>(this, T.binder.Members[T._altova_mi_altova_FlexField2_altova_Resource], n => new ResourceType(n)); } }
	}
	// a flex field's resource name: an element of string content
	public partial class ResourceType : TypeBase<ResourceType>
	{
		public ResourceType(XmlNode init) : base(init) { }
		public string Value { get { return XmlTreeOperations.CastToString(Node, T.binder.Members[T._altova_mi_altova_ResourceType_altova_unnamed]); } }
	}
}
