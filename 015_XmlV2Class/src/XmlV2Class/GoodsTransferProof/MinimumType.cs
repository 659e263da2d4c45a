/*
 * Wraps an XML node as a schema simple type with two enumerated values; StaticInfo builds a new
 * SimpleType view of its binder entry on each get.
 */
#pragma warning disable 1591

namespace XmlV2Class
{
	namespace GoodsTransferProof
	{
		// GoodsTransferProof.MinimumType
		public class MinimumType : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType  StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType (GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_MinimumType]);
				}
			}

			// GoodsTransferProof.MinimumType.MinimumType (1)
			public MinimumType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}

			// GoodsTransferProof.MinimumType.EnumValues
			public enum EnumValues : int
			{
				/// <summary>
				/// eUM is 0 and eCOST is 1, and Invalid, at -1, lies outside that range.
				/// </summary>
				eUM,
				eCOST,
				Invalid = -1,
			}
		}
	}
}
