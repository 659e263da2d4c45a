/*
 * Wraps a node for a simple value and has nothing to build in instantiateMembers.
 */
using System.Xml;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.ElectronicPayment
{
	public class InvoiceStatus : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_InvoiceStatus]); } }

		
		public InvoiceStatus(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		void instantiateMembers()
		{
		}
		/// <summary>
		/// Three positions, 0 to 2, in declaration order; Invalid stays at -1.
		/// </summary>
		public enum EnumValues { eACTIVE = 0, eCLOSED = 1, eCANCELED = 2, Invalid = -1 }
	}
}
