namespace XmlV2Class.Bank
{
	using Altova.Types;
	using System.Xml;
	using System.Xml.Schema;
	
	
	// ReleaseOrderType
	/// <summary>
	/// Declaration type with schema type code string
	/// </summary>
	public class ReleaseOrderType : Altova.Xml.TypeBase
	{		
		// static meta info accessor
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType( Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_ReleaseOrderType]); }
		}


		// constructor / destructor
		public ReleaseOrderType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}
		
		public enum EnumValues
		{
			ePURCHASE = 0,
			eSALES = 1,
			eRESHIPMENT = 2,
			Invalid = -1
		};
		
	} // class ReleaseOrderType
} // XmlV2Class.Bank
