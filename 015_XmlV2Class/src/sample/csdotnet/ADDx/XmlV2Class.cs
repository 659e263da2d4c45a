/*
 * Wraps XmlNode objects in typed classes for the simple and complex schema types of
 * PartUnitMeasureConversion. Each simple-type class exposes an EnumValues enum and a StaticInfo
 * property, but no members. Release_ItemReference is the one class with members: its constructor
 * calls instantiateMembers, which creates one accessor per attribute and per repeatable child
 * element. Each accessor holds the owning wrapper and a MemberInfo looked up by index in the
 * shared PartUnitMeasureConversion_TypeInfo.binder. No accessor caches a value: every read, write,
 * count or removal goes to owner.Node at the moment of the call, so each accessor always reflects
 * the current tree.
 */
using System;
using System.Collections;
using System.Xml;

using Altova.Xml;
using Altova.Types;

namespace XmlV2Class
{
#region Enumeration classes

namespace PartUnitMeasureConversion
{
	/// <summary>
	/// Binding class for simpleType ReceptionCondition
	/// </summary>

	public class ReceptionCondition : TypeBase {
    /// <summary>
    /// Value enum for simpleType "ReceptionCondition"
    /// </summary>

    public enum EnumValues {
      /// <summary>
      /// Values are numbered by declaration order, so eGOOD is 0 and eBAD is 1; Invalid is pinned
      /// at -1 so it can never collide with a real code, and inserting a member mid-list would
      /// renumber those after it.
      /// </summary>
      eGOOD, // "GOOD"
      eBAD, // "BAD"
      Invalid = -1
    }

    // Static information methods
    public static Altova.Xml.Meta.SimpleType StaticInfo {
      get {
        // Builds a new SimpleType wrapper on every get from the binder's Types table, indexed by
        // this type's constant, so two reads return distinct objects that are not reference-equal.
        return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types
          [PartUnitMeasureConversion_TypeInfo._altova_ti_altova_ReceptionCondition]);
      }
    }

		// Constructor

