/*
 * Wraps an XML node carrying a simple value limited to six enum members numbered 0 to 5;
 * StaticInfo builds new SimpleType metadata from the shared binder on every read.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;
namespace XmlV2Class.Logistic_Invoice
{
	public class RouteType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
                eDOOR_TO_DOOR = 0,
                eDOOR_TO_PORT__O_ = 1,
                eDOOR_TO_PORT__D_ = 2,
                ePORT_TO_PORT = 3,
                ePORT__O__TO_DOOR = 4,
                ePORT__D__TO_DOOR = 5,
                /// <summary>
                /// Invalid sits at -1, below the 0 to 5 range of the real values.
                /// </summary>
                Invalid = -1,
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_RouteType]);
			}
		}

		public RouteType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
