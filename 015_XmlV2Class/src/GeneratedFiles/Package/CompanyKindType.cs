using System;
using Altova.Xml;
using System.Collections;
using System.Collections.Generic;

namespace XmlV2Class.Package
{
	///<summary>Information for content model element companyKind</summary>
	public class CompanyKindType : TypeBase
	{
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Package_TypeInfo.binder.Types[Package_TypeInfo._altova_ti_altova_CompanyKindType]);
			}
		}
	
		#region Constructors
		public CompanyKindType(System.Xml.XmlNode init) : base(init)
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
	
		///<summary>Enumeration values for the simple contents</summary>
		public enum EnumValues
		{
			ePRODUCER,
			eSERVICES,
			eTRADER,
			eTRADER_PRODUCER,
			Invalid = -1,
		};
	
		///<summary>Provides access to the content (a restricted xs:string) as enumeration values</summary>
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo eTarget = Package_TypeInfo.binder.Members[Package_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				return (EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(eTarget, Altova.Xml.XmlTreeOperations.CastToString(Node, eTarget), 0, 4);
			}
			set
			{
				Altova.TypeInfo.MemberInfo eTarget = Package_TypeInfo.binder.Members[Package_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				if (value >= 0 && value < (EnumValues)4)
					Altova.Xml.XmlTreeOperations.SetValue(Node, eTarget, eTarget.DataType.facets[(int)value].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}
	
		///<summary>Provides access to the content (a restricted xs:string)</summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo eTarget = Package_TypeInfo.binder.Members[Package_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				#if UNICODE
				return XmlTreeOperations.CastToString(Node, eTarget);
				#else
				return XmlTreeOperations.CastToString(Node, eTarget);
				#endif
			}
			set
			{
				Altova.TypeInfo.MemberInfo eTarget = Package_TypeInfo.binder.Members[Package_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, eTarget, value);
	
			}
		}
		public void SetXsiType()
		{
            Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("CompanyKind", ""));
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
					return new CompanyKindType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
	}
}
