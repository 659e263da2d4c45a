/*
 * Wraps an XML node as a six-valued enumerated simple type; StaticInfo builds a fresh metadata
 * wrapper on each read.
 */
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.WMS_Reception
{
	public class ServiceType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_ServiceType]); }
		}
		public ServiceType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}

		public enum EnumValues : int {
			eTRANSPORT,
			eCUSTOMS,
			eSTORAGE,
			eINSURANCE,
			eFINANCIAL,
			eOTHER,
			/// <summary>
			/// Fixed at -1, apart from the valid members, which are numbered 0 to 5.
			/// </summary>
			Invalid = -1
		}
	}
}
