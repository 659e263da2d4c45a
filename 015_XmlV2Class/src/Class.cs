/*
 * Wraps an XML document tree in typed accessors for an exchange-rate schema. ExchangeRate3 is the
 * document-level wrapper: its static loaders build it from a file, a string or a byte array, and
 * its save methods write the underlying XmlDocument back out, taking the encoding from the XML
 * declaration when the caller names none. Its constructor creates one accessor per child element
 * kind, and each accessor pairs the owner with a MemberInfo looked up by index in the shared
 * binder, then passes counting, reading, appending and removal to the owner. LogTextType and
 * LogMessageType read and write a node's text through a MemberInfo, and LogMessageType also maps
 * that text to an enum by facet position. The nested Enumerator classes wrap raw node enumerators
 * so that iteration yields typed wrappers.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;

namespace XmlV2Class
{
	namespace ExchangeRate
	{
		/// <summary>
		/// Wrapper for the document itself; the save, DTD and schema-location methods cast Node to
		/// XmlDocument, so they only work on instances built by the loaders or CreateDocument.
		/// </summary>
		public class ExchangeRate3 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// These three accessors are set once by the constructor and hold no nodes themselves;
			/// every query they answer goes to the tree at call time.
			/// </summary>
			public ExchangeRate3.MemberElement_Currencies Currencies;
			public ExchangeRate3.MemberElement_ExchangeRates ExchangeRates;
			public ExchangeRate3.MemberElement_Result2 Result2;
	
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				// A new ComplexType wrapper is built on every access around the same binder entry.
				get { return new Altova.Xml.Meta.ComplexType(ExchangeRate.ExchangeRate_TypeInfo.binder.Types[ExchangeRate.ExchangeRate_TypeInfo._altova_ti_altova_ExchangeRate3]); }
			}
	
			public static ExchangeRate3 LoadFromFile(string filename)
			{
				// The loaders differ only in how the XmlDocument is produced; each wraps the
				// resulting document node.
				return new ExchangeRate3(XmlTreeOperations.LoadDocument(filename));
			}
	
			public static ExchangeRate3 LoadFromString(string xmlstring)
			{
				return new ExchangeRate3(XmlTreeOperations.LoadXml(xmlstring));
			}
	
			public static ExchangeRate3 LoadFromBinary(byte[] binary)
			{
				return new ExchangeRate3(XmlTreeOperations.LoadXmlBinary(binary));
			}
	
			public void SaveToFile(string filename, bool prettyPrint) 
			{
				System.Xml.XmlDocument doc = (System.Xml.XmlDocument)(System.Xml.XmlNode)Node;
				// An encoding named in the declaration is passed to the shorter SaveDocument
				// overload; an empty encoding attribute or no declaration at all falls back to
				// UTF-8 with both flags false.
				if (doc.FirstChild is System.Xml.XmlDeclaration)
				{
					string enc = ((System.Xml.XmlDeclaration)doc.FirstChild).Encoding;
					if (enc == string.Empty)
						XmlTreeOperations.SaveDocument(doc, filename, "UTF-8", false, false, prettyPrint, string.Empty);
					else
						XmlTreeOperations.SaveDocument(doc, filename, enc, prettyPrint, string.Empty);
				}
				else
					XmlTreeOperations.SaveDocument(doc, filename, "UTF-8", false, false, prettyPrint, string.Empty);
			}
			
			public void SaveToFile(string filename, bool prettyPrint, string encoding)
			{
				// The flags come from case-insensitive name checks: "UTF-16BE" gives big-endian
				// true and BOM false, "utf-16" gives BOM true and big-endian false, and any other
				// name, such as "UTF-8" or "UTF-16LE", gives both false.
				SaveToFile(filename, prettyPrint, encoding, string.Compare(encoding, "UTF-16BE", true) == 0, string.Compare(encoding, "UTF-16", true) == 0);
			}
		
	
			/// <summary>
			/// The explicit flags go straight through, and the document's own declaration is not
			/// consulted.
			/// </summary>
			public void SaveToFile(string filename, bool prettyPrint, string encoding, bool bBigEndian, bool bBOM)
			{
				System.Xml.XmlDocument doc = (System.Xml.XmlDocument)(System.Xml.XmlNode)Node;
				XmlTreeOperations.SaveDocument(doc, filename, encoding, bBigEndian, bBOM, prettyPrint, string.Empty);
			}
			
			public string SaveToString(bool prettyPrint)
			{
				System.Xml.XmlDocument doc = (System.Xml.XmlDocument)(System.Xml.XmlNode)Node;
				return XmlTreeOperations.SaveXml(doc, prettyPrint);
			}
			
			public byte[] SaveToBinary(bool prettyPrint)
			{
				System.Xml.XmlDocument doc = (System.Xml.XmlDocument)(System.Xml.XmlNode)Node;
				// Picks the encoding by the same rule as the one-argument SaveToFile, but returns
				// the bytes instead of writing a file.
				if (doc.FirstChild is System.Xml.XmlDeclaration)
				{
					string enc = ((System.Xml.XmlDeclaration)doc.FirstChild).Encoding;
					if (enc == string.Empty)
						return XmlTreeOperations.SaveXmlBinary(doc, "UTF-8", false, false, prettyPrint);
					else
						return XmlTreeOperations.SaveXmlBinary(doc, enc, prettyPrint);
				}
				else
					return XmlTreeOperations.SaveXmlBinary(doc, "UTF-8", false, false, prettyPrint);
			}
			
			public byte[] SaveToBinary(bool prettyPrint, string encoding)
			{
				// Derives the big-endian and BOM flags by the same name comparison as SaveToFile.
				return SaveToBinary(prettyPrint, encoding, string.Compare(encoding, "UTF-16BE", true) == 0, string.Compare(encoding, "UTF-16", true) == 0);
			}
		
			public byte[] SaveToBinary(bool prettyPrint, string encoding, bool bBigEndian, bool bBOM)
			{
				System.Xml.XmlDocument doc = (System.Xml.XmlDocument)(System.Xml.XmlNode)Node;
				return XmlTreeOperations.SaveXmlBinary(doc, encoding, bBigEndian, bBOM, prettyPrint);
			}
	
			public static ExchangeRate3 CreateDocument()
			{
				// Defaults to UTF-8, which the save methods without an encoding argument will
				// later read back from the declaration.
				return CreateDocument("UTF-8");
			}
	
			/// <summary>
			/// The new document holds only a version 1.0 declaration with no standalone value. It
			/// has no root element yet, so SetDTDLocation and SetSchemaLocation throw until one is
			/// added.
			/// </summary>
			public static ExchangeRate3 CreateDocument(string encoding)
			{
				System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
				doc.AppendChild(doc.CreateXmlDeclaration("1.0", encoding, null));
				return new ExchangeRate3(doc);
			}
	
			/// <summary>
			/// Builds a document type named after the root element, with dtdLocation as its system
			/// id and the public id and internal subset of any existing document type kept.
			/// </summary>
			public void SetDTDLocation(string dtdLocation)
			{
				System.Xml.XmlDocument doc = (System.Xml.XmlDocument)(System.Xml.XmlNode)Node;
	
                if (doc.DocumentElement == null)
                    throw new System.InvalidOperationException("SetDTDLocation requires a root element.");
	
                // These stay null when the document has no document type, so the new one then
                // carries only the system id.
                string originalPublicId = null;
                string originalInternalSubset = null;

                if (doc.DocumentType != null)
                {
                    originalPublicId = doc.DocumentType.PublicId;
                    originalInternalSubset = doc.DocumentType.InternalSubset;

                    // The old document type is removed first because an XmlDocument may hold only
                    // one.
                    doc.RemoveChild(doc.DocumentType);  
                }

                doc.InsertBefore(doc.DocumentElement,
                    doc.CreateDocumentType(doc.DocumentElement.Name, originalPublicId, dtdLocation, originalInternalSubset));
			}
			
			/// <summary>
			/// For a root element with no namespace, this sets xsi:noNamespaceSchemaLocation to the
			/// bare location. Otherwise it sets xsi:schemaLocation to a namespace and location
			/// pair, so a root in "urn:x" with "rates.xsd" gets "urn:x rates.xsd".
			/// </summary>
			public void SetSchemaLocation(string schemaLocation)
			{
				System.Xml.XmlDocument doc = (System.Xml.XmlDocument)(System.Xml.XmlNode)Node;
                if (doc.DocumentElement == null)
                    throw new System.InvalidOperationException("SetSchemaLocation requires a root element.");

                System.Xml.XmlAttribute attr;
                if (doc.DocumentElement.NamespaceURI == "")
                {
                    attr = doc.CreateAttribute("xsi", "noNamespaceSchemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
					attr.Value = schemaLocation;
                }
                else
                {
                    attr = doc.CreateAttribute("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
					attr.Value = doc.DocumentElement.NamespaceURI + " " + schemaLocation;
                }
                // XmlAttributeCollection.Append replaces an existing attribute with the same name,
                // so calling this twice leaves a single attribute.
                doc.DocumentElement.Attributes.Append(attr);
			}

			
										
			/// <summary>
			/// The base constructor stores the node before the member accessors are created, and
			/// the accessors rely on that stored node.
			/// </summary>
			public ExchangeRate3(XmlNode init) : base(init)
			{
				instantiateMembers();
			}
	
			/// <summary>
			/// Each index selects this type's entry for one child element in the shared binder's
			/// member table.
			/// </summary>
			private void instantiateMembers()
			{
				this.Currencies = new ExchangeRate3.MemberElement_Currencies(this, ExchangeRate.ExchangeRate_TypeInfo.binder.Members[ExchangeRate.ExchangeRate_TypeInfo._altova_mi_altova_ExchangeRate3_altova_Currencies]);
				this.ExchangeRates = new ExchangeRate3.MemberElement_ExchangeRates(this, ExchangeRate.ExchangeRate_TypeInfo.binder.Members[ExchangeRate.ExchangeRate_TypeInfo._altova_mi_altova_ExchangeRate3_altova_ExchangeRates]);
				this.Result2 = new ExchangeRate3.MemberElement_Result2(this, ExchangeRate.ExchangeRate_TypeInfo.binder.Members[ExchangeRate.ExchangeRate_TypeInfo._altova_mi_altova_ExchangeRate3_altova_Result2]);
			}
	
			/// <summary>
			/// Each read of Current builds a fresh wrapper around the current node, so two reads
			/// give separate objects over the same node.
			/// </summary>
			internal class Enumerator : EnumeratorBase, System.Collections.IEnumerator
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
				public override object Current { get { return new ExchangeRate.ExchangeRate3(InnerCurrent); } }
			}
	
			public void SetXsiType()
			{
				// Writes an xsi:type naming "ExchangeRate" with an empty namespace on this node.
				XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("ExchangeRate", ""));
			}

			/// <summary>
			/// Live view over the owner's child elements of one kind; nothing is cached, so Exists
			/// recounts through Count on every call, and each item getter wraps whatever node the
			/// owner returns at that moment.
			/// </summary>
			public class MemberElement_Currencies : System.Collections.IEnumerable
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
				public MemberElement_Currencies(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
				public ExchangeRate.CurrenciesType this[int i] { get { return this.At(i); } }
				public ExchangeRate.CurrenciesType At(int index){ return new ExchangeRate.CurrenciesType(owner.GetElementAt(info, index)); }
				public ExchangeRate.CurrenciesType First { get { return new ExchangeRate.CurrenciesType(owner.GetElementFirst(info)); } }
				public ExchangeRate.CurrenciesType Last { get { return new ExchangeRate.CurrenciesType(owner.GetElementLast(info)); } }
				/// <summary>
				/// The owner creates the new element, and the returned wrapper refers to that node.
				/// </summary>
				public ExchangeRate.CurrenciesType Append() { return new ExchangeRate.CurrenciesType(owner.CreateElement(info)); }
				public bool Exists { get { return this.Count > 0; } }
				public int Count { get { return owner.CountElement(info); } }
				public void Remove() { owner.RemoveElement(info); }
				public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
				/// <summary>
				/// The raw element enumerator is wrapped so that foreach yields CurrenciesType
				/// objects rather than bare nodes.
				/// </summary>
				public System.Collections.IEnumerator GetEnumerator() { return new ExchangeRate.CurrenciesType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
				public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
			}
	
			/// <summary>
			/// Same live-view pattern as MemberElement_Currencies, yielding ExchangeRatesType
			/// wrappers.
			/// </summary>
			public class MemberElement_ExchangeRates : System.Collections.IEnumerable
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
				public MemberElement_ExchangeRates(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
				public ExchangeRate.ExchangeRatesType this[int i] { get { return this.At(i); } }
				public ExchangeRate.ExchangeRatesType At(int index){ return new ExchangeRate.ExchangeRatesType(owner.GetElementAt(info, index)); }
				public ExchangeRate.ExchangeRatesType First { get { return new ExchangeRate.ExchangeRatesType(owner.GetElementFirst(info)); } }
				public ExchangeRate.ExchangeRatesType Last { get { return new ExchangeRate.ExchangeRatesType(owner.GetElementLast(info)); } }
				public ExchangeRate.ExchangeRatesType Append() { return new ExchangeRate.ExchangeRatesType(owner.CreateElement(info)); }
				public bool Exists { get { return this.Count > 0; } }
				public int Count { get { return owner.CountElement(info); } }
				public void Remove() { owner.RemoveElement(info); }
				public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
				public System.Collections.IEnumerator GetEnumerator() { return new ExchangeRate.ExchangeRatesType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
				public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
			}
	
			/// <summary>
			/// Same live-view pattern, yielding Result wrappers.
			/// </summary>
			public class MemberElement_Result2 : System.Collections.IEnumerable
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
				public MemberElement_Result2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
				public ExchangeRate.Result this[int i] { get { return this.At(i); } }
				public ExchangeRate.Result At(int index){ return new ExchangeRate.Result(owner.GetElementAt(info, index)); }
				public ExchangeRate.Result First { get { return new ExchangeRate.Result(owner.GetElementFirst(info)); } }
				public ExchangeRate.Result Last { get { return new ExchangeRate.Result(owner.GetElementLast(info)); } }
				public ExchangeRate.Result Append() { return new ExchangeRate.Result(owner.CreateElement(info)); }
				public bool Exists { get { return this.Count > 0; } }
				public int Count { get { return owner.CountElement(info); } }
				public void Remove() { owner.RemoveElement(info); }
				public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
				public System.Collections.IEnumerator GetEnumerator() { return new ExchangeRate.Result.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
				public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
			}
	
		}
	
		/// <summary>
		/// Has no child-element accessors; its content is only the node's own text, read and
		/// written through Value.
		/// </summary>
		public class LogTextType : Altova.Xml.TypeBase
		{
	
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(ExchangeRate.ExchangeRate_TypeInfo.binder.Types[ExchangeRate.ExchangeRate_TypeInfo._altova_ti_altova_LogTextType]); }
			}
	
										
			public LogTextType(XmlNode init) : base(init)
			{
				instantiateMembers();
			}
	
			private void instantiateMembers()
			{
			}
	
			public string Value
			{
				get {
					// The member info is looked up on every get and set rather than held in a
					// field.
					Altova.TypeInfo.MemberInfo mi = ExchangeRate.ExchangeRate_TypeInfo.binder.Members[ExchangeRate.ExchangeRate_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, mi);
				}
				set {
					Altova.TypeInfo.MemberInfo mi = ExchangeRate.ExchangeRate_TypeInfo.binder.Members[ExchangeRate.ExchangeRate_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, (string)value);
				}
			}
	
			internal class Enumerator : EnumeratorBase, System.Collections.IEnumerator
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
				public override object Current { get { return new ExchangeRate.LogTextType(InnerCurrent); } }
			}
		}
	
		/// <summary>
		/// Exposes only its static type info as a SimpleType and has no value accessors.
		/// </summary>
		public class LogTextType2 : Altova.Xml.TypeBase
		{
	
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(ExchangeRate.ExchangeRate_TypeInfo.binder.Types[ExchangeRate.ExchangeRate_TypeInfo._altova_ti_altova_LogTextType2]); }
			}
	
										
			public LogTextType2(XmlNode init) : base(init)
			{
				instantiateMembers();
			}
	
			private void instantiateMembers()
			{
			}
	
		}
	
		public class LogMessageType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Declaration order matters: positions 0 to 3 double as the facet indexes the setter
			/// writes, and Invalid sits outside that range at -1.
			/// </summary>
			public enum EnumValues {
				eERROR, 
				eOK, 
				eUSER_PASSWORD_NOT_AUTHORIZED, 
				eXML_NOT_VALID, 
				Invalid = -1
			}
	
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(ExchangeRate.ExchangeRate_TypeInfo.binder.Types[ExchangeRate.ExchangeRate_TypeInfo._altova_ti_altova_LogMessageType]); }
			}
	
										
			public LogMessageType(XmlNode init) : base(init)
			{
				instantiateMembers();
			}
	
			private void instantiateMembers()
			{
			}
	
			public EnumValues EnumerationValue
			{
				get {
					Altova.TypeInfo.MemberInfo mi = ExchangeRate.ExchangeRate_TypeInfo.binder.Members[ExchangeRate.ExchangeRate_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
					// The search starts at Invalid + 1, which is 0, and covers 4 entries, matching
					// the four named values.
					return (ExchangeRate.LogMessageType.EnumValues) TypeBase.GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), (int)EnumValues.Invalid + 1, 4);
				}
	
				set {
					Altova.TypeInfo.MemberInfo mi = ExchangeRate.ExchangeRate_TypeInfo.binder.Members[ExchangeRate.ExchangeRate_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
					// Values 0 to 3 write the matching facet string, so eOK (1) writes facets[1].
					// Invalid, or any integer cast to the enum outside that range, throws
					// IndexOutOfRangeException.
					if ((int)value >= 0 && (int)value < 4)
						XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
					else
						throw new System.IndexOutOfRangeException();
				}
			}
	
			/// <summary>
			/// Reads and writes the raw text without checking it against the enumeration facets, so
			/// it can store a value that EnumerationValue does not name.
			/// </summary>
			public string Value
			{
				get {
					Altova.TypeInfo.MemberInfo mi = ExchangeRate.ExchangeRate_TypeInfo.binder.Members[ExchangeRate.ExchangeRate_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, mi);
				}
				set {
					Altova.TypeInfo.MemberInfo mi = ExchangeRate.ExchangeRate_TypeInfo.binder.Members[ExchangeRate.ExchangeRate_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, (string)value);
				}
			}
	
			public void SetXsiType()
			{
				// Writes an xsi:type naming "LogMessage" with an empty namespace on this node.
				XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("LogMessage", ""));
			}

			internal class Enumerator : EnumeratorBase, System.Collections.IEnumerator
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
				public override object Current { get { return new ExchangeRate.LogMessageType(InnerCurrent); } }
			}
		}
	}
}
