/*
 * Wraps an XML node that holds one of three enumerated values: eDAILY, eWEEKLY or eMONTHLY. It
 * also exposes the type's schema metadata.
 */
using System.Xml;
using Altova.Types;

namespace XmlV2Class.Attached_Documents
{
	public class EventType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eDAILY = 0,
			eWEEKLY = 1,
			eMONTHLY = 2,
			Invalid = -1,
		};


		public EventType (XmlNode init) : base(init)
		{
			
			InstantiateMembers ();
		}

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			 // Builds a new SimpleType from the binder's Types entry for EventType each time it is
			 // read.
			 get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_EventType]); }
		}
	
		void InstantiateMembers()
		{
		}

	}

}