		public ReceptionCondition(XmlNode init) : base(init)
		{
			// A simple type has no attribute or element accessors, so the instantiateMembers call
			// here has no effect.
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // C# class ReceptionCondition


	/// <summary>
	/// Binding class for simpleType RegimenType
	/// </summary>

	public class RegimenType : TypeBase {
    /// <summary>
    /// Value enum for simpleType "RegimenType"
    /// </summary>

    public enum EnumValues {
      /// <summary>
      /// Ten codes numbered by position: eIMD is 0, eEXD is 1, and so on through eRFS at 9, with
      /// Invalid at -1.
      /// </summary>
      eIMD, // "IMD"
      eEXD, // "EXD"
      eITR, // "ITR"
      eITE, // "ITE"
      eETR, // "ETR"
      eETE, // "ETE"
      eDFI, // "DFI"
      eRFE, // "RFE"
      eTRA, // "TRA"
      eRFS, // "RFS"
      Invalid = -1
    }

    // Static information methods
    public static Altova.Xml.Meta.SimpleType StaticInfo {
      get {
        return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types
          [PartUnitMeasureConversion_TypeInfo._altova_ti_altova_RegimenType]);
      }
    }

		// Constructor

		public RegimenType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // C# class RegimenType


	/// <summary>
	/// Binding class for simpleType RelationType
	/// </summary>

	public class RelationType : TypeBase {
    /// <summary>
    /// Value enum for simpleType "RelationType"
    /// </summary>

    public enum EnumValues {
      /// <summary>
      /// eCLIENT is 0 and eSUPPLIER is 1 by declaration order.
      /// </summary>
      eCLIENT, // "CLIENT"
      eSUPPLIER, // "SUPPLIER"
      Invalid = -1
    }

    // Static information methods
    public static Altova.Xml.Meta.SimpleType StaticInfo {
      get {
        return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types
          [PartUnitMeasureConversion_TypeInfo._altova_ti_altova_RelationType]);
      }
    }

		// Constructor

		public RelationType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // C# class RelationType


	/// <summary>
	/// Binding class for simpleType ReleaseOrderType
	/// </summary>

	public class ReleaseOrderType : TypeBase {
    /// <summary>
    /// Value enum for simpleType "ReleaseOrderType"
    /// </summary>

    public enum EnumValues {
      /// <summary>
      /// ePURCHASE is 0, eSALES is 1 and eRESHIPMENT is 2.
      /// </summary>
      ePURCHASE, // "PURCHASE"
      eSALES, // "SALES"
      eRESHIPMENT, // "RESHIPMENT"
      Invalid = -1
    }

    // Static information methods
    public static Altova.Xml.Meta.SimpleType StaticInfo {
      get {
        return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types
          [PartUnitMeasureConversion_TypeInfo._altova_ti_altova_ReleaseOrderType]);
      }
    }

		// Constructor

		public ReleaseOrderType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // C# class ReleaseOrderType


	/// <summary>
	/// Binding class for element (Release_ItemReference) and subelements
	/// </summary>

	public class Release_ItemReference : TypeBase {
    // Attribute management methods                          
    public class MemberAttribute_CompanyNumber
    {
      /// <summary>
      /// The accessor reads owner.Node anew on each call rather than storing the node, so it
      /// follows whatever node the owner wraps.
      /// </summary>
      private TypeBase owner; // the XML parent of the attribute
      private Altova.TypeInfo.MemberInfo info;

      /// <summary>
      /// Only stores its arguments and checks neither, so a null owner or info fails only on first
      /// use.
      /// </summary>
      public MemberAttribute_CompanyNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info)
      {
        this.owner = owner;
        this.info = info;
      }

      public string Value        
      {                   
        get
        {
          // Locates the attribute that info describes on the owner's node, then converts it to a
          // string using the same info, so the lookup and the conversion agree on the attribute's
          // description.
          return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
        }   
        set                             
        {
          // Writes through the same info that the getter reads, so a set followed by a get
          // addresses the same attribute.
          XmlTreeOperations.SetValue(owner.Node, info, value);
        }                       
      }
      
      /// <summary>
      /// Presence is tested through owner.GetAttribute, not through FindAttribute as in Value, but
      /// both calls are keyed by the same info.
      /// </summary>
      public bool Exists()                                  
      {
         return owner.GetAttribute(info) != null;
      }                                                     
      /// <summary>
      /// Delegates to the owner, so removal changes the shared node and every other wrapper over
      /// that node sees the change.
      /// </summary>
      public void Remove()
      {
        owner.RemoveAttribute(info);
      }

      /// <summary>
      /// A new metadata wrapper over info is returned on each access.
      /// </summary>
      public Altova.Xml.Meta.Attribute Info 
      {
        get 
        {
          return new Altova.Xml.Meta.Attribute(info);
        }
      }
    }                                                       
    /// <summary>
    /// Same pattern as MemberAttribute_CompanyNumber; the only difference is the MemberInfo that
    /// instantiateMembers passes in.
    /// </summary>
    public class MemberAttribute_OrderNumber
    {
      private TypeBase owner; // the XML parent of the attribute
      private Altova.TypeInfo.MemberInfo info;

      public MemberAttribute_OrderNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info)
      {
        this.owner = owner;
        this.info = info;
      }

      public string Value        
      {                   
        get
        {
          return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
        }   
        set                             
        {
          XmlTreeOperations.SetValue(owner.Node, info, value);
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

      public Altova.Xml.Meta.Attribute Info 
      {
        get 
        {
          return new Altova.Xml.Meta.Attribute(info);
        }
      }
    }                                                       
    /// <summary>
    /// Same pattern again; which attribute it touches depends only on the info argument.
    /// </summary>
    public class MemberAttribute_Item
    {
      private TypeBase owner; // the XML parent of the attribute
      private Altova.TypeInfo.MemberInfo info;

      public MemberAttribute_Item(TypeBase owner, Altova.TypeInfo.MemberInfo info)
      {
        this.owner = owner;
        this.info = info;
      }

      public string Value        
      {                   
        get
        {
          return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
        }   
        set                             
        {
          XmlTreeOperations.SetValue(owner.Node, info, value);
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

      public Altova.Xml.Meta.Attribute Info 
      {
        get 
        {
          return new Altova.Xml.Meta.Attribute(info);
        }
      }
    }                                                       
    /// <summary>
    /// Same pattern; bound in instantiateMembers to the ReleaseNumber member index.
    /// </summary>
    public class MemberAttribute_ReleaseNumber
    {
      private TypeBase owner; // the XML parent of the attribute
      private Altova.TypeInfo.MemberInfo info;

      public MemberAttribute_ReleaseNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info)
      {
        this.owner = owner;
        this.info = info;
      }

      public string Value        
      {                   
        get
        {
          return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
        }   
        set                             
        {
          XmlTreeOperations.SetValue(owner.Node, info, value);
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

      public Altova.Xml.Meta.Attribute Info 
      {
        get 
        {
          return new Altova.Xml.Meta.Attribute(info);
        }
      }
    }
    // Member attributes (direct access)
    public MemberAttribute_CompanyNumber CompanyNumber;
    /// <summary>
    /// These public fields are assigned in the constructor via instantiateMembers, so they are
    /// non-null after construction unless a caller overwrites them.
    /// </summary>
    public MemberAttribute_OrderNumber OrderNumber;
    public MemberAttribute_Item Item;
    public MemberAttribute_ReleaseNumber ReleaseNumber;

    // Element Release_Item2 of type Release_Item
    // Accessor object for repeatable element

    public class MemberElement_Release_Item2 : System.Collections.IEnumerable
    {
      private TypeBase owner;
      private Altova.TypeInfo.MemberInfo info;

      public MemberElement_Release_Item2(TypeBase owner, Altova.TypeInfo.MemberInfo info)
      {
        this.owner = owner;
        this.info = info;
      }
      /// <summary>
      /// The indexer forwards to At, so both share the same behaviour for any index.
      /// </summary>
      public Release_Item this[int i] 
      {
        get 
        {
          return At(i);
        }
      }
      /// <summary>
      /// Each call wraps the node that owner.GetElementAt returns in a new Release_Item, so
      /// repeated calls give separate wrapper objects.
      /// </summary>
      public Release_Item At(int index) 
      {
        return new Release_Item(owner.GetElementAt(info, index));
      }

      /// <summary>
      /// First and Last wrap whatever owner.GetElementFirst and owner.GetElementLast return, in a
      /// new wrapper on each read.
      /// </summary>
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
      /// Wraps the node that owner.CreateElement produces for this member and returns the wrapper
      /// for filling in.
      /// </summary>
      public Release_Item Append() 
      {
        return new Release_Item(owner.CreateElement(info));
      }

      /// <summary>
      /// Derived from Count, so it costs a full count: with 0 matching children it is false, and
      /// with 3 it is true.
      /// </summary>
      public bool Exists
      {
        get
        {
          return this.Count > 0;
        }
      }

      /// <summary>
      /// Not stored: each read asks the owner to count the elements for info, so it tracks Append
      /// and Remove immediately.
      /// </summary>
      public int Count 
      {
        get 
        {
          return owner.CountElement(info);
        }
      }

      /// <summary>
      /// Remove takes no index and hands the whole member to owner.RemoveElement, while RemoveAt
      /// targets one position.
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
      /// Collects the elements matching info under owner.Node and hands their raw enumerator to
      /// Release_Item.Enumerator, so foreach yields whatever that enumerator's Current returns.
      /// </summary>
      public IEnumerator GetEnumerator() 
      {
        return new Release_Item.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
      }
      public Altova.Xml.Meta.Element Info 
      {
        get 
        {
          return new Altova.Xml.Meta.Element(info);
        }
      }
    };
    /// <summary>
    /// The accessor for the repeatable Release_Item2 children, set in instantiateMembers.
    /// </summary>
    public MemberElement_Release_Item2 Release_Item2;

    // Element Log2 of type Log
    // Accessor object for repeatable element

    public class MemberElement_Log2 : System.Collections.IEnumerable
    {
      /// <summary>
      /// Same owner-and-info pair as the Release_Item2 accessor, here bound to the Log2 member.
      /// </summary>
      private TypeBase owner;
      private Altova.TypeInfo.MemberInfo info;

      public MemberElement_Log2(TypeBase owner, Altova.TypeInfo.MemberInfo info)
      {
        this.owner = owner;
        this.info = info;
      }
      public Log this[int i] 
      {
        get 
        {
          return At(i);
        }
      }
      /// <summary>
      /// Each call returns a new Log wrapper over the node that owner.GetElementAt yields for
      /// index.
      /// </summary>
      public Log At(int index) 
      {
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
      /// <summary>
      /// Adds a child through owner.CreateElement and returns it wrapped as Log.
      /// </summary>
      public Log Append() 
      {
        return new Log(owner.CreateElement(info));
      }

      public bool Exists
      {
        get
        {
          return this.Count > 0;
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
        owner.RemoveElementAt(info, index);
      }
      /// <summary>
      /// Enumerates the elements matching info and adapts them through Log.Enumerator.
      /// </summary>
      public IEnumerator GetEnumerator() 
      {
        return new Log.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
      }
      public Altova.Xml.Meta.Element Info 
      {
        get 
        {
          return new Altova.Xml.Meta.Element(info);
        }
      }
    };
    /// <summary>
    /// The accessor for the repeatable Log2 children, set in instantiateMembers.
    /// </summary>
    public MemberElement_Log2 Log2;

    // Static information methods
    public static Altova.Xml.Meta.ComplexType StaticInfo {
      // Like the simple types, but returns a ComplexType wrapper, built anew on each get.
      get {
        return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types
          [PartUnitMeasureConversion_TypeInfo._altova_ti_altova_Release_ItemReference]);
      }
    }

		// Constructor

		public Release_ItemReference(XmlNode init) : base(init)
		{
			// base(init) runs first and attaches the node; the accessors then created read
			// this.Node on every call.
			instantiateMembers();
		}

		private void instantiateMembers()
		{
      // Each accessor receives this as owner and a MemberInfo picked from binder.Members by a
      // fixed index constant; passing the wrong constant would bind the accessor to a different
      // attribute or element without any error here.
      CompanyNumber = new MemberAttribute_CompanyNumber(this, PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_Release_ItemReference_altova_CompanyNumber]);
      OrderNumber = new MemberAttribute_OrderNumber(this, PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_Release_ItemReference_altova_OrderNumber]);
      Item = new MemberAttribute_Item(this, PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Item]);
      ReleaseNumber = new MemberAttribute_ReleaseNumber(this, PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_Release_ItemReference_altova_ReleaseNumber]);
      Release_Item2 = new MemberElement_Release_Item2(this, PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Release_Item2]);
      Log2 = new MemberElement_Log2(this, PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Log2]);
		}

