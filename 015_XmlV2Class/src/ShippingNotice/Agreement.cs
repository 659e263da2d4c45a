/*
 * Wraps an XML node for a simple type with thirteen enum codes and reads its type metadata from
 * the shared binder.
 */
using System.Xml;
using System.Xml.Schema;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.ShippingNotice
{
	public class Agreement : Altova.Xml.TypeBase
	{
		public new enum EnumValues
		{
			eG3,
			eTLCUEM,
			eTLCAN,
			eM_CR,
			eM_B,
			eM_CH,
			eTN,
			eM_U,
			eM_I,
			eM_N,
			eAAE,
			eAELC,
			eNONE,
			/// <summary>
			/// -1 lies outside eG3 through eNONE, which number 0 to 12.
			/// </summary>
			Invalid = -1,
		}

		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			// Each get builds a new SimpleType around the Types entry at this type's index.
			get { return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_Agreement]); }
		}

		public Agreement(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
	
		private void instantiateMembers()
		{
		}
	}
}
