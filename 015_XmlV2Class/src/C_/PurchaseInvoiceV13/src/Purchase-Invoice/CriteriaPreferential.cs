// Definition of EnumType CriteriaPreferential.

namespace XmlV2Class.Purchase_Invoice
{
	// Definition of EnumType CriteriaPreferential
	public class CriteriaPreferential : Altova.Xml.TypeBase
	{
		/// <summary>
		/// eA through eG take 0 to 6 in declaration order, so inserting a member in the middle
		/// shifts the number of each later one, while Invalid stays at -1.
		/// </summary>
		public enum EnumValues
		{
			eA,
			eB,
			eC,
			eD,
			eE,
			eF,
			eG,
			Invalid = -1
		}

		/// <summary>
		/// Each read wraps the binder's type entry in a new SimpleType.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_CriteriaPreferential] );
			}
		}

		public CriteriaPreferential( System.Xml.XmlNode init ) : base( init ) 
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
} // namespace XmlV2Class.Purchase_Invoice
