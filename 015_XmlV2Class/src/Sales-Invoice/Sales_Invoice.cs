/*
 * Gives typed, live access to one XML node, reading and writing that node through the Altova.Xml
 * helpers rather than copying data out. The constructor hands the node to TypeBase and then binds
 * three accessor objects, each pairing this instance with member metadata picked by index from
 * Sales_Invoice_TypeInfo.binder. The attribute accessor reads and writes CompanyNumber as a
 * string, while the two element accessors count, fetch, append, remove and enumerate repeated
 * child elements. Each fetch builds a fresh PartModel or xs.anyType wrapper over the node it
 * finds, so the accessors hold no state beyond owner and info.
 */
namespace XmlV2Class.Sales_Invoice {
	using System;
	using System.Collections;
	using System.Collections.Generic;


	public class CompanyType5 : Altova.Xml.TypeBase
	{
		public CompanyType5(System.Xml.XmlNode init) : base(init)
		{
			// The accessor fields stay null until this runs, so any use of CompanyNumber,
			// PartModel2 or Log2 before this call would throw NullReferenceException.
			instantiateMembers();
		}
		

			public static Altova.Xml.Meta.ComplexType StaticInfo { 
				get {
					// A new ComplexType is built on every read, from the binder's type table at a
					// fixed index.
					return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_CompanyType5]);
				}
			}

		#region Element accessors\attributes of CompanyType5
		/// <summary>
		/// This public field is assigned in instantiateMembers and holds only the owner and
		/// metadata, so it always reflects the current node.
		/// </summary>
		public MemberAttribute_CompanyNumber CompanyNumber;
		public class MemberAttribute_CompanyNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public string Value
			{ 
				get {
					// The value is found by matching info against the owner's node and then cast
					// to a string according to the same info.
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				} 
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists()
			{
				// Exists means GetAttribute returned something other than null.
				return !(owner.GetAttribute(info) == null); 
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		public MemberElement_PartModel2 PartModel2;
		public class MemberElement_PartModel2 : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_PartModel2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
		
			/// <summary>
			/// The indexer simply forwards to At, so both behave the same for every index.
			/// </summary>
			public PartModel this[int i]
			{
				get
				{
					return At(i);
				}
			}
			public PartModel At(int index)
			{
				return new PartModel(owner.GetElementAt(info, index));
			}
			public PartModel First
			{
				get {
					return new PartModel(owner.GetElementFirst(info));
				}
			}
			public PartModel Last
			{
				get {
					return new PartModel(owner.GetElementLast(info));
				}
			}

			public PartModel Append()
			{
				return new PartModel(owner.CreateElement(info));
			}
			public bool Exists
			{
				get {
					// Exists is derived from Count, so with zero matching children it is false,
					// and with one it is true.
					return Count > 0;
				}
			}
			public int Count {
				get {
					return owner.CountElement(info);
				}
			}
			public void Remove()
			{
				// Remove takes only the metadata and no index, while RemoveAt targets a single
				// position.
				owner.RemoveElement(info);
			}
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			public IEnumerator GetEnumerator()
			{
				// The raw child-element enumerator is handed to PartModel.Enumerator.
				return new PartModel.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public Altova.Xml.Meta.Element Info
			{
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		public MemberElement_Log2 Log2;
		/// <summary>
		/// Log2 mirrors PartModel2 member for member but wraps each child as xs.anyType.
		/// </summary>
		public class MemberElement_Log2 : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
		
			public XmlV2Class.Sales_Invoice.xs.anyType this[int i]
			{
				get
				{
					return At(i);
				}
			}
			public XmlV2Class.Sales_Invoice.xs.anyType At(int index)
			{
				return new XmlV2Class.Sales_Invoice.xs.anyType(owner.GetElementAt(info, index));
			}
			public XmlV2Class.Sales_Invoice.xs.anyType First
			{
				get {
					return new XmlV2Class.Sales_Invoice.xs.anyType(owner.GetElementFirst(info));
				}
			}
			public XmlV2Class.Sales_Invoice.xs.anyType Last
			{
				get {
					return new XmlV2Class.Sales_Invoice.xs.anyType(owner.GetElementLast(info));
				}
			}

			public XmlV2Class.Sales_Invoice.xs.anyType Append()
			{
				return new XmlV2Class.Sales_Invoice.xs.anyType(owner.CreateElement(info));
			}
			public bool Exists
			{
				get {
					return Count > 0;
				}
			}
			public int Count {
				get {
					return owner.CountElement(info);
				}
			}
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			public IEnumerator GetEnumerator()
			{
				return new XmlV2Class.Sales_Invoice.xs.anyType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public Altova.Xml.Meta.Element Info
			{
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		#endregion //Element accessors\attributes

		/// <summary>
		/// Each accessor gets this instance as owner, so its reads and writes go to this wrapper's
		/// node.
		/// </summary>
		private void instantiateMembers()
		{
			CompanyNumber = new MemberAttribute_CompanyNumber(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_CompanyType5_altova_CompanyNumber]);
			PartModel2 = new MemberElement_PartModel2(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_CompanyType5_altova_PartModel2]);
			Log2 = new MemberElement_Log2(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_CompanyType5_altova_Log2]);
		}
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			
			/// <summary>
			/// Each read of Current casts the inner item to XmlNode and wraps it in a new
			/// CompanyType5, so two reads give distinct wrappers over the same node, and an item
			/// that is not an XmlNode throws InvalidCastException.
			/// </summary>
			public override object Current {
				get {
					return new CompanyType5((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
	} //CompanyType5
} //XmlV2Class.Sales_Invoice
