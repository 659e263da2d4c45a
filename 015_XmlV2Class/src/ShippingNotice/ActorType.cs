/*
 * Wraps an XML node for a simple type with three enum codes and reads its type metadata from the
 * shared binder.
 */
using System.Xml;
using System.Xml.Schema;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.ShippingNotice
{
	public class ActorType : Altova.Xml.TypeBase
	{
		public new enum EnumValues
		{
			e1,
			e2,
			e3,
			/// <summary>
			/// -1 lies below e1 to e3, which number 0 to 2.
			/// </summary>
			Invalid = -1,
		}

		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_ActorType]); }
		}

		public ActorType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
	
		private void instantiateMembers()
		{
		}
	}
}
