using System.Xml;
using System.Xml.XPath;
using System.Xml.Schema;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.Release_Order
{
	///<summary>A class representing simple type OrderClassification</summary>
	public class OrderClassification : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Gets the metadata information of this type in the form of an Altova.Xml.Meta.SimpleType object.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
		  get {
			return new Altova.Xml.Meta.SimpleType(Release_Order_TypeInfo.binder.Types[(int)Release_Order_TypeInfo._altova_ti_altova_OrderClassification]);
		  }
		}
		
		public OrderClassification(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		public enum EnumValues : int
	{
		eM = 0,
		eS = 1,
		Invalid = -1,
	}

		}
}
