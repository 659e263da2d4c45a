/*
 * Wraps an XML node as a schema simple type with two allowed values in EnumValues; StaticInfo
 * builds a new SimpleType descriptor from the binder on every read.
 */
using System.Xml;
using Altova.Xml.Meta;
using Altova.Xml;

namespace XmlV2Class.Quotation
{
	public class RelationType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {
				return new Altova.Xml.Meta.SimpleType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_RelationType]);
			}
		}

		public RelationType(System.Xml.XmlNode init) : base(init)
		{
			// instantiate members 
			instantiateMembers();
		}

 		/// <summary>
 		/// Empty because this type declares no attribute or element members to bind.
 		/// </summary>
 		private void instantiateMembers()
		{
		}


		public enum EnumValues
		{
			eCLIENT = 0,	// CLIENT

			eSUPPLIER = 1,	// SUPPLIER

			/// <summary>
			/// Invalid, at -1, lies outside the listed values 0 and 1.
			/// </summary>
			Invalid = -1
		};
	}

}
