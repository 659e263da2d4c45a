/*
 * Wraps an XML node as a simple type with eight enumerated values, and builds its schema metadata
 * from the shared binder on each access.
 */
using Altova.Xml;
using Altova;

namespace XmlV2Class.Logistic_Invoice
{
	public class InvoiceType : TypeBase
	{

		#region Instantiate Types

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_InvoiceType]);
			}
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
			/// Values follow declaration order, so eREWORK is 7, and inserting a member shifts
			/// every later number while Invalid stays -1.
			/// </summary>
			Invalid = -1,
		}
#endregion
	}
}
