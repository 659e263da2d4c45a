/*
 * Wraps XML DOM nodes in typed classes whose schema metadata comes from the binder tables in
 * BillOfMaterialsActual_TypeInfo, indexed by generated constants. The simple-type classes carry
 * only that metadata and, for some, an EnumValues list, while BillOfMaterialsActual2 is the
 * document-level wrapper that loads, creates and saves a whole XmlDocument and edits its DOCTYPE
 * and schema-location attribute. Its BOM_Actual and Result2 fields are live views: they store the
 * owning wrapper plus a member descriptor and ask the owner's node for matching children on every
 * call, wrapping each returned node in a new object. LogTextType and LogMessageType read and write
 * their text through the same member-descriptor pattern, and LogMessageType also converts between
 * EnumValues indexes and facet strings.
 */
using System;

namespace XmlV2Class.BillOfMaterialsActual {

        /************************************************************************/

        public class TransportServiceType : Altova.Xml.TypeBase {
                /// <summary>
                /// Each read builds a new SimpleType around the binder entry selected by the type
                /// constant, so callers get a fresh metadata object every time rather than a cached
                /// one; the new modifier hides the StaticInfo member inherited from TypeBase.
                /// </summary>
                static public new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType (BillOfMaterialsActual_TypeInfo.binder.Types[BillOfMaterialsActual_TypeInfo._altova_ti_altova_TransportServiceType]); } }

                /// <summary>
                /// Named values are numbered from 0 in declaration order with Invalid = -1 as an
                /// out-of-range marker; no member of this class converts between these values and
                /// element text.
                /// </summary>
                public         enum EnumValues { eCOA = 0, eCOB = 1, eREG = 2, eNOR = 3, eIAT = 4, eFLA = 5, eNOR2 = 6, eIMP = 7, Invalid = -1 }

                /// <summary>
                /// The base constructor keeps the passed node as the wrapped Node; construction
                /// then runs the member binding step, which has nothing to bind here.
                /// </summary>
                public TransportServiceType(System.Xml.XmlNode init) : base(init)
                {
                        instantiateMembers();
                }

                /// <summary>
                /// Empty because this simple type declares no child-element members to attach.
                /// </summary>
                private void instantiateMembers()
                {
                }
        
        }

        /************************************************************************/

        public class TransportType : Altova.Xml.TypeBase {
                static public new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType (BillOfMaterialsActual_TypeInfo.binder.Types[BillOfMaterialsActual_TypeInfo._altova_ti_altova_TransportType]); } }

                /// <summary>
                /// Thirteen named values run from eAIR = 0 to eUNDECLARED = 12, so a valid index
                /// lies in 0..12 and -1 marks Invalid.
                /// </summary>
                public         enum EnumValues { eAIR = 0, eSEA = 1, eTRUCK = 2, eRAILROADER = 3, eRAILROADER_DBLR = 4, eOTHERS = 5, eMAIL = 6, eMULTIMODAL = 7, eWAGON_RAILROADER = 8, ePIPE = 9, eCABLES = 10, ePIPELINES = 11, eUNDECLARED = 12, Invalid = -1 }

                public TransportType(System.Xml.XmlNode init) : base(init)
                {
                        instantiateMembers();
                }

                private void instantiateMembers()
                {
                }
        
        }

        /************************************************************************/

        public class TransportTypeAnnex : Altova.Xml.TypeBase {
                static public new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType (BillOfMaterialsActual_TypeInfo.binder.Types[BillOfMaterialsActual_TypeInfo._altova_ti_altova_TransportTypeAnnex]); } }

                /// <summary>
                /// The digit in each name is one more than its index: e1 is 0 and e8 is 7.
                /// </summary>
                public         enum EnumValues { e1 = 0, e2 = 1, e3 = 2, e4 = 3, e5 = 4, e6 = 5, e7 = 6, e8 = 7, Invalid = -1 }

                public TransportTypeAnnex(System.Xml.XmlNode init) : base(init)
                {
                        instantiateMembers();
                }

                private void instantiateMembers()
                {
                }
        
        }

        /************************************************************************/

        public class TypeEntity : Altova.Xml.TypeBase {
                static public new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType (BillOfMaterialsActual_TypeInfo.binder.Types[BillOfMaterialsActual_TypeInfo._altova_ti_altova_TypeEntity]); } }

                /// <summary>
                /// Eight named values with indexes 0..7; as with the other simple types here,
                /// nothing in this class maps them to or from text.
                /// </summary>
                public         enum EnumValues { eCUSTOMS_BROKER = 0, eWAREHOUSE = 1, eSUPPLIER = 2, eCUSTOMER = 3, eCOMPANY = 4, eINSURANCE = 5, eCARRIER = 6, eSUPPLIER_CARRIER = 7, Invalid = -1 }

                public TypeEntity(System.Xml.XmlNode init) : base(init)
                {
                        instantiateMembers();
                }

                private void instantiateMembers()
                {
                }
        
        }

        /************************************************************************/

        public class TypeOfMaterial : Altova.Xml.TypeBase {
                static public new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType (BillOfMaterialsActual_TypeInfo.binder.Types[BillOfMaterialsActual_TypeInfo._altova_ti_altova_TypeOfMaterial]); } }

                public         enum EnumValues { eFERT = 0, eHALB = 1, eZERS = 2, eZFHM = 3, eZHIB = 4, eZROH = 5, Invalid = -1 }

                public TypeOfMaterial(System.Xml.XmlNode init) : base(init)
                {
                        instantiateMembers();
                }

                private void instantiateMembers()
                {
                }
        
        }

        /************************************************************************/

        public class UpdateType : Altova.Xml.TypeBase {
                static public new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType (BillOfMaterialsActual_TypeInfo.binder.Types[BillOfMaterialsActual_TypeInfo._altova_ti_altova_UpdateType]); } }

                /// <summary>
                /// Four named values, indexes 0..3, plus Invalid = -1.
                /// </summary>
                public         enum EnumValues { eEXCEPTION = 0, eTRANSACTION = 1, eCOWORKERS = 2, eBUSINESS_NETWORK = 3, Invalid = -1 }

                public UpdateType(System.Xml.XmlNode init) : base(init)
                {
                        instantiateMembers();
                }

                private void instantiateMembers()
                {
                }
        
        }

        /************************************************************************/

        public class UsageType : Altova.Xml.TypeBase {
                static public new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType (BillOfMaterialsActual_TypeInfo.binder.Types[BillOfMaterialsActual_TypeInfo._altova_ti_altova_UsageType]); } }

                public         enum EnumValues { eDISTANCE = 0, eWEIGHT = 1, eFULL_EQUIPMENT = 2, eCHARTER = 3, Invalid = -1 }

                public UsageType(System.Xml.XmlNode init) : base(init)
                {
                        instantiateMembers();
                }

                private void instantiateMembers()
                {
                }
        
        }

        /************************************************************************/

        public class VendorType : Altova.Xml.TypeBase {
                static public new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType (BillOfMaterialsActual_TypeInfo.binder.Types[BillOfMaterialsActual_TypeInfo._altova_ti_altova_VendorType]); } }

                /// <summary>
                /// Two named values, eNational = 0 and eInternational = 1.
                /// </summary>
                public         enum EnumValues { eNational = 0, eInternational = 1, Invalid = -1 }

                public VendorType(System.Xml.XmlNode init) : base(init)
                {
                        instantiateMembers();
                }

                private void instantiateMembers()
                {
                }
        
        }

        /************************************************************************/

        public class BillOfMaterialsActual2 : Altova.Xml.TypeBase {
        
                /// <summary>
                /// Accessor for the BOM_Actual children of this node, assigned in
                /// instantiateMembers, so it is non-null once the constructor returns.
                /// </summary>
                public BillOfMaterialsActual2.MemberElement_BOM_Actual BOM_Actual;
                /// <summary>
                /// Accessor for the Result2 children; its items are wrapped as the Result type, not
                /// as a class named after the element.
                /// </summary>
                public BillOfMaterialsActual2.MemberElement_Result2 Result2;

                /// <summary>
                /// Complex-type metadata, rebuilt on every read like the simple-type StaticInfo
                /// properties.
                /// </summary>
                static public new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType (BillOfMaterialsActual_TypeInfo.binder.Types[BillOfMaterialsActual_TypeInfo._altova_ti_altova_BillOfMaterialsActual2]); } }

                // File operations
                static public BillOfMaterialsActual2 LoadFromFile(string filename)
                {
                        // The wrapper holds the XmlDocument node itself rather than its root
                        // element, which is what the Save and Set methods below rely on when they
                        // cast Node to XmlDocument.
                        return new BillOfMaterialsActual2(Altova.Xml.XmlTreeOperations.LoadDocument(filename));
                }

                static public BillOfMaterialsActual2 LoadFromString(string xmlstring)
                {
                        // Parses the XML text into a document and wraps the document node, the
                        // same shape LoadFromFile produces.
                        return new BillOfMaterialsActual2(Altova.Xml.XmlTreeOperations.LoadXml(xmlstring));
                }

                static public BillOfMaterialsActual2 LoadFromBinary(byte[] binary)
                {
                        // Builds the document from raw bytes, so the byte encoding is resolved
                        // during parsing, and wraps the document node.
                        return new BillOfMaterialsActual2(Altova.Xml.XmlTreeOperations.LoadXmlBinary(binary));
                }

                /// <summary>
                /// Chooses the output encoding from the document's XML declaration, falling back to
                /// UTF-8 without a byte-order mark or big-endian output when there is none.
                /// </summary>
                public void SaveToFile(string filename, bool prettyPrint)
                {
                        // The cast throws InvalidCastException if this wrapper holds an element
                        // instead of a document, for example one produced by Enumerator.Current.
                        System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
                        // Only the first child is checked because an XML declaration can appear
                        // only as the first node of a document.
                        if (doc.FirstChild is System.Xml.XmlDeclaration) {
                                string encoding = ((System.Xml.XmlDeclaration)doc.FirstChild).Encoding;
                                // A declaration such as <?xml version="1.0"?> has an empty
                                // Encoding, so it is saved as UTF-8 with both byte-order flags
                                // false; a declared name such as "UTF-16" is passed to the
                                // overload that takes no explicit byte-order flags.
                                if (encoding == String.Empty)
                                        Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, "UTF-8", false, false, prettyPrint, String.Empty);
                                else
                                        Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, encoding, prettyPrint, String.Empty);
                        }
                        else
                                Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, "UTF-8", false, false, prettyPrint, String.Empty);
                }

                /// <summary>
                /// Derives the byte-order flags from the name, case-insensitively: "utf-16be" gives
                /// big-endian true and BOM false, "UTF-16" gives big-endian false and BOM true, and
                /// any other name, including "UTF-16LE", gives both false.
                /// </summary>
                public void SaveToFile(string filename, bool prettyPrint, string encoding)
                {
                        SaveToFile(filename, prettyPrint, encoding, String.Compare(encoding, "UTF-16BE", true) == 0, String.Compare(encoding, "UTF-16", true) == 0);
                }

                /// <summary>
                /// Writes with exactly the given encoding and flags and ignores whatever the XML
                /// declaration says.
                /// </summary>
                public void SaveToFile(string filename, bool prettyPrint, string encoding, bool bBigEndian, bool bBOM)
                {
                        System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
                        Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, encoding, bBigEndian, bBOM, prettyPrint, String.Empty);
                }

                /// <summary>
                /// Serializes to a .NET string, so no byte encoding or byte-order choice is
                /// involved here.
                /// </summary>
                public string SaveToString(bool prettyPrint)
                {
                        System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
                        return Altova.Xml.XmlTreeOperations.SaveXml(doc, prettyPrint);
                }

                /// <summary>
                /// Same encoding choice as the matching SaveToFile: the declared encoding if
                /// non-empty, otherwise UTF-8 with no BOM and little-endian output.
                /// </summary>
                public byte[] SaveToBinary(bool prettyPrint)
                {
                        System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
                        if (doc.FirstChild is System.Xml.XmlDeclaration) {
                                string encoding = ((System.Xml.XmlDeclaration)doc.FirstChild).Encoding;
                                if (encoding == String.Empty)
                                        return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, "UTF-8", false, false, prettyPrint);
                                else
                                        return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, encoding, prettyPrint);
                        }
                        else
                                return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, "UTF-8", false, false, prettyPrint);
                }

                /// <summary>
                /// Flag derivation matches the SaveToFile overload: only the exact names UTF-16BE
                /// and UTF-16, ignoring case, switch a flag on.
                /// </summary>
                public byte[] SaveToBinary(bool prettyPrint, string encoding)
                {
                        return SaveToBinary(prettyPrint, encoding, String.Compare(encoding, "UTF-16BE", true) == 0, String.Compare(encoding, "UTF-16", true) == 0);
                }

                /// <summary>
                /// The caller's flags are used as given, even if they disagree with the encoding
                /// name.
                /// </summary>
                public byte[] SaveToBinary(bool prettyPrint, string encoding, bool bBigEndian, bool bBOM)
                {
                        System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
                        return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, encoding, bBigEndian, bBOM, prettyPrint);
                }

                /// <summary>
                /// Shorthand for a new document whose declaration names UTF-8.
                /// </summary>
                static public BillOfMaterialsActual2 CreateDocument()
                {
                        return CreateDocument("UTF-8");
                }

                static public BillOfMaterialsActual2 CreateDocument(string encoding)
                {
                        // The new document holds only a declaration and no root element, so
                        // SetDTDLocation and SetSchemaLocation throw until a root element has been
                        // added.
                        System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                        // The encoding written here is the one the single-argument SaveToFile and
                        // SaveToBinary later read back, e.g. CreateDocument("UTF-16") followed by
                        // SaveToFile(name, true) saves as UTF-16; the null standalone argument
                        // leaves that attribute out of the declaration.
                        doc.AppendChild(doc.CreateXmlDeclaration("1.0", encoding, null));
                        return new BillOfMaterialsActual2(doc);
                }

                /// <summary>
                /// Sets or replaces the DOCTYPE so that its system identifier is dtdLocation,
                /// carrying over any existing public identifier and internal subset.
                /// </summary>
                public void SetDTDLocation(string dtdLocation)
                {
                        System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
                        string publicId = null, internalSubset = null;

                        // A root element is required because the DOCTYPE name is taken from it and
                        // the new node is inserted in front of it.
                        if (doc.DocumentElement == null)
                                throw new System.InvalidOperationException("SetDTDLocation requires a root element.");

                        // XmlDocument accepts only one DocumentType node, so the old one is read
                        // and removed before its replacement is added.
                        if (doc.DocumentType != null)
                        {
                                publicId = doc.DocumentType.PublicId;
                                internalSubset = doc.DocumentType.InternalSubset;
                                doc.RemoveChild(doc.DocumentType);
                        }

                        // Inserting before the root element keeps the DOCTYPE ahead of the
                        // document element, the only position where it is valid.
                        doc.InsertBefore(doc.CreateDocumentType(doc.DocumentElement.Name, publicId, dtdLocation, internalSubset), doc.DocumentElement);
                }

                /// <summary>
                /// Adds an xsi schema-location attribute to the root element, choosing the
                /// attribute by whether the root element has a namespace.
                /// </summary>
                public void SetSchemaLocation(string schemaLocation)
                {
                        System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
                        if (doc.DocumentElement == null)
                                throw new System.InvalidOperationException("SetSchemaLocation requires a root element.");

                        System.Xml.XmlAttribute newAttribute;
                        // An empty NamespaceURI means the root element is in no namespace, so only
                        // the location is written, as xsi:noNamespaceSchemaLocation.
                        if (doc.DocumentElement.NamespaceURI == "")
                        {
                                newAttribute = doc.CreateAttribute("xsi", "noNamespaceSchemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
                                newAttribute.Value = schemaLocation;
                        }
                        else
                        {
                                newAttribute = doc.CreateAttribute("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
                                // schemaLocation holds a namespace/location pair separated by a
                                // space: root namespace "urn:a" with location "b.xsd" gives "urn:a
                                // b.xsd".
                                newAttribute.Value = doc.DocumentElement.NamespaceURI + " " + schemaLocation;
                        }

                        // XmlAttributeCollection.Append replaces any attribute of the same name
                        // already on the element, so calling this twice leaves a single attribute.
                        doc.DocumentElement.Attributes.Append(newAttribute);      
                }

                public BillOfMaterialsActual2(System.Xml.XmlNode init) : base(init)
                {
                        // Binds the member collections right after the base constructor has stored
                        // the node, so BOM_Actual and Result2 are ready before the constructor
                        // returns.
                        instantiateMembers();
                }

                /// <summary>
                /// Each collection receives this wrapper and its member descriptor from
                /// binder.Members; the collections hold no nodes of their own and query the DOM on
                /// every call, so they reflect later edits to the document.
                /// </summary>
                private void instantiateMembers()
                {
                        {
                                BOM_Actual = new MemberElement_BOM_Actual(this, BillOfMaterialsActual_TypeInfo.binder.Members[BillOfMaterialsActual_TypeInfo._altova_mi_altova_BillOfMaterialsActual2_altova_BOM_Actual]);
                        }
                        {
                                Result2 = new MemberElement_Result2(this, BillOfMaterialsActual_TypeInfo.binder.Members[BillOfMaterialsActual_TypeInfo._altova_mi_altova_BillOfMaterialsActual2_altova_Result2]);
                        }
                }

                public void SetXsiType()
                {
                        // The xsi:type value written is the qualified name BillOfMaterialsActual
                        // in no namespace, not the class name BillOfMaterialsActual2.
                        Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("BillOfMaterialsActual", ""));
                }

                /// <summary>
                /// Adapts an enumerator over raw XmlNode items, exposing each as a
                /// BillOfMaterialsActual2 wrapper.
                /// </summary>
                internal class Enumerator : Altova.Xml.EnumeratorBase {
                        public Enumerator(System.Collections.IEnumerator inner) : base(inner)
                        {
                        }

                        public override object Current {
                                get {
                                        // Each read of Current creates a new wrapper, so two reads
                                        // at the same position give two distinct objects over the
                                        // same node.
                                        return new BillOfMaterialsActual2((System.Xml.XmlNode)InnerCurrent);
                                }
                        }
                }

                /// <summary>MemberElement_BOM_Actual represents the collection of all '&lt;BOM_Actual&gt;' child elements of the same parent element.</summary>
                public class MemberElement_BOM_Actual : System.Collections.IEnumerable {
                        /// <summary>
                        /// The parent wrapper whose Node is searched and changed by every member of
                        /// this collection.
                        /// </summary>
                        Altova.Xml.TypeBase owner;
                        /// <summary>
                        /// Descriptor that tells the owner's TypeBase methods which child elements
                        /// belong to this collection.
                        /// </summary>
                        Altova.TypeInfo.MemberInfo info;

                        public MemberElement_BOM_Actual(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
                        {
                                this.owner = owner;
                                this.info = info;
                        }

                        /// <summary>
                        /// Indexer form of At, so coll[i] and coll.At(i) return equivalent
                        /// wrappers.
                        /// </summary>
                        public BOM_ActualType this[int i]
                        {
                                get { return At(i); }
                        }

                        /// <summary>Gets the child element by its index.</summary>
                        public BOM_ActualType At(int index)
                        {
                                // Each call wraps the node that the owner returns for that
                                // position in a new BOM_ActualType.
                                return new BOM_ActualType(owner.GetElementAt(info, index));
                        }

                        /// <summary>Gets the first '&lt;BOM_Actual&gt;' child element of the parent element.</summary>
                        public BOM_ActualType First
                        {
                                get { return new BOM_ActualType(owner.GetElementFirst(info)); }
                        }

                        /// <summary>Gets the last '&lt;BOM_Actual&gt;' child element of the parent element.</summary>
                        public BOM_ActualType Last
                        {
                                get { return new BOM_ActualType(owner.GetElementLast(info)); }
                        }

                        /// <summary>Appends a '&lt;BOM_Actual&gt;' child element to the end of the parent element.</summary>
                        public BOM_ActualType Append()
                        {
                                // Each call adds another element through the owner and returns a
                                // wrapper around it, so repeated calls build up a list of
                                // siblings.
                                return new BOM_ActualType(owner.CreateElement(info));
                        }

                        /// <summary>Returns true if one or more '&lt;BOM_Actual&gt;' child elements exist.</summary>
                        public bool Exists
                        {
                                // Computed from Count, so each check counts every matching child
                                // instead of stopping at the first one.
                                get { return Count > 0; }
                        }

                        /// <summary>Returns the number of '&lt;BOM_Actual&gt;' child elements.</summary>
                        public int Count
                        {
                                get { return owner.CountElement(info); }
                        }

                        /// <summary>Removes all '&lt;BOM_Actual&gt;' child elements.</summary>
                        public void Remove()
                        {
                                // Removes every BOM_Actual child of the owner in a single call;
                                // RemoveAt below removes one element by position.
                                owner.RemoveElement(info);
                        }

                        public void RemoveAt(int index)
                        {
                                owner.RemoveElementAt(info, index);
                        }

        
                        public System.Collections.IEnumerator GetEnumerator()
                        {
                                // Items come out as BOM_ActualType through that type's Enumerator;
                                // since the interface is non-generic, a foreach should declare the
                                // loop variable as BOM_ActualType to get the typed item.
                                return new BOM_ActualType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
                        }

                        public Altova.Xml.Meta.Element Info
                        {
                                // Builds new element metadata from the stored descriptor on each
                                // read.
                                get { return new Altova.Xml.Meta.Element(info); }
                        }
                }

                /// <summary>MemberElement_Result2 represents the collection of all '&lt;Result2&gt;' child elements of the same parent element.</summary>
                public class MemberElement_Result2 : System.Collections.IEnumerable {
                        /// <summary>
                        /// Same role as in the BOM_Actual collection: the parent wrapper that all
                        /// lookups and edits go through.
                        /// </summary>
                        Altova.Xml.TypeBase owner;
                        Altova.TypeInfo.MemberInfo info;

                        public MemberElement_Result2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
                        {
                                this.owner = owner;
                                this.info = info;
                        }

                        public Result this[int i]
                        {
                                get { return At(i); }
                        }

                        /// <summary>Gets the child element by its index.</summary>
                        public Result At(int index)
                        {
                                // Wraps the node at that position as Result, the type used for
                                // every item of this collection.
                                return new Result(owner.GetElementAt(info, index));
                        }

                        /// <summary>Gets the first '&lt;Result2&gt;' child element of the parent element.</summary>
                        public Result First
                        {
                                get { return new Result(owner.GetElementFirst(info)); }
                        }

                        /// <summary>Gets the last '&lt;Result2&gt;' child element of the parent element.</summary>
                        public Result Last
                        {
                                get { return new Result(owner.GetElementLast(info)); }
                        }

                        /// <summary>Appends a '&lt;Result2&gt;' child element to the end of the parent element.</summary>
                        public Result Append()
                        {
                                // Adds another Result2 element through the owner and returns a
                                // Result wrapper around it.
                                return new Result(owner.CreateElement(info));
                        }

                        /// <summary>Returns true if one or more '&lt;Result2&gt;' child elements exist.</summary>
                        public bool Exists
                        {
                                // Computed from Count, so each check counts all matching children.
                                get { return Count > 0; }
                        }

                        /// <summary>Returns the number of '&lt;Result2&gt;' child elements.</summary>
                        public int Count
                        {
                                get { return owner.CountElement(info); }
                        }

                        /// <summary>Removes all '&lt;Result2&gt;' child elements.</summary>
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
                                // Enumerates through Result.Enumerator, so each item is a Result;
                                // declare the foreach variable as Result to get the typed item.
                                return new Result.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
                        }

                        public Altova.Xml.Meta.Element Info
                        {
                                get { return new Altova.Xml.Meta.Element(info); }
                        }
                }
        }

        /************************************************************************/

        public class LogTextType : Altova.Xml.TypeBase {
                /// <summary>
                /// Complex-type metadata for a wrapper that has no child-element members and reads
                /// and writes only its own value.
                /// </summary>
                static public new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType (BillOfMaterialsActual_TypeInfo.binder.Types[BillOfMaterialsActual_TypeInfo._altova_ti_altova_LogTextType]); } }

                public LogTextType(System.Xml.XmlNode init) : base(init)
                {
                        instantiateMembers();
                }

                private void instantiateMembers()
                {
                }
        
                /// <summary>
                /// Both accessors fetch the member descriptor stored at the unnamed-member index
                /// each time and read or write the node's value through it as plain text.
                /// </summary>
                public string Value
                {
                        set
                        {
                                Altova.TypeInfo.MemberInfo info = BillOfMaterialsActual_TypeInfo.binder.Members[BillOfMaterialsActual_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
                                Altova.Xml.XmlTreeOperations.SetValue(Node, info, value);
                        }
                        get 
                        {
                                Altova.TypeInfo.MemberInfo info = BillOfMaterialsActual_TypeInfo.binder.Members[BillOfMaterialsActual_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
                                return Altova.Xml.XmlTreeOperations.CastToString(Node, info);
                        }
                }

                /// <summary>
                /// Wraps each raw node from the inner enumerator in a new LogTextType on every read
                /// of Current.
                /// </summary>
                internal class Enumerator : Altova.Xml.EnumeratorBase {
                        public Enumerator(System.Collections.IEnumerator inner) : base(inner)
                        {
                        }

                        public override object Current {
                                get {
                                        return new LogTextType((System.Xml.XmlNode)InnerCurrent);
                                }
                        }
                }
        }

        /************************************************************************/

        public class LogTextType2 : Altova.Xml.TypeBase {
                /// <summary>
                /// Simple-type counterpart of LogTextType; unlike that class it declares no Value
                /// accessor.
                /// </summary>
                static public new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType (BillOfMaterialsActual_TypeInfo.binder.Types[BillOfMaterialsActual_TypeInfo._altova_ti_altova_LogTextType2]); } }

                public LogTextType2(System.Xml.XmlNode init) : base(init)
                {
                        instantiateMembers();
                }

                private void instantiateMembers()
                {
                }
        
        }

        /************************************************************************/

        public class CompanyNumberType : Altova.Xml.TypeBase {
                /// <summary>
                /// Only the schema metadata and the node wrapper are declared; there are no value
                /// or enumeration accessors in this class.
                /// </summary>
                static public new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType (BillOfMaterialsActual_TypeInfo.binder.Types[BillOfMaterialsActual_TypeInfo._altova_ti_altova_CompanyNumberType]); } }

                public CompanyNumberType(System.Xml.XmlNode init) : base(init)
                {
                        instantiateMembers();
                }

                private void instantiateMembers()
                {
                }
        
        }

        /************************************************************************/

        public class IdentifierType2 : Altova.Xml.TypeBase {
                static public new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType (BillOfMaterialsActual_TypeInfo.binder.Types[BillOfMaterialsActual_TypeInfo._altova_ti_altova_IdentifierType2]); } }

                public IdentifierType2(System.Xml.XmlNode init) : base(init)
                {
                        instantiateMembers();
                }

                private void instantiateMembers()
                {
                }
        
        }

        /************************************************************************/

        public class REVType : Altova.Xml.TypeBase {
                static public new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType (BillOfMaterialsActual_TypeInfo.binder.Types[BillOfMaterialsActual_TypeInfo._altova_ti_altova_REVType]); } }

                public REVType(System.Xml.XmlNode init) : base(init)
                {
                        instantiateMembers();
                }

                private void instantiateMembers()
                {
                }
        
        }

        /************************************************************************/

        public class PartNumberType : Altova.Xml.TypeBase {
                static public new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType (BillOfMaterialsActual_TypeInfo.binder.Types[BillOfMaterialsActual_TypeInfo._altova_ti_altova_PartNumberType]); } }

                public PartNumberType(System.Xml.XmlNode init) : base(init)
                {
                        instantiateMembers();
                }

                private void instantiateMembers()
                {
                }
        
        }

        /************************************************************************/

        public class ModelNumberType : Altova.Xml.TypeBase {
                static public new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType (BillOfMaterialsActual_TypeInfo.binder.Types[BillOfMaterialsActual_TypeInfo._altova_ti_altova_ModelNumberType]); } }

                public ModelNumberType(System.Xml.XmlNode init) : base(init)
                {
                        instantiateMembers();
                }

                private void instantiateMembers()
                {
                }
        
        }

        /************************************************************************/

        public class SalesOrderNumberType : Altova.Xml.TypeBase {
                static public new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType (BillOfMaterialsActual_TypeInfo.binder.Types[BillOfMaterialsActual_TypeInfo._altova_ti_altova_SalesOrderNumberType]); } }

                public SalesOrderNumberType(System.Xml.XmlNode init) : base(init)
                {
                        instantiateMembers();
                }

                private void instantiateMembers()
                {
                }
        
        }

        /************************************************************************/

        public class LogMessageType : Altova.Xml.TypeBase {
                static public new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType (BillOfMaterialsActual_TypeInfo.binder.Types[BillOfMaterialsActual_TypeInfo._altova_ti_altova_LogMessageType]); } }

                /// <summary>
                /// The four values 0..3 must match the literal bound 4 used in both
                /// EnumerationValue accessors; adding a value means changing both.
                /// </summary>
                public         enum EnumValues { eERROR = 0, eOK = 1, eUSER_PASSWORD_NOT_AUTHORIZED = 2, eXML_NOT_VALID = 3, Invalid = -1 }

                public LogMessageType(System.Xml.XmlNode init) : base(init)
                {
                        instantiateMembers();
                }

                private void instantiateMembers()
                {
                }
        
                /// <summary>
                /// Raw text access: this setter stores any string, including text outside the four
                /// enumerated values.
                /// </summary>
                public string Value
                {
                        set
                        {
                                Altova.TypeInfo.MemberInfo info = BillOfMaterialsActual_TypeInfo.binder.Members[BillOfMaterialsActual_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
                                Altova.Xml.XmlTreeOperations.SetValue(Node, info, value);
                        }
                        get 
                        {
                                Altova.TypeInfo.MemberInfo info = BillOfMaterialsActual_TypeInfo.binder.Members[BillOfMaterialsActual_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
                                return Altova.Xml.XmlTreeOperations.CastToString(Node, info);
                        }
                }

                public LogMessageType.EnumValues EnumerationValue
                {
                        set
                        {
                                Altova.TypeInfo.MemberInfo info = BillOfMaterialsActual_TypeInfo.binder.Members[BillOfMaterialsActual_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
                                // Relies on the facet list being in EnumValues order:
                                // eXML_NOT_VALID (3) writes facets[3].stringValue, while Invalid
                                // (-1) or a cast value such as 7 throws IndexOutOfRangeException
                                // before anything is written.
                                if ((int)value >= 0 && (int)value < 4)
                                        Altova.Xml.XmlTreeOperations.SetValue(Node, info, info.DataType.facets[(int)value].stringValue);
                                else
                                        throw new IndexOutOfRangeException();
                        }
                        get 
                        {
                                Altova.TypeInfo.MemberInfo info = BillOfMaterialsActual_TypeInfo.binder.Members[BillOfMaterialsActual_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
                                // Looks up the element's current text among the facets and casts
                                // the index to EnumValues, passing 0 and 4, the same bounds the
                                // setter checks, so both directions use the same four facets.
                                return (LogMessageType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Node, info), 0, 4);
                        }
                }

                public void SetXsiType()
                {
                        // The xsi:type value written is LogMessage in no namespace, not the class
                        // name LogMessageType.
                        Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("LogMessage", ""));
                }

                internal class Enumerator : Altova.Xml.EnumeratorBase {
                        public Enumerator(System.Collections.IEnumerator inner) : base(inner)
                        {
                        }

                        public override object Current {
                                get {
                                        // A new LogMessageType wrapper is created around the
                                        // current node on every read of Current.
                                        return new LogMessageType((System.Xml.XmlNode)InnerCurrent);
                                }
                        }
                }
        }

}
