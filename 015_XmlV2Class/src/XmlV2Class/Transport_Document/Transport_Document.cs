/*
 * Wraps XML nodes as typed objects for several schema types, each bound to one System.Xml.XmlNode
 * through the TypeBase base class. Every class exposes a static StaticInfo that builds a metadata
 * object from the shared binder's type table, selected by its own index constant. The complex
 * types add a string Value property that fetches member info from the binder and passes it, with
 * the node, to XmlTreeOperations for reading and writing. Their nested Enumerator classes wrap
 * each node yielded by an inner enumerator in a new instance of the outer type.
 */
using System;

namespace Altova
{
	namespace Xml
	{
	}
}
namespace Altova
{
	namespace Types
	{
	}
}
namespace XmlV2Class.Transport_Document
{
	
	public class ShipmentDataType : Altova.Xml.TypeBase
	{

#region Static Information Object

    /// <summary>
    /// A new ComplexType object is built on every read, so two reads never return the same
    /// reference even though they describe the same table entry.
    /// </summary>
    public static Altova.Xml.Meta.ComplexType StaticInfo { 
      get {
        return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ShipmentDataType]);
      }
    }
	
#endregion

#region Constructors

		/// <summary>
		/// The node goes to the base class first, then instantiateMembers runs; that method is
		/// empty, so the wrapper holds nothing beyond the node.
		/// </summary>
		public ShipmentDataType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

#endregion

#region Custom Code Section

		// BEGIN_AUTHOR_CODE

		// END_AUTHOR_CODE

#endregion

#region Member Instantiation

	private void instantiateMembers() {
	}

#endregion





#region Getter and Setter of value




    public string Value {
      get {
        // The member info is looked up in the shared binder table on each access rather than
        // cached, using the constant for this type's unnamed member.
        Altova.TypeInfo.MemberInfo MI = XmlV2Class.Transport_Document.Transport_Document_TypeInfo.binder.Members[XmlV2Class.Transport_Document.Transport_Document_TypeInfo._altova_mi_altova_ShipmentDataType_altova_unnamed];
        // The conversion of the node's content to a string is driven by the member info, so the
        // getter itself holds no parsing logic.
        return Altova.Xml.XmlTreeOperations.CastToString(Node, MI);
      }
      set {
        Altova.TypeInfo.MemberInfo MI = XmlV2Class.Transport_Document.Transport_Document_TypeInfo.binder.Members[XmlV2Class.Transport_Document.Transport_Document_TypeInfo._altova_mi_altova_ShipmentDataType_altova_unnamed];
        // The setter uses the same member info entry as the getter, so a value that is written and
        // then read goes through the same mapping.
        Altova.Xml.XmlTreeOperations.SetValue(Node, MI, value);
      }
    }


#endregion


#region NodeCollection for local elements




#endregion
    /// <summary>
    /// Every read of Current casts the inner item to XmlNode and wraps it in a fresh
    /// ShipmentDataType, so an item of any other type makes the cast throw InvalidCastException.
    /// </summary>
    internal class Enumerator : EnumeratorBase
    {
      public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
      public override object Current
      {
        get
        {
          return new ShipmentDataType((System.Xml.XmlNode)(InnerCurrent));
        }
      }
    }
	}

	public class ShipmentDataType2 : Altova.Xml.TypeBase
	{

#region Static Information Object

    /// <summary>
    /// As a simple type it builds SimpleType metadata and has only the node binding, with no Value
    /// property or Enumerator.
    /// </summary>
    public static Altova.Xml.Meta.SimpleType StaticInfo { 
      get {
        return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ShipmentDataType2]);
      }
    }
	
#endregion

#region Constructors

		public ShipmentDataType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

#endregion

#region Custom Code Section

		// BEGIN_AUTHOR_CODE

		// END_AUTHOR_CODE

#endregion

#region Member Instantiation

	private void instantiateMembers() {
	}

#endregion
	}

	public class BLMasterType : Altova.Xml.TypeBase
	{

#region Static Information Object

    public static Altova.Xml.Meta.ComplexType StaticInfo { 
      get {
        return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_BLMasterType]);
      }
    }
	
#endregion

#region Constructors

		public BLMasterType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

#endregion

#region Custom Code Section

		// BEGIN_AUTHOR_CODE

		// END_AUTHOR_CODE

#endregion

#region Member Instantiation

	private void instantiateMembers() {
	}

#endregion





#region Getter and Setter of value




    /// <summary>
    /// Mirrors ShipmentDataType.Value, but uses BLMasterType's own member index, which must match
    /// this type's entry in the binder.
    /// </summary>
    public string Value {
      get {
        Altova.TypeInfo.MemberInfo MI = XmlV2Class.Transport_Document.Transport_Document_TypeInfo.binder.Members[XmlV2Class.Transport_Document.Transport_Document_TypeInfo._altova_mi_altova_BLMasterType_altova_unnamed];
        return Altova.Xml.XmlTreeOperations.CastToString(Node, MI);
      }
      set {
        Altova.TypeInfo.MemberInfo MI = XmlV2Class.Transport_Document.Transport_Document_TypeInfo.binder.Members[XmlV2Class.Transport_Document.Transport_Document_TypeInfo._altova_mi_altova_BLMasterType_altova_unnamed];
        Altova.Xml.XmlTreeOperations.SetValue(Node, MI, value);
      }
    }


#endregion


#region NodeCollection for local elements




#endregion
    internal class Enumerator : EnumeratorBase
    {
      public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
      public override object Current
      {
        get
        {
          // Yields a new BLMasterType per item, under the same XmlNode cast requirement as the
          // ShipmentDataType enumerator.
          return new BLMasterType((System.Xml.XmlNode)(InnerCurrent));
        }
      }
    }
	}

	public class BLMasterType2 : Altova.Xml.TypeBase
	{

#region Static Information Object

    public static Altova.Xml.Meta.SimpleType StaticInfo { 
      get {
        return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_BLMasterType2]);
      }
    }
	
#endregion

#region Constructors

		public BLMasterType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

#endregion

#region Custom Code Section

		// BEGIN_AUTHOR_CODE

		// END_AUTHOR_CODE

#endregion

#region Member Instantiation

	private void instantiateMembers() {
	}

#endregion
	}

	public class EquipmentNumberType : Altova.Xml.TypeBase
	{

#region Static Information Object

    public static Altova.Xml.Meta.SimpleType StaticInfo { 
      get {
        // Same shape as ShipmentDataType2, with only the type index differing.
        return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_EquipmentNumberType]);
      }
    }
	
#endregion

#region Constructors

		public EquipmentNumberType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

#endregion

#region Custom Code Section

		// BEGIN_AUTHOR_CODE

		// END_AUTHOR_CODE

#endregion

#region Member Instantiation

	private void instantiateMembers() {
	}

#endregion
	}
}
