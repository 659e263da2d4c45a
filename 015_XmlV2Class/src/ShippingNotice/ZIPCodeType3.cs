/*
 * Wraps an XML node whose content is a string, reading and writing it through XmlTreeOperations
 * with the binder's unnamed member entry for this type; unlike ZIPCodeType4, StaticInfo here
 * returns a ComplexType. The Enumerator turns raw nodes into ZIPCodeType3 objects.
 */
using System.Xml;
using System.Collections;
using Altova.Types;
using Altova.TypeInfo;
using Altova.Xml;

namespace XmlV2Class.ShippingNotice
{
	/// <summary>
	/// Represents the ZipCode element
	/// </summary>
	public class ZIPCodeType3 : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.ComplexType StaticInfo {
			get { return new Altova.Xml.Meta.ComplexType (ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_ZIPCodeType3]); }
		}

		public ZIPCodeType3(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Gets or sets the node's content as a string, looking up the member entry on each access.
		/// </summary>
		public string Value {
			get {
				MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_ZIPCodeType3_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_ZIPCodeType3_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current {
				get {
					// A new wrapper per read.
					return new ZIPCodeType3((XmlNode) InnerCurrent);
				}
			}
		}
	}
}
