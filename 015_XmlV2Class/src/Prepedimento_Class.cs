/*
 * Wraps XML nodes of the YardLocation and YardReception element types in typed objects, using the
 * Altova runtime. Each constructor takes an XmlNode and calls instantiateMembers, which creates
 * one accessor object per attribute or child element; each accessor holds the owning wrapper and a
 * MemberInfo taken from Prepedimento_TypeInfo.binder.Members. Attribute accessors read by locating
 * the attribute on the owner's node and casting it through XmlTreeOperations, and write through
 * XmlTreeOperations.SetValue. Element accessors count, index, append, remove and enumerate the
 * child elements of one member, wrapping each node in the matching typed class. Accessors store no
 * values, so every read and write goes straight to the underlying XML tree.
 */
using System;
using System.Xml;
using System.Collections;
using System.IO;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.Prepedimento
{
	#region YardLocation Class
	/// <summary>
	/// A class representing the YardLocation element.
	/// </summary>
	public class YardLocation : Altova.Xml.TypeBase
	{	
		#region Public constructors
		/// <summary>
		/// The base constructor stores the node, then instantiateMembers fills the accessor fields;
		/// until that call returns every accessor field is null, so it must stay the last step
		/// here.
		/// </summary>
		public YardLocation(XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		#endregion // Public constructors

		#region Public static methods

		/// <summary>
		/// Returns a new ComplexType on each call, built from the binder's type table entry
		/// selected by the YardLocation type index constant; callers that compare results should
		/// compare contents, not references.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_YardLocation]); }
		}
		
		#endregion // Public static methods

		#region Public member variables
		/// <summary>
		/// The first three fields are attribute accessors and the last three are element accessors;
		/// all six are assigned once in instantiateMembers and all act on this instance's Node.
		/// </summary>
		public YardLocation.MemberAttribute_Code		Code;
		public YardLocation.MemberAttribute_CanReceive		CanReceive;
		public YardLocation.MemberAttribute_ERPCode		ERPCode;
		public YardLocation.MemberElement_Location2		Location2;
		public YardLocation.MemberElement_Description2		Description2;
		public YardLocation.MemberElement_ParentYardLocation		ParentYardLocation;
		#endregion // Public member variables

		#region Attribute wrapper nested classes
		/// <summary>
		/// Accessor for one string attribute; it keeps only the owner and the member description,
		/// so the value always comes from the current state of owner.Node.
		/// </summary>
		public class MemberAttribute_Code {
			public string Value
			{
				get {
					// FindAttribute locates the attribute that info describes on the owner's node,
					// and CastToString converts that node's text to a string.
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node,info),info);
				}
				set {
					// Writes through the owner's node, so the change is visible at once to any
					// other wrapper over the same node.
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			/// <summary>
			/// Tests presence by checking whether the owner finds an attribute for info; a caller
			/// that must tell an absent attribute from a present one should check this before
			/// reading Value.
			/// </summary>
			public bool Exists() {
				return !(owner.GetAttribute(info) == null);
			}
			/// <summary>
			/// Removes the attribute from the owner's node; Exists returns false afterwards.
			/// </summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Code(TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{
				this.owner = owner; this.info = info;
			}
			/// <summary>
			/// Builds a new metadata Attribute around the same MemberInfo on each access.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		/// <summary>
		/// Same pattern as the Code accessor, but the value is typed as bool.
		/// </summary>
		public class MemberAttribute_CanReceive {
			public bool Value
			{
				get {
					// CastToBool converts the attribute found for info; the setter below passes a
					// bool to SetValue, so reading and writing use the same typed path.
					return XmlTreeOperations.CastToBool(XmlTreeOperations.FindAttribute(owner.Node,info),info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists() {
				return !(owner.GetAttribute(info) == null);
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_CanReceive(TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{
				this.owner = owner; this.info = info;
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		/// <summary>
		/// String attribute accessor with the same read, write, presence and removal steps as the
		/// Code accessor, bound to its own MemberInfo.
		/// </summary>
		public class MemberAttribute_ERPCode {
			public string Value
			{
				get {
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node,info),info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists() {
				return !(owner.GetAttribute(info) == null);
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ERPCode(TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{
				this.owner = owner; this.info = info;
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		#endregion // Attribute wrapper nested classes

		#region Element wrapper nested classes
	#region Location2

		/// <summary>
		/// Accessor for the Location2 child elements, which may occur any number of times; each
		/// call below wraps the found node in a new CompanyLocation, so two calls for the same
		/// index give two distinct wrapper objects over one node.
		/// </summary>
		public class MemberElement_Location2 : System.Collections.IEnumerable
		{
			/// <summary>
			/// Indexer form of At, so location.Location2[0] and location.Location2.At(0) are
			/// equivalent.
			/// </summary>
			public CompanyLocation this[int i] {
				get { return At(i); }
			}
			public CompanyLocation At(int index) {
				// GetElementAt counts only the children that match info, so index 0 is the first
				// Location2 child even when other child elements come before it.
				return new CompanyLocation(this.owner.GetElementAt(info,index));
			}

			public CompanyLocation First {
				get { return new CompanyLocation(this.owner.GetElementFirst(info)); }
			}

			public CompanyLocation Last {
				get { return new CompanyLocation(this.owner.GetElementLast(info)); }
			}
			/// <summary>
			/// CreateElement adds a new child for this member to the owner's node and the returned
			/// wrapper is used to fill it in.
			/// </summary>
			public CompanyLocation Append() {
				return new CompanyLocation(this.owner.CreateElement(info));
			}
			/// <summary>
			/// Derived from Count, so it re-counts the children on every call; with no matching
			/// children Count is 0 and Exists is false.
			/// </summary>
			public bool Exists { get { return Count > 0; } }
			public int Count {
				get { return this.owner.CountElement(info); }
			}
			/// <summary>
			/// Remove takes no index and acts on the member as a whole, while RemoveAt targets a
			/// single child by its position among the matching children.
			/// </summary>
			public void Remove() {
				this.owner.RemoveElement(info);
			}
			public void RemoveAt(int index) {
				this.owner.RemoveElementAt(info, index);
			}
			public System.Collections.IEnumerator GetEnumerator() {
				// GetElements yields the matching child nodes and CompanyLocation.Enumerator turns
				// that node sequence into one whose items are CompanyLocation wrappers, which is
				// what a foreach over this accessor sees.
				return new CompanyLocation.Enumerator(XmlTreeOperations.GetElements(owner.Node,info).GetEnumerator());
			}
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Location2(TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{
				this.owner = owner; this.info = info;
			}
			/// <summary>
			/// Returns new element metadata around this member's MemberInfo on each access.
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
	#endregion // Location2

	#region Description2

		/// <summary>
		/// Accessor for Description2 children, each wrapped as the xs.stringType class of this
		/// namespace; the operations match the Location2 accessor.
		/// </summary>
		public class MemberElement_Description2 : System.Collections.IEnumerable
		{
			public  XmlV2Class.Prepedimento.xs.stringType this[int i] {
				get { return At(i); }
			}
			public  XmlV2Class.Prepedimento.xs.stringType At(int index) {
				// The wrapper is built from the node returned for this position among Description2
				// children only.
				return new  XmlV2Class.Prepedimento.xs.stringType(this.owner.GetElementAt(info,index));
			}

			public  XmlV2Class.Prepedimento.xs.stringType First {
				get { return new  XmlV2Class.Prepedimento.xs.stringType(this.owner.GetElementFirst(info)); }
			}

			public  XmlV2Class.Prepedimento.xs.stringType Last {
				get { return new  XmlV2Class.Prepedimento.xs.stringType(this.owner.GetElementLast(info)); }
			}
			public  XmlV2Class.Prepedimento.xs.stringType Append() {
				return new  XmlV2Class.Prepedimento.xs.stringType(this.owner.CreateElement(info));
			}
			public bool Exists { get { return Count > 0; } }
			public int Count {
				get { return this.owner.CountElement(info); }
			}
			public void Remove() {
				this.owner.RemoveElement(info);
			}
			public void RemoveAt(int index) {
				this.owner.RemoveElementAt(info, index);
			}
			public System.Collections.IEnumerator GetEnumerator() {
				// Enumeration wraps each matching node through xs.stringType.Enumerator, so
				// foreach yields stringType objects, not raw XmlNode values.
				return new  XmlV2Class.Prepedimento.xs.stringType.Enumerator(XmlTreeOperations.GetElements(owner.Node,info).GetEnumerator());
			}
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Description2(TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{
				this.owner = owner; this.info = info;
			}
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
	#endregion // Description2

	#region ParentYardLocation

		/// <summary>
		/// Accessor for ParentYardLocation children, which are themselves YardLocation elements, so
		/// locations can nest to any depth; each wrapper created here runs its own
		/// instantiateMembers.
		/// </summary>
		public class MemberElement_ParentYardLocation : System.Collections.IEnumerable
		{
			public YardLocation this[int i] {
				get { return At(i); }
			}
			public YardLocation At(int index) {
				// Builds a full YardLocation around the child node, including all six of its own
				// accessor objects, on each call.
				return new YardLocation(this.owner.GetElementAt(info,index));
			}

			public YardLocation First {
				get { return new YardLocation(this.owner.GetElementFirst(info)); }
			}

			public YardLocation Last {
				get { return new YardLocation(this.owner.GetElementLast(info)); }
			}
			public YardLocation Append() {
				// The appended child is a YardLocation whose attributes and children are empty
				// until set through the returned wrapper.
				return new YardLocation(this.owner.CreateElement(info));
			}
			public bool Exists { get { return Count > 0; } }
			public int Count {
				get { return this.owner.CountElement(info); }
			}
			public void Remove() {
				this.owner.RemoveElement(info);
			}
			public void RemoveAt(int index) {
				this.owner.RemoveElementAt(info, index);
			}
			public System.Collections.IEnumerator GetEnumerator() {
				// Uses the nested Enumerator of YardLocation defined below, so the items are
				// YardLocation wrappers.
				return new YardLocation.Enumerator(XmlTreeOperations.GetElements(owner.Node,info).GetEnumerator());
			}
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_ParentYardLocation(TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{
				this.owner = owner; this.info = info;
			}
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
	#endregion // ParentYardLocation
		#endregion // Element wrapper nested classes

		/// <summary>
		/// Hides the base class Enumerator with new; it adapts an enumerator over XmlNode objects
		/// so that Current yields YardLocation wrappers.
		/// </summary>
		internal new class Enumerator : Altova.Xml.EnumeratorBase  {
			public Enumerator(IEnumerator inner) : base(inner) {}
			/// <summary>
			/// Casts the inner item to XmlNode and builds a new YardLocation each time Current is
			/// read, so reading Current twice gives two wrapper objects for one node.
			/// </summary>
			public override object Current { get { return new YardLocation((XmlNode)InnerCurrent); } }
		}			
		#region SetXsiType method
		/// <summary>
		/// Writes an xsi:type attribute in the XML Schema instance namespace whose value is the
		/// unqualified name YardLocation, marking the node's type explicitly in the document.
		/// </summary>
		public void SetXsiType() {
			XmlTreeOperations.SetAttribute(Node, "xsi:type","http://www.w3.org/2001/XMLSchema-instance",new XmlQualifiedName("YardLocation"));
		}
		#endregion // SetXsiType method			

		#region Instantiate members method

		/// <summary>
		/// Binds every accessor to this instance and to the MemberInfo chosen by its index constant
		/// in binder.Members; an accessor paired with the wrong constant would read and write a
		/// different attribute or element.
		/// </summary>
		private void instantiateMembers() {
			this.Code = new MemberAttribute_Code(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_YardLocation_altova_Code]);
			this.CanReceive = new MemberAttribute_CanReceive(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_YardLocation_altova_CanReceive]);
			this.ERPCode = new MemberAttribute_ERPCode(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_YardLocation_altova_ERPCode]);
			this.Location2 = new MemberElement_Location2(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_YardLocation_altova_Location2]);
			this.Description2 = new MemberElement_Description2(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_YardLocation_altova_Description2]);
			this.ParentYardLocation = new MemberElement_ParentYardLocation(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_YardLocation_altova_ParentYardLocation]);
		}
		#endregion // Instantiate members method
	}
	#endregion // YardLocation Class

	#region YardReception Class
	/// <summary>
	/// A class representing the YardReception element.
	/// </summary>
	public class YardReception : Altova.Xml.TypeBase
	{	
		#region Public constructors
		/// <summary>
		/// Same construction order as YardLocation: the base stores the node, then
		/// instantiateMembers creates the thirteen accessor objects.
		/// </summary>
		public YardReception(XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		#endregion // Public constructors

		#region Public static methods

		/// <summary>
		/// Returns a new ComplexType built from the binder's type entry selected by the
		/// YardReception type index constant.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_YardReception]); }
		}
		
		#endregion // Public static methods

		#region Public member variables
		/// <summary>
		/// Six attribute accessors followed by seven element accessors, each assigned once in
		/// instantiateMembers.
		/// </summary>
		public YardReception.MemberAttribute_Date		Date;
		public YardReception.MemberAttribute_ReceivedBy		ReceivedBy;
		public YardReception.MemberAttribute_Condition		Condition;
		public YardReception.MemberAttribute_DriverName		DriverName;
		public YardReception.MemberAttribute_SendTo		SendTo;
		public YardReception.MemberAttribute_ReceptionWithPackingList		ReceptionWithPackingList;
		public YardReception.MemberElement_Guardhouse2		Guardhouse2;
		public YardReception.MemberElement_Location2		Location2;
		public YardReception.MemberElement_Company		Company;
		public YardReception.MemberElement_InOuts		InOuts;
		public YardReception.MemberElement_Items		Items;
		public YardReception.MemberElement_Comments		Comments;
		public YardReception.MemberElement_File		File;
		#endregion // Public member variables

		#region Attribute wrapper nested classes
		/// <summary>
		/// Attribute accessor whose value is an Altova.Types.DateTime, not a System.DateTime.
		/// </summary>
		public class MemberAttribute_Date {
			public Altova.Types.DateTime Value
			{
				get {
					// CastToDateTime converts the attribute found for info into the Altova
					// date-time type; the setter hands that type back to SetValue.
					return XmlTreeOperations.CastToDateTime(XmlTreeOperations.FindAttribute(owner.Node,info),info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists() {
				return !(owner.GetAttribute(info) == null);
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Date(TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{
				this.owner = owner; this.info = info;
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		/// <summary>
		/// String attribute accessor following the same read, write, presence and removal steps as
		/// the other string accessors.
		/// </summary>
		public class MemberAttribute_ReceivedBy {
			public string Value
			{
				get {
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node,info),info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists() {
				return !(owner.GetAttribute(info) == null);
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ReceivedBy(TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{
				this.owner = owner; this.info = info;
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		/// <summary>
		/// String attribute that also offers an enumeration view through EnumerationValue; Value
		/// reads and writes the raw text, while EnumerationValue maps it to a
		/// ReceptionCondition.EnumValues member.
		/// </summary>
		public class MemberAttribute_Condition {
			public string Value
			{
				get {
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node,info),info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists() {
				return !(owner.GetAttribute(info) == null);
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Condition(TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{
				this.owner = owner; this.info = info;
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
			/// <summary>
			/// Index-based view of the attribute, tied to the order of the facets in this member's
			/// data type.
			/// </summary>
			public ReceptionCondition.EnumValues EnumerationValue
			{
				get {
					// Reads the attribute text and passes it to GetEnumerationIndex with the
					// bounds 0 and 2, the same two-entry range the setter accepts, then casts the
					// resulting index to ReceptionCondition.EnumValues.
					return (ReceptionCondition.EnumValues)TypeBase.GetEnumerationIndex(info, XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node,info),info),0,2);
				}
				set {
					// Only indexes 0 and 1 are accepted; the stored text is the facet's
					// stringValue at that index, so the XML holds the schema's literal, not the
					// number. For example, setting the value whose integer is 1 writes
					// facets[1].stringValue, and a value whose integer is 2 or -1 throws
					// IndexOutOfRangeException without touching the node.
					if ((int)value >= 0 && (int)value < 2)
						XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			}
		}
		/// <summary>
		/// String attribute accessor with the shared read, write, presence and removal steps.
		/// </summary>
		public class MemberAttribute_DriverName {
			public string Value
			{
				get {
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node,info),info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists() {
				return !(owner.GetAttribute(info) == null);
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_DriverName(TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{
				this.owner = owner; this.info = info;
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		/// <summary>
		/// String attribute accessor with the shared read, write, presence and removal steps.
		/// </summary>
		public class MemberAttribute_SendTo {
			public string Value
			{
				get {
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node,info),info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists() {
				return !(owner.GetAttribute(info) == null);
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_SendTo(TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{
				this.owner = owner; this.info = info;
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		/// <summary>
		/// Boolean attribute accessor using CastToBool on read and the bool overload of SetValue on
		/// write.
		/// </summary>
		public class MemberAttribute_ReceptionWithPackingList {
			public bool Value
			{
				get {
					return XmlTreeOperations.CastToBool(XmlTreeOperations.FindAttribute(owner.Node,info),info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists() {
				return !(owner.GetAttribute(info) == null);
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ReceptionWithPackingList(TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{
				this.owner = owner; this.info = info;
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		#endregion // Attribute wrapper nested classes

		#region Element wrapper nested classes
	#region Guardhouse2

		/// <summary>
		/// Accessor for Guardhouse2 children, each wrapped as a Guardhouse; indexing, appending,
		/// removal and enumeration work as in the other element accessors.
		/// </summary>
		public class MemberElement_Guardhouse2 : System.Collections.IEnumerable
		{
			public Guardhouse this[int i] {
				get { return At(i); }
			}
			public Guardhouse At(int index) {
				return new Guardhouse(this.owner.GetElementAt(info,index));
			}

			public Guardhouse First {
				get { return new Guardhouse(this.owner.GetElementFirst(info)); }
			}

			public Guardhouse Last {
				get { return new Guardhouse(this.owner.GetElementLast(info)); }
			}
			public Guardhouse Append() {
				return new Guardhouse(this.owner.CreateElement(info));
			}
			public bool Exists { get { return Count > 0; } }
			public int Count {
				get { return this.owner.CountElement(info); }
			}
			public void Remove() {
				this.owner.RemoveElement(info);
			}
			public void RemoveAt(int index) {
				this.owner.RemoveElementAt(info, index);
			}
			public System.Collections.IEnumerator GetEnumerator() {
				// Guardhouse.Enumerator converts the node sequence for this member into Guardhouse
				// wrappers for foreach.
				return new Guardhouse.Enumerator(XmlTreeOperations.GetElements(owner.Node,info).GetEnumerator());
			}
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Guardhouse2(TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{
				this.owner = owner; this.info = info;
			}
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
	#endregion // Guardhouse2

	#region Location2

		/// <summary>
		/// Same shape as YardLocation's Location2 accessor, but a separate nested type bound to
		/// YardReception's Location2 MemberInfo.
		/// </summary>
		public class MemberElement_Location2 : System.Collections.IEnumerable
		{
			public CompanyLocation this[int i] {
				get { return At(i); }
			}
			public CompanyLocation At(int index) {
				return new CompanyLocation(this.owner.GetElementAt(info,index));
			}

			public CompanyLocation First {
				get { return new CompanyLocation(this.owner.GetElementFirst(info)); }
			}

			public CompanyLocation Last {
				get { return new CompanyLocation(this.owner.GetElementLast(info)); }
			}
			public CompanyLocation Append() {
				return new CompanyLocation(this.owner.CreateElement(info));
			}
			public bool Exists { get { return Count > 0; } }
			public int Count {
				get { return this.owner.CountElement(info); }
			}
			public void Remove() {
				this.owner.RemoveElement(info);
			}
			public void RemoveAt(int index) {
				this.owner.RemoveElementAt(info, index);
			}
			public System.Collections.IEnumerator GetEnumerator() {
				return new CompanyLocation.Enumerator(XmlTreeOperations.GetElements(owner.Node,info).GetEnumerator());
			}
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Location2(TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{
				this.owner = owner; this.info = info;
			}
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
	#endregion // Location2

	#region Company

		/// <summary>
		/// Accessor for Company children, each wrapped as an Entity; the class wrapper differs from
		/// the member name.
		/// </summary>
		public class MemberElement_Company : System.Collections.IEnumerable
		{
			public Entity this[int i] {
				get { return At(i); }
			}
			public Entity At(int index) {
				return new Entity(this.owner.GetElementAt(info,index));
			}

			public Entity First {
				get { return new Entity(this.owner.GetElementFirst(info)); }
			}

			public Entity Last {
				get { return new Entity(this.owner.GetElementLast(info)); }
			}
			public Entity Append() {
				return new Entity(this.owner.CreateElement(info));
			}
			public bool Exists { get { return Count > 0; } }
			public int Count {
				get { return this.owner.CountElement(info); }
			}
			public void Remove() {
				this.owner.RemoveElement(info);
			}
			public void RemoveAt(int index) {
				this.owner.RemoveElementAt(info, index);
			}
			public System.Collections.IEnumerator GetEnumerator() {
				return new Entity.Enumerator(XmlTreeOperations.GetElements(owner.Node,info).GetEnumerator());
			}
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Company(TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{
				this.owner = owner; this.info = info;
			}
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
	#endregion // Company

	#region InOuts

		/// <summary>
		/// Accessor for InOuts children, each wrapped as an InOutsType.
		/// </summary>
		public class MemberElement_InOuts : System.Collections.IEnumerable
		{
			public InOutsType this[int i] {
				get { return At(i); }
			}
			public InOutsType At(int index) {
				return new InOutsType(this.owner.GetElementAt(info,index));
			}

			public InOutsType First {
				get { return new InOutsType(this.owner.GetElementFirst(info)); }
			}

			public InOutsType Last {
				get { return new InOutsType(this.owner.GetElementLast(info)); }
			}
			public InOutsType Append() {
				return new InOutsType(this.owner.CreateElement(info));
			}
			public bool Exists { get { return Count > 0; } }
			public int Count {
				get { return this.owner.CountElement(info); }
			}
			public void Remove() {
				this.owner.RemoveElement(info);
			}
			public void RemoveAt(int index) {
				this.owner.RemoveElementAt(info, index);
			}
			public System.Collections.IEnumerator GetEnumerator() {
				return new InOutsType.Enumerator(XmlTreeOperations.GetElements(owner.Node,info).GetEnumerator());
			}
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_InOuts(TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{
				this.owner = owner; this.info = info;
			}
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
	#endregion // InOuts

	#region Items

		/// <summary>
		/// Accessor for Items children, each wrapped as an ItemsType5.
		/// </summary>
		public class MemberElement_Items : System.Collections.IEnumerable
		{
			public ItemsType5 this[int i] {
				get { return At(i); }
			}
			public ItemsType5 At(int index) {
				return new ItemsType5(this.owner.GetElementAt(info,index));
			}

			public ItemsType5 First {
				get { return new ItemsType5(this.owner.GetElementFirst(info)); }
			}

			public ItemsType5 Last {
				get { return new ItemsType5(this.owner.GetElementLast(info)); }
			}
			public ItemsType5 Append() {
				return new ItemsType5(this.owner.CreateElement(info));
			}
			public bool Exists { get { return Count > 0; } }
			public int Count {
				get { return this.owner.CountElement(info); }
			}
			public void Remove() {
				this.owner.RemoveElement(info);
			}
			public void RemoveAt(int index) {
				this.owner.RemoveElementAt(info, index);
			}
			public System.Collections.IEnumerator GetEnumerator() {
				return new ItemsType5.Enumerator(XmlTreeOperations.GetElements(owner.Node,info).GetEnumerator());
			}
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Items(TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{
				this.owner = owner; this.info = info;
			}
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
	#endregion // Items

	#region Comments

		/// <summary>
		/// Accessor for Comments children, each wrapped as xs.stringType, with the same operations
		/// as YardLocation's Description2 accessor.
		/// </summary>
		public class MemberElement_Comments : System.Collections.IEnumerable
		{
			public  XmlV2Class.Prepedimento.xs.stringType this[int i] {
				get { return At(i); }
			}
			public  XmlV2Class.Prepedimento.xs.stringType At(int index) {
				return new  XmlV2Class.Prepedimento.xs.stringType(this.owner.GetElementAt(info,index));
			}

			public  XmlV2Class.Prepedimento.xs.stringType First {
				get { return new  XmlV2Class.Prepedimento.xs.stringType(this.owner.GetElementFirst(info)); }
			}

			public  XmlV2Class.Prepedimento.xs.stringType Last {
				get { return new  XmlV2Class.Prepedimento.xs.stringType(this.owner.GetElementLast(info)); }
			}
			public  XmlV2Class.Prepedimento.xs.stringType Append() {
				return new  XmlV2Class.Prepedimento.xs.stringType(this.owner.CreateElement(info));
			}
			public bool Exists { get { return Count > 0; } }
			public int Count {
				get { return this.owner.CountElement(info); }
			}
			public void Remove() {
				this.owner.RemoveElement(info);
			}
			public void RemoveAt(int index) {
				this.owner.RemoveElementAt(info, index);
			}
			public System.Collections.IEnumerator GetEnumerator() {
				return new  XmlV2Class.Prepedimento.xs.stringType.Enumerator(XmlTreeOperations.GetElements(owner.Node,info).GetEnumerator());
			}
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Comments(TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{
				this.owner = owner; this.info = info;
			}
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
	#endregion // Comments

	#region File

		/// <summary>
		/// Accessor for File children, each wrapped as an AttachedDocument.
		/// </summary>
		public class MemberElement_File : System.Collections.IEnumerable
		{
			public AttachedDocument this[int i] {
				get { return At(i); }
			}
			public AttachedDocument At(int index) {
				return new AttachedDocument(this.owner.GetElementAt(info,index));
			}

			public AttachedDocument First {
				get { return new AttachedDocument(this.owner.GetElementFirst(info)); }
			}

			public AttachedDocument Last {
				get { return new AttachedDocument(this.owner.GetElementLast(info)); }
			}
			public AttachedDocument Append() {
				return new AttachedDocument(this.owner.CreateElement(info));
			}
			public bool Exists { get { return Count > 0; } }
			public int Count {
				get { return this.owner.CountElement(info); }
			}
			public void Remove() {
				this.owner.RemoveElement(info);
			}
			public void RemoveAt(int index) {
				this.owner.RemoveElementAt(info, index);
			}
			public System.Collections.IEnumerator GetEnumerator() {
				return new AttachedDocument.Enumerator(XmlTreeOperations.GetElements(owner.Node,info).GetEnumerator());
			}
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_File(TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{
				this.owner = owner; this.info = info;
			}
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
	#endregion // File
		#endregion // Element wrapper nested classes

		/// <summary>
		/// Hides the base Enumerator with new and yields YardReception wrappers over the inner
		/// XmlNode items.
		/// </summary>
		internal new class Enumerator : Altova.Xml.EnumeratorBase  {
			public Enumerator(IEnumerator inner) : base(inner) {}
			/// <summary>
			/// A fresh YardReception, with all thirteen accessors, is built on each read of
			/// Current.
			/// </summary>
			public override object Current { get { return new YardReception((XmlNode)InnerCurrent); } }
		}			
		#region SetXsiType method
		/// <summary>
		/// Writes an xsi:type attribute in the XML Schema instance namespace with the unqualified
		/// name YardReception as its value.
		/// </summary>
		public void SetXsiType() {
			XmlTreeOperations.SetAttribute(Node, "xsi:type","http://www.w3.org/2001/XMLSchema-instance",new XmlQualifiedName("YardReception"));
		}
		#endregion // SetXsiType method			

		#region Instantiate members method

		/// <summary>
		/// Pairs each of the thirteen accessors with its YardReception MemberInfo from
		/// binder.Members; each constant must match its field, or the accessor would act on a
		/// different attribute or element.
		/// </summary>
		private void instantiateMembers() {
			this.Date = new MemberAttribute_Date(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_YardReception_altova_Date]);
			this.ReceivedBy = new MemberAttribute_ReceivedBy(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_YardReception_altova_ReceivedBy]);
			this.Condition = new MemberAttribute_Condition(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_YardReception_altova_Condition]);
			this.DriverName = new MemberAttribute_DriverName(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_YardReception_altova_DriverName]);
			this.SendTo = new MemberAttribute_SendTo(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_YardReception_altova_SendTo]);
			this.ReceptionWithPackingList = new MemberAttribute_ReceptionWithPackingList(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_YardReception_altova_ReceptionWithPackingList]);
			this.Guardhouse2 = new MemberElement_Guardhouse2(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_YardReception_altova_Guardhouse2]);
			this.Location2 = new MemberElement_Location2(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_YardReception_altova_Location2]);
			this.Company = new MemberElement_Company(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_YardReception_altova_Company]);
			this.InOuts = new MemberElement_InOuts(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_YardReception_altova_InOuts]);
			this.Items = new MemberElement_Items(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_YardReception_altova_Items]);
			this.Comments = new MemberElement_Comments(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_YardReception_altova_Comments]);
			this.File = new MemberElement_File(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_YardReception_altova_File]);
		}
		#endregion // Instantiate members method
	}
	#endregion // YardReception Class
}
