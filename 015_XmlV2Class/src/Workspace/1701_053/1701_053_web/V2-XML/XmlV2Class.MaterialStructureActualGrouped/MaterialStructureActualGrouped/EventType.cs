/*
 * Wraps an XML node as a simple type with three enumerated period values and a descriptor from the
 * shared binder.
 */
using Altova.Xml;


namespace XmlV2Class.MaterialStructureActualGrouped
{
	public class EventType : Altova.Xml.TypeBase
	{
		public EventType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }


public static Altova.Xml.Meta.SimpleType StaticInfo
{
    get
    {
        return new Altova.Xml.Meta.SimpleType(MaterialStructureActualGrouped_TypeInfo.binder.Types[MaterialStructureActualGrouped_TypeInfo._altova_ti_altova_EventType]);
    }
}



    	private void instantiateMembers()
    	{
    	}



		/// <summary>
		/// Ordering is by declaration, so eMONTHLY = 2 is the highest valid value.
		/// </summary>
		public enum EnumValues { eDAILY = 0, eWEEKLY = 1, eMONTHLY = 2, Invalid = -1 };



	}
}
