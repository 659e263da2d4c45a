/*
 * Wraps XML nodes as typed objects for a quotation schema: MeasureUnit exposes three attributes
 * through small accessor objects, and the simple-type classes carry named enumerations. Each
 * accessor keeps the owning wrapper and a MemberInfo taken from Quotation_TypeInfo.binder, and
 * reads or writes the attribute on the owner's Node through Altova.Xml.XmlTreeOperations. The
 * constructor creates the accessors straight away, so they are ready as soon as a wrapper exists.
 * Every StaticInfo property builds a new metadata object around a binder type entry on each call.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Collections;
using Altova.Xml;

namespace XmlV2Class
{
	namespace Quotation
	{
		#region Global element declarations

		// No global element declarations

		#endregion

		#region Global type selectors

		// No global type selectors

		#endregion

		// MeasureUnit class
		public class MeasureUnit : Altova.Xml.TypeBase
		{
			/// <summary>
			/// These fields are assigned by instantiateMembers during construction and hold no
			/// attribute text; each keeps only the owner and its member metadata.
			/// </summary>
			public MeasureUnit.MemberAttribute_Name Name;
			public MeasureUnit.MemberAttribute_ISOCode ISOCode;
			public MeasureUnit.MemberAttribute_Type2 Type2;
			
			/// <summary>
			/// Indexes the shared binder's type table with the MeasureUnit type index and wraps the
			/// entry in a new ComplexType on every access.
			/// </summary>
			public static Altova.Xml.Meta.ComplexType StaticInfo {
				get {
				    return new Altova.Xml.Meta.ComplexType( Quotation_TypeInfo.binder.Types[ Quotation_TypeInfo._altova_ti_altova_MeasureUnit ] );
				}
			}
			
			#region Constructors

			/// <summary>
			/// The node goes to the base class first, and the accessors are built afterwards, so
			/// they reach that node through owner.Node.
			/// </summary>
			public MeasureUnit(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			/// <summary>
			/// Each accessor gets this wrapper and the binder's member entry for its own attribute;
			/// pairing an accessor with the wrong member index would make it read and write a
			/// different attribute.
			/// </summary>
			private void instantiateMembers() {
				Name = new MeasureUnit.MemberAttribute_Name( this, Quotation_TypeInfo.binder.Members[ Quotation_TypeInfo._altova_mi_altova_MeasureUnit_altova_Name ] );
				ISOCode = new MeasureUnit.MemberAttribute_ISOCode( this, Quotation_TypeInfo.binder.Members[ Quotation_TypeInfo._altova_mi_altova_MeasureUnit_altova_ISOCode ] );
				Type2 = new MeasureUnit.MemberAttribute_Type2( this, Quotation_TypeInfo.binder.Members[ Quotation_TypeInfo._altova_mi_altova_MeasureUnit_altova_Type2 ] );
			}
			#endregion // Constructors
			/// <summary>
			/// Writes an xsi:type attribute in the XML Schema instance namespace, with the name
			/// MeasureUnit in the empty namespace as its value.
			/// </summary>
			public void SetXsiType()
			{
				Altova.Xml.XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("MeasureUnit", "" ) );
			}
			#region Enumerator

			/// <summary>
			/// Adapts an enumerator of XML nodes so that Current gives a fresh MeasureUnit wrapper
			/// on every read; an item that is not an XmlNode makes the cast throw
			/// InvalidCastException.
			/// </summary>
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base (inner)
				{
				}
				public override object Current
				{
					get
					{
						return new MeasureUnit(((XmlNode) InnerCurrent));
					}
				}
			}

			#endregion // Enumerator

			/// <summary>
			/// Stores no attribute text of its own, so every read and write goes to the owner's
			/// current node and sees changes made to it by other code.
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
				
				public string Value {
					get {
						// FindAttribute locates the attribute described by info on the owner's
						// node, and CastToString turns it into text according to that member's
						// metadata.
						return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info ), info );
					}
					set {
						Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value );
					}
				}
				
				/// <summary>
				/// Tests for presence through the owner using the same member metadata, so no value
				/// conversion happens.
				/// </summary>
				public bool Exists() 
				{
					return owner.GetAttribute( info ) != null;
				}
				
				public void Remove()
				{
					owner.RemoveAttribute( info );
				}

				/// <summary>
				/// Returns a new metadata wrapper around the member entry on each access.
				/// </summary>
				public Altova.Xml.Meta.Attribute Info 
				{
					get 
					{
						return new Altova.Xml.Meta.Attribute( info );
					}
				}
			}

			/// <summary>
			/// Follows the same pattern as MemberAttribute_Name and differs only in the member
			/// entry it is given.
			/// </summary>
			public class MemberAttribute_ISOCode
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;

				public MemberAttribute_ISOCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
				
				public string Value {
					get {
						return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info ), info );
					}
					set {
						Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value );
					}
				}
				
				public bool Exists() 
				{
					return owner.GetAttribute( info ) != null;
				}
				
				public void Remove()
				{
					owner.RemoveAttribute( info );
				}

				public Altova.Xml.Meta.Attribute Info 
				{
					get 
					{
						return new Altova.Xml.Meta.Attribute( info );
					}
				}
			}

			/// <summary>
			/// Works like the other accessors and adds EnumerationValue, which maps the attribute
			/// text to and from MeasureType.EnumValues.
			/// </summary>
			public class MemberAttribute_Type2
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;

				public MemberAttribute_Type2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
				
				public string Value {
					get {
						return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info ), info );
					}
					set {
						Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value );
					}
				}
				
				public bool Exists() 
				{
					return owner.GetAttribute( info ) != null;
				}
				
				public void Remove()
				{
					owner.RemoveAttribute( info );
				}

				public Altova.Xml.Meta.Attribute Info 
				{
					get 
					{
						return new Altova.Xml.Meta.Attribute( info );
					}
				}

				public MeasureType.EnumValues EnumerationValue 
				{
					get 
					{
						// Reads the attribute text the same way as Value, passes it with the
						// bounds 0 and 10 to GetEnumerationIndex, and casts the returned index
						// directly to MeasureType.EnumValues.
						return (MeasureType.EnumValues) GetEnumerationIndex( info, Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info ), info ), 0, 10 );
					}
					set 
					{
						// Accepts only indices 0 through 9 and uses the enum value as a position
						// in the data type's facets; for example, value 2 writes
						// facets[2].stringValue. Invalid (-1) and anything from 10 upward throw
						// IndexOutOfRangeException.
						if ( value >= 0 && value < (MeasureType.EnumValues) 10 )
							Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, info.DataType.facets[(int) value].stringValue );
						else
							throw new System.IndexOutOfRangeException();
					}
				}
			}

		}

		// MethodOfValuation class
		public class MethodOfValuation : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns a new SimpleType around this type's binder entry on each access.
			/// </summary>
			public static Altova.Xml.Meta.SimpleType StaticInfo {
				get {
				    return new Altova.Xml.Meta.SimpleType( Quotation_TypeInfo.binder.Types[ Quotation_TypeInfo._altova_ti_altova_MethodOfValuation ] );
				}
			}
			
			#region Constructors

			public MethodOfValuation(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			/// <summary>
			/// Left empty because this simple type declares no attribute members.
			/// </summary>
			private void instantiateMembers() {
			}
			#endregion // Constructors

			/// <summary>
			/// The named values run from 0 upward in declaration order, and Invalid is set to -1,
			/// outside that run.
			/// </summary>
			public enum EnumValues
			{
				eTVS = 0, 
				eCV = 1, 
				eTV = 2, 
				eTVI = 3, 
				eUPVS = 4, 
				eRV = 5, 
				eLR = 6, 
				Invalid = -1
			};

		}

		// MinimumType class
		public class MinimumType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo {
				get {
				    return new Altova.Xml.Meta.SimpleType( Quotation_TypeInfo.binder.Types[ Quotation_TypeInfo._altova_ti_altova_MinimumType ] );
				}
			}
			
			#region Constructors

			public MinimumType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			/// <summary>
			/// Left empty because this simple type has no attribute members to bind.
			/// </summary>
			private void instantiateMembers() {
			}
			#endregion // Constructors

			/// <summary>
			/// Two named values, 0 and 1, with Invalid at -1.
			/// </summary>
			public enum EnumValues
			{
				eUM = 0, 
				eCOST = 1, 
				Invalid = -1
			};

		}

		// NotificationType class
		public class NotificationType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo {
				get {
				    return new Altova.Xml.Meta.SimpleType( Quotation_TypeInfo.binder.Types[ Quotation_TypeInfo._altova_ti_altova_NotificationType ] );
				}
			}
			
			#region Constructors

			public NotificationType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			/// <summary>
			/// Left empty because there are no attribute members to create.
			/// </summary>
			private void instantiateMembers() {
			}
			#endregion // Constructors

			/// <summary>
			/// Four named values numbered 0 to 3 in declaration order, with Invalid at -1.
			/// </summary>
			public enum EnumValues
			{
				eEXCEPTION = 0, 
				eTRANSACTION = 1, 
				eINVITATION = 2, 
				eMESSAGE = 3, 
				Invalid = -1
			};

		}

		// OperationType class
		public class OperationType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo {
				get {
				    return new Altova.Xml.Meta.SimpleType( Quotation_TypeInfo.binder.Types[ Quotation_TypeInfo._altova_ti_altova_OperationType ] );
				}
			}
			
			#region Constructors

			public OperationType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			private void instantiateMembers() {
			}
			#endregion // Constructors

			/// <summary>
			/// Two named values, 0 and 1, with Invalid at -1, the same layout as the enumerations
			/// above.
			/// </summary>
			public enum EnumValues
			{
				eI = 0, 
				eE = 1, 
				Invalid = -1
			};

		}

		// OrderClassification class
		public class OrderClassification : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo {
				get {
				    return new Altova.Xml.Meta.SimpleType( Quotation_TypeInfo.binder.Types[ Quotation_TypeInfo._altova_ti_altova_OrderClassification ] );
				}
			}
			
			#region Constructors

			public OrderClassification(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			private void instantiateMembers() {
			}
			#endregion // Constructors

			/// <summary>
			/// Two named values, 0 and 1, with Invalid at -1.
			/// </summary>
			public enum EnumValues
			{
				eM = 0, 
				eS = 1, 
				Invalid = -1
			};

		}

		// OrderType class
		public class OrderType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo {
				get {
				    return new Altova.Xml.Meta.SimpleType( Quotation_TypeInfo.binder.Types[ Quotation_TypeInfo._altova_ti_altova_OrderType ] );
				}
			}
			
			#region Constructors

			public OrderType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			private void instantiateMembers() {
			}
			#endregion // Constructors

			/// <summary>
			/// Two named values, 0 and 1, with Invalid at -1.
			/// </summary>
			public enum EnumValues
			{
				eOPEN = 0, 
				eCLOSED = 1, 
				Invalid = -1
			};

		}

		// OwnType class
		public class OwnType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo {
				get {
				    return new Altova.Xml.Meta.SimpleType( Quotation_TypeInfo.binder.Types[ Quotation_TypeInfo._altova_ti_altova_OwnType ] );
				}
			}
			
			#region Constructors

			public OwnType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			private void instantiateMembers() {
			}
			#endregion // Constructors

			/// <summary>
			/// Two named values, 0 and 1, with Invalid at -1, matching the layout of the other
			/// enumerations here.
			/// </summary>
			public enum EnumValues
			{
				eOWN = 0, 
				eTHIRD_PARTIES = 1, 
				Invalid = -1
			};

		}

	}
}
