/*
 * Wraps the XML nodes of a quotation document in typed classes, one per element, each passing its
 * node to the base type and reading or writing the node's text through the shared
 * Quotation_TypeInfo.binder tables. Every accessor looks up a member description by a fixed index
 * and hands it, with the node, to XmlTreeOperations, which converts the text to or from a string.
 * The two enumerated types map enum members to schema facet strings by position: DocumentTypeType
 * shifts the position by one slot and TransportTypeType does not. Classes with a Value property
 * also carry a nested Enumerator that turns each node from an inner enumeration into a new
 * wrapper, while the classes suffixed 2 expose only their simple-type metadata.
 */
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.Quotation
{
	///<summary>Element DocumentType</summary>

	

	// DEFINITION OF TYPE

	public class DocumentTypeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Sixteen members, ePQU through eSER, take the values 0 to 15 in declaration order, and
		/// those numbers are the positions the getter and setter use. Reordering or inserting
		/// members changes which facet string each member maps to. Invalid is fixed at -1, below
		/// the range the setter accepts.
		/// </summary>
		public enum EnumValues { ePQU, eLPO, ePOR, ePRE, eMMI, ePIN, eTDO, eCRE, eYRE, eWRE, eLBI, eGALDARIO, eCOR, eSOR, eSEI, eSER, Invalid = -1 }
	

		#region Static Information Property Members
		/// <summary>
		/// Builds a new ComplexType on every read from the binder's type table at this class's
		/// fixed index, so two reads never return the same object.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Quotation_TypeInfo.binder.Types[(int)Quotation_TypeInfo._altova_ti_altova_DocumentTypeType]);	}
		}
		#endregion

		/// <summary>
		/// The constructor reads nothing from the node itself, and every property resolves the node
		/// again on each access.
		/// </summary>
		public DocumentTypeType(System.Xml.XmlNode init) : base(init)
		{		
			
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			

			
		}

		#region Base Value Property Members


		public DocumentTypeType.EnumValues EnumerationValue
		{
			get
			{
				// The member description is looked up again on every get and is not cached, so the
				// binder tables must be filled before the first access.
				Altova.TypeInfo.MemberInfo memberInfo = Quotation_TypeInfo.binder.Members[(int)Quotation_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				// Reads the node text as a string and passes 1 and 16 to the base lookup, which
				// are the same one-slot offset the setter applies and the number of enum members.
				// The result is cast straight to EnumValues, so the facet order has to stay in
				// step with the enum order.
				return (DocumentTypeType.EnumValues) GetEnumerationIndex(
					memberInfo, 
					Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo), 
					1, 
					16);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Quotation_TypeInfo.binder.Members[(int)Quotation_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				// Values outside ePQU..eSER, including Invalid and any integer cast to the enum,
				// throw IndexOutOfRangeException before the node is touched. For example, eLPO is
				// 1, so the string written is facets[2].stringValue, and eSER is 15, so it writes
				// facets[16].
				if ((int)value >= (int)DocumentTypeType.EnumValues.ePQU && (int)value <= (int)DocumentTypeType.EnumValues.eSER)
					Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, memberInfo.DataType.facets[((int)value) + 1].stringValue); // +1 because of prepended empty facet
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Gives raw text access with no enumeration check, so text set here need not be one of the
		/// facet strings that EnumerationValue maps.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Quotation_TypeInfo.binder.Members[(int)Quotation_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed]; return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Quotation_TypeInfo.binder.Members[(int)Quotation_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed]; Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		#endregion

		
		/// <summary>
		/// Writes an xsi:type attribute in the XML Schema instance namespace that names the
		/// unqualified type DocumentType, so the element states its type explicitly.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("DocumentType", "")); 
		}
	

		#region Inner Altova Enumerator Class
		/// <summary>
		/// Adapts a plain enumerator over XML nodes so that iteration yields DocumentTypeType
		/// wrappers instead of raw nodes.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner) {}

			public override object Current
			{	
				// Each read of Current creates a new wrapper, and an inner item that is not an
				// XmlNode fails the cast with InvalidCastException.
				get { return new DocumentTypeType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		#endregion
	}

///<summary>Element TransportType</summary>

	

	// DEFINITION OF TYPE

	public class TransportTypeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Thirteen members, eAIR through eUNDECLARED, are numbered 0 to 12. Unlike
		/// DocumentTypeType, each number is the facet index itself, so this order must match the
		/// schema's facet order exactly.
		/// </summary>
		public enum EnumValues { eAIR, eSEA, eTRUCK, eRAILROADER, eRAILROADER_DBLR, eOTHERS, eMAIL, eMULTIMODAL, eWAGON_RAILROADER, ePIPE, eCABLES, ePIPELINES, eUNDECLARED, Invalid = -1 }
	

		#region Static Information Property Members
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			// Like every StaticInfo here, this creates a new metadata object on each read, built
			// from this class's own entry in the binder's type table.
			get { return new Altova.Xml.Meta.ComplexType(Quotation_TypeInfo.binder.Types[(int)Quotation_TypeInfo._altova_ti_altova_TransportTypeType]);	}
		}
		#endregion

		public TransportTypeType(System.Xml.XmlNode init) : base(init)
		{		
			
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			

			
		}

		#region Base Value Property Members


		public TransportTypeType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Quotation_TypeInfo.binder.Members[(int)Quotation_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				// Passes 0 and 13 where DocumentTypeType passes 1 and 16, which matches the
				// missing leading facet and the smaller number of members.
				return (TransportTypeType.EnumValues) GetEnumerationIndex(
					memberInfo, 
					Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo), 
					0, 
					13);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Quotation_TypeInfo.binder.Members[(int)Quotation_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				// For example, eSEA is 1 and writes facets[1].stringValue, and eUNDECLARED is 12
				// and writes facets[12]. Invalid (-1), or any value above 12, throws
				// IndexOutOfRangeException and leaves the node unchanged.
				if ((int)value >= (int)TransportTypeType.EnumValues.eAIR && (int)value <= (int)TransportTypeType.EnumValues.eUNDECLARED)
					Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, memberInfo.DataType.facets[((int)value)].stringValue); // No +1 because nothing was prepended)
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Reads and writes the same text as EnumerationValue, but accepts any string.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Quotation_TypeInfo.binder.Members[(int)Quotation_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed]; return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Quotation_TypeInfo.binder.Members[(int)Quotation_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed]; Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		#endregion

		
		public void SetXsiType()
		{
			// Same as DocumentTypeType.SetXsiType, except that the type named is TransportType.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TransportType", "")); 
		}
	

		#region Inner Altova Enumerator Class
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner) {}

			public override object Current
			{	
				// Wraps each inner node in a new TransportTypeType, and a non-XmlNode item throws
				// InvalidCastException.
				get { return new TransportTypeType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		#endregion
	}

///<summary>Element CorporateNumber</summary>

	

	// DEFINITION OF TYPE

	public class CorporateNumberType : Altova.Xml.TypeBase
	{
		#region Static Information Property Members
		/// <summary>
		/// CorporateNumberType has text content and no enumeration, so Value is its only data
		/// accessor.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Quotation_TypeInfo.binder.Types[(int)Quotation_TypeInfo._altova_ti_altova_CorporateNumberType]);	}
		}
		#endregion

		public CorporateNumberType(System.Xml.XmlNode init) : base(init)
		{		
			
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			

			
		}

		#region Base Value Property Members


		public string Value
		{
			get
			{
				// Reads the node text through the CorporateNumberType member entry, so the
				// conversion depends on that entry's data type.
				Altova.TypeInfo.MemberInfo memberInfo = Quotation_TypeInfo.binder.Members[(int)Quotation_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed]; return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				// Passes the string on to XmlTreeOperations with no check in this class.
				Altova.TypeInfo.MemberInfo memberInfo = Quotation_TypeInfo.binder.Members[(int)Quotation_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed]; Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		#endregion
	

		#region Inner Altova Enumerator Class
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner) {}

			public override object Current
			{	
				// Yields a new CorporateNumberType for each node the inner enumerator returns.
				get { return new CorporateNumberType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		#endregion
	}

///<summary>Element CorporateNumber2</summary>

	

	// DEFINITION OF TYPE

	public class CorporateNumberType2 : Altova.Xml.TypeBase
	{
		#region Static Information Property Members
		/// <summary>
		/// The classes suffixed 2 report SimpleType metadata instead of ComplexType and have no
		/// Value property or Enumerator, so they only wrap a node and describe its type.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Quotation_TypeInfo.binder.Types[(int)Quotation_TypeInfo._altova_ti_altova_CorporateNumberType2]);	}
		}
		#endregion

		public CorporateNumberType2(System.Xml.XmlNode init) : base(init)
		{		
			
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			

			
		}

		#region Base Value Property Members
		#endregion
	}

///<summary>Element CompanyName</summary>

	

	// DEFINITION OF TYPE

	public class CompanyNameType : Altova.Xml.TypeBase
	{
		#region Static Information Property Members
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			// Builds ComplexType metadata from the CompanyNameType entry, separate from the
			// SimpleType entry that CompanyNameType2 reports.
			get { return new Altova.Xml.Meta.ComplexType(Quotation_TypeInfo.binder.Types[(int)Quotation_TypeInfo._altova_ti_altova_CompanyNameType]);	}
		}
		#endregion

		public CompanyNameType(System.Xml.XmlNode init) : base(init)
		{		
			
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			

			
		}

		#region Base Value Property Members


		public string Value
		{
			get
			{
				// Gets the company name text through the CompanyNameType member entry, converted
				// by that entry's data type.
				Altova.TypeInfo.MemberInfo memberInfo = Quotation_TypeInfo.binder.Members[(int)Quotation_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed]; return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Quotation_TypeInfo.binder.Members[(int)Quotation_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed]; Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		#endregion
	

		#region Inner Altova Enumerator Class
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner) {}

			public override object Current
			{	
				// Yields a new CompanyNameType for each node in the inner enumeration.
				get { return new CompanyNameType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		#endregion
	}

///<summary>Element CompanyName2</summary>

	

	// DEFINITION OF TYPE

	public class CompanyNameType2 : Altova.Xml.TypeBase
	{
		#region Static Information Property Members
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			// Reports the simple-type counterpart of CompanyNameType as a new SimpleType on each
			// read.
			get { return new Altova.Xml.Meta.SimpleType(Quotation_TypeInfo.binder.Types[(int)Quotation_TypeInfo._altova_ti_altova_CompanyNameType2]);	}
		}
		#endregion

		public CompanyNameType2(System.Xml.XmlNode init) : base(init)
		{		
			
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			

			
		}

		#region Base Value Property Members
		#endregion
	}

///<summary>Element Address</summary>

	

	// DEFINITION OF TYPE

	public class AddressType : Altova.Xml.TypeBase
	{
		#region Static Information Property Members
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			// Builds ComplexType metadata for the Address element from its own type-table index.
			get { return new Altova.Xml.Meta.ComplexType(Quotation_TypeInfo.binder.Types[(int)Quotation_TypeInfo._altova_ti_altova_AddressType]);	}
		}
		#endregion

		public AddressType(System.Xml.XmlNode init) : base(init)
		{		
			
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			

			
		}

		#region Base Value Property Members


		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Quotation_TypeInfo.binder.Members[(int)Quotation_TypeInfo._altova_mi_altova_AddressType_altova_unnamed]; return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				// Writes the given string as the node's text through the AddressType member entry.
				Altova.TypeInfo.MemberInfo memberInfo = Quotation_TypeInfo.binder.Members[(int)Quotation_TypeInfo._altova_mi_altova_AddressType_altova_unnamed]; Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		#endregion
	

		#region Inner Altova Enumerator Class
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner) {}

			public override object Current
			{	
				// Yields a new AddressType for each inner node.
				get { return new AddressType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		#endregion
	}

///<summary>Element Address2</summary>

	

	// DEFINITION OF TYPE

	public class AddressType2 : Altova.Xml.TypeBase
	{
		#region Static Information Property Members
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			// Reports SimpleType metadata for the Address2 element, and the class has no accessor
			// for the text.
			get { return new Altova.Xml.Meta.SimpleType(Quotation_TypeInfo.binder.Types[(int)Quotation_TypeInfo._altova_ti_altova_AddressType2]);	}
		}
		#endregion

		public AddressType2(System.Xml.XmlNode init) : base(init)
		{		
			
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			

			
		}

		#region Base Value Property Members
		#endregion
	}

///<summary>Element ISOCountry</summary>

	

	// DEFINITION OF TYPE

	public class ISOCountryType : Altova.Xml.TypeBase
	{
		#region Static Information Property Members
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			// Builds ComplexType metadata for the ISOCountry element.
			get { return new Altova.Xml.Meta.ComplexType(Quotation_TypeInfo.binder.Types[(int)Quotation_TypeInfo._altova_ti_altova_ISOCountryType]);	}
		}
		#endregion

		public ISOCountryType(System.Xml.XmlNode init) : base(init)
		{		
			
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			

			
		}

		#region Base Value Property Members


		public string Value
		{
			get
			{
				// Returns the country text as a plain string, and this class does not check it
				// against any list of codes.
				Altova.TypeInfo.MemberInfo memberInfo = Quotation_TypeInfo.binder.Members[(int)Quotation_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed]; return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Quotation_TypeInfo.binder.Members[(int)Quotation_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed]; Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		#endregion
	

		#region Inner Altova Enumerator Class
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner) {}

			public override object Current
			{	
				// Yields a new ISOCountryType for each inner node.
				get { return new ISOCountryType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		#endregion
	}

///<summary>Element ISOCountry2</summary>

	

	// DEFINITION OF TYPE

	public class ISOCountryType2 : Altova.Xml.TypeBase
	{
		#region Static Information Property Members
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			// Reports SimpleType metadata for the ISOCountry2 element.
			get { return new Altova.Xml.Meta.SimpleType(Quotation_TypeInfo.binder.Types[(int)Quotation_TypeInfo._altova_ti_altova_ISOCountryType2]);	}
		}
		#endregion

		public ISOCountryType2(System.Xml.XmlNode init) : base(init)
		{		
			
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			

			
		}

		#region Base Value Property Members
		#endregion
	}

///<summary>Element ISOState</summary>

	

	// DEFINITION OF TYPE

	public class ISOStateType : Altova.Xml.TypeBase
	{
		#region Static Information Property Members
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			// Builds ComplexType metadata for the ISOState element.
			get { return new Altova.Xml.Meta.ComplexType(Quotation_TypeInfo.binder.Types[(int)Quotation_TypeInfo._altova_ti_altova_ISOStateType]);	}
		}
		#endregion

		public ISOStateType(System.Xml.XmlNode init) : base(init)
		{		
			
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			

			
		}

		#region Base Value Property Members


		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Quotation_TypeInfo.binder.Members[(int)Quotation_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed]; return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				// Writes the state text unchecked through the ISOStateType member entry.
				Altova.TypeInfo.MemberInfo memberInfo = Quotation_TypeInfo.binder.Members[(int)Quotation_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed]; Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		#endregion
	

		#region Inner Altova Enumerator Class
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner) {}

			public override object Current
			{	
				// Yields a new ISOStateType for each inner node, and a non-XmlNode item throws
				// InvalidCastException.
				get { return new ISOStateType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		#endregion
	}
}
