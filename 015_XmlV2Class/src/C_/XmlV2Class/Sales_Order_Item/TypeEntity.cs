/*
 * Wraps an XML node for a simple schema type with an eight-value enumeration. Each StaticInfo
 * access wraps the shared binder entry for this type in a new SimpleType.
 */
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.Sales_Order_Item
{	
	public class TypeEntity : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_TypeEntity]);
			}
		}
	
		public TypeEntity(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		/// <summary>
		/// Members are numbered 0 to 7 in order, and Invalid at -1 lies outside that range.
		/// </summary>
		public enum EnumValues {
			eCUSTOMS_BROKER = 0,
			eWAREHOUSE = 1,
			eSUPPLIER = 2,
			eCUSTOMER = 3,
			eCOMPANY = 4,
			eINSURANCE = 5,
			eCARRIER = 6,
			eSUPPLIER_CARRIER = 7,
			Invalid = -1,
		};
	}
}
