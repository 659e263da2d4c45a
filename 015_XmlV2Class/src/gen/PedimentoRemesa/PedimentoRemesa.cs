using System;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.Prepedimento
{

	/// <summary>
	/// C# class PedimentoRemesa for complexType PedimentoRemesa.
	/// </summary>
	public class PedimentoRemesa : TypeBase
	{


		/// <summary>
		/// Provides access to the meta information of the underlying type.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get { return new Altova.Xml.Meta.ComplexType(global::XmlV2Class.Prepedimento.Prepedimento_TypeInfo.binder.Types[(int)global::XmlV2Class.Prepedimento.Prepedimento_TypeInfo._altova_ti_altova_PedimentoRemesa]); }
		}


		#region Constructors

		
		/// <summary>
		/// Creates a new instance of PedimentoRemesa.
		/// </summary>
		/// <param name="init">
		/// If this parameter points to an existing XML node, the PedimentoRemesa type is a representation of this XML node.
		/// If this parameter is null or the XML type is different, a new node is created and initialized.
		/// </param>
		public PedimentoRemesa(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		#endregion
	
		#region Element/attribute access methods
		/// <summary>
		/// Instantiates the member variables.
		/// </summary>
		private void instantiateMembers() {
			Reference = new MemberAttribute_Reference(this, global::XmlV2Class.Prepedimento.Prepedimento_TypeInfo.binder.Members[(int)global::XmlV2Class.Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoRemesa_altova_Reference]);
			Code = new MemberAttribute_Code(this, global::XmlV2Class.Prepedimento.Prepedimento_TypeInfo.binder.Members[(int)global::XmlV2Class.Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoRemesa_altova_Code]);
			OperationType2 = new MemberAttribute_OperationType2(this, global::XmlV2Class.Prepedimento.Prepedimento_TypeInfo.binder.Members[(int)global::XmlV2Class.Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoRemesa_altova_OperationType2]);
			CustomsCode = new MemberAttribute_CustomsCode(this, global::XmlV2Class.Prepedimento.Prepedimento_TypeInfo.binder.Members[(int)global::XmlV2Class.Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoRemesa_altova_CustomsCode]);
			Section = new MemberAttribute_Section(this, global::XmlV2Class.Prepedimento.Prepedimento_TypeInfo.binder.Members[(int)global::XmlV2Class.Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoRemesa_altova_Section]);
			Patent = new MemberAttribute_Patent(this, global::XmlV2Class.Prepedimento.Prepedimento_TypeInfo.binder.Members[(int)global::XmlV2Class.Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoRemesa_altova_Patent]);
			CodeTransport_Arrival = new MemberAttribute_CodeTransport_Arrival(this, global::XmlV2Class.Prepedimento.Prepedimento_TypeInfo.binder.Members[(int)global::XmlV2Class.Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoRemesa_altova_CodeTransport_Arrival]);
			GoodsDestination2 = new MemberAttribute_GoodsDestination2(this, global::XmlV2Class.Prepedimento.Prepedimento_TypeInfo.binder.Members[(int)global::XmlV2Class.Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoRemesa_altova_GoodsDestination2]);
			Customer = new MemberElement_Customer(this, global::XmlV2Class.Prepedimento.Prepedimento_TypeInfo.binder.Members[(int)global::XmlV2Class.Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoRemesa_altova_Customer]);
			Identifiers = new MemberElement_Identifiers(this, global::XmlV2Class.Prepedimento.Prepedimento_TypeInfo.binder.Members[(int)global::XmlV2Class.Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoRemesa_altova_Identifiers]);
			Remesas = new MemberElement_Remesas(this, global::XmlV2Class.Prepedimento.Prepedimento_TypeInfo.binder.Members[(int)global::XmlV2Class.Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoRemesa_altova_Remesas]);
		}

		#region Attributes
		public MemberAttribute_Reference Reference;
		
		public MemberAttribute_Code Code;
		
		public MemberAttribute_OperationType2 OperationType2;
		
		public MemberAttribute_CustomsCode CustomsCode;
		
		public MemberAttribute_Section Section;
		
		public MemberAttribute_Patent Patent;
		
		public MemberAttribute_CodeTransport_Arrival CodeTransport_Arrival;
		
		public MemberAttribute_GoodsDestination2 GoodsDestination2;
		

		/// <summary>
		/// Represents the 'Reference'attribute.
		/// </summary>
		public class MemberAttribute_Reference {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Reference(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// Gets or sets the value of the attribute field. If the attribute node does not exist, the operation throws an exception.
			/// </summary>
			public System.String Value { 
				get { return (System.String)Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			/// <summary>
			/// Returns true if the attribute is present.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(info) != null; }
			/// <summary>
			/// Removes the attribute from the element if it exists.
			/// </summary>
			public void Remove() { owner.RemoveAttribute(info); }
			/// <summary>
			/// Provides access to the meta information of the underlying attribute.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
			
		}
		/// <summary>
		/// Represents the 'Code'attribute.
		/// </summary>
		public class MemberAttribute_Code {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Code(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// Gets or sets the value of the attribute field. If the attribute node does not exist, the operation throws an exception.
			/// </summary>
			public System.String Value { 
				get { return (System.String)Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			/// <summary>
			/// Returns true if the attribute is present.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(info) != null; }
			/// <summary>
			/// Removes the attribute from the element if it exists.
			/// </summary>
			public void Remove() { owner.RemoveAttribute(info); }
			/// <summary>
			/// Provides access to the meta information of the underlying attribute.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
			
			/// <summary>
			/// Provides strongly typed access to the enumeration values of the attribute field.
			/// </summary>
			public PedimentoCode.EnumValues EnumerationValue { 
				get { return (PedimentoCode.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, (System.String)Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 77); }
				set { if ((int)value >= 0 && (int)value < 77) Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue); else throw new System.IndexOutOfRangeException(); }
			}
		}
		/// <summary>
		/// Represents the 'OperationType2'attribute.
		/// </summary>
		public class MemberAttribute_OperationType2 {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_OperationType2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// Gets or sets the value of the attribute field. If the attribute node does not exist, the operation throws an exception.
			/// </summary>
			public System.Decimal Value { 
				get { return (System.Decimal)Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			/// <summary>
			/// Returns true if the attribute is present.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(info) != null; }
			/// <summary>
			/// Removes the attribute from the element if it exists.
			/// </summary>
			public void Remove() { owner.RemoveAttribute(info); }
			/// <summary>
			/// Provides access to the meta information of the underlying attribute.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
			
			/// <summary>
			/// Provides strongly typed access to the enumeration values of the attribute field.
			/// </summary>
			public OperationTypeType4.EnumValues EnumerationValue { 
				get { return (OperationTypeType4.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, (System.String)Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 2); }
				set { if ((int)value >= 0 && (int)value < 2) Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue); else throw new System.IndexOutOfRangeException(); }
			}
		}
		/// <summary>
		/// Represents the 'CustomsCode'attribute.
		/// </summary>
		public class MemberAttribute_CustomsCode {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_CustomsCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// Gets or sets the value of the attribute field. If the attribute node does not exist, the operation throws an exception.
			/// </summary>
			public System.String Value { 
				get { return (System.String)Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			/// <summary>
			/// Returns true if the attribute is present.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(info) != null; }
			/// <summary>
			/// Removes the attribute from the element if it exists.
			/// </summary>
			public void Remove() { owner.RemoveAttribute(info); }
			/// <summary>
			/// Provides access to the meta information of the underlying attribute.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
			
		}
		/// <summary>
		/// Represents the 'Section'attribute.
		/// </summary>
		public class MemberAttribute_Section {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Section(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// Gets or sets the value of the attribute field. If the attribute node does not exist, the operation throws an exception.
			/// </summary>
			public System.String Value { 
				get { return (System.String)Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			/// <summary>
			/// Returns true if the attribute is present.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(info) != null; }
			/// <summary>
			/// Removes the attribute from the element if it exists.
			/// </summary>
			public void Remove() { owner.RemoveAttribute(info); }
			/// <summary>
			/// Provides access to the meta information of the underlying attribute.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
			
		}
		/// <summary>
		/// Represents the 'Patent'attribute.
		/// </summary>
		public class MemberAttribute_Patent {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Patent(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// Gets or sets the value of the attribute field. If the attribute node does not exist, the operation throws an exception.
			/// </summary>
			public System.String Value { 
				get { return (System.String)Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			/// <summary>
			/// Returns true if the attribute is present.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(info) != null; }
			/// <summary>
			/// Removes the attribute from the element if it exists.
			/// </summary>
			public void Remove() { owner.RemoveAttribute(info); }
			/// <summary>
			/// Provides access to the meta information of the underlying attribute.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
			
		}
		/// <summary>
		/// Represents the 'CodeTransport_Arrival'attribute.
		/// </summary>
		public class MemberAttribute_CodeTransport_Arrival {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_CodeTransport_Arrival(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// Gets or sets the value of the attribute field. If the attribute node does not exist, the operation throws an exception.
			/// </summary>
			public System.Decimal Value { 
				get { return (System.Decimal)Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			/// <summary>
			/// Returns true if the attribute is present.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(info) != null; }
			/// <summary>
			/// Removes the attribute from the element if it exists.
			/// </summary>
			public void Remove() { owner.RemoveAttribute(info); }
			/// <summary>
			/// Provides access to the meta information of the underlying attribute.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
			
			/// <summary>
			/// Provides strongly typed access to the enumeration values of the attribute field.
			/// </summary>
			public TransportTypeAnnex.EnumValues EnumerationValue { 
				get { return (TransportTypeAnnex.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, (System.String)Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 8); }
				set { if ((int)value >= 0 && (int)value < 8) Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue); else throw new System.IndexOutOfRangeException(); }
			}
		}
		/// <summary>
		/// Represents the 'GoodsDestination2'attribute.
		/// </summary>
		public class MemberAttribute_GoodsDestination2 {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_GoodsDestination2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// Gets or sets the value of the attribute field. If the attribute node does not exist, the operation throws an exception.
			/// </summary>
			public System.String Value { 
				get { return (System.String)Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			/// <summary>
			/// Returns true if the attribute is present.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(info) != null; }
			/// <summary>
			/// Removes the attribute from the element if it exists.
			/// </summary>
			public void Remove() { owner.RemoveAttribute(info); }
			/// <summary>
			/// Provides access to the meta information of the underlying attribute.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
			
			/// <summary>
			/// Provides strongly typed access to the enumeration values of the attribute field.
			/// </summary>
			public GoodsDestination.EnumValues EnumerationValue { 
				get { return (GoodsDestination.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, (System.String)Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 9); }
				set { if ((int)value >= 0 && (int)value < 9) Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue); else throw new System.IndexOutOfRangeException(); }
			}
		}
		#endregion
	
		#region Child elements
		/// <summary>
		/// Represents the 'Customer' element.
		/// </summary>
		public class MemberElement_Customer : System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Customer(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public Entity this[int i] { get { return At(i); } }
		
			/// <summary>
			/// Gets the element at the specified index.
			/// </summary> 
			/// <param name="index">
			/// The index of the element that will be returned. If the index points outside of the list, the function creates new element nodes. 
			/// </param>
			public Entity At(int index) {
				return new Entity(owner.GetElementAt(info, index));
			}
			
			/// <summary>
			/// Gets the first element of the list. If the list is empty, the function creates a new element node.
			/// </summary>
			public Entity First {
				get { return new Entity(owner.GetElementFirst(info)); }
			}
			
			/// <summary>
			/// Gets the last element of the list. If the list is empty, the function creates a new element node.
			/// </summary>
			public Entity Last {
				get { return new Entity(owner.GetElementLast(info)); }
			}
			
			/// <summary>
			/// Adds a new element node to the list and returns it.
			/// </summary>
			public Entity Append() {
				return new Entity(owner.CreateElement(info));
			}
			
			/// <summary>
			/// Returns true of the list contains at least one element.
			/// </summary>
			public bool Exists { 
				get { return Count > 0; }
			}
			
			/// <summary>
			/// Returns the number of elements in this list.
			/// </summary>
			public int Count { 
				get { return owner.CountElement(info); }
			}
			
			/// <summary>
			/// Removes all elements in this list.
			/// </summary>
			public void Remove() {
				owner.RemoveElement(info);
			}
			
			/// <summary>
			/// Removes the element at the given index from the list.
			/// </summary>
			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}
			public System.Collections.IEnumerator GetEnumerator() {
				return new Entity.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			/// <summary>
			/// Provides access to the meta information of the underlying element.
			/// </summary>
			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		public MemberElement_Customer Customer;
		/// <summary>
		/// Represents the 'Identifiers' element.
		/// </summary>
		public class MemberElement_Identifiers : System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Identifiers(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public IdentifiersType3 this[int i] { get { return At(i); } }
		
			/// <summary>
			/// Gets the element at the specified index.
			/// </summary> 
			/// <param name="index">
			/// The index of the element that will be returned. If the index points outside of the list, the function creates new element nodes. 
			/// </param>
			public IdentifiersType3 At(int index) {
				return new IdentifiersType3(owner.GetElementAt(info, index));
			}
			
			/// <summary>
			/// Gets the first element of the list. If the list is empty, the function creates a new element node.
			/// </summary>
			public IdentifiersType3 First {
				get { return new IdentifiersType3(owner.GetElementFirst(info)); }
			}
			
			/// <summary>
			/// Gets the last element of the list. If the list is empty, the function creates a new element node.
			/// </summary>
			public IdentifiersType3 Last {
				get { return new IdentifiersType3(owner.GetElementLast(info)); }
			}
			
			/// <summary>
			/// Adds a new element node to the list and returns it.
			/// </summary>
			public IdentifiersType3 Append() {
				return new IdentifiersType3(owner.CreateElement(info));
			}
			
			/// <summary>
			/// Returns true of the list contains at least one element.
			/// </summary>
			public bool Exists { 
				get { return Count > 0; }
			}
			
			/// <summary>
			/// Returns the number of elements in this list.
			/// </summary>
			public int Count { 
				get { return owner.CountElement(info); }
			}
			
			/// <summary>
			/// Removes all elements in this list.
			/// </summary>
			public void Remove() {
				owner.RemoveElement(info);
			}
			
			/// <summary>
			/// Removes the element at the given index from the list.
			/// </summary>
			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}
			public System.Collections.IEnumerator GetEnumerator() {
				return new IdentifiersType3.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			/// <summary>
			/// Provides access to the meta information of the underlying element.
			/// </summary>
			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		public MemberElement_Identifiers Identifiers;
		/// <summary>
		/// Represents the 'Remesas' element.
		/// </summary>
		public class MemberElement_Remesas : System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Remesas(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public RemesasType this[int i] { get { return At(i); } }
		
			/// <summary>
			/// Gets the element at the specified index.
			/// </summary> 
			/// <param name="index">
			/// The index of the element that will be returned. If the index points outside of the list, the function creates new element nodes. 
			/// </param>
			public RemesasType At(int index) {
				return new RemesasType(owner.GetElementAt(info, index));
			}
			
			/// <summary>
			/// Gets the first element of the list. If the list is empty, the function creates a new element node.
			/// </summary>
			public RemesasType First {
				get { return new RemesasType(owner.GetElementFirst(info)); }
			}
			
			/// <summary>
			/// Gets the last element of the list. If the list is empty, the function creates a new element node.
			/// </summary>
			public RemesasType Last {
				get { return new RemesasType(owner.GetElementLast(info)); }
			}
			
			/// <summary>
			/// Adds a new element node to the list and returns it.
			/// </summary>
			public RemesasType Append() {
				return new RemesasType(owner.CreateElement(info));
			}
			
			/// <summary>
			/// Returns true of the list contains at least one element.
			/// </summary>
			public bool Exists { 
				get { return Count > 0; }
			}
			
			/// <summary>
			/// Returns the number of elements in this list.
			/// </summary>
			public int Count { 
				get { return owner.CountElement(info); }
			}
			
			/// <summary>
			/// Removes all elements in this list.
			/// </summary>
			public void Remove() {
				owner.RemoveElement(info);
			}
			
			/// <summary>
			/// Removes the element at the given index from the list.
			/// </summary>
			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}
			public System.Collections.IEnumerator GetEnumerator() {
				return new RemesasType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			/// <summary>
			/// Provides access to the meta information of the underlying element.
			/// </summary>
			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		public MemberElement_Remesas Remesas;
		#endregion
	
		/// <summary>
		/// Sets the values of the xsi:type attribute of this element to the correct value indicating its type.
		/// </summary>
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("PedimentoRemesa", ""));
		}
		#endregion


		
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new PedimentoRemesa((System.Xml.XmlNode)InnerCurrent); } }
		}
		
	}

}
