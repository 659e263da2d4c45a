using Altova.Xml;
using System.Xml;
using System.Xml.Schema;
using Altova.Types;
using System.Xml.XPath;
using System.Xml.Xsl;
using Altova.Xml.Meta;

namespace XmlV2Class.Entity
{
	public class FeesTypes : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_FeesTypes]); }
		}

//      Constructor with XmlNode parameter. The XmlNode indicates
//      where the data is are to be stored in the DOM tree.
//      The XmlNode is provided by the parent element,
//      which means that the parent element will create the correct
//      type of node.

		public FeesTypes(System.Xml.XmlNode init): base(init)
		{
            instantiateMembers();			
							

		}

		private void instantiateMembers()
		{
			

		}

//      The following are type-safe enumerations, 
//      which can be accessed by qualifying them 
//      with the complextype name, e.g., Element_c1.EnumValues.abcd  

		public enum EnumValues
		{
			
			
			e1, // 1
			
			
			e2, // 2
			
			
			e3, // 3
			
			
			e4, // 4
			
			
			e5, // 5
			
			
			e6, // 6
			
			
			e7, // 7
			
			
			e9, // 9
			
			
			e11, // 11
			
			
			e12, // 12
			
			
			e13, // 13
			
			
			e14, // 14
			
			
			e15, // 15
			
			
			e16, // 16
			
			
			e17, // 17
			
			
			e18, // 18
			
			
			e19, // 19
			
			
			e20, // 20
			
			
			e21, // 21
			
			
			e50, // 50
			
			Invalid = -1
		}
	}
}
