/*
 * Wraps an XML node of a simple schema type with eight allowed codes; the constructor binds
 * nothing further because instantiateMembers is empty.
 */
namespace XmlV2Class.Purchase_Order
{
	public class TypeEntity : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_TypeEntity]);
			}
		}
	
	
	
		public TypeEntity(System.Xml.XmlNode init) : 
				base(init)
		{
			instantiateMembers();
		}
	
	
		private void instantiateMembers()
		{
		}
		
	
	
		/// <summary>
		/// Declaration order sets the numbers from eCUSTOMS_BROKER 0 through eSUPPLIER_CARRIER 7,
		/// so inserting a member shifts every later one.
		/// </summary>
		public enum EnumValues
		{
			eCUSTOMS_BROKER,
			eWAREHOUSE,
			eSUPPLIER,
			eCUSTOMER,
			eCOMPANY,
			eINSURANCE,
			eCARRIER,
			eSUPPLIER_CARRIER,
			Invalid = -1
		}
		
	
	}
}
