namespace XmlV2Class.Bank
{
	using Altova.Types;
	using System.Xml;
	using System.Xml.Schema;
	
	
	// PaymentType
	/// <summary>
	/// Declaration type with schema type code string
	/// </summary>
	public class PaymentType : Altova.Xml.TypeBase
	{		
		// static meta info accessor
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType( Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_PaymentType]); }
		}


		// constructor / destructor
		public PaymentType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}
		
		public enum EnumValues
		{
			eP = 0,
			eC = 1,
			Invalid = -1
		};
		
	} // class PaymentType
} // XmlV2Class.Bank
