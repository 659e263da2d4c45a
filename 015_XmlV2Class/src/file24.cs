/*
 * Wraps an XML node for one simple type, links it to its metadata entry in
 * ExchangeRate_TypeInfo.binder.Types, and names two constants.
 */
using System;
using System.Xml;
using Altova.Xml;
namespace XmlV2Class.ExchangeRate
{
	/// <summary>
	/// A Type class representing the ExchangeRate.Package_Use_Type simple type.
	/// </summary>
	public class PackageUseType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// The index selects this type's binder entry; a new SimpleType wrapper is returned
				// on each get.
				return new Altova.Xml.Meta.SimpleType(ExchangeRate_TypeInfo.binder.Types[ExchangeRate_TypeInfo._altova_ti_altova_PackageUseType]);
			}
		}
		public PackageUseType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() { }
			#region Enumeration constants
		public enum EnumValues {
			eREUSABLE,
			eDISPOSABLE,

			/// <summary>
			/// eREUSABLE is 0 and eDISPOSABLE is 1; Invalid is set to -1 so it matches neither.
			/// </summary>
			Invalid = -1 };
			#endregion // Enumeration constants

	} // PackageUseType
}
