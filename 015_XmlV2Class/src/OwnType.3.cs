namespace XmlV2Class.Bank
{
	using Altova.Types;
	using System.Xml;
	using System.Xml.Schema;
	
	
	// OwnType
	/// <summary>
	/// Declaration type with schema type code string
	/// </summary>
	public class OwnType : Altova.Xml.TypeBase
	{		
		// static meta info accessor
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType( Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_OwnType]); }
		}


		// constructor / destructor
		public OwnType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}
		
		public enum EnumValues
		{
			eOWN = 0,
			eTHIRD_PARTIES = 1,
			Invalid = -1
		};
		
	} // class OwnType
} // XmlV2Class.Bank
