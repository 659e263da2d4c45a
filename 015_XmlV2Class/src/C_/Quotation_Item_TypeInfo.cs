using System;

using Altova.Xml;

namespace XmlV2Class.Quotation_Item
{
		#region SimpleTypes
		/// <summary>
		/// Charge Type choice  between 3 digit code
        /// </summary>
        public class ChargeType : Altova.Xml.TypeBase
        {
			#region Constructors and destructors

			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_ChargeType]);
				}
			}

			/// <summary>
			/// Create a ChargeType instance from XML
			/// </summary>
			public ChargeType( System.Xml.XmlNode init )
				: base( init )
			{
				instantiateMembers();
			}

			/// <summary>
			/// Instantiate direct members 
			/// </summary>
			private void instantiateMembers()
			{
			}


			#endregion // Constructors and destructors

			#region EnumValue
			/// <summary>
			/// An enumerator type for ChargeType
			/// </summary>
			public enum EnumValues
			{
				eAIR,
				eBLK,
				eBBK,
				eLSE2,
				eULD,
				eLQD,
				eMAI,
				eOBC,
				eUNA,
				eOTH,
				eCHA,
				eFTL,
				eLTL,
				eFER,
				eCON,
				eCOM,
				eFCL,
				eLCL,
				eCLR,
				eFCR,
				Invalid = -1
			}
			#endregion // Enum value
		} // End class ChargeType
		#endregion // SimpleType ChargeType
		#region SimpleTypes
		/// <summary>
		/// Company Type Choice 
        /// </summary>
        public class CompanyKind : Altova.Xml.TypeBase
        {
			#region Constructors and destructors

			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_CompanyKind]);
				}
			}

			/// <summary>
			/// Create a CompanyKind instance from XML
			/// </summary>
			public CompanyKind( System.Xml.XmlNode init )
				: base( init )
			{
				instantiateMembers();
			}

			/// <summary>
			/// Instantiate direct members 
			/// </summary>
			private void instantiateMembers()
			{
			}


			#endregion // Constructors and destructors

			#region EnumValue
			/// <summary>
			/// An enumerator type for CompanyKind
			/// </summary>
			public enum EnumValues
			{
				ePRODUCER,
				eSERVICES,
				eTRADER,
				eTRADER___PRODUCER,
				Invalid = -1
			}
			#endregion // Enum value
		} // End class CompanyKind
		#endregion // SimpleType CompanyKind
}
