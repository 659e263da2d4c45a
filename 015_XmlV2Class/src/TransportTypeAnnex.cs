namespace XmlV2Class.Bank
{
	using Altova.Types;
	using System.Xml;
	using System.Xml.Schema;
	
	
	// TransportTypeAnnex
	/// <summary>
	/// Declaration type with schema type code int
	/// </summary>
	public class TransportTypeAnnex : Altova.Xml.TypeBase
	{		
		// static meta info accessor
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType( Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_TransportTypeAnnex]); }
		}


		// constructor / destructor
		public TransportTypeAnnex(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}
		
		public enum EnumValues
		{
			e1 = 0,
			e2 = 1,
			e3 = 2,
			e4 = 3,
			e5 = 4,
			e6 = 5,
			e7 = 6,
			e8 = 7,
			e22 = 8,
			e32 = 9,
			e42 = 10,
			e52 = 11,
			e62 = 12,
			e72 = 13,
			e82 = 14,
			e10 = 15,
			e11 = 16,
			e98 = 17,
			e99 = 18,
			Invalid = -1
		};
		
	} // class TransportTypeAnnex
} // XmlV2Class.Bank
