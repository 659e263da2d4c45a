/*
 * Gives typed access to one XML element through three accessor objects: one attribute and two
 * repeating child elements. The constructor hands the node to the base class and then builds the
 * accessors. Each accessor pairs this object, as owner, with a member description looked up by
 * index in the shared binder tables. Accessors hold no values of their own: each read, write,
 * count or removal goes to the owner's node at call time, so results follow the current tree
 * rather than a snapshot.
 */
namespace XmlV2Class.Transport_Document {
	public class CompanyType5 : Altova.Xml.TypeBase {
		public CompanyType5.MemberAttribute_CompanyNumber CompanyNumber;
		public CompanyType5.MemberElement_PartModel2 PartModel2;
		public CompanyType5.MemberElement_Log2 Log2;
		/// <summary>
		/// Builds a new ComplexType from the binder's type table entry at this type's index on
		/// every read, so two reads give distinct objects.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_CompanyType5]);
			}
		}
		public CompanyType5(System.Xml.XmlNode init) : base(init) {
			// Runs after the base constructor has received the node, since every accessor reaches
			// the XML through this owner; until it runs, all three accessor fields are null.
			instantiateMembers();
		}
		/// <summary>
		/// Each accessor gets this object as owner and the member info at its fixed index in
		/// binder.Members; swapping two indices would bind an accessor to the wrong attribute or
		/// element.
		/// </summary>
		private void instantiateMembers() {
			CompanyNumber = new CompanyType5.MemberAttribute_CompanyNumber(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_CompanyType5_altova_CompanyNumber]);
			PartModel2 = new CompanyType5.MemberElement_PartModel2(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_CompanyType5_altova_PartModel2]);
			Log2 = new CompanyType5.MemberElement_Log2(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_CompanyType5_altova_Log2]);
		}
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {
			}
			/// <summary>
			/// Wraps whatever node the inner enumerator is on in a new CompanyType5, so reading
			/// Current twice gives two wrappers over the same node; an item that is not an XmlNode
			/// fails the cast.
			/// </summary>
			public override object Current {
				get {
					return new CompanyType5((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		/// <summary>
		/// Reads and writes one attribute of the owner's node as described by info; it caches
		/// nothing, so every Value get looks the attribute up again.
		/// </summary>
		public class MemberAttribute_CompanyNumber {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			public string Value {
				get {
					System.Xml.XmlNode attribute = Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info);
					return Altova.Xml.XmlTreeOperations.CastToString(attribute, info);
				}
				set {
					// Writes through the owner's node at call time, so the next Value read sees
					// the change.
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists() {
				// Existence is judged by the owner's GetAttribute lookup, while Value reads
				// through FindAttribute and CastToString instead.
				return owner.GetAttribute(info) != null;
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}

		/// <summary>
		/// Exposes the child elements matching info as PartModel wrappers; every access creates a
		/// fresh wrapper over the node the owner returns.
		/// </summary>
		public class MemberElement_PartModel2 : System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_PartModel2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			/// <summary>
			/// Hands the index unchanged to At, and from there to the owner.
			/// </summary>
			public PartModel this[int i] {
				get {
					return At(i);
				}
			}
			public PartModel At(int index) {
				return new PartModel(owner.GetElementAt(info, index));
			}
			public PartModel First {
				get {
					return new PartModel(owner.GetElementFirst(info));
				}
			}
			public PartModel Last {
				get {
					return new PartModel(owner.GetElementLast(info));
				}
			}
			/// <summary>
			/// Returns a wrapper over whatever node the owner's CreateElement produced for this
			/// member.
			/// </summary>
			public PartModel Append() {
				return new PartModel(owner.CreateElement(info));
			}
			/// <summary>
			/// Recounts the children on each call: Count 2 gives true, Count 0 gives false.
			/// </summary>
			public bool Exists {
				get {
					return Count > 0;
				}
			}
			public int Count {
				get {
					return owner.CountElement(info);
				}
			}
			/// <summary>
			/// Passes only info with no index, so the owner alone decides which matching children
			/// go; RemoveAt targets one position.
			/// </summary>
			public void Remove() {
				owner.RemoveElement(info);
			}
			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}
			public System.Collections.IEnumerator GetEnumerator() {
				// Fetches the matching elements when the enumerator is requested, and creates each
				// PartModel only as Current is read.
				System.Collections.IEnumerator inner = Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator();
				return new PartModel.Enumerator(inner);
			}
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}

		/// <summary>
		/// Same shape as the PartModel accessor, but yields untyped anyType wrappers, so children
		/// get no typed members.
		/// </summary>
		public class MemberElement_Log2 : System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			public XmlV2Class.Transport_Document.xs.anyType this[int i] {
				get {
					return At(i);
				}
			}
			public XmlV2Class.Transport_Document.xs.anyType At(int index) {
				return new XmlV2Class.Transport_Document.xs.anyType(owner.GetElementAt(info, index));
			}
			public XmlV2Class.Transport_Document.xs.anyType First {
				get {
					return new XmlV2Class.Transport_Document.xs.anyType(owner.GetElementFirst(info));
				}
			}
			public XmlV2Class.Transport_Document.xs.anyType Last {
				get {
					return new XmlV2Class.Transport_Document.xs.anyType(owner.GetElementLast(info));
				}
			}
			public XmlV2Class.Transport_Document.xs.anyType Append() {
				return new XmlV2Class.Transport_Document.xs.anyType(owner.CreateElement(info));
			}
			public bool Exists {
				get {
					return Count > 0;
				}
			}
			public int Count {
				get {
					return owner.CountElement(info);
				}
			}
			public void Remove() {
				owner.RemoveElement(info);
			}
			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}
			public System.Collections.IEnumerator GetEnumerator() {
				System.Collections.IEnumerator inner = Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator();
				return new XmlV2Class.Transport_Document.xs.anyType.Enumerator(inner);
			}
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
	}
}
