/*
 * Wraps an XML node for the OwnType simple type; EnumValues has two members, 0 and 1, plus Invalid
 * = -1.
 */
using System.Xml;
using System.Xml.Schema;
using Altova.Types;
using Altova;
using Altova.Xml;

namespace XmlV2Class.BillOfMaterialsActual
{
	public class OwnType : Altova.Xml.TypeBase
	{
		public enum EnumValues // enumeration values
		{
			eOWN, // "OWN"
			/// <summary>
			/// The space in the string value becomes an underscore in the member name.
			/// </summary>
			eTHIRD_PARTIES, // "THIRD PARTIES"
			Invalid = -1
		}
	
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new	Altova.Xml.Meta.SimpleType(BillOfMaterialsActual_TypeInfo.binder.Types[BillOfMaterialsActual_TypeInfo._altova_ti_altova_OwnType]);
			}
		}
	
		public OwnType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
	
		private void instantiateMembers()
		{
		}
	}
}
