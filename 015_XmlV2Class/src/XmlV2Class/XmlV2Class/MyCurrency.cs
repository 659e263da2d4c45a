using System;
using Altova.Xml;
using Altova.Types;
using System.Collections;
using System.Xml;

namespace XmlV2Class.Currency
{
	#region Element classes

	///<summary>Wraps the document's root element 'Currency' and manages the document's global declarations and XML namespaces.</summary>
	/// <remarks> The class provides static methods to create instances of the document root element 
	/// (<see cref="CreateDocument()" />). You can also instantiate the root element directly, 
	/// though this requires more initialization code to be written by the developer.</remarks>
	public class Currency3 : Altova.Xml.TypeBase	// Element 'Currency'
	{
		#region Static functions for the global element Currency

		/// <summary>Creates a new<see cref="Currency3"/> object by reading in the information from	an XML	file.</summary>
		/// <param name="filename">The path to the XML file from which to parse information. If filename represents a relative   path, it is resolved relative to the XML file on which Currency   is being called.</param>
		/// <exception cref="ApplicationException">   When the XML parser encounters an error, such if the file is not 	accessible or 	it is not well-formed XML, an ApplicationException exception is thrown with 	the relevant message.</exception>
		/// <returns>The object that is being called.</returns>		
		/// <remarks>This method is static.</remarks>
	
		public static Currency3 LoadFromFile(string filename) {return new Currency3(XmlTreeOperations.LoadDocument(filename));}
	
		/// <summary>Creates a new <see cref="Currency3"/> object by reading	in the	information from a string.</summary>
		/// <returns>The object that is being called.</returns>
		/// <param name="xmlstring">The XML string from which to parse information.</param>
		/// <exception cref="ApplicationException">   	When the XML parser encounters an error, such if the XML string is 	not well-formed XML, an ApplicationException exception is thrown with 	the relevant message.</exception>
		/// <remarks>This method is static.</remarks>	
	
		public static Currency3 LoadFromString(string xmlstring) {return new Currency3(XmlTreeOperations.LoadXml(xmlstring));}
		
		/// <summary>Creates a new <see cref="Currency3"/> object by reading in 	the	information from a Byte[] object.</summary>
		/// <param name="binary">The Byte[] object from which to parse information.</param>
		/// <exception cref="ApplicationException">   	When the XML parser encounters an error, such if the Byte[] object is 		not well-formed XML, an ApplicationException exception is thrown with 	the relevant message.</exception>
		/// <returns>The object that is being called.</returns>	
		/// <remarks>This method is static.</remarks>
		
		public static Currency3 LoadFromBinary(byte[] binary) {return new Currency3(XmlTreeOperations.LoadXmlBinary(binary));}
		#endregion

