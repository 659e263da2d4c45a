/*
 * Wraps an XML node as a value of a simple schema type restricted to four company codes; each read
 * of StaticInfo builds a new SimpleType from the binder's entry for this type.
 */
using System.Xml;
using System.Xml.Schema;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.Logistic_Invoice
{
	#region CompanyKind

	public class CompanyKind : Altova.Xml.TypeBase
	{		
		
		public enum EnumValues
		{
			ePRODUCER,
			eSERVICES,
			eTRADER,
			eTRADER___PRODUCER,
			/// <summary>
			/// Set to -1, outside the values 0 to 3 taken by the codes above.
			/// </summary>
			Invalid = -1
		};

		#region Constructors and Destructors
		public CompanyKind(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		#endregion // Constructors and Destructors
		private void instantiateMembers()
		{
		}

		#region Add static info
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get	{ return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_CompanyKind]); }
		}

		#endregion // Add static info
	}
	#endregion // CompanyKind
}
