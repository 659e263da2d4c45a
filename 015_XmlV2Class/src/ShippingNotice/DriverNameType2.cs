/*
 * Wraps a single XML node as a simple-type element; the class has no value accessor and gets its
 * metadata from the binder.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.ShippingNotice
{
	/// <summary>
	/// Represents the DriverName element
	/// </summary>
	public class DriverNameType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Fresh SimpleType on each read.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_DriverNameType2]); }
		}

		public DriverNameType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
