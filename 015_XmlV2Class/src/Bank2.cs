/*
 * Bank2 wraps one XmlNode and gives typed access to four kinds of child elements: BankAccounts,
 * Banks, Currencies and Result2. The static loaders and CreateDocument make a Bank2 over a whole
 * XmlDocument. The save, DTD and schema-location methods cast Node to XmlDocument, so they need
 * such an instance. The constructor builds four accessor objects, each tied to this instance and
 * to one member record from Bank_TypeInfo.binder. Each accessor passes every count, read, append
 * and remove call to the owner's TypeBase methods and wraps the resulting node in a new typed
 * object.
 */
namespace XmlV2Class.Bank
{
	using System;
	using Altova.Types;
	using System.Xml;
	using System.Xml.Schema;
	
	
	// Bank2
	public class Bank2 : Altova.Xml.TypeBase
	{
		
		// member information
		public Bank2.MemberElement_BankAccounts BankAccounts;
		/// <summary>
		/// instantiateMembers assigns these accessor fields once, during construction. They hold no
		/// nodes themselves, so every use reads the wrapped tree as it is at that moment.
		/// </summary>
		public Bank2.MemberElement_Banks Banks;
		public Bank2.MemberElement_Currencies Currencies;
		public Bank2.MemberElement_Result2 Result2;
		

