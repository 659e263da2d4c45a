/*
 * Wraps nodes of an XML document in typed classes for an exchange-rate schema. Most classes are
 * simple types that carry only an enumeration and a schema descriptor. Currency and Description
 * are complex types whose members read and write attributes and child elements on the wrapped
 * node. Each wrapper hands its XmlNode to TypeBase, then instantiateMembers builds one accessor
 * per member, pairing the owner with a MemberInfo taken from ExchangeRate_TypeInfo.binder by
 * index. Accessors keep no values of their own: every read, write, count or removal goes through
 * owner.Node, so wrappers over the same node see each other's changes.
 */
using altova = Altova;

using System;
using System.Xml;
using System.Xml.Schema;
using System.Collections;
using Altova.Xml;
using Altova.Types;
namespace XmlV2Class.ExchangeRate
{
	/// <summary>
	/// Simple type: besides the enumeration and descriptor it has no members, so instantiateMembers
	/// has nothing to create.
	/// </summary>
	public class Agreement : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Listed values are numbered from 0 in declaration order, so eG3 is 0 and eNONE is 12.
		/// Invalid is pinned to -1 so it can never collide with a listed value, and eNONE stays a
		/// real value distinct from Invalid.
		/// </summary>
		public enum EnumValues
		{
			eG3,
			eTLCUEM,
			eTLCAN,
			eM_CR,
			eM_B,
			eM_CH,
			eTN,
			eM_U,
			eM_I,
			eM_N,
			eAAE,
			eAELC,
			eNONE,
			Invalid = -1,
		};
		
