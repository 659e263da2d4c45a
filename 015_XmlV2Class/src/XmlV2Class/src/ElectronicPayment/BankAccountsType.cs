/*
 * Presents one XML element as a typed object with a Company attribute and a repeated BankAccount
 * child. The object keeps no copy of the data: every read or write goes straight to the wrapped
 * node through TypeBase and XmlTreeOperations, keyed by member info from
 * ElectronicPayment_TypeInfo.binder. The constructor builds both accessors once, and each one
 * holds a reference to this wrapper, so it sees later changes to the node. The nested Enumerator
 * lets a parent's child collection yield BankAccountsType wrappers inside foreach.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.ElectronicPayment
{
	public class BankAccountsType : Altova.Xml.TypeBase
	{
		public MemberAttribute_Company Company;
		public MemberElement_BankAccount BankAccount;

		// static info
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			// Builds a new ComplexType from the binder's type table on every access. The new
			// modifier hides the base StaticInfo instead of overriding it.
			get { return new Altova.Xml.Meta.ComplexType(
				ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_BankAccountsType]); }
		}

		// constructor
		public BankAccountsType(XmlNode init) : base(init)
		{
			// Both public accessor fields are null until this runs, so it has to finish before any
			// caller touches Company or BankAccount.
			instantiateMembers();
		}

		// member info instances
		private void instantiateMembers()
		{
			Company = new MemberAttribute_Company(this, ElectronicPayment_TypeInfo.binder.Members[ElectronicPayment_TypeInfo._altova_mi_altova_BankAccountsType_altova_Company]);
			BankAccount = new MemberElement_BankAccount(this, ElectronicPayment_TypeInfo.binder.Members[ElectronicPayment_TypeInfo._altova_mi_altova_BankAccountsType_altova_BankAccount]);
		}

      
		internal class Enumerator: EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Wraps each raw item from the inner enumerator in a new BankAccountsType. The
				// cast throws if the inner sequence yields something other than an XmlNode.
				get { return new BankAccountsType((XmlNode)InnerCurrent); }
			}
		}


		#region Attribute Class (Company)
 		public class MemberAttribute_Company
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Company(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public string Value
			{
				// Finds the attribute on the owner's current node and converts it with the member
				// info, so every read reflects the node as it is at that moment.
				get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
       			set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return (owner.GetAttribute(info) != null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get{ return new Altova.Xml.Meta.Attribute(info);} }
		}
		#endregion // Attribute Class (Company)
		#region Child Element Class (BankAccount)
 		/// <summary>
 		/// Live view over the BankAccount children with nothing cached: Count, indexing and
 		/// enumeration all query the owner node at call time. Each accessor returns a new
 		/// BankAcountsType wrapper, so two calls for the same index give two objects over one node.
 		/// </summary>
 		public class MemberElement_BankAccount : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_BankAccount(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{ this.owner = owner; this.info = info; }
			public BankAcountsType this[int i] { get{return At(i);} }
			public BankAcountsType At(int index) { return (new BankAcountsType(owner.GetElementAt(info, index))); }
			public BankAcountsType First { get {return (new BankAcountsType(owner.GetElementFirst(info)));} }
			public BankAcountsType Last { get {return (new BankAcountsType(owner.GetElementLast(info)));} }
			public BankAcountsType Append() { return (new BankAcountsType(owner.CreateElement(info))); }
			/// <summary>
			/// Derived from Count, so zero matching children gives false.
			/// </summary>
			public bool Exists { get { return Count > 0; } }
			public int Count { get {return owner.CountElement(info);} }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			public System.Collections.IEnumerator GetEnumerator()
			{ return (new BankAcountsType.Enumerator(XmlTreeOperations.GetElements(owner.Node,info).GetEnumerator())); }
			public Altova.Xml.Meta.Element Info { get{ return new Altova.Xml.Meta.Element(info);} }
		}
		#endregion // Child Element Class (BankAccount)

	}

} // namespace XmlV2Class.ElectronicPayment
