/*
 * Wraps an XML node as a schema simple type; StaticInfo reads its metadata from the binder's type
 * table.
 */
using Altova.Xml;
using Altova.Xml.Meta;

namespace XmlV2Class.Container_Type
{
	public class InvoiceType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new SimpleType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_InvoiceType]); }
		}
		
		public InvoiceType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		
		public enum EnumValues 
		{ 
			eINVOICE,
			eSCM_INVOICE,
			eDEBIT_MEMO,
			eCREDIT_MEMO,
			ePROFORMA,
			ePARTIAL_DELIVERY,
			eVIRTUAL_TRANSFERENCE,
			eREWORK,
			/// <summary>
			/// The eight named values take 0 (eINVOICE) through 7 (eREWORK) in declaration order,
			/// leaving -1 for Invalid.
			/// </summary>
			Invalid = -1
		}
	}
}
