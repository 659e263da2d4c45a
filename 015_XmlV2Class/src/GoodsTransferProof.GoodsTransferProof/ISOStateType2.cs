/*
 * Wraps an XML node of a simple type and adds only a type descriptor to what TypeBase already
 * provides.
 */
namespace XmlV2Class.GoodsTransferProof
{
	using System.Xml;
	using Altova.Xml;

	public class ISOStateType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Returns a SimpleType descriptor, built anew on each read, rather than a ComplexType.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_ISOStateType2] );
			}
		}
		public ISOStateType2 (XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	}
}
