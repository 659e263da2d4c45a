/*
 * Wraps an XML node holding a NotificationType value. StaticInfo returns a new SimpleType over
 * this type's entry in Service_TypeInfo.binder.Types.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;



namespace XmlV2Class.Service
{
	///<summary>Info for type NotificationType.</summary>
	public class NotificationType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {return new Altova.Xml.Meta.SimpleType(Service_TypeInfo.binder.Types[Service_TypeInfo._altova_ti_altova_NotificationType]);}
		}
		
		/// <summary>
		/// eException is 0 and eMessage is 3; Invalid is -1, outside that run.
		/// </summary>
		public enum EnumValues
		{
			eException,
			eTransaction,
			eInvitation,
			eMessage,
			Invalid = -1,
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
