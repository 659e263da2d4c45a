/*
 * Wraps an XML node for one simple type, exposes its binder metadata through StaticInfo, and
 * declares four named constants.
 */
using System;
using System.Xml;
using Altova.Xml;
namespace XmlV2Class.ExchangeRate
{
	/// <summary>
	/// A Type class representing the ExchangeRate.Produce simple type.
	/// </summary>
	public class Produce : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ExchangeRate_TypeInfo.binder.Types[ExchangeRate_TypeInfo._altova_ti_altova_Produce]);
			}
		}
		/// <summary>
		/// The node is passed to the base constructor; instantiateMembers follows but is empty.
		/// </summary>
		public Produce(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() { }
			#region Enumeration constants
		public enum EnumValues {
			eNO_1_,
			eNO_2_,
			eNO_3_,
			eYES,

			/// <summary>
			/// eNO_1_ through eNO_3_ take 0 to 2 and eYES is 3; Invalid is -1.
			/// </summary>
			Invalid = -1 };
			#endregion // Enumeration constants

	} // Produce
}
