/*
 * Wraps XML nodes in typed accessors for a document-type code, a log text and a log message
 * status. Each wrapper keeps the node given to its constructor. It reads or writes that node's
 * text through member metadata looked up in Update_TypeInfo.binder, so that table must be ready
 * before any property is used. The two enumerated types map enum numbers to facet strings and can
 * set an xsi:type attribute on their node. The nested Enumerator classes turn a sequence of raw
 * nodes into wrappers.
 */
using System;
using Altova.Types;
using System.Collections;
using System.Xml;

namespace XmlV2Class.Update
{
	public class DocumentTypeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds a new ComplexType view over this type's binder entry on every read; the static
		/// new hides the inherited member of the same name.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_DocumentTypeType]);
			}
		}

		public DocumentTypeType(System.Xml.XmlNode init) : base(init)
		{ 
			instantiateMembers();
		}

		/// <summary>
		/// Numbers 0 to 15 are used directly as facet positions by EnumerationValue; Invalid lies
		/// outside that range, so the setter rejects it.
		/// </summary>
		public enum EnumValues
		{
						ePQU = 0,
						eLPO = 1,
						ePOR = 2,
						ePRE = 3,
						eMMI = 4,
						ePIN = 5,
						eTDO = 6,
						eCRE = 7,
						eYRE = 8,
						eWRE = 9,
						eLBI = 10,
						eGALDARIO = 11,
						eCOR = 12,
						eSOR = 13,
						eSEI = 14,
						eSER = 15,
			Invalid = -1
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			/// <summary>
			/// Each read of Current wraps the inner node in a fresh DocumentTypeType, so two reads
			/// give distinct wrapper objects over the same node.
			/// </summary>
			public override object Current
			{
				get { return new DocumentTypeType((XmlNode)InnerCurrent); }
			}
		}

		// instantiateMembers ////////////////////////////////////////////////
		private void instantiateMembers()
		{
		}


			public EnumValues EnumerationValue
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = Update_TypeInfo.binder.Members[Update_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
					// Facet positions are offset by one here: the lookup covers 16 facets starting
					// at index 1, matching the setter's facets[value + 1], so ePQU (0) pairs with
					// facet 1 and eSER (15) with facet 16.
					return (EnumValues) GetEnumerationIndex(member, Altova.Xml.XmlTreeOperations.CastToString(Node, member), 1, 16);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Update_TypeInfo.binder.Members[Update_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
					// Rejects Invalid (-1) and any cast number of 16 or more before indexing
					// facets, so a bad value throws instead of writing text; for example eCOR (12)
					// writes facets[13].stringValue.
					if ((int) value >= 0 && (int) value < 16) Altova.Xml.XmlTreeOperations.SetValue(Node, member, member.DataType.facets[(int) value +1].stringValue);
					else throw new System.IndexOutOfRangeException();
				}
			}

				/// <summary>
				/// Reads and writes the raw node text with no enum range check, so any string can
				/// be stored this way.
				/// </summary>
				public string Value
				{
					get
					{
						Altova.TypeInfo.MemberInfo member = Update_TypeInfo.binder.Members[Update_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
						return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
					}
					set
					{
						Altova.TypeInfo.MemberInfo member = Update_TypeInfo.binder.Members[Update_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
						Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
					}
				}

	public void SetXsiType()
	{
		// Sets xsi:type, in the XML Schema instance namespace, to the name DocumentType with an
		// empty namespace URI.
		Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("DocumentType",""));
	}

	}

	/// <summary>
	/// Follows the same node-wrapping pattern as DocumentTypeType but offers only a string Value
	/// and no enumeration.
	/// </summary>
	public class LogTextType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_LogTextType]);
			}
		}

		public LogTextType(System.Xml.XmlNode init) : base(init)
		{ 
			instantiateMembers();
		}
		
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new LogTextType((XmlNode)InnerCurrent); }
			}
		}

		// instantiateMembers ////////////////////////////////////////////////
		private void instantiateMembers()
		{
		}


				public string Value
				{
					get
					{
						Altova.TypeInfo.MemberInfo member = Update_TypeInfo.binder.Members[Update_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
						return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
					}
					set
					{
						Altova.TypeInfo.MemberInfo member = Update_TypeInfo.binder.Members[Update_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
						Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
					}
				}

	}

	public class LogTextType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Returns a SimpleType view rather than a ComplexType, and the class exposes no value
		/// accessors of its own.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_LogTextType2]);
			}
		}

		public LogTextType2(System.Xml.XmlNode init) : base(init)
		{ 
			instantiateMembers();
		}
		
	
		// instantiateMembers ////////////////////////////////////////////////
		private void instantiateMembers()
		{
		}

	}

	public class LogMessageType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_LogMessageType]);
			}
		}

		public LogMessageType(System.Xml.XmlNode init) : base(init)
		{ 
			instantiateMembers();
		}

		public enum EnumValues
		{
							eERROR = 0,
							eOK = 1,
							eUSER_PASSWORD_NOT_AUTHORIZED = 2,
							eXML_NOT_VALID = 3,
			Invalid = -1
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new LogMessageType((XmlNode)InnerCurrent); }
			}
		}

		// instantiateMembers ////////////////////////////////////////////////
		private void instantiateMembers()
		{
		}


			public EnumValues EnumerationValue
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = Update_TypeInfo.binder.Members[Update_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
					// Unlike DocumentTypeType, facets start at index 0 with no offset: the lookup
					// covers 4 facets, and eXML_NOT_VALID (3) is written from facets[3].
					return (EnumValues) GetEnumerationIndex(member, Altova.Xml.XmlTreeOperations.CastToString(Node, member), 0, 4);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Update_TypeInfo.binder.Members[Update_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
					// Values outside 0 to 3, including Invalid, throw IndexOutOfRangeException
					// before any text is written.
					if ((int) value >= 0 && (int) value < 4) Altova.Xml.XmlTreeOperations.SetValue(Node, member, member.DataType.facets[(int) value].stringValue);
					else throw new System.IndexOutOfRangeException();
				}
			}

				public string Value
				{
					get
					{
						Altova.TypeInfo.MemberInfo member = Update_TypeInfo.binder.Members[Update_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
						return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
					}
					set
					{
						Altova.TypeInfo.MemberInfo member = Update_TypeInfo.binder.Members[Update_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
						Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
					}
				}

	public void SetXsiType()
	{
		// Same as DocumentTypeType.SetXsiType except that the type name written is LogMessage.
		Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("LogMessage",""));
	}

	}

}
