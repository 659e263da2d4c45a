/*
 * Wraps an XML node for one simple type, resolves that type's metadata by index from the shared
 * binder, and declares nine named constants.
 */
using System;
using System.Xml;
using Altova.Xml;
namespace XmlV2Class.ExchangeRate
{
	/// <summary>
	/// A Type class representing the ExchangeRate.Location_Type simple type.
	/// </summary>
	public class LocationType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// The new modifier marks this static property as hiding any inherited StaticInfo, so
		/// access through LocationType resolves here.
		/// </summary>
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ExchangeRate_TypeInfo.binder.Types[ExchangeRate_TypeInfo._altova_ti_altova_LocationType]);
			}
		}
		public LocationType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() { }
			#region Enumeration constants
		public enum EnumValues {
			eFOR,
			eCOM,
			eWDC,
			eCBW,
			eMIX,
			eTCL,
			eCLI,
			eSUP,
			eCUS,

			/// <summary>
			/// Implicit numbering runs from eFOR at 0 to eCUS at 8; Invalid sits apart at -1.
			/// </summary>
			Invalid = -1 };
			#endregion // Enumeration constants

	} // LocationType
}
