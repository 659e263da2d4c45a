/*
 * Gives typed read and write access to parts of an XML tree that the type info describes. Each
 * wrapper passes its XmlNode to the TypeBase constructor. It then builds one accessor object per
 * member, and each accessor holds the owner wrapper plus a MemberInfo taken from the shared
 * Prepedimento_TypeInfo.binder by a generated index. The accessors keep no values of their own.
 * Every read or write goes through owner.Node and the owner or XmlTreeOperations helpers. Element
 * accessors and enumerators make a new wrapper object around the matching child node on each call.
 */
namespace XmlV2Class.Prepedimento {

	#region Content Type Definitions
	public class BankAccountsType : Altova.Xml.TypeBase {

		public MemberAttribute_Company Company;
		public MemberElement_BankAccount BankAccount;

		/// Meta (schema) information of this type.
		new public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				// A new ComplexType is built on every get from the shared binder's Types table, so
				// callers should not expect the same instance twice.
				return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_BankAccountsType]);
			}
		}

		public BankAccountsType(System.Xml.XmlNode init)
			: base(init)
		{
			// Members are set up only after base(init) has stored the node, because each accessor
			// reads owner.Node through the this reference it receives.
			instantiateMembers();
		}

		private void instantiateMembers() {
			Company = new MemberAttribute_Company(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_BankAccountsType_altova_Company]);
			BankAccount = new MemberElement_BankAccount(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_BankAccountsType_altova_BankAccount]);
		}

		/// <summary>
		/// Adapts an enumerator of raw nodes so that foreach yields typed wrappers.
		/// </summary>
		internal class Enumerator : EnumeratorBase, System.Collections.IEnumerator {
			
			public Enumerator(System.Collections.IEnumerator inner)
				: base (inner)
			{
			}
		
			public override object Current {
				get {
					// Casts the inner item to XmlNode and wraps it anew on every read, so two
					// reads of Current give distinct objects over the same node.
					return new BankAccountsType((System.Xml.XmlNode)InnerCurrent);
				}
			}

		}
		public class MemberAttribute_Company
		{
			public MemberAttribute_Company(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// The getter finds the attribute on the owner node by its member info and converts it
			/// to string using that same info; the setter writes through SetValue on the same node.
			/// </summary>
			public string Value {
				get {
					// return type is set according to member cast type
					return ((string)(Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info)));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			/// <summary>
			/// Reports presence from whether GetAttribute returns a non-null result, not from the
			/// attribute's value.
			/// </summary>
			public bool Exists() {
				return owner.GetAttribute(info) != null ? true : false;
			}
			
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		public class MemberElement_BankAccount : System.Collections.IEnumerable
		{
			public MemberElement_BankAccount(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public BankAcountsType this[int i] {
				get {
					return At(i);
				}
			}
			
			/// <summary>
			/// Wraps whatever node GetElementAt returns for this index in a fresh BankAcountsType.
			/// </summary>
			public BankAcountsType At(int index) {
				return new BankAcountsType(owner.GetElementAt(info, index));
			}
			
			public BankAcountsType First {
				get {
					return new BankAcountsType(owner.GetElementFirst(info));
				}
			}
			
			public BankAcountsType Last {
				get {
					return new BankAcountsType(owner.GetElementLast(info));
				}
			}
			
			/// <summary>
			/// Creates a new child element through the owner and returns it wrapped, so the caller
			/// fills in the new element through the returned object.
			/// </summary>
			public BankAcountsType Append() {
				return new BankAcountsType(owner.CreateElement(info));
			}
			
			public bool Exists {
				get {
					// Derived from Count, so every check runs a full CountElement over the owner
					// rather than stopping at the first match.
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
				// Gets the matching child nodes of owner.Node and lets BankAcountsType.Enumerator
				// wrap each one as it is reached.
				return new BankAcountsType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}

	}
	/// <summary>
	/// Built like BankAccountsType, with its own binder indices, and its element member yields
	/// BankType wrappers.
	/// </summary>
	public class BanksType : Altova.Xml.TypeBase {

		public MemberAttribute_Company Company;
		public MemberElement_Banks Banks;

		/// Meta (schema) information of this type.
		new public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_BanksType]);
			}
		}

		public BanksType(System.Xml.XmlNode init)
			: base(init)
		{
			// The accessors need the node that the base constructor has already stored, so they
			// are built last.
			instantiateMembers();
		}

		private void instantiateMembers() {
			Company = new MemberAttribute_Company(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_BanksType_altova_Company]);
			Banks = new MemberElement_Banks(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_BanksType_altova_Banks]);
		}

		internal class Enumerator : EnumeratorBase, System.Collections.IEnumerator {
			
			public Enumerator(System.Collections.IEnumerator inner)
				: base (inner)
			{
			}
		
			public override object Current {
				get {
					// Returns a new BanksType over the current node on each read.
					return new BanksType((System.Xml.XmlNode)InnerCurrent);
				}
			}

		}
		public class MemberAttribute_Company
		{
			public MemberAttribute_Company(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// Reads and writes the attribute through its member info on the owner node, as in
			/// BankAccountsType.
			/// </summary>
			public string Value {
				get {
					// return type is set according to member cast type
					return ((string)(Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info)));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists() {
				return owner.GetAttribute(info) != null ? true : false;
			}
			
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		public class MemberElement_Banks : System.Collections.IEnumerable
		{
			public MemberElement_Banks(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public BankType this[int i] {
				get {
					return At(i);
				}
			}
			
			public BankType At(int index) {
				// Each call returns a new BankType over the node that GetElementAt finds.
				return new BankType(owner.GetElementAt(info, index));
			}
			
			public BankType First {
				get {
					return new BankType(owner.GetElementFirst(info));
				}
			}
			
			public BankType Last {
				get {
					return new BankType(owner.GetElementLast(info));
				}
			}
			
			public BankType Append() {
				return new BankType(owner.CreateElement(info));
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
			
			/// <summary>
			/// Acts only on the child at the given position, whereas Remove takes no index.
			/// </summary>
			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}
			
			public System.Collections.IEnumerator GetEnumerator() {
				// Passes the matching child nodes to BankType.Enumerator, which wraps each node as
				// enumeration reaches it.
				return new BankType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}

	}
	#endregion
	
}
