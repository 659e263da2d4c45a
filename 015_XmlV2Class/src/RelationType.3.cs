namespace XmlV2Class.Bank
{
	using Altova.Types;
	using System.Xml;
	using System.Xml.Schema;
	
	
	// RelationType
	/// <summary>
	/// Declaration type with schema type code string
	/// </summary>
	public class RelationType : Altova.Xml.TypeBase
	{		
		// static meta info accessor
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType( Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_RelationType]); }
		}


		// constructor / destructor
		public RelationType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}
		
		public enum EnumValues
		{
			eCLIENT = 0,
			eSUPPLIER = 1,
			Invalid = -1
		};
		
	} // class RelationType
} // XmlV2Class.Bank
