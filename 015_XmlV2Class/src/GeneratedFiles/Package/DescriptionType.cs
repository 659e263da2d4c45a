using Altova.Xml;
using System.Collections;
using System.Collections.Generic;

namespace XmlV2Class.Package
{
	///<summary>Information for content model element description</summary>
	public class DescriptionType : TypeBase
	{
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Package_TypeInfo.binder.Types[Package_TypeInfo._altova_ti_altova_DescriptionType]);
			}
		}
	
		#region Constructors
		public DescriptionType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion // Constructors
	
		#region Instantiation
		private void instantiateMembers()
		{
		}
		#endregion // Instantiation
	
		#region Elements
		#endregion // Elements
	
	
		#region Attributes
		#endregion // Attributes
	
		///<summary>Provides access to the content (a restricted xs:string)</summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo eTarget = Package_TypeInfo.binder.Members[Package_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];
				#if UNICODE
				return XmlTreeOperations.CastToString(Node, eTarget);
				#else
				return XmlTreeOperations.CastToString(Node, eTarget);
				#endif
			}
			set
			{
				Altova.TypeInfo.MemberInfo eTarget = Package_TypeInfo.binder.Members[Package_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, eTarget, value);
			}
		}
	
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					return new DescriptionType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
	}
	
	///<summary>Information for content model element description</summary>
	public class DescriptionType2 : TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Package_TypeInfo.binder.Types[Package_TypeInfo._altova_ti_altova_DescriptionType2]);
			}
		}
	
		#region Constructors
		public DescriptionType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion // Constructors
	
		#region Instantiation
		private void instantiateMembers()
		{
		}
		#endregion // Instantiation
	}
}
