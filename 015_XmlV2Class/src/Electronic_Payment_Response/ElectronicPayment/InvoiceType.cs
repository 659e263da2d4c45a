/*
 * Wraps a node for a simple value limited to a fixed set of choices.
 */
using System.Xml;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.ElectronicPayment
{
	public class InvoiceType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_InvoiceType]); } }

		
		public InvoiceType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		void instantiateMembers()
		{
		}
		/// <summary>
		/// Eight values at positions 0 to 7, with eINVOICE first and eREWORK last; Invalid is -1.
		/// </summary>
		public enum EnumValues { eINVOICE = 0, eSCM_INVOICE = 1, eDEBIT_MEMO = 2, eCREDIT_MEMO = 3, ePROFORMA = 4, ePARTIAL_DELIVERY = 5, eVIRTUAL_TRANSFERENCE = 6, eREWORK = 7, Invalid = -1 }
	}
}
