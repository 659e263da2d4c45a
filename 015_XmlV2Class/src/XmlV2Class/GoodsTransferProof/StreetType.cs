/*
 * Wraps an XmlNode as a simple schema type whose metadata comes from the shared binder table.
 */
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.GoodsTransferProof
{
	public class StreetType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Each read builds a new SimpleType from the binder entry at this type's index.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_StreetType]); } }

		public StreetType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

	    private void instantiateMembers()
	    {
	    }	
	}
}
