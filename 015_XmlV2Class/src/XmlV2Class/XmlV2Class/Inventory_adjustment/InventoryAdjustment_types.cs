/*
 * Defines three simple-type wrappers over XML nodes for inventory adjustment data: location kinds,
 * log message outcomes and measure kinds. Each class passes its XmlNode to the base type and then
 * runs an empty member-setup hook. Each lists its allowed values as an enum whose Invalid member
 * is -1. Its static StaticInfo builds metadata by looking the type up in the shared binder's Types
 * table.
 */
namespace XmlV2Class.InventoryAdjustment
{
	#region LocationType

	public class LocationType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Members take implicit values from 0 in order, so eFOR is 0 and eCUS is 8; Invalid is
		/// pinned to -1 so it never collides with a listed value.
		/// </summary>
		public enum EnumValues
		{
			eFOR,
			eCOM,
			eWDC,
			eCBW,
			eMIX,
			eTCL,
			eCLI,
			eSUP,
			eCUS,
			Invalid = -1,
		}

		/// <summary>
		/// Each get constructs a new SimpleType around the binder entry rather than caching one.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(InventoryAdjustment.InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment.InventoryAdjustment_TypeInfo._altova_ti_altova_LocationType]);
			}
		}


		public LocationType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		void instantiateMembers()
		{
			// begin altova-content-handler
			#region altova-content-handler
			#endregion
			// end altova-content-handler
		}
	}

	#endregion
	#region LogMessage

	public class LogMessage : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eERROR,
			eOK,
			eUSER_PASSWORD_NOT_AUTHORIZED,
			eXML_NOT_VALID,
			Invalid = -1,
		}

		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(InventoryAdjustment.InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment.InventoryAdjustment_TypeInfo._altova_ti_altova_LogMessage]);
			}
		}


		public LogMessage(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		void instantiateMembers()
		{
			// begin altova-content-handler
			#region altova-content-handler
			#endregion
			// end altova-content-handler
		}
	}

	#endregion
	#region MeasureType

	public class MeasureType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eDISTANCE,
			eWEIGHT,
			eVOLUME,
			eOTHERS,
			eLENGTH,
			eTIME,
			eCAPACITY,
			eSURFACE,
			eFULL_EQUIPMENT,
			eCHARTER,
			Invalid = -1,
		}

		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(InventoryAdjustment.InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment.InventoryAdjustment_TypeInfo._altova_ti_altova_MeasureType]);
			}
		}


		public MeasureType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		void instantiateMembers()
		{
			// begin altova-content-handler
			#region altova-content-handler
			#endregion
			// end altova-content-handler
		}
	}

	#endregion
}
