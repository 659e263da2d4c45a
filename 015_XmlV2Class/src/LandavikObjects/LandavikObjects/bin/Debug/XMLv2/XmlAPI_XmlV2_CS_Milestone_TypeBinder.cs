/*
 * Wraps XML nodes as three enumerated simple types, each listing its allowed values in a nested
 * EnumValues. Each class passes its node to TypeBase and exposes StaticInfo, which looks up its
 * metadata in the shared Milestone_TypeInfo.binder table by a class-specific index.
 */
namespace XmlV2Class.Milestone
{
using Altova.Types;

	public class LogMessage : global::Altova.Xml.TypeBase
	{
		public static new global::Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				// A new SimpleType is built on every read, and the index constant selects this
				// class's entry, so a wrong index would describe a different type.
				return new global::Altova.Xml.Meta.SimpleType(Milestone_TypeInfo.binder.Types[Milestone_TypeInfo._altova_ti_altova_LogMessage]);
			}
		}

	// Constructor
		public LogMessage(System.Xml.XmlNode init) : base(init)
		{
			// The member setup has an empty body, so construction only stores the node through the
			// base constructor.
			instantiateMembers();
		}
	// Member instatiation
		private void instantiateMembers()
		{
		}

		public enum EnumValues{
			eERROR = 0, //ERROR
			eOK = 1, //OK
			eUSER_PASSWORD_NOT_AUTHORIZED = 2, //USER_PASSWORD_NOT_AUTHORIZED
			eXML_NOT_VALID = 3, //XML_NOT_VALID
			/// <summary>
			/// Invalid sits at -1, outside the 0-based listed values, so it cannot collide with a
			/// real entry.
			/// </summary>
			Invalid = -1
		}
	}


	public class MeasureType : global::Altova.Xml.TypeBase
	{
		public static new global::Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new global::Altova.Xml.Meta.SimpleType(Milestone_TypeInfo.binder.Types[Milestone_TypeInfo._altova_ti_altova_MeasureType]);
			}
		}

	// Constructor
		public MeasureType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
	// Member instatiation
		private void instantiateMembers()
		{
		}

		public enum EnumValues{
			eDISTANCE = 0, //DISTANCE
			eWEIGHT = 1, //WEIGHT
			eVOLUME = 2, //VOLUME
			eOTHERS = 3, //OTHERS
			eLENGTH = 4, //LENGTH
			eTIME = 5, //TIME
			eCAPACITY = 6, //CAPACITY
			eSURFACE = 7, //SURFACE
			eFULL_EQUIPMENT = 8, //FULL_EQUIPMENT
			eCHARTER = 9, //CHARTER
			Invalid = -1
		}
	}


	public class MethodOfValuation : global::Altova.Xml.TypeBase
	{
		public static new global::Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new global::Altova.Xml.Meta.SimpleType(Milestone_TypeInfo.binder.Types[Milestone_TypeInfo._altova_ti_altova_MethodOfValuation]);
			}
		}

	// Constructor
		public MethodOfValuation(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
	// Member instatiation
		private void instantiateMembers()
		{
		}

		public enum EnumValues{
			eTVS = 0, //TVS
			eCV = 1, //CV
			eTV = 2, //TV
			eTVI = 3, //TVI
			eUPVS = 4, //UPVS
			eRV = 5, //RV
			eLR = 6, //LR
			Invalid = -1
		}
	}


}
