/*
 * Wraps an XML node whose string content is one of two enumerated values, offering it both as raw
 * text through Value and as an EnumValues index through EnumerationValue. Both read and write the
 * same unnamed member from the shared binder, and SetXsiType marks the node with an explicit
 * schema type.
 */
namespace XmlV2Class
{
	using System;
	using System.Xml;
	using System.Collections;
	using Altova.Xml;
	using Altova.Types;
	using Altova.TypeInfo;
	namespace Sales_Invoice_Service_Item
	{
		#region OrderClassificationType

		public class OrderClassificationType : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_OrderClassificationType]);
				}
			}



			public OrderClassificationType(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}

			void instantiateMembers()
			{
			}


			/// <summary>
			/// The numeric values double as facet indexes in the EnumerationValue setter: eM is 0,
			/// eS is 1.
			/// </summary>
			public enum EnumValues
			{
				eM,
				eS,
				Invalid = -1
			};

			/// <summary>
			/// The getter passes the text and the range 0 to 2 to GetEnumerationIndex and casts the
			/// result. The setter accepts only 0 or 1 and writes that facet's string; for example
			/// eS writes facets[1].stringValue, while Invalid (-1) throws IndexOutOfRangeException.
			/// </summary>
			public EnumValues EnumerationValue { get { {MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];  return (EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 0, 2); } } set { {MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];  if ((int)value >= 0 && (int)value < 2)  XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue); else throw new System.IndexOutOfRangeException(); } } }
			public string Value { get { {MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];  return XmlTreeOperations.CastToString(Node, mi); } } set { {MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];  XmlTreeOperations.SetValue(Node, mi, value); } } }

			public void SetXsiType()
			{
				// Sets xsi:type in the XML Schema instance namespace to OrderClassification with
				// an empty namespace.
				XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("OrderClassification", ""));
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) :
					base(inner)
				{
				}
				public override object Current
				{
					get
					{
						return new OrderClassificationType((XmlNode)InnerCurrent);
					}
				}
			}

		}

		#endregion OrderClassificationType
	}
}
