/*
 * Wraps an XML node for a simple schema type with four enumerated values. StaticInfo returns a new
 * SimpleType over this type's binder entry each time it is read.
 */
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.Sales_Order_Item
{	
	public class UpdateType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_UpdateType]);
			}
		}
	
		public UpdateType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		/// <summary>
		/// Members are numbered 0 to 3, with Invalid at -1 outside that range.
		/// </summary>
		public enum EnumValues {
			eEXCEPTION = 0,
			eTRANSACTION = 1,
			eCOWORKERS = 2,
			eBUSINESS_NETWORK = 3,
			Invalid = -1,
		};
	}
}
