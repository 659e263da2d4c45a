/*
 * Defines two XML simple types whose values are enumerated codes, each wrapping an XmlNode through
 * TypeBase and taking its schema metadata from the shared Quotation_TypeInfo binder table.
 */
using System;
using System.Xml;
using Altova.Xml;
using System.Xml.Schema;
namespace XmlV2Class.Quotation
{
	public class ServiceClassification : TypeBase
	{
		#region Enum definition
		/// <summary>
		/// Invalid is -1, so the real codes number from 0: eTAXES is 0, eFEES 1, eOTHER 2.
		/// </summary>
		public enum EnumValues { Invalid = -1, 
				eTAXES /* Taxes */,
				eFEES /* Fees */,
				eOTHER /* Other */
		 }
		#endregion
		/// <summary>
		/// Hides the base StaticInfo and builds a new SimpleType wrapper on every get from this
		/// class's binder type entry.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_ServiceClassification]);
			}
		}

		/// <summary>
		/// The node goes to TypeBase before instantiateMembers runs.
		/// </summary>
		public ServiceClassification(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
        
		private void instantiateMembers()
		{
		}

	} // ServiceClassification
	public class ServiceType : TypeBase
	{
		#region Enum definition
		/// <summary>
		/// Numbering starts at 0 after Invalid, so eTRANSPORT is 0 and eOTHER is 5.
		/// </summary>
		public enum EnumValues { Invalid = -1, 
				eTRANSPORT /* Transport */,
				eCUSTOMS /* Customs */,
				eSTORAGE /* Storage */,
				eINSURANCE /* Insurance */,
				eFINANCIAL /* Financial */,
				eOTHER /* Other */
		 }
		#endregion
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_ServiceType]);
			}
		}

		public ServiceType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
        
		private void instantiateMembers()
		{
		}

	} // ServiceType
} // End of namespace XmlV2Class.Quotation
