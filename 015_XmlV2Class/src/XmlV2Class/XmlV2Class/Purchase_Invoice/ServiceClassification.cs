/*
 * Wraps an XML node that holds a service classification and exposes its schema metadata.
 * StaticInfo looks up this type's entry in the shared binder's type table, the constructor passes
 * the node to TypeBase, and EnumValues lists the allowed values.
 */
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
		/// Type : ServiceClassification
		/// </summary>
		public  class ServiceClassification : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				// Each read builds a new SimpleType. The table index is an enum constant cast to
				// int.
				get { return new Altova.Xml.Meta.SimpleType(XmlV2Class.Purchase_Invoice.Purchase_Invoice_TypeInfo.binder.Types[(int)XmlV2Class.Purchase_Invoice.Purchase_Invoice_TypeInfo._altova_ti_altova_ServiceClassification]); }
			}

		
			#region XML Element Access

		

		

			#endregion // XML Element Access

			#region XML Attribute Access

		

		

			#endregion // XML Attribute Access

			#region Simple Type Value Access

			public ServiceClassification (System.Xml.XmlNode init) : base(init)
			{
				// This runs after the base constructor. The method body is empty, so the call
				// currently does nothing.
				this.instantiateMembers();
			}

			void instantiateMembers() {
			}
			#region EnumValues enum

			/// <summary>
			/// Unnumbered members count up from zero, so eTAXES is 0, eFEES is 1 and eOTHER is 2.
			/// Invalid is -1, so it never equals one of them.
			/// </summary>
			public enum EnumValues
			{
				/// <summary>
				/// Enumeration value &quot;TAXES&quot;.
				/// </summary>
				eTAXES,
				
				/// <summary>
				/// Enumeration value &quot;FEES&quot;.
				/// </summary>
				eFEES,
				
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
