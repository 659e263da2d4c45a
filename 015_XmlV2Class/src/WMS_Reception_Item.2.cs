/*
 * Typed wrappers over XML nodes. Each class holds an XmlNode through Altova.Xml.TypeBase and reads
 * or writes the node's content through XmlTreeOperations. The MemberInfo used for that comes from
 * WMS_Reception_Item_TypeInfo.binder.Members at a fixed index. The classes come in pairs: one has
 * a string or decimal Value, a nested Enumerator and a ComplexType descriptor, while its numbered
 * partner has only a SimpleType descriptor. OrderClassificationType also maps its text to a
 * two-member enum by facet position and can add an xsi:type attribute.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Altova.Xml;
using Altova.Types;
using Altova;
using System.Collections.Generic;

using System.Xml.XPath;

    namespace XmlV2Class.WMS_Reception_Item {
    /// <summary>
    /// Wraps a node whose text is expected to be one of two enumeration facets. Besides the raw
    /// Value, it offers EnumerationValue, which converts between that text and EnumValues by facet
    /// position.
    /// </summary>
    public class OrderClassificationType : Altova.Xml.TypeBase {
        		/// <summary>
        		/// Builds a new ComplexType descriptor from the binder's type table on every get,
        		/// so two reads return distinct objects over the same type data.
        		/// </summary>
        		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_OrderClassificationType]);
			}
		}

        /// <summary>
        /// Passes the node to TypeBase; every accessor below works through Node, and each getter
        /// reads it again on each call instead of keeping the text in a field.
        /// </summary>
        public OrderClassificationType(XmlNode init) : base(init)
        {


            // instantiateMembers has an empty body in this class, so this call adds nothing to
            // construction beyond the base constructor.
            instantiateMembers();
        }

        private void instantiateMembers()
        {

        }

        /// <summary>
        /// The numbers line up with facet positions offset by one: the setter writes facets[1] for
        /// eM and facets[2] for eS. Invalid is -1, which lies outside the range the setter accepts.
        /// </summary>
        public enum EnumValues
        {
            eM = 0,
            eS = 1, 
           
            Invalid = -1,
        }

        public EnumValues EnumerationValue
        {
            get
            {
                // Every accessor of this class looks up the same unnamed member entry, so the enum
                // view and the raw Value read and write the same content of Node.
                Altova.TypeInfo.MemberInfo mi = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
                // The current text goes in together with 1 and 2, which match the setter's facet
                // offset of one and its count of two values. The returned index is cast directly
                // to EnumValues with no further range check here.
                return (EnumValues)GetEnumerationIndex( mi, XmlTreeOperations.CastToString( Node, mi ), 1, 2);                
            }
            set
            {
                Altova.TypeInfo.MemberInfo mi = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
                // Only 0 and 1 pass this check. Example: eS is 1, so facets[1 + 1].stringValue is
                // written. Invalid (-1), or any integer cast to EnumValues outside 0..1, throws
                // IndexOutOfRangeException before Node is touched.
                if (value >= 0 && value < (EnumValues)2)
					XmlTreeOperations.SetValue (Node, mi, mi.DataType.facets[(int)value + 1].stringValue);
                else
                    throw new IndexOutOfRangeException();
            }
        }


      
        /// <summary>
        /// Raw text access that sits alongside EnumerationValue. The setter passes any string
        /// straight to SetValue, with no check in this code against the two facets the enum view
        /// relies on.
        /// </summary>
        public string Value
        {
            get
            {
                Altova.TypeInfo.MemberInfo mi = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
                return XmlTreeOperations.CastToString (Node, mi);
            }
            set
            {
                Altova.TypeInfo.MemberInfo mi = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
				XmlTreeOperations.SetValue (Node, mi, value);
            }
        }
        /// <summary>
        /// Writes an xsi:type attribute in the XML Schema instance namespace whose value is the
        /// qualified name OrderClassification with an empty namespace URI.
        /// </summary>
        public void SetXsiType()
        {
            XmlTreeOperations.SetAttribute(Node, "xsi:type", @"http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("OrderClassification", ""));
        }

        /// <summary>
        /// The new modifier hides an Enumerator inherited through TypeBase. Current wraps each
        /// inner item in a fresh OrderClassificationType, and the cast throws InvalidCastException
        /// for a non-null item that is not an XmlNode.
        /// </summary>
        internal new class Enumerator : EnumeratorBase
        {
            public Enumerator(IEnumerator inner) : base(inner)
            {
            }

            public override object Current
            {
                // A new wrapper is built on each read of Current, so two reads at the same
                // position give different objects over the same node.
                get { return new OrderClassificationType((System.Xml.XmlNode)this.InnerCurrent); }
            }
        }

    }
        /// <summary>
        /// Wraps a node whose content is handled as plain text, read and written as a string
        /// through the CostCenterNumberType member entry.
        /// </summary>
        public class CostCenterNumberType : Altova.Xml.TypeBase {
        		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			get
			{
				// As with every StaticInfo here, each call allocates a fresh descriptor; a caller
				// that reads it repeatedly gets equal content but separate instances.
				return new Altova.Xml.Meta.ComplexType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_CostCenterNumberType]);
			}
		}

        public CostCenterNumberType(XmlNode init) : base(init)
        {


            // Empty member setup, so the object is ready as soon as the base constructor has
            // stored the node.
            instantiateMembers();
        }

        private void instantiateMembers()
        {

        }

      

        public string Value
        {
            get
            {
                // CastToString reads Node's content as this member entry describes it; nothing in
                // this class trims or validates the result.
                Altova.TypeInfo.MemberInfo mi = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_CostCenterNumberType_altova_unnamed];
                return XmlTreeOperations.CastToString (Node, mi);
            }
            set
            {
                // The string is passed unchanged to SetValue for this member; no length or format
                // rule is applied on this side.
                Altova.TypeInfo.MemberInfo mi = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_CostCenterNumberType_altova_unnamed];
				XmlTreeOperations.SetValue (Node, mi, value);
            }
        }

        /// <summary>
        /// Lets a sequence of XmlNode items be walked as CostCenterNumberType objects. Items that
        /// are not XmlNode fail at the cast in Current.
        /// </summary>
        internal new class Enumerator : EnumeratorBase
        {
            public Enumerator(IEnumerator inner) : base(inner)
            {
            }

            public override object Current
            {
                get { return new CostCenterNumberType((System.Xml.XmlNode)this.InnerCurrent); }
            }
        }

    }
        /// <summary>
        /// Partner of CostCenterNumberType that describes itself as a SimpleType. It declares no
        /// Value or Enumerator, so code holding it has only what TypeBase provides.
        /// </summary>
        public class CostCenterNumberType2 : Altova.Xml.TypeBase {
        		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			get
			{
				// Uses the SimpleType wrapper rather than ComplexType, built from this class's own
				// entry in binder.Types.
				return new Altova.Xml.Meta.SimpleType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_CostCenterNumberType2]);
			}
		}

        public CostCenterNumberType2(XmlNode init) : base(init)
        {


            instantiateMembers();
        }

        private void instantiateMembers()
        {

        }

    }
        /// <summary>
        /// Same string pattern as CostCenterNumberType, bound to the LedgerAccountNumberType member
        /// entry. Pointing the index constant elsewhere would make Value read and write under
        /// another member's metadata.
        /// </summary>
        public class LedgerAccountNumberType : Altova.Xml.TypeBase {
        		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_LedgerAccountNumberType]);
			}
		}

        public LedgerAccountNumberType(XmlNode init) : base(init)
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
                // The lookup happens on every get, so Value always reflects Node's current content
                // and not a snapshot taken at construction.
                Altova.TypeInfo.MemberInfo mi = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_LedgerAccountNumberType_altova_unnamed];
                return XmlTreeOperations.CastToString (Node, mi);
            }
            set
            {
                Altova.TypeInfo.MemberInfo mi = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_LedgerAccountNumberType_altova_unnamed];
				// The getter and setter use the same member index; keep them in step when editing,
				// or a write and the following read will disagree.
				XmlTreeOperations.SetValue (Node, mi, value);
            }
        }

        internal new class Enumerator : EnumeratorBase
        {
            public Enumerator(IEnumerator inner) : base(inner)
            {
            }

            public override object Current
            {
                // Wraps each inner XmlNode as a LedgerAccountNumberType on demand; the underlying
                // enumerator decides the order and the end of the sequence.
                get { return new LedgerAccountNumberType((System.Xml.XmlNode)this.InnerCurrent); }
            }
        }

    }
        /// <summary>
        /// SimpleType counterpart of LedgerAccountNumberType with no accessors of its own.
        /// </summary>
        public class LedgerAccountNumberType2 : Altova.Xml.TypeBase {
        		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_LedgerAccountNumberType2]);
			}
		}

        public LedgerAccountNumberType2(XmlNode init) : base(init)
        {


            instantiateMembers();
        }

        private void instantiateMembers()
        {

        }

    }
        /// <summary>
        /// String-valued wrapper for the SubLedgerAccountNumberType member, built the same way as
        /// the other number types in this namespace.
        /// </summary>
        public class SubLedgerAccountNumberType : Altova.Xml.TypeBase {
        		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_SubLedgerAccountNumberType]);
			}
		}

        public SubLedgerAccountNumberType(XmlNode init) : base(init)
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
                // Reads Node as a string through this type's own member entry; a mismatched entry
                // would apply the wrong member's conversion rules.
                Altova.TypeInfo.MemberInfo mi = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_SubLedgerAccountNumberType_altova_unnamed];
                return XmlTreeOperations.CastToString (Node, mi);
            }
            set
            {
                Altova.TypeInfo.MemberInfo mi = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_SubLedgerAccountNumberType_altova_unnamed];
				// Writes the given string through SetValue; the getter reads it back from Node on
				// its next call.
				XmlTreeOperations.SetValue (Node, mi, value);
            }
        }

        internal new class Enumerator : EnumeratorBase
        {
            public Enumerator(IEnumerator inner) : base(inner)
            {
            }

            public override object Current
            {
                // The cast to XmlNode precedes construction, so a non-null item of the wrong type
                // fails here rather than inside the wrapper.
                get { return new SubLedgerAccountNumberType((System.Xml.XmlNode)this.InnerCurrent); }
            }
        }

    }
        /// <summary>
        /// Descriptor-only partner of SubLedgerAccountNumberType; StaticInfo reports it as a
        /// SimpleType.
        /// </summary>
        public class SubLedgerAccountNumberType2 : Altova.Xml.TypeBase {
        		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_SubLedgerAccountNumberType2]);
			}
		}

        public SubLedgerAccountNumberType2(XmlNode init) : base(init)
        {


            instantiateMembers();
        }

        private void instantiateMembers()
        {

        }

    }
        /// <summary>
        /// String wrapper for the WarehouseNumberType member. Its layout matches the other string
        /// types: a member lookup, then a cast or set.
        /// </summary>
        public class WarehouseNumberType : Altova.Xml.TypeBase {
        		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_WarehouseNumberType]);
			}
		}

        public WarehouseNumberType(XmlNode init) : base(init)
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
                // Fetches the member descriptor for every access instead of storing it in a field,
                // so no state is held beyond Node.
                Altova.TypeInfo.MemberInfo mi = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_WarehouseNumberType_altova_unnamed];
                return XmlTreeOperations.CastToString (Node, mi);
            }
            set
            {
                Altova.TypeInfo.MemberInfo mi = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_WarehouseNumberType_altova_unnamed];
				// Passes the value through unchanged, which leaves any format checks to SetValue
				// and the metadata behind it.
				XmlTreeOperations.SetValue (Node, mi, value);
            }
        }

        internal new class Enumerator : EnumeratorBase
        {
            public Enumerator(IEnumerator inner) : base(inner)
            {
            }

            public override object Current
            {
                // Produces a WarehouseNumberType per inner node, allocating a new object for each
                // read of Current.
                get { return new WarehouseNumberType((System.Xml.XmlNode)this.InnerCurrent); }
            }
        }

    }
        /// <summary>
        /// SimpleType partner of WarehouseNumberType, exposing only its static descriptor.
        /// </summary>
        public class WarehouseNumberType2 : Altova.Xml.TypeBase {
        		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_WarehouseNumberType2]);
			}
		}

        public WarehouseNumberType2(XmlNode init) : base(init)
        {


            instantiateMembers();
        }

        private void instantiateMembers()
        {

        }

    }
        /// <summary>
        /// String wrapper for CompanyNumberType3. The suffix is part of the name and selects its
        /// own type and member index constants.
        /// </summary>
        public class CompanyNumberType3 : Altova.Xml.TypeBase {
        		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_CompanyNumberType3]);
			}
		}

        public CompanyNumberType3(XmlNode init) : base(init)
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
                // Uses the CompanyNumberType3 member entry; the name here must stay aligned with
                // the one used in the setter below.
                Altova.TypeInfo.MemberInfo mi = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_CompanyNumberType3_altova_unnamed];
                return XmlTreeOperations.CastToString (Node, mi);
            }
            set
            {
                Altova.TypeInfo.MemberInfo mi = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_CompanyNumberType3_altova_unnamed];
				XmlTreeOperations.SetValue (Node, mi, value);
            }
        }

        internal new class Enumerator : EnumeratorBase
        {
            public Enumerator(IEnumerator inner) : base(inner)
            {
            }

            public override object Current
            {
                // Each enumerated node becomes a new CompanyNumberType3 sharing that node with any
                // other wrapper built over it.
                get { return new CompanyNumberType3((System.Xml.XmlNode)this.InnerCurrent); }
            }
        }

    }
        /// <summary>
        /// Descriptor-only class paired with CompanyNumberType3; its StaticInfo is a SimpleType.
        /// </summary>
        public class CompanyNumberType4 : Altova.Xml.TypeBase {
        		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_CompanyNumberType4]);
			}
		}

        public CompanyNumberType4(XmlNode init) : base(init)
        {


            instantiateMembers();
        }

        private void instantiateMembers()
        {

        }

    }
        /// <summary>
        /// String wrapper for the OrderNumberType member, following the shared accessor layout.
        /// </summary>
        public class OrderNumberType : Altova.Xml.TypeBase {
        		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_OrderNumberType]);
			}
		}

        public OrderNumberType(XmlNode init) : base(init)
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
                Altova.TypeInfo.MemberInfo mi = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_OrderNumberType_altova_unnamed];
                // Returns the node's content as text; what an absent value yields depends on
                // CastToString.
                return XmlTreeOperations.CastToString (Node, mi);
            }
            set
            {
                Altova.TypeInfo.MemberInfo mi = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_OrderNumberType_altova_unnamed];
				// Sets the node's text for this member; a later get reads it back through the same
				// entry.
				XmlTreeOperations.SetValue (Node, mi, value);
            }
        }

        internal new class Enumerator : EnumeratorBase
        {
            public Enumerator(IEnumerator inner) : base(inner)
            {
            }

            public override object Current
            {
                // Wraps the current inner node as an OrderNumberType each time it is read.
                get { return new OrderNumberType((System.Xml.XmlNode)this.InnerCurrent); }
            }
        }

    }
        /// <summary>
        /// SimpleType partner of OrderNumberType with no Value property.
        /// </summary>
        public class OrderNumberType2 : Altova.Xml.TypeBase {
        		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_OrderNumberType2]);
			}
		}

        public OrderNumberType2(XmlNode init) : base(init)
        {


            instantiateMembers();
        }

        private void instantiateMembers()
        {

        }

    }
        /// <summary>
        /// Unlike the string wrappers above, its Value is a decimal, so reads go through
        /// CastToDecimal and writes use the decimal form of SetValue.
        /// </summary>
        public class UnitPriceType3 : Altova.Xml.TypeBase {
        		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_UnitPriceType3]);
			}
		}

        public UnitPriceType3(XmlNode init) : base(init)
        {


            instantiateMembers();
        }

        private void instantiateMembers()
        {

        }

      

        public decimal Value
        {
            get
            {
                Altova.TypeInfo.MemberInfo mi = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_UnitPriceType3_altova_unnamed];
                // Converts the node's text to decimal for this member; text that cannot be
                // converted is handled inside CastToDecimal, not here.
                return XmlTreeOperations.CastToDecimal (Node, mi);
            }
            set
            {
                Altova.TypeInfo.MemberInfo mi = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_UnitPriceType3_altova_unnamed];
				// Passes a decimal, so turning the number into text happens in SetValue rather
				// than in this class.
				XmlTreeOperations.SetValue (Node, mi, value);
            }
        }

        internal new class Enumerator : EnumeratorBase
        {
            public Enumerator(IEnumerator inner) : base(inner)
            {
            }

            public override object Current
            {
                // Yields a new UnitPriceType3 per inner node, in the order the inner enumerator
                // supplies them.
                get { return new UnitPriceType3((System.Xml.XmlNode)this.InnerCurrent); }
            }
        }

    }
        /// <summary>
        /// SimpleType partner of UnitPriceType3 that carries no decimal accessor of its own.
        /// </summary>
        public class UnitPriceType4 : Altova.Xml.TypeBase {
        		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_UnitPriceType4]);
			}
		}

        public UnitPriceType4(XmlNode init) : base(init)
        {


            instantiateMembers();
        }

        private void instantiateMembers()
        {

        }

    }
        /// <summary>
        /// Decimal wrapper for the PUMQuantityType member, laid out the same way as UnitPriceType3.
        /// </summary>
        public class PUMQuantityType : Altova.Xml.TypeBase {
        		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_PUMQuantityType]);
			}
		}

        public PUMQuantityType(XmlNode init) : base(init)
        {


            instantiateMembers();
        }

        private void instantiateMembers()
        {

        }

      

        public decimal Value
        {
            get
            {
                Altova.TypeInfo.MemberInfo mi = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_PUMQuantityType_altova_unnamed];
                // Reads the quantity as decimal, which keeps the exact base-ten digits instead of
                // the binary rounding a double would introduce.
                return XmlTreeOperations.CastToDecimal (Node, mi);
            }
            set
            {
                Altova.TypeInfo.MemberInfo mi = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_PUMQuantityType_altova_unnamed];
				// The decimal goes straight to SetValue with no sign or range check in this class.
				XmlTreeOperations.SetValue (Node, mi, value);
            }
        }

        internal new class Enumerator : EnumeratorBase
        {
            public Enumerator(IEnumerator inner) : base(inner)
            {
            }

            public override object Current
            {
                get { return new PUMQuantityType((System.Xml.XmlNode)this.InnerCurrent); }
            }
        }

    }
        /// <summary>
        /// Descriptor-only partner of PUMQuantityType.
        /// </summary>
        public class PUMQuantityType2 : Altova.Xml.TypeBase {
        		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_PUMQuantityType2]);
			}
		}

        public PUMQuantityType2(XmlNode init) : base(init)
        {


            instantiateMembers();
        }

        private void instantiateMembers()
        {

        }

    }
        /// <summary>
        /// Decimal wrapper for the CUMQuantityType member, the same design as PUMQuantityType but
        /// bound to its own entries.
        /// </summary>
        public class CUMQuantityType : Altova.Xml.TypeBase {
        		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_CUMQuantityType]);
			}
		}

        public CUMQuantityType(XmlNode init) : base(init)
        {


            instantiateMembers();
        }

        private void instantiateMembers()
        {

        }

      

        public decimal Value
        {
            get
            {
                Altova.TypeInfo.MemberInfo mi = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_CUMQuantityType_altova_unnamed];
                // Uses the CUMQuantityType member entry; swapping it with PUMQuantityType's would
                // make each class convert under the other's metadata.
                return XmlTreeOperations.CastToDecimal (Node, mi);
            }
            set
            {
                Altova.TypeInfo.MemberInfo mi = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_CUMQuantityType_altova_unnamed];
				XmlTreeOperations.SetValue (Node, mi, value);
            }
        }

        internal new class Enumerator : EnumeratorBase
        {
            public Enumerator(IEnumerator inner) : base(inner)
            {
            }

            public override object Current
            {
                // Builds one CUMQuantityType per inner node on each read of Current.
                get { return new CUMQuantityType((System.Xml.XmlNode)this.InnerCurrent); }
            }
        }

    }
        /// <summary>
        /// SimpleType partner of CUMQuantityType exposing only StaticInfo.
        /// </summary>
        public class CUMQuantityType2 : Altova.Xml.TypeBase {
        		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_CUMQuantityType2]);
			}
		}

        public CUMQuantityType2(XmlNode init) : base(init)
        {


            instantiateMembers();
        }

        private void instantiateMembers()
        {

        }

    }
        /// <summary>
        /// String wrapper for the CommentsType3 member. Its Value takes free text of whatever
        /// length the metadata allows.
        /// </summary>
        public class CommentsType3 : Altova.Xml.TypeBase {
        		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_CommentsType3]);
			}
		}

        public CommentsType3(XmlNode init) : base(init)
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
                Altova.TypeInfo.MemberInfo mi = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_CommentsType3_altova_unnamed];
                // Reads the text as CastToString gives it; nothing in this class trims or shortens
                // it.
                return XmlTreeOperations.CastToString (Node, mi);
            }
            set
            {
                Altova.TypeInfo.MemberInfo mi = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_CommentsType3_altova_unnamed];
				// Writes the string unchanged through SetValue for this member.
				XmlTreeOperations.SetValue (Node, mi, value);
            }
        }

        internal new class Enumerator : EnumeratorBase
        {
            public Enumerator(IEnumerator inner) : base(inner)
            {
            }

            public override object Current
            {
                // Wraps each inner node as CommentsType3; the cast rule matches the other
                // enumerators in this namespace.
                get { return new CommentsType3((System.Xml.XmlNode)this.InnerCurrent); }
            }
        }

    }
        /// <summary>
        /// SimpleType partner of CommentsType3 and the last pair here, again with no accessors.
        /// </summary>
        public class CommentsType4 : Altova.Xml.TypeBase {
        		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_CommentsType4]);
			}
		}

        public CommentsType4(XmlNode init) : base(init)
        {


            instantiateMembers();
        }

        /// <summary>
        /// Empty like the other instantiateMembers bodies; any member setup added here would run at
        /// the end of the constructor.
        /// </summary>
        private void instantiateMembers()
        {

        }

    }
}
