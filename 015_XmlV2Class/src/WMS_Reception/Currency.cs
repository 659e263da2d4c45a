/*
 * Wraps an XML node as a Currency record with four attributes and a repeated Description2 child
 * element, each reached through a small accessor object. The constructor hands the node to
 * TypeBase and then builds one accessor per member. Each accessor holds the owning wrapper and a
 * MemberInfo looked up by index in WMS_Reception_TypeInfo.binder.Members. Accessors keep no values
 * of their own: every read, write, count or removal goes to owner.Node, so the XML node is the
 * only state. Child elements come back as new Description wrappers, either by index or through
 * Description.Enumerator.
 */
namespace XmlV2Class.WMS_Reception {
	public class Currency : Altova.Xml.TypeBase {
		/// <summary>
		/// Builds a new ComplexType descriptor on every call from the binder's type entry at
		/// _altova_ti_altova_Currency; being static, it describes the schema type rather than any
		/// one node.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_Currency]); } }
		/// <summary>
		/// The base constructor runs first, so the node is stored before instantiateMembers builds
		/// the accessors that read it.
		/// </summary>
		public Currency(System.Xml.XmlNode init) : base(init){	instantiateMembers();}
		/// <summary>
		/// Each accessor field is assigned in instantiateMembers; assigning another object to one
		/// redirects that member's calls to whatever owner and info the new object holds.
		/// </summary>
		public MemberAttribute_Name Name;
		public MemberAttribute_ISOCodeCountry ISOCodeCountry;
		public MemberAttribute_ISOCode ISOCode;
		public MemberAttribute_Active Active;
		public MemberElement_Description2 Description2;
		/// <summary>
		/// Pairs each field with its metadata through a per-member index constant; a constant that
		/// names the wrong member would send reads and writes to the wrong attribute or element.
		/// </summary>
		private void instantiateMembers() {
			Name = new MemberAttribute_Name(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_Currency_altova_Name]);
			ISOCodeCountry = new MemberAttribute_ISOCodeCountry(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_Currency_altova_ISOCodeCountry]);
			ISOCode = new MemberAttribute_ISOCode(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_Currency_altova_ISOCode]);
			Active = new MemberAttribute_Active(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_Currency_altova_Active]);
			Description2 = new MemberElement_Description2(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_Currency_altova_Description2]);
		}
		/// <summary>
		/// Writes xsi:type in the XML Schema instance namespace with the unqualified name Currency,
		/// so a schema validator takes this element as the Currency type.
		/// </summary>
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Currency", ""));
		}
		#region Enumerator stuff
		/// <summary>
		/// Current casts the inner item to XmlNode and wraps it in a new Currency on every read, so
		/// the inner sequence must yield nodes.
		/// </summary>
		new internal class Enumerator : Altova.Xml.TypeBase.EnumeratorBase {
			override public object Current { get { return new Currency((System.Xml.XmlNode)InnerCurrent); } }
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
		}
		#endregion
		#region Member classes
		#region MemberAttribute_Name
		/// <summary>
		/// Holds only the owner and the member metadata; every call is routed to the owner's node.
		/// </summary>
		public class MemberAttribute_Name {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			public string Value {
				// Looks the attribute up on each read and converts it with CastToString using the
				// member info, so nothing is cached.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>
			/// Exists is a null test on owner.GetAttribute, a different lookup path from Value,
			/// which uses FindAttribute.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
			/// <summary>
			/// Creates a new Attribute descriptor around the stored MemberInfo on each access.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		#endregion
		#region MemberAttribute_ISOCodeCountry
		/// <summary>
		/// Same routing as the Name accessor, bound to the ISOCodeCountry member info.
		/// </summary>
		public class MemberAttribute_ISOCodeCountry {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ISOCodeCountry(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			public string Value {
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		#endregion
		#region MemberAttribute_ISOCode
		/// <summary>
		/// Same routing as the Name accessor, bound to the ISOCode member info.
		/// </summary>
		public class MemberAttribute_ISOCode {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ISOCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			public string Value {
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		#endregion
		#region MemberAttribute_Active
		/// <summary>
		/// Differs from the string accessors only in that Value is a bool: reads go through
		/// CastToBool and writes pass the bool to SetValue.
		/// </summary>
		public class MemberAttribute_Active {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Active(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			public bool Value {
				get { return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		#endregion
		#region MemberElement_Description2
		/// <summary>
		/// Presents the Description2 children of the owner's node as a list, and every getter wraps
		/// the fetched node in a new Description, so two reads of one index give distinct wrappers
		/// over the same node.
		/// </summary>
		public class MemberElement_Description2 : System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public Description this[int i] { get { return At(i); } }
			public Description At(int index) { return new Description(owner.GetElementAt(info, index)); }
			public Description First { get { return new Description(owner.GetElementFirst(info)); } }
			public Description Last { get { return new Description(owner.GetElementLast(info)); } }
			/// <summary>
			/// Creates the child through the owner and returns it wrapped, ready for its attributes
			/// to be set.
			/// </summary>
			public Description Append() { return new Description(owner.CreateElement(info)); }
			/// <summary>
			/// Exists is a property computed from Count, whereas the attribute accessors expose
			/// Exists() as a method.
			/// </summary>
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			/// <summary>
			/// Wraps each node found by GetElements only as the enumerator advances; the interface
			/// is non-generic, so foreach needs a loop variable typed Description to get wrappers
			/// rather than objects.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator() {
				return new Description.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		#endregion
		#endregion
	}
}
