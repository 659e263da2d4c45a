/*
 * Wraps an XML node whose value must be one of the ten entries listed in EnumValues; StaticInfo
 * gives the schema type.
 */
using System.Xml;
using Altova.Types;
using Altova.TypeInfo;
using Altova.Xml;

namespace XmlV2Class.ShippingNotice
{
	// XML Schema complexType/element RegimenType
	public class RegimenType : Altova.Xml.TypeBase
	{
		#region Static interface
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( ShippingNotice_TypeInfo.binder.Types[ ShippingNotice_TypeInfo._altova_ti_altova_RegimenType ] );
			}
		}
		
		#endregion

		
		public RegimenType (System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		// XML Schema enumeration facets values and Java/.NET style enumeration properties
		public enum EnumValues
		{
			eIMD,
			eEXD,
			eITR,
			eITE,
			eETR,
			eETE,
			eDFI,
			eRFE,
			eTRA,
			eRFS,
			/// <summary>
			/// Ten real members hold positions 0 to 9 in declaration order, eIMD first and eRFS
			/// last; Invalid is -1.
			/// </summary>
			Invalid = -1
		}
	}
}
