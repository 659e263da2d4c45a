/*
 * Wraps an XmlNode as a simple type with metadata from the shared binder table and no member
 * accessors, and names thirteen choices.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace XmlV2Class.Entity
{
	public class Agreement : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_Agreement]);
			}
		}

		public Agreement(XmlNode init) : base(init)
		{
			
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public enum EnumValues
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
			/// Lies outside the valid range, since C# numbers eG3 as 0 through eNONE as 12.
			/// </summary>
			Invalid = -1
		}
	}
}
