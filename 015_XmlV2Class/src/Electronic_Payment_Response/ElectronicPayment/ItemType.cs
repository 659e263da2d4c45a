/*
 * Wraps a node for a simple value that has no member accessors.
 */
using System.Xml;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.ElectronicPayment
{
	public class ItemType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_ItemType]); } }

		
		public ItemType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		void instantiateMembers()
		{
		}
		/// <summary>
		/// Only two valid positions, eP at 0 and eM at 1; Invalid is -1.
		/// </summary>
		public enum EnumValues { eP = 0, eM = 1, Invalid = -1 }
	}
}
