/*
 * Wraps an XML node for one simple type, exposes its metadata from the shared binder through
 * StaticInfo, and names four constants.
 */
using System;
using System.Xml;
using Altova.Xml;
namespace XmlV2Class.ExchangeRate
{
	/// <summary>
	/// A Type class representing the ExchangeRate.Notification_Type simple type.
	/// </summary>
	public class NotificationType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ExchangeRate_TypeInfo.binder.Types[ExchangeRate_TypeInfo._altova_ti_altova_NotificationType]);
			}
		}
		public NotificationType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() { }
			#region Enumeration constants
		/// <summary>
		/// The enum is nested, so NotificationType.EnumValues.eEXCEPTION and
		/// UpdateType.EnumValues.eEXCEPTION are separate types despite sharing a name and the value
		/// 0.
		/// </summary>
		public enum EnumValues {
			eEXCEPTION,
			eTRANSACTION,
			eINVITATION,
			eMESSAGE,

			/// <summary>
			/// eMESSAGE, the last declared member, is 3; Invalid sits apart at -1.
			/// </summary>
			Invalid = -1 };
			#endregion // Enumeration constants

	} // NotificationType
}
