using System;
using System.Collections;
using System.Collections.Generic;

using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.Transport_Document_Container
{
	// YardLocation with an extended type XmlV2Class.Transport_Document_Container.YardLocation
	/// <summary>
	/// Represents the XML element/complex-type YardLocation
	/// </summary>
	public class YardLocation : Altova.Xml.TypeBase 
	{
		/// <summary>
		/// Returns static type information of the schema component represented by this class
		/// Can be used to access informations typically available through an XML Infoset
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo { 
			get { 
				return new Altova.Xml.Meta.ComplexType(
					Transport_Document_Container_TypeInfo.binder.Types[
						Transport_Document_Container_TypeInfo
							._altova_ti_altova_YardLocation
					]
				);
			}
		}
		public YardLocation(global::System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
			this.Code = new MemberAttribute_Code(
				this,
				Transport_Document_Container_TypeInfo.binder.Members[
				Transport_Document_Container_TypeInfo
				._altova_mi_altova_YardLocation_altova_Code]);
			this.CanReceive = new MemberAttribute_CanReceive(
				this,
				Transport_Document_Container_TypeInfo.binder.Members[
				Transport_Document_Container_TypeInfo
				._altova_mi_altova_YardLocation_altova_CanReceive]);
			this.ERPCode = new MemberAttribute_ERPCode(
				this,
				Transport_Document_Container_TypeInfo.binder.Members[
				Transport_Document_Container_TypeInfo
				._altova_mi_altova_YardLocation_altova_ERPCode]);
			this.Location2 = new MemberElement_Location2(
				this,
				Transport_Document_Container_TypeInfo.binder.Members[
				Transport_Document_Container_TypeInfo
				._altova_mi_altova_YardLocation_altova_Location2]);
			this.Description2 = new MemberElement_Description2(
				this,
				Transport_Document_Container_TypeInfo.binder.Members[
				Transport_Document_Container_TypeInfo
				._altova_mi_altova_YardLocation_altova_Description2]);
			this.ParentYardLocation = new MemberElement_ParentYardLocation(
				this,
				Transport_Document_Container_TypeInfo.binder.Members[
				Transport_Document_Container_TypeInfo
				._altova_mi_altova_YardLocation_altova_ParentYardLocation]);
		}

		/// <summary>
		/// [Member] Set the xsi:type attribute to xsi:type="YardLocation".
		/// </summary>
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new global::System.Xml.XmlQualifiedName("YardLocation", ""));
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(global::System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new YardLocation((global::System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

		/// <summary>
		/// Represents the attribute <c>Code</c>
		/// </summary>
		public MemberAttribute_Code Code;
		/// <summary>
		/// <see cref="MemberAttribute_Code"/>
		/// </summary>
		public class MemberAttribute_Code {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			/// <summary>
			/// <see cref="MemberAttribute_Code"/>
			/// </summary>
			public MemberAttribute_Code(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Sets the value of the attribute
			/// </summary>
			public string Value {
				get {
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, (string) value);
				}
			}
			/// <summary>
			/// Test whether attribute exists
			/// </summary>
			/// <returns>
			/// true if attribute exists
			/// </returns>
			public bool Exists() {
				return null != owner.GetAttribute(info);
			}
			/// <summary>
			/// Remove attribute from XML tree
			/// </summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			/// <summary>
			/// Accesses the attribute type descriptor as defined by the schema
			/// </summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		/// <summary>
		/// Represents the attribute <c>CanReceive</c>
		/// </summary>
		public MemberAttribute_CanReceive CanReceive;
		/// <summary>
		/// <see cref="MemberAttribute_CanReceive"/>
		/// </summary>
		public class MemberAttribute_CanReceive {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			/// <summary>
			/// <see cref="MemberAttribute_CanReceive"/>
			/// </summary>
			public MemberAttribute_CanReceive(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Sets the value of the attribute
			/// </summary>
			public bool Value {
				get {
					return XmlTreeOperations.CastToBool(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, (bool) value);
				}
			}
			/// <summary>
			/// Test whether attribute exists
			/// </summary>
			/// <returns>
			/// true if attribute exists
			/// </returns>
			public bool Exists() {
				return null != owner.GetAttribute(info);
			}
			/// <summary>
			/// Remove attribute from XML tree
			/// </summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			/// <summary>
			/// Accesses the attribute type descriptor as defined by the schema
			/// </summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		/// <summary>
		/// Represents the attribute <c>ERPCode</c>
		/// </summary>
		public MemberAttribute_ERPCode ERPCode;
		/// <summary>
		/// <see cref="MemberAttribute_ERPCode"/>
		/// </summary>
		public class MemberAttribute_ERPCode {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			/// <summary>
			/// <see cref="MemberAttribute_ERPCode"/>
			/// </summary>
			public MemberAttribute_ERPCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Sets the value of the attribute
			/// </summary>
			public string Value {
				get {
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, (string) value);
				}
			}
			/// <summary>
			/// Test whether attribute exists
			/// </summary>
			/// <returns>
			/// true if attribute exists
			/// </returns>
			public bool Exists() {
				return null != owner.GetAttribute(info);
			}
			/// <summary>
			/// Remove attribute from XML tree
			/// </summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			/// <summary>
			/// Accesses the attribute type descriptor as defined by the schema
			/// </summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		/// <summary>
		/// Represents the sequence of <c>Location2</c> elements
		/// </summary>
		public MemberElement_Location2 Location2;
		/// <summary>
		/// <see cref="MemberElement_Location2"/>
		/// </summary>
		public class MemberElement_Location2 : global::System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			/// <summary>
			/// <see cref="MemberElement_Location2"/>
			/// </summary>
			public MemberElement_Location2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Provides access to element by absolute index. Valid values are from 0 to Count -1
			/// </summary>
			public CompanyLocation this [ int i ] {
				get {
					return At(i);
				}
			}
			/// <summary>
			/// Returns element at specified index
			/// </summary>
			public CompanyLocation At (int index) {
				return new CompanyLocation(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// Returns first element in sequence
			/// </summary>
			public CompanyLocation First {
				get {
					return new CompanyLocation(owner.GetElementFirst(info));
				}
			}
			/// <summary>
			/// Returns last element in sequence
			/// </summary>
			public CompanyLocation Last {
				get {
					return new CompanyLocation(owner.GetElementLast(info));
				}
			}
			/// <summary>
			/// Creates and appends an item at the end of the list
			/// </summary>
			public CompanyLocation Append() {
				return new CompanyLocation(owner.CreateElement(info));
			}
			/// <summary>
			/// Test whether at least one element exist in sequence
			/// </summary>
			public bool Exists {
				get {
					return Count > 0;
				}
			}
			/// <summary>
			/// Returns number of elements in sequence
			/// </summary>
			public int Count {
				get {
					return owner.CountElement(info);
				}
			}
			/// <summary>
			/// Remove all elements from sequence
			/// </summary>
			public void Remove () {
				owner.RemoveElement(info);
			}
			/// <summary>
			/// Remove element from sequence by absolute index
			/// </summary>
			public void RemoveAt (int index) {
				owner.RemoveElementAt(info, index);
			}
			/// <summary>
			/// Returns an enumerator that can iterate this sequence
			/// </summary>
			public global::System.Collections.IEnumerator GetEnumerator() {
				return new CompanyLocation.Enumerator(
					XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			/// <summary>
			/// Accesses the element type descriptor as defined by the schema
			/// </summary>
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		/// <summary>
		/// Represents the sequence of <c>Description</c> elements
		/// </summary>
		public MemberElement_Description2 Description2;
		/// <summary>
		/// <see cref="MemberElement_Description2"/>
		/// </summary>
		public class MemberElement_Description2 : global::System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			/// <summary>
			/// <see cref="MemberElement_Description2"/>
			/// </summary>
			public MemberElement_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Provides access to element by absolute index. Valid values are from 0 to Count -1
			/// </summary>
			public XmlV2Class.Transport_Document_Container.xs.stringType this [ int i ] {
				get {
					return At(i);
				}
			}
			/// <summary>
			/// Returns element at specified index
			/// </summary>
			public XmlV2Class.Transport_Document_Container.xs.stringType At (int index) {
				return new XmlV2Class.Transport_Document_Container.xs.stringType(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// Returns first element in sequence
			/// </summary>
			public XmlV2Class.Transport_Document_Container.xs.stringType First {
				get {
					return new XmlV2Class.Transport_Document_Container.xs.stringType(owner.GetElementFirst(info));
				}
			}
			/// <summary>
			/// Returns last element in sequence
			/// </summary>
			public XmlV2Class.Transport_Document_Container.xs.stringType Last {
				get {
					return new XmlV2Class.Transport_Document_Container.xs.stringType(owner.GetElementLast(info));
				}
			}
			/// <summary>
			/// Creates and appends an item at the end of the list
			/// </summary>
			public XmlV2Class.Transport_Document_Container.xs.stringType Append() {
				return new XmlV2Class.Transport_Document_Container.xs.stringType(owner.CreateElement(info));
			}
			/// <summary>
			/// Test whether at least one element exist in sequence
			/// </summary>
			public bool Exists {
				get {
					return Count > 0;
				}
			}
			/// <summary>
			/// Returns number of elements in sequence
			/// </summary>
			public int Count {
				get {
					return owner.CountElement(info);
				}
			}
			/// <summary>
			/// Remove all elements from sequence
			/// </summary>
			public void Remove () {
				owner.RemoveElement(info);
			}
			/// <summary>
			/// Remove element from sequence by absolute index
			/// </summary>
			public void RemoveAt (int index) {
				owner.RemoveElementAt(info, index);
			}
			/// <summary>
			/// Returns an enumerator that can iterate this sequence
			/// </summary>
			public global::System.Collections.IEnumerator GetEnumerator() {
				return new XmlV2Class.Transport_Document_Container.xs.stringType.Enumerator(
					XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			/// <summary>
			/// Accesses the element type descriptor as defined by the schema
			/// </summary>
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		/// <summary>
		/// Represents the sequence of <c>ParentYardLocation</c> elements
		/// </summary>
		public MemberElement_ParentYardLocation ParentYardLocation;
		/// <summary>
		/// <see cref="MemberElement_ParentYardLocation"/>
		/// </summary>
		public class MemberElement_ParentYardLocation : global::System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			/// <summary>
			/// <see cref="MemberElement_ParentYardLocation"/>
			/// </summary>
			public MemberElement_ParentYardLocation(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Provides access to element by absolute index. Valid values are from 0 to Count -1
			/// </summary>
			public YardLocation this [ int i ] {
				get {
					return At(i);
				}
			}
			/// <summary>
			/// Returns element at specified index
			/// </summary>
			public YardLocation At (int index) {
				return new YardLocation(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// Returns first element in sequence
			/// </summary>
			public YardLocation First {
				get {
					return new YardLocation(owner.GetElementFirst(info));
				}
			}
			/// <summary>
			/// Returns last element in sequence
			/// </summary>
			public YardLocation Last {
				get {
					return new YardLocation(owner.GetElementLast(info));
				}
			}
			/// <summary>
			/// Creates and appends an item at the end of the list
			/// </summary>
			public YardLocation Append() {
				return new YardLocation(owner.CreateElement(info));
			}
			/// <summary>
			/// Test whether at least one element exist in sequence
			/// </summary>
			public bool Exists {
				get {
					return Count > 0;
				}
			}
			/// <summary>
			/// Returns number of elements in sequence
			/// </summary>
			public int Count {
				get {
					return owner.CountElement(info);
				}
			}
			/// <summary>
			/// Remove all elements from sequence
			/// </summary>
			public void Remove () {
				owner.RemoveElement(info);
			}
			/// <summary>
			/// Remove element from sequence by absolute index
			/// </summary>
			public void RemoveAt (int index) {
				owner.RemoveElementAt(info, index);
			}
			/// <summary>
			/// Returns an enumerator that can iterate this sequence
			/// </summary>
			public global::System.Collections.IEnumerator GetEnumerator() {
				return new YardLocation.Enumerator(
					XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			/// <summary>
			/// Accesses the element type descriptor as defined by the schema
			/// </summary>
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
	}

	// YardReception with an extended type XmlV2Class.Transport_Document_Container.YardReception
	/// <summary>
	/// Represents the XML element/complex-type YardReception
	/// </summary>
	public class YardReception : Altova.Xml.TypeBase 
	{
		/// <summary>
		/// Returns static type information of the schema component represented by this class
		/// Can be used to access informations typically available through an XML Infoset
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo { 
			get { 
				return new Altova.Xml.Meta.ComplexType(
					Transport_Document_Container_TypeInfo.binder.Types[
						Transport_Document_Container_TypeInfo
							._altova_ti_altova_YardReception
					]
				);
			}
		}
		public YardReception(global::System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
			this.Date = new MemberAttribute_Date(
				this,
				Transport_Document_Container_TypeInfo.binder.Members[
				Transport_Document_Container_TypeInfo
				._altova_mi_altova_YardReception_altova_Date]);
			this.ReceivedBy = new MemberAttribute_ReceivedBy(
				this,
				Transport_Document_Container_TypeInfo.binder.Members[
				Transport_Document_Container_TypeInfo
				._altova_mi_altova_YardReception_altova_ReceivedBy]);
			this.Condition = new MemberAttribute_Condition(
				this,
				Transport_Document_Container_TypeInfo.binder.Members[
				Transport_Document_Container_TypeInfo
				._altova_mi_altova_YardReception_altova_Condition]);
			this.DriverName = new MemberAttribute_DriverName(
				this,
				Transport_Document_Container_TypeInfo.binder.Members[
				Transport_Document_Container_TypeInfo
				._altova_mi_altova_YardReception_altova_DriverName]);
			this.SendTo = new MemberAttribute_SendTo(
				this,
				Transport_Document_Container_TypeInfo.binder.Members[
				Transport_Document_Container_TypeInfo
				._altova_mi_altova_YardReception_altova_SendTo]);
			this.ReceptionWithPackingList = new MemberAttribute_ReceptionWithPackingList(
				this,
				Transport_Document_Container_TypeInfo.binder.Members[
				Transport_Document_Container_TypeInfo
				._altova_mi_altova_YardReception_altova_ReceptionWithPackingList]);
			this.Guardhouse2 = new MemberElement_Guardhouse2(
				this,
				Transport_Document_Container_TypeInfo.binder.Members[
				Transport_Document_Container_TypeInfo
				._altova_mi_altova_YardReception_altova_Guardhouse2]);
			this.Location2 = new MemberElement_Location2(
				this,
				Transport_Document_Container_TypeInfo.binder.Members[
				Transport_Document_Container_TypeInfo
				._altova_mi_altova_YardReception_altova_Location2]);
			this.Company = new MemberElement_Company(
				this,
				Transport_Document_Container_TypeInfo.binder.Members[
				Transport_Document_Container_TypeInfo
				._altova_mi_altova_YardReception_altova_Company]);
			this.InOuts = new MemberElement_InOuts(
				this,
				Transport_Document_Container_TypeInfo.binder.Members[
				Transport_Document_Container_TypeInfo
				._altova_mi_altova_YardReception_altova_InOuts]);
			this.Items = new MemberElement_Items(
				this,
				Transport_Document_Container_TypeInfo.binder.Members[
				Transport_Document_Container_TypeInfo
				._altova_mi_altova_YardReception_altova_Items]);
			this.Comments = new MemberElement_Comments(
				this,
				Transport_Document_Container_TypeInfo.binder.Members[
				Transport_Document_Container_TypeInfo
				._altova_mi_altova_YardReception_altova_Comments]);
			this.File = new MemberElement_File(
				this,
				Transport_Document_Container_TypeInfo.binder.Members[
				Transport_Document_Container_TypeInfo
				._altova_mi_altova_YardReception_altova_File]);
		}

		/// <summary>
		/// [Member] Set the xsi:type attribute to xsi:type="YardReception".
		/// </summary>
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new global::System.Xml.XmlQualifiedName("YardReception", ""));
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(global::System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new YardReception((global::System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

		/// <summary>
		/// Represents the attribute <c>Date</c>
		/// </summary>
		public MemberAttribute_Date Date;
		/// <summary>
		/// <see cref="MemberAttribute_Date"/>
		/// </summary>
		public class MemberAttribute_Date {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			/// <summary>
			/// <see cref="MemberAttribute_Date"/>
			/// </summary>
			public MemberAttribute_Date(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Sets the value of the attribute
			/// </summary>
			public Altova.Types.DateTime Value {
				get {
					return XmlTreeOperations.CastToDateTime(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, (Altova.Types.DateTime) value);
				}
			}
			/// <summary>
			/// Test whether attribute exists
			/// </summary>
			/// <returns>
			/// true if attribute exists
			/// </returns>
			public bool Exists() {
				return null != owner.GetAttribute(info);
			}
			/// <summary>
			/// Remove attribute from XML tree
			/// </summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			/// <summary>
			/// Accesses the attribute type descriptor as defined by the schema
			/// </summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		/// <summary>
		/// Represents the attribute <c>ReceivedBy</c>
		/// </summary>
		public MemberAttribute_ReceivedBy ReceivedBy;
		/// <summary>
		/// <see cref="MemberAttribute_ReceivedBy"/>
		/// </summary>
		public class MemberAttribute_ReceivedBy {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			/// <summary>
			/// <see cref="MemberAttribute_ReceivedBy"/>
			/// </summary>
			public MemberAttribute_ReceivedBy(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Sets the value of the attribute
			/// </summary>
			public string Value {
				get {
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, (string) value);
				}
			}
			/// <summary>
			/// Test whether attribute exists
			/// </summary>
			/// <returns>
			/// true if attribute exists
			/// </returns>
			public bool Exists() {
				return null != owner.GetAttribute(info);
			}
			/// <summary>
			/// Remove attribute from XML tree
			/// </summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			/// <summary>
			/// Accesses the attribute type descriptor as defined by the schema
			/// </summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		/// <summary>
		/// Represents the attribute <c>Condition</c>
		/// </summary>
		public MemberAttribute_Condition Condition;
		/// <summary>
		/// <see cref="MemberAttribute_Condition"/>
		/// </summary>
		public class MemberAttribute_Condition {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			/// <summary>
			/// <see cref="MemberAttribute_Condition"/>
			/// </summary>
			public MemberAttribute_Condition(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Sets the value of the attribute
			/// </summary>
			public string Value {
				get {
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, (string) value);
				}
			}
			/// <summary>
			/// Test whether attribute exists
			/// </summary>
			/// <returns>
			/// true if attribute exists
			/// </returns>
			public bool Exists() {
				return null != owner.GetAttribute(info);
			}
			/// <summary>
			/// Remove attribute from XML tree
			/// </summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			/// <summary>
			/// Accesses the attribute type descriptor as defined by the schema
			/// </summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

			/// <summary>
			/// Provides access to attribute value using values defined in enumeration <see cref="ReceptionCondition.EnumValues"/> 
			/// </summary>
			public ReceptionCondition.EnumValues EnumerationValue {
				get {
					return (ReceptionCondition.EnumValues)(Altova.Xml.TypeBase.GetEnumerationIndex(info, XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info), 1, 2));
				}
				set {
					if ((int)value >= 0 && (int)value < 2)
						XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[((int)value) + 1].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			}
		}
		/// <summary>
		/// Represents the attribute <c>DriverName</c>
		/// </summary>
		public MemberAttribute_DriverName DriverName;
		/// <summary>
		/// <see cref="MemberAttribute_DriverName"/>
		/// </summary>
		public class MemberAttribute_DriverName {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			/// <summary>
			/// <see cref="MemberAttribute_DriverName"/>
			/// </summary>
			public MemberAttribute_DriverName(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Sets the value of the attribute
			/// </summary>
			public string Value {
				get {
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, (string) value);
				}
			}
			/// <summary>
			/// Test whether attribute exists
			/// </summary>
			/// <returns>
			/// true if attribute exists
			/// </returns>
			public bool Exists() {
				return null != owner.GetAttribute(info);
			}
			/// <summary>
			/// Remove attribute from XML tree
			/// </summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			/// <summary>
			/// Accesses the attribute type descriptor as defined by the schema
			/// </summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		/// <summary>
		/// Represents the attribute <c>SendTo</c>
		/// </summary>
		public MemberAttribute_SendTo SendTo;
		/// <summary>
		/// <see cref="MemberAttribute_SendTo"/>
		/// </summary>
		public class MemberAttribute_SendTo {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			/// <summary>
			/// <see cref="MemberAttribute_SendTo"/>
			/// </summary>
			public MemberAttribute_SendTo(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Sets the value of the attribute
			/// </summary>
			public string Value {
				get {
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, (string) value);
				}
			}
			/// <summary>
			/// Test whether attribute exists
			/// </summary>
			/// <returns>
			/// true if attribute exists
			/// </returns>
			public bool Exists() {
				return null != owner.GetAttribute(info);
			}
			/// <summary>
			/// Remove attribute from XML tree
			/// </summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			/// <summary>
			/// Accesses the attribute type descriptor as defined by the schema
			/// </summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		/// <summary>
		/// Represents the attribute <c>ReceptionWithPackingList</c>
		/// </summary>
		public MemberAttribute_ReceptionWithPackingList ReceptionWithPackingList;
		/// <summary>
		/// <see cref="MemberAttribute_ReceptionWithPackingList"/>
		/// </summary>
		public class MemberAttribute_ReceptionWithPackingList {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			/// <summary>
			/// <see cref="MemberAttribute_ReceptionWithPackingList"/>
			/// </summary>
			public MemberAttribute_ReceptionWithPackingList(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Sets the value of the attribute
			/// </summary>
			public bool Value {
				get {
					return XmlTreeOperations.CastToBool(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, (bool) value);
				}
			}
			/// <summary>
			/// Test whether attribute exists
			/// </summary>
			/// <returns>
			/// true if attribute exists
			/// </returns>
			public bool Exists() {
				return null != owner.GetAttribute(info);
			}
			/// <summary>
			/// Remove attribute from XML tree
			/// </summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			/// <summary>
			/// Accesses the attribute type descriptor as defined by the schema
			/// </summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		/// <summary>
		/// Represents the sequence of <c>Guardhouse</c> elements
		/// </summary>
		public MemberElement_Guardhouse2 Guardhouse2;
		/// <summary>
		/// <see cref="MemberElement_Guardhouse2"/>
		/// </summary>
		public class MemberElement_Guardhouse2 : global::System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			/// <summary>
			/// <see cref="MemberElement_Guardhouse2"/>
			/// </summary>
			public MemberElement_Guardhouse2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Provides access to element by absolute index. Valid values are from 0 to Count -1
			/// </summary>
			public Guardhouse this [ int i ] {
				get {
					return At(i);
				}
			}
			/// <summary>
			/// Returns element at specified index
			/// </summary>
			public Guardhouse At (int index) {
				return new Guardhouse(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// Returns first element in sequence
			/// </summary>
			public Guardhouse First {
				get {
					return new Guardhouse(owner.GetElementFirst(info));
				}
			}
			/// <summary>
			/// Returns last element in sequence
			/// </summary>
			public Guardhouse Last {
				get {
					return new Guardhouse(owner.GetElementLast(info));
				}
			}
			/// <summary>
			/// Creates and appends an item at the end of the list
			/// </summary>
			public Guardhouse Append() {
				return new Guardhouse(owner.CreateElement(info));
			}
			/// <summary>
			/// Test whether at least one element exist in sequence
			/// </summary>
			public bool Exists {
				get {
					return Count > 0;
				}
			}
			/// <summary>
			/// Returns number of elements in sequence
			/// </summary>
			public int Count {
				get {
					return owner.CountElement(info);
				}
			}
			/// <summary>
			/// Remove all elements from sequence
			/// </summary>
			public void Remove () {
				owner.RemoveElement(info);
			}
			/// <summary>
			/// Remove element from sequence by absolute index
			/// </summary>
			public void RemoveAt (int index) {
				owner.RemoveElementAt(info, index);
			}
			/// <summary>
			/// Returns an enumerator that can iterate this sequence
			/// </summary>
			public global::System.Collections.IEnumerator GetEnumerator() {
				return new Guardhouse.Enumerator(
					XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			/// <summary>
			/// Accesses the element type descriptor as defined by the schema
			/// </summary>
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		/// <summary>
		/// Represents the sequence of <c>Location</c> elements
		/// </summary>
		public MemberElement_Location2 Location2;
		/// <summary>
		/// <see cref="MemberElement_Location2"/>
		/// </summary>
		public class MemberElement_Location2 : global::System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			/// <summary>
			/// <see cref="MemberElement_Location2"/>
			/// </summary>
			public MemberElement_Location2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Provides access to element by absolute index. Valid values are from 0 to Count -1
			/// </summary>
			public CompanyLocation this [ int i ] {
				get {
					return At(i);
				}
			}
			/// <summary>
			/// Returns element at specified index
			/// </summary>
			public CompanyLocation At (int index) {
				return new CompanyLocation(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// Returns first element in sequence
			/// </summary>
			public CompanyLocation First {
				get {
					return new CompanyLocation(owner.GetElementFirst(info));
				}
			}
			/// <summary>
			/// Returns last element in sequence
			/// </summary>
			public CompanyLocation Last {
				get {
					return new CompanyLocation(owner.GetElementLast(info));
				}
			}
			/// <summary>
			/// Creates and appends an item at the end of the list
			/// </summary>
			public CompanyLocation Append() {
				return new CompanyLocation(owner.CreateElement(info));
			}
			/// <summary>
			/// Test whether at least one element exist in sequence
			/// </summary>
			public bool Exists {
				get {
					return Count > 0;
				}
			}
			/// <summary>
			/// Returns number of elements in sequence
			/// </summary>
			public int Count {
				get {
					return owner.CountElement(info);
				}
			}
			/// <summary>
			/// Remove all elements from sequence
			/// </summary>
			public void Remove () {
				owner.RemoveElement(info);
			}
			/// <summary>
			/// Remove element from sequence by absolute index
			/// </summary>
			public void RemoveAt (int index) {
				owner.RemoveElementAt(info, index);
			}
			/// <summary>
			/// Returns an enumerator that can iterate this sequence
			/// </summary>
			public global::System.Collections.IEnumerator GetEnumerator() {
				return new CompanyLocation.Enumerator(
					XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			/// <summary>
			/// Accesses the element type descriptor as defined by the schema
			/// </summary>
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		/// <summary>
		/// Represents the sequence of <c>Company</c> elements
		/// </summary>
		public MemberElement_Company Company;
		/// <summary>
		/// <see cref="MemberElement_Company"/>
		/// </summary>
		public class MemberElement_Company : global::System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			/// <summary>
			/// <see cref="MemberElement_Company"/>
			/// </summary>
			public MemberElement_Company(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Provides access to element by absolute index. Valid values are from 0 to Count -1
			/// </summary>
			public Entity this [ int i ] {
				get {
					return At(i);
				}
			}
			/// <summary>
			/// Returns element at specified index
			/// </summary>
			public Entity At (int index) {
				return new Entity(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// Returns first element in sequence
			/// </summary>
			public Entity First {
				get {
					return new Entity(owner.GetElementFirst(info));
				}
			}
			/// <summary>
			/// Returns last element in sequence
			/// </summary>
			public Entity Last {
				get {
					return new Entity(owner.GetElementLast(info));
				}
			}
			/// <summary>
			/// Creates and appends an item at the end of the list
			/// </summary>
			public Entity Append() {
				return new Entity(owner.CreateElement(info));
			}
			/// <summary>
			/// Test whether at least one element exist in sequence
			/// </summary>
			public bool Exists {
				get {
					return Count > 0;
				}
			}
			/// <summary>
			/// Returns number of elements in sequence
			/// </summary>
			public int Count {
				get {
					return owner.CountElement(info);
				}
			}
			/// <summary>
			/// Remove all elements from sequence
			/// </summary>
			public void Remove () {
				owner.RemoveElement(info);
			}
			/// <summary>
			/// Remove element from sequence by absolute index
			/// </summary>
			public void RemoveAt (int index) {
				owner.RemoveElementAt(info, index);
			}
			/// <summary>
			/// Returns an enumerator that can iterate this sequence
			/// </summary>
			public global::System.Collections.IEnumerator GetEnumerator() {
				return new Entity.Enumerator(
					XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			/// <summary>
			/// Accesses the element type descriptor as defined by the schema
			/// </summary>
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		/// <summary>
		/// Represents the sequence of <c>InOuts</c> elements
		/// </summary>
		public MemberElement_InOuts InOuts;
		/// <summary>
		/// <see cref="MemberElement_InOuts"/>
		/// </summary>
		public class MemberElement_InOuts : global::System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			/// <summary>
			/// <see cref="MemberElement_InOuts"/>
			/// </summary>
			public MemberElement_InOuts(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Provides access to element by absolute index. Valid values are from 0 to Count -1
			/// </summary>
			public InOutsType this [ int i ] {
				get {
					return At(i);
				}
			}
			/// <summary>
			/// Returns element at specified index
			/// </summary>
			public InOutsType At (int index) {
				return new InOutsType(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// Returns first element in sequence
			/// </summary>
			public InOutsType First {
				get {
					return new InOutsType(owner.GetElementFirst(info));
				}
			}
			/// <summary>
			/// Returns last element in sequence
			/// </summary>
			public InOutsType Last {
				get {
					return new InOutsType(owner.GetElementLast(info));
				}
			}
			/// <summary>
			/// Creates and appends an item at the end of the list
			/// </summary>
			public InOutsType Append() {
				return new InOutsType(owner.CreateElement(info));
			}
			/// <summary>
			/// Test whether at least one element exist in sequence
			/// </summary>
			public bool Exists {
				get {
					return Count > 0;
				}
			}
			/// <summary>
			/// Returns number of elements in sequence
			/// </summary>
			public int Count {
				get {
					return owner.CountElement(info);
				}
			}
			/// <summary>
			/// Remove all elements from sequence
			/// </summary>
			public void Remove () {
				owner.RemoveElement(info);
			}
			/// <summary>
			/// Remove element from sequence by absolute index
			/// </summary>
			public void RemoveAt (int index) {
				owner.RemoveElementAt(info, index);
			}
			/// <summary>
			/// Returns an enumerator that can iterate this sequence
			/// </summary>
			public global::System.Collections.IEnumerator GetEnumerator() {
				return new InOutsType.Enumerator(
					XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			/// <summary>
			/// Accesses the element type descriptor as defined by the schema
			/// </summary>
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		/// <summary>
		/// Represents the sequence of <c>Items</c> elements
		/// </summary>
		public MemberElement_Items Items;
		/// <summary>
		/// <see cref="MemberElement_Items"/>
		/// </summary>
		public class MemberElement_Items : global::System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			/// <summary>
			/// <see cref="MemberElement_Items"/>
			/// </summary>
			public MemberElement_Items(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Provides access to element by absolute index. Valid values are from 0 to Count -1
			/// </summary>
			public ItemsType4 this [ int i ] {
				get {
					return At(i);
				}
			}
			/// <summary>
			/// Returns element at specified index
			/// </summary>
			public ItemsType4 At (int index) {
				return new ItemsType4(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// Returns first element in sequence
			/// </summary>
			public ItemsType4 First {
				get {
					return new ItemsType4(owner.GetElementFirst(info));
				}
			}
			/// <summary>
			/// Returns last element in sequence
			/// </summary>
			public ItemsType4 Last {
				get {
					return new ItemsType4(owner.GetElementLast(info));
				}
			}
			/// <summary>
			/// Creates and appends an item at the end of the list
			/// </summary>
			public ItemsType4 Append() {
				return new ItemsType4(owner.CreateElement(info));
			}
			/// <summary>
			/// Test whether at least one element exist in sequence
			/// </summary>
			public bool Exists {
				get {
					return Count > 0;
				}
			}
			/// <summary>
			/// Returns number of elements in sequence
			/// </summary>
			public int Count {
				get {
					return owner.CountElement(info);
				}
			}
			/// <summary>
			/// Remove all elements from sequence
			/// </summary>
			public void Remove () {
				owner.RemoveElement(info);
			}
			/// <summary>
			/// Remove element from sequence by absolute index
			/// </summary>
			public void RemoveAt (int index) {
				owner.RemoveElementAt(info, index);
			}
			/// <summary>
			/// Returns an enumerator that can iterate this sequence
			/// </summary>
			public global::System.Collections.IEnumerator GetEnumerator() {
				return new ItemsType4.Enumerator(
					XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			/// <summary>
			/// Accesses the element type descriptor as defined by the schema
			/// </summary>
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		/// <summary>
		/// Represents the sequence of <c>Comments</c> elements
		/// </summary>
		public MemberElement_Comments Comments;
		/// <summary>
		/// <see cref="MemberElement_Comments"/>
		/// </summary>
		public class MemberElement_Comments : global::System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			/// <summary>
			/// <see cref="MemberElement_Comments"/>
			/// </summary>
			public MemberElement_Comments(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Provides access to element by absolute index. Valid values are from 0 to Count -1
			/// </summary>
			public XmlV2Class.Transport_Document_Container.xs.stringType this [ int i ] {
				get {
					return At(i);
				}
			}
			/// <summary>
			/// Returns element at specified index
			/// </summary>
			public XmlV2Class.Transport_Document_Container.xs.stringType At (int index) {
				return new XmlV2Class.Transport_Document_Container.xs.stringType(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// Returns first element in sequence
			/// </summary>
			public XmlV2Class.Transport_Document_Container.xs.stringType First {
				get {
					return new XmlV2Class.Transport_Document_Container.xs.stringType(owner.GetElementFirst(info));
				}
			}
			/// <summary>
			/// Returns last element in sequence
			/// </summary>
			public XmlV2Class.Transport_Document_Container.xs.stringType Last {
				get {
					return new XmlV2Class.Transport_Document_Container.xs.stringType(owner.GetElementLast(info));
				}
			}
			/// <summary>
			/// Creates and appends an item at the end of the list
			/// </summary>
			public XmlV2Class.Transport_Document_Container.xs.stringType Append() {
				return new XmlV2Class.Transport_Document_Container.xs.stringType(owner.CreateElement(info));
			}
			/// <summary>
			/// Test whether at least one element exist in sequence
			/// </summary>
			public bool Exists {
				get {
					return Count > 0;
				}
			}
			/// <summary>
			/// Returns number of elements in sequence
			/// </summary>
			public int Count {
				get {
					return owner.CountElement(info);
				}
			}
			/// <summary>
			/// Remove all elements from sequence
			/// </summary>
			public void Remove () {
				owner.RemoveElement(info);
			}
			/// <summary>
			/// Remove element from sequence by absolute index
			/// </summary>
			public void RemoveAt (int index) {
				owner.RemoveElementAt(info, index);
			}
			/// <summary>
			/// Returns an enumerator that can iterate this sequence
			/// </summary>
			public global::System.Collections.IEnumerator GetEnumerator() {
				return new XmlV2Class.Transport_Document_Container.xs.stringType.Enumerator(
					XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			/// <summary>
			/// Accesses the element type descriptor as defined by the schema
			/// </summary>
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		/// <summary>
		/// Represents the sequence of <c>File</c> elements
		/// </summary>
		public MemberElement_File File;
		/// <summary>
		/// <see cref="MemberElement_File"/>
		/// </summary>
		public class MemberElement_File : global::System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			/// <summary>
			/// <see cref="MemberElement_File"/>
			/// </summary>
			public MemberElement_File(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Provides access to element by absolute index. Valid values are from 0 to Count -1
			/// </summary>
			public AttachedDocument this [ int i ] {
				get {
					return At(i);
				}
			}
			/// <summary>
			/// Returns element at specified index
			/// </summary>
			public AttachedDocument At (int index) {
				return new AttachedDocument(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// Returns first element in sequence
			/// </summary>
			public AttachedDocument First {
				get {
					return new AttachedDocument(owner.GetElementFirst(info));
				}
			}
			/// <summary>
			/// Returns last element in sequence
			/// </summary>
			public AttachedDocument Last {
				get {
					return new AttachedDocument(owner.GetElementLast(info));
				}
			}
			/// <summary>
			/// Creates and appends an item at the end of the list
			/// </summary>
			public AttachedDocument Append() {
				return new AttachedDocument(owner.CreateElement(info));
			}
			/// <summary>
			/// Test whether at least one element exist in sequence
			/// </summary>
			public bool Exists {
				get {
					return Count > 0;
				}
			}
			/// <summary>
			/// Returns number of elements in sequence
			/// </summary>
			public int Count {
				get {
					return owner.CountElement(info);
				}
			}
			/// <summary>
			/// Remove all elements from sequence
			/// </summary>
			public void Remove () {
				owner.RemoveElement(info);
			}
			/// <summary>
			/// Remove element from sequence by absolute index
			/// </summary>
			public void RemoveAt (int index) {
				owner.RemoveElementAt(info, index);
			}
			/// <summary>
			/// Returns an enumerator that can iterate this sequence
			/// </summary>
			public global::System.Collections.IEnumerator GetEnumerator() {
				return new AttachedDocument.Enumerator(
					XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			/// <summary>
			/// Accesses the element type descriptor as defined by the schema
			/// </summary>
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
	}
}
