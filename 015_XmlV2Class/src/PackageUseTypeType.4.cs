/*
 * Wraps one XML node whose string content is limited to two named choices. The choices are read
 * and written either as raw text through Value or as an EnumValues index through EnumerationValue.
 * Both properties use the same member entry from the shared binder, and the enumeration setter
 * writes the facet string at the chosen index. SetXsiType marks the node with an explicit schema
 * type attribute.
 */
using System;
using Altova.Xml;
using System.Xml;

using Altova.Types;
namespace XmlV2Class.Model_by_Customer
{
	public class PackageUseTypeType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_PackageUseTypeType]); }}

		public PackageUseTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get
				{
					// Each read of Current makes a new wrapper; a non-XmlNode item throws
					// InvalidCastException.
					return new XmlV2Class.Model_by_Customer.PackageUseTypeType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		public  string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}

		/// <summary>
		/// The numeric values serve as indexes into the member's facet list, so eREUSABLE must stay
		/// 0 and eDISPOSABLE must stay 1 for reads and writes to line up.
		/// </summary>
		public enum EnumValues : int
		{
			eREUSABLE = 0,
			eDISPOSABLE = 1,
			Invalid = -1,
		}

		public  EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				// Converts the node's text to a facet index searched within the range 0 to 2, and
				// casts the result to EnumValues without a range check.
				return (EnumValues)TypeBase.GetEnumerationIndex(memberInfo, XmlTreeOperations.CastToString(Node, memberInfo), 0, 2);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				// Only 0 and 1 pass the check. For example, eDISPOSABLE (1) writes
				// facets[1].stringValue as the node's text, while Invalid (-1) or any cast value
				// such as 2 throws IndexOutOfRangeException and leaves the node untouched.
				if ((int)value >= 0 && (int)value < 2)
					XmlTreeOperations.SetValue(Node, memberInfo, memberInfo.DataType.facets[(int)value].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}

		public void  SetXsiType()
		{
			// Writes an xsi:type attribute in the XML Schema instance namespace whose value is the
			// qualified name PackageUseType with an empty namespace.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("PackageUseType", ""));
		}
	}
}