		/// <summary>
		/// Each read builds a new SimpleType around binder.Types at this class's index, so two
		/// reads are not reference-equal.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
		        return new Altova.Xml.Meta.SimpleType( ExchangeRate_TypeInfo.binder.Types[ExchangeRate_TypeInfo._altova_ti_altova_Agreement] );
			}
		}

		/// <summary>
		/// The node is stored by the base constructor before instantiateMembers runs, so any
		/// accessor created there already has a usable owner.
		/// </summary>
		public Agreement( System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	};

	public class ChargeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Declaration order gives eAIR the value 0 and eFCR the value 19, with Invalid outside
		/// that range at -1.
		/// </summary>
		public enum EnumValues
		{
			eAIR,
			eBLK,
			eBBK,
			eLSE2,
			eULD,
			eLQD,
			eMAI,
			eOBC,
			eUNA,
			eOTH,
			eCHA,
			eFTL,
			eLTL,
			eFER,
			eCON,
			eCOM,
			eFCL,
			eLCL,
			eCLR,
			eFCR,
			Invalid = -1,
		};
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
		        return new Altova.Xml.Meta.SimpleType( ExchangeRate_TypeInfo.binder.Types[ExchangeRate_TypeInfo._altova_ti_altova_ChargeType] );
			}
		}

		public ChargeType( System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	};

	public class CompanyKind : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Four listed values, 0 to 3, plus Invalid at -1.
		/// </summary>
		public enum EnumValues
		{
			ePRODUCER,
			eSERVICES,
			eTRADER,
			eTRADER_PRODUCER,
			Invalid = -1,
		};
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
		        return new Altova.Xml.Meta.SimpleType( ExchangeRate_TypeInfo.binder.Types[ExchangeRate_TypeInfo._altova_ti_altova_CompanyKind] );
			}
		}

		public CompanyKind( System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	};

	public class CostMethod : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Only two listed values, eNC as 0 and eNO as 1.
		/// </summary>
		public enum EnumValues
		{
			eNC,
			eNO,
			Invalid = -1,
		};
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
		        return new Altova.Xml.Meta.SimpleType( ExchangeRate_TypeInfo.binder.Types[ExchangeRate_TypeInfo._altova_ti_altova_CostMethod] );
			}
		}

		public CostMethod( System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	};

	public class CostType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// ePER is 0 and eFLAT is 1, so an uninitialized field of this enum reads as ePER, not
		/// Invalid.
		/// </summary>
		public enum EnumValues
		{
			ePER,
			eFLAT,
			Invalid = -1,
		};
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
		        return new Altova.Xml.Meta.SimpleType( ExchangeRate_TypeInfo.binder.Types[ExchangeRate_TypeInfo._altova_ti_altova_CostType] );
			}
		}

		public CostType( System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	};

	public class CriteriaPreferential : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Seven single-letter values numbered 0 (eA) through 6 (eG).
		/// </summary>
		public enum EnumValues
		{
			eA,
			eB,
			eC,
			eD,
			eE,
			eF,
			eG,
			Invalid = -1,
		};
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
		        return new Altova.Xml.Meta.SimpleType( ExchangeRate_TypeInfo.binder.Types[ExchangeRate_TypeInfo._altova_ti_altova_CriteriaPreferential] );
			}
		}

		public CriteriaPreferential( System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	};

	/// <summary>
	/// Complex type with four attributes and a repeatable Description2 child element, all reached
	/// through the accessor fields below.
	/// </summary>
	public class Currency : Altova.Xml.TypeBase
	{
		/// <summary>
		/// These public fields are assigned only by instantiateMembers, which the constructor calls
		/// once per instance.
		/// </summary>
		public MemberAttribute_Name Name;
		public MemberAttribute_ISOCodeCountry ISOCodeCountry;
		public MemberAttribute_ISOCode ISOCode;
		public MemberAttribute_Active Active;
		public MemberElement_Description2 Description2;

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
		        return new Altova.Xml.Meta.ComplexType( ExchangeRate_TypeInfo.binder.Types[ExchangeRate_TypeInfo._altova_ti_altova_Currency] );
			}
		}

		public Currency( System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// Each accessor gets this as owner and its own binder.Members entry. The entry decides
		/// which attribute or element the accessor touches, so pairing a field with another
		/// member's index would silently read the wrong data.
		/// </summary>
		private void instantiateMembers()
		{
			Name = new MemberAttribute_Name( this, ExchangeRate_TypeInfo.binder.Members[ExchangeRate_TypeInfo._altova_mi_altova_Currency_altova_Name] );
			ISOCodeCountry = new MemberAttribute_ISOCodeCountry( this, ExchangeRate_TypeInfo.binder.Members[ExchangeRate_TypeInfo._altova_mi_altova_Currency_altova_ISOCodeCountry] );
			ISOCode = new MemberAttribute_ISOCode( this, ExchangeRate_TypeInfo.binder.Members[ExchangeRate_TypeInfo._altova_mi_altova_Currency_altova_ISOCode] );
			Active = new MemberAttribute_Active( this, ExchangeRate_TypeInfo.binder.Members[ExchangeRate_TypeInfo._altova_mi_altova_Currency_altova_Active] );
			Description2 = new MemberElement_Description2( this, ExchangeRate_TypeInfo.binder.Members[ExchangeRate_TypeInfo._altova_mi_altova_Currency_altova_Description2] );
		}

		/// <summary>
		/// Writes xsi:type in the XML Schema instance namespace onto this node, naming Currency
		/// with an empty namespace, so the element states its type explicitly.
		/// </summary>
		public void SetXsiType() {
			XmlTreeOperations.SetAttribute(Node, @"xsi:type", @"http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName(@"Currency", @""));
		}

		/// <summary>
		/// A view onto one attribute of the owner's node; it stores only the owner and the member
		/// metadata.
		/// </summary>
		public class MemberAttribute_Name
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get 
				{
					// Finds the attribute through info and converts it with CastToString. For a
					// missing attribute the result is whatever CastToString gives for no node, so
					// use Exists() when absence matters.
					return (string)XmlTreeOperations.CastToString( XmlTreeOperations.FindAttribute( owner.Node, info), info );
				}
				set 
				{
					// The write goes through SetValue with the same info, so it targets the
					// attribute that Value reads.
					XmlTreeOperations.SetValue( owner.Node, info, value );
				}
			}

			/// <summary>
			/// Presence is tested with owner.GetAttribute, while Value uses FindAttribute. Both are
			/// keyed by the same info.
			/// </summary>
			public bool Exists() {
				return !(owner.GetAttribute(info) == null);
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}

	        public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute( info );
				}
			}
		};

		public class MemberAttribute_ISOCodeCountry
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ISOCodeCountry(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get 
				{
					// Same read path as Name, differing only in the MemberInfo passed in.
					return (string)XmlTreeOperations.CastToString( XmlTreeOperations.FindAttribute( owner.Node, info), info );
				}
				set 
				{
					XmlTreeOperations.SetValue( owner.Node, info, value );
				}
			}

			public bool Exists() {
				return !(owner.GetAttribute(info) == null);
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}

	        public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute( info );
				}
			}
		};

		public class MemberAttribute_ISOCode
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ISOCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get 
				{
					// Same string read path as Name; the attribute chosen comes only from info.
					return (string)XmlTreeOperations.CastToString( XmlTreeOperations.FindAttribute( owner.Node, info), info );
				}
				set 
				{
					XmlTreeOperations.SetValue( owner.Node, info, value );
				}
			}

			public bool Exists() {
				return !(owner.GetAttribute(info) == null);
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}

	        public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute( info );
				}
			}
		};

		public class MemberAttribute_Active
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Active(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Unlike the string accessors, this returns a non-nullable bool. A missing attribute
			/// cannot show up as null here, so only Exists() tells absent from false.
			/// </summary>
			public bool Value
			{
				get 
				{
					return (bool)XmlTreeOperations.CastToBool( XmlTreeOperations.FindAttribute( owner.Node, info), info );
				}
				set 
				{
					XmlTreeOperations.SetValue( owner.Node, info, value );
				}
			}

			public bool Exists() {
				return !(owner.GetAttribute(info) == null);
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}

	        public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute( info );
				}
			}
		};

		/// <summary>
		/// A live view over every child element matching info. Indexing, First, Last and Append
		/// each build a new Description wrapper around the node they return.
		/// </summary>
		public class MemberElement_Description2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Delegates to At, so this[i] and At(i) behave identically.
			/// </summary>
			public Description this[int i]
			{
				get {
					return At(i);
				}
			}

			/// <summary>
			/// The index goes to GetElementAt unchanged; any bounds handling is left to that call.
			/// </summary>
			public Description At( int index ) {
				return new Description(owner.GetElementAt(info, index));
			}

			public Description First {
				get {
					return new Description(owner.GetElementFirst(info));
				}
			}

			public Description Last {
				get {
					return new Description(owner.GetElementLast(info));
				}
			}

			/// <summary>
			/// CreateElement adds the child node to the owner first, then the new node is wrapped
			/// and returned for filling in.
			/// </summary>
			public Description Append() {
				return new Description(owner.CreateElement(info));
			}

			/// <summary>
			/// Derived from Count, so it counts the matching elements: with three children Count is
			/// 3 and Exists is true, with none it is false.
			/// </summary>
			public bool Exists {
				get {
					return Count > 0;
				}
			}

			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}

			/// <summary>
			/// Removes through info without an index, unlike RemoveAt, which targets one position.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}

			public void RemoveAt( int index )
			{
				owner.RemoveElementAt(info, index);
			}

			/// <summary>
			/// The raw node enumeration from GetElements is wrapped in Description.Enumerator, so
			/// foreach yields Description objects instead of XmlNodes.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator() {
				return new Description.Enumerator( XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator() );
			}

			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element( info );
				}
			}
		};

		/// <summary>
		/// Converts each item of an inner enumeration into a Currency. InnerCurrent is cast to
		/// XmlNode, so the inner sequence must yield nodes.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator( IEnumerator inner )
				: base( inner )
			{
			}
			public override Object Current
			{
				get
				{
					// A fresh wrapper is built on every read of Current, so two reads at the same
					// position give different objects over one node.
					return new Currency((XmlNode) InnerCurrent);
				}
			}
		}
	}
	/// <summary>
	/// Complex type with two string attributes and no child elements.
	/// </summary>
	public class Description : Altova.Xml.TypeBase
	{
		public MemberAttribute_DisplayDescription DisplayDescription;
		public MemberAttribute_Culture Culture;

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
		        return new Altova.Xml.Meta.ComplexType( ExchangeRate_TypeInfo.binder.Types[ExchangeRate_TypeInfo._altova_ti_altova_Description] );
			}
		}

		public Description( System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// Both accessors take their metadata from binder.Members at Description-specific indices.
		/// </summary>
		private void instantiateMembers()
		{
			DisplayDescription = new MemberAttribute_DisplayDescription( this, ExchangeRate_TypeInfo.binder.Members[ExchangeRate_TypeInfo._altova_mi_altova_Description_altova_DisplayDescription] );
			Culture = new MemberAttribute_Culture( this, ExchangeRate_TypeInfo.binder.Members[ExchangeRate_TypeInfo._altova_mi_altova_Description_altova_Culture] );
		}

		public void SetXsiType() {
			// Same as Currency.SetXsiType but names Description as the type.
			XmlTreeOperations.SetAttribute(Node, @"xsi:type", @"http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName(@"Description", @""));
		}

		public class MemberAttribute_DisplayDescription
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_DisplayDescription(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get 
				{
					// Same read path as the other string attributes; an absent attribute yields
					// whatever CastToString returns for no node.
					return (string)XmlTreeOperations.CastToString( XmlTreeOperations.FindAttribute( owner.Node, info), info );
				}
				set 
				{
					XmlTreeOperations.SetValue( owner.Node, info, value );
				}
			}

			public bool Exists() {
				return !(owner.GetAttribute(info) == null);
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}

	        public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute( info );
				}
			}
		};

		public class MemberAttribute_Culture
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Culture(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get 
				{
					// Culture is read and written exactly like DisplayDescription, through its own
					// MemberInfo.
					return (string)XmlTreeOperations.CastToString( XmlTreeOperations.FindAttribute( owner.Node, info), info );
				}
				set 
				{
					XmlTreeOperations.SetValue( owner.Node, info, value );
				}
			}

			public bool Exists() {
				return !(owner.GetAttribute(info) == null);
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}

	        public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute( info );
				}
			}
		};

		/// <summary>
		/// Used by MemberElement_Description2.GetEnumerator to turn child nodes into Description
		/// wrappers.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator( IEnumerator inner )
				: base( inner )
			{
			}
			public override Object Current
			{
				get
				{
					return new Description((XmlNode) InnerCurrent);
				}
			}
		}
	}
	public class DocumentType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Sixteen listed values, numbered 0 (ePQU) through 15 (eSER).
		/// </summary>
		public enum EnumValues
		{
			ePQU,
			eLPO,
			ePOR,
			ePRE,
			eMMI,
			ePIN,
			eTDO,
			eCRE,
			eYRE,
			eWRE,
			eLBI,
			eGALDARIO,
			eCOR,
			eSOR,
			eSEI,
			eSER,
			Invalid = -1,
		};
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
		        return new Altova.Xml.Meta.SimpleType( ExchangeRate_TypeInfo.binder.Types[ExchangeRate_TypeInfo._altova_ti_altova_DocumentType] );
			}
		}

		public DocumentType( System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	};

	public class EventType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// eDAILY is 0, eWEEKLY 1 and eMONTHLY 2.
		/// </summary>
		public enum EnumValues
		{
			eDAILY,
			eWEEKLY,
			eMONTHLY,
			Invalid = -1,
		};
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
		        return new Altova.Xml.Meta.SimpleType( ExchangeRate_TypeInfo.binder.Types[ExchangeRate_TypeInfo._altova_ti_altova_EventType] );
			}
		}

		public EventType( System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	};

	public class Incoterm : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Nineteen listed values, 0 (eCFR) through 18 (ePPD); the underscore in eN_A is part of
		/// the name as declared.
		/// </summary>
		public enum EnumValues
		{
			eCFR,
			eCIF,
			eCIP,
			eCOL,
			eCPT,
			eDAF,
			eDAP,
			eDAT,
			eDDP,
			eDDU,
			eDEQ,
			eDES,
			eEXW,
			eFAS,
			eFCA,
			eFOB,
			eN_A,
			ePPA,
			ePPD,
			Invalid = -1,
		};
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
		        return new Altova.Xml.Meta.SimpleType( ExchangeRate_TypeInfo.binder.Types[ExchangeRate_TypeInfo._altova_ti_altova_Incoterm] );
			}
		}

		public Incoterm( System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	};

	public class InvoiceAuthorizationStatus : Altova.Xml.TypeBase
	{
		/// <summary>
		/// eAUTHORIZED is 0, so a default value of this enum means eAUTHORIZED rather than Invalid.
		/// </summary>
		public enum EnumValues
		{
			eAUTHORIZED,
			eREJECTED,
			ePENDING,
			Invalid = -1,
		};
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
		        return new Altova.Xml.Meta.SimpleType( ExchangeRate_TypeInfo.binder.Types[ExchangeRate_TypeInfo._altova_ti_altova_InvoiceAuthorizationStatus] );
			}
		}

		public InvoiceAuthorizationStatus( System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	};

	public class InvoiceStatus : Altova.Xml.TypeBase
	{
		/// <summary>
		/// eACTIVE is 0, eCLOSED 1 and eCANCELED 2, with Invalid at -1.
		/// </summary>
		public enum EnumValues
		{
			eACTIVE,
			eCLOSED,
			eCANCELED,
			Invalid = -1,
		};
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
		        // Like the other simple types, each read builds a new SimpleType from binder.Types
		        // at this class's own index.
		        return new Altova.Xml.Meta.SimpleType( ExchangeRate_TypeInfo.binder.Types[ExchangeRate_TypeInfo._altova_ti_altova_InvoiceStatus] );
			}
		}

		public InvoiceStatus( System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	};
	

}
