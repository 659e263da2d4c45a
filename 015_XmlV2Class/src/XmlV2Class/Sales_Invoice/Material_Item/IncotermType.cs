/*
 * Wraps one XML node whose text holds one of 19 listed codes and gives two views of it.
 * EnumerationValue converts between that text and EnumValues by position, while Value reads and
 * writes the raw string without the enum mapping. Both resolve the same member entry from the
 * shared binder tables on each access, and the nested Enumerator wraps each node of an inner
 * sequence.
 */
namespace XmlV2Class.Sales_Invoice_Material_Item
{
	using System;
	using System.Collections;
	using System.Xml;
	using Altova.Xml;
	
	public class IncotermType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_IncotermType]);
			}
		}
	
		public IncotermType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		public IncotermType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				// The bounds 0 and 19 span exactly the named members, from eCFR at 0 through ePPD
				// at 18.
				return (IncotermType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 0, 19);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				// Only positions 0 to 18 pass, so Invalid (-1) or an out-of-range cast integer
				// throws IndexOutOfRangeException. Otherwise the facet at that position supplies
				// the text: eFOB (15) writes facets[15].stringValue, so member order must match
				// facet order.
				if (value >= 0 && (int)value < 19) XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue); else throw new System.IndexOutOfRangeException();
			}
		}
		
		public enum EnumValues
		{
			eCFR = 0,
			eCIF = 1,
			eCIP = 2,
			eCOL = 3,
			eCPT = 4,
			eDAF = 5,
			eDAP = 6,
			eDAT = 7,
			eDDP = 8,
			eDDU = 9,
			eDEQ = 10,
			eDES = 11,
			eEXW = 12,
			eFAS = 13,
			eFCA = 14,
			eFOB = 15,
			eN_A = 16,
			ePPA = 17,
			ePPD = 18,
			Invalid = -1,
		}
		
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	
		public void SetXsiType()
		{
			// Sets xsi:type, in the XML Schema instance namespace, to the name Incoterm with an
			// empty namespace.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Incoterm", ""));
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}

			public override System.Object Current
			{
				get
				{
					return new IncotermType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
}