		/// <summary>
		/// Sets xsi:type attribute of element to this type.
		/// </summary>

		public void SetXsiType()
		{
      // Writes an xsi:type attribute in the XML Schema instance namespace whose value is the name
      // Release_ItemReference with an empty namespace.
      XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("Release_ItemReference", ""));
		}

    /// <summary>
    /// Adapts a raw node enumerator so that foreach over Release_ItemReference elements yields
    /// typed wrappers.
    /// </summary>
    internal class Enumerator : EnumeratorBase
    {
      public Enumerator(IEnumerator inner) : base(inner)
      {
      }

      public override object Current {
        get {
          // Creates a new wrapper on every read of Current, and the cast throws
          // InvalidCastException if the inner item is not an XmlNode.
          return new Release_ItemReference((XmlNode)InnerCurrent);
        }
      }
    }
	} // C# class Release_ItemReference


	/// <summary>
	/// Binding class for simpleType RouteType
	/// </summary>

	public class RouteType : TypeBase {
    /// <summary>
    /// Value enum for simpleType "RouteType"
    /// </summary>

    public enum EnumValues {
      /// <summary>
      /// Six codes by position: eDTD is 0 through ePDTD at 5, with Invalid at -1.
      /// </summary>
      eDTD, // "DTD"
      eDTPO, // "DTPO"
      eDTPD, // "DTPD"
      ePTP, // "PTP"
      ePOTD, // "POTD"
      ePDTD, // "PDTD"
      Invalid = -1
    }

    // Static information methods
    public static Altova.Xml.Meta.SimpleType StaticInfo {
      get {
        // Looked up by the RouteType index in the shared binder's Types table, in a new wrapper on
        // each get.
        return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types
          [PartUnitMeasureConversion_TypeInfo._altova_ti_altova_RouteType]);
      }
    }

		// Constructor

		public RouteType(XmlNode init) : base(init)
		{
			// As in the other simple types, instantiateMembers is empty, so this call does
			// nothing.
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // C# class RouteType

} // PartUnitMeasureConversion

#endregion Enumeration classes
}  // namespace XmlV2Class
