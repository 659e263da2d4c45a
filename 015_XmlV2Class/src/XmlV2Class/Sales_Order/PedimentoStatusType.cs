/*
 * Wraps an XML node for a pedimento-status simple type and exposes its schema metadata.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.Sales_Order
{
	public class PedimentoStatusType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Here each name's digit equals its value, e0 through e7 as 0 to 7, with Invalid at -1.
		/// </summary>
		public enum EnumValues
		{
			e0 = 0,
			e1 = 1,
			e2 = 2,
			e3 = 3,
			e4 = 4,
			e5 = 5,
			e6 = 6,
			e7 = 7,
			Invalid = -1
		};

		public static new Altova.Xml.Meta.SimpleType StaticInfo 
		{
			get  
			{ 
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_PedimentoStatusType]); 
			}
		}



		public PedimentoStatusType(System.Xml.XmlNode init) : base(init) 
		{                           
			instantiateMembers();
		}

		void instantiateMembers()
		{   
		}
	};
}
