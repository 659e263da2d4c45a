/*
 * Wraps nodes of a System.Xml DOM in typed objects for the purchase invoice schema, one class per
 * schema type, each built on the Altova TypeBase around the node passed to its constructor. Every
 * class looks up its schema metadata by index in the shared Purchase_Invoice_TypeInfo.binder
 * tables, both for its static type info and for the member used to read or write the node's text
 * or attributes. Enumeration-backed types translate between an EnumValues index and the matching
 * facet string of the member's data type, while Value reads and writes the raw text. Nested
 * Enumerator classes turn a sequence of XmlNode items into fresh wrappers of the enclosing type.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.Purchase_Invoice
{
    /// <summary>
    /// Simple-type wrapper with no members or value accessors of its own; it only carries its type
    /// info and the node handed to the constructor.
    /// </summary>
    public class StreetType : TypeBase
    {
        public static new Altova.Xml.Meta.SimpleType StaticInfo
        {
            // Builds a new SimpleType wrapper on every read from the binder's type table entry at
            // this type's index; the new modifier hides the inherited StaticInfo, so
            // StreetType.StaticInfo returns this type's entry rather than the base one.
            get {return new Altova.Xml.Meta.SimpleType( Purchase_Invoice_TypeInfo.binder.Types[ Purchase_Invoice_TypeInfo._altova_ti_altova_StreetType ] );}
        }
        
        /// <summary>
        /// Passes the node to TypeBase, then runs instantiateMembers, which is empty here, so no
        /// member accessors are created.
        /// </summary>
        public StreetType(XmlNode init) : base(init)
        {
            instantiateMembers();
        }
        
        private void instantiateMembers()
        {
        }

    }
    /// <summary>
    /// Same shape as StreetType: a simple-type wrapper whose constructor only stores the node, with
    /// type info looked up at its own binder index.
    /// </summary>
    public class Ext_NoType : TypeBase
    {
        public static new Altova.Xml.Meta.SimpleType StaticInfo
        {
            get {return new Altova.Xml.Meta.SimpleType( Purchase_Invoice_TypeInfo.binder.Types[ Purchase_Invoice_TypeInfo._altova_ti_altova_Ext_NoType ] );}
        }
        
        public Ext_NoType(XmlNode init) : base(init)
        {
            instantiateMembers();
        }
        
        private void instantiateMembers()
        {
        }

    }
    /// <summary>
    /// Simple-type wrapper with an empty instantiateMembers, so it exposes only StaticInfo and what
    /// TypeBase provides.
    /// </summary>
    public class Int_NoType : TypeBase
    {
        public static new Altova.Xml.Meta.SimpleType StaticInfo
        {
            get {return new Altova.Xml.Meta.SimpleType( Purchase_Invoice_TypeInfo.binder.Types[ Purchase_Invoice_TypeInfo._altova_ti_altova_Int_NoType ] );}
        }
        
        public Int_NoType(XmlNode init) : base(init)
        {
            instantiateMembers();
        }
        
        private void instantiateMembers()
        {
        }

    }
    /// <summary>
    /// Simple-type wrapper with an empty instantiateMembers and its own binder index for
    /// StaticInfo.
    /// </summary>
    public class NeighborhoodType : TypeBase
    {
        public static new Altova.Xml.Meta.SimpleType StaticInfo
        {
            get {return new Altova.Xml.Meta.SimpleType( Purchase_Invoice_TypeInfo.binder.Types[ Purchase_Invoice_TypeInfo._altova_ti_altova_NeighborhoodType ] );}
        }
        
        public NeighborhoodType(XmlNode init) : base(init)
        {
            instantiateMembers();
        }
        
        private void instantiateMembers()
        {
        }

    }
    /// <summary>
    /// Wraps a complex type whose text content is restricted to a list of facets, exposed both as
    /// an EnumValues index and as a raw string through the same unnamed member.
    /// </summary>
    public class DocumentTypeType : TypeBase
    {
        public static new Altova.Xml.Meta.ComplexType StaticInfo
        {
            get {return new Altova.Xml.Meta.ComplexType( Purchase_Invoice_TypeInfo.binder.Types[ Purchase_Invoice_TypeInfo._altova_ti_altova_DocumentTypeType ] );}
        }
        
        public DocumentTypeType(XmlNode init) : base(init)
        {
            instantiateMembers();
        }
        
        private void instantiateMembers()
        {
        }

        /// <summary>
        /// Maps between the node's text and an EnumValues index using facets offset by one: the
        /// getter asks GetEnumerationIndex to search 16 facets starting at index 1, and the setter
        /// writes facets[value + 1]. For example, assigning eLPO (1) stores facets[2].stringValue,
        /// and eSER (15) stores facets[16].stringValue.
        /// </summary>
        public DocumentTypeType.EnumValues EnumerationValue
        {
            get {
                Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
                return (EnumValues)TypeBase.GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 1, 16);
            }
            set {
                Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
                // Rejects anything outside 0 to 15, including Invalid (-1), by throwing before the
                // node is touched, so a bad value leaves the XML unchanged.
                if ((int)value >= 0 && (int)value < 16)
                    XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value + 1].stringValue);
                else
                    throw new IndexOutOfRangeException();
            }
        }

        /// <summary>
        /// Uses the same unnamed member as EnumerationValue but with no enumeration check, so any
        /// string can be stored here, and EnumerationValue then reports whatever
        /// GetEnumerationIndex returns for it.
        /// </summary>
        public String Value 
        { 
            get {
                Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
                return XmlTreeOperations.CastToString(Node, mi);
            }
            set {
                Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
                XmlTreeOperations.SetValue(Node, mi, value);
            }
        }
        
        
        public void SetXsiType()
        {
            // Adds an xsi:type attribute in the XML Schema instance namespace, naming DocumentType
            // with an empty namespace.
            XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("DocumentType", ""));
        }

        /// <summary>
        /// Adapts an enumerator over XmlNode items; each read of Current builds a new
        /// DocumentTypeType over the inner item, so two reads give distinct wrappers of the same
        /// node, and an item that is not an XmlNode fails the cast with InvalidCastException.
        /// </summary>
        internal class Enumerator : EnumeratorBase
        {
            public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
            
            public override object Current
            {
                get {
                    return new DocumentTypeType( (XmlNode)InnerCurrent );
                }
            }
        }
        
        /// <summary>
        /// Members 0 to 15 are the range the setter accepts and map to facets 1 to 16; Invalid is
        /// -1 and falls outside that range.
        /// </summary>
        public enum EnumValues : int
        {
            ePQU = 0,
            eLPO = 1,
            ePOR = 2,
            ePRE = 3,
            eMMI = 4,
            ePIN = 5,
            eTDO = 6,
            eCRE = 7,
            eYRE = 8,
            eWRE = 9,
            eLBI = 10,
            eGALDARIO = 11,
            eCOR = 12,
            eSOR = 13,
            eSEI = 14,
            eSER = 15,
            Invalid = -1
        }
    }
    /// <summary>
    /// Complex-type wrapper whose only member is the CompanyNumber attribute accessor, created
    /// during construction.
    /// </summary>
    public class CompanyType7 : TypeBase
    {
        public static new Altova.Xml.Meta.ComplexType StaticInfo
        {
            get {return new Altova.Xml.Meta.ComplexType( Purchase_Invoice_TypeInfo.binder.Types[ Purchase_Invoice_TypeInfo._altova_ti_altova_CompanyType7 ] );}
        }
        
        public CompanyType7(XmlNode init) : base(init)
        {
            instantiateMembers();
        }
        
        private void instantiateMembers()
        {
            // Binds the accessor to this wrapper and the member info at the CompanyNumber index;
            // CompanyNumber is a plain field, so it stays null until this runs from the
            // constructor.
            CompanyNumber = new MemberAttribute_CompanyNumber(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_CompanyType7_altova_CompanyNumber]);
        }

        internal class Enumerator : EnumeratorBase
        {
            public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
            
            public override object Current
            {
                get {
                    return new CompanyType7( (XmlNode)InnerCurrent );
                }
            }
        }

        
        /// <summary>
        /// Public and assignable, so replacing it changes which owner and member info later calls
        /// use.
        /// </summary>
        public MemberAttribute_CompanyNumber CompanyNumber;
        
        /// <summary>
        /// Holds no value of its own; every call goes back to the owner's node, so reads reflect
        /// the DOM as it is at that moment.
        /// </summary>
        public class MemberAttribute_CompanyNumber
        {
            private TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;

            public MemberAttribute_CompanyNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
            
            public String Value
            {
                get {
                    // Locates the attribute first and converts it with the same member info; what
                    // comes back for a missing attribute depends on CastToString, so call Exists
                    // first when absence matters.
                    return XmlTreeOperations.CastToString( XmlTreeOperations.FindAttribute(owner.Node, info), info );
                }
                set {
                    // Writes through the owner's node using the attribute's member info.
                    XmlTreeOperations.SetValue( owner.Node, info, value );
                }
            }
            
            // Checks for presence of optional attributes
            public bool Exists()
            {
                return owner.GetAttribute( info ) != null;
            }
            
            // Removes optional attributes
            public void Remove()
            {
                owner.RemoveAttribute( info );
            }
            
            public Altova.Xml.Meta.Attribute Info
            {
                // Creates a new Meta.Attribute wrapper on each read.
                get { return new Altova.Xml.Meta.Attribute(info); }
            }
        }
    }

    /// <summary>
    /// Complex type with an enumerated text value, handled like DocumentTypeType except for how
    /// indexes line up with facets.
    /// </summary>
    public class TransportTypeType : TypeBase
    {
        public static new Altova.Xml.Meta.ComplexType StaticInfo
        {
            get {return new Altova.Xml.Meta.ComplexType( Purchase_Invoice_TypeInfo.binder.Types[ Purchase_Invoice_TypeInfo._altova_ti_altova_TransportTypeType ] );}
        }
        
        public TransportTypeType(XmlNode init) : base(init)
        {
            instantiateMembers();
        }
        
        private void instantiateMembers()
        {
        }

        /// <summary>
        /// Facets are used from index 0 here: the getter searches 13 facets starting at 0 and the
        /// setter writes facets[value]. For example, assigning eSEA (1) stores
        /// facets[1].stringValue.
        /// </summary>
        public TransportTypeType.EnumValues EnumerationValue
        {
            get {
                Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
                return (EnumValues)TypeBase.GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 0, 13);
            }
            set {
                Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
                // Accepts only 0 to 12; Invalid (-1) or any larger cast value throws
                // IndexOutOfRangeException and leaves the node unchanged.
                if ((int)value >= 0 && (int)value < 13)
                    XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
                else
                    throw new IndexOutOfRangeException();
            }
        }

        /// <summary>
        /// Raw text access through the unnamed member, with no check against the facet list.
        /// </summary>
        public String Value 
        { 
            get {
                Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
                return XmlTreeOperations.CastToString(Node, mi);
            }
            set {
                Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
                XmlTreeOperations.SetValue(Node, mi, value);
            }
        }
        
        
        public void SetXsiType()
        {
            // Adds an xsi:type attribute naming TransportType with an empty namespace.
            XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("TransportType", ""));
        }

        /// <summary>
        /// Creates a new TransportTypeType around the inner item on every read of Current.
        /// </summary>
        internal class Enumerator : EnumeratorBase
        {
            public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
            
            public override object Current
            {
                get {
                    return new TransportTypeType( (XmlNode)InnerCurrent );
                }
            }
        }
        
        /// <summary>
        /// Members 0 to 12 map one to one onto facet indexes 0 to 12; Invalid is -1.
        /// </summary>
        public enum EnumValues : int
        {
            eAIR = 0,
            eSEA = 1,
            eTRUCK = 2,
            eRAILROADER = 3,
            eRAILROADER_DBLR = 4,
            eOTHERS = 5,
            eMAIL = 6,
            eMULTIMODAL = 7,
            eWAGON_RAILROADER = 8,
            ePIPE = 9,
            eCABLES = 10,
            ePIPELINES = 11,
            eUNDECLARED = 12,
            Invalid = -1
        }
    }
    /// <summary>
    /// Complex type with an enumerated text value whose indexes map straight onto facets, like
    /// TransportTypeType.
    /// </summary>
    public class IncotermType : TypeBase
    {
        public static new Altova.Xml.Meta.ComplexType StaticInfo
        {
            get {return new Altova.Xml.Meta.ComplexType( Purchase_Invoice_TypeInfo.binder.Types[ Purchase_Invoice_TypeInfo._altova_ti_altova_IncotermType ] );}
        }
        
        public IncotermType(XmlNode init) : base(init)
        {
            instantiateMembers();
        }
        
        private void instantiateMembers()
        {
        }

        /// <summary>
        /// Searches 19 facets from index 0 and writes facets[value]; for example, eN_A (16) stores
        /// facets[16].stringValue.
        /// </summary>
        public IncotermType.EnumValues EnumerationValue
        {
            get {
                Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
                return (EnumValues)TypeBase.GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 0, 19);
            }
            set {
                Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
                // Only 0 to 18 pass; anything else, including Invalid, throws before the node is
                // written.
                if ((int)value >= 0 && (int)value < 19)
                    XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
                else
                    throw new IndexOutOfRangeException();
            }
        }

        /// <summary>
        /// Raw text access through the unnamed member, bypassing the range check of
        /// EnumerationValue.
        /// </summary>
        public String Value 
        { 
            get {
                Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
                return XmlTreeOperations.CastToString(Node, mi);
            }
            set {
                Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
                XmlTreeOperations.SetValue(Node, mi, value);
            }
        }
        
        
        public void SetXsiType()
        {
            // Adds an xsi:type attribute naming Incoterm with an empty namespace.
            XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("Incoterm", ""));
        }

        /// <summary>
        /// Creates a new IncotermType around the inner item on every read of Current.
        /// </summary>
        internal class Enumerator : EnumeratorBase
        {
            public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
            
            public override object Current
            {
                get {
                    return new IncotermType( (XmlNode)InnerCurrent );
                }
            }
        }
        
        /// <summary>
        /// Members 0 to 18 map one to one onto facet indexes 0 to 18; Invalid is -1.
        /// </summary>
        public enum EnumValues : int
        {
            eCFR = 0,
            eCIF = 1,
            eCIP = 2,
            eCOL = 3,
            eCPT = 4,
            eDAF = 5,
            eDAP = 6,
            eDAT = 7,
            eDDP = 8,
            eDDU = 9,
            eDEQ = 10,
            eDES = 11,
            eEXW = 12,
            eFAS = 13,
            eFCA = 14,
            eFOB = 15,
            eN_A = 16,
            ePPA = 17,
            ePPD = 18,
            Invalid = -1
        }
    }
    /// <summary>
    /// Simple-type wrapper with an empty instantiateMembers and its own binder index for
    /// StaticInfo.
    /// </summary>
    public class CustomCodeType : TypeBase
    {
        public static new Altova.Xml.Meta.SimpleType StaticInfo
        {
            get {return new Altova.Xml.Meta.SimpleType( Purchase_Invoice_TypeInfo.binder.Types[ Purchase_Invoice_TypeInfo._altova_ti_altova_CustomCodeType ] );}
        }
        
        public CustomCodeType(XmlNode init) : base(init)
        {
            instantiateMembers();
        }
        
        private void instantiateMembers()
        {
        }

    }
    /// <summary>
    /// Complex type with text content but no enumeration: Value reads and writes the text through
    /// the unnamed member with no range check, and there is no SetXsiType.
    /// </summary>
    public class CorporateNumberType : TypeBase
    {
        public static new Altova.Xml.Meta.ComplexType StaticInfo
        {
            get {return new Altova.Xml.Meta.ComplexType( Purchase_Invoice_TypeInfo.binder.Types[ Purchase_Invoice_TypeInfo._altova_ti_altova_CorporateNumberType ] );}
        }
        
        public CorporateNumberType(XmlNode init) : base(init)
        {
            instantiateMembers();
        }
        
        private void instantiateMembers()
        {
        }

        public String Value 
        { 
            get {
                Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
                return XmlTreeOperations.CastToString(Node, mi);
            }
            set {
                Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
                XmlTreeOperations.SetValue(Node, mi, value);
            }
        }
        

        /// <summary>
        /// Creates a new CorporateNumberType around the inner item on every read of Current; a
        /// non-XmlNode item fails the cast.
        /// </summary>
        internal class Enumerator : EnumeratorBase
        {
            public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
            
            public override object Current
            {
                get {
                    return new CorporateNumberType( (XmlNode)InnerCurrent );
                }
            }
        }
    }
    /// <summary>
    /// Simple-type counterpart with its own binder index; unlike CorporateNumberType, it exposes no
    /// Value accessor.
    /// </summary>
    public class CorporateNumberType2 : TypeBase
    {
        public static new Altova.Xml.Meta.SimpleType StaticInfo
        {
            get {return new Altova.Xml.Meta.SimpleType( Purchase_Invoice_TypeInfo.binder.Types[ Purchase_Invoice_TypeInfo._altova_ti_altova_CorporateNumberType2 ] );}
        }
        
        public CorporateNumberType2(XmlNode init) : base(init)
        {
            instantiateMembers();
        }
        
        private void instantiateMembers()
        {
        }

    }
}
