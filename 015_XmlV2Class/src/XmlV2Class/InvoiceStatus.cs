/*
 * Wraps an XML node of a three-value enumerated simple type, with metadata from the shared binder.
 */
using Altova.Xml;

namespace XmlV2Class.Logistic_Route
{
	public class InvoiceStatus : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eACTIVE,
			eCLOSED,
			eCANCELED,
			Invalid = -1
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_InvoiceStatus]);
			}
		}

		/// <summary>
		/// instantiateMembers is empty here, because this simple type declares no member accessors
		/// to bind.
		/// </summary>
		public InvoiceStatus(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	}
}
