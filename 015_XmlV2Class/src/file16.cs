/*
 * Wraps an XML node as a typed value, resolves its metadata by indexing the shared
 * ExchangeRate_TypeInfo binder, and declares seven named constants.
 */
using System;
using System.Xml;
using Altova.Xml;
namespace XmlV2Class.ExchangeRate
{
	/// <summary>
	/// A Type class representing the ExchangeRate.MethodOfValuation simple type.
	/// </summary>
	public class MethodOfValuation : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Reads the binder's Types table at this class's index and returns a newly built
				// SimpleType around that entry.
				return new Altova.Xml.Meta.SimpleType(ExchangeRate_TypeInfo.binder.Types[ExchangeRate_TypeInfo._altova_ti_altova_MethodOfValuation]);
			}
		}
		public MethodOfValuation(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() { }
			#region Enumeration constants
		public enum EnumValues {
			eTVS,
			eCV,
			eTV,
			eTVI,
			eUPVS,
			eRV,
			eLR,

			/// <summary>
			/// eTVS starts at 0 and eLR ends at 6; Invalid is pinned to -1 so it never equals a
			/// declared member.
			/// </summary>
			Invalid = -1 };
			#endregion // Enumeration constants

	} // MethodOfValuation
}
