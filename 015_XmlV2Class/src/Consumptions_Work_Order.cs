/*
 * Wraps the document node of the schema's Consumptions_Work_Order2 type and is the entry point for
 * whole documents. The static loaders and CreateDocument build or load a node and wrap it. The
 * save and root-attachment methods cast Node back to XmlDocument, so they need a wrapper built
 * around a document, as CreateDocument provides. The child elements Consumptions, PartsModels and
 * Result2 are reached through nested accessors set up in instantiateMembers, each delegating reads
 * and writes to the owner's node. Saving takes the encoding from the XML declaration when one is
 * the first child and otherwise uses UTF-8.
 */
using System;
using System.Collections;
using Altova.TypeInfo;
using Altova.Xml;
using Altova.Xml.Meta;
using System.Xml;

namespace XmlV2Class.Consumptions_Work_Order {
    /// <summary>
    /// Element based on complex type {}Consumptions_Work_Order2
    /// </summary>
    public class Consumptions_Work_Order2 : Altova.Xml.TypeBase {

        #region Static Members

        /// <summary>
        /// Each read returns a new ComplexType over this type's entry in binder.Types.
        /// </summary>
        public static Altova.Xml.Meta.ComplexType StaticInfo {
            get {
                return new Altova.Xml.Meta.ComplexType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_Consumptions_Work_Order2]);
            }
        }

        /// <summary>
        /// Wraps the node returned by LoadDocument. The save methods later cast Node to
        /// XmlDocument, so they depend on that return being a document.
        /// </summary>
        public static Consumptions_Work_Order2 LoadFromFile(string filename) {
            return new Consumptions_Work_Order2(XmlTreeOperations.LoadDocument(filename));
        }

        /// <summary>
        /// Parses the string through XmlTreeOperations.LoadXml and wraps the resulting node.
        /// </summary>
        public static Consumptions_Work_Order2 LoadFromString(string xmlstring) {
            return new Consumptions_Work_Order2(XmlTreeOperations.LoadXml(xmlstring));
        }

        /// <summary>
        /// Reads the document from raw bytes through LoadXmlBinary. Any encoding detection is left
        /// to that call.
        /// </summary>
        public static Consumptions_Work_Order2 LoadFromBinary(byte[] binary) {
            return new Consumptions_Work_Order2(XmlTreeOperations.LoadXmlBinary(binary));
        }

        #endregion

        #region Create Document

        public static Consumptions_Work_Order2 CreateDocument() {
            // Delegates with "UTF-8", so a document created this way always opens with a
            // declaration naming UTF-8.
            return CreateDocument("UTF-8");
        }

        /// <summary>
        /// Produces an XmlDocument whose only child is the declaration: version 1.0, the given
        /// encoding, and no standalone value. The root element is appended later by the caller.
        /// </summary>
        public static Consumptions_Work_Order2 CreateDocument(string encoding) {
            XmlDocument doc = new XmlDocument();
            // The declaration goes in first so that SaveToFile and SaveToBinary find it as
            // FirstChild and reuse its encoding. For example, CreateDocument("UTF-16") later saves
            // as UTF-16.
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", @encoding, null));
            return new Consumptions_Work_Order2(doc);
        }

        #endregion

        #region Save Members

        /// <summary>
        /// Chooses the encoding from the declaration. An empty Encoding, or no declaration as first
        /// child, means UTF-8 with both byte-order flags false. Otherwise the declared name goes to
        /// the overload that takes no flags.
        /// </summary>
        public void SaveToFile(string filename,bool prettyPrint) {
            // The cast throws InvalidCastException if this wrapper was built on a node that is not
            // an XmlDocument.
            XmlDocument doc = (XmlDocument)Node;
            if (doc.FirstChild is XmlDeclaration) {
                string encoding = ((XmlDeclaration)doc.FirstChild).Encoding;
                // Encoding is the empty string when the declaration omits it, as in <?xml
                // version="1.0"?>, so that case falls back to UTF-8.
                if (encoding == string.Empty)
                    XmlTreeOperations.SaveDocument(doc, filename, "UTF-8", false, false, prettyPrint, string.Empty);
                else
                    XmlTreeOperations.SaveDocument(doc, filename, encoding, prettyPrint, string.Empty);
            }
            else {
                // A document whose first child is not a declaration, such as a bare root, is
                // written as UTF-8.
                XmlTreeOperations.SaveDocument(doc, filename, "UTF-8", false, false, prettyPrint, string.Empty);
            }
        }

        public void SaveToFile(string filename, bool prettyPrint, string encoding) {
            // Sets the flags from case-insensitive exact matches. "utf-16" gives bBigEndian false
            // and bBOM true, "UTF-16BE" gives true and false, and "UTF-8" gives both false.
            this.SaveToFile(filename, prettyPrint, encoding, string.Compare(encoding, "UTF-16BE", true) == 0, string.Compare(encoding, "UTF-16", true) == 0);
        }

        /// <summary>
        /// Uses the caller's encoding and flags exactly as given and ignores any declaration in the
        /// document.
        /// </summary>
        public void SaveToFile(string filename, bool prettyPrint, string encoding, bool bBigEndian, bool bBOM) {
            XmlDocument doc = (XmlDocument)Node;
            XmlTreeOperations.SaveDocument(doc, filename, encoding, bBigEndian, bBOM, prettyPrint, string.Empty);
        }

        /// <summary>
        /// Takes no encoding and does not look at the declaration, unlike the file and binary
        /// saves.
        /// </summary>
        public string SaveToString(bool prettyPrint) {
            XmlDocument doc = (XmlDocument)Node;
            return XmlTreeOperations.SaveXml(doc, prettyPrint);
        }

        /// <summary>
        /// Uses the same encoding choice as SaveToFile(filename, prettyPrint): the declared
        /// encoding if present and non-empty, otherwise UTF-8 with no big-endian or BOM flags.
        /// </summary>
        public byte[] SaveToBinary(bool prettyPrint) {
            XmlDocument doc = (XmlDocument)Node;
            if (doc.FirstChild is XmlDeclaration) {
                string encoding = ((XmlDeclaration)doc.FirstChild).Encoding;
                if (encoding == string.Empty)
                    return XmlTreeOperations.SaveXmlBinary(doc, "UTF-8", false, false, prettyPrint);
                else
                    return XmlTreeOperations.SaveXmlBinary(doc, encoding, prettyPrint);
            }
            else {
                return XmlTreeOperations.SaveXmlBinary(doc, "UTF-8", false, false, prettyPrint);
            }
        }

        public byte[] SaveToBinary(bool prettyPrint, string encoding) {
            // Same flag rule as SaveToFile: only "UTF-16BE" sets big-endian and only "UTF-16" sets
            // BOM, both compared case-insensitively.
            return this.SaveToBinary(prettyPrint, encoding, string.Compare(encoding, "UTF-16BE", true) == 0, string.Compare(encoding, "UTF-16", true) == 0);
        }

        public byte[] SaveToBinary(bool prettyPrint, string encoding, bool bBigEndian, bool bBOM) {
            XmlDocument doc = (XmlDocument)Node;
            // Passes the caller's encoding and flags straight through without reading the
            // declaration.
            return XmlTreeOperations.SaveXmlBinary(doc, encoding, bBigEndian, bBOM, prettyPrint);
        }

        #endregion

        #region Root Element Attachment
        /// <summary>
        /// Replaces the DOCTYPE so its name is the root element's name and its system id is
        /// dtdLocation. Any existing public id and internal subset are kept; with no prior DOCTYPE
        /// both stay null.
        /// </summary>
        public void SetDTDLocation(string dtdLocation) {
            XmlDocument doc = (XmlDocument)Node;
            string InternalSubset = null;
            string PublicId = null;

            // A root element is required because the DOCTYPE takes its name from it and is
            // inserted in front of it.
            if (doc.DocumentElement == null) throw new InvalidOperationException("SetDTDLocation requires a root element.");

            // remove any existing document type on the document
            if (doc.DocumentType != null) {
                // Both values are captured before the old node is removed, so the replacement
                // carries them over.
                PublicId = doc.DocumentType.PublicId;
                InternalSubset = doc.DocumentType.InternalSubset;
                // The old node is removed rather than edited because the properties of
                // XmlDocumentType are read-only.
                doc.RemoveChild(doc.DocumentType);
            }
            // insert the document type before the root element
            doc.InsertBefore(doc.CreateDocumentType(doc.DocumentElement.Name, PublicId, dtdLocation, InternalSubset), doc.DocumentElement);
        }

        /// <summary>
        /// A root in no namespace gets xsi:noNamespaceSchemaLocation holding only the location. A
        /// namespaced root gets xsi:schemaLocation holding the pair "namespace location", so
        /// namespace urn:x with a.xsd gives "urn:x a.xsd".
        /// </summary>
        public void SetSchemaLocation(string schemaLocation) {
            XmlDocument doc = (XmlDocument)Node;
            // Throws before any attribute is created, so a document without a root is left
            // unchanged.
            if (doc.DocumentElement == null) throw new InvalidOperationException("SetSchemaLocation requires a root element.");
            XmlAttribute at;
            if (doc.DocumentElement.NamespaceURI == "") {
                at = doc.CreateAttribute("xsi", "noNamespaceSchemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
                at.Value = schemaLocation;
            }
            else {
                at = doc.CreateAttribute("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
                at.Value = doc.DocumentElement.NamespaceURI + " " + schemaLocation;
            }
            // Append replaces any attribute of the same qualified name. Calling this twice leaves
            // one attribute with the latest value.
            doc.DocumentElement.Attributes.Append(at);
        }

        #endregion
        #region Constructors

        /// <summary>
        /// Members are built after base(init), so the three accessor fields are null until the base
        /// constructor returns.
        /// </summary>
        public Consumptions_Work_Order2(XmlNode init) : base(init) {
            instantiateMembers();
        }
        #endregion

        /// <summary>
        /// Each accessor gets this wrapper as owner and a MemberInfo from binder.Members, which it
        /// later uses to locate its children under Node.
        /// </summary>
        private void instantiateMembers() {
            Consumptions = new MemberElement_Consumptions(this, Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_Consumptions_Work_Order2_altova_Consumptions]);
            PartsModels = new MemberElement_PartsModels(this, Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_Consumptions_Work_Order2_altova_PartsModels]);
            Result2 = new MemberElement_Result2(this, Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_Consumptions_Work_Order2_altova_Result2]);
        }

        public void SetXsiType() {
            // Writes xsi:type on Node, naming Consumptions_Work_Order in the empty namespace. That
            // is the name given here, which differs from this class's name.
            XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("Consumptions_Work_Order", ""));
        }
        
        /// <summary>
        /// Adapts an enumerator over XmlNodes so that it yields Consumptions_Work_Order2 wrappers.
        /// </summary>
        internal class Enumerator : EnumeratorBase {
            public Enumerator(IEnumerator inner) : base(inner) {}
            public override object Current {
                get { 
                    // Current casts each item to XmlNode, throwing InvalidCastException otherwise,
                    // and creates a new wrapper on every read.
                    return new Consumptions_Work_Order2((XmlNode)InnerCurrent); 
                }
            }
        }

        #region Element MemberElement_Consumptions
        /// <summary>
        /// List-like view over the Consumptions children of the owner's node. It stores only the
        /// owner and the info, so every call reflects the current tree.
        /// </summary>
        public class MemberElement_Consumptions :  System.Collections.IEnumerable {
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;

            public MemberElement_Consumptions(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }

            #region Member Access by Index
            /// <summary>
            /// Forwards to At without a range check, leaving out-of-range handling to GetElementAt.
            /// </summary>
            public ConsumptionsType this[int i] {
                get {
                    return this.At(i);
                }
            }

            public ConsumptionsType At(int index) {
                return new ConsumptionsType(owner.GetElementAt(info, index));
            }
            #endregion

            public ConsumptionsType First {
                get {
                    // Wraps whatever GetElementFirst returns in a new ConsumptionsType. Last works
                    // the same way through GetElementLast.
                    return new ConsumptionsType(owner.GetElementFirst(info));
                }
            }

            public ConsumptionsType Last {
                get {
                    return new ConsumptionsType(owner.GetElementLast(info));
                }
            }

            public ConsumptionsType Append() {
                // Adds a new child node through CreateElement and returns it wrapped, ready for
                // the caller to fill in.
                return new ConsumptionsType(owner.CreateElement(info));
            }
            
            /// <summary>
            /// Computed from Count, which is recounted on each call: true for a count of 1 or more.
            /// </summary>
            public bool Exists {get {return Count > 0;}}

            public int Count {
                get {
                    return owner.CountElement(info);
                }
            }

            public void Remove() {
                // Removal without an index goes through RemoveElement(info). RemoveAt targets a
                // single position.
                owner.RemoveElement(info);
            }

            public void RemoveAt(int index) {
                owner.RemoveElementAt(info, index);
            }

            #region IEnumerable Member
            public System.Collections.IEnumerator GetEnumerator() {
                // Pulls the matching nodes from GetElements and lets ConsumptionsType.Enumerator
                // wrap each one.
                return new ConsumptionsType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }
            #endregion

            public Altova.Xml.Meta.Element Info {
                get {
                    return new Altova.Xml.Meta.Element(info);
                }
            }
        }
        #endregion

        #region Element MemberElement_PartsModels
        /// <summary>
        /// Same delegation pattern as MemberElement_Consumptions, but its children are wrapped as
        /// PartsModelsType.
        /// </summary>
        public class MemberElement_PartsModels :  System.Collections.IEnumerable {
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;

            public MemberElement_PartsModels(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }

            #region Member Access by Index
            /// <summary>
            /// Equivalent to At(i); no index validation happens here.
            /// </summary>
            public PartsModelsType this[int i] {
                get {
                    return this.At(i);
                }
            }

            public PartsModelsType At(int index) {
                return new PartsModelsType(owner.GetElementAt(info, index));
            }
            #endregion

            public PartsModelsType First {
                get {
                    return new PartsModelsType(owner.GetElementFirst(info));
                }
            }

            public PartsModelsType Last {
                get {
                    return new PartsModelsType(owner.GetElementLast(info));
                }
            }

            public PartsModelsType Append() {
                // The new child comes from CreateElement(info) and is returned as a
                // PartsModelsType.
                return new PartsModelsType(owner.CreateElement(info));
            }
            
            /// <summary>
            /// True exactly when Count is above zero, so a count of 0 gives false.
            /// </summary>
            public bool Exists {get {return Count > 0;}}

            public int Count {
                get {
                    return owner.CountElement(info);
                }
            }

            public void Remove() {
                owner.RemoveElement(info);
            }

            public void RemoveAt(int index) {
                owner.RemoveElementAt(info, index);
            }

            #region IEnumerable Member
            public System.Collections.IEnumerator GetEnumerator() {
                // Enumerates the matching nodes as PartsModelsType objects through that type's
                // Enumerator.
                return new PartsModelsType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }
            #endregion

            public Altova.Xml.Meta.Element Info {
                get {
                    return new Altova.Xml.Meta.Element(info);
                }
            }
        }
        #endregion

        #region Element MemberElement_Result2
        /// <summary>
        /// View over the Result children of the owner's node. Every call goes back to the owner,
        /// and each child is wrapped as Result.
        /// </summary>
        public class MemberElement_Result2 :  System.Collections.IEnumerable {
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;

            public MemberElement_Result2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }

            #region Member Access by Index
            /// <summary>
            /// Delegates to At(i) and passes the index on unchanged.
            /// </summary>
            public Result this[int i] {
                get {
                    return this.At(i);
                }
            }

            public Result At(int index) {
                return new Result(owner.GetElementAt(info, index));
            }
            #endregion

            public Result First {
                get {
                    return new Result(owner.GetElementFirst(info));
                }
            }

            public Result Last {
                get {
                    return new Result(owner.GetElementLast(info));
                }
            }

            public Result Append() {
                // Creates a child through the owner and returns it wrapped as Result.
                return new Result(owner.CreateElement(info));
            }
            
            /// <summary>
            /// Derived from the live Count, so it changes as children are appended or removed.
            /// </summary>
            public bool Exists {get {return Count > 0;}}

            public int Count {
                get {
                    return owner.CountElement(info);
                }
            }

            public void Remove() {
                owner.RemoveElement(info);
            }

            public void RemoveAt(int index) {
                owner.RemoveElementAt(info, index);
            }

            #region IEnumerable Member
            public System.Collections.IEnumerator GetEnumerator() {
                // Uses Result.Enumerator to turn each node from GetElements into a Result.
                return new Result.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }
            #endregion

            public Altova.Xml.Meta.Element Info {
                get {
                    return new Altova.Xml.Meta.Element(info);
                }
            }
        }
        #endregion

        /// <summary>
        /// Public fields set once in instantiateMembers, each bound to this object as owner.
        /// </summary>
        public MemberElement_Consumptions Consumptions;
        public MemberElement_PartsModels PartsModels;
        public MemberElement_Result2 Result2;
    }
}