		// static meta information
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			// Each read builds a new ComplexType wrapper around the binder's type entry, picked by
			// a fixed index.
			get { return new Altova.Xml.Meta.ComplexType( Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_Bank2]); }
		}


		// constructor / destructor
		public static Bank2 LoadFromFile( string filename)
		{
			// The instance wraps the document node, not the root element, which the casts in the
			// save methods below depend on.
			return new Bank2( Altova.Xml.XmlTreeOperations.LoadDocument( filename)) ;
		}
		
		public static Bank2 LoadFromString( string xmlstring)
		{
			return new Bank2( Altova.Xml.XmlTreeOperations.LoadXml( xmlstring)) ;
		}
		
		public static Bank2 LoadFromBinary( byte[] binary)
		{
			return new Bank2( Altova.Xml.XmlTreeOperations.LoadXmlBinary( binary)) ;
		}
		
		/// <summary>
		/// The encoding comes from an XmlDeclaration that is the document's first child. If there
		/// is no declaration, or its encoding attribute is empty, the file is written as UTF-8 with
		/// big-endian and BOM both false. For example, encoding="ISO-8859-1" is passed on through
		/// the shorter SaveDocument overload instead.
		/// </summary>
		public void SaveToFile( string filename, bool prettyPrint)
		{
			System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
			if ( doc.FirstChild is System.Xml.XmlDeclaration)
			{
				string encoding = ((System.Xml.XmlDeclaration)doc.FirstChild).Encoding;
				if ( encoding == string.Empty)
					Altova.Xml.XmlTreeOperations.SaveDocument( doc, filename, "UTF-8", false, false, prettyPrint, string.Empty);
				else
					Altova.Xml.XmlTreeOperations.SaveDocument( doc, filename, encoding, prettyPrint, string.Empty);
			}
			else
				Altova.Xml.XmlTreeOperations.SaveDocument( doc, filename, "UTF-8", false, false, prettyPrint, string.Empty);
		}
		
		/// <summary>
		/// The byte-order flags come from the name, ignoring case. "UTF-16BE" sets big-endian with
		/// no BOM, "utf-16" sets a BOM with no big-endian, and any other name, such as "UTF-8",
		/// clears both.
		/// </summary>
		public void SaveToFile( string filename, bool prettyPrint, string encoding)
		{
			SaveToFile( filename, prettyPrint, encoding, string.Compare( encoding, "UTF-16BE", true) == 0, string.Compare( encoding, "UTF-16", true) == 0);
		}
		
		public void SaveToFile( string filename, bool prettyPrint, string encoding, bool bBigEndian, bool bBOM)
		{
			// The encoding argument is used as given, and any encoding in the document's own
			// declaration is ignored here.
			System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
			Altova.Xml.XmlTreeOperations.SaveDocument( doc, filename, encoding, bBigEndian, bBOM, prettyPrint, string.Empty);
		}
		
		public string SaveToString( bool prettyPrint)
		{
			System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
			// Unlike the file and binary saves, this does not look at the declared encoding.
			return Altova.Xml.XmlTreeOperations.SaveXml( doc, prettyPrint);
		}
		
		/// <summary>
		/// Picks the encoding the same way as SaveToFile(filename, prettyPrint): declared encoding
		/// if present and non-empty, otherwise UTF-8 without BOM.
		/// </summary>
		public byte[] SaveToBinary( bool prettyPrint)
		{
			System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
			if ( doc.FirstChild is System.Xml.XmlDeclaration)
			{
				string encoding = ((System.Xml.XmlDeclaration)doc.FirstChild).Encoding;
				if ( encoding == string.Empty)
					return Altova.Xml.XmlTreeOperations.SaveXmlBinary( doc, "UTF-8", false, false, prettyPrint);
				else
					return Altova.Xml.XmlTreeOperations.SaveXmlBinary( doc, encoding, prettyPrint);
			}
			else
				return Altova.Xml.XmlTreeOperations.SaveXmlBinary( doc, "UTF-8", false, false, prettyPrint);
		}
		
		public byte[] SaveToBinary( bool prettyPrint, string encoding)
		{
			// Derives the same flags as the matching SaveToFile overload, so "UTF-16BE" gives
			// big-endian without BOM and "UTF-16" gives a BOM.
			return SaveToBinary( prettyPrint, encoding, string.Compare( encoding, "UTF-16BE", true) == 0, string.Compare( encoding, "UTF-16", true) == 0);
		}
		
		public byte[] SaveToBinary( bool prettyPrint, string encoding, bool bBigEndian, bool bBOM)
		{
			System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
			return Altova.Xml.XmlTreeOperations.SaveXmlBinary( doc, encoding, bBigEndian, bBOM, prettyPrint);
		}


		public static Bank2 CreateDocument()
		{		
			// The default encoding is "UTF-8", written into the new declaration.
			return CreateDocument( "UTF-8");
		}
	
		public static Bank2 CreateDocument( string encoding)
		{
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			// The new document holds only this declaration and no root element, so SetDTDLocation
			// and SetSchemaLocation throw until a root is added. The save methods later read this
			// encoding back from the first child.
			doc.AppendChild( doc.CreateXmlDeclaration( "1.0", encoding, null));
			return new Bank2( doc);
		}

		public void SetDTDLocation(string dtdLocation)
		{
			System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
			string sPublicId = null;
			string sInternalSubset = null;
			// A DOCTYPE declaration is named after the root element, so one must already exist.
			if (doc.DocumentElement == null) throw new System.InvalidOperationException("SetDTDLocation requires a root element.");
			// The existing document type's public id and internal subset are carried into the new
			// declaration. The new one takes the root element's name and uses dtdLocation as its
			// system id.
			if (doc.DocumentType != null)
			{
				sPublicId = doc.DocumentType.PublicId;
				sInternalSubset = doc.DocumentType.InternalSubset;
				doc.RemoveChild(doc.DocumentType);
			}
			doc.InsertBefore(doc.DocumentElement, doc.CreateDocumentType(doc.DocumentElement.Name, sPublicId, dtdLocation, sInternalSubset));
		}

		public void SetSchemaLocation(string schemaLocation)
		{
			System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
			if (doc.DocumentElement == null) throw new System.InvalidOperationException("SetSchemaLocation requires a root element.");
			System.Xml.XmlAttribute newAttr;
			// An empty NamespaceURI means the root has no namespace, so the plain
			// noNamespaceSchemaLocation form is used.
			if (doc.DocumentElement.NamespaceURI == "")
			{
				newAttr = doc.CreateAttribute("xsi", "noNamespaceSchemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
				newAttr.Value = schemaLocation;
			}
			else
			{
				newAttr = doc.CreateAttribute("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
				// schemaLocation holds a namespace and location pair separated by a space. For a
				// root in "urn:x" with "bank.xsd", the value becomes "urn:x bank.xsd".
				newAttr.Value = doc.DocumentElement.NamespaceURI + " " + schemaLocation;
			}
			// XmlAttributeCollection.Append replaces an attribute of the same name, so calling
			// this again overwrites the earlier location instead of adding a duplicate.
			doc.DocumentElement.Attributes.Append(newAttr);
		}

		public Bank2(System.Xml.XmlNode init) : base (init)
		{
			// Runs after the base constructor has stored init, so the accessors built here can
			// reach Node through this owner.
			instantiateMembers();
		}

		void instantiateMembers()
		{
			// Each accessor gets its member record by a fixed index into binder.Members. The
			// record is what tells the owner's element methods which child elements belong to that
			// member.
			BankAccounts = new Bank2.MemberElement_BankAccounts( this, Bank_TypeInfo.binder.Members[Bank_TypeInfo._altova_mi_altova_Bank2_altova_BankAccounts]);
			Banks = new Bank2.MemberElement_Banks( this, Bank_TypeInfo.binder.Members[Bank_TypeInfo._altova_mi_altova_Bank2_altova_Banks]);
			Currencies = new Bank2.MemberElement_Currencies( this, Bank_TypeInfo.binder.Members[Bank_TypeInfo._altova_mi_altova_Bank2_altova_Currencies]);
			Result2 = new Bank2.MemberElement_Result2( this, Bank_TypeInfo.binder.Members[Bank_TypeInfo._altova_mi_altova_Bank2_altova_Result2]);
		}
		
		public void SetXsiType()
		{
			// Writes xsi:type as the unqualified name "Bank" onto the wrapped node itself.
			Altova.Xml.XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName( "Bank", "")) ;
		}

		internal class Enumerator : EnumeratorBase 
		{
			public Enumerator( System.Collections.IEnumerator inner) : base (inner)
			{
			}
			
			public override object Current
			{
				// Every read of Current builds a new Bank2 over the inner enumerator's node, so
				// two reads give separate wrappers over the same node.
				get { return new Bank2( (System.Xml.XmlNode)InnerCurrent); }
			}
		}

		// element accessors for BankAccounts
		public class MemberElement_BankAccounts : System.Collections.IEnumerable
		{

			/// <summary>
			/// The instance whose node holds the child elements; every operation below goes through
			/// it.
			/// </summary>
			private Altova.Xml.TypeBase owner;

			/// <summary>
			/// Identifies which child elements of owner this accessor covers.
			/// </summary>
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_BankAccounts(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;			
			}

			// Item accessor for index-based access
			public BankAccountsType this[int i]
			{
				// Same as At(i); each call builds a fresh wrapper.
				get { return this.At(i); }
			}

			// retrieves element at index i
			public BankAccountsType At(int index)
			{
				// Nothing is cached: the node comes from owner.GetElementAt at call time, so
				// indexes shift after RemoveAt or Append.
				return new BankAccountsType( owner.GetElementAt( info, index));
			}

			// retrieves first element
			public BankAccountsType First
			{
				get { return new BankAccountsType( owner.GetElementFirst( info)); }
			}

			// retrieves last element
			public BankAccountsType Last
			{
				get { return new BankAccountsType( owner.GetElementLast( info)); }
			}

			// creates new element		
			public BankAccountsType Append()
			{
				// The node created by owner.CreateElement is wrapped and returned, so the caller
				// can fill it in at once.
				return new BankAccountsType( owner.CreateElement( info));
			}

			// returns true if at leas one element exists
			public bool Exists
			{
				// Calls Count, which counts again through the owner on every access.
				get { return Count > 0; }
			}

			// returns amount of existing elements
			public int Count
			{
				get { return owner.CountElement( info); }
			}

			// removes all existing elements
			public void Remove()
			{
				// Removes every element for this member, unlike RemoveAt, which removes one by
				// index.
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			
			// required for enumeration support (foreach)
			public System.Collections.IEnumerator GetEnumerator()
			{
				// foreach walks the elements GetElements finds under owner.Node, and
				// BankAccountsType.Enumerator wraps each one as it is reached.
				return new BankAccountsType.Enumerator( Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			/// <summary>Returns the meta info of the element.</summary>
			/// <returns>The meta info of the element.</returns>			
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element( info); } }

		} // MemberElement_BankAccounts
		// element accessors for Banks
		public class MemberElement_Banks : System.Collections.IEnumerable
		{

			private Altova.Xml.TypeBase owner;

			private Altova.TypeInfo.MemberInfo info;

			/// <summary>
			/// Same pattern as MemberElement_BankAccounts: owner and info are stored, and every
			/// call goes through owner with the member record for Banks.
			/// </summary>
			public MemberElement_Banks(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;			
			}

			// Item accessor for index-based access
			public BanksType this[int i]
			{
				get { return this.At(i); }
			}

			// retrieves element at index i
			public BanksType At(int index)
			{
				// Wraps the node at the index in a new BanksType; nothing is kept between calls.
				return new BanksType( owner.GetElementAt( info, index));
			}

			// retrieves first element
			public BanksType First
			{
				get { return new BanksType( owner.GetElementFirst( info)); }
			}

			// retrieves last element
			public BanksType Last
			{
				get { return new BanksType( owner.GetElementLast( info)); }
			}

			// creates new element		
			public BanksType Append()
			{
				return new BanksType( owner.CreateElement( info));
			}

			// returns true if at leas one element exists
			public bool Exists
			{
				// Counts again on each access by way of Count.
				get { return Count > 0; }
			}

			// returns amount of existing elements
			public int Count
			{
				get { return owner.CountElement( info); }
			}

			// removes all existing elements
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			
			// required for enumeration support (foreach)
			public System.Collections.IEnumerator GetEnumerator()
			{
				// Each node is wrapped in a BanksType by its Enumerator as the loop reaches it.
				return new BanksType.Enumerator( Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			/// <summary>Returns the meta info of the element.</summary>
			/// <returns>The meta info of the element.</returns>			
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element( info); } }

		} // MemberElement_Banks
		// element accessors for Currencies
		public class MemberElement_Currencies : System.Collections.IEnumerable
		{

			private Altova.Xml.TypeBase owner;

			private Altova.TypeInfo.MemberInfo info;

			/// <summary>
			/// Same delegation pattern as the other accessors, tied to the Currencies member
			/// record.
			/// </summary>
			public MemberElement_Currencies(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;			
			}

			// Item accessor for index-based access
			public CurrenciesType this[int i]
			{
				get { return this.At(i); }
			}

			// retrieves element at index i
			public CurrenciesType At(int index)
			{
				return new CurrenciesType( owner.GetElementAt( info, index));
			}

			// retrieves first element
			public CurrenciesType First
			{
				get { return new CurrenciesType( owner.GetElementFirst( info)); }
			}

			// retrieves last element
			public CurrenciesType Last
			{
				get { return new CurrenciesType( owner.GetElementLast( info)); }
			}

			// creates new element		
			public CurrenciesType Append()
			{
				// Creates the element through the owner and returns it wrapped as a
				// CurrenciesType.
				return new CurrenciesType( owner.CreateElement( info));
			}

			// returns true if at leas one element exists
			public bool Exists
			{
				get { return Count > 0; }
			}

			// returns amount of existing elements
			public int Count
			{
				get { return owner.CountElement( info); }
			}

			// removes all existing elements
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			
			// required for enumeration support (foreach)
			public System.Collections.IEnumerator GetEnumerator()
			{
				// foreach yields a new CurrenciesType wrapper for each matching node under
				// owner.Node.
				return new CurrenciesType.Enumerator( Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			/// <summary>Returns the meta info of the element.</summary>
			/// <returns>The meta info of the element.</returns>			
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element( info); } }

		} // MemberElement_Currencies
		// element accessors for Result2
		public class MemberElement_Result2 : System.Collections.IEnumerable
		{

			private Altova.Xml.TypeBase owner;

			private Altova.TypeInfo.MemberInfo info;

			/// <summary>
			/// Ties the Result2 member to owner; the elements it returns are wrapped in the Result
			/// class, not in a Result2 type.
			/// </summary>
			public MemberElement_Result2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;			
			}

			// Item accessor for index-based access
			public Result this[int i]
			{
				get { return this.At(i); }
			}

			// retrieves element at index i
			public Result At(int index)
			{
				return new Result( owner.GetElementAt( info, index));
			}

			// retrieves first element
			public Result First
			{
				get { return new Result( owner.GetElementFirst( info)); }
			}

			// retrieves last element
			public Result Last
			{
				get { return new Result( owner.GetElementLast( info)); }
			}

			// creates new element		
			public Result Append()
			{
				// The new element is created through the owner and wrapped as a Result, which has
				// its own Message accessor.
				return new Result( owner.CreateElement( info));
			}

			// returns true if at leas one element exists
			public bool Exists
			{
				get { return Count > 0; }
			}

			// returns amount of existing elements
			public int Count
			{
				get { return owner.CountElement( info); }
			}

			// removes all existing elements
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			
			// required for enumeration support (foreach)
			public System.Collections.IEnumerator GetEnumerator()
			{
				// Result.Enumerator turns each matching node into a new Result during foreach.
				return new Result.Enumerator( Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			/// <summary>Returns the meta info of the element.</summary>
			/// <returns>The meta info of the element.</returns>			
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element( info); } }

		} // MemberElement_Result2
	} // class Bank2
} // XmlV2Class.Bank
