using Altova.Xml;
using System.Xml;
using System.Xml.Schema;
using Altova.Types;
using System.Xml.XPath;
using System.Xml.Xsl;
using Altova.Xml.Meta;

namespace XmlV2Class.Entity
{
	public class InvoiceStatus : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_InvoiceStatus]); }
		}

//      Constructor with XmlNode parameter. The XmlNode indicates
//      where the data is are to be stored in the DOM tree.
//      The XmlNode is provided by the parent element,
//      which means that the parent element will create the correct
//      type of node.

		public InvoiceStatus(System.Xml.XmlNode init): base(init)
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
			
			
			eACTIVE, // ACTIVE
			
			
			eCLOSED, // CLOSED
			
			
			eCANCELED, // CANCELED
			
			Invalid = -1
		}
	}
}
