/*
 * Wraps an XML node holding one of four fixed text values listed in EnumValues, and exposes the
 * type's metadata through StaticInfo from the shared binder table.
 */
using System.Xml;
using Altova.Types;
namespace XmlV2Class.Model_by_Customer
{
	public class NotificationType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds a new SimpleType object on every read.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_NotificationType]); } }

		public enum EnumValues
		{
			eEXCEPTION, //EXCEPTION
			eTRANSACTION, //TRANSACTION
			eINVITATION, //INVITATION
			eMESSAGE, //MESSAGE
			Invalid = -1
		}

		public NotificationType(System.Xml.XmlNode init) : base(init)
		{
		
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
