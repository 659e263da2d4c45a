using System;
using System.Collections;
using System.Xml;

using Altova.Xml;

using d1p1 = XmlV2Class.Prepedimento;

namespace XmlV2Class
{
	namespace Prepedimento
	{

		/// <summary>
		/// ReceptionCondition is an enumeration of string values.<br/>
		/// The standard underlying .NET type is: string;
		/// </summary>
		// Represents the enumeration by generating a class named "ReceptionCondition"
		public class ReceptionCondition : TypeBase
		{
			public enum EnumValues
			{
				eGOOD, // value="GOOD"
				eBAD, // value="BAD"
				Invalid = -1
			}

			public static Altova.Xml.Meta.SimpleType StaticInfo {
				get
				{
					return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_ReceptionCondition]);
				}
			}

			// Constructor that is used when instantiating an element of this type
			public ReceptionCondition(XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}
		/// <summary>
		/// RegimenType is an enumeration of string values.<br/>
		/// The standard underlying .NET type is: string;
		/// </summary>
		// Represents the enumeration by generating a class named "RegimenType"
		public class RegimenType : TypeBase
		{
			public enum EnumValues
			{
				eIMD, // value="IMD"
				eEXD, // value="EXD"
				eITR, // value="ITR"
				eITE, // value="ITE"
				eETR, // value="ETR"
				eETE, // value="ETE"
				eDFI, // value="DFI"
				eRFE, // value="RFE"
				eTRA, // value="TRA"
				eRFS, // value="RFS"
				Invalid = -1
			}

