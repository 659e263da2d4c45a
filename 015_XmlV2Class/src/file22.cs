/*
 * Wraps an XML node for one simple type, exposes its binder metadata through StaticInfo, and
 * declares five named constants plus Invalid.
 */
using System;
using System.Xml;
using Altova.Xml;
namespace XmlV2Class.ExchangeRate
{
	/// <summary>
	/// A Type class representing the ExchangeRate.Other_Instances simple type.
	/// </summary>
	public class OtherInstances : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Looks up this class's slot in the binder's Types table and wraps it in a newly
				// created SimpleType on every read.
				return new Altova.Xml.Meta.SimpleType(ExchangeRate_TypeInfo.binder.Types[ExchangeRate_TypeInfo._altova_ti_altova_OtherInstances]);
			}
		}
		public OtherInstances(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() { }
			#region Enumeration constants
		public enum EnumValues {
			eACU,
			eDMI,
			eFGM,
			eIM,
			eN_A,

			/// <summary>
			/// eACU is 0 and eN_A is 4 by declaration order; Invalid is -1.
			/// </summary>
			Invalid = -1 };
			#endregion // Enumeration constants

	} // OtherInstances
}
