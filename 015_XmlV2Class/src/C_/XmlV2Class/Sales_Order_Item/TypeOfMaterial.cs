/*
 * Wraps an XML node for a simple schema type with six enumerated values. StaticInfo builds new
 * metadata from this type's entry in the shared binder.
 */
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.Sales_Order_Item
{	
	public class TypeOfMaterial : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_TypeOfMaterial]);
			}
		}
	
		public TypeOfMaterial(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		/// <summary>
		/// Values run from 0 to 5 in declaration order, and Invalid is -1.
		/// </summary>
		public enum EnumValues {
			eFERT = 0,
			eHALB = 1,
			eZERS = 2,
			eZFHM = 3,
			eZHIB = 4,
			eZROH = 5,
			Invalid = -1,
		};
	}
}
