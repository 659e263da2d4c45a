// Classes of the ExchangeRate schema that 013 uses and the generated files lack, written after the generated classes
// beside them with only the members the callers use (see Purchase_Order.cs). ExchangeRate_TypeInfo carries the tables.
// Its xs.decimalType is the generated one in report-instructions.cs.
using System.Xml;
using Altova.Xml;
using T = XmlV2Class.ExchangeRate.ExchangeRate_TypeInfo;

namespace XmlV2Class.ExchangeRate
{
	public partial class ExchangeRate2 : ExchangeRateType
	{
		public MemberAttribute<string> CompanyNumber;
		public MemberAttribute<Altova.Types.DateTime> StartDate, EndtDate;
		public MemberElement<Currency> OriginCurrency, DestCurrency;
		public MemberElement<xs.decimalType> Rate;
		public ExchangeRate2(XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
			CompanyNumber = new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_ExchangeRate2_altova_CompanyNumber]);
			StartDate = new MemberAttribute<Altova.Types.DateTime>(this, T.binder.Members[T._altova_mi_altova_ExchangeRate2_altova_StartDate]);
			EndtDate = new MemberAttribute<Altova.Types.DateTime>(this, T.binder.Members[T._altova_mi_altova_ExchangeRate2_altova_EndtDate]);
			OriginCurrency = new MemberElement<Currency>(this, T.binder.Members[T._altova_mi_altova_ExchangeRate2_altova_OriginCurrency], n => new Currency(n));
			DestCurrency = new MemberElement<Currency>(this, T.binder.Members[T._altova_mi_altova_ExchangeRate2_altova_DestCurrency], n => new Currency(n));
			Rate = new MemberElement<xs.decimalType>(this, T.binder.Members[T._altova_mi_altova_ExchangeRate2_altova_Rate], n => new xs.decimalType(n));
		}
	}
}

