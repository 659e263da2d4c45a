/*
 * Wraps an XML node as a simple type with five enumerated values, numbered 0 to 4.
 */
using System.Xml;
using Altova.Xml;
using Altova.Types;
namespace XmlV2Class.Packing_List_Item
{
	public class OtherInstances : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Returns a new metadata object on each read, taken from the shared binder's type
				// table.
				return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_OtherInstances]);
			}
		}
		public enum EnumValues
		{
			eACU = 0,
			eDMI = 1,
			eFGM = 2,
			eIM = 3,
			eN_A = 4,
			Invalid = -1
		}
		public OtherInstances(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
		}
		
		private void instantiateMembers() {
		}
		
	}
}
