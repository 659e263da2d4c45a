/*
 * Wraps XmlNode elements of the WMS_Reception schema in typed classes that read and write each
 * element's text through shared metadata. Every class finds its type and member descriptions by
 * constant index in the WMS_Reception_TypeInfo.binder tables, then hands the node and member
 * description to XmlTreeOperations to convert or store the text. The three enumeration classes add
 * EnumerationValue, which maps enum members to the string facets of the member's data type, and
 * SetXsiType, which writes an xsi:type attribute. Classes whose names end in 2 have only
 * StaticInfo and a constructor. Each nested Enumerator turns a sequence of XmlNode objects into
 * new wrapper instances.
 */
using System;
using Altova.Xml;
using System.Collections;
using System.Xml;
using System.Collections.Generic;
namespace XmlV2Class
{
namespace WMS_Reception
{

	/// <summary>
	/// Type DocumentTypeType defined as an enumeration
	/// </summary>
	public class DocumentTypeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Get a reference to the meta-information of the type
		/// </summary>
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			// Each read builds a new ComplexType wrapper around the binder entry at the
			// DocumentTypeType index, so two reads give two wrapper objects over the same entry.
			// Because the property is declared with new, it hides the base class StaticInfo, and
			// the one that runs depends on the static type named at the call site.
			get
			{
				return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[(int)WMS_Reception_TypeInfo._altova_ti_altova_DocumentTypeType]);
			}
		}

		/// <summary>
		/// The given node becomes the Node that every accessor below reads and writes; the base
		/// constructor receives it before instantiateMembers runs.
		/// </summary>
		public DocumentTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

	
	private void instantiateMembers()
	{
		
	}



		/// <summary>
		/// Enumeration values
		/// </summary>
		public enum EnumValues
		{
			/// <summary>
			/// These numbers are positions, not the XML text. Member n pairs with facet n + 1 of
			/// the member's data type, so ePQU writes facets[1] and eSER writes facets[16].
			/// </summary>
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
			/// <summary>
			/// Invalid lies outside the 0 to 15 range that the setter accepts, so assigning it to
			/// EnumerationValue throws IndexOutOfRangeException.
			/// </summary>
			Invalid = -1
		}

		public DocumentTypeType.EnumValues EnumerationValue
		{
			get
			{
				// The member description comes from the shared binder table on every access and is
				// not cached. The getter, the setter and both Value accessors all use this same
				// unnamed-member index.
				Altova.TypeInfo.MemberInfo cur_mi = WMS_Reception_TypeInfo.binder.Members[(int)WMS_Reception_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				// Reads the node text as a string and passes it to GetEnumerationIndex with offset
				// 1 and count 16, the same shift and range the setter uses when it writes
				// facets[value + 1]. The int result is cast to EnumValues with no further check.
				return (DocumentTypeType.EnumValues) GetEnumerationIndex(cur_mi, XmlTreeOperations.CastToString(Node, cur_mi), 1, 16);
			}
			set
			{
				Altova.TypeInfo.MemberInfo cur_mi = WMS_Reception_TypeInfo.binder.Members[(int)WMS_Reception_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				// Checks the range before facets is indexed. Values 0 to 15 are shifted up by one,
				// so facet 0 is never written; for example, eCOR (12) stores
				// facets[13].stringValue. Any other value, Invalid included, throws before
				// SetValue is called, and the node keeps its old text.
				if ((int) value >= 0 && (int) value < 16)
					XmlTreeOperations.SetValue(Node, cur_mi, cur_mi.DataType.facets[(int) value + 1].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo cur_mi = WMS_Reception_TypeInfo.binder.Members[(int)WMS_Reception_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				// Returns the text without comparing it to the facets, so this property can show a
				// value that EnumerationValue would not map to a listed member.
				return XmlTreeOperations.CastToString(Node, cur_mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo cur_mi = WMS_Reception_TypeInfo.binder.Members[(int)WMS_Reception_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				// Stores the string as given. Unlike the EnumerationValue setter, no range or
				// facet check is made here.
				XmlTreeOperations.SetValue(Node, cur_mi, value);
			}
		}

		/// <summary>
		/// set the attribute specified by xsi:type
		/// </summary>
		public void SetXsiType() 
		{
			// Writes an xsi:type attribute in the XMLSchema-instance namespace. Its value is the
			// qualified name DocumentType with an empty namespace URI.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("DocumentType", ""));
		}
		internal class Enumerator : EnumeratorBase
		{
			/// <summary>
			/// Hands the inner enumerator to EnumeratorBase, which supplies InnerCurrent for the
			/// Current override below.
			/// </summary>
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override Object Current
			{
				get
				{

						// Every read of Current builds a new DocumentTypeType around the current
						// node. The cast throws InvalidCastException if the inner sequence yields
						// an object that is not an XmlNode.
						return new DocumentTypeType((System.Xml.XmlNode) InnerCurrent);

				}
			}
		}
	}

	/// <summary>
	/// Type TransportTypeType defined as an enumeration
	/// </summary>
	public class TransportTypeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Get a reference to the meta-information of the type
		/// </summary>
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Same pattern as DocumentTypeType.StaticInfo, indexed by the TransportTypeType
				// constant, with a new wrapper on every read.
				return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[(int)WMS_Reception_TypeInfo._altova_ti_altova_TransportTypeType]);
			}
		}

		public TransportTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

	
	private void instantiateMembers()
	{
		
	}



		/// <summary>
		/// Enumeration values
		/// </summary>
		public enum EnumValues
		{
			/// <summary>
			/// Unlike DocumentTypeType, each member value here equals its facet index: eAIR writes
			/// facets[0] and eUNDECLARED writes facets[12].
			/// </summary>
			eAIR = 0,
			eSEA = 1,
			eTRUCK = 2,
			eRAILROADER = 3,
			eRAILROADER_DBLR = 4,
			eOTHERS = 5,
			eMAIL = 6,
			eMULTIMODAL = 7,
			eWAGON_RAILROADER = 8,
			ePIPE = 9,
			eCABLES = 10,
			ePIPELINES = 11,
			eUNDECLARED = 12,
			/// <summary>
			/// Invalid is below the 0 to 12 range that the setter accepts and triggers
			/// IndexOutOfRangeException there.
			/// </summary>
			Invalid = -1
		}

		public TransportTypeType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo cur_mi = WMS_Reception_TypeInfo.binder.Members[(int)WMS_Reception_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				// Offset 0 and count 13 cover the thirteen members eAIR through eUNDECLARED. No
				// shift is needed when the index is cast back to EnumValues.
				return (TransportTypeType.EnumValues) GetEnumerationIndex(cur_mi, XmlTreeOperations.CastToString(Node, cur_mi), 0, 13);
			}
			set
			{
				Altova.TypeInfo.MemberInfo cur_mi = WMS_Reception_TypeInfo.binder.Members[(int)WMS_Reception_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				// Accepts 0 to 12 and indexes facets with the value unchanged; for example, eMAIL
				// (6) stores facets[6].stringValue. A value of 13 or -1 throws before the node is
				// touched.
				if ((int) value >= 0 && (int) value < 13)
					XmlTreeOperations.SetValue(Node, cur_mi, cur_mi.DataType.facets[(int) value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo cur_mi = WMS_Reception_TypeInfo.binder.Members[(int)WMS_Reception_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, cur_mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo cur_mi = WMS_Reception_TypeInfo.binder.Members[(int)WMS_Reception_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				// Writes the raw string with no check that it matches one of the thirteen facets.
				XmlTreeOperations.SetValue(Node, cur_mi, value);
			}
		}

		/// <summary>
		/// set the attribute specified by xsi:type
		/// </summary>
		public void SetXsiType() 
		{
			// Same attribute as in the other enumeration classes, here naming TransportType.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TransportType", ""));
		}
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override Object Current
			{
				get
				{

						// Wraps each node in a new TransportTypeType; a non-XmlNode item fails at
						// the cast.
						return new TransportTypeType((System.Xml.XmlNode) InnerCurrent);

				}
			}
		}
	}

	/// <summary>
	/// Type IncotermType defined as an enumeration
	/// </summary>
	public class IncotermType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Get a reference to the meta-information of the type
		/// </summary>
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Returns a new ComplexType over the binder entry at the IncotermType index.
				return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[(int)WMS_Reception_TypeInfo._altova_ti_altova_IncotermType]);
			}
		}

		public IncotermType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

	
	private void instantiateMembers()
	{
		
	}



		/// <summary>
		/// Enumeration values
		/// </summary>
		public enum EnumValues
		{
			/// <summary>
			/// Nineteen members, 0 to 18, each equal to its facet index.
			/// </summary>
			eCFR = 0,
			eCIF = 1,
			eCIP = 2,
			eCOL = 3,
			eCPT = 4,
			eDAF = 5,
			eDAP = 6,
			eDAT = 7,
			eDDP = 8,
			eDDU = 9,
			eDEQ = 10,
			eDES = 11,
			eEXW = 12,
			eFAS = 13,
			eFCA = 14,
			eFOB = 15,
			eN_A = 16,
			ePPA = 17,
			ePPD = 18,
			/// <summary>
			/// Invalid, -1, is rejected by the setter's lower bound.
			/// </summary>
			Invalid = -1
		}

		public IncotermType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo cur_mi = WMS_Reception_TypeInfo.binder.Members[(int)WMS_Reception_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				// Offset 0 and count 19 cover eCFR through ePPD. The returned index is cast
				// directly, so facet k reads back as member k.
				return (IncotermType.EnumValues) GetEnumerationIndex(cur_mi, XmlTreeOperations.CastToString(Node, cur_mi), 0, 19);
			}
			set
			{
				Altova.TypeInfo.MemberInfo cur_mi = WMS_Reception_TypeInfo.binder.Members[(int)WMS_Reception_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				// Accepts 0 to 18; for example, eFOB (15) stores facets[15].stringValue. A value
				// of 19 or -1 throws IndexOutOfRangeException before SetValue runs.
				if ((int) value >= 0 && (int) value < 19)
					XmlTreeOperations.SetValue(Node, cur_mi, cur_mi.DataType.facets[(int) value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo cur_mi = WMS_Reception_TypeInfo.binder.Members[(int)WMS_Reception_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				// Returns the stored text as is, whether or not it matches one of the nineteen
				// facets.
				return XmlTreeOperations.CastToString(Node, cur_mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo cur_mi = WMS_Reception_TypeInfo.binder.Members[(int)WMS_Reception_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, cur_mi, value);
			}
		}

		/// <summary>
		/// set the attribute specified by xsi:type
		/// </summary>
		public void SetXsiType() 
		{
			// Writes xsi:type naming Incoterm with an empty namespace URI.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Incoterm", ""));
		}
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override Object Current
			{
				get
				{

						// Builds a new IncotermType for every read of Current.
						return new IncotermType((System.Xml.XmlNode) InnerCurrent);

				}
			}
		}
	}

	/// <summary>
	/// Type CorporateNumberType is simpleType with a simple content.
	/// <br/>
	/// <br/>Description:
	/// <br/>Business id "SIREN" or "SIRET" or Others
	/// </summary>
	public class CorporateNumberType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Returns a ComplexType wrapper, while CorporateNumberType2 returns a SimpleType
				// over its own binder entry.
				return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[(int)WMS_Reception_TypeInfo._altova_ti_altova_CorporateNumberType]);
			}
		}


		/// <summary>
		/// Keeps the node for the Value accessors. This class has no enumeration mapping or
		/// xsi:type helper.
		/// </summary>
		public CorporateNumberType(System.Xml.XmlNode init) : base(init)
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
				// Reads through the unnamed member entry for CorporateNumberType; no format check
				// on the text is made in this class.
				Altova.TypeInfo.MemberInfo cur_mi = WMS_Reception_TypeInfo.binder.Members[(int)WMS_Reception_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, cur_mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo cur_mi = WMS_Reception_TypeInfo.binder.Members[(int)WMS_Reception_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
				// Writes whatever string is given through the same member entry that the getter
				// uses.
				XmlTreeOperations.SetValue(Node, cur_mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) { }
			
			public override Object Current
			{
				get
				{

						// Each read of Current yields a new CorporateNumberType around the current
						// XmlNode.
						return new CorporateNumberType((System.Xml.XmlNode) InnerCurrent);

				}
			}
		}
	}

	/// <summary>
	/// Type CorporateNumberType2 is simpleType with a simple content.
	/// <br/>
	/// <br/>Description:
	/// <br/>Business id "SIREN" or "SIRET" or Others
	/// </summary>
	public class CorporateNumberType2 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Provides only metadata and construction. This class has no Value property and no
				// nested Enumerator.
				return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[(int)WMS_Reception_TypeInfo._altova_ti_altova_CorporateNumberType2]);
			}
		}


		public CorporateNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

	
	private void instantiateMembers()
	{
		
	}



	}

	/// <summary>
	/// Type CompanyNameType is simpleType with a simple content.
	/// <br/>
	/// <br/>Description:
	/// <br/>Description
	/// </summary>
	public class CompanyNameType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Returns a ComplexType wrapper for CompanyNameType; CompanyNameType2 uses a
				// SimpleType wrapper instead.
				return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[(int)WMS_Reception_TypeInfo._altova_ti_altova_CompanyNameType]);
			}
		}


		public CompanyNameType(System.Xml.XmlNode init) : base(init)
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
				// Reads the element text through the CompanyNameType unnamed member entry.
				Altova.TypeInfo.MemberInfo cur_mi = WMS_Reception_TypeInfo.binder.Members[(int)WMS_Reception_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, cur_mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo cur_mi = WMS_Reception_TypeInfo.binder.Members[(int)WMS_Reception_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed];
				// Stores the string unchanged through the same member entry.
				XmlTreeOperations.SetValue(Node, cur_mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) { }
			
			public override Object Current
			{
				get
				{

						// Wraps each enumerated node in a new CompanyNameType.
						return new CompanyNameType((System.Xml.XmlNode) InnerCurrent);

				}
			}
		}
	}

	/// <summary>
	/// Type CompanyNameType2 is simpleType with a simple content.
	/// <br/>
	/// <br/>Description:
	/// <br/>Description
	/// </summary>
	public class CompanyNameType2 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Metadata only; like the other classes ending in 2, this class has no Value
				// accessor.
				return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[(int)WMS_Reception_TypeInfo._altova_ti_altova_CompanyNameType2]);
			}
		}


		public CompanyNameType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

	
	private void instantiateMembers()
	{
		
	}



	}

	/// <summary>
	/// Type AddressType is simpleType with a simple content.
	/// <br/>
	/// <br/>Description:
	/// <br/>Adress of a multi-line
	/// </summary>
	public class AddressType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Returns a new ComplexType wrapper over the AddressType binder entry.
				return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[(int)WMS_Reception_TypeInfo._altova_ti_altova_AddressType]);
			}
		}


		public AddressType(System.Xml.XmlNode init) : base(init)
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
				// Reads the text through the AddressType member entry; no line splitting or
				// parsing happens here.
				Altova.TypeInfo.MemberInfo cur_mi = WMS_Reception_TypeInfo.binder.Members[(int)WMS_Reception_TypeInfo._altova_mi_altova_AddressType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, cur_mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo cur_mi = WMS_Reception_TypeInfo.binder.Members[(int)WMS_Reception_TypeInfo._altova_mi_altova_AddressType_altova_unnamed];
				// Stores the string as given through the same member entry.
				XmlTreeOperations.SetValue(Node, cur_mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) { }
			
			public override Object Current
			{
				get
				{

						// Each read of Current yields a new AddressType around the current node.
						return new AddressType((System.Xml.XmlNode) InnerCurrent);

				}
			}
		}
	}

	/// <summary>
	/// Type AddressType2 is simpleType with a simple content.
	/// <br/>
	/// <br/>Description:
	/// <br/>Adress of a multi-line
	/// </summary>
	public class AddressType2 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Returns a SimpleType wrapper; no Value accessor is defined in this class.
				return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[(int)WMS_Reception_TypeInfo._altova_ti_altova_AddressType2]);
			}
		}


		public AddressType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

	
	private void instantiateMembers()
	{
		
	}



	}

	/// <summary>
	/// Type ISOCountryType is simpleType with a simple content.
	/// <br/>
	/// <br/>Description:
	/// <br/>ISO country code
	/// </summary>
	public class ISOCountryType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Returns a new ComplexType wrapper over the ISOCountryType binder entry.
				return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[(int)WMS_Reception_TypeInfo._altova_ti_altova_ISOCountryType]);
			}
		}


		public ISOCountryType(System.Xml.XmlNode init) : base(init)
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
				Altova.TypeInfo.MemberInfo cur_mi = WMS_Reception_TypeInfo.binder.Members[(int)WMS_Reception_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed];
				// Returns the country text as stored, with no check against a code list in this
				// class.
				return XmlTreeOperations.CastToString(Node, cur_mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo cur_mi = WMS_Reception_TypeInfo.binder.Members[(int)WMS_Reception_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed];
				// Writes the string through the same member entry; no length or code check is made
				// here.
				XmlTreeOperations.SetValue(Node, cur_mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) { }
			
			public override Object Current
			{
				get
				{

						// Wraps each enumerated node in a new ISOCountryType.
						return new ISOCountryType((System.Xml.XmlNode) InnerCurrent);

				}
			}
		}
	}

	/// <summary>
	/// Type ISOCountryType2 is simpleType with a simple content.
	/// <br/>
	/// <br/>Description:
	/// <br/>ISO country code
	/// </summary>
	public class ISOCountryType2 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Returns a SimpleType wrapper for ISOCountryType2, which has only this property
				// and a constructor.
				return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[(int)WMS_Reception_TypeInfo._altova_ti_altova_ISOCountryType2]);
			}
		}


		public ISOCountryType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

	
	private void instantiateMembers()
	{
		
	}



	}

	/// <summary>
	/// Type ISOStateType is simpleType with a simple content.
	/// <br/>
	/// <br/>Description:
	/// <br/>ISO state code
	/// </summary>
	public class ISOStateType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Returns a new ComplexType wrapper over the ISOStateType binder entry.
				return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[(int)WMS_Reception_TypeInfo._altova_ti_altova_ISOStateType]);
			}
		}


		public ISOStateType(System.Xml.XmlNode init) : base(init)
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
				Altova.TypeInfo.MemberInfo cur_mi = WMS_Reception_TypeInfo.binder.Members[(int)WMS_Reception_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed];
				// Reads the text through the ISOStateType member entry without validation.
				return XmlTreeOperations.CastToString(Node, cur_mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo cur_mi = WMS_Reception_TypeInfo.binder.Members[(int)WMS_Reception_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed];
				// Writes the string through the same member entry.
				XmlTreeOperations.SetValue(Node, cur_mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) { }
			
			public override Object Current
			{
				get
				{

						// Each read of Current yields a new ISOStateType around the current node.
						return new ISOStateType((System.Xml.XmlNode) InnerCurrent);

				}
			}
		}
	}

	/// <summary>
	/// Type ISOStateType2 is simpleType with a simple content.
	/// <br/>
	/// <br/>Description:
	/// <br/>ISO state code
	/// </summary>
	public class ISOStateType2 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Returns a SimpleType wrapper for ISOStateType2, which has no Value accessor.
				return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[(int)WMS_Reception_TypeInfo._altova_ti_altova_ISOStateType2]);
			}
		}


		public ISOStateType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

	
	private void instantiateMembers()
	{
		
	}



	}

	/// <summary>
	/// Type ISOCityType is simpleType with a simple content.
	/// </summary>
	public class ISOCityType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Returns a new ComplexType wrapper over the ISOCityType binder entry.
				return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[(int)WMS_Reception_TypeInfo._altova_ti_altova_ISOCityType]);
			}
		}


		public ISOCityType(System.Xml.XmlNode init) : base(init)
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
				Altova.TypeInfo.MemberInfo cur_mi = WMS_Reception_TypeInfo.binder.Members[(int)WMS_Reception_TypeInfo._altova_mi_altova_ISOCityType_altova_unnamed];
				// Reads the text through the ISOCityType member entry.
				return XmlTreeOperations.CastToString(Node, cur_mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo cur_mi = WMS_Reception_TypeInfo.binder.Members[(int)WMS_Reception_TypeInfo._altova_mi_altova_ISOCityType_altova_unnamed];
				// Stores the string unchanged.
				XmlTreeOperations.SetValue(Node, cur_mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) { }
			
			public override Object Current
			{
				get
				{

						// Wraps each enumerated node in a new ISOCityType.
						return new ISOCityType((System.Xml.XmlNode) InnerCurrent);

				}
			}
		}
	}

	/// <summary>
	/// Type ISOCityType2 is simpleType with a simple content.
	/// </summary>
	public class ISOCityType2 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Returns a SimpleType wrapper for ISOCityType2.
				return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[(int)WMS_Reception_TypeInfo._altova_ti_altova_ISOCityType2]);
			}
		}


		public ISOCityType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

	
	private void instantiateMembers()
	{
		
	}



	}

	/// <summary>
	/// Type ZIPCodeType is simpleType with a simple content.
	/// <br/>
	/// <br/>Description:
	/// <br/>Zip code
	/// </summary>
	public class ZIPCodeType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Returns a new ComplexType wrapper over the ZIPCodeType binder entry.
				return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[(int)WMS_Reception_TypeInfo._altova_ti_altova_ZIPCodeType]);
			}
		}


		public ZIPCodeType(System.Xml.XmlNode init) : base(init)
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
				Altova.TypeInfo.MemberInfo cur_mi = WMS_Reception_TypeInfo.binder.Members[(int)WMS_Reception_TypeInfo._altova_mi_altova_ZIPCodeType_altova_unnamed];
				// Returns the text as stored; nothing here checks a postal-code format.
				return XmlTreeOperations.CastToString(Node, cur_mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo cur_mi = WMS_Reception_TypeInfo.binder.Members[(int)WMS_Reception_TypeInfo._altova_mi_altova_ZIPCodeType_altova_unnamed];
				// Writes the string through the same member entry without any check.
				XmlTreeOperations.SetValue(Node, cur_mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) { }
			
			public override Object Current
			{
				get
				{

						// Each read of Current yields a new ZIPCodeType around the current node.
						return new ZIPCodeType((System.Xml.XmlNode) InnerCurrent);

				}
			}
		}
	}

	/// <summary>
	/// Type ZIPCodeType2 is simpleType with a simple content.
	/// <br/>
	/// <br/>Description:
	/// <br/>Zip code
	/// </summary>
	public class ZIPCodeType2 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Returns a SimpleType wrapper for ZIPCodeType2, which has no Value accessor.
				return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[(int)WMS_Reception_TypeInfo._altova_ti_altova_ZIPCodeType2]);
			}
		}


		public ZIPCodeType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

	
	private void instantiateMembers()
	{
		
	}



	}

	/// <summary>
	/// Type PhoneNumber1Type is simpleType with a simple content.
	/// <br/>
	/// <br/>Description:
	/// <br/>Phone number
	/// </summary>
	public class PhoneNumber1Type : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Returns a new ComplexType wrapper over the PhoneNumber1Type binder entry.
				return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[(int)WMS_Reception_TypeInfo._altova_ti_altova_PhoneNumber1Type]);
			}
		}


		public PhoneNumber1Type(System.Xml.XmlNode init) : base(init)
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
				Altova.TypeInfo.MemberInfo cur_mi = WMS_Reception_TypeInfo.binder.Members[(int)WMS_Reception_TypeInfo._altova_mi_altova_PhoneNumber1Type_altova_unnamed];
				// Reads the text through the PhoneNumber1Type member entry; no digit or format
				// check is made.
				return XmlTreeOperations.CastToString(Node, cur_mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo cur_mi = WMS_Reception_TypeInfo.binder.Members[(int)WMS_Reception_TypeInfo._altova_mi_altova_PhoneNumber1Type_altova_unnamed];
				// Stores the string unchanged.
				XmlTreeOperations.SetValue(Node, cur_mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) { }
			
			public override Object Current
			{
				get
				{

						// Wraps each enumerated node in a new PhoneNumber1Type.
						return new PhoneNumber1Type((System.Xml.XmlNode) InnerCurrent);

				}
			}
		}
	}

	/// <summary>
	/// Type PhoneNumber1Type2 is simpleType with a simple content.
	/// <br/>
	/// <br/>Description:
	/// <br/>Phone number
	/// </summary>
	public class PhoneNumber1Type2 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Returns a SimpleType wrapper for PhoneNumber1Type2.
				return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[(int)WMS_Reception_TypeInfo._altova_ti_altova_PhoneNumber1Type2]);
			}
		}


		public PhoneNumber1Type2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

	
	private void instantiateMembers()
	{
		
	}



	}

	/// <summary>
	/// Type PhoneNumber2Type is simpleType with a simple content.
	/// <br/>
	/// <br/>Description:
	/// <br/>Phone number
	/// </summary>
	public class PhoneNumber2Type : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Returns a new ComplexType wrapper over the PhoneNumber2Type binder entry, which
				// is separate from the PhoneNumber1Type entry.
				return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[(int)WMS_Reception_TypeInfo._altova_ti_altova_PhoneNumber2Type]);
			}
		}


		public PhoneNumber2Type(System.Xml.XmlNode init) : base(init)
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
				Altova.TypeInfo.MemberInfo cur_mi = WMS_Reception_TypeInfo.binder.Members[(int)WMS_Reception_TypeInfo._altova_mi_altova_PhoneNumber2Type_altova_unnamed];
				// Reads the text through the PhoneNumber2Type member entry.
				return XmlTreeOperations.CastToString(Node, cur_mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo cur_mi = WMS_Reception_TypeInfo.binder.Members[(int)WMS_Reception_TypeInfo._altova_mi_altova_PhoneNumber2Type_altova_unnamed];
				// Writes the string through the same member entry without any check.
				XmlTreeOperations.SetValue(Node, cur_mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) { }
			
			public override Object Current
			{
				get
				{

						// Each read of Current yields a new PhoneNumber2Type; a non-XmlNode item
						// throws at the cast.
						return new PhoneNumber2Type((System.Xml.XmlNode) InnerCurrent);

				}
			}
		}
	}

}
}
