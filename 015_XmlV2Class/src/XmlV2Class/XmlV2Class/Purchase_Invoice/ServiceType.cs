using Altova;
using Altova.Xml;

using System;
using System.Xml;
using Altova.Types;

namespace XmlV2Class
{
	namespace Purchase_Invoice
	{

		/// <summary>
		/// Type : ServiceType
		/// </summary>
		public  class ServiceType : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(XmlV2Class.Purchase_Invoice.Purchase_Invoice_TypeInfo.binder.Types[(int)XmlV2Class.Purchase_Invoice.Purchase_Invoice_TypeInfo._altova_ti_altova_ServiceType]); }
			}

		
			#region XML Element Access

		

		

			#endregion // XML Element Access

			#region XML Attribute Access

		

		

			#endregion // XML Attribute Access

			#region Simple Type Value Access

			public ServiceType (System.Xml.XmlNode init) : base(init)
			{
				this.instantiateMembers();
			}

			void instantiateMembers() {
			}
			#region EnumValues enum

			public enum EnumValues
			{
				/// <summary>
				/// Enumeration value &quot;TRANSPORT&quot;.
				/// </summary>
				eTRANSPORT,
				
				/// <summary>
				/// Enumeration value &quot;CUSTOMS&quot;.
				/// </summary>
				eCUSTOMS,
				
				/// <summary>
				/// Enumeration value &quot;STORAGE&quot;.
				/// </summary>
				eSTORAGE,
				
				/// <summary>
				/// Enumeration value &quot;INSURANCE&quot;.
				/// </summary>
				eINSURANCE,
				
				/// <summary>
				/// Enumeration value &quot;FINANCIAL&quot;.
				/// </summary>
				eFINANCIAL,
				
				/// <summary>
				/// Enumeration value &quot;OTHER&quot;.
				/// </summary>
				eOTHER,
				
				/// <summary>
				/// An invalid enumeration value.
				/// </summary>
				Invalid = -1
			}

			#endregion	// EnumValues enum


			#endregion // Simple Type Value Access
		}
	}
}
