/*
 * Wraps an XmlNode as a simple type with metadata from the shared binder table and no member
 * accessors, and names seven choices.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace XmlV2Class.Entity
{
	public class CriteriaPreferential : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_CriteriaPreferential]);
			}
		}

		public CriteriaPreferential(XmlNode init) : base(init)
		{
			
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			/// <summary>
			/// C# numbers eA as 0 through eG as 6, while Invalid sits at -1 outside that range.
			/// </summary>
			eA, /* A
						*/
			eB, /* B
						*/
			eC, /* C
						*/
			eD, /* D
						*/
			eE, /* E
						*/
			eF, /* F
						*/
			eG, /* G
						*/
			Invalid = -1
		}
	}
}
