/*
 * Wraps an XML node as a typed value, fetches its metadata from ExchangeRate_TypeInfo.binder.Types
 * by a fixed index, and declares four constants plus Invalid.
 */
using System;
using System.Xml;
using Altova.Xml;
namespace XmlV2Class.ExchangeRate
{
	/// <summary>
	/// A Type class representing the ExchangeRate.Log_Message simple type.
	/// </summary>
	public class LogMessage : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// The index field selects this type's entry in the binder's Types table; each call
				// wraps it in a new SimpleType.
				return new Altova.Xml.Meta.SimpleType(ExchangeRate_TypeInfo.binder.Types[ExchangeRate_TypeInfo._altova_ti_altova_LogMessage]);
			}
		}
		public LogMessage(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() { }
			#region Enumeration constants
		public enum EnumValues {
			eERROR,
			eOK,
			eUSER_PASSWORD_NOT_AUTHORIZED,
			eXML_NOT_VALID,

			/// <summary>
			/// eERROR is 0, eOK 1, eUSER_PASSWORD_NOT_AUTHORIZED 2 and eXML_NOT_VALID 3; -1 stays
			/// free for Invalid.
			/// </summary>
			Invalid = -1 };
			#endregion // Enumeration constants

	} // LogMessage
}
