/*
 * Wraps an XML node as a schema simple type; StaticInfo fetches its metadata from the shared
 * binder's type table.
 */
using Altova.Xml;
using Altova.Xml.Meta;

namespace XmlV2Class.Container_Type
{
	public class EventType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new SimpleType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_EventType]); }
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
			/// Invalid is -1, outside the 0 to 2 that eDaily, eWeekly and eMonthly take in
			/// declaration order.
			/// </summary>
			Invalid = -1
		}
	}
}
