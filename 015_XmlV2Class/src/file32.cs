/*
 * Wraps an XML node for one simple type, binds it to its binder metadata through StaticInfo, and
 * declares six named constants.
 */
using System;
using System.Xml;
using Altova.Xml;
namespace XmlV2Class.ExchangeRate
{
	/// <summary>
	/// A Type class representing the ExchangeRate.Service_Type simple type.
	/// </summary>
	public class ServiceType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ExchangeRate_TypeInfo.binder.Types[ExchangeRate_TypeInfo._altova_ti_altova_ServiceType]);
			}
		}
		/// <summary>
		/// The node goes to the base constructor; the following instantiateMembers call is empty
		/// here.
		/// </summary>
		public ServiceType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() { }
			#region Enumeration constants
		public enum EnumValues {
			eTRANSPORT,
			eCUSTOMS,
			eSTORAGE,
			eINSURANCE,
			eFINANCIAL,
			eOTHER,

			/// <summary>
			/// eTRANSPORT is 0 and eOTHER is 5; adding a member before eOTHER would shift its value
			/// to 6.
			/// </summary>
			Invalid = -1 };
			#endregion // Enumeration constants

	} // ServiceType
}
