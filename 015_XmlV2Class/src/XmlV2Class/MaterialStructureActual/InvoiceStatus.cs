/*
 * Wraps an XML node as a simple schema type restricted to the values in EnumValues, and exposes
 * metadata from the shared binder.
 */
using Altova.Xml;
using System.Xml;

namespace XmlV2Class.MaterialStructureActual
{
	public class InvoiceStatus : TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_InvoiceStatus]);
			}
		}

		public InvoiceStatus(XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

		/// <summary>
		/// Real values run 0 to 2 in declaration order, and Invalid at -1 lies outside them.
		/// </summary>
		public enum EnumValues
		{
			eACTIVE = 0,
			eCLOSED = 1,
			eCANCELED = 2,
			Invalid = -1,
		}
	}
}
