/*
 * Wraps a node for a simple status value that has no members.
 */
using System.Xml;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.ElectronicPayment
{
	public class InvoiceAuthorizationStatus : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_InvoiceAuthorizationStatus]); } }

		
		public InvoiceAuthorizationStatus(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		void instantiateMembers()
		{
		}
		/// <summary>
		/// eAUTHORIZED is 0, eREJECTED is 1 and ePENDING is 2; Invalid is -1, below every valid
		/// position.
		/// </summary>
		public enum EnumValues { eAUTHORIZED = 0, eREJECTED = 1, ePENDING = 2, Invalid = -1 }
	}
}
