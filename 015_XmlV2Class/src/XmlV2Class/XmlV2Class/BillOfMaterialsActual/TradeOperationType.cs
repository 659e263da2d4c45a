/*
 * Wraps an XML node for the TradeOperationType simple type; EnumValues has two members in mixed
 * case, eImp as 0 and eExp as 1.
 */
using System.Xml;
using System.Xml.Schema;
using Altova.Types;
using Altova;
using Altova.Xml;

namespace XmlV2Class.BillOfMaterialsActual
{
	public class TradeOperationType : Altova.Xml.TypeBase
	{
		public enum EnumValues // enumeration values
		{
			eImp, // "Imp"
			eExp, // "Exp"
			Invalid = -1
		}
	
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Wraps the binder's TradeOperationType entry in a new SimpleType on every call.
				return new	Altova.Xml.Meta.SimpleType(BillOfMaterialsActual_TypeInfo.binder.Types[BillOfMaterialsActual_TypeInfo._altova_ti_altova_TradeOperationType]);
			}
		}
	
		public TradeOperationType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
	
		private void instantiateMembers()
		{
		}
	}
}
