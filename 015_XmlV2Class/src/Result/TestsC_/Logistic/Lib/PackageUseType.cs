/*
 * Wraps an XML node as a simple enumerated value. The constructor calls instantiateMembers, which
 * sets nothing up.
 */
using System.Xml;
using System.Xml.Schema;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class
{
	namespace Logistic_Invoice_Item
	{
		public class PackageUseType : Altova.Xml.TypeBase
		{
			public enum EnumValues
			{
				eREUSABLE,
				eDISPOSABLE,
				/// <summary>
				/// Invalid is fixed at -1, so it never collides with eREUSABLE (0) or eDISPOSABLE
				/// (1).
				/// </summary>
				Invalid = -1
			};


			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_PackageUseType]); }
			}
			public PackageUseType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			
			private void instantiateMembers()
			{
			}
		}; // PackageUseType
	}; // Logistic_Invoice_Item
}; // XmlV2Class
