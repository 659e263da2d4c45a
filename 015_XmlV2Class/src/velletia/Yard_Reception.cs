/*
 * Wraps nodes of a System.Xml tree in typed classes that come in pairs: a class described by a
 * ComplexType with a Value property, and a class described by a SimpleType that offers only its
 * metadata and construction. Each class finds its descriptor in
 * Yard_Reception_TypeInfo.binder.Types by a fixed index constant, and each Value finds its member
 * descriptor in binder.Members the same way, so these constants must match the binder's tables.
 * Value reads and writes go through Altova.Xml.XmlTreeOperations, which converts between the node
 * and a string or decimal by that member descriptor. Each complex class nests an Enumerator that
 * turns a sequence of raw XmlNode items into instances of that class.
 */
namespace XmlV2Class.Yard_Reception {
    using System.Collections;
    
    
    /// <summary>
    /// Holds no state of its own beyond the node kept by TypeBase, so several instances built over
    /// the same XmlNode see and change the same data.
    /// </summary>
    public class LedgerAccountNumberType : Altova.Xml.TypeBase {
        
        /// <summary>
        /// A new ComplexType object is built on every read, wrapping the binder entry at the fixed
        /// index; callers that compare the result by reference will not get the same object twice.
        /// </summary>
        public static Altova.Xml.Meta.ComplexType StaticInfo {
            get {
                return (new Altova.Xml.Meta.ComplexType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_LedgerAccountNumberType]));
            }
        }
        
        /// <summary>
        /// The node is handed to the base constructor first, so Node is already set when
        /// instantiateMembers runs.
        /// </summary>
        public LedgerAccountNumberType(System.Xml.XmlNode init) : 
                base(init) {
            // Called after base construction; because instantiateMembers is empty here, the
            // wrapper has no child members to set up.
            instantiateMembers();
        }
        
        /// <summary>
        /// Has an empty body; any per-member setup added later would run on each construction and
        /// each enumerated item.
        /// </summary>
        private void instantiateMembers() {
        }
        
        /// <summary>
        /// Reads and writes are not cached: every get converts from the node again and every set
        /// writes straight into it, so a change made through another wrapper of the same node shows
        /// on the next read.
        /// </summary>
        public string Value {
            get {
                // The member descriptor is fetched on each access rather than kept in a field; it
                // tells CastToString which part of the node holds the value.
                Altova.TypeInfo.MemberInfo ati = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_LedgerAccountNumberType_altova_unnamed];
                // Conversion to string is left to CastToString, so what comes back for an empty or
                // missing value depends on that method.
                return (Altova.Xml.XmlTreeOperations.CastToString(this.Node, ati));
            }
            set {
                Altova.TypeInfo.MemberInfo ati = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_LedgerAccountNumberType_altova_unnamed];
                // The same member descriptor as the getter is used, so a value set here is read
                // back from the same place by the getter.
                Altova.Xml.XmlTreeOperations.SetValue(this.Node, ati, value);
            }
        }
        
        /// <summary>
        /// Declared internal, so only code in this assembly can wrap an IEnumerator this way;
        /// stepping and resetting are left to EnumeratorBase.
        /// </summary>
        internal class Enumerator : EnumeratorBase {
            
            public Enumerator(IEnumerator inner) : 
                    base(inner) {
            }
            
            public override System.Object Current {
                get {
                    // Each read of Current makes a fresh wrapper around the same node; the cast
                    // throws InvalidCastException if the inner sequence yields an item that is not
                    // an XmlNode.
                    return (new LedgerAccountNumberType(((System.Xml.XmlNode)(InnerCurrent))));
                }
            }
        }
    }
    
    /// <summary>
    /// Has no Value property, so its content can only be reached through the node kept by TypeBase.
    /// </summary>
    public class LedgerAccountNumberType2 : Altova.Xml.TypeBase {
        
        /// <summary>
        /// Built on every read like the complex types, but as a SimpleType around the entry at its
        /// own index in binder.Types.
        /// </summary>
        public static Altova.Xml.Meta.SimpleType StaticInfo {
            get {
                return (new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_LedgerAccountNumberType2]));
            }
        }
        
        /// <summary>
        /// Takes the node as given and keeps it through the base constructor, with no check of its
        /// own on the node.
        /// </summary>
        public LedgerAccountNumberType2(System.Xml.XmlNode init) : 
                base(init) {
            instantiateMembers();
        }
        
        private void instantiateMembers() {
        }
    }
    
    /// <summary>
    /// Same shape as LedgerAccountNumberType, but reads its descriptors through the
    /// SubLedgerAccountNumberType index constants.
    /// </summary>
    public class SubLedgerAccountNumberType : Altova.Xml.TypeBase {
        
        /// <summary>
        /// Indexes binder.Types with the SubLedgerAccountNumberType constant, so a wrong constant
        /// here would return another type's metadata without any error.
        /// </summary>
        public static Altova.Xml.Meta.ComplexType StaticInfo {
            get {
                return (new Altova.Xml.Meta.ComplexType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_SubLedgerAccountNumberType]));
            }
        }
        
        /// <summary>
        /// Construction does no work beyond keeping the node and calling the empty
        /// instantiateMembers.
        /// </summary>
        public SubLedgerAccountNumberType(System.Xml.XmlNode init) : 
                base(init) {
            instantiateMembers();
        }
        
        private void instantiateMembers() {
        }
        
        /// <summary>
        /// Value is a string here; the node is read and written afresh on each call.
        /// </summary>
        public string Value {
            get {
                // Uses the SubLedgerAccountNumberType member constant, not
                // LedgerAccountNumberType's, so the two classes read their values by different
                // descriptors.
                Altova.TypeInfo.MemberInfo ati = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_SubLedgerAccountNumberType_altova_unnamed];
                return (Altova.Xml.XmlTreeOperations.CastToString(this.Node, ati));
            }
            set {
                Altova.TypeInfo.MemberInfo ati = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_SubLedgerAccountNumberType_altova_unnamed];
                // The string is passed to the string overload of SetValue, chosen by the static
                // type of value.
                Altova.Xml.XmlTreeOperations.SetValue(this.Node, ati, value);
            }
        }
        
        internal class Enumerator : EnumeratorBase {
            
            public Enumerator(IEnumerator inner) : 
                    base(inner) {
            }
            
            public override System.Object Current {
                get {
                    // Wraps each inner item as SubLedgerAccountNumberType; the item must be an
                    // XmlNode or the cast fails.
                    return (new SubLedgerAccountNumberType(((System.Xml.XmlNode)(InnerCurrent))));
                }
            }
        }
    }
    
    /// <summary>
    /// Paired with SubLedgerAccountNumberType, offering only metadata through its own index in
    /// binder.Types.
    /// </summary>
    public class SubLedgerAccountNumberType2 : Altova.Xml.TypeBase {
        
        public static Altova.Xml.Meta.SimpleType StaticInfo {
            get {
                return (new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_SubLedgerAccountNumberType2]));
            }
        }
        
        public SubLedgerAccountNumberType2(System.Xml.XmlNode init) : 
                base(init) {
            instantiateMembers();
        }
        
        private void instantiateMembers() {
        }
    }
    
    /// <summary>
    /// Works like the other string-valued classes; only the index constants it hands to the binder
    /// differ.
    /// </summary>
    public class WarehouseNumberType : Altova.Xml.TypeBase {
        
        public static Altova.Xml.Meta.ComplexType StaticInfo {
            get {
                // The WarehouseNumberType constant selects this class's descriptor among all the
                // binder's types.
                return (new Altova.Xml.Meta.ComplexType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_WarehouseNumberType]));
            }
        }
        
        public WarehouseNumberType(System.Xml.XmlNode init) : 
                base(init) {
            instantiateMembers();
        }
        
        private void instantiateMembers() {
        }
        
        public string Value {
            get {
                // Getter and setter each fetch the WarehouseNumberType member descriptor, keeping
                // both sides tied to the same member.
                Altova.TypeInfo.MemberInfo ati = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_WarehouseNumberType_altova_unnamed];
                return (Altova.Xml.XmlTreeOperations.CastToString(this.Node, ati));
            }
            set {
                Altova.TypeInfo.MemberInfo ati = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_WarehouseNumberType_altova_unnamed];
                Altova.Xml.XmlTreeOperations.SetValue(this.Node, ati, value);
            }
        }
        
        internal class Enumerator : EnumeratorBase {
            
            public Enumerator(IEnumerator inner) : 
                    base(inner) {
            }
            
            public override System.Object Current {
                get {
                    // Two reads of Current at the same position yield two different
                    // WarehouseNumberType objects over one node.
                    return (new WarehouseNumberType(((System.Xml.XmlNode)(InnerCurrent))));
                }
            }
        }
    }
    
    /// <summary>
    /// Paired with WarehouseNumberType and described by a SimpleType instead of a ComplexType.
    /// </summary>
    public class WarehouseNumberType2 : Altova.Xml.TypeBase {
        
        public static Altova.Xml.Meta.SimpleType StaticInfo {
            get {
                return (new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_WarehouseNumberType2]));
            }
        }
        
        public WarehouseNumberType2(System.Xml.XmlNode init) : 
                base(init) {
            instantiateMembers();
        }
        
        private void instantiateMembers() {
        }
    }
    
    /// <summary>
    /// String-valued like LedgerAccountNumberType, with descriptors taken through the
    /// CompanyNumberType3 constants.
    /// </summary>
    public class CompanyNumberType3 : Altova.Xml.TypeBase {
        
        public static Altova.Xml.Meta.ComplexType StaticInfo {
            get {
                return (new Altova.Xml.Meta.ComplexType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_CompanyNumberType3]));
            }
        }
        
        public CompanyNumberType3(System.Xml.XmlNode init) : 
                base(init) {
            instantiateMembers();
        }
        
        private void instantiateMembers() {
        }
        
        /// <summary>
        /// Every get and set goes through the node, so the value can change between calls if other
        /// code edits the tree.
        /// </summary>
        public string Value {
            get {
                Altova.TypeInfo.MemberInfo ati = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_CompanyNumberType3_altova_unnamed];
                return (Altova.Xml.XmlTreeOperations.CastToString(this.Node, ati));
            }
            set {
                Altova.TypeInfo.MemberInfo ati = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_CompanyNumberType3_altova_unnamed];
                Altova.Xml.XmlTreeOperations.SetValue(this.Node, ati, value);
            }
        }
        
        internal class Enumerator : EnumeratorBase {
            
            public Enumerator(IEnumerator inner) : 
                    base(inner) {
            }
            
            public override System.Object Current {
                get {
                    // Wraps each inner item in a new CompanyNumberType3.
                    return (new CompanyNumberType3(((System.Xml.XmlNode)(InnerCurrent))));
                }
            }
        }
    }
    
    /// <summary>
    /// Paired with CompanyNumberType3 and gives only SimpleType metadata.
    /// </summary>
    public class CompanyNumberType4 : Altova.Xml.TypeBase {
        
        public static Altova.Xml.Meta.SimpleType StaticInfo {
            get {
                return (new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_CompanyNumberType4]));
            }
        }
        
        public CompanyNumberType4(System.Xml.XmlNode init) : 
                base(init) {
            instantiateMembers();
        }
        
        private void instantiateMembers() {
        }
    }
    
    /// <summary>
    /// String-valued; descriptors come through the OrderNumberType constants.
    /// </summary>
    public class OrderNumberType : Altova.Xml.TypeBase {
        
        public static Altova.Xml.Meta.ComplexType StaticInfo {
            get {
                return (new Altova.Xml.Meta.ComplexType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_OrderNumberType]));
            }
        }
        
        public OrderNumberType(System.Xml.XmlNode init) : 
                base(init) {
            instantiateMembers();
        }
        
        private void instantiateMembers() {
        }
        
        /// <summary>
        /// Returns the value as a string with no parsing, so any format check is left to
        /// CastToString and SetValue.
        /// </summary>
        public string Value {
            get {
                Altova.TypeInfo.MemberInfo ati = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_OrderNumberType_altova_unnamed];
                return (Altova.Xml.XmlTreeOperations.CastToString(this.Node, ati));
            }
            set {
                Altova.TypeInfo.MemberInfo ati = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_OrderNumberType_altova_unnamed];
                Altova.Xml.XmlTreeOperations.SetValue(this.Node, ati, value);
            }
        }
        
        internal class Enumerator : EnumeratorBase {
            
            public Enumerator(IEnumerator inner) : 
                    base(inner) {
            }
            
            public override System.Object Current {
                get {
                    // Wraps each inner XmlNode as OrderNumberType.
                    return (new OrderNumberType(((System.Xml.XmlNode)(InnerCurrent))));
                }
            }
        }
    }
    
    /// <summary>
    /// Paired with OrderNumberType and offers only SimpleType metadata.
    /// </summary>
    public class OrderNumberType2 : Altova.Xml.TypeBase {
        
        public static Altova.Xml.Meta.SimpleType StaticInfo {
            get {
                return (new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_OrderNumberType2]));
            }
        }
        
        public OrderNumberType2(System.Xml.XmlNode init) : 
                base(init) {
            instantiateMembers();
        }
        
        private void instantiateMembers() {
        }
    }
    
    /// <summary>
    /// Unlike the string-valued classes, Value here is a decimal, so reads convert the node's
    /// content to a number.
    /// </summary>
    public class UnitPriceType3 : Altova.Xml.TypeBase {
        
        public static Altova.Xml.Meta.ComplexType StaticInfo {
            get {
                return (new Altova.Xml.Meta.ComplexType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_UnitPriceType3]));
            }
        }
        
        public UnitPriceType3(System.Xml.XmlNode init) : 
                base(init) {
            instantiateMembers();
        }
        
        private void instantiateMembers() {
        }
        
        /// <summary>
        /// The getter uses CastToDecimal, so content that cannot be read as a decimal is handled by
        /// that method, not by this class.
        /// </summary>
        public decimal Value {
            get {
                Altova.TypeInfo.MemberInfo ati = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_UnitPriceType3_altova_unnamed];
                return (Altova.Xml.XmlTreeOperations.CastToDecimal(this.Node, ati));
            }
            set {
                Altova.TypeInfo.MemberInfo ati = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_UnitPriceType3_altova_unnamed];
                // Because value has static type decimal, the decimal overload of SetValue is
                // chosen; writing a string needs the node itself.
                Altova.Xml.XmlTreeOperations.SetValue(this.Node, ati, value);
            }
        }
        
        internal class Enumerator : EnumeratorBase {
            
            public Enumerator(IEnumerator inner) : 
                    base(inner) {
            }
            
            public override System.Object Current {
                get {
                    // Wraps each inner item as UnitPriceType3, keeping the decimal Value available
                    // on every enumerated element.
                    return (new UnitPriceType3(((System.Xml.XmlNode)(InnerCurrent))));
                }
            }
        }
    }
    
    /// <summary>
    /// Paired with UnitPriceType3 and gives only SimpleType metadata.
    /// </summary>
    public class UnitPriceType4 : Altova.Xml.TypeBase {
        
        public static Altova.Xml.Meta.SimpleType StaticInfo {
            get {
                return (new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_UnitPriceType4]));
            }
        }
        
        public UnitPriceType4(System.Xml.XmlNode init) : 
                base(init) {
            instantiateMembers();
        }
        
        private void instantiateMembers() {
        }
    }
    
    /// <summary>
    /// Decimal-valued like UnitPriceType3, using the PUMQuantityType index constants.
    /// </summary>
    public class PUMQuantityType : Altova.Xml.TypeBase {
        
        public static Altova.Xml.Meta.ComplexType StaticInfo {
            get {
                return (new Altova.Xml.Meta.ComplexType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_PUMQuantityType]));
            }
        }
        
        public PUMQuantityType(System.Xml.XmlNode init) : 
                base(init) {
            instantiateMembers();
        }
        
        private void instantiateMembers() {
        }
        
        /// <summary>
        /// Converts with CastToDecimal on each get, so no parsed number is kept between reads.
        /// </summary>
        public decimal Value {
            get {
                Altova.TypeInfo.MemberInfo ati = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PUMQuantityType_altova_unnamed];
                return (Altova.Xml.XmlTreeOperations.CastToDecimal(this.Node, ati));
            }
            set {
                Altova.TypeInfo.MemberInfo ati = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PUMQuantityType_altova_unnamed];
                // Sends the decimal to SetValue together with the PUMQuantityType member
                // descriptor.
                Altova.Xml.XmlTreeOperations.SetValue(this.Node, ati, value);
            }
        }
        
        internal class Enumerator : EnumeratorBase {
            
            public Enumerator(IEnumerator inner) : 
                    base(inner) {
            }
            
            public override System.Object Current {
                get {
                    // Wraps each inner item as PUMQuantityType.
                    return (new PUMQuantityType(((System.Xml.XmlNode)(InnerCurrent))));
                }
            }
        }
    }
    
    /// <summary>
    /// Paired with PUMQuantityType and offers only SimpleType metadata.
    /// </summary>
    public class PUMQuantityType2 : Altova.Xml.TypeBase {
        
        public static Altova.Xml.Meta.SimpleType StaticInfo {
            get {
                return (new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_PUMQuantityType2]));
            }
        }
        
        public PUMQuantityType2(System.Xml.XmlNode init) : 
                base(init) {
            instantiateMembers();
        }
        
        private void instantiateMembers() {
        }
    }
    
    /// <summary>
    /// Decimal-valued like PUMQuantityType, but with its own CUMQuantityType constants, so the two
    /// read their values by different descriptors.
    /// </summary>
    public class CUMQuantityType : Altova.Xml.TypeBase {
        
        public static Altova.Xml.Meta.ComplexType StaticInfo {
            get {
                return (new Altova.Xml.Meta.ComplexType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_CUMQuantityType]));
            }
        }
        
        public CUMQuantityType(System.Xml.XmlNode init) : 
                base(init) {
            instantiateMembers();
        }
        
        private void instantiateMembers() {
        }
        
        /// <summary>
        /// The getter parses the node with CastToDecimal each time and the setter writes the
        /// decimal back through SetValue.
        /// </summary>
        public decimal Value {
            get {
                Altova.TypeInfo.MemberInfo ati = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_CUMQuantityType_altova_unnamed];
                return (Altova.Xml.XmlTreeOperations.CastToDecimal(this.Node, ati));
            }
            set {
                Altova.TypeInfo.MemberInfo ati = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_CUMQuantityType_altova_unnamed];
                Altova.Xml.XmlTreeOperations.SetValue(this.Node, ati, value);
            }
        }
        
        internal class Enumerator : EnumeratorBase {
            
            public Enumerator(IEnumerator inner) : 
                    base(inner) {
            }
            
            public override System.Object Current {
                get {
                    // Wraps each inner item as CUMQuantityType.
                    return (new CUMQuantityType(((System.Xml.XmlNode)(InnerCurrent))));
                }
            }
        }
    }
    
    /// <summary>
    /// Paired with CUMQuantityType and gives only SimpleType metadata.
    /// </summary>
    public class CUMQuantityType2 : Altova.Xml.TypeBase {
        
        public static Altova.Xml.Meta.SimpleType StaticInfo {
            get {
                return (new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_CUMQuantityType2]));
            }
        }
        
        public CUMQuantityType2(System.Xml.XmlNode init) : 
                base(init) {
            instantiateMembers();
        }
        
        private void instantiateMembers() {
        }
    }
    
    /// <summary>
    /// String-valued like LedgerAccountNumberType, with descriptors taken through the CommentsType3
    /// constants.
    /// </summary>
    public class CommentsType3 : Altova.Xml.TypeBase {
        
        public static Altova.Xml.Meta.ComplexType StaticInfo {
            get {
                return (new Altova.Xml.Meta.ComplexType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_CommentsType3]));
            }
        }
        
        public CommentsType3(System.Xml.XmlNode init) : 
                base(init) {
            instantiateMembers();
        }
        
        private void instantiateMembers() {
        }
        
        /// <summary>
        /// Both accessors look up the CommentsType3 member descriptor on each call and hand the
        /// node and descriptor to XmlTreeOperations.
        /// </summary>
        public string Value {
            get {
                Altova.TypeInfo.MemberInfo ati = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_CommentsType3_altova_unnamed];
                return (Altova.Xml.XmlTreeOperations.CastToString(this.Node, ati));
            }
            set {
                Altova.TypeInfo.MemberInfo ati = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_CommentsType3_altova_unnamed];
                Altova.Xml.XmlTreeOperations.SetValue(this.Node, ati, value);
            }
        }
        
        internal class Enumerator : EnumeratorBase {
            
            public Enumerator(IEnumerator inner) : 
                    base(inner) {
            }
            
            public override System.Object Current {
                get {
                    // Wraps each inner XmlNode as CommentsType3.
                    return (new CommentsType3(((System.Xml.XmlNode)(InnerCurrent))));
                }
            }
        }
    }
    
    /// <summary>
    /// Paired with CommentsType3 and, like every simple-type class in this namespace, exposes only
    /// StaticInfo and a constructor.
    /// </summary>
    public class CommentsType4 : Altova.Xml.TypeBase {
        
        public static Altova.Xml.Meta.SimpleType StaticInfo {
            get {
                return (new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_CommentsType4]));
            }
        }
        
        public CommentsType4(System.Xml.XmlNode init) : 
                base(init) {
            instantiateMembers();
        }
        
        /// <summary>
        /// Empty like every instantiateMembers here, so constructing CommentsType4 does nothing
        /// beyond keeping the node.
        /// </summary>
        private void instantiateMembers() {
        }
    }
}
