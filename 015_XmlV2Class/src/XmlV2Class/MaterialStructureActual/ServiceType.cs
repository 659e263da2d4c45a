/*
 * Wraps an XML node, passed unchanged to the base class, as a simple schema type with six named
 * values.
 */
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.MaterialStructureActual
{
	public class ServiceType : Altova.Xml.TypeBase
{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(global::XmlV2Class.MaterialStructureActual.MaterialStructureActual_TypeInfo.binder.Types[global::XmlV2Class.MaterialStructureActual.MaterialStructureActual_TypeInfo._altova_ti_altova_ServiceType]);
			}
		}
		public ServiceType(System.Xml.XmlNode init) : base(init)
		{
			this.instantiateMembers();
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
			/// Invalid is -1, below the 0 to 5 range of the named values, so it never equals one of
			/// them.
			/// </summary>
			Invalid = -1
		}
}
}
