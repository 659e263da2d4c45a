/*
 * Wraps an XmlNode as a simple type whose allowed values are listed in EnumValues; it has no
 * member accessors.
 */
using Altova.Types;
using Altova.Xml;
using Altova.TypeInfo;
using Altova.Xml.Meta;
using System.Xml;


namespace XmlV2Class.Purchase_Order
{
	public class PackageUseType : TypeBase
	{

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_PackageUseType]);
			}
		}

		public PackageUseType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{

		}


		public enum EnumValues : int
		{
			eRESUABLE,
			eDISPOSABLE,
			/// <summary>
			/// Set to -1 so it stays apart from eRESUABLE (0) and eDISPOSABLE (1).
			/// </summary>
			Invalid = -1
		}


	}
}
