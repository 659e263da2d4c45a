// Definition of EnumType CostMethod.

namespace XmlV2Class.Purchase_Invoice
{
	// Definition of EnumType CostMethod
	public class CostMethod : Altova.Xml.TypeBase
	{
		/// <summary>
		/// eNC and eNO take 0 and 1 in declaration order, and Invalid is set to -1 so it never
		/// collides with either of them.
		/// </summary>
		public enum EnumValues
		{
			eNC,
			eNO,
			Invalid = -1
		}

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_CostMethod] );
			}
		}

		/// <summary>
		/// Hands the node to TypeBase and then runs instantiateMembers, whose body is empty, so
		/// this class adds no accessors.
		/// </summary>
		public CostMethod( System.Xml.XmlNode init ) : base( init ) 
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
} // namespace XmlV2Class.Purchase_Invoice
