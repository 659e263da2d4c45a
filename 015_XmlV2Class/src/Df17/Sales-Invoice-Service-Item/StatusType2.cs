/*
 * Wraps an XmlNode with simple-type metadata exposed through StaticInfo; it declares no accessor
 * for the node's content.
 */
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.Sales_Invoice_Service_Item
{
	public class StatusType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_StatusType2]);
			}
		}
		#region Constructors
		public StatusType2(XmlNode init) : base(init) { instantiateMembers(); }
		#endregion // Constructors
		
		void instantiateMembers()
		{
		}
	}
}
