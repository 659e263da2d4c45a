namespace XmlV2Class.Quotation
{
	#region Forward declarations

	#endregion


	// A class representing simple type LedgerAccountNumberType2
	public class LedgerAccountNumberType2 : Altova.Xml.TypeBase
	{
		#region StaticInfo
		
		/// <summary>
		/// Provides access to the static SimpleType object of this type (metadata).
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_LedgerAccountNumberType2]);
			}
		}
		#endregion

		#region Constructors

		public LedgerAccountNumberType2(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		#endregion // Constructors

		// Member instantiation 
		private void instantiateMembers()
		{
		}
	}
}
