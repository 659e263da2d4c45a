/*
 * Wraps an XML node as a typed value, exposes its schema metadata by looking up one index in the
 * shared ExchangeRate_TypeInfo binder table, and declares a nested enumeration of named constants.
 */
using System;
using System.Xml;
using Altova.Xml;
namespace XmlV2Class.ExchangeRate
{
	/// <summary>
	/// A Type class representing the ExchangeRate.Invoice_Type simple type.
	/// </summary>
	public class InvoiceType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// A fresh SimpleType is built on every get, so two reads return distinct wrapper
				// objects over the same binder entry.
				return new Altova.Xml.Meta.SimpleType(ExchangeRate_TypeInfo.binder.Types[ExchangeRate_TypeInfo._altova_ti_altova_InvoiceType]);
			}
		}
		public InvoiceType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() { }
			#region Enumeration constants
		public enum EnumValues {
			eINVOICE,
			eSCM_INVOICE,
			eDEBIT_MEMO,
			eCREDIT_MEMO,
			ePROFORMA,
			ePARTIAL_DELIVERY,
			eVIRTUAL_TRANSFERENCE,
			eREWORK,

			/// <summary>
			/// Earlier members count up from zero, so eINVOICE is 0 and eREWORK is 7; the explicit
			/// -1 keeps Invalid outside that range.
			/// </summary>
			Invalid = -1 };
			#endregion // Enumeration constants

	} // InvoiceType
}
