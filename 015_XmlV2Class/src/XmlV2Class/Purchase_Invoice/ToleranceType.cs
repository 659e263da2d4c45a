using Altova.Xml;
namespace XmlV2Class.Purchase_Invoice {
	
	///
	/// <summary>
	/// A Type declaration with name "ToleranceType" is used in the schema.
	///      <para>Namespace: "" (global namespace)</para>
	///      <para>Definition (complexType): DM -> SupplierData -> '_xs' -> group -> AttributeGroup -> ToleranceType </para>
	///      <para>Include ToleranceType.cs to include this type in your code.</para>
	/// </summary>
	public class ToleranceType : Altova.Xml.TypeBase {
		/// <summary>
		/// If this object is inspected using <see cref="Altova.Xml.Meta"/> or other methods that depend
		/// on type discovery (e.g. after Xml.Parse(node) call), this property returns the type declaration
		/// "ToleranceType" in the schema
		/// </summary>
		public new static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_ToleranceType]);
			}
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="ToleranceType"/> class.
		/// Wraps the <see cref="System.Xml.XmlNode"/> passed in parameter init.
		/// For simple type nodes, MemberType.unnamed attribute value is constructed from input.
		/// For complex type nodes, MemberType.unnamed child nodes are created from scratch.
		/// This function throws if init is not valid (see <see cref="Altova.Xml.Node"/>)
		/// or if init is null.
		/// </summary>
		/// <param name="init">
		/// System.Xml.XmlNode to be wrapped by this instance or null to obtain a Nil node (see remarks).
		/// </param>
		/// <exception cref="Xml.NodeValidationException">
		/// Type of MemberType assigned to wrapped Xml.Node does not match compatible types.
		/// </exception>
		/// <exception cref="System.InvalidCastException">init is not null and does not represent a xs:element</exception>
		public ToleranceType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

		/// <summary>
		/// Returns content of the child unnamed node
		/// of this.
		/// </summary>
		public decimal Value {
			get {
				Altova.TypeInfo.MemberInfo tmp = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed];
				return (decimal)(XmlTreeOperations.CastToDecimal(Node, tmp));
			}
			set {
				Altova.TypeInfo.MemberInfo tmp = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, tmp, value);
			}
		}

		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get { return new ToleranceType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
}
