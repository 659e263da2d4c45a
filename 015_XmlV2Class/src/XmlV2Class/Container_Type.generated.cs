/*
 * Wraps System.Xml nodes in typed classes, one class per schema type. Each wrapper's only state is
 * the node it was built from; all metadata comes from the shared static tables in
 * Container_Type_TypeInfo.binder, looked up by constant indexes. Most types come in pairs. The
 * complex-content class has a Value property that reads and writes the node through
 * XmlTreeOperations, and its partner ending in "2" only exposes SimpleType metadata. Nested
 * Enumerator classes turn an IEnumerator of XmlNode items into wrappers. TypeEntityType also maps
 * its text to a seven-member enum through the data type's facet list, and it can set an xsi:type
 * attribute.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.TypeInfo;
using Altova.Xml;
using Altova.Xml.Meta;
using Altova.Types;

namespace XmlV2Class
{
namespace Container_Type
{
/// Complete content of &lt;CorporateNumberType&gt;
public class CorporateNumberType : Altova.Xml.TypeBase
{

  /// Returns the ComplexType object that describes the type
  public static Altova.Xml.Meta.ComplexType StaticInfo
  {
    // A new ComplexType is built around the binder.Types entry on every call and nothing is
    // cached. Two reads therefore never return the same reference, even though both describe the
    // same type.
    get { return new Altova.Xml.Meta.ComplexType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_CorporateNumberType]); }
  }

  /// <summary>
  /// The node passed in is handed to the base class, which exposes it as Node for Value to read and
  /// write. This class declares no fields of its own, so that node is its only state.
  /// </summary>
  public CorporateNumberType(System.Xml.XmlNode init)
    : base(init)
  {
    // instantiateMembers has an empty body for this type, so nothing runs after the base
    // constructor.
    instantiateMembers();
  }


  private void instantiateMembers()
  {
  }

  /// <summary>
  /// Value works on the member indexed by the _unnamed constant, which is the content of the node
  /// itself rather than a child member.
  /// </summary>
  public string Value
  {
    get
    {
      // The MemberInfo is fetched from binder.Members by a constant index on every access and is
      // not cached. The binder tables must already be populated before Value is first read.
      MemberInfo memberInfo = Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
      // The string comes back from CastToString for this node and member. This class does no
      // trimming, parsing or null handling of its own.
      return XmlTreeOperations.CastToString(Node, memberInfo);
    }
    set
    {
      // The setter must use the same index constant as the getter, or a written value would not be
      // the one later read back.
      MemberInfo memberInfo = Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
      // The string goes to SetValue unchanged. Nothing in this class checks length, pattern or
      // null, so any checks happen inside XmlTreeOperations.
      XmlTreeOperations.SetValue(Node, memberInfo, value);
    }
  }

  /// <summary>
  /// Adapts an untyped IEnumerator through EnumeratorBase, so code that walks a node list gets
  /// CorporateNumberType objects instead of raw nodes.
  /// </summary>
  internal class Enumerator : EnumeratorBase
  {
    public Enumerator(System.Collections.IEnumerator inner) : base(inner)
    {
    }

    public override object Current
    {
      // Each read of Current wraps InnerCurrent in a new CorporateNumberType, so two reads return
      // different objects over the same node. An element that is not an XmlNode throws
      // InvalidCastException at this cast.
      get { return new CorporateNumberType((System.Xml.XmlNode)InnerCurrent); }
    }
  }
}

/// Value of &lt;CorporateNumberType&gt; (simple type)
public class CorporateNumberType2 : Altova.Xml.TypeBase
{

  /// Returns the SimpleType object that describes the type
  public static Altova.Xml.Meta.SimpleType StaticInfo
  {
    // Builds a SimpleType, not a ComplexType, from the entry for CorporateNumberType2. A new
    // object is built on every call.
    get { return new Altova.Xml.Meta.SimpleType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_CorporateNumberType2]); }
  }

  /// <summary>
  /// Wraps a node the same way as CorporateNumberType, but this class has no Value property and no
  /// Enumerator. It offers no accessor for the node's content.
  /// </summary>
  public CorporateNumberType2(System.Xml.XmlNode init)
    : base(init)
  {
    instantiateMembers();
  }


  private void instantiateMembers()
  {
  }
}

/// Complete content of &lt;CompanyNameType&gt;
public class CompanyNameType : Altova.Xml.TypeBase
{

  /// Returns the ComplexType object that describes the type
  public static Altova.Xml.Meta.ComplexType StaticInfo
  {
    // Builds a new ComplexType per call from the CompanyNameType entry, as in the other StaticInfo
    // getters.
    get { return new Altova.Xml.Meta.ComplexType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_CompanyNameType]); }
  }

  public CompanyNameType(System.Xml.XmlNode init)
    : base(init)
  {
    instantiateMembers();
  }


  private void instantiateMembers()
  {
  }

  public string Value
  {
    get
    {
      // This member lookup differs from the one in CorporateNumberType.Value only in its index
      // constant. Copying the pattern to a new type needs both the get and the set constant
      // changed together.
      MemberInfo memberInfo = Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed];
      return XmlTreeOperations.CastToString(Node, memberInfo);
    }
    set
    {
      MemberInfo memberInfo = Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed];
      // Writes the given string through SetValue with no check in this class.
      XmlTreeOperations.SetValue(Node, memberInfo, value);
    }
  }

  internal class Enumerator : EnumeratorBase
  {
    public Enumerator(System.Collections.IEnumerator inner) : base(inner)
    {
    }

    public override object Current
    {
      // Returns a new CompanyNameType for every read of Current, over the node the inner
      // enumerator is on.
      get { return new CompanyNameType((System.Xml.XmlNode)InnerCurrent); }
    }
  }
}

/// Value of &lt;CompanyNameType&gt; (simple type)
public class CompanyNameType2 : Altova.Xml.TypeBase
{

  /// Returns the SimpleType object that describes the type
  public static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get { return new Altova.Xml.Meta.SimpleType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_CompanyNameType2]); }
  }

  /// <summary>
  /// A constructor-only wrapper like CorporateNumberType2. Its single static member reports
  /// SimpleType metadata.
  /// </summary>
  public CompanyNameType2(System.Xml.XmlNode init)
    : base(init)
  {
    instantiateMembers();
  }


  private void instantiateMembers()
  {
  }
}

/// Complete content of &lt;AddressType&gt;
public class AddressType : Altova.Xml.TypeBase
{

  /// Returns the ComplexType object that describes the type
  public static Altova.Xml.Meta.ComplexType StaticInfo
  {
    // Builds the AddressType ComplexType on each call. Keep a local copy if it is needed
    // repeatedly.
    get { return new Altova.Xml.Meta.ComplexType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_AddressType]); }
  }

  public AddressType(System.Xml.XmlNode init)
    : base(init)
  {
    instantiateMembers();
  }


  private void instantiateMembers()
  {
  }

  public string Value
  {
    get
    {
      // Address text is read through the _unnamed member of AddressType, looked up afresh on each
      // call.
      MemberInfo memberInfo = Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_AddressType_altova_unnamed];
      return XmlTreeOperations.CastToString(Node, memberInfo);
    }
    set
    {
      MemberInfo memberInfo = Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_AddressType_altova_unnamed];
      // Whatever string is given, including one that the schema metadata would reject, goes
      // straight to SetValue.
      XmlTreeOperations.SetValue(Node, memberInfo, value);
    }
  }

  internal class Enumerator : EnumeratorBase
  {
    public Enumerator(System.Collections.IEnumerator inner) : base(inner)
    {
    }

    public override object Current
    {
      // A non-XmlNode element fails the cast here with InvalidCastException before any wrapper is
      // made.
      get { return new AddressType((System.Xml.XmlNode)InnerCurrent); }
    }
  }
}

/// Value of &lt;AddressType&gt; (simple type)
public class AddressType2 : Altova.Xml.TypeBase
{

  /// Returns the SimpleType object that describes the type
  public static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get { return new Altova.Xml.Meta.SimpleType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_AddressType2]); }
  }

  /// <summary>
  /// Holds a node for the AddressType2 simple type. There is no Value, so its content is reached
  /// only through other code.
  /// </summary>
  public AddressType2(System.Xml.XmlNode init)
    : base(init)
  {
    instantiateMembers();
  }


  private void instantiateMembers()
  {
  }
}

/// Complete content of &lt;ISOCountryType&gt;
public class ISOCountryType : Altova.Xml.TypeBase
{

  /// Returns the ComplexType object that describes the type
  public static Altova.Xml.Meta.ComplexType StaticInfo
  {
    // A new ComplexType for ISOCountryType is built per read of StaticInfo.
    get { return new Altova.Xml.Meta.ComplexType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_ISOCountryType]); }
  }

  public ISOCountryType(System.Xml.XmlNode init)
    : base(init)
  {
    instantiateMembers();
  }


  private void instantiateMembers()
  {
  }

  public string Value
  {
    get
    {
      // ISOCountryType reads its value as plain text. This class does not check the string against
      // any country list.
      MemberInfo memberInfo = Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed];
      return XmlTreeOperations.CastToString(Node, memberInfo);
    }
    set
    {
      MemberInfo memberInfo = Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed];
      // Any string is written unchanged, and no check against a code list happens in this class.
      XmlTreeOperations.SetValue(Node, memberInfo, value);
    }
  }

  internal class Enumerator : EnumeratorBase
  {
    public Enumerator(System.Collections.IEnumerator inner) : base(inner)
    {
    }

    public override object Current
    {
      // A new ISOCountryType is made per read of Current.
      get { return new ISOCountryType((System.Xml.XmlNode)InnerCurrent); }
    }
  }
}

/// Value of &lt;ISOCountryType&gt; (simple type)
public class ISOCountryType2 : Altova.Xml.TypeBase
{

  /// Returns the SimpleType object that describes the type
  public static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get { return new Altova.Xml.Meta.SimpleType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_ISOCountryType2]); }
  }

  /// <summary>
  /// The simple-type partner of ISOCountryType. It has only a constructor and StaticInfo.
  /// </summary>
  public ISOCountryType2(System.Xml.XmlNode init)
    : base(init)
  {
    instantiateMembers();
  }


  private void instantiateMembers()
  {
  }
}

/// Complete content of &lt;ISOStateType&gt;
public class ISOStateType : Altova.Xml.TypeBase
{

  /// Returns the ComplexType object that describes the type
  public static Altova.Xml.Meta.ComplexType StaticInfo
  {
    // Builds the ISOStateType ComplexType from its binder entry on each call.
    get { return new Altova.Xml.Meta.ComplexType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_ISOStateType]); }
  }

  public ISOStateType(System.Xml.XmlNode init)
    : base(init)
  {
    instantiateMembers();
  }


  private void instantiateMembers()
  {
  }

  public string Value
  {
    get
    {
      // Reads and writes through the ISOStateType unnamed member, with the same lookup on each
      // access.
      MemberInfo memberInfo = Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed];
      return XmlTreeOperations.CastToString(Node, memberInfo);
    }
    set
    {
      MemberInfo memberInfo = Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed];
      // The setter keeps no state besides the node, so a write takes effect immediately on the XML
      // tree.
      XmlTreeOperations.SetValue(Node, memberInfo, value);
    }
  }

  internal class Enumerator : EnumeratorBase
  {
    public Enumerator(System.Collections.IEnumerator inner) : base(inner)
    {
    }

    public override object Current
    {
      // Each element of the inner enumerator becomes its own ISOStateType instance on each read.
      get { return new ISOStateType((System.Xml.XmlNode)InnerCurrent); }
    }
  }
}

/// Value of &lt;ISOStateType&gt; (simple type)
public class ISOStateType2 : Altova.Xml.TypeBase
{

  /// Returns the SimpleType object that describes the type
  public static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get { return new Altova.Xml.Meta.SimpleType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_ISOStateType2]); }
  }

  /// <summary>
  /// A wrapper for ISOStateType2. Only SimpleType metadata is exposed.
  /// </summary>
  public ISOStateType2(System.Xml.XmlNode init)
    : base(init)
  {
    instantiateMembers();
  }


  private void instantiateMembers()
  {
  }
}

/// Complete content of &lt;ISOCityType&gt;
public class ISOCityType : Altova.Xml.TypeBase
{

  /// Returns the ComplexType object that describes the type
  public static Altova.Xml.Meta.ComplexType StaticInfo
  {
    // A new ComplexType for ISOCityType is built per call.
    get { return new Altova.Xml.Meta.ComplexType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_ISOCityType]); }
  }

  public ISOCityType(System.Xml.XmlNode init)
    : base(init)
  {
    instantiateMembers();
  }


  private void instantiateMembers()
  {
  }

  public string Value
  {
    get
    {
      // City text is returned as a plain string by CastToString. This class does no conversion of
      // its own.
      MemberInfo memberInfo = Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_ISOCityType_altova_unnamed];
      return XmlTreeOperations.CastToString(Node, memberInfo);
    }
    set
    {
      MemberInfo memberInfo = Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_ISOCityType_altova_unnamed];
      // Nothing in this class limits what is written. The string passes straight into SetValue.
      XmlTreeOperations.SetValue(Node, memberInfo, value);
    }
  }

  internal class Enumerator : EnumeratorBase
  {
    public Enumerator(System.Collections.IEnumerator inner) : base(inner)
    {
    }

    public override object Current
    {
      // Wraps the current node in a fresh ISOCityType each time Current is read.
      get { return new ISOCityType((System.Xml.XmlNode)InnerCurrent); }
    }
  }
}

/// Value of &lt;ISOCityType&gt; (simple type)
public class ISOCityType2 : Altova.Xml.TypeBase
{

  /// Returns the SimpleType object that describes the type
  public static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get { return new Altova.Xml.Meta.SimpleType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_ISOCityType2]); }
  }

  /// <summary>
  /// The SimpleType partner of ISOCityType. It is constructed the same way and has no members
  /// beyond StaticInfo.
  /// </summary>
  public ISOCityType2(System.Xml.XmlNode init)
    : base(init)
  {
    instantiateMembers();
  }


  private void instantiateMembers()
  {
  }
}

/// Complete content of &lt;ZIPCodeType&gt;
public class ZIPCodeType : Altova.Xml.TypeBase
{

  /// Returns the ComplexType object that describes the type
  public static Altova.Xml.Meta.ComplexType StaticInfo
  {
    // The ZIPCodeType ComplexType is rebuilt on every access.
    get { return new Altova.Xml.Meta.ComplexType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_ZIPCodeType]); }
  }

  public ZIPCodeType(System.Xml.XmlNode init)
    : base(init)
  {
    instantiateMembers();
  }


  private void instantiateMembers()
  {
  }

  public string Value
  {
    get
    {
      // ZIPCodeType keeps its value as a string rather than a number, so leading zeros in the XML
      // text pass through unchanged in this class.
      MemberInfo memberInfo = Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_ZIPCodeType_altova_unnamed];
      return XmlTreeOperations.CastToString(Node, memberInfo);
    }
    set
    {
      MemberInfo memberInfo = Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_ZIPCodeType_altova_unnamed];
      // Writes the code as given. Whether the string fits a postal format is not checked here.
      XmlTreeOperations.SetValue(Node, memberInfo, value);
    }
  }

  internal class Enumerator : EnumeratorBase
  {
    public Enumerator(System.Collections.IEnumerator inner) : base(inner)
    {
    }

    public override object Current
    {
      // A new ZIPCodeType is built per read of Current.
      get { return new ZIPCodeType((System.Xml.XmlNode)InnerCurrent); }
    }
  }
}

/// Value of &lt;ZIPCodeType&gt; (simple type)
public class ZIPCodeType2 : Altova.Xml.TypeBase
{

  /// Returns the SimpleType object that describes the type
  public static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get { return new Altova.Xml.Meta.SimpleType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_ZIPCodeType2]); }
  }

  /// <summary>
  /// A constructor-only wrapper for the ZIPCodeType2 simple type.
  /// </summary>
  public ZIPCodeType2(System.Xml.XmlNode init)
    : base(init)
  {
    instantiateMembers();
  }


  private void instantiateMembers()
  {
  }
}

/// Complete content of &lt;PhoneNumber1Type&gt;
public class PhoneNumber1Type : Altova.Xml.TypeBase
{

  /// Returns the ComplexType object that describes the type
  public static Altova.Xml.Meta.ComplexType StaticInfo
  {
    // Builds the PhoneNumber1Type ComplexType per call.
    get { return new Altova.Xml.Meta.ComplexType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_PhoneNumber1Type]); }
  }

  public PhoneNumber1Type(System.Xml.XmlNode init)
    : base(init)
  {
    instantiateMembers();
  }


  private void instantiateMembers()
  {
  }

  public string Value
  {
    get
    {
      // The phone number is kept as text, so separators and signs are not parsed or removed in
      // this class.
      MemberInfo memberInfo = Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_PhoneNumber1Type_altova_unnamed];
      return XmlTreeOperations.CastToString(Node, memberInfo);
    }
    set
    {
      MemberInfo memberInfo = Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_PhoneNumber1Type_altova_unnamed];
      // The string is written through SetValue as given.
      XmlTreeOperations.SetValue(Node, memberInfo, value);
    }
  }

  internal class Enumerator : EnumeratorBase
  {
    public Enumerator(System.Collections.IEnumerator inner) : base(inner)
    {
    }

    public override object Current
    {
      // Returns a new PhoneNumber1Type over the current node.
      get { return new PhoneNumber1Type((System.Xml.XmlNode)InnerCurrent); }
    }
  }
}

/// Value of &lt;PhoneNumber1Type&gt; (simple type)
public class PhoneNumber1Type2 : Altova.Xml.TypeBase
{

  /// Returns the SimpleType object that describes the type
  public static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get { return new Altova.Xml.Meta.SimpleType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_PhoneNumber1Type2]); }
  }

  /// <summary>
  /// The simple-type partner of PhoneNumber1Type. It only holds the node and reports metadata.
  /// </summary>
  public PhoneNumber1Type2(System.Xml.XmlNode init)
    : base(init)
  {
    instantiateMembers();
  }


  private void instantiateMembers()
  {
  }
}

/// Complete content of &lt;PhoneNumber2Type&gt;
public class PhoneNumber2Type : Altova.Xml.TypeBase
{

  /// Returns the ComplexType object that describes the type
  public static Altova.Xml.Meta.ComplexType StaticInfo
  {
    // PhoneNumber2Type has its own binder entry, separate from PhoneNumber1Type, so the two types'
    // metadata are looked up independently.
    get { return new Altova.Xml.Meta.ComplexType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_PhoneNumber2Type]); }
  }

  public PhoneNumber2Type(System.Xml.XmlNode init)
    : base(init)
  {
    instantiateMembers();
  }


  private void instantiateMembers()
  {
  }

  public string Value
  {
    get
    {
      // The lookup uses the PhoneNumber2Type constant. Pointing it at the PhoneNumber1Type
      // constant would read the wrong member.
      MemberInfo memberInfo = Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_PhoneNumber2Type_altova_unnamed];
      return XmlTreeOperations.CastToString(Node, memberInfo);
    }
    set
    {
      MemberInfo memberInfo = Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_PhoneNumber2Type_altova_unnamed];
      // Writes through the same member as the getter above.
      XmlTreeOperations.SetValue(Node, memberInfo, value);
    }
  }

  internal class Enumerator : EnumeratorBase
  {
    public Enumerator(System.Collections.IEnumerator inner) : base(inner)
    {
    }

    public override object Current
    {
      // A new PhoneNumber2Type is built per read of Current.
      get { return new PhoneNumber2Type((System.Xml.XmlNode)InnerCurrent); }
    }
  }
}

/// Value of &lt;PhoneNumber2Type&gt; (simple type)
public class PhoneNumber2Type2 : Altova.Xml.TypeBase
{

  /// Returns the SimpleType object that describes the type
  public static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get { return new Altova.Xml.Meta.SimpleType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_PhoneNumber2Type2]); }
  }

  /// <summary>
  /// A wrapper for PhoneNumber2Type2 with no content accessor.
  /// </summary>
  public PhoneNumber2Type2(System.Xml.XmlNode init)
    : base(init)
  {
    instantiateMembers();
  }


  private void instantiateMembers()
  {
  }
}

/// Complete content of &lt;FaxType&gt;
public class FaxType : Altova.Xml.TypeBase
{

  /// Returns the ComplexType object that describes the type
  public static Altova.Xml.Meta.ComplexType StaticInfo
  {
    // Builds the FaxType ComplexType on every call.
    get { return new Altova.Xml.Meta.ComplexType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_FaxType]); }
  }

  public FaxType(System.Xml.XmlNode init)
    : base(init)
  {
    instantiateMembers();
  }


  private void instantiateMembers()
  {
  }

  public string Value
  {
    get
    {
      // Fax text is read through the FaxType unnamed member as an unconverted string.
      MemberInfo memberInfo = Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_FaxType_altova_unnamed];
      return XmlTreeOperations.CastToString(Node, memberInfo);
    }
    set
    {
      MemberInfo memberInfo = Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_FaxType_altova_unnamed];
      // Any string is written through SetValue as given.
      XmlTreeOperations.SetValue(Node, memberInfo, value);
    }
  }

  internal class Enumerator : EnumeratorBase
  {
    public Enumerator(System.Collections.IEnumerator inner) : base(inner)
    {
    }

    public override object Current
    {
      // Wraps each enumerated node in a new FaxType.
      get { return new FaxType((System.Xml.XmlNode)InnerCurrent); }
    }
  }
}

/// Value of &lt;FaxType&gt; (simple type)
public class FaxType2 : Altova.Xml.TypeBase
{

  /// Returns the SimpleType object that describes the type
  public static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get { return new Altova.Xml.Meta.SimpleType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_FaxType2]); }
  }

  /// <summary>
  /// The simple-type partner of FaxType, holding only its node.
  /// </summary>
  public FaxType2(System.Xml.XmlNode init)
    : base(init)
  {
    instantiateMembers();
  }


  private void instantiateMembers()
  {
  }
}

/// Complete content of &lt;TaxidType&gt;
public class TaxidType : Altova.Xml.TypeBase
{

  /// Returns the ComplexType object that describes the type
  public static Altova.Xml.Meta.ComplexType StaticInfo
  {
    // Builds the TaxidType ComplexType per call.
    get { return new Altova.Xml.Meta.ComplexType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_TaxidType]); }
  }

  public TaxidType(System.Xml.XmlNode init)
    : base(init)
  {
    instantiateMembers();
  }


  private void instantiateMembers()
  {
  }

  public string Value
  {
    get
    {
      // TaxidType exposes its value only as a string.
      MemberInfo memberInfo = Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
      return XmlTreeOperations.CastToString(Node, memberInfo);
    }
    set
    {
      MemberInfo memberInfo = Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
      // No format check is done here before SetValue.
      XmlTreeOperations.SetValue(Node, memberInfo, value);
    }
  }

  internal class Enumerator : EnumeratorBase
  {
    public Enumerator(System.Collections.IEnumerator inner) : base(inner)
    {
    }

    public override object Current
    {
      // Each read of Current returns a fresh TaxidType.
      get { return new TaxidType((System.Xml.XmlNode)InnerCurrent); }
    }
  }
}

/// Value of &lt;TaxidType&gt; (simple type)
public class TaxidType2 : Altova.Xml.TypeBase
{

  /// Returns the SimpleType object that describes the type
  public static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get { return new Altova.Xml.Meta.SimpleType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_TaxidType2]); }
  }

  /// <summary>
  /// A constructor-only wrapper for TaxidType2.
  /// </summary>
  public TaxidType2(System.Xml.XmlNode init)
    : base(init)
  {
    instantiateMembers();
  }


  private void instantiateMembers()
  {
  }
}

/// Complete content of &lt;UrlType&gt;
public class UrlType : Altova.Xml.TypeBase
{

  /// Returns the ComplexType object that describes the type
  public static Altova.Xml.Meta.ComplexType StaticInfo
  {
    // Builds the UrlType ComplexType per call.
    get { return new Altova.Xml.Meta.ComplexType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_UrlType]); }
  }

  public UrlType(System.Xml.XmlNode init)
    : base(init)
  {
    instantiateMembers();
  }


  private void instantiateMembers()
  {
  }

  public string Value
  {
    get
    {
      // The URL is returned as plain text. It is not parsed into a Uri, so malformed text is
      // returned as is.
      MemberInfo memberInfo = Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
      return XmlTreeOperations.CastToString(Node, memberInfo);
    }
    set
    {
      MemberInfo memberInfo = Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
      // Whatever string is given is written without checking that it is a URL.
      XmlTreeOperations.SetValue(Node, memberInfo, value);
    }
  }

  internal class Enumerator : EnumeratorBase
  {
    public Enumerator(System.Collections.IEnumerator inner) : base(inner)
    {
    }

    public override object Current
    {
      // A new UrlType is made per read of Current.
      get { return new UrlType((System.Xml.XmlNode)InnerCurrent); }
    }
  }
}

/// Value of &lt;UrlType&gt; (simple type)
public class UrlType2 : Altova.Xml.TypeBase
{

  /// Returns the SimpleType object that describes the type
  public static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get { return new Altova.Xml.Meta.SimpleType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_UrlType2]); }
  }

  /// <summary>
  /// The simple-type partner of UrlType.
  /// </summary>
  public UrlType2(System.Xml.XmlNode init)
    : base(init)
  {
    instantiateMembers();
  }


  private void instantiateMembers()
  {
  }
}

/// Complete content of &lt;UrllogoType&gt;
public class UrllogoType : Altova.Xml.TypeBase
{

  /// Returns the ComplexType object that describes the type
  public static Altova.Xml.Meta.ComplexType StaticInfo
  {
    // Builds the UrllogoType ComplexType per call. It is a separate type from UrlType with its own
    // binder entry.
    get { return new Altova.Xml.Meta.ComplexType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_UrllogoType]); }
  }

  public UrllogoType(System.Xml.XmlNode init)
    : base(init)
  {
    instantiateMembers();
  }


  private void instantiateMembers()
  {
  }

  public string Value
  {
    get
    {
      // Read as plain text, like UrlType.Value, but through the UrllogoType member constant.
      MemberInfo memberInfo = Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
      return XmlTreeOperations.CastToString(Node, memberInfo);
    }
    set
    {
      MemberInfo memberInfo = Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
      // Writes the string unchanged.
      XmlTreeOperations.SetValue(Node, memberInfo, value);
    }
  }

  internal class Enumerator : EnumeratorBase
  {
    public Enumerator(System.Collections.IEnumerator inner) : base(inner)
    {
    }

    public override object Current
    {
      // Wraps each node in a new UrllogoType.
      get { return new UrllogoType((System.Xml.XmlNode)InnerCurrent); }
    }
  }
}

/// Value of &lt;UrllogoType&gt; (simple type)
public class UrllogoType2 : Altova.Xml.TypeBase
{

  /// Returns the SimpleType object that describes the type
  public static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get { return new Altova.Xml.Meta.SimpleType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_UrllogoType2]); }
  }

  /// <summary>
  /// A constructor-only wrapper for UrllogoType2.
  /// </summary>
  public UrllogoType2(System.Xml.XmlNode init)
    : base(init)
  {
    instantiateMembers();
  }


  private void instantiateMembers()
  {
  }
}

/// Complete content of &lt;eMailType&gt;
public class eMailType : Altova.Xml.TypeBase
{

  /// Returns the ComplexType object that describes the type
  public static Altova.Xml.Meta.ComplexType StaticInfo
  {
    // Builds the eMailType ComplexType per call.
    get { return new Altova.Xml.Meta.ComplexType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_eMailType]); }
  }

  public eMailType(System.Xml.XmlNode init)
    : base(init)
  {
    instantiateMembers();
  }


  private void instantiateMembers()
  {
  }

  public string Value
  {
    get
    {
      // The address is returned as text, with no split into local part and domain.
      MemberInfo memberInfo = Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
      return XmlTreeOperations.CastToString(Node, memberInfo);
    }
    set
    {
      MemberInfo memberInfo = Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
      // No address syntax check happens in this class before SetValue.
      XmlTreeOperations.SetValue(Node, memberInfo, value);
    }
  }

  internal class Enumerator : EnumeratorBase
  {
    public Enumerator(System.Collections.IEnumerator inner) : base(inner)
    {
    }

    public override object Current
    {
      // Returns a fresh eMailType each time Current is read.
      get { return new eMailType((System.Xml.XmlNode)InnerCurrent); }
    }
  }
}

/// Value of &lt;eMailType&gt; (simple type)
public class eMailType2 : Altova.Xml.TypeBase
{

  /// Returns the SimpleType object that describes the type
  public static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get { return new Altova.Xml.Meta.SimpleType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_eMailType2]); }
  }

  /// <summary>
  /// The SimpleType partner of eMailType.
  /// </summary>
  public eMailType2(System.Xml.XmlNode init)
    : base(init)
  {
    instantiateMembers();
  }


  private void instantiateMembers()
  {
  }
}

/// Complete content of &lt;ContactNameType&gt;
public class ContactNameType : Altova.Xml.TypeBase
{

  /// Returns the ComplexType object that describes the type
  public static Altova.Xml.Meta.ComplexType StaticInfo
  {
    // Builds the ContactNameType ComplexType per call.
    get { return new Altova.Xml.Meta.ComplexType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_ContactNameType]); }
  }

  public ContactNameType(System.Xml.XmlNode init)
    : base(init)
  {
    instantiateMembers();
  }


  private void instantiateMembers()
  {
  }

  public string Value
  {
    get
    {
      // The contact name is read as a single string from the unnamed member.
      MemberInfo memberInfo = Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
      return XmlTreeOperations.CastToString(Node, memberInfo);
    }
    set
    {
      MemberInfo memberInfo = Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
      // Replaces the stored value with the given string.
      XmlTreeOperations.SetValue(Node, memberInfo, value);
    }
  }

  internal class Enumerator : EnumeratorBase
  {
    public Enumerator(System.Collections.IEnumerator inner) : base(inner)
    {
    }

    public override object Current
    {
      // A new ContactNameType is built per read of Current.
      get { return new ContactNameType((System.Xml.XmlNode)InnerCurrent); }
    }
  }
}

/// Value of &lt;ContactNameType&gt; (simple type)
public class ContactNameType2 : Altova.Xml.TypeBase
{

  /// Returns the SimpleType object that describes the type
  public static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get { return new Altova.Xml.Meta.SimpleType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_ContactNameType2]); }
  }

  /// <summary>
  /// A wrapper for ContactNameType2 with no content accessor.
  /// </summary>
  public ContactNameType2(System.Xml.XmlNode init)
    : base(init)
  {
    instantiateMembers();
  }


  private void instantiateMembers()
  {
  }
}

/// Complete content of &lt;TypeEntityType&gt;
public class TypeEntityType : Altova.Xml.TypeBase
{
  /// <summary>
  /// Numbers the seven allowed values 0 through 6, in the order the EnumerationValue setter maps
  /// them to facet positions 1 through 7. Invalid (-1) lies outside that range and cannot be
  /// written.
  /// </summary>
  public enum EnumValues
  {
    eCUSTOM_BROKER = 0,
    eWAREHOUSE = 1,
    eSUPPLIER = 2,
    eCUSTOMER = 3,
    eCOMPANY = 4,
    eINSURANCE_COMPANY = 5,
    eCARRIER = 6,
    Invalid = -1
  } ;

  /// Returns the ComplexType object that describes the type
  public static Altova.Xml.Meta.ComplexType StaticInfo
  {
    // Unlike the other complex types in this namespace, TypeEntityType has no "2" partner class,
    // so this is its only metadata accessor.
    get { return new Altova.Xml.Meta.ComplexType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_TypeEntityType]); }
  }

  public TypeEntityType(System.Xml.XmlNode init)
    : base(init)
  {
    instantiateMembers();
  }


  private void instantiateMembers()
  {
  }

  /// <summary>
  /// EnumerationValue and Value work on the same member, so setting either one changes what the
  /// other returns.
  /// </summary>
  public EnumValues EnumerationValue
  {
    get
    {
      MemberInfo memberInfo = Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
      // The text is read with CastToString and passed to TypeBase.GetEnumerationIndex with 1 and
      // 7. Those numbers match facet positions 1 through 7 used by the setter, so the result lines
      // up with EnumValues. The result is cast straight to EnumValues with no range check here.
      return (EnumValues)(TypeBase.GetEnumerationIndex(memberInfo, XmlTreeOperations.CastToString(Node, memberInfo), 1, 7));
    }
    set
    {
      MemberInfo memberInfo = Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
      // Only 0 to 6 are accepted. The +1 skips facet 0, so eCUSTOMER (3) writes
      // facets[4].stringValue and eCARRIER (6) writes facets[7].stringValue. Invalid (-1), or a
      // cast integer such as 7, throws IndexOutOfRangeException before the node is touched. Adding
      // an enum member means widening this bound and the 7 in the getter together.
      if ((int)value >= 0 && (int)value < 7)
        XmlTreeOperations.SetValue(Node, memberInfo, memberInfo.DataType.facets[(int)value+1].stringValue);
      else
        throw new System.IndexOutOfRangeException();
    }
  }

  /// <summary>
  /// Gives raw string access to the same member. Writing here skips the 0 to 6 range check that
  /// EnumerationValue applies, so any string can be stored.
  /// </summary>
  public string Value
  {
    get
    {
      MemberInfo memberInfo = Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
      return XmlTreeOperations.CastToString(Node, memberInfo);
    }
    set
    {
      MemberInfo memberInfo = Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
      XmlTreeOperations.SetValue(Node, memberInfo, value);
    }
  }

  /// <summary>
  /// Sets the node's xsi:type attribute, in the XML Schema instance namespace, to TypeEntity with
  /// an empty namespace. The value stored through Value or EnumerationValue is not changed.
  /// </summary>
  public void SetXsiType()
  {
    XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("TypeEntity", ""));
  }


  internal class Enumerator : EnumeratorBase
  {
    public Enumerator(System.Collections.IEnumerator inner) : base(inner)
    {
    }

    public override object Current
    {
      // Returns a new TypeEntityType for every read of Current. Its enum and xsi:type members work
      // on that node.
      get { return new TypeEntityType((System.Xml.XmlNode)InnerCurrent); }
    }
  }
}

/// Complete content of &lt;ShortNameType&gt;
public class ShortNameType : Altova.Xml.TypeBase
{

  /// Returns the ComplexType object that describes the type
  public static Altova.Xml.Meta.ComplexType StaticInfo
  {
    // Builds the ShortNameType ComplexType per call.
    get { return new Altova.Xml.Meta.ComplexType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_ShortNameType]); }
  }

  public ShortNameType(System.Xml.XmlNode init)
    : base(init)
  {
    instantiateMembers();
  }


  private void instantiateMembers()
  {
  }

  public string Value
  {
    get
    {
      // The short name is read as plain text through the ShortNameType unnamed member.
      MemberInfo memberInfo = Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
      return XmlTreeOperations.CastToString(Node, memberInfo);
    }
    set
    {
      MemberInfo memberInfo = Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
      // The string is written as given, with no length check in this class.
      XmlTreeOperations.SetValue(Node, memberInfo, value);
    }
  }

  internal class Enumerator : EnumeratorBase
  {
    public Enumerator(System.Collections.IEnumerator inner) : base(inner)
    {
    }

    public override object Current
    {
      // Each read of Current wraps the current node in a fresh ShortNameType.
      get { return new ShortNameType((System.Xml.XmlNode)InnerCurrent); }
    }
  }
}

/// Value of &lt;ShortNameType&gt; (simple type)
public class ShortNameType2 : Altova.Xml.TypeBase
{

  /// Returns the SimpleType object that describes the type
  public static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get { return new Altova.Xml.Meta.SimpleType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_ShortNameType2]); }
  }

  /// <summary>
  /// The SimpleType partner of ShortNameType. It holds only the node and reports its metadata.
  /// </summary>
  public ShortNameType2(System.Xml.XmlNode init)
    : base(init)
  {
    instantiateMembers();
  }


  private void instantiateMembers()
  {
  }
}

} // namespace Container_Type
} // namespace XmlV2Class
