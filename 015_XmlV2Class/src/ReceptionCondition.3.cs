namespace XmlV2Class.Bank
{
	using Altova.Types;
	using System.Xml;
	using System.Xml.Schema;
	
	
	// ReceptionCondition
	/// <summary>
	/// Declaration type with schema type code string
	/// </summary>
	public class ReceptionCondition : Altova.Xml.TypeBase
	{		
		// static meta info accessor
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType( Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_ReceptionCondition]); }
		}


		// constructor / destructor
		public ReceptionCondition(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}
		
		public enum EnumValues
		{
			eGOOD = 0,
			eBAD = 1,
			Invalid = -1
		};
		
	} // class ReceptionCondition
} // XmlV2Class.Bank
