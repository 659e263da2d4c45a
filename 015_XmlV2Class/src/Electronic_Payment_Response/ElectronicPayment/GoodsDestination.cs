/*
 * Wraps a node for a simple value with no member accessors of its own.
 */
using System.Xml;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.ElectronicPayment
{
	public class GoodsDestination : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_GoodsDestination]); } }

		
		public GoodsDestination(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		void instantiateMembers()
		{
		}
		/// <summary>
		/// Nine values numbered by position, not by name: e4 is absent, so e5 is 3 and e10 is 8;
		/// Invalid is -1.
		/// </summary>
		public enum EnumValues { e1 = 0, e2 = 1, e3 = 2, e5 = 3, e6 = 4, e7 = 5, e8 = 6, e9 = 7, e10 = 8, Invalid = -1 }
	}
}
