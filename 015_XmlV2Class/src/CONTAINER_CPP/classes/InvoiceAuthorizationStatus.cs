/*
 * Wraps an XML node as a schema simple type, with metadata looked up by index in the shared
 * binder.
 */
using Altova.Xml;
using Altova.Xml.Meta;

namespace XmlV2Class.Container_Type
{
	public class InvoiceAuthorizationStatus : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new SimpleType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_InvoiceAuthorizationStatus]); }
		}
		
		/// <summary>
		/// The base stores the node, and instantiateMembers has an empty body, so construction adds
		/// nothing further.
		/// </summary>
		public InvoiceAuthorizationStatus(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		
		public enum EnumValues 
		{ 
			eAUTHORIZED,
			eREJECTED,
			ePENDING,
			/// <summary>
			/// eAUTHORIZED is 0, eREJECTED 1, ePENDING 2; Invalid sits apart at -1.
			/// </summary>
			Invalid = -1
		}
	}
}
