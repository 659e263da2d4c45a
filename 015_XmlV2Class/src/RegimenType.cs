namespace XmlV2Class.Bank
{
	using Altova.Types;
	using System.Xml;
	using System.Xml.Schema;
	
	
	// RegimenType
	/// <summary>
	/// Declaration type with schema type code int
	/// </summary>
	public class RegimenType : Altova.Xml.TypeBase
	{		
		// static meta info accessor
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType( Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_RegimenType]); }
		}


		// constructor / destructor
		public RegimenType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}
		
		public enum EnumValues
		{
			eIMD = 0,
			eEXD = 1,
			eITR = 2,
			eITE = 3,
			eETR = 4,
			eETE = 5,
			eDFI = 6,
			eRFE = 7,
			eTRA = 8,
			eRFS = 9,
			Invalid = -1
		};
		
	} // class RegimenType
} // XmlV2Class.Bank
