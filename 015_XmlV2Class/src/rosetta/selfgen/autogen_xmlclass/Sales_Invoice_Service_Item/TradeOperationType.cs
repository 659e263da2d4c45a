/*
 * Wraps an XML node as a simple-typed value with two operation members plus Invalid, and reads its
 * schema type metadata from the shared binder by index.
 */
using System.Xml;
using System.Xml.Schema;
using Altova.Types;
using Altova.Xml;
using XmlV2Class.Sales_Invoice_Service_Item;

namespace XmlV2Class.Sales_Invoice_Service_Item
{
	public class TradeOperationType : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_TradeOperationType]);
			}
		}
		
		#region Constructors

		public TradeOperationType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		#endregion //Constructors

		#region Enumerations	
		public enum EnumValues
		{
			eImp = 0,
			eExp = 1,
			/// <summary>
			/// Invalid is -1, apart from 0 and 1, so it never matches a real member.
			/// </summary>
			Invalid = -1,
		}
		#endregion // Enumerations
	}
}
