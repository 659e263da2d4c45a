/*
 * Wraps an XML node holding an EventType value. StaticInfo returns a new SimpleType over this
 * type's entry in Service_TypeInfo.binder.Types.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;



namespace XmlV2Class.Service
{
	///<summary>Info for type EventType.</summary>
	public class EventType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {return new Altova.Xml.Meta.SimpleType(Service_TypeInfo.binder.Types[Service_TypeInfo._altova_ti_altova_EventType]);}
		}
		
		/// <summary>
		/// eDaily is 0, eMonthly is 2, and Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			eDaily,
			eWeekly,
			eMonthly,
			Invalid = -1,
		}
		
		public EventType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
