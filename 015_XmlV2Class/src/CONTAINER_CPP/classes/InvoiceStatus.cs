/*
 * Wraps an XML node as a schema simple type, with EnumValues naming its allowed values.
 */
using Altova.Xml;
using Altova.Xml.Meta;

namespace XmlV2Class.Container_Type
{
	public class InvoiceStatus : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Because of new, TypeBase.StaticInfo still names the base member; only
		/// InvoiceStatus.StaticInfo reaches this one.
		/// </summary>
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new SimpleType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_InvoiceStatus]); }
		}
		
		public InvoiceStatus(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		
		public enum EnumValues 
		{ 
			eACTIVE,
			eCLOSED,
			eCANCELED,
			/// <summary>
			/// eACTIVE, eCLOSED and eCANCELED are 0 to 2; Invalid is -1.
			/// </summary>
			Invalid = -1
		}
	}
}
