/*
 * Wraps an XML node holding a Produce value and reports its schema metadata through StaticInfo,
 * built anew on each read from the binder's type table.
 */
namespace XmlV2Class.Model_by_Customer
{
	
	///<summary>Generated from named simple type Produce.</summary>
	public class Produce : Altova.Xml.TypeBase
	{
		
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_Produce]); }
		}

		public Produce(System.Xml.XmlNode init) : base(init) 
		{ 	instantiateMembers(); }

		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			eNO_1_ = 0, 
			eNO_2_ = 1, 
			eNO_3_ = 2, 
			eYES = 3, 
			Invalid = -1,
		};

	}

}
