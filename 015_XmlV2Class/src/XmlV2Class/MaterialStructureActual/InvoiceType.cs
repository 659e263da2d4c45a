/*
 * Wraps an XML node as a simple schema type with the values listed in EnumValues, and looks up its
 * metadata in the binder by a type-info index.
 */
using Altova.Xml;
using System.Xml;

namespace XmlV2Class.MaterialStructureActual
{
	public class InvoiceType : TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_InvoiceType]);
			}
		}

		public InvoiceType(XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

		/// <summary>
		/// Values 0 to 7 follow declaration order, so inserting a member shifts every number after
		/// it.
		/// </summary>
		public enum EnumValues
		{
			eINVOICE = 0,
			eSCM_INVOICE = 1,
			eDEBIT_MEMO = 2,
			eCREDIT_MEMO = 3,
			ePROFORMA = 4,
			ePARTIAL_DELIVERY = 5,
			eVIRTUAL_TRANSFERENCE = 6,
			eREWORK = 7,
			Invalid = -1,
		}
	}
}
