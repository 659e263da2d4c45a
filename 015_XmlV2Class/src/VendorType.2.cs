namespace XmlV2Class.Bank
{
	using Altova.Types;
	using System.Xml;
	using System.Xml.Schema;
	
	
	// VendorType
	/// <summary>
	/// Declaration type with schema type code string
	/// </summary>
	public class VendorType : Altova.Xml.TypeBase
	{		
		// static meta info accessor
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType( Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_VendorType]); }
		}


		// constructor / destructor
		public VendorType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}
		
		public enum EnumValues
		{
			eNational = 0,
			eInternational = 1,
			Invalid = -1
		};
		
	} // class VendorType
} // XmlV2Class.Bank
