/*
 * Wraps an XML node as a simple type whose value is one of three enumerated states, with metadata
 * taken from the shared binder.
 */
using Altova.Xml;
using Altova;

namespace XmlV2Class.Logistic_Invoice
{
	public class InvoiceStatus : TypeBase
	{

		#region Instantiate Types

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_InvoiceStatus]);
			}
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
			/// eACTIVE is 0, eCLOSED 1 and eCANCELED 2, while Invalid sits at -1 outside that
			/// range.
			/// </summary>
			Invalid = -1,
		}
#endregion
	}
}
