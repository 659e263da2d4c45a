using System.Xml;
using System.Xml.XPath;
using Altova.Xml;

namespace XmlV2Class.Purchase_Order
{
	public class InvoiceType : TypeBase
	{

		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_InvoiceType]);
			}
		}

		#region Constructors and Destructors
		public InvoiceType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
			

      }

		void instantiateMembers()
		{
		}

		#endregion // Constructors and Destructors


		#region Base methods
		#endregion // Base methods

		#region Enumeration
		public enum EnumValues
		{
			/// <summary>
			/// Invoice
			/// </summary>
			eINVOICE,
			/// <summary>
			/// SCM Invoice
			/// </summary>
			eSCM_INVOICE,
			/// <summary>
			/// Debit Memo
			/// </summary>
			eDEBIT_MEMO,
			/// <summary>
			/// Credit Memo
			/// </summary>
			eCREDIT_MEMO,
			/// <summary>
			/// Pro-forma
			/// </summary>
			ePROFORMA,
			/// <summary>
			/// Partial Delivery
			/// </summary>
			ePARTIAL_DELIVERY,
			/// <summary>
			/// Virtual Transference
			/// </summary>
			eVIRTUAL_TRANSFERENCE,
			/// <summary>
			/// Rework
			/// </summary>
			eREWORK,
			/// <summary>
			/// Invalid Enumeration Value
			/// </summary>
			Invalid = -1
		} // EnumValues
		#endregion // Enumeration
	}
}
