/*
 * Presents an XML node as a schema simple type with no members; StaticInfo builds a new SimpleType
 * descriptor from the binder's type table each time it is read.
 */
using System.Xml;
using System.Xml.XPath;
using Altova.Types;

namespace XmlV2Class.Purchase_Invoice
{
	public class CriticalLevelType2 : Altova.Xml.TypeBase
	{
		#region MetaInformation
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_CriticalLevelType2]);
			}
		}
		#endregion

		#region Construction

		public CriticalLevelType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		#endregion //Construction

		#region Instantiation

		private void instantiateMembers()
		{
		}
		#endregion //Instantiation

	}
}
