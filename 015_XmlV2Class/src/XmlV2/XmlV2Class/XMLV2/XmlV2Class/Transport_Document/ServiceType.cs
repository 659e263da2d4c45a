/*
 * Wraps an XML node as a simple-typed value in the same way as ServiceClassification. Metadata
 * comes from the binder's Types table through this type's own index, and the enum lists six named
 * values.
 */
namespace XmlV2Class.Transport_Document // Transport_Document/ServiceType
{
	/// <summary>
	/// An XML simple type.
	/// </summary>
	public class ServiceType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// A new SimpleType is created on every get, so two reads do not return the same
				// object.
				return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ServiceType]);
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
			/// Invalid is -1, outside the named range 0 to 5.
			/// </summary>
			Invalid = -1,
		};
	}
}
