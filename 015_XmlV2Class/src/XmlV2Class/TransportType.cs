/*
 * Wraps an XML node holding one of a closed list of codes, and StaticInfo looks its schema type up
 * in the shared binder on every access.
 */
namespace XmlV2Class.Purchase_Order
{
	public class TransportType : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_TransportType]);
			}
		}
	
	
	
		public TransportType(System.Xml.XmlNode init) : 
				base(init)
		{
			instantiateMembers();
		}
	
	
		private void instantiateMembers()
		{
		}
		
	
	
		/// <summary>
		/// The codes take 0 to 12 in declaration order, so Invalid at -1 never collides with them.
		/// </summary>
		public enum EnumValues
		{
			eAIR,
			eSEA,
			eTRUCK,
			eRAILROADER,
			eRAILROADER_DBLR,
			eOTHERS,
			eMAIL,
			eMULTIMODAL,
			eWAGON_RAILROADER,
			ePIPE,
			eCABLES,
			ePIPELINES,
			eUNDECLARED,
			Invalid = -1
		}
		
	
	}
}
