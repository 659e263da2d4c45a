/*
 * Eight wrapper classes give typed access to schema-defined simple values held in XML nodes. Each
 * one passes the node it gets to TypeBase and then calls an empty instantiateMembers hook. Each
 * one also exposes its schema metadata through a static StaticInfo that reads the shared
 * Part_by_Supplier_TypeInfo.binder.Types table at that type's own index. Each also nests an
 * EnumValues enum whose named members count up from zero and whose Invalid member is -1.
 */
namespace XmlV2Class.Part_by_Supplier
{
  /// <summary>
  /// EventType
  /// </summary>
  public class EventType : Altova.Xml.TypeBase
  {
    /// <summary>
    /// Each read builds a new SimpleType around the binder entry, so two reads of StaticInfo return
    /// different objects and never compare equal by reference.
    /// </summary>
    public static Altova.Xml.Meta.SimpleType StaticInfo
    {
      get { return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_EventType]); }
    }

    public EventType(System.Xml.XmlNode init)
      : base(init)
    {
      // The hook runs only after base(init) has taken the node, and its body is empty, so
      // constructing the wrapper adds no per-member state.
      instantiateMembers();
    }

    void instantiateMembers()
    {
    }

    /// <summary>
    /// enumeration
    /// </summary>
    public enum EnumValues
    {
      /// <summary>
      /// Members without explicit values number from zero in order, so eDaily is 0, eWeekly 1 and
      /// eMonthly 2; reordering or inserting members changes these numbers.
      /// </summary>
      eDaily,  
      eWeekly,  
      eMonthly,  
      /// <summary>
      /// Invalid is set to -1 so it stays outside the 0-based run of real values however many
      /// members precede it.
      /// </summary>
      Invalid = -1
    }

  } // EventType

  /// <summary>
  /// Incoterm
  /// </summary>
  public class Incoterm : Altova.Xml.TypeBase
  {
    public static Altova.Xml.Meta.SimpleType StaticInfo
    {
      // The lookup key is the Incoterm entry of the type-info constants, so each class reads only
      // its own slot in the shared binder table.
      get { return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_Incoterm]); }
    }

    public Incoterm(System.Xml.XmlNode init)
      : base(init)
    {
      instantiateMembers();
    }

    void instantiateMembers()
    {
    }

    /// <summary>
    /// enumeration
    /// </summary>
    public enum EnumValues
    {
      /// <summary>
      /// Numbering runs from eCFR at 0 through eFOB at 15.
      /// </summary>
      eCFR,  
      eCIF,  
      eCIP,  
      eCOL,  
      eCPT,  
      eDAF,  
      eDAP,  
      eDAT,  
      eDDP,  
      eDDU,  
      eDEQ,  
      eDES,  
      eEXW,  
      eFAS,  
      eFCA,  
      eFOB,  
      /// <summary>
      /// Not Available
      /// </summary>
      eN_A,  
      /// <summary>
      /// Because eN_A takes 16, ePPA is 17 and ePPD is 18, which gives nineteen named values before
      /// Invalid.
      /// </summary>
      ePPA,  
      ePPD,  
      Invalid = -1
    }

  } // Incoterm

  /// <summary>
  /// InvoiceAuthorizationStatus
  /// </summary>
  public class InvoiceAuthorizationStatus : Altova.Xml.TypeBase
  {
    public static Altova.Xml.Meta.SimpleType StaticInfo
    {
      get { return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_InvoiceAuthorizationStatus]); }
    }

    public InvoiceAuthorizationStatus(System.Xml.XmlNode init)
      : base(init)
    {
      instantiateMembers();
    }

    void instantiateMembers()
    {
    }

    /// <summary>
    /// enumeration
    /// </summary>
    public enum EnumValues
    {
      /// <summary>
      /// The values are eAUTHORIZED 0, eREJECTED 1 and ePENDING 2.
      /// </summary>
      eAUTHORIZED,  
      eREJECTED,  
      ePENDING,  
      Invalid = -1
    }

  } // InvoiceAuthorizationStatus

  /// <summary>
  /// InvoiceStatus
  /// </summary>
  public class InvoiceStatus : Altova.Xml.TypeBase
  {
    public static Altova.Xml.Meta.SimpleType StaticInfo
    {
      get { return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_InvoiceStatus]); }
    }

    public InvoiceStatus(System.Xml.XmlNode init)
      : base(init)
    {
      instantiateMembers();
    }

    void instantiateMembers()
    {
    }

    /// <summary>
    /// enumeration
    /// </summary>
    public enum EnumValues
    {
      /// <summary>
      /// The values are eACTIVE 0, eCLOSED 1 and eCANCELED 2.
      /// </summary>
      eACTIVE,  
      eCLOSED,  
      eCANCELED,  
      Invalid = -1
    }

  } // InvoiceStatus

  /// <summary>
  /// InvoiceType
  /// </summary>
  public class InvoiceType : Altova.Xml.TypeBase
  {
    public static Altova.Xml.Meta.SimpleType StaticInfo
    {
      get { return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_InvoiceType]); }
    }

    public InvoiceType(System.Xml.XmlNode init)
      : base(init)
    {
      instantiateMembers();
    }

    void instantiateMembers()
    {
    }

    /// <summary>
    /// enumeration
    /// </summary>
    public enum EnumValues
    {
      /// <summary>
      /// Numbering runs from eINVOICE at 0 up to eREWORK at 7.
      /// </summary>
      eINVOICE,  
      eSCM_INVOICE,  
      eDEBIT_MEMO,  
      eCREDIT_MEMO,  
      ePROFORMA,  
      ePARTIAL_DELIVERY,  
      eVIRTUAL_TRANSFERENCE,  
      eREWORK,  
      Invalid = -1
    }

  } // InvoiceType

  /// <summary>
  /// ItemType
  /// </summary>
  public class ItemType : Altova.Xml.TypeBase
  {
    public static Altova.Xml.Meta.SimpleType StaticInfo
    {
      get { return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_ItemType]); }
    }

    public ItemType(System.Xml.XmlNode init)
      : base(init)
    {
      instantiateMembers();
    }

    void instantiateMembers()
    {
    }

    /// <summary>
    /// enumeration
    /// </summary>
    public enum EnumValues
    {
      /// <summary>
      /// The values are eP 0 and eM 1; Invalid is still -1.
      /// </summary>
      eP,  
      eM,  
      Invalid = -1
    }

  } // ItemType

  /// <summary>
  /// LogMessage
  /// </summary>
  public class LogMessage : Altova.Xml.TypeBase
  {
    public static Altova.Xml.Meta.SimpleType StaticInfo
    {
      get { return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_LogMessage]); }
    }

    public LogMessage(System.Xml.XmlNode init)
      : base(init)
    {
      instantiateMembers();
    }

    void instantiateMembers()
    {
    }

    /// <summary>
    /// enumeration
    /// </summary>
    public enum EnumValues
    {
      /// <summary>
      /// The values are eERROR 0, eOK 1, eUSER_PASSWORD_NOT_AUTHORIZED 2 and eXML_NOT_VALID 3.
      /// </summary>
      eERROR,  
      eOK,  
      eUSER_PASSWORD_NOT_AUTHORIZED,  
      eXML_NOT_VALID,  
      Invalid = -1
    }

  } // LogMessage

  /// <summary>
  /// MeasureType
  /// </summary>
  public class MeasureType : Altova.Xml.TypeBase
  {
    public static Altova.Xml.Meta.SimpleType StaticInfo
    {
      get { return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_MeasureType]); }
    }

    public MeasureType(System.Xml.XmlNode init)
      : base(init)
    {
      instantiateMembers();
    }

    void instantiateMembers()
    {
    }

    /// <summary>
    /// enumeration
    /// </summary>
    public enum EnumValues
    {
      /// <summary>
      /// Numbering runs from eDISTANCE at 0 to eCHARTER at 9, so eLENGTH is 4 even though it
      /// follows eOTHERS.
      /// </summary>
      eDISTANCE,  
      eWEIGHT,  
      eVOLUME,  
      eOTHERS,  
      eLENGTH,  
      eTIME,  
      eCAPACITY,  
      eSURFACE,  
      eFULL_EQUIPMENT,  
      eCHARTER,  
      /// <summary>
      /// As in every enum here, Invalid is -1, below the ten values 0 through 9.
      /// </summary>
      Invalid = -1
    }

  } // MeasureType

} // namespace XmlV2Class.Part_by_Supplier
