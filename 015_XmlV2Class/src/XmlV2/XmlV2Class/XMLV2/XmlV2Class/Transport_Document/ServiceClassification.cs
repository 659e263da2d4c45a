/*
 * Wraps an XML node as a simple-typed value. Its schema metadata comes from the shared
 * Transport_Document_TypeInfo binder, and a nested enum names the values eTAXES, eFEES and eOTHER.
 */
namespace XmlV2Class.Transport_Document // Transport_Document/ServiceClassification
{
	/// <summary>
	/// An XML simple type.
	/// </summary>
	public class ServiceClassification : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Each access builds a new SimpleType wrapper from the binder's Types table,
				// indexed by this type's own constant.
				return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ServiceClassification]);
			}
		}

		public ServiceClassification(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		public enum EnumValues
		{
			eTAXES = 0,
			eFEES = 1,
			eOTHER = 2,
			/// <summary>
			/// Invalid is -1, outside the 0-based range of the named values.
			/// </summary>
			Invalid = -1,
		};
	}
}
