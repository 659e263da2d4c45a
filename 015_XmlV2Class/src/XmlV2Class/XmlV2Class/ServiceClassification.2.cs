/*
 * Wraps an XML node as a three-valued enumerated simple type, taking its type metadata from a
 * shared binder table.
 */
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.WMS_Reception
{
	public class ServiceClassification : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_ServiceClassification]); }
		}
		public ServiceClassification(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}

		public enum EnumValues : int {
			eTAXES,
			eFEES,
			eOTHER,
			/// <summary>
			/// Fixed at -1, apart from the valid members, which are numbered 0 to 2.
			/// </summary>
			Invalid = -1
		}
	}
}
