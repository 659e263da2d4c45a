namespace XmlV2Class.Quotation
{
	#region Forward declarations

	#endregion


	// A class representing simple type SubLedgerAccountNumberType2
	public class SubLedgerAccountNumberType2 : Altova.Xml.TypeBase
	{
		#region StaticInfo
		
		/// <summary>
		/// Provides access to the static SimpleType object of this type (metadata).
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_SubLedgerAccountNumberType2]);
			}
		}
		#endregion

		#region Constructors

		public SubLedgerAccountNumberType2(System.Xml.XmlNode init)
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
