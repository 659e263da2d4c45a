/*
 * Gives string access to the content of one XML node, converting through XmlTreeOperations with
 * the binder's unnamed member entry for this type. StaticInfo returns a new ComplexType each time,
 * and the nested Enumerator wraps raw nodes as EntryNumberType.
 */
using System;
using System.Xml;
using System.Collections;
using Altova.Types;
using Altova.TypeInfo;
using Altova.Xml;

namespace XmlV2Class.ShippingNotice
{
	///<summary>Represents the EntryNumberType</summary>
	public class EntryNumberType : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.ComplexType StaticInfo {
			get { return new Altova.Xml.Meta.ComplexType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_EntryNumberType]); }
		}

		public EntryNumberType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


		/// <summary> Gets or sets String value</summary>
		public string Value {
			get {
				MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_EntryNumberType_altova_unnamed];
				// The member entry is fetched from the binder on every get and set.
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_EntryNumberType_altova_unnamed];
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
					// The inner item is cast to XmlNode, which throws InvalidCastException for an
					// item of another type.
					return new EntryNumberType((XmlNode) InnerCurrent);
				}
			}
		}
	}
}
