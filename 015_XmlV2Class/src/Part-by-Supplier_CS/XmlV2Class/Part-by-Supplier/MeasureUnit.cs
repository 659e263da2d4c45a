using System;
using System.Xml;
using Altova.Types;
using SchemaInfo = Altova.TypeInfo;
using SchemaModel = Altova.Xml.Meta;
using System.Collections;

using Altova;
using Altova.Xml;

using TypeInfo = Altova.TypeInfo;
using XmlSchema = Altova.Xml.Meta;

namespace XmlV2Class.Part_by_Supplier
{
  /// <summary>
  /// Class holding data and information (Name, ISOCode, Type2)
  /// </summary>
  /// <remarks>
  /// C# class for XML Schema type Part_by_Supplier:MeasureUnit
  /// </remarks>
  public class MeasureUnit : Altova.Xml.TypeBase
  {
    public new class MemberAttribute_Name
    {
      /// <summary>
      /// Value of the Name attribute.
      /// </summary>
      public string Value 
      { 
          get
          {
              return XmlTreeOperations.CastToString(
                        XmlTreeOperations.FindAttribute(owner.Node, info), info);
          }
          set 
          { 
              XmlTreeOperations.SetValue(owner.Node, info, value); 
          }
      }
      
      public Boolean Exists()
      {
        return owner.GetAttribute(info) != null;
      }
      
      public void Remove()
      {
        owner.RemoveAttribute(info);
      }
      
      #region constructor
      
      public MemberAttribute_Name(Altova.Xml.TypeBase owner, SchemaInfo.MemberInfo info)
          :base()
      {
        this.owner = owner;
        this.info = info;
      }
      
      private Altova.Xml.TypeBase owner;
      private SchemaInfo.MemberInfo info;

      public XmlSchema.Attribute Info
      {
        get {
            return new XmlSchema.Attribute(info);
        }
      }
      #endregion
    }      
    public new MemberAttribute_Name Name;
    public new class MemberAttribute_ISOCode
    {
      /// <summary>
      /// Value of the ISOCode attribute.
      /// </summary>
      public string Value 
      { 
          get
          {
              return XmlTreeOperations.CastToString(
                        XmlTreeOperations.FindAttribute(owner.Node, info), info);
          }
          set 
          { 
              XmlTreeOperations.SetValue(owner.Node, info, value); 
          }
      }
      
      public Boolean Exists()
      {
        return owner.GetAttribute(info) != null;
      }
      
      public void Remove()
      {
        owner.RemoveAttribute(info);
      }
      
      #region constructor
      
      public MemberAttribute_ISOCode(Altova.Xml.TypeBase owner, SchemaInfo.MemberInfo info)
          :base()
      {
        this.owner = owner;
        this.info = info;
      }
      
      private Altova.Xml.TypeBase owner;
      private SchemaInfo.MemberInfo info;

      public XmlSchema.Attribute Info
      {
        get {
            return new XmlSchema.Attribute(info);
        }
      }
      #endregion
    }      
    public new MemberAttribute_ISOCode ISOCode;
    public new class MemberAttribute_Type2
    {
      /// <summary>
      /// Value of the Type2 attribute.
      /// </summary>
      public string Value 
      { 
          get
          {
              return XmlTreeOperations.CastToString(
                        XmlTreeOperations.FindAttribute(owner.Node, info), info);
          }
          set 
          { 
              XmlTreeOperations.SetValue(owner.Node, info, value); 
          }
      }
      
      /// <summary>
      /// Value of the Type2 attribute as enumeration value.
      /// </summary>
      /// <remarks>
      /// Values are available at the enumeration MeasureType.EnumValues.
      /// Setting enumeration values will set the correct string, so the Value and
      /// EnumerationValue behavior is consistent.
      /// </remarks>
      public MeasureType.EnumValues EnumerationValue
      {
          get 
          {
              return (MeasureType.EnumValues) GetEnumerationIndex(info, 
                            XmlTreeOperations.CastToString(
                                 XmlTreeOperations.FindAttribute(owner.Node, info), info),
                             1, 
                             10
                        );
          }
          set
          { 
              if (value >= 0 && value < (MeasureType.EnumValues) 10)
                XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value + 1].stringValue);
              else throw new IndexOutOfRangeException();
          }
      }
      
      public Boolean Exists()
      {
        return owner.GetAttribute(info) != null;
      }
      
      public void Remove()
      {
        owner.RemoveAttribute(info);
      }
      
      #region constructor
      
      public MemberAttribute_Type2(Altova.Xml.TypeBase owner, SchemaInfo.MemberInfo info)
          :base()
      {
        this.owner = owner;
        this.info = info;
      }
      
      private Altova.Xml.TypeBase owner;
      private SchemaInfo.MemberInfo info;

      public XmlSchema.Attribute Info
      {
        get {
            return new XmlSchema.Attribute(info);
        }
      }
      #endregion
    }      
    public new MemberAttribute_Type2 Type2;



    #region StaticInfo - internal use only
    /// <summary>
    /// Information about this type (Altova internal).
    /// The StaticInfo instance holds the schema model that describes the type.
    /// </summary>
    static new public Altova.Xml.Meta.ComplexType StaticInfo
    {
      get
      {
		return new XmlSchema.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_MeasureUnit]);
      }
    }
    #endregion


    #region Constructors and helpers
    /// <summary>
    /// Constructor of this class.
    /// </summary>
        public MeasureUnit(System.Xml.XmlNode init) : base(init)
    {
      instantiateMembers();
    }
    
    private void instantiateMembers()
    {
            Name = new MemberAttribute_Name(this, 
                Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_MeasureUnit_altova_Name]);
            ISOCode = new MemberAttribute_ISOCode(this, 
                Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_MeasureUnit_altova_ISOCode]);
            Type2 = new MemberAttribute_Type2(this, 
                Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_MeasureUnit_altova_Type2]);
    }
    #endregion // Constructors and helpers

    /// <summary>
    /// This is a helper method that adds the XSI type of this type class to the instance node.
    /// If this type class is derived from, call it on the most derived type.
    /// </summary>
    public void SetXsiType()
    {
      XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("MeasureUnit", ""));
    }
    
    internal new class Enumerator : EnumeratorBase
    {
      public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
      public override object Current
      {
        get
        {
          return new MeasureUnit((System.Xml.XmlNode) InnerCurrent);
        }
      }
    }
  }
}
