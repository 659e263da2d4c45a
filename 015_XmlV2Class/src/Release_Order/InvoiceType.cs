/*
 * Wraps an XML node as a simple schema type; its metadata comes from the binder's Types table by
 * index, and EnumValues lists the eight permitted values.
 */
using System.Xml;
using gl=Altova.Xml;
using System.Numerics;
using xl=Altova.Types;

namespace XmlV2Class.Release_Order
{
	public class InvoiceType : Altova.Xml.TypeBase
	{
		new public static gl::Meta.SimpleType StaticInfo
		{
			get {
				return new gl::Meta.SimpleType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_InvoiceType]);
			}
		}
	
		public InvoiceType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		

		private void instantiateMembers()
		{
		}
	


		/// <summary>Enumeration type to use for the enumeration tabSuggest64531552</summary>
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
			/// With eINVOICE at 0 and eREWORK at 7, the value -1 stays clear of every listed
			/// member.
			/// </summary>
			Invalid = -1
		}
	
	} // InvoiceTypeType
} // Release_Order namespace
