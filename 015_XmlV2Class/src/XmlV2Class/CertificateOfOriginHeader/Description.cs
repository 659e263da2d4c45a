using System;
using System.Xml;
using Altova.Types;

namespace XmlV2Class.CertificateOfOriginHeader
{
	/// <summary>
	/// The Description element.
	/// </summary>
	public class Description : Altova.Xml.TypeBase
	{
		#region Base support
		public MemberAttribute_DisplayDescription DisplayDescription;
		public MemberAttribute_Culture Culture;

		/// <summary>
		/// Description Type Info
		/// </summary>
		public new static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_Description]);
			}
		}

		public Description(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
			DisplayDescription = new MemberAttribute_DisplayDescription(this, CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_Description_altova_DisplayDescription]);
			Culture = new MemberAttribute_Culture(this, CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_Description_altova_Culture]);
		}

		/// <summary>
		/// Sets the xsi:type attribute to the derived type's QName.
		/// </summary>
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Description", ""));
		}

		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {
			}

			public override System.Object Current {
				get {
					return new Description((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
		public class MemberAttribute_DisplayDescription
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_DisplayDescription(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Gets or sets the attributes' value. If the attribute is read from the document and its value is null, the default value is returned.
			/// </summary>
			/// <value>An <see cref="Altova.Types.String" />.</value>
			public System.String Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>
			/// Tests if the attribute exists. Returns true if attribute exists.
			/// </summary>
			/// <returns>A Boolean value.</returns>
			public System.Boolean Exists() {
				return owner.GetAttribute(info) != null;
			}

			/// <summary>
			/// Deletes the attribute from the node. No errors are raised if the attribute does not exist.
			/// </summary>
			/// <value>No return value.</value>
			public void Remove() {
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		public class MemberAttribute_Culture
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Culture(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Gets or sets the attributes' value. If the attribute is read from the document and its value is null, the default value is returned.
			/// </summary>
			/// <value>An <see cref="Altova.Types.String" />.</value>
			public System.String Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>
			/// Tests if the attribute exists. Returns true if attribute exists.
			/// </summary>
			/// <returns>A Boolean value.</returns>
			public System.Boolean Exists() {
				return owner.GetAttribute(info) != null;
			}

			/// <summary>
			/// Deletes the attribute from the node. No errors are raised if the attribute does not exist.
			/// </summary>
			/// <value>No return value.</value>
			public void Remove() {
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}

		#endregion // Base support	

	}

}
