using Altova.Xml;
namespace XmlV2Class.Purchase_Invoice {
	
	///
	/// <summary>
	/// A Type declaration with name "HTSSupplierType2" is used in the schema.
	///      <para>Namespace: "" (global namespace)</para>
	///      <para>Definition (simpleType): DM -> SupplierData -> '_xs' -> group -> AttributeGroup -> HTSSupplierType2 </para>
	///      <para>Include HTSSupplierType2.cs to include this type in your code.</para>
	/// </summary>
	public class HTSSupplierType2 : Altova.Xml.TypeBase {
		/// <summary>
		/// If this object is inspected using <see cref="Altova.Xml.Meta"/> or other methods that depend
		/// on type discovery (e.g. after Xml.Parse(node) call), this property returns the type declaration
		/// "HTSSupplierType2" in the schema
		/// </summary>
		public new static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_HTSSupplierType2]);
			}
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="HTSSupplierType2"/> class.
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
		public HTSSupplierType2(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}
	}
}
