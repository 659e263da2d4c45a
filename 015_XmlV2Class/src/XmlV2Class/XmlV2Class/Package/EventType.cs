using System;
using System.Xml;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.Package
{
	///<summary>Definition of a generic type: EventType (EventType)</summary>
	public class EventType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
    			return new Altova.Xml.Meta.SimpleType(Package_TypeInfo.binder.Types[Package_TypeInfo._altova_ti_altova_EventType]);
			}
		}
	    public EventType(System.Xml.XmlNode init) : base (init) 
		{
			instantiateMembers();
		}

	    private void instantiateMembers() 
		{
		}


	    // Enum value

		public enum EnumValues
		{
			eDAILY, // "DAILY"
			eWEEKLY, // "WEEKLY"
			eMONTHLY, // "MONTHLY"

			Invalid = -1 // invalid enumeration value => no IsValid___ property exists!
		};


	}

}
