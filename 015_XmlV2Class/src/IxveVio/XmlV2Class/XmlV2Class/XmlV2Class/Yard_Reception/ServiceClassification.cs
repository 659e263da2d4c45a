/*
 * Wraps an XML node as a simple schema type, reads its metadata from the shared Yard_Reception
 * binder table, and enumerates the allowed classification values.
 */
using Altova.Xml;

namespace XmlV2Class.Yard_Reception
{
	/// <summary>
	/// Definition of ServiceClassification.
	/// </summary>
	public class ServiceClassification : TypeBase
	{
		/// <summary>
		/// Builds a new SimpleType wrapper around the binder's entry on every read.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_ServiceClassification]);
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
			/// Invalid is -1, outside the 0 to 2 range of the named values.
			/// </summary>
			Invalid = -1,
		}
	}
}
