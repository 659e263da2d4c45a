namespace XmlV2Class.Bank
{
	using Altova.Types;
	using System.Xml;
	using System.Xml.Schema;
	
	
	// PackageUseType
	/// <summary>
	/// Declaration type with schema type code string
	/// </summary>
	public class PackageUseType : Altova.Xml.TypeBase
	{		
		// static meta info accessor
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType( Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_PackageUseType]); }
		}


		// constructor / destructor
		public PackageUseType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}
		
		public enum EnumValues
		{
			eREUSABLE = 0,
			eDISPOSABLE = 1,
			Invalid = -1
		};
		
	} // class PackageUseType
} // XmlV2Class.Bank
