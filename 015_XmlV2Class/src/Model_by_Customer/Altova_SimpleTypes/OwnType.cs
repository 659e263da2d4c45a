/*
 * Wraps an XML node for a two-value simple type whose metadata comes from the binder.
 */
using System.Xml;
using Altova.Types;
namespace XmlV2Class.Model_by_Customer
{
	public class OwnType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_OwnType]); } }

		public enum EnumValues
		{
			eOWN, //OWN
			/// <summary>
			/// The hyphen in the text value becomes an underscore here because C# identifiers
			/// cannot contain a hyphen.
			/// </summary>
			eTHIRD_PARTIES, //THIRD-PARTIES
			Invalid = -1
		}

		public OwnType(System.Xml.XmlNode init) : base(init)
		{
		
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
