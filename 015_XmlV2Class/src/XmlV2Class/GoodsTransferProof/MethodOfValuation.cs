/*
 * Wraps an XML node as a schema simple type whose allowed values are listed in EnumValues;
 * StaticInfo returns a new SimpleType view of its binder entry on each get.
 */
#pragma warning disable 1591

namespace XmlV2Class
{
	namespace GoodsTransferProof
	{
		// GoodsTransferProof.MethodOfValuation
		public class MethodOfValuation : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType  StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType (GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_MethodOfValuation]);
				}
			}

			// GoodsTransferProof.MethodOfValuation.MethodOfValuation (1)
			public MethodOfValuation(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Empty because this simple type has no attribute or element members to bind.
			/// </summary>
			private void instantiateMembers()
			{
			}

			// GoodsTransferProof.MethodOfValuation.EnumValues
			public enum EnumValues : int
			{
				/// <summary>
				/// The listed values take 0 through 6 in order, and Invalid is -1.
				/// </summary>
				eTVS,
				eCV,
				eTV,
				eTVI,
				eUPVS,
				eRV,
				eLR,
				Invalid = -1,
			}
		}
	}
}
