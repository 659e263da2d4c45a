/*
 * Wraps an XML node that holds a notification kind, and exposes the type's schema metadata through
 * a freshly built SimpleType.
 */
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.WMS_Reception
{
	public class NotificationType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( WMS_Reception.WMS_Reception_TypeInfo.binder.Types[ WMS_Reception.WMS_Reception_TypeInfo._altova_ti_altova_NotificationType ] );
			}
		}

		public NotificationType( XmlNode init ) : base( init )
		{ instantiateMembers(); }

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// The four codes are numbered 0 to 3 in declaration order, with Invalid at -1 outside
		/// them.
		/// </summary>
		public enum EnumValues {
			eEXCEPTION = 0,
			eTRANSACTION = 1,
			eINVITATION = 2,
			eMESSAGE = 3,
			Invalid = -1
		}
	}
}
