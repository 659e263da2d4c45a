/*
 * Wraps an XML node for the Produce simple type, whose EnumValues lists four answers numbered 0 to
 * 3 plus Invalid = -1.
 */
using System.Xml;
using System.Xml.Schema;
using Altova.Types;
using Altova;
using Altova.Xml;

namespace XmlV2Class.BillOfMaterialsActual
{
	public class Produce : Altova.Xml.TypeBase
	{
		public enum EnumValues // enumeration values
		{
			/// <summary>
			/// Parentheses and spaces in the string values become underscores in the member names.
			/// </summary>
			eNO_1_, // "NO (1)"
			eNO_2_, // "NO (2)"
			eNO_3_, // "NO (3)"
			eYES, // "YES"
			Invalid = -1
		}
	
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new	Altova.Xml.Meta.SimpleType(BillOfMaterialsActual_TypeInfo.binder.Types[BillOfMaterialsActual_TypeInfo._altova_ti_altova_Produce]);
			}
		}
	
		public Produce(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
	
		private void instantiateMembers()
		{
		}
	}
}
