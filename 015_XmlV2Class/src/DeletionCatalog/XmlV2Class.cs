using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;


#pragma warning disable 1591

namespace XmlV2Class.Transport_Document
{
	public class EventType : Altova.Xml.TypeBase
	{

		/// <summary>
		/// A static accessor to the corresponding XML Schema type. Can be used for accessing Meta-Information, e.g. in XPath expressions.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType ( Transport_Document_TypeInfo.binder.Types [ Transport_Document_TypeInfo._altova_ti_altova_EventType ] );
			}
		}
		
	
		



		public EventType (XmlNode init) : base (init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{

		}

		
		#region EnumValues enumeration
		public enum EnumValues
		{
			eDAILY, //@"DAILY"
			eWEEKLY, //@"WEEKLY"
			eMONTHLY, //@"MONTHLY"
			Invalid = -1
		}
		#endregion

	}

}

#pragma warning restore 1591