		/// <summary>Outputs the XML content of the object to a file.</summary>
		// <returns>Void</returns>
		/// <param name="filename">The absolute path to the file. If filename represents a relative path, it is resolved relative to the XML file on which Currency is being called.</param>
		/// <param name="prettyPrint">Sets whether "pretty-print" layout should be used when saving to the file (an extra whitespace is added in some places for the purposes of formatting and indentation). If set to false, no extra whitespace will be inserted.</param>
		public void SaveToFile(string filename, bool prettyPrint	) {
XmlDocument doc = (XmlDocument)(this.Node);
if (doc.FirstChild is XmlDeclaration) {
 string strEncoding = ((XmlDeclaration)doc.FirstChild).Encoding;
 if (strEncoding == string.Empty ) 
   XmlTreeOperations.SaveDocument(doc, filename, "UTF-8", false, false,  prettyPrint, string.Empty);
 else
   XmlTreeOperations.SaveDocument(doc, filename,strEncoding, prettyPrint, string.Empty);
}
else
  XmlTreeOperations.SaveDocument(doc, filename, "UTF-8",	false, false, prettyPrint, string.Empty);
}
/// <summary>Outputs the XML content of the object to a file, using the specified encoding.</summary>
/// <param name="filename">The absolute path to the file. If filename represents a relative path, it is resolved relative to the XML file on which Currency is being called.</param>
/// <param name="prettyPrint">Sets whether "pretty-print" layout should be used when saving to the file (an extra whitespace is added in some places for the purposes of formatting and indentation). If set to false, no extra whitespace is inserted.</param>
/// <param name="encoding">The encoding to use when saving to the file.</param>
public void SaveToFile(string filename, bool prettyPrint, string encoding)
{
	SaveToFile(filename, prettyPrint,encoding,string.Compare(encoding, "UTF-16BE", true) == 0, string.Compare(encoding, "UTF-16", true) == 0);
}

/// <summary>Outputs the XML content of the object to a file, using specific encoding-related options.</summary>
/// <param name="filename">The absolute path to the file. If filename represents a relative path, it is resolved relative to the XML file on which Currency is being called.</param>
/// <param name="prettyPrint">Sets whether "pretty-print" layout should be used when saving to the file (an extra whitespace is added in some places for the purposes of formatting and indentation). If set to false, no extra whitespace is inserted.</param>
/// <param name="encoding">The encoding to use when saving to the file.</param>
/// <param name="bBigEndian">Sets whether to use big-endian byte ordering (most significant byte comes first). If set to false, little-endian byte ordering is used (least significant byte comes first).</param>
/// <param name="bBOM">Sets whether to write the byte order mark at the beginning of the file.</param>
public void SaveToFile(string filename, bool prettyPrint, string encoding, bool bBigEndian, bool bBOM)
{
	XmlDocument doc = (XmlDocument)(this.Node);
	XmlTreeOperations.SaveDocument(doc, filename, encoding,bBigEndian, bBOM, prettyPrint, string.Empty);
}

/// <summary>Outputs the XML content of the object to a string.</summary>
/// <returns>The object as an XML string.</returns>
/// <param name="prettyPrint">Sets whether "pretty-print" layout should be used when the object is saved  to a string (an extra whitespace is added in some places for the purposes of formatting and indentation). If set to false, no extra whitespace is inserted.</param>
public string SaveToString(bool prettyPrint)
{
		XmlDocument doc = (XmlDocument)(this.Node);
		return XmlTreeOperations.SaveXml(doc,prettyPrint);
}


/// <summary>Outputs the XML content of the object to a Byte[] object.  The character encoding used to create the Byte[] result is determined by the XML declaration (<code>&lt;?xml version="1.0" encoding="UTF-8"?&gt;</code>). </summary>
/// <returns>The object as a Byte[].</returns>
/// <param name="prettyPrint">Sets whether "pretty-print" layout should be used when the object is saved to a Byte[] (an extra whitespace is added in some places for the purposes of formatting and indentation). If set to false, no extra whitespace is inserted.</param>
public byte[] SaveToBinary(bool prettyPrint)
{
XmlDocument doc = (XmlDocument)(this.Node);
if (doc.FirstChild is XmlDeclaration) {
string strEncoding = ((XmlDeclaration)doc.FirstChild).Encoding;
if (strEncoding == string.Empty ) 
 return XmlTreeOperations.SaveXmlBinary(doc,"UTF-8", false, false, prettyPrint);
else
 return XmlTreeOperations.SaveXmlBinary(doc, strEncoding, prettyPrint);
}
else
 return XmlTreeOperations.SaveXmlBinary(doc, "UTF-8", false, false, prettyPrint);
}

/// <summary>Outputs the XML content of the object to a Byte[] object, using the specified encoding.</summary>
/// <returns>The object as a Byte[].</returns>
/// <param name="prettyPrint">Sets whether "pretty-print" layout should be used when the object is saved to a Byte[] (an extra whitespace is added in some places for the purposes of formatting and indentation). If set to false, no extra whitespace is inserted.</param>
/// <param name="encoding">The encoding to use when saving to a Byte[] object.</param>
public byte[] SaveToBinary(bool prettyPrint, string encoding)
{
	return SaveToBinary(prettyPrint, encoding, string.Compare(encoding, "UTF-16BE", true) == 0, string.Compare(encoding, "UTF-16", true) == 0);
}

/// <summary>Outputs the XML content of the object to a Byte[] object, using specific encoding-related options.</summary>
/// <returns>The object as a Byte[].</returns>
/// <param name="prettyPrint">Sets whether "pretty-print" layout should be used when the object is saved to a Byte[] (an extra whitespace is added in some places for the purposes of formatting and indentation). If set to false, no extra whitespace is inserted.</param>
/// <param name="encoding">The encoding to use when saving to a Byte[] object.</param>
/// <param name="bBigEndian">Sets whether to use big-endian byte ordering (most significant byte comes first). If set to false, little-endian byte ordering is used (least significant byte comes first).</param>
/// <param name="bBOM">Sets whether to write the byte order mark at the beginning of the file.</param>
public byte[] SaveToBinary(bool prettyPrint, string encoding, bool bBigEndian, bool bBOM)
{
 XmlDocument doc = (XmlDocument)(this.Node);
 return XmlTreeOperations.SaveXmlBinary(doc,encoding,bBigEndian, bBOM, prettyPrint);
}

/// <summary>Creates a new <see cref="Currency3"/> object using the default encoding (UTF-8).</summary>
/// <returns>The new object.</returns> 
/// <remarks>This method is static.</remarks> 		
 
public static Currency3 CreateDocument()
{
return CreateDocument("UTF-8");
}

/// <summary>Creates a new Currency object using the specified encoding.</summary>
/// <returns>The object that is being called.</returns>
/// <param name="encoding">The character encoding to use in the new Currency object. The character encoding must be one of the supported encodings.</param>
/// <remarks>This method is static.</remarks>		

public static Currency3 CreateDocument(string encoding)
{
	XmlDocument doc = new XmlDocument();
	doc.AppendChild(doc.CreateXmlDeclaration("1.0", encoding,null));
	return new Currency3(doc);
}

/// <summary>Sets the location of the DTD to associate with the XML file.</summary>
/// <param name="dtdLocation">The path to the DTD, specified as an absolute file path or a fully-qualified URI.</param>
/// <exception cref="System.InvalidOperationException">   If the document does not contain a root element, this method    will throw an InvalidOperationException with the message "SetDTDLocation requires a root element.".</exception>
public void SetDTDLocation(String dtdLocation)
{
	XmlDocument doc = (XmlDocument) this.Node;

	String publicId = null;
	String internalSubset = null;
	if (doc.DocumentElement == null)
		// There's no root element yet.
		throw new System.InvalidOperationException("SetDTDLocation requires a root element.");
	
	// Remove any existing DOCTYPE
	if (doc.DocumentType != null)
	{
		publicId = doc.DocumentType.PublicId;
		internalSubset = doc.DocumentType.InternalSubset;
		
		doc.RemoveChild(doc.DocumentType);
	}
	
	// Add the DOCTYPE pointing to the new DTD, preserving the public ID and internal subset.
	doc.InsertBefore(doc.CreateDocumentType(doc.DocumentElement.Name, publicId, dtdLocation, internalSubset), doc.DocumentElement);
}

/// <summary>Sets the schema location for the Currency object.</summary>
/// <param name="schemaLocation">The location of the schema as a string containing either an absolute file path or a fully-qualified URI.</param>
public void SetSchemaLocation(string schemaLocation)
{
	XmlDocument doc = (XmlDocument)(Node);
	XmlAttribute attr;
	if (doc.DocumentElement == null)
		// There's no root element yet.
		throw new System.InvalidOperationException("SetSchemaLocation requires a root element.");
		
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
	
	doc.DocumentElement.Attributes.Append(attr);
}
public Currency3(XmlNode init) : base(init) {instantiateMembers();}

private void instantiateMembers()
{
	Currencies = new MemberElement_Currencies( this, Currency_TypeInfo.binder.Members[Currency_TypeInfo._altova_mi_altova_Currency3_altova_Currencies]);
	Result2 = new MemberElement_Result2( this, Currency_TypeInfo.binder.Members[Currency_TypeInfo._altova_mi_altova_Currency3_altova_Result2]);
}
		#region Static functions for the global element Currency

