/*
 * Wraps an XML node as a simple schema type, reads its metadata from the shared Yard_Reception
 * binder table, and enumerates six named service values plus Invalid.
 */
using Altova.Xml;

namespace XmlV2Class.Yard_Reception
{
	/// <summary>
	/// Definition of ServiceType.
	/// </summary>
	public class ServiceType : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Each read creates a new wrapper for the same binder entry.
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_ServiceType]);
			}
		}

		public ServiceType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			eTRANSPORT = 0,
			eCUSTOMS = 1,
			eSTORAGE = 2,
			eINSURANCE = 3,
			eFINANCIAL = 4,
			eOTHER = 5,
			/// <summary>
			/// Invalid is -1, outside the 0 to 5 range of the named values.
			/// </summary>
			Invalid = -1,
		}
	}
}
