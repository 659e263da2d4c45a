// Definition of EnumType CostType.

namespace XmlV2Class.Purchase_Invoice
{
	// Definition of EnumType CostType
	public class CostType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// ePER and eFLAT take 0 and 1 in declaration order, and Invalid is set to -1 so it never
		/// collides with either of them.
		/// </summary>
		public enum EnumValues
		{
			ePER,
			eFLAT,
			Invalid = -1
		}

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_CostType] );
			}
		}

		/// <summary>
		/// Hands the node to TypeBase and then runs instantiateMembers, whose body is empty, so
		/// this class adds no accessors.
		/// </summary>
		public CostType( System.Xml.XmlNode init ) : base( init ) 
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
} // namespace XmlV2Class.Purchase_Invoice
