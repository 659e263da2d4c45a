/*
 * Binds an XmlNode to a simple type with no accessor of its own; StaticInfo wraps the binder's
 * Types entry in a new SimpleType each time it is read.
 */
using System.Xml;
using Altova.Xml;
using Altova.Types;
using Altova.XPath;
using Altova.Schema;

namespace XmlV2Class.Sales_Invoice
{
	public class CompanyNumberType4 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(((Altova.Xml.Meta.SimpleType)Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_CompanyNumberType4]));
			}
		}
		
		#region internal implementation
		public CompanyNumberType4(XmlNode init) : base(init)
		{
			instantiateMembers();
			
		}
		
		private void instantiateMembers()
		{
		}
		#endregion internal implementation
	}
}
