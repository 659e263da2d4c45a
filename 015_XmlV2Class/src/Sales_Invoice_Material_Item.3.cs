// Warning: Do not modify the structure of this file in any capacity.  Any modifications to this file
// may prevent proper preservation of your data by Altova products, thereby resulting in loss of data.
namespace XmlV2Class.Sales_Invoice_Material_Item {
	using System;
	using System.Xml;
	using System.Xml.Serialization;
	using System.Collections;
	using Altova.Types;
	using Altova.Xml;
	
	public class CompanyType4 : Altova.Xml.TypeBase {
		/// <summary>
		/// Member accessor for attribute CompanyNumber. Use this to get/set the attribute value.
		/// </summary>
		public MemberAttribute_CompanyNumber CompanyNumber;
		/// <summary>
		/// Member accessor for child element PartModel2. Use this to get/set the value of the first such child,
		/// or to add new/delete child elements of this name.
		/// </summary>
		public MemberElement_PartModel2 PartModel2;
		/// <summary>
		/// Member accessor for child element Log2. Use this to get/set the value of the first such child,
		/// or to add new/delete child elements of this name.
		/// </summary>
		public MemberElement_Log2 Log2;
		/// <summary>
		/// Factory method for preparing meta information necessary for dynamic access.
		/// When writing a subclass, include a similar method and call it from the constructor.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_CompanyType4]);
			}
		}

		/// <summary>
		/// Constructs an empty object of the type CompanyType:3.
		/// </summary>
		public CompanyType4(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		/// <summary>
		/// Initializes the members of a new CompanyType:3 instance (is called from the constructor).
		/// </summary>
		private void instantiateMembers() {
			CompanyNumber = new MemberAttribute_CompanyNumber(this, Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_CompanyType4_altova_CompanyNumber]);
			PartModel2 = new MemberElement_PartModel2(this, Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_CompanyType4_altova_PartModel2]);
			Log2 = new MemberElement_Log2(this, Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_CompanyType4_altova_Log2]);
		}
		
		internal new class Enumerator : Altova.Xml.EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get { return new CompanyType4((System.Xml.XmlNode)InnerCurrent); }
			}
		}

						/// <summary>
				/// Accessor for attribute CompanyNumber.
				/// </summary>
		public class MemberAttribute_CompanyNumber {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>Gets/sets the value of the attribute.</summary>
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(this.owner.Node, this.info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(this.owner.Node, this.info, value);
				}
			}

			/// <summary>Returns true if the attribute exists; false otherwise.</summary>
			public bool Exists() {
				return !(owner.GetAttribute(this.info) == null);
			}

			/// <summary>Deletes this attribute.</summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		/// <summary>
		/// Accessor for iterating through PartModel2 elements.
		/// The iteration interface can be retrieved with the GetEnumerator() method.
		/// </summary>
		public class MemberElement_PartModel2 : System.Collections.IEnumerable {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public MemberElement_PartModel2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>Index getter (read-only).</summary>
			public PartModel this[int i] {
				get { return At(i); }
			}

			/// <summary>Returns the element at the given index.</summary>
			public PartModel At(int index) {
				return new PartModel(owner.GetElementAt(info, index));
			}

			/// <summary>Returns the first element of this name, or null if none found.</summary>
			public PartModel First {
				get { return new PartModel(owner.GetElementFirst(info)); }
			}

			/// <summary>Returns the last element of this name, or null if none found.</summary>
			public PartModel Last {
				get { return new PartModel(owner.GetElementLast(info)); }
			}

			/// <summary>Creates a new element of this name and appends it to the XML document.</summary>
			public PartModel Append() {
				return new PartModel(owner.CreateElement(info));
			}

			/// <summary>Returns true if this element exists; false otherwise.</summary>
			public bool Exists {
				get { return this.Count > 0; }
			}

			/// <summary>Returns the number of elements of this name.</summary>
			public int Count {
				get { return owner.CountElement(info); }
			}

			/// <summary>Deletes all element nodes of this name.</summary>
			public void Remove() {
				owner.RemoveElement(info);
			}

			/// <summary>Deletes the element node at the given index.</summary>
			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}

			/// <summary>Returns an enumerator across all elements with this name.</summary>
			public System.Collections.IEnumerator GetEnumerator() {
				return new Sales_Invoice_Material_Item.PartModel.Enumerator(
					Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()
				);
			}

		/// <summary>
		/// Returns a meta-information object that describes the element.
		/// </summary>
			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}

		/// <summary>
		/// Accessor for iterating through Log2 elements.
		/// The iteration interface can be retrieved with the GetEnumerator() method.
		/// </summary>
		public class MemberElement_Log2 : System.Collections.IEnumerable {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>Index getter (read-only).</summary>
			public XmlV2Class.Sales_Invoice_Material_Item.xs.anyType this[int i] {
				get { return At(i); }
			}

			/// <summary>Returns the element at the given index.</summary>
			public XmlV2Class.Sales_Invoice_Material_Item.xs.anyType At(int index) {
				return new XmlV2Class.Sales_Invoice_Material_Item.xs.anyType(owner.GetElementAt(info, index));
			}

			/// <summary>Returns the first element of this name, or null if none found.</summary>
			public XmlV2Class.Sales_Invoice_Material_Item.xs.anyType First {
				get { return new XmlV2Class.Sales_Invoice_Material_Item.xs.anyType(owner.GetElementFirst(info)); }
			}

			/// <summary>Returns the last element of this name, or null if none found.</summary>
			public XmlV2Class.Sales_Invoice_Material_Item.xs.anyType Last {
				get { return new XmlV2Class.Sales_Invoice_Material_Item.xs.anyType(owner.GetElementLast(info)); }
			}

			/// <summary>Creates a new element of this name and appends it to the XML document.</summary>
			public XmlV2Class.Sales_Invoice_Material_Item.xs.anyType Append() {
				return new XmlV2Class.Sales_Invoice_Material_Item.xs.anyType(owner.CreateElement(info));
			}

			/// <summary>Returns true if this element exists; false otherwise.</summary>
			public bool Exists {
				get { return this.Count > 0; }
			}

			/// <summary>Returns the number of elements of this name.</summary>
			public int Count {
				get { return owner.CountElement(info); }
			}

			/// <summary>Deletes all element nodes of this name.</summary>
			public void Remove() {
				owner.RemoveElement(info);
			}

			/// <summary>Deletes the element node at the given index.</summary>
			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}

			/// <summary>Returns an enumerator across all elements with this name.</summary>
			public System.Collections.IEnumerator GetEnumerator() {
				return new XmlV2Class.Sales_Invoice_Material_Item.xs.anyType.Enumerator(
					Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()
				);
			}

		/// <summary>
		/// Returns a meta-information object that describes the element.
		/// </summary>
			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
	}
}
