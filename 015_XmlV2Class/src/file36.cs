/*
 * Wraps an XML node for one simple type, binds it to its entry in the shared binder, and declares
 * eight named constants.
 */
using System;
using System.Xml;
using Altova.Xml;
namespace XmlV2Class.ExchangeRate
{
	/// <summary>
	/// A Type class representing the ExchangeRate.Type_Entity simple type.
	/// </summary>
	public class TypeEntity : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ExchangeRate_TypeInfo.binder.Types[ExchangeRate_TypeInfo._altova_ti_altova_TypeEntity]);
			}
		}
		/// <summary>
		/// Construction passes the node to the base and then calls the empty instantiateMembers.
		/// </summary>
		public TypeEntity(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() { }
			#region Enumeration constants
		public enum EnumValues {
			eCUSTOMS_BROKER,
			eWAREHOUSE,
			eSUPPLIER,
			eCUSTOMER,
			eCOMPANY,
			eINSURANCE,
			eCARRIER,
			eSUPPLIER_CARRIER,

			/// <summary>
			/// eCUSTOMS_BROKER is 0, eSUPPLIER 2 and eSUPPLIER_CARRIER 7; -1 marks Invalid.
			/// </summary>
			Invalid = -1 };
			#endregion // Enumeration constants

	} // TypeEntity
}
