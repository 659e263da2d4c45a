namespace SupplyTrack.Objects
{
	/// <summary>
	/// This class represents the properties and operations required by an CompanyKeyFinder to operate correctly.
	/// </summary>
	public class CompanyKeyFinder :
		Generic
	{
		#region Properties
		public int IdCompanyKey
		{
			get { return idCompanyKey; }
			set { idCompanyKey = value; }
		}

		public int IdCompany
		{
			get { return idCompany; }
			set { idCompany = value; }
		}

		#endregion
		#region Attributes

        private int idCompanyKey = -1;
        private int idCompany = -1;

		#endregion
	}
}