        /// <summary>Returns ComplexType information for this XML object.</summary> 
        /// <returns>An instance of the ComplexType class for this XML object.</returns>
        public static Altova.Xml.Meta.ComplexType StaticInfo
        {
            get
            {
                return new Altova.Xml.Meta.ComplexType(Currency_TypeInfo.binder.Types[Currency_TypeInfo._altova_ti_altova_Currency3]);
            }
        }


		#endregion
/// <summary>Adds the namespace attribute "xsi:type" to the XmlNode, specifying it's type.</summary>
/// <remarks>This function is intended to be used when an assignment of an object to a substitutes element or type 
/// has been performed.  The method also sets the "xsi:type" attribute to the correct value.</remarks>
public void SetXsiType()
{
XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Currency",""));
return;
}
		
		internal new class Enumerator : Altova.Xml.TypeBase.EnumeratorBase
		{
			
			public Enumerator(IEnumerator inner)
				: base(inner)
			{
			}

			public override object Current
			{
				get
				{
					return new Currency3((System.Xml.XmlNode)this.InnerCurrent);
				}
			}
		}
		#region MemberElement classes
		public class MemberElement_Currencies : System.Collections.IEnumerable	// MemberElement_Object3
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Currencies(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {this.owner = owner; this.info = info;}

			// Forward counter-enumerator
      public int Count{
        get{ return owner.CountElement(this.info); }
      }

      // Element wrapper methods

    public IEnumerator GetEnumerator()
    {
    return new CurrenciesType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
    }

public CurrenciesType this[int i]{ get { return this.At(i);}}
      public CurrenciesType At(int index) {
      return new CurrenciesType(owner.GetElementAt(info,index));
      }
    
      public CurrenciesType First{ 
        get{ return new CurrenciesType(owner.GetElementFirst(info)); }
      }

      public CurrenciesType Last {
        get{ return new CurrenciesType(owner.GetElementLast(info)); }
      }

      public CurrenciesType Append() {
        return new CurrenciesType(owner.CreateElement(info));
      }

      public bool Exists
      {
        get{return (this.Count>0);}
      }

      public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }

