/*
 * Wraps one XML node as a simple-type element; it has no value accessor, and its schema metadata
 * comes from the ShippingNotice_TypeInfo binder.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.ShippingNotice
{
	/// <summary>
	/// Represents the SalesOrderNumber element
	/// </summary>
	public class SalesOrderNumberType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Fresh SimpleType each read.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_SalesOrderNumberType2]); }
		}

		public SalesOrderNumberType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
