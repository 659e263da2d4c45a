/*
 * Wraps an XML node holding a restricted value, giving its schema metadata through StaticInfo and
 * its allowed codes as EnumValues.
 */
namespace XmlV2Class.Purchase_Order
{
	public class TransportServiceType : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_TransportServiceType]);
			}
		}
	
	
	
		public TransportServiceType(System.Xml.XmlNode init) : 
				base(init)
		{
			instantiateMembers();
		}
	
	
		private void instantiateMembers()
		{
		}
		
	
	
		/// <summary>
		/// Members number from 0 in declaration order, and Invalid is fixed at -1 apart from them.
		/// </summary>
		public enum EnumValues
		{
			eCOA,
			eCOB,
			eREG,
			eNOR,
			eIAT,
			eFLA,
			eNOR2,
			eIMP,
			Invalid = -1
		}
		
	
	}
}