			public static Altova.Xml.Meta.SimpleType StaticInfo {
				get
				{
					return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_RegimenType]);
				}
			}

			// Constructor that is used when instantiating an element of this type
			public RegimenType(XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}
		/// <summary>
		/// RelatedEntityType is an enumeration of string values.<br/>
		/// The standard underlying .NET type is: string;
		/// </summary>
		// Represents the enumeration by generating a class named "RelatedEntityType"
		public class RelatedEntityType : TypeBase
		{
			public enum EnumValues
			{
				e0, // value="0"
				e1, // value="1"
				e2, // value="2"
				Invalid = -1
			}

			public static Altova.Xml.Meta.SimpleType StaticInfo {
				get
				{
					return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_RelatedEntityType]);
				}
			}

			// Constructor that is used when instantiating an element of this type
			public RelatedEntityType(XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}
		/// <summary>
		/// RelationType is an enumeration of string values.<br/>
		/// The standard underlying .NET type is: string;
		/// </summary>
		// Represents the enumeration by generating a class named "RelationType"
		public class RelationType : TypeBase
		{
			public enum EnumValues
			{
				eCLIENT, // value="CLIENT"
				eSUPPLIER, // value="SUPPLIER"
				Invalid = -1
			}

			public static Altova.Xml.Meta.SimpleType StaticInfo {
				get
				{
					return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_RelationType]);
				}
			}

			// Constructor that is used when instantiating an element of this type
			public RelationType(XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}
		/// <summary>
		/// ReleaseOrderType is an enumeration of string values.<br/>
		/// The standard underlying .NET type is: string;
		/// </summary>
		// Represents the enumeration by generating a class named "ReleaseOrderType"
		public class ReleaseOrderType : TypeBase
		{
			public enum EnumValues
			{
				ePURCHASE, // value="PURCHASE"
				eSALES, // value="SALES"
				eRESHIPMENT, // value="RESHIPMENT"
				Invalid = -1
			}

			public static Altova.Xml.Meta.SimpleType StaticInfo {
				get
				{
					return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_ReleaseOrderType]);
				}
			}

			// Constructor that is used when instantiating an element of this type
			public ReleaseOrderType(XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}
		/// <summary>
		/// Release_ItemReference is a complex type.<br/>
		/// It can contain child nodes according to the following model:<br/>
		/// <pre>
		/// Release_ItemReference
		///    Attributes: 
		///      "CompanyNumber" : string
		///      "OrderNumber" : string
		///      "Item" : string
		///      "ReleaseNumber" : string
		///    Child Elements:
		///      Release_Item => Release_Item* (Release_Item)
		///      Log => Log* (Log)
		/// </pre>
		/// </summary>
		// Represents the complex type by generating a class named "Release_ItemReference"
		public class Release_ItemReference : Altova.Xml.TypeBase
		{
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}

				public override object Current {
					get
					{
						return new Release_ItemReference((XmlNode) InnerCurrent);
					}
				}
			}

			public static Altova.Xml.Meta.ComplexType StaticInfo {
				get
				{
					return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_Release_ItemReference]);
				}
			}

			// Constructor that is used when instantiating an element of this type
			public Release_ItemReference(XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			public void SetXsiType()
			{
				XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("Release_ItemReference", ""));
			}

			private void instantiateMembers()
			{
				CompanyNumber = new MemberAttribute_CompanyNumber(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_Release_ItemReference_altova_CompanyNumber]);
				OrderNumber = new MemberAttribute_OrderNumber(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_Release_ItemReference_altova_OrderNumber]);
				Item = new MemberAttribute_Item(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Item]);
				ReleaseNumber = new MemberAttribute_ReleaseNumber(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_Release_ItemReference_altova_ReleaseNumber]);
				Release_Item2 = new MemberElement_Release_Item2(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Release_Item2]);
				Log2 = new MemberElement_Log2(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Log2]);
			}

			public MemberAttribute_CompanyNumber CompanyNumber;
			public class MemberAttribute_CompanyNumber
			{
				private TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;

				public MemberAttribute_CompanyNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public string Value {
					// Getter method for attribute CompanyNumber
					get
					{
						return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}

					// Setter method for attribute CompanyNumber
					set
					{
						XmlTreeOperations.SetValue(owner.Node, info, value);
					}
				}

				// Checks whether an attribute with this name exists
				public bool Exists() {
					return ((owner.GetAttribute(info)) != null);
				}

				// Removes the attribute with this name
				public void Remove() {
					owner.RemoveAttribute(info);
				}

				public Altova.Xml.Meta.Attribute Info {
					get
					{
						return new Altova.Xml.Meta.Attribute(info);
					}
				}
			}

			public MemberAttribute_OrderNumber OrderNumber;
			public class MemberAttribute_OrderNumber
			{
				private TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;

				public MemberAttribute_OrderNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public string Value {
					// Getter method for attribute OrderNumber
					get
					{
						return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}

					// Setter method for attribute OrderNumber
					set
					{
						XmlTreeOperations.SetValue(owner.Node, info, value);
					}
				}

				// Checks whether an attribute with this name exists
				public bool Exists() {
					return ((owner.GetAttribute(info)) != null);
				}

				// Removes the attribute with this name
				public void Remove() {
					owner.RemoveAttribute(info);
				}

				public Altova.Xml.Meta.Attribute Info {
					get
					{
						return new Altova.Xml.Meta.Attribute(info);
					}
				}
			}

			public MemberAttribute_Item Item;
			public class MemberAttribute_Item
			{
				private TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;

				public MemberAttribute_Item(TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public string Value {
					// Getter method for attribute Item
					get
					{
						return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}

					// Setter method for attribute Item
					set
					{
						XmlTreeOperations.SetValue(owner.Node, info, value);
					}
				}

				// Checks whether an attribute with this name exists
				public bool Exists() {
					return ((owner.GetAttribute(info)) != null);
				}

				// Removes the attribute with this name
				public void Remove() {
					owner.RemoveAttribute(info);
				}

				public Altova.Xml.Meta.Attribute Info {
					get
					{
						return new Altova.Xml.Meta.Attribute(info);
					}
				}
			}

			public MemberAttribute_ReleaseNumber ReleaseNumber;
			public class MemberAttribute_ReleaseNumber
			{
				private TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;

				public MemberAttribute_ReleaseNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public string Value {
					// Getter method for attribute ReleaseNumber
					get
					{
						return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}

					// Setter method for attribute ReleaseNumber
					set
					{
						XmlTreeOperations.SetValue(owner.Node, info, value);
					}
				}

				// Checks whether an attribute with this name exists
				public bool Exists() {
					return ((owner.GetAttribute(info)) != null);
				}

				// Removes the attribute with this name
				public void Remove() {
					owner.RemoveAttribute(info);
				}

				public Altova.Xml.Meta.Attribute Info {
					get
					{
						return new Altova.Xml.Meta.Attribute(info);
					}
				}
			}

			public MemberElement_Release_Item2 Release_Item2;
			public class MemberElement_Release_Item2 : System.Collections.IEnumerable
			{
				private TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;

				public MemberElement_Release_Item2(TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				// Accesses the child node at the specified index
				public Release_Item this[int i] {
					get
					{
						return At(i);
					}
				}

				// Accesses the child node at the specified index
				public Release_Item At(int index ) {
					return new Release_Item(owner.GetElementAt(info, index));
				}

				// Returns the first child node in document order
				public Release_Item First {
					get
					{
						return new Release_Item(owner.GetElementFirst(info));
					}
				}

				// Returns the last child node in document order
				public Release_Item Last {
					get
					{
						return new Release_Item(owner.GetElementLast(info));
					}
				}

				// Appends a new child node to the parent node
				public Release_Item Append() {
					return new Release_Item(owner.CreateElement(info));
				}

				public bool Exists { get { return Count > 0; } }

				// Returns the number of child nodes
				public int Count
				{
					get
					{
						return owner.CountElement(info);
					}
				}

				// Removes all child nodes
				public void Remove() {
					owner.RemoveElement(info);
				}

				// Removes the child at the specified index
				public void RemoveAt(int index) {
					owner.RemoveElementAt(info, index);
				}

				// Enumerates all child nodes in document order
				public System.Collections.IEnumerator GetEnumerator() {
					return new Release_Item.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
				}

				public Altova.Xml.Meta.Element Info {
					get
					{
						return new Altova.Xml.Meta.Element(info);
					}
				}
			}

			public MemberElement_Log2 Log2;
			public class MemberElement_Log2 : System.Collections.IEnumerable
			{
				private TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;

				public MemberElement_Log2(TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				// Accesses the child node at the specified index
				public Log this[int i] {
					get
					{
						return At(i);
					}
				}

				// Accesses the child node at the specified index
				public Log At(int index ) {
					return new Log(owner.GetElementAt(info, index));
				}

				// Returns the first child node in document order
				public Log First {
					get
					{
						return new Log(owner.GetElementFirst(info));
					}
				}

				// Returns the last child node in document order
				public Log Last {
					get
					{
						return new Log(owner.GetElementLast(info));
					}
				}

				// Appends a new child node to the parent node
				public Log Append() {
					return new Log(owner.CreateElement(info));
				}

				public bool Exists { get { return Count > 0; } }

				// Returns the number of child nodes
				public int Count
				{
					get
					{
						return owner.CountElement(info);
					}
				}

				// Removes all child nodes
				public void Remove() {
					owner.RemoveElement(info);
				}

				// Removes the child at the specified index
				public void RemoveAt(int index) {
					owner.RemoveElementAt(info, index);
				}

				// Enumerates all child nodes in document order
				public System.Collections.IEnumerator GetEnumerator() {
					return new Log.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
				}

				public Altova.Xml.Meta.Element Info {
					get
					{
						return new Altova.Xml.Meta.Element(info);
					}
				}
			}
		}

	}
}
