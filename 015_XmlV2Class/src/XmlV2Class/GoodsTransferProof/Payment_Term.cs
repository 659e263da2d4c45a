/*
 * Wraps an XML element that has three typed attributes and a repeatable child element, each
 * reached through a small accessor object. The constructor passes the node to the base class, then
 * instantiateMembers builds the accessors. Each accessor holds this instance as owner and its
 * MemberInfo from the shared binder, so every read or write goes to the live node rather than to a
 * stored copy. Attribute accessors convert text to string, decimal or bool on each get. The
 * element accessor wraps matching child nodes as Description objects, by index, first, last or
 * enumeration.
 */
namespace XmlV2Class.GoodsTransferProof {
	public class Payment_Term : Altova.Xml.TypeBase {
		public Payment_Term.MemberAttribute_Name Name;

		public Payment_Term.MemberAttribute_Days Days;

		public Payment_Term.MemberAttribute_Active Active;

		public Payment_Term.MemberElement_Description2 Description2;

		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_Payment_Term]);
			}
		}

		/// <summary>
		/// instantiateMembers runs after the base constructor has taken the node, so the accessors
		/// can reach it later through owner.Node.
		/// </summary>
		public Payment_Term(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		/// <summary>
		/// Each accessor is bound to this instance and to one MemberInfo entry from the binder. No
		/// XML is read here; reading waits until a member is accessed.
		/// </summary>
		private void instantiateMembers() {
			Name = new Payment_Term.MemberAttribute_Name(this, GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_Payment_Term_altova_Name]);

			Days = new Payment_Term.MemberAttribute_Days(this, GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_Payment_Term_altova_Days]);

			Active = new Payment_Term.MemberAttribute_Active(this, GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_Payment_Term_altova_Active]);

			Description2 = new Payment_Term.MemberElement_Description2(this, GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_Payment_Term_altova_Description2]);
		}

		/// <summary>
		/// Sets xsi:type to Payment_Term in the XML Schema instance namespace, with an empty
		/// namespace in the type's qualified name.
		/// </summary>
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Payment_Term", ""));
		}

		/// <summary>
		/// Adapts a raw node enumerator so foreach yields a new Payment_Term wrapper for each
		/// current item. The cast throws if an inner item is not an XmlNode.
		/// </summary>
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {
			}

			public override object Current
			{
				get
				{
					return new Payment_Term((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		/// <summary>
		/// Accessor for one attribute that stores only the owner and the member info, so each call
		/// works on the owner's current node.
		/// </summary>
		public class MemberAttribute_Name {
			private Altova.Xml.TypeBase owner;

			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;

				this.info = info;
			}

			public string Value
			{
				get
				{
					// Looks up the attribute and converts it through the member info on every get;
					// nothing is cached between calls.
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}

				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}

		public class MemberAttribute_Days {
			private Altova.Xml.TypeBase owner;

			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Days(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;

				this.info = info;
			}

			/// <summary>
			/// Converts through CastToDecimal, so callers receive a decimal even for a whole count
			/// of days.
			/// </summary>
			public decimal Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}

				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}

		public class MemberAttribute_Active {
			private Altova.Xml.TypeBase owner;

			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Active(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;

				this.info = info;
			}

			/// <summary>
			/// Converts the attribute text to bool on each get; set writes through SetValue with
			/// the same member info.
			/// </summary>
			public bool Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}

				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}

		/// <summary>
		/// Treats every child element matching the member info as an indexed, enumerable list. Each
		/// access wraps a node in a new Description, so two reads of the same index return
		/// different wrapper objects over one node.
		/// </summary>
		public class MemberElement_Description2 : System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;

			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;

				this.info = info;
			}

			public Description this[int i]
			{
				get
				{
					return At(i);
				}
			}

			/// <summary>
			/// The index goes straight to the owner's GetElementAt; this method adds no range check
			/// of its own.
			/// </summary>
			public Description At(int index)
			{
				return new Description(owner.GetElementAt(info, index));
			}

			public Description First
			{
				get
				{
					return new Description(owner.GetElementFirst(info));
				}
			}

			public Description Last
			{
				get
				{
					return new Description(owner.GetElementLast(info));
				}
			}

			/// <summary>
			/// Creates a child element through the owner and returns it wrapped, ready for the
			/// caller to fill.
			/// </summary>
			public Description Append()
			{
				return new Description(owner.CreateElement(info));
			}

			/// <summary>
			/// Derived from Count, so a Count of 2 gives true and a Count of 0 gives false.
			/// </summary>
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}

			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}

			/// <summary>
			/// Remove goes through owner.RemoveElement, while RemoveAt targets one index.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			/// <summary>
			/// Gets the matching nodes from the owner's node, and Description.Enumerator wraps each
			/// one as a Description while enumerating.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Description.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
	}
}
