/*
 * Wraps an XML node for the Produce simple type and exposes its schema metadata.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.Sales_Order
{
	public class Produce : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Values are numbered by list order: the three NO variants are 0 to 2, eYES is 3 and
		/// Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			eNO_1_ = 0,
			eNO_2_ = 1,
			eNO_3_ = 2,
			eYES = 3,
			Invalid = -1
		};

		public static new Altova.Xml.Meta.SimpleType StaticInfo 
		{
			get  
			{ 
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_Produce]); 
			}
		}



		public Produce(System.Xml.XmlNode init) : base(init) 
		{                           
			instantiateMembers();
		}

		void instantiateMembers()
		{   
		}
	};
}
