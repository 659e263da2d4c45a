/*
 * Typed wrappers over nodes of a System.Xml document: each class takes an XmlNode, passes it to
 * Altova.Xml.TypeBase, and reads or writes it through member and type metadata looked up by index
 * in Prepedimento_TypeInfo.binder. SAAIValuesType4 exposes one attribute and one repeated child
 * element through nested accessor objects. Each accessor holds the owning wrapper and its
 * MemberInfo and forwards every call to the owner or to XmlTreeOperations, so each read sees the
 * node as it is now. The classes with a Value property read and write text content, while the
 * others carry only a StaticInfo lookup.
 */
namespace XmlV2Class.Prepedimento
{
	using System;
	using Altova.Xml;

	#region SAAIValuesType4
	/// <summary>
	/// Keeps no data besides the node held by the base class; the two public accessor fields are
	/// filled by instantiateMembers during construction.
	/// </summary>
	public class SAAIValuesType4 : Altova.Xml.TypeBase
	{
		#region Attributes and Elements

		/// <summary>
		/// Public and writable; replacing it sends later attribute calls to whatever owner and
		/// member the new accessor holds.
		/// </summary>
		public MemberAttribute_Type2 Type2;
		public class MemberAttribute_Type2
		{
			#region Attribute Value

			public string Value
			{
				// Finds the attribute on the owner's node at each read and converts it with the
				// same MemberInfo, so changes made to the node directly show up on the next read.
				get { return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info ), info ); }
				set { Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value ); }
			}

			#endregion
			#region Methods & Properties

			/// <summary>
			/// Tests only whether the attribute is present, not what text it holds.
			/// </summary>
			public bool Exists() { return owner.GetAttribute( info ) != null; }
			public void Remove() { owner.RemoveAttribute( info ); }

			/// <summary>
			/// Builds a new Meta.Attribute on every access, so two reads give separate objects
			/// describing the same member.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute( info ); } }

			#endregion // Methods & Properties

			#region Constructor

			/// <summary>
			/// Every member of this accessor works through these two values, so both must refer to
			/// the matching owner and attribute.
			/// </summary>
			public MemberAttribute_Type2( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}

			#endregion // Constructor

			#region Data members

			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			#endregion
		}

		/// <summary>
		/// Accessor for the repeated SAAIValue child elements of this node.
		/// </summary>
		public MemberElement_SAAIValue2 SAAIValue2;
		public class MemberElement_SAAIValue2 : System.Collections.IEnumerable
		{
			public SAAIValue this[ int i ]
			{
				get { return At( i ); }
			}
			/// <summary>
			/// No index check happens here; the index goes straight to owner.GetElementAt and the
			/// result is wrapped in a new SAAIValue.
			/// </summary>
			public SAAIValue At( int index )
			{
				return new SAAIValue( owner.GetElementAt( info, index ) );
			}

			/// <summary>
			/// Each read makes a new wrapper, so two reads give distinct objects over the same
			/// node.
			/// </summary>
			public SAAIValue First
			{
				get
				{
					return new SAAIValue( owner.GetElementFirst( info ) );
				}
			}

			public SAAIValue Last
			{
				get
				{
					return new SAAIValue( owner.GetElementLast( info ) );
				}
			}

			/// <summary>
			/// Wraps the node returned by owner.CreateElement so the caller can fill in the new
			/// entry.
			/// </summary>
			public SAAIValue Append()
			{
				return new SAAIValue( owner.CreateElement( info ) );
			}

			/// <summary>
			/// Derived from Count, so it counts all matching children; with three children Count is
			/// 3 and Exists is true.
			/// </summary>
			public bool Exists { get { return Count > 0; } }
			/// <summary>
			/// Recounted on every access, so a loop testing i &lt; Count queries the owner on each
			/// pass.
			/// </summary>
			public int Count { get { return owner.CountElement(info); } }
			public void Remove() { owner.RemoveElement( info ); }
			/// <summary>
			/// Removes one element by position, whereas Remove works on the whole member.
			/// </summary>
			public void RemoveAt( int index ) { owner.RemoveElementAt( info, index ); }

			/// <summary>
			/// Non-generic, so items come out as object; a foreach over this accessor must declare
			/// SAAIValue as the loop type to get the cast.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new SAAIValue.Enumerator( Altova.Xml.XmlTreeOperations.GetElements( owner.Node, info ).GetEnumerator() );
			}

			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }

			#region Constructor

			public MemberElement_SAAIValue2( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}

			#endregion // Constructor

			#region Data members

			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			#endregion
		}

		#endregion

		#region Static Type Info

		/// <summary>
		/// Creates a new ComplexType around the binder entry on each access.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType( Prepedimento_TypeInfo.binder.Types[ Prepedimento_TypeInfo._altova_ti_altova_SAAIValuesType4 ] ); }
		}

		#endregion

		#region Constructor

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner ) : base( inner ) { }
			/// <summary>
			/// The explicit cast throws InvalidCastException if the inner enumerator yields
			/// anything other than an XmlNode or null.
			/// </summary>
			public override object Current { get { return new SAAIValuesType4( (System.Xml.XmlNode) InnerCurrent ); } }
		}

		/// <summary>
		/// The base constructor runs first, then instantiateMembers sets both accessors before the
		/// caller receives the object.
		/// </summary>
		public SAAIValuesType4( System.Xml.XmlNode  init) : base( init ) { instantiateMembers(); }
		private void instantiateMembers()
		{
			Type2 = new MemberAttribute_Type2( this, Prepedimento_TypeInfo.binder.Members[ Prepedimento_TypeInfo._altova_mi_altova_SAAIValuesType4_altova_Type2 ] );
			SAAIValue2 = new MemberElement_SAAIValue2( this, Prepedimento_TypeInfo.binder.Members[ Prepedimento_TypeInfo._altova_mi_altova_SAAIValuesType4_altova_SAAIValue2 ] );
		}

		#endregion
	}

	#endregion // SAAIValuesType4
	#region NoteType
	/// <summary>
	/// Wraps an element whose content is read and written as a single string.
	/// </summary>
	public class NoteType : Altova.Xml.TypeBase
	{
		#region Attributes and Elements

		#region Text Content Member Methods

		public string Value
		{
			get
			{
				// Looks up the unnamed member, which stands for the node's own text, on every get
				// and set rather than caching it.
				Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[ Prepedimento_TypeInfo._altova_mi_altova_NoteType_altova_unnamed ];
				return Altova.Xml.XmlTreeOperations.CastToString( this.Node, mi );
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[ Prepedimento_TypeInfo._altova_mi_altova_NoteType_altova_unnamed ];
				Altova.Xml.XmlTreeOperations.SetValue( this.Node, mi, value );
			}
		}

		#endregion // Text Content Member Methods

		#endregion

		#region Static Type Info

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType( Prepedimento_TypeInfo.binder.Types[ Prepedimento_TypeInfo._altova_ti_altova_NoteType ] ); }
		}

		#endregion

		#region Constructor

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner ) : base( inner ) { }
			public override object Current { get { return new NoteType( (System.Xml.XmlNode) InnerCurrent ); } }
		}

		/// <summary>
		/// No child accessors to create, so instantiateMembers does nothing.
		/// </summary>
		public NoteType( System.Xml.XmlNode  init) : base( init ) { instantiateMembers(); }
		private void instantiateMembers()
		{}

		#endregion

	
	}

	#endregion // NoteType
	#region NoteType2
	/// <summary>
	/// Gives StaticInfo as a SimpleType and has no Value property or Enumerator; the classes down
	/// to CountryBuyerSellerType, and NoteType4, follow the same pattern with their own binder
	/// index.
	/// </summary>
	public class NoteType2 : Altova.Xml.TypeBase
	{

		#region Static Type Info

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType( Prepedimento_TypeInfo.binder.Types[ Prepedimento_TypeInfo._altova_ti_altova_NoteType2 ] ); }
		}

		#endregion	

		#region Constructor

		public NoteType2( System.Xml.XmlNode  init) : base( init ) { instantiateMembers(); }
		private void instantiateMembers()
		{}

		#endregion	

	}

	#endregion // NoteType2
	#region HTSCodeType
	public class HTSCodeType : Altova.Xml.TypeBase
	{

		#region Static Type Info

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			// Only the type index differs from the other simple-type wrappers.
			get { return new Altova.Xml.Meta.SimpleType( Prepedimento_TypeInfo.binder.Types[ Prepedimento_TypeInfo._altova_ti_altova_HTSCodeType ] ); }
		}

		#endregion	

		#region Constructor

		public HTSCodeType( System.Xml.XmlNode  init) : base( init ) { instantiateMembers(); }
		private void instantiateMembers()
		{}

		#endregion	

	}

	#endregion // HTSCodeType
	#region DescriptionType8
	public class DescriptionType8 : Altova.Xml.TypeBase
	{

		#region Static Type Info

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType( Prepedimento_TypeInfo.binder.Types[ Prepedimento_TypeInfo._altova_ti_altova_DescriptionType8 ] ); }
		}

		#endregion	

		#region Constructor

		public DescriptionType8( System.Xml.XmlNode  init) : base( init ) { instantiateMembers(); }
		private void instantiateMembers()
		{}

		#endregion	

	}

	#endregion // DescriptionType8
	#region CountryOriginDestinationType
	public class CountryOriginDestinationType : Altova.Xml.TypeBase
	{

		#region Static Type Info

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType( Prepedimento_TypeInfo.binder.Types[ Prepedimento_TypeInfo._altova_ti_altova_CountryOriginDestinationType ] ); }
		}

		#endregion	

		#region Constructor

		public CountryOriginDestinationType( System.Xml.XmlNode  init) : base( init ) { instantiateMembers(); }
		private void instantiateMembers()
		{}

		#endregion	

	}

	#endregion // CountryOriginDestinationType
	#region CountryBuyerSellerType
	public class CountryBuyerSellerType : Altova.Xml.TypeBase
	{

		#region Static Type Info

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType( Prepedimento_TypeInfo.binder.Types[ Prepedimento_TypeInfo._altova_ti_altova_CountryBuyerSellerType ] ); }
		}

		#endregion	

		#region Constructor

		public CountryBuyerSellerType( System.Xml.XmlNode  init) : base( init ) { instantiateMembers(); }
		private void instantiateMembers()
		{}

		#endregion	

	}

	#endregion // CountryBuyerSellerType
	#region NoteType3
	/// <summary>
	/// Same shape as NoteType, but both accessors of Value use the NoteType3 unnamed member index.
	/// </summary>
	public class NoteType3 : Altova.Xml.TypeBase
	{
		#region Attributes and Elements

		#region Text Content Member Methods

		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[ Prepedimento_TypeInfo._altova_mi_altova_NoteType3_altova_unnamed ];
				return Altova.Xml.XmlTreeOperations.CastToString( this.Node, mi );
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[ Prepedimento_TypeInfo._altova_mi_altova_NoteType3_altova_unnamed ];
				Altova.Xml.XmlTreeOperations.SetValue( this.Node, mi, value );
			}
		}

		#endregion // Text Content Member Methods

		#endregion

		#region Static Type Info

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			// A ComplexType here, unlike the SimpleType returned by NoteType4.
			get { return new Altova.Xml.Meta.ComplexType( Prepedimento_TypeInfo.binder.Types[ Prepedimento_TypeInfo._altova_ti_altova_NoteType3 ] ); }
		}

		#endregion

		#region Constructor

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner ) : base( inner ) { }
			public override object Current { get { return new NoteType3( (System.Xml.XmlNode) InnerCurrent ); } }
		}

		public NoteType3( System.Xml.XmlNode  init) : base( init ) { instantiateMembers(); }
		private void instantiateMembers()
		{}

		#endregion

	
	}

	#endregion // NoteType3
	#region NoteType4
	public class NoteType4 : Altova.Xml.TypeBase
	{

		#region Static Type Info

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType( Prepedimento_TypeInfo.binder.Types[ Prepedimento_TypeInfo._altova_ti_altova_NoteType4 ] ); }
		}

		#endregion	

		#region Constructor

		public NoteType4( System.Xml.XmlNode  init) : base( init ) { instantiateMembers(); }
		private void instantiateMembers()
		{}

		#endregion	

	}

	#endregion // NoteType4
	#region OperationTypeType4
	public class OperationTypeType4 : Altova.Xml.TypeBase
	{
		#region Enumeration Type

		/// <summary>
		/// e1 and e2 take 0 and 1 by C# default numbering, and Invalid is set to -1 explicitly so
		/// it stays apart from them.
		/// </summary>
		public enum EnumValues { e1, e2, Invalid = -1 };

		#endregion

		#region Static Type Info

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType( Prepedimento_TypeInfo.binder.Types[ Prepedimento_TypeInfo._altova_ti_altova_OperationTypeType4 ] ); }
		}

		#endregion	

		#region Constructor

		/// <summary>
		/// Holds no value accessor, so the enumeration is not used by any member of this class.
		/// </summary>
		public OperationTypeType4( System.Xml.XmlNode  init) : base( init ) { instantiateMembers(); }
		private void instantiateMembers()
		{}

		#endregion	

	}

	#endregion // OperationTypeType4
}
