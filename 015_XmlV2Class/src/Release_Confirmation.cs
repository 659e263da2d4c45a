/*
 * Wraps an XML document and its elements in typed objects, each holding one XmlNode and reading or
 * writing the shared tree through it. Release_Confirmation2 loads, creates and saves whole
 * documents, and it exposes two repeating child elements through collection views. Those views
 * look up member metadata from Release_Confirmation_TypeInfo.binder by index constants, and they
 * build a fresh wrapper around the matching node on every access. The enumerated types map between
 * their EnumValues members and the facet strings stored in the metadata, by position. Wrappers
 * keep no state of their own, so edits made through one wrapper are visible through every other
 * wrapper on the same tree.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Types;

namespace XmlV2Class.Release_Confirmation
{
	#region Class Declaration

	// Defines a complex element type.
	public class Release_Confirmation2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// A view over this element's EventReleaseConfirmations children, created by
		/// instantiateMembers; it stores only the owner and the member metadata, never nodes.
		/// </summary>
		public MemberElement_EventReleaseConfirmations EventReleaseConfirmations;
		public MemberElement_Result2 Result2;

		/// <summary>
		/// Builds a new ComplexType on every read from the type table entry selected by the index
		/// constant.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				Altova.TypeInfo.TypeInfo ret = Release_Confirmation_TypeInfo.binder.Types[Release_Confirmation_TypeInfo._altova_ti_altova_Release_Confirmation2];
				return new Altova.Xml.Meta.ComplexType(ret);
			}
		}
		#endregion
		#region Document functions

		/// <summary>
		/// Each loader parses its input and wraps the resulting root node, so the save methods can
		/// cast Node back to XmlDocument.
		/// </summary>
		public static Release_Confirmation2 LoadFromFile(string filename)
		{
			XmlNode root = Altova.Xml.XmlTreeOperations.LoadDocument(filename);
			return new Release_Confirmation2(root);
		}

		public static Release_Confirmation2 LoadFromString(string xmlstring)
		{
			XmlNode root = Altova.Xml.XmlTreeOperations.LoadXml(xmlstring);
			return new Release_Confirmation2(root);
		}
		
		public static Release_Confirmation2 LoadFromBinary(byte[] binary)
		{
			XmlNode root = Altova.Xml.XmlTreeOperations.LoadXmlBinary(binary);
			return new Release_Confirmation2(root);
		}

		/// <summary>
		/// Takes the encoding from an XML declaration when one is the first child, for example
		/// encoding="ISO-8859-1". With an empty encoding or no declaration it writes UTF-8 with the
		/// big-endian and BOM flags false.
		/// </summary>
		public void SaveToFile(string filename, bool prettyPrint)
		{
			// The cast throws InvalidCastException if this wrapper was built on an element rather
			// than on a document node.
			XmlDocument doc = (XmlDocument) Node;
			if (doc.FirstChild is XmlDeclaration)
			{
				string encoding = ((XmlDeclaration) doc.FirstChild).Encoding;
				if (encoding != string.Empty)
					Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, encoding, prettyPrint,string.Empty);
				else
					Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, "UTF-8", false, false, prettyPrint, string.Empty);
			}
			else
				Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, "UTF-8", false, false, prettyPrint, string.Empty);
		}

		public void SaveToFile(string filename, bool prettyPrint, string encoding)
		{
			// Derives the flags from the name, ignoring case. "utf-16be" sets big-endian only,
			// "UTF-16" sets BOM only, and "UTF-8" or "UTF-16LE" leave both false.
			SaveToFile(filename, prettyPrint, encoding, string.Compare(encoding, "UTF-16BE", true) == 0, string.Compare(encoding, "UTF-16", true) == 0);
		}

		public void SaveToFile(string filename, bool prettyPrint, string encoding, bool bBigEndian, bool bBOM)
		{
			XmlDocument doc = (XmlDocument) Node;
			Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, encoding, bBigEndian, bBOM, prettyPrint, string.Empty);
		}

		/// <summary>
		/// Unlike the file and binary savers, this passes no encoding and ignores the declaration.
		/// </summary>
		public string SaveToString(bool prettyPrint)
		{
			XmlDocument doc = (XmlDocument) Node;
			return Altova.Xml.XmlTreeOperations.SaveXml(doc, prettyPrint);
		}
		
		/// <summary>
		/// Uses the same encoding choice as SaveToFile(filename, prettyPrint): the declared
		/// encoding when it is present and non-empty, otherwise UTF-8 with both flags false.
		/// </summary>
		public byte[] SaveToBinary(bool prettyPrint)
		{
			XmlDocument doc = (XmlDocument) Node;
			if (doc.FirstChild is XmlDeclaration)
			{
				string encoding = ((XmlDeclaration) doc.FirstChild).Encoding;
				if (encoding != string.Empty)
					return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, encoding, prettyPrint);
				else
					return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, "UTF-8", false, false, prettyPrint);
			}
			else
				return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, "UTF-8", false, false, prettyPrint);
		}

		public byte[] SaveToBinary(bool prettyPrint, string encoding)
		{
			// The flags are derived as in SaveToFile; "UTF-16BE" gives big-endian with no BOM.
			return SaveToBinary(prettyPrint, encoding, string.Compare(encoding, "UTF-16BE", true) == 0, string.Compare(encoding, "UTF-16", true) == 0);
		}

		public byte[] SaveToBinary(bool prettyPrint, string encoding, bool bBigEndian, bool bBOM)
		{
			XmlDocument doc = (XmlDocument) Node;
			return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, encoding, bBigEndian, bBOM, prettyPrint);
		}

		public static Release_Confirmation2 CreateDocument()
		{
			return CreateDocument("UTF-8");
		}

		/// <summary>
		/// The new document holds only the declaration and has no root element, so SetDTDLocation
		/// and SetSchemaLocation throw until a root element is added.
		/// </summary>
		public static Release_Confirmation2 CreateDocument(string encoding)
		{
			XmlDocument doc = new XmlDocument();
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", encoding, null));
			return new Release_Confirmation2(doc);
		}

		/// <summary>
		/// Replaces the system identifier with dtdLocation. It keeps the public id and internal
		/// subset of any existing DOCTYPE, or passes null for them when there is none.
		/// </summary>
		public void SetDTDLocation(string dtdLocation)
		{
			XmlDocument doc = (XmlDocument) Node;
			string publicId = null, internalSubset = null;

			if (doc.DocumentElement == null)
				throw new InvalidOperationException("SetDTDLocation requires a root element.");
			if (doc.DocumentType != null)
			{
				publicId = doc.DocumentType.PublicId;
				internalSubset = doc.DocumentType.InternalSubset;
				// The old DocumentType is removed first because XmlDocument refuses a second one.
				doc.RemoveChild(doc.DocumentType);
			}
			// The DOCTYPE name is copied from the root element's qualified name, and the
			// declaration is placed directly before that element.
			doc.InsertBefore(doc.CreateDocumentType(doc.DocumentElement.Name, publicId, dtdLocation, internalSubset), doc.DocumentElement);
		}

		/// <summary>
		/// A root element with no namespace gets xsi:noNamespaceSchemaLocation="a.xsd". A root in
		/// namespace "urn:x" gets xsi:schemaLocation="urn:x a.xsd".
		/// </summary>
		public void SetSchemaLocation(string schemaLocation)
		{
			XmlDocument doc = (XmlDocument) Node;
			if (doc.DocumentElement == null)
				throw new InvalidOperationException("SetSchemaLocation requires a root element.");
			
			XmlAttribute attr;
			if (doc.DocumentElement.NamespaceURI == "") // no Namespace
			{
				attr = doc.CreateAttribute("xsi", "noNamespaceSchemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
				attr.Value = schemaLocation;
			}
			else
			{
				attr = doc.CreateAttribute("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
				attr.Value = doc.DocumentElement.NamespaceURI + " " + schemaLocation;
			}
			// Appending an attribute whose name is already present replaces the earlier one, so
			// calling this repeatedly leaves a single attribute.
			doc.DocumentElement.Attributes.Append(attr);
		}
		#endregion // Document functions
		#region Constructor

		/// <summary>
		/// Member views must exist before any accessor is used, which is why they are built here
		/// rather than on demand.
		/// </summary>
		public Release_Confirmation2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			// Both views hold this object as owner, so every query they make runs against this
			// element's node.
			EventReleaseConfirmations = new MemberElement_EventReleaseConfirmations(this, Release_Confirmation_TypeInfo.binder.Members[Release_Confirmation_TypeInfo._altova_mi_altova_Release_Confirmation2_altova_EventReleaseConfirmations]);
			Result2 = new MemberElement_Result2(this, Release_Confirmation_TypeInfo.binder.Members[Release_Confirmation_TypeInfo._altova_mi_altova_Release_Confirmation2_altova_Result2]);
		}

		public void SetXsiType()
		{
			// Marks the node with xsi:type set to the unqualified name Release_Confirmation.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("Release_Confirmation", ""));
		}
		#endregion // Constructor

		#region Base class

		/// <summary>
		/// Adapts a node enumerator and wraps each node in a new Release_Confirmation2 every time
		/// Current is read.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get { return new Release_Confirmation2((XmlNode) InnerCurrent); }
			}
		}
		#endregion
		#region Element classes
		
		/// <summary>
		/// Each member queries the owner's tree afresh. Indices therefore shift after Append,
		/// Remove or RemoveAt, and two reads of the same index return different wrapper objects on
		/// the same node.
		/// </summary>
		public class MemberElement_EventReleaseConfirmations : System.Collections.IEnumerable
		{
			public MemberElement_EventReleaseConfirmations(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public EventReleaseConfirmationsType this[int i]
			{
				get { return At(i); }
			}

			/// <summary>
			/// The index is passed straight to the owner's GetElementAt with no range check of its
			/// own.
			/// </summary>
			public EventReleaseConfirmationsType At(int index)
			{
				return new EventReleaseConfirmationsType(owner.GetElementAt(info, index));
			}
			public EventReleaseConfirmationsType First
			{
				get { return new EventReleaseConfirmationsType(owner.GetElementFirst(info)); }
			}
			public EventReleaseConfirmationsType Last
			{
				get { return new EventReleaseConfirmationsType(owner.GetElementLast(info)); }
			}
			/// <summary>
			/// Creates a child through the owner and returns it already wrapped, so callers can
			/// fill it in directly.
			/// </summary>
			public EventReleaseConfirmationsType Append()
			{
				return new EventReleaseConfirmationsType(owner.CreateElement(info));
			}
			/// <summary>
			/// Counts the matching children on every call; zero children gives false.
			/// </summary>
			public bool Exists
            {
                get { return Count > 0; }
            }
			public int Count
            {
                get { return owner.CountElement(info); }
            }

			/// <summary>
			/// Remove passes only the metadata to the owner, while RemoveAt also passes a position.
			/// </summary>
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
				// Enumerates the matching child nodes of the owner and yields
				// EventReleaseConfirmationsType wrappers.
				return new EventReleaseConfirmationsType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}

			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		
		/// <summary>
		/// Has the same shape as the EventReleaseConfirmations view, but it wraps matching children
		/// as Result objects.
		/// </summary>
		public class MemberElement_Result2 : System.Collections.IEnumerable
		{
			public MemberElement_Result2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public Result this[int i]
			{
				get { return At(i); }
			}

			public Result At(int index)
			{
				return new Result(owner.GetElementAt(info, index));
			}
			public Result First
			{
				get { return new Result(owner.GetElementFirst(info)); }
			}
			public Result Last
			{
				get { return new Result(owner.GetElementLast(info)); }
			}
			public Result Append()
			{
				return new Result(owner.CreateElement(info));
			}
			public bool Exists
            {
                get { return Count > 0; }
            }
			public int Count
            {
                get { return owner.CountElement(info); }
            }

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
				// Yields Result wrappers over the owner's matching child nodes.
				return new Result.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}

			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		#endregion
	} // Release_Confirmation2
	
	#region Class Declaration

	// Defines a type derived from simple type xs:string
	public class LogTextType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Although this is derived from xs:string, its metadata is wrapped as a ComplexType,
		/// unlike LogTextType2, which wraps its metadata as a SimpleType.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				Altova.TypeInfo.TypeInfo ret = Release_Confirmation_TypeInfo.binder.Types[Release_Confirmation_TypeInfo._altova_ti_altova_LogTextType];
				return new Altova.Xml.Meta.ComplexType(ret);
			}
		}
		#endregion

		#region Constructor

		public LogTextType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Looks up the unnamed text member on each access and converts the node's content to or
		/// from a string through it.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Release_Confirmation_TypeInfo.binder.Members[Release_Confirmation_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Release_Confirmation_TypeInfo.binder.Members[Release_Confirmation_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}

		#endregion // Constructor

		#region Base class

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get { return new LogTextType((XmlNode) InnerCurrent); }
			}
		}
		#endregion
	} // LogTextType
	
	#region Class Declaration

	// Defines a type derived from simple type xs:string
	public class LogTextType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Unlike LogTextType, this type has no Value accessor and no Enumerator.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				Altova.TypeInfo.TypeInfo ret = Release_Confirmation_TypeInfo.binder.Types[Release_Confirmation_TypeInfo._altova_ti_altova_LogTextType2];
				return new Altova.Xml.Meta.SimpleType(ret);
			}
		}
		#endregion

		#region Constructor

		public LogTextType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion // Constructor
	} // LogTextType2
	
	#region Class Declaration

	// Defines a type derived from an enumerated simple type
	public class EventTypeType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				Altova.TypeInfo.TypeInfo ret = Release_Confirmation_TypeInfo.binder.Types[Release_Confirmation_TypeInfo._altova_ti_altova_EventTypeType];
				return new Altova.Xml.Meta.ComplexType(ret);
			}
		}
		#endregion

		#region Constructor

		public EventTypeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// The declaration order must match the facet order, because the numeric value doubles as
		/// the facet index. For example, eWEEKLY is 1 and is stored as facets[1].stringValue.
		/// </summary>
		public enum EnumValues
		{
			eDAILY,
			eWEEKLY,
			eMONTHLY,
			Invalid = -1
		}

		public EventTypeType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Release_Confirmation_TypeInfo.binder.Members[Release_Confirmation_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				// The text is matched against facet positions 0 to 3, and the returned integer is
				// cast straight to EnumValues, whose Invalid member is -1.
				return ((EventTypeType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi), 0, 3));
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Release_Confirmation_TypeInfo.binder.Members[Release_Confirmation_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				// Only 0, 1 and 2 are accepted. Invalid (-1), or any other cast integer such as 3,
				// throws IndexOutOfRangeException before the tree is touched.
				if ((int)value >= 0 && (int)value < 3)
					Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Reads and writes the raw text without the enumeration check, so any string can be stored
		/// here.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Release_Confirmation_TypeInfo.binder.Members[Release_Confirmation_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Release_Confirmation_TypeInfo.binder.Members[Release_Confirmation_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}

		public void SetXsiType()
		{
			// Marks the node with xsi:type set to the unqualified name EventType.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("EventType", ""));
		}
		#endregion // Constructor

		#region Base class

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get { return new EventTypeType((XmlNode) InnerCurrent); }
			}
		}
		#endregion
	} // EventTypeType
	
	#region Class Declaration

	// Defines a type derived from an enumerated simple type
	public class LogMessageType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				Altova.TypeInfo.TypeInfo ret = Release_Confirmation_TypeInfo.binder.Types[Release_Confirmation_TypeInfo._altova_ti_altova_LogMessageType];
				return new Altova.Xml.Meta.ComplexType(ret);
			}
		}
		#endregion

		#region Constructor

		public LogMessageType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// The four values map to facet positions 0 to 3 in this order, and Invalid (-1) lies
		/// outside that range.
		/// </summary>
		public enum EnumValues
		{
			eERROR,
			eOK,
			eUSER_PASSWORD_NOT_AUTHORIZED,
			eXML_NOT_VALID,
			Invalid = -1
		}

		public LogMessageType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Release_Confirmation_TypeInfo.binder.Members[Release_Confirmation_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				// The upper bound of 4 covers all four facets, so the text of eXML_NOT_VALID
				// resolves to index 3.
				return ((LogMessageType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi), 0, 4));
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Release_Confirmation_TypeInfo.binder.Members[Release_Confirmation_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				// eXML_NOT_VALID (3) passes the check and writes facets[3].stringValue, while
				// Invalid throws.
				if ((int)value >= 0 && (int)value < 4)
					Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}

		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Release_Confirmation_TypeInfo.binder.Members[Release_Confirmation_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Release_Confirmation_TypeInfo.binder.Members[Release_Confirmation_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}

		public void SetXsiType()
		{
			// Marks the node with xsi:type set to the unqualified name LogMessage.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("LogMessage", ""));
		}
		#endregion // Constructor

		#region Base class

		/// <summary>
		/// Wraps each enumerated node in a new LogMessageType when Current is read.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get { return new LogMessageType((XmlNode) InnerCurrent); }
			}
		}
		#endregion
	} // LogMessageType
}
