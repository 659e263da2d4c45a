/*
 * Wraps nodes of a System.Xml DOM tree in typed classes for the Consumptions_Work_Order schema,
 * and adds a Location binder that hands out type tables. Each wrapper passes its XmlNode to
 * TypeBase. Complex types then create one accessor object per schema attribute or child element.
 * Each accessor holds the owner wrapper and a MemberInfo taken from
 * Consumptions_Work_Order_TypeInfo.binder.Members by a constant index. Accessors store no values:
 * every read, write, count or removal goes back to owner.Node through XmlTreeOperations or
 * TypeBase helpers. Enumerators adapt node enumerators, building a new typed wrapper each time
 * Current is read.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using Altova.Xml;
using Altova.Xsd;
using Altova.Types;
namespace XmlV2Class
{
namespace Location
{
	///<summary>Provides global type information</summary>
	public partial class Location_TypeInfo
	{
		/// <summary>
		/// Implements InfoBinderInterface by returning Location_TypeInfo's static namespaces, types
		/// and members arrays directly. Every InfoBinder instance therefore hands out the same
		/// array objects, and a caller that overwrites an element of a returned array changes it
		/// for all users.
		/// </summary>
		public class InfoBinder : Altova.TypeInfo.InfoBinderInterface {
			public Altova.TypeInfo.NamespaceInfo[] Namespaces {
				get {
					return Location_TypeInfo.namespaces;
				}
			}
			
			public Altova.TypeInfo.TypeInfo[] Types {
				get {
					return Location_TypeInfo.types;
				}
			}
			
			public Altova.TypeInfo.MemberInfo[] Members {
				get {
					return Location_TypeInfo.members;
				}
			}
		}
	}
}

namespace Consumptions_Work_Order
{
	#region EnumeratorBase

	///<summary>
	///Provides common functionality for typed enumerators.
	///All typed enumerators derive from this base and override the Current member,
	///returning here the derived instance type.
	///</summary>
	internal abstract class EnumeratorBase : System.Collections.IEnumerator
	{
		/// <summary>
		/// The wrapped enumerator, to which all movement and resets are forwarded. It is stored
		/// without a null check, so a null value surfaces as a NullReferenceException on the first
		/// MoveNext, Reset or InnerCurrent call.
		/// </summary>
		private System.Collections.IEnumerator inner;

		///<summary>
		///All subclasses must override this
		///with a variant that returns the derived object type.
		///</summary>
		public abstract object Current
		{
			// Subclasses implement this by wrapping InnerCurrent in their typed class. Because
			// IEnumerator.Current returns object, a foreach caller must name the element type to
			// get the typed wrapper back through a cast.
			get;
		}
		
		///<summary>Returns the Current property of the wrapped inner enumerator.</summary>
		protected object InnerCurrent
		{
			// Raw item from the inner enumerator, before a subclass wraps it. Reading it before
			// the first successful MoveNext follows the inner enumerator's own rules.
			get { return inner.Current; }
		}
		
		public EnumeratorBase(System.Collections.IEnumerator inner)
		{
			this.inner = inner;
		}
		
		public bool MoveNext()
		{
			// Position is tracked only by the inner enumerator, so this class keeps no index of
			// its own and returns exactly what the inner MoveNext reports.
			return inner.MoveNext();
		}
		
		public void Reset()
		{
			// Forwarded as is; if the inner enumerator does not support Reset, its exception
			// passes straight through.
			inner.Reset();
		}
	}
	#endregion
	#region ActorType

	///<summary>Represents the XML schema enumeration type &quot;ActorType&quot;.</summary>
	public class ActorType : Altova.Xml.TypeBase
	{
		#region Enums
	
		///<summary>Enumeration values for C# type ActorType</summary>
		public enum EnumValues
		{
		
			///<summary>XML value &quot;1&quot;</summary>
			e1,
			
			///<summary>XML value &quot;2&quot;</summary>
			e2,
			
			///<summary>XML value &quot;3&quot;</summary>
			e3,
			
			///<summary>Represents a non-existing or invalid value of this type</summary>
			Invalid=-1
		}
		
		#endregion	
		
		#region Meta Information
	
		/// <summary>
		/// Declared static new, so it hides TypeBase's StaticInfo instead of overriding it: code
		/// holding a TypeBase reference reaches the base member, not this one. EnumValues numbers
		/// e1, e2 and e3 as 0, 1 and 2 by C# default ordering, while Invalid is pinned to -1 so it
		/// cannot collide with a real value.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			// Each get looks up the entry at the constant index _altova_ti_altova_ActorType in
			// binder.Types and wraps it in a new SimpleType, so two reads return distinct objects.
			get { return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_ActorType]); }
		}
		
		#endregion
		
		#region Construction

		/// <summary>
		/// The base constructor runs first with init, then instantiateMembers. For an enumeration
		/// type that call does nothing, because there are no attribute or element accessors to
		/// create.
		/// </summary>
		public ActorType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}	
		
		#endregion // Construction


	}
	#endregion
	#region Agreement

	///<summary>Represents the XML schema enumeration type &quot;Agreement&quot;.</summary>
	public class Agreement : Altova.Xml.TypeBase
	{
		#region Enums
	
		///<summary>Enumeration values for C# type Agreement</summary>
		public enum EnumValues
		{
		
			///<summary>XML value &quot;G3&quot;</summary>
			eG3,
			
			///<summary>XML value &quot;TLCUEM&quot;</summary>
			eTLCUEM,
			
			///<summary>XML value &quot;TLCAN&quot;</summary>
			eTLCAN,
			
			///<summary>XML value &quot;M-CR&quot;</summary>
			eM_CR,
			
			///<summary>XML value &quot;M-B&quot;</summary>
			eM_B,
			
			///<summary>XML value &quot;M-CH&quot;</summary>
			eM_CH,
			
			///<summary>XML value &quot;TN&quot;</summary>
			eTN,
			
			///<summary>XML value &quot;M-U&quot;</summary>
			eM_U,
			
			///<summary>XML value &quot;M-I&quot;</summary>
			eM_I,
			
			///<summary>XML value &quot;M-N&quot;</summary>
			eM_N,
			
			///<summary>XML value &quot;AAE&quot;</summary>
			eAAE,
			
			///<summary>XML value &quot;AELC&quot;</summary>
			eAELC,
			
			///<summary>XML value &quot;NONE&quot;</summary>
			eNONE,
			
			///<summary>Represents a non-existing or invalid value of this type</summary>
			Invalid=-1
		}
		
		#endregion	
		
		#region Meta Information
	
		/// <summary>
		/// Members count up from 0 in declaration order, so eG3 is 0, eM_CR is 3 and eNONE is 12.
		/// Inserting a member in the middle would renumber every later one and change any value
		/// stored as an integer. Hyphens in the XML values become underscores, since a hyphen is
		/// not allowed in a C# identifier.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			// Fetches the Agreement entry from binder.Types by constant index on every call and
			// wraps it in a fresh SimpleType.
			get { return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_Agreement]); }
		}
		
		#endregion
		
		#region Construction

		/// <summary>
		/// Passes init to TypeBase unchanged; nothing here checks that the node holds one of the
		/// listed values.
		/// </summary>
		public Agreement(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}	
		
		#endregion // Construction


	}
	#endregion
	#region ChargeType

	///<summary>Represents the XML schema enumeration type &quot;ChargeType&quot;.</summary>
	public class ChargeType : Altova.Xml.TypeBase
	{
		#region Enums
	
		///<summary>Enumeration values for C# type ChargeType</summary>
		public enum EnumValues
		{
		
			///<summary>XML value &quot;AIR&quot;</summary>
			eAIR,
			
			///<summary>XML value &quot;BLK&quot;</summary>
			eBLK,
			
			///<summary>XML value &quot;BBK&quot;</summary>
			eBBK,
			
			///<summary>XML value &quot;LSE&quot;</summary>
			eLSE2,
			
			///<summary>XML value &quot;ULD&quot;</summary>
			eULD,
			
			///<summary>XML value &quot;LQD&quot;</summary>
			eLQD,
			
			///<summary>XML value &quot;MAI&quot;</summary>
			eMAI,
			
			///<summary>XML value &quot;OBC&quot;</summary>
			eOBC,
			
			///<summary>XML value &quot;UNA&quot;</summary>
			eUNA,
			
			///<summary>XML value &quot;OTH&quot;</summary>
			eOTH,
			
			///<summary>XML value &quot;CHA&quot;</summary>
			eCHA,
			
			///<summary>XML value &quot;FTL&quot;</summary>
			eFTL,
			
			///<summary>XML value &quot;LTL&quot;</summary>
			eLTL,
			
			///<summary>XML value &quot;FER&quot;</summary>
			eFER,
			
			///<summary>XML value &quot;CON&quot;</summary>
			eCON,
			
			///<summary>XML value &quot;COM&quot;</summary>
			eCOM,
			
			///<summary>XML value &quot;FCL&quot;</summary>
			eFCL,
			
			///<summary>XML value &quot;LCL&quot;</summary>
			eLCL,
			
			///<summary>XML value &quot;CLR&quot;</summary>
			eCLR,
			
			///<summary>XML value &quot;FCR&quot;</summary>
			eFCR,
			
			///<summary>Represents a non-existing or invalid value of this type</summary>
			Invalid=-1
		}
		
		#endregion	
		
		#region Meta Information
	
		/// <summary>
		/// Apart from the e prefix, eLSE2 is the only name in this enum that does not match its XML
		/// value, LSE. Counting from 0, eAIR is 0, eLSE2 is 3 and eFCR is 19, with Invalid at -1.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			// Same lookup pattern as the other enumeration types, keyed by
			// _altova_ti_altova_ChargeType.
			get { return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_ChargeType]); }
		}
		
		#endregion
		
		#region Construction

		public ChargeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}	
		
		#endregion // Construction


	}
	#endregion
	#region CompanyKind

	///<summary>Represents the XML schema enumeration type &quot;CompanyKind&quot;.</summary>
	public class CompanyKind : Altova.Xml.TypeBase
	{
		#region Enums
	
		///<summary>Enumeration values for C# type CompanyKind</summary>
		public enum EnumValues
		{
		
			///<summary>XML value &quot;PRODUCER&quot;</summary>
			ePRODUCER,
			
			///<summary>XML value &quot;SERVICES&quot;</summary>
			eSERVICES,
			
			///<summary>XML value &quot;TRADER&quot;</summary>
			eTRADER,
			
			///<summary>XML value &quot;TRADER/PRODUCER&quot;</summary>
			eTRADER_PRODUCER,
			
			///<summary>Represents a non-existing or invalid value of this type</summary>
			Invalid=-1
		}
		
		#endregion	
		
		#region Meta Information
	
		/// <summary>
		/// TRADER/PRODUCER becomes eTRADER_PRODUCER because a slash cannot appear in a C#
		/// identifier. ePRODUCER is 0 and eTRADER_PRODUCER is 3.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_CompanyKind]); }
		}
		
		#endregion
		
		#region Construction

		/// <summary>
		/// Only stores the node through the base constructor; the empty instantiateMembers adds
		/// nothing.
		/// </summary>
		public CompanyKind(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}	
		
		#endregion // Construction


	}
	#endregion
	#region Consumption

	///<summary>Represents the XML schema complex type &quot;Consumption&quot;.</summary>
	public class Consumption : Altova.Xml.TypeBase
	{
		#region Attributes
		/// <summary>
		/// Public, non-readonly fields filled once by instantiateMembers. Each holds an accessor,
		/// not the attribute value, so reading CompanyNumber.Value queries the node every time.
		/// </summary>
		public Consumption.MemberAttribute_CompanyNumber CompanyNumber;
		public Consumption.MemberAttribute_CompanyModelNumber CompanyModelNumber;
		public Consumption.MemberAttribute_CompanyPartNumber CompanyPartNumber;
		public Consumption.MemberAttribute_Incorporated Incorporated;
		public Consumption.MemberAttribute_Scrap Scrap;
		public Consumption.MemberAttribute_Variance Variance;
		public Consumption.MemberAttribute_Wastage Wastage;
		public Consumption.MemberAttribute_SalesOrderNumber SalesOrderNumber;
		public Consumption.MemberAttribute_WorkOrderNumber WorkOrderNumber;
		public Consumption.MemberAttribute_QtyModel QtyModel;
		public Consumption.MemberAttribute_Date Date;
		#endregion

		#region Elements
		/// <summary>
		/// Accessors for child elements. The two unit-of-measure members both wrap MeasureUnit and
		/// differ only in the MemberInfo they were given.
		/// </summary>
		public Consumption.MemberElement_ModelUnitOfMeasure ModelUnitOfMeasure;
		public Consumption.MemberElement_PartUnitOfMeasure PartUnitOfMeasure;
		public Consumption.MemberElement_PartsEquivalent PartsEquivalent;
		#endregion

		#region Meta Information
	
		/// <summary>
		/// Returns a ComplexType, unlike the SimpleType of the enumeration classes. It is built
		/// fresh from binder.Types at the Consumption index on each get.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_Consumption]); }
		}
		
		#endregion
		
		#region Construction

		/// <summary>
		/// Every accessor is created in instantiateMembers before the constructor returns. All
		/// fourteen public member fields (eleven attributes and three elements) are therefore
		/// non-null on any constructed Consumption.
		/// </summary>
		public Consumption(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			// Each line pairs an accessor with the MemberInfo at a constant index in
			// binder.Members. That info is the only input telling the accessor which attribute it
			// serves, so a mismatched index would point it at a different member.
			CompanyNumber = new Consumption.MemberAttribute_CompanyNumber(this, Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_Consumption_altova_CompanyNumber]);
			CompanyModelNumber = new Consumption.MemberAttribute_CompanyModelNumber(this, Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_Consumption_altova_CompanyModelNumber]);
			CompanyPartNumber = new Consumption.MemberAttribute_CompanyPartNumber(this, Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_Consumption_altova_CompanyPartNumber]);
			Incorporated = new Consumption.MemberAttribute_Incorporated(this, Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_Consumption_altova_Incorporated]);
			Scrap = new Consumption.MemberAttribute_Scrap(this, Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_Consumption_altova_Scrap]);
			Variance = new Consumption.MemberAttribute_Variance(this, Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_Consumption_altova_Variance]);
			Wastage = new Consumption.MemberAttribute_Wastage(this, Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_Consumption_altova_Wastage]);
			SalesOrderNumber = new Consumption.MemberAttribute_SalesOrderNumber(this, Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_Consumption_altova_SalesOrderNumber]);
			WorkOrderNumber = new Consumption.MemberAttribute_WorkOrderNumber(this, Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_Consumption_altova_WorkOrderNumber]);
			QtyModel = new Consumption.MemberAttribute_QtyModel(this, Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_Consumption_altova_QtyModel]);
			Date = new Consumption.MemberAttribute_Date(this, Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_Consumption_altova_Date]);
			// The element accessors are built the same way, and only the info differs.
			// Constructing them does not touch the XML tree; work starts when a member is used.
			ModelUnitOfMeasure = new Consumption.MemberElement_ModelUnitOfMeasure(this, Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_Consumption_altova_ModelUnitOfMeasure]) ;
			PartUnitOfMeasure = new Consumption.MemberElement_PartUnitOfMeasure(this, Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_Consumption_altova_PartUnitOfMeasure]) ;
			PartsEquivalent = new Consumption.MemberElement_PartsEquivalent(this, Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_Consumption_altova_PartsEquivalent]) ;
		}	
		
		#endregion // Construction

		///<summary>Sets this node's xsi:type attribute to the type defined in this schema.</summary>
		public void SetXsiType()
		{
			// Writes xsi:type in the XMLSchema-instance namespace, with the local name Consumption
			// and an empty namespace URI for the type name.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Consumption", ""));
		}

		#region Typed enumerator for the value-set defined by sibling node(s)
		/// <summary>
		/// Adapts an enumerator of XmlNode objects. Current casts each item to XmlNode, so an item
		/// of another type throws InvalidCastException. A new Consumption is built on every read,
		/// so two reads of Current give different objects over the same node.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new XmlV2Class.Consumptions_Work_Order.Consumption((System.Xml.XmlNode)InnerCurrent); } }
		}
		#endregion
		#region Attribute accessor: CompanyNumber

		/// <summary>
		/// Accessor for the CompanyNumber attribute. It keeps only owner and info, so it sees edits
		/// made to owner's node by any other path.
		/// </summary>
		public class MemberAttribute_CompanyNumber
		{
			TypeBase owner = null;
			Altova.TypeInfo.MemberInfo info = null;
			
			public MemberAttribute_CompanyNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				// Reads use FindAttribute on owner.Node, then CastToString with the same info.
				// What comes back for a missing attribute is decided by CastToString, so call
				// Exists first when absence matters.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				// Writes go through SetValue on owner.Node with this accessor's info.
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			public bool Exists()
			{
				// Checks presence through owner.GetAttribute rather than FindAttribute, and
				// returns true only when that call gives a non-null result.
				return owner.GetAttribute(info) != null;
			}
			
			public void Remove()
			{
				// Delegates to owner.RemoveAttribute with the same info that Value and Exists use.
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				// Each get returns a new Meta.Attribute wrapper around the same info.
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		#endregion

		#region Attribute accessor: CompanyModelNumber

		/// <summary>
		/// Same shape as MemberAttribute_CompanyNumber. Only the MemberInfo handed in by
		/// instantiateMembers differs, so a change to one accessor's logic has to be repeated in
		/// each sibling class.
		/// </summary>
		public class MemberAttribute_CompanyModelNumber
		{
			TypeBase owner = null;
			Altova.TypeInfo.MemberInfo info = null;
			
			public MemberAttribute_CompanyModelNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		#endregion

		#region Attribute accessor: CompanyPartNumber

		public class MemberAttribute_CompanyPartNumber
		{
			TypeBase owner = null;
			Altova.TypeInfo.MemberInfo info = null;
			
			public MemberAttribute_CompanyPartNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				// String read and write follow the same FindAttribute, CastToString and SetValue
				// path as CompanyNumber.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		#endregion

		#region Attribute accessor: Incorporated

		public class MemberAttribute_Incorporated
		{
			TypeBase owner = null;
			Altova.TypeInfo.MemberInfo info = null;
			
			public MemberAttribute_Incorporated(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// Typed as decimal, a non-nullable value type, so a missing attribute cannot show up
			/// as null here. CastToDecimal decides what a missing or non-numeric attribute yields,
			/// and Exists is the way to tell absence apart.
			/// </summary>
			public decimal Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				// To drop the attribute call Remove; this setter only ever goes through SetValue.
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		#endregion

		#region Attribute accessor: Scrap

		public class MemberAttribute_Scrap
		{
			TypeBase owner = null;
			Altova.TypeInfo.MemberInfo info = null;
			
			public MemberAttribute_Scrap(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public decimal Value
			{
				// Decimal read, as with Incorporated, so check Exists before trusting a value read
				// from a node that may lack the attribute.
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		#endregion

		#region Attribute accessor: Variance

		public class MemberAttribute_Variance
		{
			TypeBase owner = null;
			Altova.TypeInfo.MemberInfo info = null;
			
			public MemberAttribute_Variance(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public decimal Value
			{
				// Negative values fit in a C# decimal, and this accessor does not check any range
				// the schema may set.
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		#endregion

		#region Attribute accessor: Wastage

		public class MemberAttribute_Wastage
		{
			TypeBase owner = null;
			Altova.TypeInfo.MemberInfo info = null;
			
			public MemberAttribute_Wastage(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public decimal Value
			{
				// Same decimal conversion path as Scrap and Variance, using Wastage's own
				// MemberInfo.
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		#endregion

		#region Attribute accessor: SalesOrderNumber

		public class MemberAttribute_SalesOrderNumber
		{
			TypeBase owner = null;
			Altova.TypeInfo.MemberInfo info = null;
			
			public MemberAttribute_SalesOrderNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				// String accessor built like CompanyNumber; the text is passed through
				// CastToString with no other processing here.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		#endregion

		#region Attribute accessor: WorkOrderNumber

		public class MemberAttribute_WorkOrderNumber
		{
			TypeBase owner = null;
			Altova.TypeInfo.MemberInfo info = null;
			
			public MemberAttribute_WorkOrderNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				// Reads and writes the WorkOrderNumber attribute as a string, through the same
				// helpers as the other string accessors.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		#endregion

		#region Attribute accessor: QtyModel

		public class MemberAttribute_QtyModel
		{
			TypeBase owner = null;
			Altova.TypeInfo.MemberInfo info = null;
			
			public MemberAttribute_QtyModel(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public decimal Value
			{
				// QtyModel is read as decimal, so the same missing-attribute caution as
				// Incorporated applies.
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		#endregion

		#region Attribute accessor: Date

		public class MemberAttribute_Date
		{
			TypeBase owner = null;
			Altova.TypeInfo.MemberInfo info = null;
			
			public MemberAttribute_Date(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// Written in full as Altova.Types.DateTime because both System and Altova.Types are
			/// imported, and an unqualified DateTime would be ambiguous. It is not interchangeable
			/// with System.DateTime.
			/// </summary>
			public Altova.Types.DateTime Value
			{
				// Conversion from attribute text is done by CastToDateTime; the parsing rules and
				// the result for a missing attribute belong to that method.
				get { return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		#endregion

		#region Element accessor: ModelUnitOfMeasure

		/// <summary>
		/// Collection-style accessor over the ModelUnitOfMeasure children. It implements only the
		/// non-generic IEnumerable, so foreach yields object, and a loop written as foreach
		/// (MeasureUnit m in ...) casts each item.
		/// </summary>
		public class MemberElement_ModelUnitOfMeasure : System.Collections.IEnumerable
		{
			TypeBase owner = null;
			Altova.TypeInfo.MemberInfo info = null;
			
			public MemberElement_ModelUnitOfMeasure(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public XmlV2Class.Consumptions_Work_Order.MeasureUnit this[int i]
			{
				// The indexer just calls At; bounds handling is whatever owner.GetElementAt does
				// with the index.
				get { return At(i); }
			}
			
			public XmlV2Class.Consumptions_Work_Order.MeasureUnit At(int index)
			{
				// Wraps the node from GetElementAt in a new MeasureUnit on every call, so indexing
				// twice gives two wrappers over one node.
				return new XmlV2Class.Consumptions_Work_Order.MeasureUnit(owner.GetElementAt(info, index));
			}
			
			public XmlV2Class.Consumptions_Work_Order.MeasureUnit First
			{
				// First and Last wrap whatever GetElementFirst and GetElementLast return, with no
				// check of Count here.
				get { return new XmlV2Class.Consumptions_Work_Order.MeasureUnit(owner.GetElementFirst(info)); }
			}
			
			public XmlV2Class.Consumptions_Work_Order.MeasureUnit Last
			{
				get { return new XmlV2Class.Consumptions_Work_Order.MeasureUnit(owner.GetElementLast(info)); }
			}
			
			public XmlV2Class.Consumptions_Work_Order.MeasureUnit Append()
			{
				// Creation happens in owner.CreateElement with this member's info. The returned
				// MeasureUnit wraps the node it gives back, and that wrapper is where the new
				// child's content is set.
				return new XmlV2Class.Consumptions_Work_Order.MeasureUnit(owner.CreateElement(info));
			}
			
			public bool Exists
			{
				// Derived from Count, so every read of Exists counts the children again: false for
				// 0 children, true for 1 or more.
				get	{ return Count > 0; }
			}
			
			public int Count
			{
				// Not cached; each read calls owner.CountElement again.
				get { return owner.CountElement(info); }
			}
			
			public void Remove()
			{
				// Which children this removes is decided by owner.RemoveElement with this info;
				// RemoveAt targets a single index instead.
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				// Gets the matching children from GetElements on owner.Node and hands their
				// enumerator to MeasureUnit.Enumerator, which wraps each node as it is read.
				return new XmlV2Class.Consumptions_Work_Order.MeasureUnit.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		#endregion

		#region Element accessor: PartUnitOfMeasure

		/// <summary>
		/// Identical to MemberElement_ModelUnitOfMeasure, including the MeasureUnit wrapper type;
		/// the MemberInfo given in instantiateMembers is the only difference.
		/// </summary>
		public class MemberElement_PartUnitOfMeasure : System.Collections.IEnumerable
		{
			TypeBase owner = null;
			Altova.TypeInfo.MemberInfo info = null;
			
			public MemberElement_PartUnitOfMeasure(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public XmlV2Class.Consumptions_Work_Order.MeasureUnit this[int i]
			{
				get { return At(i); }
			}
			
			public XmlV2Class.Consumptions_Work_Order.MeasureUnit At(int index)
			{
				// A new MeasureUnit per call over the node chosen by GetElementAt for this member.
				return new XmlV2Class.Consumptions_Work_Order.MeasureUnit(owner.GetElementAt(info, index));
			}
			
			public XmlV2Class.Consumptions_Work_Order.MeasureUnit First
			{
				get { return new XmlV2Class.Consumptions_Work_Order.MeasureUnit(owner.GetElementFirst(info)); }
			}
			
			public XmlV2Class.Consumptions_Work_Order.MeasureUnit Last
			{
				get { return new XmlV2Class.Consumptions_Work_Order.MeasureUnit(owner.GetElementLast(info)); }
			}
			
			public XmlV2Class.Consumptions_Work_Order.MeasureUnit Append()
			{
				// Appends through CreateElement with PartUnitOfMeasure's info, so the new child is
				// of this member and not ModelUnitOfMeasure.
				return new XmlV2Class.Consumptions_Work_Order.MeasureUnit(owner.CreateElement(info));
			}
			
			public bool Exists
			{
				get	{ return Count > 0; }
			}
			
			public int Count
			{
				// Each read asks owner.CountElement, as in the sibling accessor.
				get { return owner.CountElement(info); }
			}
			
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				// Enumeration wraps each child as a MeasureUnit, the same as ModelUnitOfMeasure.
				return new XmlV2Class.Consumptions_Work_Order.MeasureUnit.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		#endregion

		#region Element accessor: PartsEquivalent

		/// <summary>
		/// Same member set as the unit-of-measure accessors, but it yields PartsEquivalentType
		/// wrappers.
		/// </summary>
		public class MemberElement_PartsEquivalent : System.Collections.IEnumerable
		{
			TypeBase owner = null;
			Altova.TypeInfo.MemberInfo info = null;
			
			public MemberElement_PartsEquivalent(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public XmlV2Class.Consumptions_Work_Order.PartsEquivalentType this[int i]
			{
				get { return At(i); }
			}
			
			public XmlV2Class.Consumptions_Work_Order.PartsEquivalentType At(int index)
			{
				// Builds a new PartsEquivalentType around the node at the given index on every
				// call.
				return new XmlV2Class.Consumptions_Work_Order.PartsEquivalentType(owner.GetElementAt(info, index));
			}
			
			public XmlV2Class.Consumptions_Work_Order.PartsEquivalentType First
			{
				get { return new XmlV2Class.Consumptions_Work_Order.PartsEquivalentType(owner.GetElementFirst(info)); }
			}
			
			public XmlV2Class.Consumptions_Work_Order.PartsEquivalentType Last
			{
				get { return new XmlV2Class.Consumptions_Work_Order.PartsEquivalentType(owner.GetElementLast(info)); }
			}
			
			public XmlV2Class.Consumptions_Work_Order.PartsEquivalentType Append()
			{
				// Appended children are wrapped as PartsEquivalentType, so the caller fills them
				// through that class.
				return new XmlV2Class.Consumptions_Work_Order.PartsEquivalentType(owner.CreateElement(info));
			}
			
			public bool Exists
			{
				// True when CountElement reports at least one PartsEquivalent child.
				get	{ return Count > 0; }
			}
			
			public int Count
			{
				get { return owner.CountElement(info); }
			}
			
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				// Hands the element enumerator to PartsEquivalentType.Enumerator, which does the
				// per-node wrapping.
				return new XmlV2Class.Consumptions_Work_Order.PartsEquivalentType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		#endregion
	}
	#endregion
	#region CostMethod

	///<summary>Represents the XML schema enumeration type &quot;CostMethod&quot;.</summary>
	public class CostMethod : Altova.Xml.TypeBase
	{
		#region Enums
	
		///<summary>Enumeration values for C# type CostMethod</summary>
		public enum EnumValues
		{
		
			///<summary>XML value &quot;NC&quot;</summary>
			eNC,
			
			///<summary>XML value &quot;NO&quot;</summary>
			eNO,
			
			///<summary>Represents a non-existing or invalid value of this type</summary>
			Invalid=-1
		}
		
		#endregion	
		
		#region Meta Information
	
		/// <summary>
		/// eNC is 0 and eNO is 1 by declaration order, and Invalid stays at -1.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_CostMethod]); }
		}
		
		#endregion
		
		#region Construction

		/// <summary>
		/// Stores the node through TypeBase; this enumeration type has no members to build.
		/// </summary>
		public CostMethod(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}	
		
		#endregion // Construction


	}
	#endregion
	#region CostType

	///<summary>Represents the XML schema enumeration type &quot;CostType&quot;.</summary>
	public class CostType : Altova.Xml.TypeBase
	{
		#region Enums
	
		///<summary>Enumeration values for C# type CostType</summary>
		public enum EnumValues
		{
		
			///<summary>XML value &quot;PER&quot;</summary>
			ePER,
			
			///<summary>XML value &quot;FLAT&quot;</summary>
			eFLAT,
			
			///<summary>Represents a non-existing or invalid value of this type</summary>
			Invalid=-1
		}
		
		#endregion	
		
		#region Meta Information
	
		/// <summary>
		/// ePER is 0 and eFLAT is 1, and Invalid is -1.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_CostType]); }
		}
		
		#endregion
		
		#region Construction

		public CostType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}	
		
		#endregion // Construction


	}
	#endregion
	#region CriteriaPreferential

	///<summary>Represents the XML schema enumeration type &quot;CriteriaPreferential&quot;.</summary>
	public class CriteriaPreferential : Altova.Xml.TypeBase
	{
		#region Enums
	
		///<summary>Enumeration values for C# type CriteriaPreferential</summary>
		public enum EnumValues
		{
		
			///<summary>XML value &quot;A&quot;</summary>
			eA,
			
			///<summary>XML value &quot;B&quot;</summary>
			eB,
			
			///<summary>XML value &quot;C&quot;</summary>
			eC,
			
			///<summary>XML value &quot;D&quot;</summary>
			eD,
			
			///<summary>XML value &quot;E&quot;</summary>
			eE,
			
			///<summary>XML value &quot;F&quot;</summary>
			eF,
			
			///<summary>XML value &quot;G&quot;</summary>
			eG,
			
			///<summary>Represents a non-existing or invalid value of this type</summary>
			Invalid=-1
		}
		
		#endregion	
		
		#region Meta Information
	
		/// <summary>
		/// eA through eG take the values 0 to 6 in order, with Invalid at -1.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_CriteriaPreferential]); }
		}
		
		#endregion
		
		#region Construction

		public CriteriaPreferential(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}	
		
		#endregion // Construction


	}
	#endregion
	#region Description

	///<summary>Represents the XML schema complex type &quot;Description&quot;.</summary>
	public class Description : Altova.Xml.TypeBase
	{
		#region Attributes
		/// <summary>
		/// Two string attribute accessors and no element accessors, both assigned in
		/// instantiateMembers.
		/// </summary>
		public Description.MemberAttribute_DisplayDescription DisplayDescription;
		public Description.MemberAttribute_Culture Culture;
		#endregion

		#region Meta Information
	
		/// <summary>
		/// Built fresh on each get from the Description entry in binder.Types.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_Description]); }
		}
		
		#endregion
		
		#region Construction

		/// <summary>
		/// Runs the base constructor, then creates the DisplayDescription and Culture accessors, so
		/// neither field is null afterwards.
		/// </summary>
		public Description(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			// As in Consumption, the constant index into binder.Members is the only thing binding
			// each accessor to its attribute.
			DisplayDescription = new Description.MemberAttribute_DisplayDescription(this, Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_Description_altova_DisplayDescription]);
			Culture = new Description.MemberAttribute_Culture(this, Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_Description_altova_Culture]);
		}	
		
		#endregion // Construction

		///<summary>Sets this node's xsi:type attribute to the type defined in this schema.</summary>
		public void SetXsiType()
		{
			// Sets xsi:type to the unqualified name Description in the XMLSchema-instance
			// namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Description", ""));
		}

		#region Typed enumerator for the value-set defined by sibling node(s)
		/// <summary>
		/// Wraps each XmlNode from the inner enumerator in a new Description; a non-XmlNode item
		/// throws InvalidCastException in the cast.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new XmlV2Class.Consumptions_Work_Order.Description((System.Xml.XmlNode)InnerCurrent); } }
		}
		#endregion
		#region Attribute accessor: DisplayDescription

		/// <summary>
		/// Accessor for DisplayDescription, holding only owner and info, so every call reads the
		/// current state of owner's node.
		/// </summary>
		public class MemberAttribute_DisplayDescription
		{
			TypeBase owner = null;
			Altova.TypeInfo.MemberInfo info = null;
			
			public MemberAttribute_DisplayDescription(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				// Text comes from FindAttribute followed by CastToString; the value for an absent
				// attribute is whatever CastToString returns.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			public bool Exists()
			{
				// Presence is tested with owner.GetAttribute, separately from the lookup Value
				// uses.
				return owner.GetAttribute(info) != null;
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		#endregion

		#region Attribute accessor: Culture

		/// <summary>
		/// Same pattern as DisplayDescription for the Culture attribute.
		/// </summary>
		public class MemberAttribute_Culture
		{
			TypeBase owner = null;
			Altova.TypeInfo.MemberInfo info = null;
			
			public MemberAttribute_Culture(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				// Culture is read and written as a plain string; this accessor does not check its
				// format.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				// Each get returns a new Meta.Attribute around Culture's info.
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		#endregion
	}
	#endregion
}
}
