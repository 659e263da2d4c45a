/*
 * Wraps a node for a simple value with three choices, which EnumValues numbers 0 to 2 in
 * declaration order; Invalid is -1, outside that range.
 */
using System.Xml;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.ElectronicPayment
{
	public class EventType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_EventType]); } }

		
		public EventType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		void instantiateMembers()
		{
		}
		public enum EnumValues { eDAILY = 0, eWEEKLY = 1, eMONTHLY = 2, Invalid = -1 }
	}
}
