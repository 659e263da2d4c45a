/*
 * Carries a tolerance price value for a company and currency, along with the culture and currency
 * name text.
 */
namespace SupplyTrack.Objects
{
    using SupplyTrack.Exceptions;

    public class TolerancePrice
    {
		/// <summary>
		/// The numeric fields start at -1 and the text fields at empty strings as their unset
		/// values, and the properties return them unchanged.
		/// </summary>
		protected int idCompany = -1; //IdCompany
		protected int idCurrency = -1;
		protected decimal tolerancePriceValue = -1;
		protected string culture = string.Empty; //Culture
		protected string currencyName = string.Empty;

		public int IdCompany { get { return idCompany; } set { idCompany = value; } }
		public int IdCurrency { get { return idCurrency; } set { idCurrency = value; } }
		public decimal TolerancePriceValue { get { return tolerancePriceValue; } set { tolerancePriceValue = value; } }
		public string Culture { get { return culture; } set { culture = value; } }
		public string CurrencyName { get { return currencyName; } set { currencyName = value; } }
	}
}
