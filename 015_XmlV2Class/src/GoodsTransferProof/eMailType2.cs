/*
 * Wraps an XML node of the eMailType2 simple type and adds only StaticInfo, a SimpleType
 * descriptor rebuilt from the binder's type table on every read.
 */
using System.Xml;
using System.CodeDom.Compiler;
using Altova.Types;
using Altova.Xml;


namespace XmlV2Class.GoodsTransferProof
{
	public class eMailType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_eMailType2]);
			}
		}

		public eMailType2(XmlNode init) : base(init)
		{
			this.instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
