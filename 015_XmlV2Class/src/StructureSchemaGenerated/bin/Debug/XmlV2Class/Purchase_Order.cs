/*
 * Wraps XmlNode instances from a purchase-order schema in typed classes that read and write node
 * content through XmlTreeOperations, using type and member metadata fetched by constant index from
 * Purchase_Order_TypeInfo.binder. Classes whose StaticInfo is a ComplexType expose a Value
 * property, typed string or decimal, and a nested Enumerator that turns each node from an inner
 * enumerator into a fresh wrapper. Companion classes whose StaticInfo is a SimpleType carry only
 * metadata and a constructor. RelationTypeType and MethodOfValuationType add an EnumValues enum,
 * whose ordinals index the member's facet list, and a SetXsiType method. Apart from the wrapped
 * node, the only shared state is the static binder tables that every accessor indexes into.
 */
using System;
using Altova.Xml;
using System.Xml;

namespace XmlV2Class
{
	namespace Purchase_Order
	{
		#region SupplierNumberType Class

		/// <summary>
		/// Holds no fields of its own, so two wrappers built over the same XmlNode read and write
		/// the same content and see each other's changes.
		/// </summary>
		public class SupplierNumberType : TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					// Each read builds a new ComplexType object around the binder's Types entry,
					// so two reads are never the same reference and should be compared by content,
					// not identity.
					return new Altova.Xml.Meta.ComplexType( Purchase_Order_TypeInfo.binder.Types[ Purchase_Order_TypeInfo._altova_ti_altova_SupplierNumberType ] );

				}
			}
			
			/// <summary>
			/// The node is handed to TypeBase, and every accessor below reads it back through Node;
			/// no check on the node happens in this class.
			/// </summary>
			public SupplierNumberType( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers();
			}

			/// <summary>
			/// Has no body, so construction does nothing beyond the base constructor.
			/// </summary>
			private void instantiateMembers()
			{
			}
			
			public string Value
			{
				get
				{
					// The MemberInfo is looked up again on every get and set instead of being
					// cached; getter and setter use the same index, so both target the same
					// member.
					Altova.TypeInfo.MemberInfo mi = Purchase_Order_TypeInfo.binder.Members[ Purchase_Order_TypeInfo._altova_mi_altova_SupplierNumberType_altova_unnamed ];
					// The conversion to string is driven by mi, which describes how the member's
					// content sits in the node.
					return XmlTreeOperations.CastToString( Node, mi );
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Purchase_Order_TypeInfo.binder.Members[ Purchase_Order_TypeInfo._altova_mi_altova_SupplierNumberType_altova_unnamed ];
						// Writes through Node, so the change is visible to anything else holding
						// the same XmlNode.
						XmlTreeOperations.SetValue( Node, mi, value );
				}
			}
			
			/// <summary>
			/// Adapts a non-generic enumerator over XmlNode objects so that callers receive
			/// SupplierNumberType wrappers instead of raw nodes.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator( System.Collections.IEnumerator inner ) : base( inner )
				{
				}

				public override object Current
				{
					get
					{
						// A new wrapper is built on every read of Current, so reading it twice
						// gives two distinct objects over one node; an item that is not an XmlNode
						// throws InvalidCastException here, not in MoveNext.
						return new SupplierNumberType( (XmlNode)InnerCurrent );
					}
				}
			}
		}
		#endregion

		#region SupplierNumberType2 Class

		/// <summary>
		/// Unlike SupplierNumberType, this class has no Value property and no Enumerator, so apart
		/// from StaticInfo it adds nothing to TypeBase.
		/// </summary>
		public class SupplierNumberType2 : TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					// Returns SimpleType metadata, whereas the matching class above wraps its
					// entry as a ComplexType.
					return new Altova.Xml.Meta.SimpleType( Purchase_Order_TypeInfo.binder.Types[ Purchase_Order_TypeInfo._altova_ti_altova_SupplierNumberType2 ] );

				}
			}

			public SupplierNumberType2( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}
		#endregion

		#region SupplierPartNumberType Class

		/// <summary>
		/// Same pattern as SupplierNumberType: string content read and written through one member
		/// index.
		/// </summary>
		public class SupplierPartNumberType : TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Purchase_Order_TypeInfo.binder.Types[ Purchase_Order_TypeInfo._altova_ti_altova_SupplierPartNumberType ] );

				}
			}
			
			public SupplierPartNumberType( System.Xml.XmlNode init ) : base( init )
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
					// The member index differs from SupplierNumberType's, so swapping wrapper
					// types over a node changes which member metadata drives the conversion.
					Altova.TypeInfo.MemberInfo mi = Purchase_Order_TypeInfo.binder.Members[ Purchase_Order_TypeInfo._altova_mi_altova_SupplierPartNumberType_altova_unnamed ];
					return XmlTreeOperations.CastToString( Node, mi );
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Purchase_Order_TypeInfo.binder.Members[ Purchase_Order_TypeInfo._altova_mi_altova_SupplierPartNumberType_altova_unnamed ];
						XmlTreeOperations.SetValue( Node, mi, value );
				}
			}
			
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator( System.Collections.IEnumerator inner ) : base( inner )
				{
				}

				public override object Current
				{
					get
					{
						// The cast and wrap happen lazily per item, so a sequence mixing nodes and
						// other objects fails only when a bad item is reached.
						return new SupplierPartNumberType( (XmlNode)InnerCurrent );
					}
				}
			}
		}
		#endregion

		#region SupplierPartNumberType2 Class

		/// <summary>
		/// Metadata-only companion of SupplierPartNumberType, with no accessors.
		/// </summary>
		public class SupplierPartNumberType2 : TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Purchase_Order_TypeInfo.binder.Types[ Purchase_Order_TypeInfo._altova_ti_altova_SupplierPartNumberType2 ] );

				}
			}

			public SupplierPartNumberType2( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}
		#endregion

		#region DescriptionType3 Class

		/// <summary>
		/// DescriptionType3 is the ComplexType form carrying a string Value; DescriptionType4 below
		/// is the SimpleType form.
		/// </summary>
		public class DescriptionType3 : TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Purchase_Order_TypeInfo.binder.Types[ Purchase_Order_TypeInfo._altova_ti_altova_DescriptionType3 ] );

				}
			}
			
			public DescriptionType3( System.Xml.XmlNode init ) : base( init )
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
					Altova.TypeInfo.MemberInfo mi = Purchase_Order_TypeInfo.binder.Members[ Purchase_Order_TypeInfo._altova_mi_altova_DescriptionType3_altova_unnamed ];
					return XmlTreeOperations.CastToString( Node, mi );
				}
				set
				{
					// Setting goes straight to SetValue with no length or pattern check in this
					// class.
					Altova.TypeInfo.MemberInfo mi = Purchase_Order_TypeInfo.binder.Members[ Purchase_Order_TypeInfo._altova_mi_altova_DescriptionType3_altova_unnamed ];
						XmlTreeOperations.SetValue( Node, mi, value );
				}
			}
			
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator( System.Collections.IEnumerator inner ) : base( inner )
				{
				}

				public override object Current
				{
					get
					{
						return new DescriptionType3( (XmlNode)InnerCurrent );
					}
				}
			}
		}
		#endregion

		#region DescriptionType4 Class

		/// <summary>
		/// Offers only SimpleType metadata; node content cannot be read through this class.
		/// </summary>
		public class DescriptionType4 : TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Purchase_Order_TypeInfo.binder.Types[ Purchase_Order_TypeInfo._altova_ti_altova_DescriptionType4 ] );

				}
			}

			public DescriptionType4( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}
		#endregion

		#region RelationTypeType Class

		/// <summary>
		/// String member that also offers a typed enum view of the same content through
		/// EnumerationValue.
		/// </summary>
		public class RelationTypeType : TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Purchase_Order_TypeInfo.binder.Types[ Purchase_Order_TypeInfo._altova_ti_altova_RelationTypeType ] );

				}
			}
			
			public RelationTypeType( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
			
			/// <summary>
			/// The ordinals 0 and 1 index the datatype's facets list, so the order here must match
			/// the facet order in the type info; Invalid = -1 lies outside that range and is never
			/// a facet index.
			/// </summary>
			public enum EnumValues
			{
				eCLIENT,
				eSUPPLIER,
				Invalid = -1

			}
			
			
			/// <summary>
			/// Maps between the node's text and EnumValues using the same member index as Value.
			/// </summary>
			public EnumValues EnumerationValue
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Purchase_Order_TypeInfo.binder.Members[ Purchase_Order_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed ];
					// Enum.GetValues counts all three members including Invalid, so Length-1 is 2,
					// the number of real values; that count and 0 are passed with the text to
					// GetEnumerationIndex, and a result of -1 casts to Invalid.
					return (EnumValues)TypeBase.GetEnumerationIndex( mi, XmlTreeOperations.CastToString( Node, mi ), 0, Enum.GetValues(typeof(EnumValues)).Length-1 );
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Purchase_Order_TypeInfo.binder.Members[ Purchase_Order_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed ];
					// Only 0 and 1 pass, because Length-1 is 2 and the test is strict; eSUPPLIER
					// (1) writes facets[1].stringValue, while Invalid or a cast such as
					// (EnumValues)5 throws IndexOutOfRangeException before the node is touched.
					if ( (int) value >= 0 && (int) value < Enum.GetValues(typeof(EnumValues)).Length-1 )
						XmlTreeOperations.SetValue( Node, mi, mi.DataType.facets[ (int) value ].stringValue );
					else
						throw new IndexOutOfRangeException();
				}
			}
			
			/// <summary>
			/// Unlike EnumerationValue, this setter passes any string straight to SetValue, so text
			/// outside the facet list reaches the node.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Purchase_Order_TypeInfo.binder.Members[ Purchase_Order_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed ];
					return XmlTreeOperations.CastToString( Node, mi );
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Purchase_Order_TypeInfo.binder.Members[ Purchase_Order_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed ];
						XmlTreeOperations.SetValue( Node, mi, value );
				}
			}
			
			/// <summary>
			/// Sets an xsi:type attribute in the XML Schema instance namespace whose value is the
			/// qualified name RelationType with an empty namespace URI.
			/// </summary>
			public void SetXsiType()
			{
				XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName( "RelationType", "" ) );
			}
			
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator( System.Collections.IEnumerator inner ) : base( inner )
				{
				}

				public override object Current
				{
					get
					{
						// Wraps in RelationTypeType, so enumerated items also expose
						// EnumerationValue and SetXsiType.
						return new RelationTypeType( (XmlNode)InnerCurrent );
					}
				}
			}
		}
		#endregion

		#region MethodOfValuationType Class

		/// <summary>
		/// Same enum pattern as RelationTypeType, but with seven real values.
		/// </summary>
		public class MethodOfValuationType : TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Purchase_Order_TypeInfo.binder.Types[ Purchase_Order_TypeInfo._altova_ti_altova_MethodOfValuationType ] );

				}
			}
			
			public MethodOfValuationType( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
			
			/// <summary>
			/// Ordinals 0 through 6, eTVS to eLR, index facets in that order; inserting a member
			/// shifts every later mapping.
			/// </summary>
			public enum EnumValues
			{
				eTVS,
				eCV,
				eTV,
				eTVI,
				eUPVS,
				eRV,
				eLR,
				Invalid = -1

			}
			
			
			public EnumValues EnumerationValue
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Purchase_Order_TypeInfo.binder.Members[ Purchase_Order_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed ];
					// Eight members including Invalid give Length-1 = 7, the count of real values
					// passed alongside 0.
					return (EnumValues)TypeBase.GetEnumerationIndex( mi, XmlTreeOperations.CastToString( Node, mi ), 0, Enum.GetValues(typeof(EnumValues)).Length-1 );
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Purchase_Order_TypeInfo.binder.Members[ Purchase_Order_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed ];
					// Accepts 0 through 6: eLR (6) passes since 6 < 7 and writes
					// facets[6].stringValue, while Invalid (-1) fails the first test and throws.
					if ( (int) value >= 0 && (int) value < Enum.GetValues(typeof(EnumValues)).Length-1 )
						XmlTreeOperations.SetValue( Node, mi, mi.DataType.facets[ (int) value ].stringValue );
					else
						throw new IndexOutOfRangeException();
				}
			}
			
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Purchase_Order_TypeInfo.binder.Members[ Purchase_Order_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed ];
					return XmlTreeOperations.CastToString( Node, mi );
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Purchase_Order_TypeInfo.binder.Members[ Purchase_Order_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed ];
						// Writing a string here bypasses the ordinal range check that
						// EnumerationValue applies.
						XmlTreeOperations.SetValue( Node, mi, value );
				}
			}
			
			public void SetXsiType()
			{
				// Same as RelationTypeType.SetXsiType except that the written type name is
				// MethodOfValuation.
				XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName( "MethodOfValuation", "" ) );
			}
			
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator( System.Collections.IEnumerator inner ) : base( inner )
				{
				}

				public override object Current
				{
					get
					{
						return new MethodOfValuationType( (XmlNode)InnerCurrent );
					}
				}
			}
		}
		#endregion

		#region UnitPriceType Class

		/// <summary>
		/// Holds a decimal member; reads convert the node content to decimal instead of returning
		/// raw text.
		/// </summary>
		public class UnitPriceType : TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Purchase_Order_TypeInfo.binder.Types[ Purchase_Order_TypeInfo._altova_ti_altova_UnitPriceType ] );

				}
			}
			
			public UnitPriceType( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
			
			public decimal Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Purchase_Order_TypeInfo.binder.Members[ Purchase_Order_TypeInfo._altova_mi_altova_UnitPriceType_altova_unnamed ];
					// The conversion from node content to decimal is delegated to CastToDecimal,
					// with mi describing the member.
					return XmlTreeOperations.CastToDecimal( Node, mi );
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Purchase_Order_TypeInfo.binder.Members[ Purchase_Order_TypeInfo._altova_mi_altova_UnitPriceType_altova_unnamed ];
						// value is a decimal here, so the decimal overload of SetValue is chosen
						// at compile time and the text form it writes is decided by
						// XmlTreeOperations.
						XmlTreeOperations.SetValue( Node, mi, value );
				}
			}
			
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator( System.Collections.IEnumerator inner ) : base( inner )
				{
				}

				public override object Current
				{
					get
					{
						return new UnitPriceType( (XmlNode)InnerCurrent );
					}
				}
			}
		}
		#endregion

		#region UnitPriceType2 Class

		/// <summary>
		/// SimpleType companion of UnitPriceType, with no decimal accessor.
		/// </summary>
		public class UnitPriceType2 : TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Purchase_Order_TypeInfo.binder.Types[ Purchase_Order_TypeInfo._altova_ti_altova_UnitPriceType2 ] );

				}
			}

			public UnitPriceType2( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}
		#endregion

		#region HTSSupplierType Class

		/// <summary>
		/// String member wrapper with the same accessor pattern as SupplierNumberType.
		/// </summary>
		public class HTSSupplierType : TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Purchase_Order_TypeInfo.binder.Types[ Purchase_Order_TypeInfo._altova_ti_altova_HTSSupplierType ] );

				}
			}
			
			public HTSSupplierType( System.Xml.XmlNode init ) : base( init )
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
					Altova.TypeInfo.MemberInfo mi = Purchase_Order_TypeInfo.binder.Members[ Purchase_Order_TypeInfo._altova_mi_altova_HTSSupplierType_altova_unnamed ];
					return XmlTreeOperations.CastToString( Node, mi );
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Purchase_Order_TypeInfo.binder.Members[ Purchase_Order_TypeInfo._altova_mi_altova_HTSSupplierType_altova_unnamed ];
						// Any string is accepted here; no format rule for this member is applied
						// in this class.
						XmlTreeOperations.SetValue( Node, mi, value );
				}
			}
			
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator( System.Collections.IEnumerator inner ) : base( inner )
				{
				}

				public override object Current
				{
					get
					{
						// Each item becomes a new HTSSupplierType over the same node the inner
						// enumerator yielded.
						return new HTSSupplierType( (XmlNode)InnerCurrent );
					}
				}
			}
		}
		#endregion

		#region HTSSupplierType2 Class

		/// <summary>
		/// Metadata-only companion of HTSSupplierType.
		/// </summary>
		public class HTSSupplierType2 : TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Purchase_Order_TypeInfo.binder.Types[ Purchase_Order_TypeInfo._altova_ti_altova_HTSSupplierType2 ] );

				}
			}

			public HTSSupplierType2( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}
		#endregion

		#region DedicatedTimeType Class

		/// <summary>
		/// Decimal member wrapper with the same shape as UnitPriceType.
		/// </summary>
		public class DedicatedTimeType : TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Purchase_Order_TypeInfo.binder.Types[ Purchase_Order_TypeInfo._altova_ti_altova_DedicatedTimeType ] );

				}
			}
			
			public DedicatedTimeType( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
			
			public decimal Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Purchase_Order_TypeInfo.binder.Members[ Purchase_Order_TypeInfo._altova_mi_altova_DedicatedTimeType_altova_unnamed ];
					// Reads parse the current node content each time, so edits made through other
					// wrappers on the same node show up on the next read.
					return XmlTreeOperations.CastToDecimal( Node, mi );
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Purchase_Order_TypeInfo.binder.Members[ Purchase_Order_TypeInfo._altova_mi_altova_DedicatedTimeType_altova_unnamed ];
						XmlTreeOperations.SetValue( Node, mi, value );
				}
			}
			
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator( System.Collections.IEnumerator inner ) : base( inner )
				{
				}

				public override object Current
				{
					get
					{
						return new DedicatedTimeType( (XmlNode)InnerCurrent );
					}
				}
			}
		}
		#endregion

		#region DedicatedTimeType2 Class

		/// <summary>
		/// SimpleType companion of DedicatedTimeType.
		/// </summary>
		public class DedicatedTimeType2 : TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Purchase_Order_TypeInfo.binder.Types[ Purchase_Order_TypeInfo._altova_ti_altova_DedicatedTimeType2 ] );

				}
			}

			public DedicatedTimeType2( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}
		#endregion

		#region TransitTimeType Class

		/// <summary>
		/// Decimal member wrapper; only the member and type indexes differ from DedicatedTimeType.
		/// </summary>
		public class TransitTimeType : TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Purchase_Order_TypeInfo.binder.Types[ Purchase_Order_TypeInfo._altova_ti_altova_TransitTimeType ] );

				}
			}
			
			public TransitTimeType( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
			
			public decimal Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Purchase_Order_TypeInfo.binder.Members[ Purchase_Order_TypeInfo._altova_mi_altova_TransitTimeType_altova_unnamed ];
					return XmlTreeOperations.CastToDecimal( Node, mi );
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Purchase_Order_TypeInfo.binder.Members[ Purchase_Order_TypeInfo._altova_mi_altova_TransitTimeType_altova_unnamed ];
						// Writes the decimal through the member selected by the TransitTimeType
						// index.
						XmlTreeOperations.SetValue( Node, mi, value );
				}
			}
			
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator( System.Collections.IEnumerator inner ) : base( inner )
				{
				}

				public override object Current
				{
					get
					{
						return new TransitTimeType( (XmlNode)InnerCurrent );
					}
				}
			}
		}
		#endregion

		#region TransitTimeType2 Class

		/// <summary>
		/// SimpleType companion of TransitTimeType, without Value or Enumerator.
		/// </summary>
		public class TransitTimeType2 : TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Purchase_Order_TypeInfo.binder.Types[ Purchase_Order_TypeInfo._altova_ti_altova_TransitTimeType2 ] );

				}
			}

			public TransitTimeType2( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}
		#endregion

		#region HandlingTimeType Class

		/// <summary>
		/// Decimal member wrapper following the UnitPriceType pattern.
		/// </summary>
		public class HandlingTimeType : TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Purchase_Order_TypeInfo.binder.Types[ Purchase_Order_TypeInfo._altova_ti_altova_HandlingTimeType ] );

				}
			}
			
			public HandlingTimeType( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
			
			public decimal Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Purchase_Order_TypeInfo.binder.Members[ Purchase_Order_TypeInfo._altova_mi_altova_HandlingTimeType_altova_unnamed ];
					return XmlTreeOperations.CastToDecimal( Node, mi );
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Purchase_Order_TypeInfo.binder.Members[ Purchase_Order_TypeInfo._altova_mi_altova_HandlingTimeType_altova_unnamed ];
						// A write replaces the member's content, so the next get returns the value
						// as read back from the node.
						XmlTreeOperations.SetValue( Node, mi, value );
				}
			}
			
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator( System.Collections.IEnumerator inner ) : base( inner )
				{
				}

				public override object Current
				{
					get
					{
						return new HandlingTimeType( (XmlNode)InnerCurrent );
					}
				}
			}
		}
		#endregion

		#region HandlingTimeType2 Class

		/// <summary>
		/// Metadata-only companion of HandlingTimeType.
		/// </summary>
		public class HandlingTimeType2 : TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Purchase_Order_TypeInfo.binder.Types[ Purchase_Order_TypeInfo._altova_ti_altova_HandlingTimeType2 ] );

				}
			}

			public HandlingTimeType2( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}
		#endregion

		#region ToleranceType Class

		/// <summary>
		/// Decimal member wrapper; the range of accepted values is not checked in this class.
		/// </summary>
		public class ToleranceType : TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Purchase_Order_TypeInfo.binder.Types[ Purchase_Order_TypeInfo._altova_ti_altova_ToleranceType ] );

				}
			}
			
			public ToleranceType( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
			
			public decimal Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Purchase_Order_TypeInfo.binder.Members[ Purchase_Order_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed ];
					// Reads go through CastToDecimal with this type's own member index.
					return XmlTreeOperations.CastToDecimal( Node, mi );
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Purchase_Order_TypeInfo.binder.Members[ Purchase_Order_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed ];
						XmlTreeOperations.SetValue( Node, mi, value );
				}
			}
			
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator( System.Collections.IEnumerator inner ) : base( inner )
				{
				}

				public override object Current
				{
					get
					{
						return new ToleranceType( (XmlNode)InnerCurrent );
					}
				}
			}
		}
		#endregion

		#region ToleranceType2 Class

		/// <summary>
		/// SimpleType companion of ToleranceType.
		/// </summary>
		public class ToleranceType2 : TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Purchase_Order_TypeInfo.binder.Types[ Purchase_Order_TypeInfo._altova_ti_altova_ToleranceType2 ] );

				}
			}

			public ToleranceType2( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}
		#endregion

		#region AssignedPercentageType Class

		/// <summary>
		/// Decimal member wrapper with the same pattern as ToleranceType.
		/// </summary>
		public class AssignedPercentageType : TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Purchase_Order_TypeInfo.binder.Types[ Purchase_Order_TypeInfo._altova_ti_altova_AssignedPercentageType ] );

				}
			}
			
			public AssignedPercentageType( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
			
			public decimal Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Purchase_Order_TypeInfo.binder.Members[ Purchase_Order_TypeInfo._altova_mi_altova_AssignedPercentageType_altova_unnamed ];
					return XmlTreeOperations.CastToDecimal( Node, mi );
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Purchase_Order_TypeInfo.binder.Members[ Purchase_Order_TypeInfo._altova_mi_altova_AssignedPercentageType_altova_unnamed ];
						// No bound such as 0 to 100 is enforced here; any decimal is passed to
						// SetValue.
						XmlTreeOperations.SetValue( Node, mi, value );
				}
			}
			
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator( System.Collections.IEnumerator inner ) : base( inner )
				{
				}

				public override object Current
				{
					get
					{
						return new AssignedPercentageType( (XmlNode)InnerCurrent );
					}
				}
			}
		}
		#endregion

		#region AssignedPercentageType2 Class

		/// <summary>
		/// Metadata-only companion of AssignedPercentageType.
		/// </summary>
		public class AssignedPercentageType2 : TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Purchase_Order_TypeInfo.binder.Types[ Purchase_Order_TypeInfo._altova_ti_altova_AssignedPercentageType2 ] );

				}
			}

			public AssignedPercentageType2( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}
		#endregion

		#region LineNumberType Class

		/// <summary>
		/// Value is a string, so the content is returned as text and never parsed as a number in
		/// this class.
		/// </summary>
		public class LineNumberType : TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Purchase_Order_TypeInfo.binder.Types[ Purchase_Order_TypeInfo._altova_ti_altova_LineNumberType ] );

				}
			}
			
			public LineNumberType( System.Xml.XmlNode init ) : base( init )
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
					Altova.TypeInfo.MemberInfo mi = Purchase_Order_TypeInfo.binder.Members[ Purchase_Order_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed ];
					return XmlTreeOperations.CastToString( Node, mi );
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Purchase_Order_TypeInfo.binder.Members[ Purchase_Order_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed ];
						// Writes the string unchanged through SetValue, so callers pick its
						// format.
						XmlTreeOperations.SetValue( Node, mi, value );
				}
			}
			
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator( System.Collections.IEnumerator inner ) : base( inner )
				{
				}

				public override object Current
				{
					get
					{
						return new LineNumberType( (XmlNode)InnerCurrent );
					}
				}
			}
		}
		#endregion

		#region LineNumberType2 Class

		/// <summary>
		/// SimpleType companion of LineNumberType.
		/// </summary>
		public class LineNumberType2 : TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Purchase_Order_TypeInfo.binder.Types[ Purchase_Order_TypeInfo._altova_ti_altova_LineNumberType2 ] );

				}
			}

			public LineNumberType2( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}
		#endregion

		#region SOLMERENCodeType Class

		/// <summary>
		/// String member wrapper with the same shape as SupplierNumberType.
		/// </summary>
		public class SOLMERENCodeType : TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Purchase_Order_TypeInfo.binder.Types[ Purchase_Order_TypeInfo._altova_ti_altova_SOLMERENCodeType ] );

				}
			}
			
			public SOLMERENCodeType( System.Xml.XmlNode init ) : base( init )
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
					Altova.TypeInfo.MemberInfo mi = Purchase_Order_TypeInfo.binder.Members[ Purchase_Order_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed ];
					return XmlTreeOperations.CastToString( Node, mi );
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Purchase_Order_TypeInfo.binder.Members[ Purchase_Order_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed ];
						// The string goes to the node through this type's own member index, so it
						// cannot affect other members.
						XmlTreeOperations.SetValue( Node, mi, value );
				}
			}
			
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator( System.Collections.IEnumerator inner ) : base( inner )
				{
				}

				public override object Current
				{
					get
					{
						return new SOLMERENCodeType( (XmlNode)InnerCurrent );
					}
				}
			}
		}
		#endregion

		#region SOLMERENCodeType2 Class

		/// <summary>
		/// Metadata-only companion of SOLMERENCodeType.
		/// </summary>
		public class SOLMERENCodeType2 : TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Purchase_Order_TypeInfo.binder.Types[ Purchase_Order_TypeInfo._altova_ti_altova_SOLMERENCodeType2 ] );

				}
			}

			public SOLMERENCodeType2( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}
		#endregion

		#region RevType Class

		/// <summary>
		/// String member wrapper; reads and writes share one member index.
		/// </summary>
		public class RevType : TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Purchase_Order_TypeInfo.binder.Types[ Purchase_Order_TypeInfo._altova_ti_altova_RevType ] );

				}
			}
			
			public RevType( System.Xml.XmlNode init ) : base( init )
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
					Altova.TypeInfo.MemberInfo mi = Purchase_Order_TypeInfo.binder.Members[ Purchase_Order_TypeInfo._altova_mi_altova_RevType_altova_unnamed ];
					return XmlTreeOperations.CastToString( Node, mi );
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Purchase_Order_TypeInfo.binder.Members[ Purchase_Order_TypeInfo._altova_mi_altova_RevType_altova_unnamed ];
						XmlTreeOperations.SetValue( Node, mi, value );
				}
			}
			
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator( System.Collections.IEnumerator inner ) : base( inner )
				{
				}

				public override object Current
				{
					get
					{
						// Each item of the inner sequence is cast to XmlNode and wrapped anew on
						// every access to Current.
						return new RevType( (XmlNode)InnerCurrent );
					}
				}
			}
		}
		#endregion

		#region RevType2 Class

		/// <summary>
		/// SimpleType companion of RevType.
		/// </summary>
		public class RevType2 : TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Purchase_Order_TypeInfo.binder.Types[ Purchase_Order_TypeInfo._altova_ti_altova_RevType2 ] );

				}
			}

			public RevType2( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}
		#endregion

		#region StatusType Class

		/// <summary>
		/// Plain string wrapper; unlike RelationTypeType it has no enum view, so any text is both
		/// read and written as is.
		/// </summary>
		public class StatusType : TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Purchase_Order_TypeInfo.binder.Types[ Purchase_Order_TypeInfo._altova_ti_altova_StatusType ] );

				}
			}
			
			public StatusType( System.Xml.XmlNode init ) : base( init )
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
					Altova.TypeInfo.MemberInfo mi = Purchase_Order_TypeInfo.binder.Members[ Purchase_Order_TypeInfo._altova_mi_altova_StatusType_altova_unnamed ];
					return XmlTreeOperations.CastToString( Node, mi );
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Purchase_Order_TypeInfo.binder.Members[ Purchase_Order_TypeInfo._altova_mi_altova_StatusType_altova_unnamed ];
						// Any string is accepted and written directly to the node.
						XmlTreeOperations.SetValue( Node, mi, value );
				}
			}
			
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator( System.Collections.IEnumerator inner ) : base( inner )
				{
				}

				public override object Current
				{
					get
					{
						return new StatusType( (XmlNode)InnerCurrent );
					}
				}
			}
		}
		#endregion

		#region StatusType2 Class

		/// <summary>
		/// SimpleType companion of StatusType, with no accessors, like the other metadata-only
		/// classes.
		/// </summary>
		public class StatusType2 : TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Purchase_Order_TypeInfo.binder.Types[ Purchase_Order_TypeInfo._altova_ti_altova_StatusType2 ] );

				}
			}

			public StatusType2( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}
		#endregion

	}
}
