/*
 * Wraps XML nodes in typed objects for schema types: ActorType, Agreement, ChargeType and
 * CompanyKind are simple types that only list their allowed choices, while Address is a complex
 * type with four attribute accessors. Each StaticInfo getter builds a fresh metadata object from
 * an entry in MaterialStructureActual_TypeInfo.binder.Types, picked by an index constant. Every
 * constructor hands the node to TypeBase and then runs instantiateMembers, so Address's accessor
 * fields are filled before the constructor returns. Each accessor keeps its owner and its
 * MemberInfo, and every read or write goes through XmlTreeOperations against owner.Node at call
 * time, with nothing cached.
 */
namespace XmlV2Class.MaterialStructureActual
{
    using System;
    using System.Xml;
    using System.Collections;
    using Altova.TypeInfo;

    // ---- component _altova_ActorType ----

    public class ActorType : Altova.Xml.TypeBase
    {
        #region StaticInfo
        /// <summary>
        /// The new modifier hides the base StaticInfo, and each read builds a new SimpleType around
        /// the same binder entry, so two reads give distinct objects and comparing them by
        /// reference says nothing.
        /// </summary>
        public static new Altova.Xml.Meta.SimpleType StaticInfo {
            get { return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_ActorType]); }
        }
        #endregion

        // constructor
        public ActorType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

        // instantiate all potential members
        private void instantiateMembers()
        {
        }

        // choice names
        public enum EnumValues
        {
            /// <summary>
            /// Members take 0, 1 and 2 in declaration order under C# rules, so e1 is 0 and e3 is 2;
            /// inserting or reordering members shifts the numbers of all later ones.
            /// </summary>
            e1,            // "1"
            e2,            // "2"
            e3,            // "3"

            /// <summary>
            /// Set explicitly to -1 so it can never collide with a real choice, which always
            /// numbers from 0 upward.
            /// </summary>
            Invalid = -1     // not a valid choice
        }
    }

    // ---- component _altova_Address ----

    public class Address : Altova.Xml.TypeBase
    {
        #region StaticInfo
        /// <summary>
        /// ComplexType rather than SimpleType, because Address carries attribute members whose
        /// MemberInfo entries live in binder.Members.
        /// </summary>
        public static new Altova.Xml.Meta.ComplexType StaticInfo {
            get { return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_Address]); }
        }
        #endregion

        // constructor
        public Address(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

        // instantiate all potential members
        private void instantiateMembers()
        {
            // Each accessor gets this as owner plus its own MemberInfo looked up by index
            // constant; the fields stay null until this runs, and creating the accessors reads and
            // writes no XML.
            Street = new MemberAttribute_Street(this, MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_Address_altova_Street]);
            Ext_No = new MemberAttribute_Ext_No(this, MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_Address_altova_Ext_No]);
            Int_No = new MemberAttribute_Int_No(this, MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_Address_altova_Int_No]);
            Neighborhood = new MemberAttribute_Neighborhood(this, MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_Address_altova_Neighborhood]);
        }

        /// <summary>
        /// Neither the constructor nor the accessors call this, so a wrapped node carries no
        /// xsi:type from this class until it is invoked; the qualified name uses an empty
        /// namespace, so it names a no-namespace Address.
        /// </summary>
        public void SetXsiType()
        {
            // set the current node's xsi:type attribute so that upon save it refers to this schema type
            Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("Address", ""));
        }

        // sub component Street
        public MemberAttribute_Street Street;

        // sub component Ext_No
        public MemberAttribute_Ext_No Ext_No;

        // sub component Int_No
        public MemberAttribute_Int_No Int_No;

        // sub component Neighborhood
        public MemberAttribute_Neighborhood Neighborhood;

        /// <summary>
        /// Adapts an enumerator over XmlNodes into Address wrappers, so callers can iterate child
        /// nodes as typed objects.
        /// </summary>
        internal class Enumerator : EnumeratorBase
        {
            public Enumerator(IEnumerator inner)
                : base(inner) {}

            public override object Current
            {
                // Each read of Current builds a new Address, and with it four new accessors,
                // around the inner item; an inner item that is not an XmlNode makes the cast throw
                // InvalidCastException.
                get { return new Address((System.Xml.XmlNode) InnerCurrent);}
            }
        }
        // Attribute Member class
        public class MemberAttribute_Street
        {
            // constructor
            public MemberAttribute_Street( Altova.Xml.TypeBase owner, MemberInfo info )
            {
                this.owner = owner;
                this.info = info;
            }

            /// <summary>
            /// The getter locates the attribute on the owner's node through FindAttribute and
            /// converts it with CastToString, both driven by info; the setter hands the string to
            /// SetValue, so both sides see the live node.
            /// </summary>
            public string Value
            {
                get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
                set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
            }

            // check if the attribute exists at all
            public bool Exists()
            {
                // Presence is tested through owner.GetAttribute rather than FindAttribute; a null
                // result counts as absent.
                return owner.GetAttribute(info) != null;
            }

            public void Remove()
            {
                // Delegates to the owner, so the removal acts on the same node that Value reads.
                owner.RemoveAttribute( info );
            }

            public Altova.Xml.Meta.Attribute Info {
                // Wraps the stored MemberInfo in a new Meta.Attribute on every read.
                get { return new Altova.Xml.Meta.Attribute(info); }
            }
            
            /// <summary>
            /// Both fields are set once in the constructor and never reassigned here, so an
            /// accessor stays bound to one wrapper and one attribute.
            /// </summary>
            Altova.Xml.TypeBase owner;
            MemberInfo info;
        }

        // Attribute Member class
        public class MemberAttribute_Ext_No
        {
            // constructor
            public MemberAttribute_Ext_No( Altova.Xml.TypeBase owner, MemberInfo info )
            {
                // Same pattern as MemberAttribute_Street; only the MemberInfo passed in by Address
                // decides which attribute this accessor touches.
                this.owner = owner;
                this.info = info;
            }

            public string Value
            {
                // Reads and writes go to the owner's node through XmlTreeOperations, keyed by this
                // accessor's info.
                get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
                set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
            }

            // check if the attribute exists at all
            public bool Exists()
            {
                return owner.GetAttribute(info) != null;
            }

            public void Remove()
            {
                owner.RemoveAttribute( info );
            }

            public Altova.Xml.Meta.Attribute Info {
                get { return new Altova.Xml.Meta.Attribute(info); }
            }
            
            Altova.Xml.TypeBase owner;
            MemberInfo info;
        }

        // Attribute Member class
        public class MemberAttribute_Int_No
        {
            // constructor
            public MemberAttribute_Int_No( Altova.Xml.TypeBase owner, MemberInfo info )
            {
                // Same shape as the other accessors; the Int_No MemberInfo from binder.Members is
                // the only difference.
                this.owner = owner;
                this.info = info;
            }

            public string Value
            {
                // Each get converts the current attribute through CastToString, so a value set
                // elsewhere on the node shows up here at once.
                get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
                set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
            }

            // check if the attribute exists at all
            public bool Exists()
            {
                return owner.GetAttribute(info) != null;
            }

            public void Remove()
            {
                owner.RemoveAttribute( info );
            }

            public Altova.Xml.Meta.Attribute Info {
                get { return new Altova.Xml.Meta.Attribute(info); }
            }
            
            Altova.Xml.TypeBase owner;
            MemberInfo info;
        }

        // Attribute Member class
        public class MemberAttribute_Neighborhood
        {
            // constructor
            public MemberAttribute_Neighborhood( Altova.Xml.TypeBase owner, MemberInfo info )
            {
                // Same pattern again, bound to the Neighborhood MemberInfo supplied by Address.
                this.owner = owner;
                this.info = info;
            }

            public string Value
            {
                get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
                set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
            }

            // check if the attribute exists at all
            public bool Exists()
            {
                // A null from GetAttribute means absent, matching the other accessors.
                return owner.GetAttribute(info) != null;
            }

            public void Remove()
            {
                owner.RemoveAttribute( info );
            }

            public Altova.Xml.Meta.Attribute Info {
                get { return new Altova.Xml.Meta.Attribute(info); }
            }
            
            Altova.Xml.TypeBase owner;
            MemberInfo info;
        }
    }

    // ---- component _altova_Agreement ----

    public class Agreement : Altova.Xml.TypeBase
    {
        #region StaticInfo
        /// <summary>
        /// Like ActorType, builds a fresh SimpleType from its own binder entry on every read.
        /// </summary>
        public static new Altova.Xml.Meta.SimpleType StaticInfo {
            get { return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_Agreement]); }
        }
        #endregion

        // constructor
        public Agreement(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

        // instantiate all potential members
        private void instantiateMembers()
        {
        }

        // choice names
        public enum EnumValues
        {
            eG3,            // "G3"
            eTLCUEM,            // "TLCUEM"
            eTLCAN,            // "TLCAN"
            /// <summary>
            /// The schema string holds a hyphen, which C# identifiers cannot contain, so the
            /// identifier uses an underscore instead; the same holds for eM_B through eM_N.
            /// </summary>
            eM_CR,            // "M-CR"
            eM_B,            // "M-B"
            eM_CH,            // "M-CH"
            eTN,            // "TN"
            eM_U,            // "M-U"
            eM_I,            // "M-I"
            eM_N,            // "M-N"
            eAAE,            // "AAE"
            eAELC,            // "AELC"
            /// <summary>
            /// An ordinary choice numbered 12, distinct from Invalid; a document holding "NONE" is
            /// a valid value, not a missing one.
            /// </summary>
            eNONE,            // "NONE"

            /// <summary>
            /// Explicit -1 keeps it clear of the thirteen choices, which run 0 to 12.
            /// </summary>
            Invalid = -1     // not a valid choice
        }
    }

    // ---- component _altova_ChargeType ----

    public class ChargeType : Altova.Xml.TypeBase
    {
        #region StaticInfo
        /// <summary>
        /// Builds a new SimpleType from the ChargeType binder entry on each read.
        /// </summary>
        public static new Altova.Xml.Meta.SimpleType StaticInfo {
            get { return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_ChargeType]); }
        }
        #endregion

        // constructor
        public ChargeType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

        // instantiate all potential members
        private void instantiateMembers()
        {
        }

        // choice names
        public enum EnumValues
        {
            /// <summary>
            /// Choices number from 0 in declaration order, so eAIR is 0 and eFCR is 19.
            /// </summary>
            eAIR,            // "AIR"
            eBLK,            // "BLK"
            eBBK,            // "BBK"
            /// <summary>
            /// Unlike the other members, this identifier is not its schema string with an e prefix,
            /// so code that derives identifiers from strings has to handle it separately.
            /// </summary>
            eLSE2,            // "LSE"
            eULD,            // "ULD"
            eLQD,            // "LQD"
            eMAI,            // "MAI"
            eOBC,            // "OBC"
            eUNA,            // "UNA"
            eOTH,            // "OTH"
            eCHA,            // "CHA"
            eFTL,            // "FTL"
            eLTL,            // "LTL"
            eFER,            // "FER"
            eCON,            // "CON"
            eCOM,            // "COM"
            eFCL,            // "FCL"
            eLCL,            // "LCL"
            eCLR,            // "CLR"
            eFCR,            // "FCR"

            Invalid = -1     // not a valid choice
        }
    }

    // ---- component _altova_CompanyKind ----

    public class CompanyKind : Altova.Xml.TypeBase
    {
        #region StaticInfo
        /// <summary>
        /// Builds a new SimpleType from the CompanyKind binder entry on each read.
        /// </summary>
        public static new Altova.Xml.Meta.SimpleType StaticInfo {
            get { return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_CompanyKind]); }
        }
        #endregion

        // constructor
        public CompanyKind(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

        // instantiate all potential members
        private void instantiateMembers()
        {
        }

        // choice names
        public enum EnumValues
        {
            ePRODUCER,            // "PRODUCER"
            eSERVICES,            // "SERVICES"
            eTRADER,            // "TRADER"
            /// <summary>
            /// The hyphen in "TRADER-PRODUCER" becomes an underscore in the identifier; numbered 3,
            /// after ePRODUCER at 0.
            /// </summary>
            eTRADER_PRODUCER,            // "TRADER-PRODUCER"

            /// <summary>
            /// Explicit -1, outside the 0 to 3 range of the real choices.
            /// </summary>
            Invalid = -1     // not a valid choice
        }
    }
}
