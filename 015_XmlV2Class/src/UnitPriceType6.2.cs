/*
 * Wraps an XmlNode for a simple type that exposes only StaticInfo, a SimpleType descriptor rebuilt
 * from the binder on every read.
 */
using Altova.Xml;
using System.Xml;

namespace XmlV2Class.GoodsTransferProof
{
	public class UnitPriceType6 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_UnitPriceType6]);
			}
		}
		
		public UnitPriceType6(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers() 
		{
		}
	
	}

}
