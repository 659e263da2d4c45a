/*
 * Wraps an XML node for a simple schema type and lists its allowed values as an enum.
 */
using Altova.Xml;

namespace XmlV2Class.Purchase_Invoice_Service_Item
{
	public class EventType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_EventType]); }
		}

		public EventType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			eDaily,
			eWeekly,
			eMonthly,

			/// <summary>
			/// -1 keeps it apart from eDaily=0, eWeekly=1, eMonthly=2.
			/// </summary>
			Invalid = -1
		};
	} // EventType
} // Purchase_Invoice_Service_Item
