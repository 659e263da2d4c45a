/*
 * Wraps XML nodes in typed accessors for a set of schema types: four enumeration-style simple
 * types and one complex type, Release_ItemReference. Each class passes its node to TypeBase and
 * then runs instantiateMembers. Schema metadata comes from WMS_Reception_Item_TypeInfo.binder,
 * which is looked up by index constants. In Release_ItemReference, every attribute or element
 * accessor holds the owning wrapper and a MemberInfo. Each read or write goes straight to the
 * owner's current XML node, so no values are cached in these objects.
 */
using Altova;
using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;

using System;
using System.Xml;
using System.Xml.Schema;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

#pragma warning disable 1591

namespace XmlV2Class
{
	namespace WMS_Reception_Item
	{

		/// <summary>
		/// Represents the XSD type Altova.ReceptionCondition
		/// </summary>
		public class ReceptionCondition : TypeBase // generateCollectionTypeBase
		{
			// Enumeration
			public enum EnumValues {
				/// <summary>
				/// eGOOD is 0 and eBAD is 1 by declaration order, while Invalid is fixed at -1 so
				/// it cannot collide with them. Inserting a member before these would shift their
				/// numeric values.
				/// </summary>
				eGOOD,
				eBAD,
				Invalid = -1,
			};
			
			// Static Meta Information
			#region Type Meta Information (static members)
			public new static Altova.Xml.Meta.SimpleType StaticInfo { 
				// Each read builds a new SimpleType wrapper around the binder entry picked by the
				// index constant. No instance is cached, so two reads never return the same
				// reference.
				get {
					return new Altova.Xml.Meta.SimpleType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_ReceptionCondition]); 
				}
			}
			#endregion Type Meta Information

			#region Constructors and Destructors
			/// <summary>
			/// Runs the base constructor with the node first, then instantiateMembers. For this
			/// enumeration type there are no member accessors to create, so that call does nothing.
			/// </summary>
			public ReceptionCondition(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
				
			}

