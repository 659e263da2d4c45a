/*
 * Wraps an XML node as a simple schema type; StaticInfo reads its metadata from the shared binder,
 * and EnumValues gives the three permitted values.
 */
using System.Xml;
using gl=Altova.Xml;
using System.Numerics;
using xl=Altova.Types;

namespace XmlV2Class.Release_Order
{
	public class InvoiceAuthorizationStatus : Altova.Xml.TypeBase
	{
		new public static gl::Meta.SimpleType StaticInfo
		{
			get {
				return new gl::Meta.SimpleType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_InvoiceAuthorizationStatus]);
			}
		}
	
		/// <summary>
		/// Hands the node to TypeBase first, then runs instantiateMembers, which has nothing to set
		/// up for this type.
		/// </summary>
		public InvoiceAuthorizationStatus(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		

		private void instantiateMembers()
		{
		}
	


		/// <summary>Enumeration type to use for the enumeration tabSuggest64650368</summary>
		public enum EnumValues
		{
			eAUTHORIZED,
			eREJECTED,
			ePENDING,
			
			Invalid = -1
		}
	
	} // InvoiceAuthorizationStatusType
} // Release_Order namespace
