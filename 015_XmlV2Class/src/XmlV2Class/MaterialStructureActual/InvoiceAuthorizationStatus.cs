/*
 * Wraps an XML node as a simple schema type whose values are listed in EnumValues, and exposes
 * binder metadata through StaticInfo.
 */
using Altova.Xml;
using System.Xml;

namespace XmlV2Class.MaterialStructureActual
{
	public class InvoiceAuthorizationStatus : TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_InvoiceAuthorizationStatus]);
			}
		}

		/// <summary>
		/// The node is handed to TypeBase; instantiateMembers then runs but has no child members to
		/// set up.
		/// </summary>
		public InvoiceAuthorizationStatus(XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

		public enum EnumValues
		{
			eAUTHORIZED = 0,
			eREJECTED = 1,
			ePENDING = 2,
			Invalid = -1,
		}
	}
}
