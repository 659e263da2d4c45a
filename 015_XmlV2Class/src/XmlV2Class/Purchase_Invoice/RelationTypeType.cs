using Altova.Xml;
namespace XmlV2Class.Purchase_Invoice {
	
	///
	/// <summary>
	/// A Type declaration with name "RelationTypeType" is used in the schema.
	///      <para>Namespace: "" (global namespace)</para>
	///      <para>Definition (complexType): DM -> BusinessPartner -> '_xs' -> group -> BusinessPartner -> AttributeGroup -> RelationTypeType </para>
	///      <para>Include RelationTypeType.cs to include this type in your code.</para>
	/// </summary>
	public class RelationTypeType : Altova.Xml.TypeBase {
		/// <summary>
		/// If this object is inspected using <see cref="Altova.Xml.Meta"/> or other methods that depend
		/// on type discovery (e.g. after Xml.Parse(node) call), this property returns the type declaration
		/// "RelationTypeType" in the schema
		/// </summary>
		public new static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_RelationTypeType]);
			}
		}
		public enum EnumValues {
			eCLIENT,
			eSUPPLIER,
			Invalid = -1
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="RelationTypeType"/> class.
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
		public RelationTypeType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

		/// <summary>
		///     Gets/sets the selected enumeration token as enumerated value.
		/// </summary>
		public EnumValues EnumerationValue {
			get {
				Altova.TypeInfo.MemberInfo tmp = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
				return (EnumValues) GetEnumerationIndex(tmp, XmlTreeOperations.CastToString(Node,tmp), 0, 2 );
			}
			set {
				Altova.TypeInfo.MemberInfo tmp = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
				if ((int)value >= 0 && (int)value < 2)
					XmlTreeOperations.SetValue(Node,tmp, tmp.DataType.facets[(int)value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Returns content of the child unnamed node
		/// of this.
		/// </summary>
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo tmp = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
				return (string)(XmlTreeOperations.CastToString(Node, tmp));
			}
			set {
				Altova.TypeInfo.MemberInfo tmp = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, tmp, value);
			}
		}
		
		///
		/// <summary>
		/// Sets a value for the XML schema type of this object
		/// in the instance document. The schema type used in instance documents
		/// is &lt;include&gt;... (From includeFile)
		/// </summary>
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("RelationType", ""));
		}

		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get { return new RelationTypeType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
}
