/*
 * Wraps an XML node as a typed value, looks up its metadata in ExchangeRate_TypeInfo.binder.Types
 * by index, and declares two constants plus Invalid.
 */
using System;
using System.Xml;
using Altova.Xml;
namespace XmlV2Class.ExchangeRate
{
	/// <summary>
	/// A Type class representing the ExchangeRate.Trade_Operation_Type simple type.
	/// </summary>
	public class TradeOperationType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// A new SimpleType is created around this class's binder entry on every get.
				return new Altova.Xml.Meta.SimpleType(ExchangeRate_TypeInfo.binder.Types[ExchangeRate_TypeInfo._altova_ti_altova_TradeOperationType]);
			}
		}
		public TradeOperationType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() { }
			#region Enumeration constants
		public enum EnumValues {
			eImp,
			eExp,

			/// <summary>
			/// eImp is 0 and eExp is 1; -1 keeps Invalid clear of both.
			/// </summary>
			Invalid = -1 };
			#endregion // Enumeration constants

	} // TradeOperationType
}