			#endregion
		}


		/// <summary>
		/// Represents the XSD type Altova.RelationType
		/// </summary>
		public class RelationType : TypeBase // generateCollectionTypeBase
		{
			// Enumeration
			public enum EnumValues {
				/// <summary>
				/// eCLIENT is 0 and eSUPPLIER is 1, with Invalid pinned at -1. Reordering these
				/// members changes the stored numbers.
				/// </summary>
				eCLIENT,
				eSUPPLIER,
				Invalid = -1,
			};
			
			// Static Meta Information
			#region Type Meta Information (static members)
			public new static Altova.Xml.Meta.SimpleType StaticInfo { 
				get {
					return new Altova.Xml.Meta.SimpleType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_RelationType]); 
				}
			}
			#endregion Type Meta Information

			#region Constructors and Destructors
			public RelationType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
				
			}

			#endregion
		}


		/// <summary>
		/// Represents the XSD type Altova.ReleaseOrderType
		/// </summary>
		public class ReleaseOrderType : TypeBase // generateCollectionTypeBase
		{
			// Enumeration
			public enum EnumValues {
				/// <summary>
				/// Declaration order gives ePurchase_Release 0, eSales_Release 1 and
				/// eReshipment_Release 2, with Invalid kept at -1.
				/// </summary>
				ePurchase_Release,
				eSales_Release,
				eReshipment_Release,
				Invalid = -1,
			};
			
			// Static Meta Information
			#region Type Meta Information (static members)
			public new static Altova.Xml.Meta.SimpleType StaticInfo { 
				get {
					return new Altova.Xml.Meta.SimpleType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_ReleaseOrderType]); 
				}
			}
			#endregion Type Meta Information

			#region Constructors and Destructors
			public ReleaseOrderType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
				
			}

			#endregion
		}


		/// <summary>
		/// Represents the XSD type Altova.Release_ItemReference
		/// </summary>
		public class Release_ItemReference : TypeBase // generateCollectionTypeBase
		{

			// Static Meta Information
			#region Type Meta Information (static members)
			public new static Altova.Xml.Meta.ComplexType StaticInfo { 
				get {
					// Same lookup as the simple types, but the binder entry is wrapped as
					// ComplexType, because this type has attributes and child elements.
					return new Altova.Xml.Meta.ComplexType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_Release_ItemReference]); 
				}
			}
			#endregion Type Meta Information

			#region Constructors and Destructors
			/// <summary>
			/// The base constructor stores the node before instantiateMembers runs. This matters
			/// because the accessors created there read owner.Node on each call rather than copying
			/// it.
			/// </summary>
			public Release_ItemReference(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
				// Each accessor receives this as its owner plus the binder MemberInfo for one
				// attribute or element. The six public fields stay null until this runs, so using
				// them earlier would throw a NullReferenceException.
				CompanyNumber = new MemberAttribute_CompanyNumber(this, WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_CompanyNumber]);
				OrderNumber = new MemberAttribute_OrderNumber(this, WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_OrderNumber]);
				Item = new MemberAttribute_Item(this, WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Item]);
				ReleaseNumber = new MemberAttribute_ReleaseNumber(this, WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_ReleaseNumber]);
				Release_Item2 = new MemberElement_Release_Item2(this, WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Release_Item2]);
				Log2 = new MemberElement_Log2(this, WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Log2]);
			}

			/// <summary>
			/// Writes an xsi:type attribute in the XML Schema instance namespace. Its value is the
			/// qualified name Release_ItemReference with an empty namespace, which records the
			/// node's type explicitly in the document.
			/// </summary>
			public void SetXsiType()
			{
				Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Release_ItemReference", ""));
			}

			/// <summary>
			/// Adapts an enumerator over raw XML nodes. Current casts InnerCurrent to XmlNode and
			/// wraps it, so every read of Current creates a fresh Release_ItemReference.
			/// </summary>
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base (inner) {}
				public override object Current
				{
					get
					{
						return new Release_ItemReference((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
			#endregion

			#region Attribute 'CompanyNumber'
			public MemberAttribute_CompanyNumber CompanyNumber;
			public class MemberAttribute_CompanyNumber
			{

				public MemberAttribute_CompanyNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				/// <summary>
				/// The getter finds the attribute node for info and converts it with CastToString
				/// using the same info. The setter writes through SetValue on the owner's node.
				/// </summary>
				public System.String Value {
					get {
						return (System.String) Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}
					set {
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
					}
				}
				/// <summary>
				/// Reports presence by testing GetAttribute against null, without converting the
				/// value.
				/// </summary>
				public bool Exists()
				{
					return owner.GetAttribute(info) != null;
				}

				public void Remove()
				{
					owner.RemoveAttribute(info);
				}

				/// <summary>
				/// Both fields are set once in the constructor. All operations resolve through
				/// owner, so the accessor follows whatever node that owner holds.
				/// </summary>
				protected TypeBase owner;
				protected Altova.TypeInfo.MemberInfo info;
				
				/// <summary>
				/// Builds a new Meta.Attribute around info on every read.
				/// </summary>
				public Altova.Xml.Meta.Attribute Info
				{
					get
					{
						return new Altova.Xml.Meta.Attribute(info);
					}
				}
				
			}
			#endregion // Attribute 'CompanyNumber'

			#region Attribute 'OrderNumber'
			/// <summary>
			/// Follows the same find, cast and set pattern as CompanyNumber, keyed by the
			/// OrderNumber member info.
			/// </summary>
			public MemberAttribute_OrderNumber OrderNumber;
			public class MemberAttribute_OrderNumber
			{

				public MemberAttribute_OrderNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public System.String Value {
					get {
						return (System.String) Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}
					set {
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
					}
				}
				public bool Exists()
				{
					return owner.GetAttribute(info) != null;
				}

				public void Remove()
				{
					owner.RemoveAttribute(info);
				}

				protected TypeBase owner;
				protected Altova.TypeInfo.MemberInfo info;
				
				public Altova.Xml.Meta.Attribute Info
				{
					get
					{
						return new Altova.Xml.Meta.Attribute(info);
					}
				}
				
			}
			#endregion // Attribute 'OrderNumber'

			#region Attribute 'Item'
			/// <summary>
			/// Same pattern again, with the Item member info selecting which attribute is read or
			/// written.
			/// </summary>
			public MemberAttribute_Item Item;
			public class MemberAttribute_Item
			{

				public MemberAttribute_Item(TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public System.String Value {
					get {
						return (System.String) Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}
					set {
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
					}
				}
				public bool Exists()
				{
					return owner.GetAttribute(info) != null;
				}

				public void Remove()
				{
					owner.RemoveAttribute(info);
				}

				protected TypeBase owner;
				protected Altova.TypeInfo.MemberInfo info;
				
				public Altova.Xml.Meta.Attribute Info
				{
					get
					{
						return new Altova.Xml.Meta.Attribute(info);
					}
				}
				
			}
			#endregion // Attribute 'Item'

			#region Attribute 'ReleaseNumber'
			/// <summary>
			/// Same pattern, keyed by the ReleaseNumber member info.
			/// </summary>
			public MemberAttribute_ReleaseNumber ReleaseNumber;
			public class MemberAttribute_ReleaseNumber
			{

				public MemberAttribute_ReleaseNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public System.String Value {
					get {
						return (System.String) Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}
					set {
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
					}
				}
				public bool Exists()
				{
					return owner.GetAttribute(info) != null;
				}

				public void Remove()
				{
					owner.RemoveAttribute(info);
				}

				protected TypeBase owner;
				protected Altova.TypeInfo.MemberInfo info;
				
				public Altova.Xml.Meta.Attribute Info
				{
					get
					{
						return new Altova.Xml.Meta.Attribute(info);
					}
				}
				
			}
			#endregion // Attribute 'ReleaseNumber'
			#region Element 'Release_Item2'
			/// <summary>
			/// A view over the repeated Release_Item2 child elements. It keeps no list, so each
			/// member queries the owner's node at the moment it is called.
			/// </summary>
			public MemberElement_Release_Item2 Release_Item2;
			public class MemberElement_Release_Item2 : System.Collections.IEnumerable
			{
				public MemberElement_Release_Item2(TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				#region "Array-Element access"
				/// <summary>
				/// Delegates to At, so this[i] and At(i) behave identically.
				/// </summary>
				public Release_Item this[int i] {
					get {
						return At(i);
					}
				}
				
				public Release_Item At(int index) {
					// Wraps whatever GetElementAt returns for the index, leaving range handling to
					// GetElementAt.
					return new Release_Item(owner.GetElementAt(info, index));
				}
				public Release_Item First
				{
					get
					{
						return new Release_Item(owner.GetElementFirst(info));
					}
				}
				public Release_Item Last
				{
					get
					{
						return new Release_Item(owner.GetElementLast(info));
					}
				}
				/// <summary>
				/// Creates a new child element through CreateElement and returns it wrapped, so the
				/// caller can fill in its content.
				/// </summary>
				public Release_Item Append()
				{
					return new Release_Item(owner.CreateElement(info));
				}
				#endregion
				/// <summary>
				/// Defined as Count &gt; 0, so each read recounts the elements. For example, a node
				/// with two such children gives Count 2 and Exists true.
				/// </summary>
				public bool Exists {
					get {
						return Count > 0;
					}
				}
				public int Count
				{
					get
					{
						return owner.CountElement(info);
					}
				}

				/// <summary>
				/// Passes only info to RemoveElement, whereas RemoveAt below also passes an index
				/// to target one position.
				/// </summary>
				public void Remove()
				{
					owner.RemoveElement(info);
				}

				public void RemoveAt(int index)
				{
					owner.RemoveElementAt(info, index);
				}
				
				/// <summary>
				/// Fetches the matching elements with GetElements and wraps their enumerator in
				/// Release_Item.Enumerator, so foreach yields Release_Item objects.
				/// </summary>
				public System.Collections.IEnumerator GetEnumerator() {
					return new Release_Item.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
				}
				
				protected TypeBase owner;
				protected Altova.TypeInfo.MemberInfo info;
				
				public Altova.Xml.Meta.Element Info
				{
					get
					{
						return new Altova.Xml.Meta.Element(info);
					}
				}
				
			}
			#endregion // Element 'Release_Item2'

			#region Element 'Log2'
			/// <summary>
			/// Mirrors Release_Item2, but every node returned by access, Append or enumeration is
			/// wrapped as Log.
			/// </summary>
			public MemberElement_Log2 Log2;
			public class MemberElement_Log2 : System.Collections.IEnumerable
			{
				public MemberElement_Log2(TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				#region "Array-Element access"
				public Log this[int i] {
					get {
						return At(i);
					}
				}
				
				public Log At(int index) {
					// The index goes unchanged to GetElementAt, and the node it returns is wrapped
					// as Log.
					return new Log(owner.GetElementAt(info, index));
				}
				public Log First
				{
					get
					{
						return new Log(owner.GetElementFirst(info));
					}
				}
				public Log Last
				{
					get
					{
						return new Log(owner.GetElementLast(info));
					}
				}
				public Log Append()
				{
					return new Log(owner.CreateElement(info));
				}
				#endregion
				public bool Exists {
					get {
						return Count > 0;
					}
				}
				public int Count
				{
					get
					{
						return owner.CountElement(info);
					}
				}

				public void Remove()
				{
					owner.RemoveElement(info);
				}

				public void RemoveAt(int index)
				{
					// Removes only the element at the given position among this member's children.
					owner.RemoveElementAt(info, index);
				}
				
				public System.Collections.IEnumerator GetEnumerator() {
					// foreach over Log2 yields Log wrappers built by Log.Enumerator.
					return new Log.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
				}
				
				protected TypeBase owner;
				protected Altova.TypeInfo.MemberInfo info;
				
				public Altova.Xml.Meta.Element Info
				{
					get
					{
						return new Altova.Xml.Meta.Element(info);
					}
				}
				
			}
			#endregion // Element 'Log2'
		}


		/// <summary>
		/// Represents the XSD type Altova.RouteType
		/// </summary>
		public class RouteType : TypeBase // generateCollectionTypeBase
		{
			// Enumeration
			public enum EnumValues {
				/// <summary>
				/// Declaration order numbers these from eDOOR_TO_DOOR = 0 through ePORT__D__TO_DOOR
				/// = 5. Invalid stays at -1 regardless of how many members come before it.
				/// </summary>
				eDOOR_TO_DOOR,
				eDOOR_TO_PORT__O_,
				eDOOR_TO_PORT__D_,
				ePORT_TO_PORT,
				ePORT__O__TO_DOOR,
				ePORT__D__TO_DOOR,
				Invalid = -1,
			};
			
			// Static Meta Information
			#region Type Meta Information (static members)
			public new static Altova.Xml.Meta.SimpleType StaticInfo { 
				get {
					return new Altova.Xml.Meta.SimpleType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_RouteType]); 
				}
			}
			#endregion Type Meta Information

			#region Constructors and Destructors
			/// <summary>
			/// As with the other enumeration types, instantiateMembers has nothing to create, so
			/// construction only stores the node in TypeBase.
			/// </summary>
			public RouteType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
				
			}

			#endregion
		}


	}
}
#pragma warning restore 1591
