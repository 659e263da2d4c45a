namespace XmlV2Class.Bank
{
	using Altova.Types;
	using System.Xml;
	using System.Xml.Schema;
	
	
	// OtherInstances
	/// <summary>
	/// Declaration type with schema type code int
	/// </summary>
	public class OtherInstances : Altova.Xml.TypeBase
	{		
		// static meta info accessor
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType( Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_OtherInstances]); }
		}


		// constructor / destructor
		public OtherInstances(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}
		
		public enum EnumValues
		{
			eACU = 0,
			eDMI = 1,
			eFGM = 2,
			eIM = 3,
			eN_A = 4,
			Invalid = -1
		};
		
	} // class OtherInstances
} // XmlV2Class.Bank
