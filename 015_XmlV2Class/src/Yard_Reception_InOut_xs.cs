/*
 * Wraps XML nodes whose content is one of five XML Schema built-in simple types (base64Binary,
 * string, boolean, integer, date) so callers can read and write that content as typed .NET values.
 * Each wrapper keeps the node given to its constructor. Its Value property looks up a member
 * descriptor by index in the shared Yard_Reception_InOut_TypeInfo.binder tables and passes the
 * node and descriptor to XmlTreeOperations, which converts in both directions. StaticInfo exposes
 * the matching entry from the binder's type table. Each nested Enumerator wraps another enumerator
 * and turns every XmlNode it yields into a new wrapper of its outer class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Altova.Xml;
using Altova.Xsd;
using XmlV2Class.Yard_Reception_InOut;

namespace XmlV2Class.Yard_Reception_InOut
{
	namespace xs
	{
		/// <summary>
		/// Exposes the node's content as a byte array: the getter reads it through CastToBinary and
		/// the setter writes it back through SetValue.
		/// </summary>
		public class base64BinaryType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					// The `new` means every read of StaticInfo builds a fresh ComplexType object
					// over the same binder entry, so callers should not compare results by
					// reference.
					return new Altova.Xml.Meta.ComplexType( Yard_Reception_InOut_TypeInfo.binder.Types[ Yard_Reception_InOut_TypeInfo._altova_ti_xs_altova_base64BinaryType ] );
				}
			}

			public base64BinaryType( System.Xml.XmlNode init ) : base( init )
			{
				// instantiateMembers has an empty body, so construction does nothing beyond what
				// the base constructor does with the node.
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}

			public System.Byte[] Value
			{
				get
				{
					// The descriptor is fetched again on every get and set rather than cached, and
					// both directions use the same binder index, so reads and writes always go
					// through one member definition.
					Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[ Yard_Reception_InOut_TypeInfo._altova_mi_xs_altova_base64BinaryType_altova_unnamed ];
					return XmlTreeOperations.CastToBinary( this.Node, mi );
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[ Yard_Reception_InOut_TypeInfo._altova_mi_xs_altova_base64BinaryType_altova_unnamed ];
					XmlTreeOperations.SetValue( this.Node, mi, value );
				}
			}

			public void SetXsiType()
			{
				// Adds xsi:type in the XML Schema instance namespace with the value base64Binary
				// in the XML Schema namespace, so a reader treats the node as xs:base64Binary
				// whatever type its declaration gives.
				XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName( "base64Binary", "http://www.w3.org/2001/XMLSchema" ) );
			}


			/// <summary>
			/// Adapts an untyped sequence of nodes into a sequence of base64BinaryType wrappers.
			/// Movement and reset come from EnumeratorBase, and only Current is changed.
			/// </summary>
			internal class Enumerator : EnumeratorBase, IEnumerator
			{
				public Enumerator( IEnumerator inner ) : base ( inner )
				{
				}

				public override object Current
				{
					get
					{
						// Each read of Current builds a new wrapper over the same node. If the
						// inner enumerator yields anything that is not an XmlNode, the cast throws
						// InvalidCastException.
						return new base64BinaryType( ( System.Xml.XmlNode )InnerCurrent );
					}
				}
			}
		}

		/// <summary>
		/// Same pattern as base64BinaryType, but the content is converted to and from System.String
		/// through CastToString.
		/// </summary>
		public class stringType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Yard_Reception_InOut_TypeInfo.binder.Types[ Yard_Reception_InOut_TypeInfo._altova_ti_xs_altova_stringType ] );
				}
			}

			public stringType( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}

			public System.String Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[ Yard_Reception_InOut_TypeInfo._altova_mi_xs_altova_stringType_altova_unnamed ];
					return XmlTreeOperations.CastToString( this.Node, mi );
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[ Yard_Reception_InOut_TypeInfo._altova_mi_xs_altova_stringType_altova_unnamed ];
					XmlTreeOperations.SetValue( this.Node, mi, value );
				}
			}

			public void SetXsiType()
			{
				// Marks the node with xsi:type string from the XML Schema namespace.
				XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName( "string", "http://www.w3.org/2001/XMLSchema" ) );
			}


			internal class Enumerator : EnumeratorBase, IEnumerator
			{
				public Enumerator( IEnumerator inner ) : base ( inner )
				{
				}

				public override object Current
				{
					get
					{
						return new stringType( ( System.Xml.XmlNode )InnerCurrent );
					}
				}
			}
		}

		/// <summary>
		/// Same pattern, with the content read as System.Boolean through CastToBool.
		/// </summary>
		public class booleanType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Yard_Reception_InOut_TypeInfo.binder.Types[ Yard_Reception_InOut_TypeInfo._altova_ti_xs_altova_booleanType ] );
				}
			}

			public booleanType( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}

			public System.Boolean Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[ Yard_Reception_InOut_TypeInfo._altova_mi_xs_altova_booleanType_altova_unnamed ];
					return XmlTreeOperations.CastToBool( this.Node, mi );
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[ Yard_Reception_InOut_TypeInfo._altova_mi_xs_altova_booleanType_altova_unnamed ];
					XmlTreeOperations.SetValue( this.Node, mi, value );
				}
			}

			public void SetXsiType()
			{
				XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName( "boolean", "http://www.w3.org/2001/XMLSchema" ) );
			}


			internal class Enumerator : EnumeratorBase, IEnumerator
			{
				public Enumerator( IEnumerator inner ) : base ( inner )
				{
				}

				public override object Current
				{
					get
					{
						return new booleanType( ( System.Xml.XmlNode )InnerCurrent );
					}
				}
			}
		}

		/// <summary>
		/// Same pattern for xs:integer. Value is a System.Decimal rather than a fixed-width
		/// integer, so it can hold more digits than Int64, though Decimal still has a finite range.
		/// </summary>
		public class integerType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Yard_Reception_InOut_TypeInfo.binder.Types[ Yard_Reception_InOut_TypeInfo._altova_ti_xs_altova_integerType ] );
				}
			}

			public integerType( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}

			public System.Decimal Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[ Yard_Reception_InOut_TypeInfo._altova_mi_xs_altova_integerType_altova_unnamed ];
					// The text is converted by CastToDecimal, so parsing and range handling for
					// over-long numbers are decided there and not in this class.
					return XmlTreeOperations.CastToDecimal( this.Node, mi );
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[ Yard_Reception_InOut_TypeInfo._altova_mi_xs_altova_integerType_altova_unnamed ];
					XmlTreeOperations.SetValue( this.Node, mi, value );
				}
			}

			public void SetXsiType()
			{
				XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName( "integer", "http://www.w3.org/2001/XMLSchema" ) );
			}


			internal class Enumerator : EnumeratorBase, IEnumerator
			{
				public Enumerator( IEnumerator inner ) : base ( inner )
				{
				}

				public override object Current
				{
					get
					{
						return new integerType( ( System.Xml.XmlNode )InnerCurrent );
					}
				}
			}
		}

		/// <summary>
		/// Same pattern for xs:date, with the content converted to and from Altova.Types.DateTime
		/// rather than System.DateTime.
		/// </summary>
		public class dateType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Yard_Reception_InOut_TypeInfo.binder.Types[ Yard_Reception_InOut_TypeInfo._altova_ti_xs_altova_dateType ] );
				}
			}

			public dateType( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}

			public Altova.Types.DateTime Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[ Yard_Reception_InOut_TypeInfo._altova_mi_xs_altova_dateType_altova_unnamed ];
					return XmlTreeOperations.CastToDateTime( this.Node, mi );
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[ Yard_Reception_InOut_TypeInfo._altova_mi_xs_altova_dateType_altova_unnamed ];
					XmlTreeOperations.SetValue( this.Node, mi, value );
				}
			}

			public void SetXsiType()
			{
				// Marks the node with xsi:type date from the XML Schema namespace.
				XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName( "date", "http://www.w3.org/2001/XMLSchema" ) );
			}


			internal class Enumerator : EnumeratorBase, IEnumerator
			{
				public Enumerator( IEnumerator inner ) : base ( inner )
				{
				}

				public override object Current
				{
					get
					{
						// As with the other enumerators, a new dateType wraps the current node on
						// every access.
						return new dateType( ( System.Xml.XmlNode )InnerCurrent );
					}
				}
			}
		}
	}
}
