namespace XmlV2Class.Bank
{
	using Altova.Types;
	using System.Xml;
	using System.Xml.Schema;
	
	
	// ServiceClassification
	/// <summary>
	/// Declaration type with schema type code string
	/// </summary>
	public class ServiceClassification : Altova.Xml.TypeBase
	{		
		// static meta info accessor
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType( Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_ServiceClassification]); }
		}


		// constructor / destructor
		public ServiceClassification(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}
		
		public enum EnumValues
		{
			eTAXES = 0,
			eFEES = 1,
			eOTHER = 2,
			Invalid = -1
		};
		
	} // class ServiceClassification
} // XmlV2Class.Bank
