/*
 * Presents one XML element as a typed object with a Company attribute and a repeated Banks child.
 * All reads and writes go through the wrapped node, using member info looked up in
 * ElectronicPayment_TypeInfo.binder. The two accessors are built once in the constructor and keep
 * a reference to this wrapper. The nested Enumerator is what the root document's Banks collection
 * uses to hand out BanksType objects during iteration.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.ElectronicPayment
{
	public class BanksType : Altova.Xml.TypeBase
	{
		public MemberAttribute_Company Company;
		public MemberElement_Banks Banks;

		// static info
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			// Returns a fresh ComplexType on every call, built from the binder's type table. The
			// new modifier hides the base member.
			get { return new Altova.Xml.Meta.ComplexType(
				ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_BanksType]); }
		}

		// constructor
		public BanksType(XmlNode init) : base(init)
		{
			// Fills the public Company and Banks fields, which stay null until this call.
			instantiateMembers();
		}

		// member info instances
		private void instantiateMembers()
		{
			Company = new MemberAttribute_Company(this, ElectronicPayment_TypeInfo.binder.Members[ElectronicPayment_TypeInfo._altova_mi_altova_BanksType_altova_Company]);
			Banks = new MemberElement_Banks(this, ElectronicPayment_TypeInfo.binder.Members[ElectronicPayment_TypeInfo._altova_mi_altova_BanksType_altova_Banks]);
		}

      
		internal class Enumerator: EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Each step wraps the XmlNode produced by the inner enumerator in a new BanksType.
				get { return new BanksType((XmlNode)InnerCurrent); }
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
				// Reads the attribute from the owner node at call time and converts it through the
				// member info. The setter writes back to the same node.
				get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
       			set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return (owner.GetAttribute(info) != null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get{ return new Altova.Xml.Meta.Attribute(info);} }
		}
		#endregion // Attribute Class (Company)
		#region Child Element Class (Banks)
 		/// <summary>
 		/// Live collection over Banks children that returns BankType wrappers, not BanksType. Each
 		/// lookup asks the owner node again and creates a new wrapper, and Exists is simply Count
 		/// greater than zero.
 		/// </summary>
 		public class MemberElement_Banks : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Banks(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{ this.owner = owner; this.info = info; }
			public BankType this[int i] { get{return At(i);} }
			public BankType At(int index) { return (new BankType(owner.GetElementAt(info, index))); }
			public BankType First { get {return (new BankType(owner.GetElementFirst(info)));} }
			public BankType Last { get {return (new BankType(owner.GetElementLast(info)));} }
			public BankType Append() { return (new BankType(owner.CreateElement(info))); }
			public bool Exists { get { return Count > 0; } }
			public int Count { get {return owner.CountElement(info);} }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			public System.Collections.IEnumerator GetEnumerator()
			{ return (new BankType.Enumerator(XmlTreeOperations.GetElements(owner.Node,info).GetEnumerator())); }
			public Altova.Xml.Meta.Element Info { get{ return new Altova.Xml.Meta.Element(info);} }
		}
		#endregion // Child Element Class (Banks)

	}

} // namespace XmlV2Class.ElectronicPayment
