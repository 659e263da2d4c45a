/*
 * Wraps an XML node holding an Agreement simple-type value and looks up its schema type entry in
 * Location_TypeInfo.binder.
 */
using System.Xml;
using Altova.Xml;
using SchemaTypes = Altova.Xml.Meta;
namespace XmlV2Class.Location
{
	public class Agreement : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Location_TypeInfo.binder.Types[Location_TypeInfo._altova_ti_altova_Agreement]);
			}
		}

		public Agreement(System.Xml.XmlNode init)
			:base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public enum EnumValues {
			/// <summary>
			/// Members take 0 upward in declaration order, so eG3 is 0 and eNONE is 12; trailing
			/// comments give the literal text, and slashes are dropped from the identifiers.
			/// </summary>
			eG3,	// G3
			eTLCUEM,	// TLC/UEM
			eTLCAN,	// TLC/AN
			eM_CR,	// M_CR
			eM_B,	// M_B
			eM_CH,	// M_CH
			eTN,	// TN
			eM_U,	// M_U
			eM_I,	// M_I
			eM_N,	// M_N
			eAAE,	// AAE
			eAELC,	// AELC
			eNONE,	// NONE
			
			Invalid = -1
		};
	}
}
