/*
 * Wraps one XmlNode as a simple type that offers only StaticInfo, creating a fresh SimpleType from
 * the binder's type table per read.
 */
using System.Xml;
using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;

#pragma warning disable 1591

namespace XmlV2Class.GoodsTransferProof
{
	public class ToleranceType6 : Altova.Xml.TypeBase
	{
		static new public Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_ToleranceType6]);
			}
		}
		




		public ToleranceType6( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
