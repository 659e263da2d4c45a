/*
 * Gives a typed wrapper over one XML node for a simple-type element, drawing its schema metadata
 * from the shared binder.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.ShippingNotice
{
	/// <summary>
	/// Represents the Confirmed element
	/// </summary>
	public class ConfirmedType : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_ConfirmedType]); }
		}

		public ConfirmedType(XmlNode init) : base(init)
		{
			// instantiateMembers is empty here, so construction only hands the node to the base
			// class.
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
