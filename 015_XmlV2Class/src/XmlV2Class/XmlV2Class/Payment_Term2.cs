namespace XmlV2Class.Payment_Term {
	using System;

	/// <summary>
	/// Represents the altova:Payment_Term2 element.
	/// </summary>
	public class Payment_Term2 : Altova.Xml.TypeBase {
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get {
					return new XmlV2Class.Payment_Term.Payment_Term2((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		// Element Members
		/// <summary>
		/// Gives access to multiple occurances of the Payment_Terms element.
		/// </summary>
		public class MemberElement_Payment_Terms : System.Collections.IEnumerable {
			public MemberElement_Payment_Terms(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner; this.info = info;
			}

			/// <summary>
			/// Gives indexed access to multiple occurrences of the Payment_Terms element.
			/// </summary>
			/// <param name="i">The zero-based index</param>
			/// <returns>An Payment_TermsType object.</returns>
			public Payment_TermsType this[int i] {
				get { return this.At(i); }
			}

			/// <summary>
			/// Gives indexed access to multiple occurrences of the Payment_Terms element.
			/// </summary>
			/// <param name="index">The zero-based index</param>
			/// <returns>An Payment_TermsType object.</returns>
			public Payment_TermsType At(int index) {
				return new Payment_TermsType(owner.GetElementAt(info, index));
			}

			/// <summary>
			/// Retrieves the first occurance of the Payment_Terms element.
			/// </summary>
			public Payment_TermsType First {
				get {
					return new Payment_TermsType(owner.GetElementFirst(info));
				}
			}


			/// <summary>
			/// Retrieves the last occurance of the Payment_Terms element.
			/// </summary>
			public Payment_TermsType Last {
				get {
					return new Payment_TermsType(owner.GetElementLast(info));
				}
			}


			/// <summary>
			/// Appends a new Payment_TermsType object.
			/// </summary>
			/// <returns>The new Payment_TermsType object.</returns>
			public Payment_TermsType Append() {
				return new Payment_TermsType(owner.CreateElement(info));
			}

			/// <summary>
			/// Returns true if at least one occurrence of the Payment_Terms element exists.
			/// </summary>
			public bool Exists {
				get { return Count > 0; }
			}

			/// <summary>
			/// Returns the number of Payment_Terms elements.
			/// </summary>
			public int Count {
				get { return owner.CountElement(info); }
			}

			/// <summary>
			/// Removes all Payment_Terms elements.
			/// </summary>
			public void Remove() {
				owner.RemoveElement(info);
			}

			/// <summary>
			/// Removes the Payment_Terms element at the given index.
			/// </summary>
			/// <param name="index">The zero-based index</param>
			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}

			/// <summary>
			/// Returns an enumerator used for iterating over all Payment_Terms elements.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator() {
				return new Payment_TermsType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>
			/// Returns schema information about the Payment_Terms element.
			/// </summary>
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}

			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}

		/// <summary>
		/// Gives access to multiple occurances of the Result2 element.
		/// </summary>
		public class MemberElement_Result2 : System.Collections.IEnumerable {
			public MemberElement_Result2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner; this.info = info;
			}

			/// <summary>
			/// Gives indexed access to multiple occurrences of the Result2 element.
			/// </summary>
			/// <param name="i">The zero-based index</param>
			/// <returns>An Result object.</returns>
			public Result this[int i] {
				get { return this.At(i); }
			}

			/// <summary>
			/// Gives indexed access to multiple occurrences of the Result2 element.
			/// </summary>
			/// <param name="index">The zero-based index</param>
			/// <returns>An Result object.</returns>
			public Result At(int index) {
				return new Result(owner.GetElementAt(info, index));
			}

			/// <summary>
			/// Retrieves the first occurance of the Result2 element.
			/// </summary>
			public Result First {
				get {
					return new Result(owner.GetElementFirst(info));
				}
			}


			/// <summary>
			/// Retrieves the last occurance of the Result2 element.
			/// </summary>
			public Result Last {
				get {
					return new Result(owner.GetElementLast(info));
				}
			}


			/// <summary>
			/// Appends a new Result object.
			/// </summary>
			/// <returns>The new Result object.</returns>
			public Result Append() {
				return new Result(owner.CreateElement(info));
			}

			/// <summary>
			/// Returns true if at least one occurrence of the Result2 element exists.
			/// </summary>
			public bool Exists {
				get { return Count > 0; }
			}

			/// <summary>
			/// Returns the number of Result2 elements.
			/// </summary>
			public int Count {
				get { return owner.CountElement(info); }
			}

			/// <summary>
			/// Removes all Result2 elements.
			/// </summary>
			public void Remove() {
				owner.RemoveElement(info);
			}

			/// <summary>
			/// Removes the Result2 element at the given index.
			/// </summary>
			/// <param name="index">The zero-based index</param>
			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}

			/// <summary>
			/// Returns an enumerator used for iterating over all Result2 elements.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator() {
				return new Result.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>
			/// Returns schema information about the Result2 element.
			/// </summary>
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}

			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}

		/// <summary>
		/// Creates an object of type Payment_Term2 from the given file.
		/// </summary>
		/// <param name="filename">The file to load as a Payment_Term2 object.</param>
		/// <returns>The loaded Payment_Term2 object.</returns>
		public static XmlV2Class.Payment_Term.Payment_Term2 LoadFromFile(string filename) {
			return new XmlV2Class.Payment_Term.Payment_Term2(Altova.Xml.XmlTreeOperations.LoadDocument(filename));
		}

		/// <summary>
		/// Creates an object of type Payment_Term2 from the given string.
		/// </summary>
		/// <param name="xmlstring">The string to load as a Payment_Term2 object.</param>
		/// <returns>The loaded Payment_Term2 object.</returns>
		public static XmlV2Class.Payment_Term.Payment_Term2 LoadFromString(string xmlstring) {
			return new XmlV2Class.Payment_Term.Payment_Term2(Altova.Xml.XmlTreeOperations.LoadXml(xmlstring));
		}

		/// <summary>
		/// Creates an object of type Payment_Term2 from the given binary data.
		/// </summary>
		/// <param name="binary">The binary data to load as a Payment_Term2 object.</param>
		/// <returns>The loaded Payment_Term2 object.</returns>
		public static XmlV2Class.Payment_Term.Payment_Term2 LoadFromBinary(byte[] binary) {
			return new XmlV2Class.Payment_Term.Payment_Term2(Altova.Xml.XmlTreeOperations.LoadXmlBinary(binary));
		}

		/// <summary>
		/// Saves the contents of this object to a file using UTF-8 as the output encoding.
		/// </summary>
		/// <param name="filename">The file to which the object should be saved.</param>
		/// <param name="prettyPrint">Indicates whether to pretty-print the output.</param>
		public void SaveToFile(string filename, bool prettyPrint) {
			SaveToFileWithLineEnd(filename, prettyPrint, "\r\n");
		}

		/// <summary>
		/// Saves the contents of this object to a file using UTF-8 as the output encoding.
		/// </summary>
		/// <param name="filename">The file to which the object should be saved.</param>
		/// <param name="prettyPrint">Indicates whether to pretty-print the output.</param>
		/// <param name="lineend">Defines the characters used for line ending: \r\n, \n or \r.</param>
		public void SaveToFileWithLineEnd(string filename, bool prettyPrint, string lineend) {
			System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
			if (doc.FirstChild is System.Xml.XmlDeclaration) {
				string encoding = ((System.Xml.XmlDeclaration)doc.FirstChild).Encoding;
				if (encoding == string.Empty)
					Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, "UTF-8", false, false, prettyPrint, lineend);
				else
					Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, encoding, prettyPrint, lineend);
			} else
				Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, "UTF-8", false, false, prettyPrint, lineend);
		}

		/// <summary>
		/// Saves the contents of this object to a file using the specified encoding.
		/// </summary>
		/// <param name="filename">The file to which the object should be saved.</param>
		/// <param name="prettyPrint">Indicates whether to pretty-print the output.</param>
		/// <param name="encoding">The output encoding</param>
		public void SaveToFile(string filename, bool prettyPrint, string encoding) {
			SaveToFile(filename, prettyPrint, encoding, "\r\n");
		}

		/// <summary>
		/// Saves the contents of this object to a file using the specified encoding.
		/// </summary>
		/// <param name="filename">The file to which the object should be saved.</param>
		/// <param name="prettyPrint">Indicates whether to pretty-print the output.</param>
		/// <param name="encoding">The output encoding</param>
		/// <param name="lineend">Defines the characters used for line ending: \r\n, \n or \r.</param>
		public void SaveToFile(string filename, bool prettyPrint, string encoding, string lineend) {
			SaveToFile(filename, prettyPrint, encoding, string.Compare(encoding, "UTF-16BE", true) == 0, string.Compare(encoding, "UTF-16", true) == 0, lineend);
		}

		/// <summary>
		/// Saves the contents of this object to a file using the specified encoding.
		/// </summary>
		/// <param name="filename">The file to which the object should be saved.</param>
		/// <param name="prettyPrint">Indicates whether to pretty-print the output.</param>
		/// <param name="encoding">The output encoding</param>
		/// <param name="bBigEndian">Indicates whether big-endian encoding should be used. Only applies to UTF-16 output files.</param>
		/// <param name="bBOM">Indicates whether to write a byte-order mark (BOM) into the output file.</param>
		/// <param name="lineend">Defines the characters used for line ending: \r\n, \n or \r.</param>
		public void SaveToFile(string filename, bool prettyPrint, string encoding, bool bBigEndian, bool bBOM, string lineend) {
			System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
			Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, encoding, bBigEndian, bBOM, prettyPrint, lineend);
		}

		/// <summary>
		/// Saves the contents of this object to a string.
		/// </summary>
		/// <param name="prettyPrint">Indicates whether to pretty-print the output.</param>
		/// <returns>A string containing the serialized object.</returns>
		public string SaveToString(bool prettyPrint) {
			System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
			return Altova.Xml.XmlTreeOperations.SaveXml(doc, prettyPrint);
		}

		/// <summary>
		/// Saves the contents of this object into a new memory buffer.
		/// </summary>
		/// <param name="prettyPrint">Indicates whether to pretty-print the output.</param>
		/// <returns>A binary buffer containing the serialized object.</returns>
		public byte[] SaveToBinary(bool prettyPrint) {
			System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
			if (doc.FirstChild is System.Xml.XmlDeclaration) {
				string encoding = ((System.Xml.XmlDeclaration)doc.FirstChild).Encoding;
				if (encoding == string.Empty)
					return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, "UTF-8", false, false, prettyPrint);
				else 
					return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, encoding, prettyPrint);
			} else
				return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, "UTF-8", false, false, prettyPrint);
		}

		/// <summary>
		/// Saves the contents of this object into a new memory buffer.
		/// </summary>
		/// <param name="prettyPrint">Indicates whether to pretty-print the output.</param>
		/// <param name="encoding">The output encoding</param>
		/// <returns>A binary buffer containing the serialized object.</returns>
		public byte[] SaveToBinary(bool prettyPrint, string encoding) {
			return SaveToBinary(prettyPrint, encoding, string.Compare(encoding, "UTF-16BE", true) == 0, string.Compare(encoding, "UTF-16", true) == 0);
		}

		/// <summary>
		/// Saves the contents of this object into a new memory buffer.
		/// </summary>
		/// <param name="prettyPrint">Indicates whether to pretty-print the output.</param>
		/// <param name="encoding">The output encoding</param>
		/// <param name="bBigEndian">Indicates whether big-endian encoding should be used. Only applies to UTF-16 output files.</param>
		/// <param name="bBOM">Indicates whether to write a byte-order mark (BOM) into the output file.</param>
		/// <returns>A binary buffer containing the serialized object.</returns>
		public byte[] SaveToBinary(bool prettyPrint, string encoding, bool bBigEndian, bool bBOM) {
			System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
			return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, encoding, bBigEndian, bBOM, prettyPrint);
		}

		public static XmlV2Class.Payment_Term.Payment_Term2 CreateDocument() {
			return CreateDocument("UTF-8");
		}

		public static XmlV2Class.Payment_Term.Payment_Term2 CreateDocument(string encoding) {
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.AppendChild((System.Xml.XmlNode)doc.CreateXmlDeclaration("1.0", encoding, null));
			return new Payment_Term2(doc);
		}

		/// <summary>
		/// Sets the DTD location for this XML document.
		/// </summary>
		/// <param name="dtdLocation">The new DTD name</param>
		public void SetDTDLocation(string dtdLocation) {
			System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
			string publicId = null, internalSubset = null;
			if (doc.DocumentElement == null) throw new System.InvalidOperationException("SetDTDLocation requires a root element.");
			if (doc.DocumentType != null) {
				publicId = doc.DocumentType.PublicId;
				internalSubset = doc.DocumentType.InternalSubset;
				doc.RemoveChild(doc.DocumentType);
			}
			doc.InsertBefore(doc.CreateDocumentType(doc.DocumentElement.Name, publicId, dtdLocation, internalSubset), doc.DocumentElement);
		}

		/// <summary>
		/// Sets the schema location for this XML document.
		/// </summary>
		/// <param name="schemaLocation">The new schema location</param>
		public void SetSchemaLocation(string schemaLocation) {
			System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
			System.Xml.XmlAttribute attr;
			if (doc.DocumentElement == null) throw new System.InvalidOperationException("SetSchemaLocation requires a root element.");
			if (doc.DocumentElement.NamespaceURI == "")
			{
				attr = doc.CreateAttribute("xsi", "noNamespaceSchemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
				attr.Value = schemaLocation;
			}
			else {
				attr = doc.CreateAttribute("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
				attr.Value = doc.DocumentElement.NamespaceURI + " " + schemaLocation;
			}
			doc.DocumentElement.Attributes.Append(attr);
		}

		/// <summary>
		/// Returns the ComplexType information for the altova:Payment_Term2 schema type.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Payment_Term_TypeInfo.binder.Types[Payment_Term_TypeInfo._altova_ti_altova_Payment_Term2]);
			}
		}


		public Payment_Term2(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
			Payment_Terms = new MemberElement_Payment_Terms(this, Payment_Term_TypeInfo.binder.Members[Payment_Term_TypeInfo._altova_mi_altova_Payment_Term2_altova_Payment_Terms]);
			Result2 = new MemberElement_Result2(this, Payment_Term_TypeInfo.binder.Members[Payment_Term_TypeInfo._altova_mi_altova_Payment_Term2_altova_Result2]);
		}

		/// <summary>
		/// Sets the xsi:type attribute for this element accordingly.
		/// </summary>
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Payment_Term", ""));
		}

		public MemberElement_Payment_Terms Payment_Terms;
		public MemberElement_Result2 Result2;
	}
}
