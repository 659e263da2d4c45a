/*
 * Wraps XML nodes holding two schema simple types, a charge type and a company kind. Each class
 * hands its node to TypeBase and exposes StaticInfo, which looks up its schema metadata by a fixed
 * index in the shared binder's type table. The nested EnumValues numbers the permitted values from
 * zero, with Invalid set to -1 so it cannot match any listed value.
 */
using System.Xml;
using Altova.Xml;
using Altova.Types;
using Altova.Xsd;

namespace XmlV2Class
{
	namespace Yard_Reception_Item
	{
		#region

		public class ChargeType: Altova.Xml.TypeBase

		{
			public static Altova.Xml.Meta.SimpleType StaticInfo {
				// A new SimpleType is built on every read, so two reads give distinct objects.
				get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_ChargeType]); }
			}



			#region Constructors and Destructors
			public ChargeType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			void instantiateMembers()
			{
			}
			#endregion //Constructors and Destructors

			public enum EnumValues
			{
				eAIR = 0,
eBLK = 1,
eBBK = 2,
eLSE2 = 3,
eULD = 4,
eLQD = 5,
eMAI = 6,
eOBC = 7,
eUNA = 8,
eOTH = 9,
eCHA = 10,
eFTL = 11,
eLTL = 12,
eFER = 13,
eCON = 14,
eCOM = 15,
eFCL = 16,
eLCL = 17,
eCLR = 18,
eFCR = 19,

				Invalid = -1
			}
		} 	// End of simple type ChargeType
		#endregion

		#region
		public class CompanyKind: Altova.Xml.TypeBase

		{
			public static Altova.Xml.Meta.SimpleType StaticInfo {
				get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_CompanyKind]); }
			}



			#region Constructors and Destructors
			public CompanyKind(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			void instantiateMembers()
			{
			}
			#endregion //Constructors and Destructors

			public enum EnumValues
			{
				ePRODUCER = 0,
eSERVICES = 1,
eTRADER = 2,
eTRADER___PRODUCER = 3,

				Invalid = -1
			}
		} 	// End of simple type CompanyKind
		#endregion

	} //namespace
}
