/*
 * Wraps an XML node as a simple type with two named enumeration values, and reads its type
 * metadata from the shared Logistic_Invoice_TypeInfo binder.
 */
using Altova.Xml;
using System.Xml;
using Altova.Types;


namespace XmlV2Class.Logistic_Invoice
{
	// PackageUseType

	public class PackageUseType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_PackageUseType]); } }		


		public PackageUseType(XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}

		

		public enum EnumValues
		{
			/// <summary>
			/// Since Invalid is -1, the two named values take 0 and 1.
			/// </summary>
			Invalid = -1,
			eRESUABLE,
			eDISPOSABLE,
		}

	}
}
