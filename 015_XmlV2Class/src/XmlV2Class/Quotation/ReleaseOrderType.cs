/*
 * Wraps an XML node as a schema simple type with three allowed values in EnumValues; StaticInfo
 * returns a new SimpleType descriptor from the binder's type table on each read.
 */
using System.Xml;
using Altova.Xml.Meta;
using Altova.Xml;

namespace XmlV2Class.Quotation
{
	public class ReleaseOrderType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {
				return new Altova.Xml.Meta.SimpleType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_ReleaseOrderType]);
			}
		}

		public ReleaseOrderType(System.Xml.XmlNode init) : base(init)
		{
			// instantiate members 
			instantiateMembers();
		}

 		/// <summary>
 		/// Binds nothing, since this type declares no attribute or element members.
 		/// </summary>
 		private void instantiateMembers()
		{
		}


		public enum EnumValues
		{
			ePURCHASE = 0,	// PURCHASE

			eSALES = 1,	// SALES

			eRESHIPMENT = 2,	// RESHIPMENT

			/// <summary>
			/// Invalid, at -1, lies outside the listed values 0 to 2.
			/// </summary>
			Invalid = -1
		};
	}

}