        /// <summary>Returns an Altova.Xml.Meta.Element object which represents the schema information for the Currencies element.</summary>
        /// <returns>The Altova.Xml.Meta.Element object.</returns>
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		public class MemberElement_Result2 : System.Collections.IEnumerable	// MemberElement_Object
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Result2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {this.owner = owner; this.info = info;}

			// Forward counter-enumerator
      public int Count{
        get{ return owner.CountElement(this.info); }
      }

      // Element wrapper methods

    public IEnumerator GetEnumerator()
    {
    return new Result.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
    }

public Result this[int i]{ get { return this.At(i);}}
      public Result At(int index) {
      return new Result(owner.GetElementAt(info,index));
      }
    
      public Result First{ 
        get{ return new Result(owner.GetElementFirst(info)); }
      }

      public Result Last {
        get{ return new Result(owner.GetElementLast(info)); }
      }

      public Result Append() {
        return new Result(owner.CreateElement(info));
      }

      public bool Exists
      {
        get{return (this.Count>0);}
      }

      public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }

        /// <summary>Returns an Altova.Xml.Meta.Element object which represents the schema information for the Result2 element.</summary>
        /// <returns>The Altova.Xml.Meta.Element object.</returns>
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		#endregion


		#region Element classes
		public Currency3.MemberElement_Currencies Currencies;	// Object3
		public Currency3.MemberElement_Result2 Result2;	// Object
		#endregion
	}
	#endregion // Element classes


	#region SimpleType and ComplexType classes

	/// <summary>This class implements the XML Schema Complex type 'CustomCodeType'<br/><br/>Complex type CustomCodeType occurs 0 time(s) in this document.</summary>
	/// <remarks>This class acts as a base class for complex types in your Schema or Altova Type Library.<br/><br/>
	/// The class has two XmlNode constructors:<br/><br/>The copy constructor takes an XmlNode as the single parameter. This	constructor is typically used to create an object that represents the XML data stored in an	XmlNode, and instantiated using a token such as: 		XmlNode myNode = XXX.FirstChild;		XXX xObj1 = new XXX(myNode);		Where 'XXX' is the schema element to be instantiated.<br/><br/>XmlNode constructor. The other constructor takes two arguments: 1) an XML document that is to	serve as the hosting environment, and 2) a string giving the name	of the type that needs to be instantiated (as defined in the XML schema):		XXX xObj2 = new XXX(myDocument, "XXX");		Use this constructor to create and initialize new nodes in the XML document. When using this	constructor, you must initialize the node with the values.		In both cases 'XXX' is the name of the generated type in your C++ project.		For example, to create an instance of type 'MyElementType', use the following constructor: 		MyElementType myET = new MyElementType(myNode);	or, 	MyElementType myET = new MyElementType(myDocument, "MyElement");		where 'myNode' is the XmlNode to be instantiated, 'myDocument' is the XML document and	'MyElement' is the element in the Schema.<br/></remarks>	
		
	public class CustomCodeType : Altova.Xml.TypeBase
	{
/// <summary>Returns SimpleType information for this XML object.</summary> 
/// <returns>An instance of the SimpleType class for this XML object.</returns>
public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Currency_TypeInfo.binder.Types[Currency_TypeInfo._altova_ti_altova_CustomCodeType]); } } 
    public CustomCodeType(System.Xml.XmlNode init) : base(init) {instantiateMembers();}
	private void instantiateMembers()
	{
	}
	}
	#endregion


	#region SimpleType and ComplexType classes

	/// <summary>This class implements the XML Schema Complex type 'LogTextType'<br/><br/>Complex type LogTextType occurs 0 time(s) in this document.</summary>
	/// <remarks>This class acts as a base class for complex types in your Schema or Altova Type Library.<br/><br/>
	/// The class has two XmlNode constructors:<br/><br/>The copy constructor takes an XmlNode as the single parameter. This	constructor is typically used to create an object that represents the XML data stored in an	XmlNode, and instantiated using a token such as: 		XmlNode myNode = XXX.FirstChild;		XXX xObj1 = new XXX(myNode);		Where 'XXX' is the schema element to be instantiated.<br/><br/>XmlNode constructor. The other constructor takes two arguments: 1) an XML document that is to	serve as the hosting environment, and 2) a string giving the name	of the type that needs to be instantiated (as defined in the XML schema):		XXX xObj2 = new XXX(myDocument, "XXX");		Use this constructor to create and initialize new nodes in the XML document. When using this	constructor, you must initialize the node with the values.		In both cases 'XXX' is the name of the generated type in your C++ project.		For example, to create an instance of type 'MyElementType', use the following constructor: 		MyElementType myET = new MyElementType(myNode);	or, 	MyElementType myET = new MyElementType(myDocument, "MyElement");		where 'myNode' is the XmlNode to be instantiated, 'myDocument' is the XML document and	'MyElement' is the element in the Schema.<br/></remarks>	
		
	public class LogTextType : Altova.Xml.TypeBase
	{
/// <summary>Returns ComplexType information for this XML object.</summary> 
/// <returns>An instance of the ComplexType class for this XML object.</returns>
public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Currency_TypeInfo.binder.Types[Currency_TypeInfo._altova_ti_altova_LogTextType]); } } 
    public LogTextType(System.Xml.XmlNode init) : base(init) {instantiateMembers();}
	private void instantiateMembers()
	{
	}
	public string Value
	{
		get
		{
		Altova.TypeInfo.MemberInfo mi = Currency_TypeInfo.binder.Members[Currency_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
		return XmlTreeOperations.CastToString(this.Node, mi);
		}
		set
		{
		Altova.TypeInfo.MemberInfo mi = Currency_TypeInfo.binder.Members[Currency_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
		XmlTreeOperations.SetValue(this.Node, mi, value);
		}
	}
		#region Static functions for the unnamed type LogTextType

		#endregion
		
		internal new class Enumerator : Altova.Xml.TypeBase.EnumeratorBase
		{
			
			public Enumerator(IEnumerator inner)
				: base(inner)
			{
			}

			public override object Current
			{
				get
				{
					return new LogTextType((System.Xml.XmlNode)this.InnerCurrent);
				}
			}
		}

	}
	#endregion


	#region SimpleType and ComplexType classes

	/// <summary>This class implements the XML Schema Complex type 'LogTextType2'<br/><br/>Complex type LogTextType2 occurs 1 time(s) in this document.</summary>
	/// <remarks>This class acts as a base class for complex types in your Schema or Altova Type Library.<br/><br/>
	/// The class has two XmlNode constructors:<br/><br/>The copy constructor takes an XmlNode as the single parameter. This	constructor is typically used to create an object that represents the XML data stored in an	XmlNode, and instantiated using a token such as: 		XmlNode myNode = XXX.FirstChild;		XXX xObj1 = new XXX(myNode);		Where 'XXX' is the schema element to be instantiated.<br/><br/>XmlNode constructor. The other constructor takes two arguments: 1) an XML document that is to	serve as the hosting environment, and 2) a string giving the name	of the type that needs to be instantiated (as defined in the XML schema):		XXX xObj2 = new XXX(myDocument, "XXX");		Use this constructor to create and initialize new nodes in the XML document. When using this	constructor, you must initialize the node with the values.		In both cases 'XXX' is the name of the generated type in your C++ project.		For example, to create an instance of type 'MyElementType', use the following constructor: 		MyElementType myET = new MyElementType(myNode);	or, 	MyElementType myET = new MyElementType(myDocument, "MyElement");		where 'myNode' is the XmlNode to be instantiated, 'myDocument' is the XML document and	'MyElement' is the element in the Schema.<br/></remarks>	
		
	public class LogTextType2 : Altova.Xml.TypeBase
	{
/// <summary>Returns SimpleType information for this XML object.</summary> 
/// <returns>An instance of the SimpleType class for this XML object.</returns>
public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Currency_TypeInfo.binder.Types[Currency_TypeInfo._altova_ti_altova_LogTextType2]); } } 
    public LogTextType2(System.Xml.XmlNode init) : base(init) {instantiateMembers();}
	private void instantiateMembers()
	{
	}
	}
	#endregion


	#region SimpleType and ComplexType classes

	/// <summary>This class implements the XML Schema Complex type 'LogMessageType'<br/><br/>Complex type LogMessageType occurs 1 time(s) in this document.</summary>
	/// <remarks>This class acts as a base class for complex types in your Schema or Altova Type Library.<br/><br/>
	/// The class has two XmlNode constructors:<br/><br/>The copy constructor takes an XmlNode as the single parameter. This	constructor is typically used to create an object that represents the XML data stored in an	XmlNode, and instantiated using a token such as: 		XmlNode myNode = XXX.FirstChild;		XXX xObj1 = new XXX(myNode);		Where 'XXX' is the schema element to be instantiated.<br/><br/>XmlNode constructor. The other constructor takes two arguments: 1) an XML document that is to	serve as the hosting environment, and 2) a string giving the name	of the type that needs to be instantiated (as defined in the XML schema):		XXX xObj2 = new XXX(myDocument, "XXX");		Use this constructor to create and initialize new nodes in the XML document. When using this	constructor, you must initialize the node with the values.		In both cases 'XXX' is the name of the generated type in your C++ project.		For example, to create an instance of type 'MyElementType', use the following constructor: 		MyElementType myET = new MyElementType(myNode);	or, 	MyElementType myET = new MyElementType(myDocument, "MyElement");		where 'myNode' is the XmlNode to be instantiated, 'myDocument' is the XML document and	'MyElement' is the element in the Schema.<br/></remarks>	
		
	public class LogMessageType : Altova.Xml.TypeBase
	{
/// <summary>Returns ComplexType information for this XML object.</summary> 
/// <returns>An instance of the ComplexType class for this XML object.</returns>
public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Currency_TypeInfo.binder.Types[Currency_TypeInfo._altova_ti_altova_LogMessageType]); } } 
    public LogMessageType(System.Xml.XmlNode init) : base(init) {instantiateMembers();}
	private void instantiateMembers()
	{
	}
	public enum EnumValues
	{
		eERROR, // "ERROR"
		eOK, // "OK"
		eUSER_PASSWORD_NOT_AUTHORIZED, // "USER_PASSWORD_NOT_AUTHORIZED"
		eXML_NOT_VALID, // "XML_NOT_VALID"
		Invalid = -1
	};
	public EnumValues EnumerationValue
	{
		get
		{
		Altova.TypeInfo.MemberInfo mi = Currency_TypeInfo.binder.Members[Currency_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
		return (EnumValues) TypeBase.GetEnumerationIndex(mi, XmlTreeOperations.CastToString(this.Node, mi), 0, 4);
		}
		set
		{
		Altova.TypeInfo.MemberInfo mi = Currency_TypeInfo.binder.Members[Currency_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];

		if ((value >= 0) && (value < (EnumValues) 4))
			XmlTreeOperations.SetValue(this.Node, mi, mi.DataType.facets[(int)value].stringValue);
		else throw new System.IndexOutOfRangeException();
		
		}
	}

	public string Value
	{
		get
		{
		Altova.TypeInfo.MemberInfo mi = Currency_TypeInfo.binder.Members[Currency_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
		return XmlTreeOperations.CastToString(this.Node, mi);
		}
		set
		{
		Altova.TypeInfo.MemberInfo mi = Currency_TypeInfo.binder.Members[Currency_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
		XmlTreeOperations.SetValue(this.Node, mi, value);
		}
	}
		#region Static functions for the unnamed type LogMessageType

		#endregion
/// <summary>Adds the namespace attribute "xsi:type" to the XmlNode, specifying it's type.</summary>
/// <remarks>This function is intended to be used when an assignment of an object to a substitutes element or type 
/// has been performed.  The method also sets the "xsi:type" attribute to the correct value.</remarks>
public void SetXsiType()
{
XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("LogMessage",""));
return;
}
		
		internal new class Enumerator : Altova.Xml.TypeBase.EnumeratorBase
		{
			
			public Enumerator(IEnumerator inner)
				: base(inner)
			{
			}

			public override object Current
			{
				get
				{
					return new LogMessageType((System.Xml.XmlNode)this.InnerCurrent);
				}
			}
		}

	}
	#endregion
}
