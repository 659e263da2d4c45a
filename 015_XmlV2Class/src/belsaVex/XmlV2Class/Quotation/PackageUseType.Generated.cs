/*
 * Wraps an XML node as a simple schema type with two enumerated values, and builds its runtime
 * type info from the shared binder on each read.
 */
namespace XmlV2Class.Quotation
{
	public class PackageUseType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eREUSABLE,
			eDISPOSABLE,
			/// <summary>
			/// Invalid is set to -1, so it cannot clash with eREUSABLE and eDISPOSABLE, which take
			/// 0 and 1.
			/// </summary>
			Invalid = -1,
		} // enum EnumValues
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_PackageUseType]);
			}
		}
    

	#region Construction

		public PackageUseType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

	    private void instantiateMembers()
	    {
			}

		

	#endregion // Construction

	}
}
