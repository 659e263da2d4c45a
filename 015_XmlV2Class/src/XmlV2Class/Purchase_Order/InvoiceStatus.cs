/*
 * Wraps an XML node as a simple type for invoice status (active, closed, canceled), with schema
 * metadata and enumeration.
 */
using System.Xml;
using System.Xml.XPath;
using Altova.Xml;

namespace XmlV2Class.Purchase_Order
{
	public class InvoiceStatus : TypeBase
	{

		/// <summary>
		/// Not cached: each get constructs a fresh SimpleType around the binder's entry.
		/// </summary>
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_InvoiceStatus]);
			}
		}

		#region Constructors and Destructors
		/// <summary>
		/// The node passes to TypeBase before the empty member setup runs.
		/// </summary>
		public InvoiceStatus(System.Xml.XmlNode init) : base(init)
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
		/// <summary>
		/// Implicit values are 0, 1, 2; Invalid stays at -1.
		/// </summary>
		public enum EnumValues
		{
			/// <summary>
			/// Active
			/// </summary>
			eACTIVE,
			/// <summary>
			/// Closed
			/// </summary>
			eCLOSED,
			/// <summary>
			/// Canceled
			/// </summary>
			eCANCELED,
			/// <summary>
			/// Invalid Enumeration Value
			/// </summary>
			Invalid = -1
		} // EnumValues
		#endregion // Enumeration
	}
}
