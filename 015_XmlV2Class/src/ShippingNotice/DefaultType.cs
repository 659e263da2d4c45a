/*
 * Exposes a node's content as a bool, converting it through XmlTreeOperations.CastToBool and
 * writing it back with SetValue, both against the binder's unnamed member entry for this type; the
 * Enumerator yields DefaultType wrappers over raw nodes.
 */
using System;
using System.Xml;
using System.Collections;
using Altova.Types;
using Altova.TypeInfo;
using Altova.Xml;

namespace XmlV2Class.ShippingNotice
{
	///<summary>Represents the DefaultType</summary>
	public class DefaultType : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.ComplexType StaticInfo {
			get { return new Altova.Xml.Meta.ComplexType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_DefaultType]); }
		}

		public DefaultType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


		/// <summary> Gets or sets Boolean value</summary>
		public bool Value {
			get {
				MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_DefaultType_altova_unnamed];
				// How content that is not a valid boolean is handled is left to CastToBool.
				return XmlTreeOperations.CastToBool(Node, mi);
			}
			set {
				MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_DefaultType_altova_unnamed];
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
					// A new wrapper is allocated on every read of Current.
					return new DefaultType((XmlNode) InnerCurrent);
				}
			}
		}
	}
}
