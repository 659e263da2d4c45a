namespace XmlV2Class.Bank
{
	using Altova.Types;
	using System.Xml;
	using System.Xml.Schema;
	
	
	// TradeOperationType
	/// <summary>
	/// Declaration type with schema type code string
	/// </summary>
	public class TradeOperationType : Altova.Xml.TypeBase
	{		
		// static meta info accessor
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType( Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_TradeOperationType]); }
		}


		// constructor / destructor
		public TradeOperationType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}
		
		public enum EnumValues
		{
			eImp = 0,
			eExp = 1,
			Invalid = -1
		};
		
	} // class TradeOperationType
} // XmlV2Class.Bank
