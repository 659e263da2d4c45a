/*
 * Wraps an XML node of a three-value enumerated simple type, with its metadata looked up from the
 * shared Logistic_Route_TypeInfo binder.
 */
using Altova.Xml;

namespace XmlV2Class.Logistic_Route
{
	public class InvoiceAuthorizationStatus : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eAUTHORIZED,
			eREJECTED,
			ePENDING,
			Invalid = -1
		}

		/// <summary>
		/// Each read builds a new SimpleType wrapper around the binder entry, so two reads return
		/// distinct objects.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_InvoiceAuthorizationStatus]);
			}
		}

		public InvoiceAuthorizationStatus(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	}
}
