/*
 * Wraps an XML node for one simple type, exposes its binder metadata through StaticInfo, and names
 * ten constants in a nested enumeration.
 */
using System;
using System.Xml;
using Altova.Xml;
namespace XmlV2Class.ExchangeRate
{
	/// <summary>
	/// A Type class representing the ExchangeRate.Measure_Type simple type.
	/// </summary>
	public class MeasureType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ExchangeRate_TypeInfo.binder.Types[ExchangeRate_TypeInfo._altova_ti_altova_MeasureType]);
			}
		}
		/// <summary>
		/// Construction only forwards the node to the base and calls instantiateMembers, which
		/// holds no code in this class.
		/// </summary>
		public MeasureType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() { }
			#region Enumeration constants
		public enum EnumValues {
			eDISTANCE,
			eWEIGHT,
			eVOLUME,
			eOTHERS,
			eLENGTH,
			eTIME,
			eCAPACITY,
			eSURFACE,
			eFULL_EQUIPMENT,
			eCHARTER,

			/// <summary>
			/// Values follow declaration order from 0, so eCHARTER is 9; inserting a member
			/// mid-list would renumber every later one.
			/// </summary>
			Invalid = -1 };
			#endregion // Enumeration constants

	} // MeasureType
}
