/*
 * Wraps an XML node as a simple type with ten enumerated values, numbered 0 to 9, which
 * MeasureUnit.Type2 reads and writes.
 */
using System.Xml;
using Altova.Xml;
using Altova.Types;
namespace XmlV2Class.Packing_List_Item
{
	public class MeasureType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_MeasureType]);
			}
		}
		/// <summary>
		/// MeasureUnit.Type2 indexes the schema facets by these numbers, so reordering them changes
		/// which string gets written.
		/// </summary>
		public enum EnumValues
		{
			eDISTANCE = 0,
			eWEIGHT = 1,
			eVOLUME = 2,
			eOTHERS = 3,
			eLENGTH = 4,
			eTIME = 5,
			eCAPACITY = 6,
			eSURFACE = 7,
			eFULL_EQUIPMENT = 8,
			eCHARTER = 9,
			Invalid = -1
		}
		public MeasureType(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
		}
		
		private void instantiateMembers() {
		}
		
	}
}
