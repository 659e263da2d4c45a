namespace XmlV2Class.Bank
{
	using Altova.Types;
	using System.Xml;
	using System.Xml.Schema;
	
	
	// PedimentoCode
	/// <summary>
	/// Declaration type with schema type code string
	/// </summary>
	public class PedimentoCode : Altova.Xml.TypeBase
	{		
		// static meta info accessor
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType( Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_PedimentoCode]); }
		}


		// constructor / destructor
		public PedimentoCode(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}
		
		public enum EnumValues
		{
			eA1 = 0,
			Invalid = -1
		};
		
	} // class PedimentoCode
} // XmlV2Class.Bank
