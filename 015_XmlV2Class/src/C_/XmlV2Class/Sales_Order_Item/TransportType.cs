/*
 * Wraps an XML node for a simple schema type with thirteen enumerated values. StaticInfo returns a
 * fresh SimpleType built from this type's entry in the shared Sales_Order_Item_TypeInfo binder.
 */
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.Sales_Order_Item
{	
	public class TransportType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_TransportType]);
			}
		}
	
		public TransportType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		/// <summary>
		/// The thirteen members are numbered 0 to 12 in declaration order, and Invalid at -1 falls
		/// outside them.
		/// </summary>
		public enum EnumValues {
			eAIR = 0,
			eSEA = 1,
			eTRUCK = 2,
			eRAILROADER = 3,
			eRAILROADER_DBLR = 4,
			eOTHERS = 5,
			eMAIL = 6,
			eMULTIMODAL = 7,
			eWAGON_RAILROADER = 8,
			ePIPE = 9,
			eCABLES = 10,
			ePIPELINES = 11,
			eUNDECLARED = 12,
			Invalid = -1,
		};
	}
}
