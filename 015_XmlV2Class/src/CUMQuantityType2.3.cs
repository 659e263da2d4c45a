/*
 * Wraps an XmlNode for a simple type that offers only its type metadata, built anew from the
 * binder on each StaticInfo read.
 */
using Altova.Xml;
using System.Xml;

namespace XmlV2Class.GoodsTransferProof
{
	public class CUMQuantityType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_CUMQuantityType2]);
			}
		}
		
		public CUMQuantityType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers() 
		{
		}
	
	}

}
