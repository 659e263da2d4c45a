/*
 * Wraps an XML node as a typed value, resolves its metadata by indexing
 * ExchangeRate_TypeInfo.binder.Types, and declares thirteen named constants plus Invalid.
 */
using System;
using System.Xml;
using Altova.Xml;
namespace XmlV2Class.ExchangeRate
{
	/// <summary>
	/// A Type class representing the ExchangeRate.Transport_Type simple type.
	/// </summary>
	public class TransportType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Reads this class's slot in the binder's Types table and returns it wrapped in a
				// fresh SimpleType.
				return new Altova.Xml.Meta.SimpleType(ExchangeRate_TypeInfo.binder.Types[ExchangeRate_TypeInfo._altova_ti_altova_TransportType]);
			}
		}
		public TransportType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() { }
			#region Enumeration constants
		public enum EnumValues {
			eAIR,
			eSEA,
			eTRUCK,
			eRAILROADER,
			eRAILROADER_DBLR,
			eOTHERS,
			eMAIL,
			eMULTIMODAL,
			eWAGON_RAILROADER,
			ePIPE,
			eCABLES,
			ePIPELINES,
			eUNDECLARED,

			/// <summary>
			/// Values run from eAIR at 0 to eUNDECLARED at 12; reordering members changes every
			/// value after the change, and Invalid stays -1.
			/// </summary>
			Invalid = -1 };
			#endregion // Enumeration constants

	} // TransportType
}
