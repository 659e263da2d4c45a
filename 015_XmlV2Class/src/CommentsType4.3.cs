/*
 * Wraps an XmlNode for a simple type with no value accessors; it supplies only a SimpleType
 * descriptor, rebuilt from the binder on each read.
 */
using Altova.Xml;
using System.Xml;

namespace XmlV2Class.GoodsTransferProof
{
	public class CommentsType4 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_CommentsType4]);
			}
		}
		
		public CommentsType4(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers() 
		{
		}
	
	}

}
