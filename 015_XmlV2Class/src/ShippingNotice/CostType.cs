/*
 * Wraps an XML node for a simple type with two enum codes and reads its type metadata from the
 * shared binder.
 */
using System.Xml;
using System.Xml.Schema;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.ShippingNotice
{
	public class CostType : Altova.Xml.TypeBase
	{
		public new enum EnumValues
		{
			ePER,
			eFLAT,
			/// <summary>
			/// -1 lies outside ePER and eFLAT, which are 0 and 1.
			/// </summary>
			Invalid = -1,
		}

		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_CostType]); }
		}

		public CostType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
	
		private void instantiateMembers()
		{
		}
	}
}
