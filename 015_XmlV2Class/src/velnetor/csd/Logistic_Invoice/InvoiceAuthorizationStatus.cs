/*
 * Wraps an XML node as a simple type with three enumerated values, and reads its schema metadata
 * from the shared binder by type index.
 */
using Altova.Xml;
using Altova;

namespace XmlV2Class.Logistic_Invoice
{
	public class InvoiceAuthorizationStatus : TypeBase
	{

		#region Instantiate Types

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_InvoiceAuthorizationStatus]);
			}
		}

		public InvoiceAuthorizationStatus(System.Xml.XmlNode init) : base(init) 
		{ 
			// instantiateMembers has no statements, so construction does no work beyond the
			// TypeBase constructor.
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
			/// Invalid is -1, outside the 0 to 2 range of the real members.
			/// </summary>
			Invalid = -1,
		}
#endregion
	}
}
