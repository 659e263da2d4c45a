/*
 * Wraps an XML node whose content is read and written as a string through Value, with metadata
 * from the binder shared across this namespace. Enumerator exposes a node sequence as
 * WarehouseNumberType objects.
 */
namespace XmlV2Class
{
	using System.Xml;
	using System.Collections;
	using Altova.Xml;
	using Altova.Types;
	using Altova.TypeInfo;
	namespace Sales_Invoice_Service_Item
	{
		#region WarehouseNumberType

		public class WarehouseNumberType : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					// Not cached: a new ComplexType descriptor is built on each read.
					return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_WarehouseNumberType]);
				}
			}



			public WarehouseNumberType(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}

			void instantiateMembers()
			{
			}


			/// <summary>
			/// Every access looks up the unnamed member and passes it with Node to
			/// XmlTreeOperations.
			/// </summary>
			public string Value { get { {MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_WarehouseNumberType_altova_unnamed];  return XmlTreeOperations.CastToString(Node, mi); } } set { {MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_WarehouseNumberType_altova_unnamed];  XmlTreeOperations.SetValue(Node, mi, value); } } }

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
						// Needs the inner item to be an XmlNode.
						return new WarehouseNumberType((XmlNode)InnerCurrent);
					}
				}
			}

		}

		#endregion WarehouseNumberType
	}
}
