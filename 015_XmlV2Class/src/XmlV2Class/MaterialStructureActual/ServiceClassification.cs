/*
 * Wraps an XML node, passed unchanged to the base class, as a simple schema type with three named
 * values.
 */
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.MaterialStructureActual
{
	public class ServiceClassification : Altova.Xml.TypeBase
{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Each read builds a new metadata object from the shared type table entry for this
				// type.
				return new Altova.Xml.Meta.SimpleType(global::XmlV2Class.MaterialStructureActual.MaterialStructureActual_TypeInfo.binder.Types[global::XmlV2Class.MaterialStructureActual.MaterialStructureActual_TypeInfo._altova_ti_altova_ServiceClassification]);
			}
		}
		public ServiceClassification(System.Xml.XmlNode init) : base(init)
		{
			this.instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


		public enum EnumValues
		{
			eTAXES = 0,
			eFEES = 1,
			eOTHER = 2,
			
			Invalid = -1
		}
}
}
