/*
 * Wraps the nodes of an XML sales order document in typed objects, one class per schema type, each
 * built around a System.Xml.XmlNode handed to the TypeBase constructor. Most classes come in
 * pairs: one whose StaticInfo describes a complex type and which reads and writes the node's text
 * through a Value property, and a partner with a numeric suffix whose StaticInfo describes a
 * simple type and which has no accessors of its own. Every metadata lookup goes through the shared
 * Sales_Order_TypeInfo.binder, whose Types table feeds StaticInfo and whose Members table supplies
 * the MemberInfo that XmlTreeOperations needs to convert between text and decimal, string or bool.
 * The nested Enumerator classes turn a sequence of XmlNode objects into wrapper instances, and
 * PackageUseTypeType adds a mapping between its text and an enum plus a way to write an xsi:type
 * attribute.
 */
using System;
using System.Xml;
using System.Collections;
using System.Reflection;
using Altova.Xml;

namespace XmlV2Class
{
	namespace Sales_Order
	{

		/// <summary>
		/// Wrapper for a simple schema type with no Value accessor, so callers can only reach its
		/// node and metadata through what TypeBase provides.
		/// </summary>
		public class HTSCustomerType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Builds a fresh SimpleType descriptor on every read by indexing binder.Types with
			/// this class's type index, so two reads give two distinct objects over the same table
			/// entry and reference comparison between them is not meaningful.
			/// </summary>
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_HTSCustomerType2]);
				}
			}

			/// <summary>
			/// The node is stored by the base constructor before instantiateMembers runs, so
			/// anything added to instantiateMembers can already rely on this.Node.
			/// </summary>
			public HTSCustomerType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

				/// <summary>
				/// Has no body, so constructing this wrapper costs nothing beyond the base
				/// constructor and holds no state of its own besides the node.
				/// </summary>
				private void instantiateMembers()
				{
				}
		}

		/// <summary>
		/// Complex-type wrapper whose content is a single decimal read from and written to the
		/// wrapped node through Value.
		/// </summary>
		public class DedicatedTimeType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Same pattern as the simple-type classes, but wraps the table entry in a ComplexType
			/// descriptor, and a new one is made on every read.
			/// </summary>
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_DedicatedTimeType]);
				}
			}

			public DedicatedTimeType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Adapts a plain IEnumerator over XmlNode objects so that enumerating yields
			/// DedicatedTimeType wrappers instead of raw nodes; EnumeratorBase holds the inner
			/// enumerator and exposes its current item as InnerCurrent.
			/// </summary>
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						// Creates a new wrapper on each read of Current, so reading Current twice
						// for the same position gives two objects over one node; the cast throws
						// InvalidCastException if the inner sequence holds anything other than an
						// XmlNode.
						return new DedicatedTimeType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}

			private void instantiateMembers()
			{
			}
			// Value accessors for unnamed simple type member
            public decimal Value
            {
                get
                {
                    // The MemberInfo is fetched from binder.Members on every access rather than
                    // cached; it tells CastToDecimal which member of the node holds the value and
                    // what its schema data type is.
                    Altova.TypeInfo.MemberInfo mi = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_DedicatedTimeType_altova_unnamed];
                    // Parsing of the node's text into a decimal happens inside CastToDecimal, so
                    // malformed or missing content is handled there, not in this class.
                    return Altova.Xml.XmlTreeOperations.CastToDecimal(this.Node, mi);
                }
                set
                {
                    Altova.TypeInfo.MemberInfo mi = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_DedicatedTimeType_altova_unnamed];
                    // The decimal is passed to SetValue together with the same MemberInfo as the
                    // getter, so a write followed by a read goes through the same member and data
                    // type.
                    Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, value);
                }
            }
		}

		/// <summary>
		/// Simple-type partner of DedicatedTimeType; it carries only metadata and the node.
		/// </summary>
		public class DedicatedTimeType2 : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_DedicatedTimeType2]);
				}
			}

			public DedicatedTimeType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

				private void instantiateMembers()
				{
				}
		}

		/// <summary>
		/// Complex-type wrapper whose text content is exposed as a decimal through Value, built the
		/// same way as DedicatedTimeType but against its own type and member indexes.
		/// </summary>
		public class TransitTimeType : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_TransitTimeType]);
				}
			}

			public TransitTimeType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Yields a new TransitTimeType for each XmlNode produced by the inner enumerator.
			/// </summary>
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						return new TransitTimeType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}

			private void instantiateMembers()
			{
			}
			// Value accessors for unnamed simple type member
            public decimal Value
            {
                get
                {
                    // Uses the TransitTimeType member index; pairing it with another class's index
                    // would read a different member's metadata.
                    Altova.TypeInfo.MemberInfo mi = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_TransitTimeType_altova_unnamed];
                    return Altova.Xml.XmlTreeOperations.CastToDecimal(this.Node, mi);
                }
                set
                {
                    Altova.TypeInfo.MemberInfo mi = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_TransitTimeType_altova_unnamed];
                    Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, value);
                }
            }
		}

		/// <summary>
		/// Simple-type partner of TransitTimeType with no accessors.
		/// </summary>
		public class TransitTimeType2 : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_TransitTimeType2]);
				}
			}

			public TransitTimeType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

				private void instantiateMembers()
				{
				}
		}

		/// <summary>
		/// Complex-type wrapper exposing its content as a decimal Value.
		/// </summary>
		public class HandlingTimeType : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_HandlingTimeType]);
				}
			}

			public HandlingTimeType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Maps each XmlNode from the inner enumerator to a new HandlingTimeType.
			/// </summary>
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						return new HandlingTimeType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}

			private void instantiateMembers()
			{
			}
			// Value accessors for unnamed simple type member
            public decimal Value
            {
                get
                {
                    // Both the getter and the setter look up the HandlingTimeType member index, so
                    // reading and writing stay on the same member.
                    Altova.TypeInfo.MemberInfo mi = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_HandlingTimeType_altova_unnamed];
                    return Altova.Xml.XmlTreeOperations.CastToDecimal(this.Node, mi);
                }
                set
                {
                    Altova.TypeInfo.MemberInfo mi = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_HandlingTimeType_altova_unnamed];
                    Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, value);
                }
            }
		}

		/// <summary>
		/// Simple-type partner of HandlingTimeType with no accessors.
		/// </summary>
		public class HandlingTimeType2 : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_HandlingTimeType2]);
				}
			}

			public HandlingTimeType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

				private void instantiateMembers()
				{
				}
		}

		/// <summary>
		/// Complex-type wrapper exposing its content as a decimal Value.
		/// </summary>
		public class ToleranceType : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_ToleranceType]);
				}
			}

			public ToleranceType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Maps each XmlNode from the inner enumerator to a new ToleranceType.
			/// </summary>
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						return new ToleranceType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}

			private void instantiateMembers()
			{
			}
			// Value accessors for unnamed simple type member
            public decimal Value
            {
                get
                {
                    Altova.TypeInfo.MemberInfo mi = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed];
                    // Decimal conversion is delegated to CastToDecimal, with the ToleranceType
                    // member describing the data type.
                    return Altova.Xml.XmlTreeOperations.CastToDecimal(this.Node, mi);
                }
                set
                {
                    Altova.TypeInfo.MemberInfo mi = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed];
                    Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, value);
                }
            }
		}

		/// <summary>
		/// Simple-type partner of ToleranceType with no accessors.
		/// </summary>
		public class ToleranceType2 : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_ToleranceType2]);
				}
			}

			public ToleranceType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

				private void instantiateMembers()
				{
				}
		}

		/// <summary>
		/// Complex-type wrapper whose content is kept as text; unlike the decimal wrappers above,
		/// Value passes the string through without numeric parsing in this class.
		/// </summary>
		public class LineNumberType : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_LineNumberType]);
				}
			}

			public LineNumberType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Maps each XmlNode from the inner enumerator to a new LineNumberType.
			/// </summary>
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						return new LineNumberType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}

			private void instantiateMembers()
			{
			}
			// Value accessors for unnamed simple type member
            public string Value
            {
                get
                {
                    Altova.TypeInfo.MemberInfo mi = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed];
                    // CastToString returns the node's content as text for the LineNumberType
                    // member, so any leading zeros or letters in the stored value survive a read.
                    return Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi);
                }
                set
                {
                    Altova.TypeInfo.MemberInfo mi = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed];
                    Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, value);
                }
            }
		}

		/// <summary>
		/// Simple-type partner of LineNumberType with no accessors.
		/// </summary>
		public class LineNumberType2 : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_LineNumberType2]);
				}
			}

			public LineNumberType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

				private void instantiateMembers()
				{
				}
		}

		/// <summary>
		/// Complex-type wrapper exposing its content as a string Value.
		/// </summary>
		public class SOLMERENCodeType : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_SOLMERENCodeType]);
				}
			}

			public SOLMERENCodeType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Maps each XmlNode from the inner enumerator to a new SOLMERENCodeType.
			/// </summary>
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						return new SOLMERENCodeType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}

			private void instantiateMembers()
			{
			}
			// Value accessors for unnamed simple type member
            public string Value
            {
                get
                {
                    Altova.TypeInfo.MemberInfo mi = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed];
                    return Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi);
                }
                set
                {
                    Altova.TypeInfo.MemberInfo mi = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed];
                    // Writes the string back through the SOLMERENCodeType member; the class itself
                    // applies no length or pattern check before handing it to SetValue.
                    Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, value);
                }
            }
		}

		/// <summary>
		/// Simple-type partner of SOLMERENCodeType with no accessors.
		/// </summary>
		public class SOLMERENCodeType2 : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_SOLMERENCodeType2]);
				}
			}

			public SOLMERENCodeType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

				private void instantiateMembers()
				{
				}
		}

		/// <summary>
		/// Complex-type wrapper exposing its content as a string Value.
		/// </summary>
		public class RevType : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_RevType]);
				}
			}

			public RevType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Maps each XmlNode from the inner enumerator to a new RevType.
			/// </summary>
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						return new RevType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}

			private void instantiateMembers()
			{
			}
			// Value accessors for unnamed simple type member
            public string Value
            {
                get
                {
                    Altova.TypeInfo.MemberInfo mi = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_RevType_altova_unnamed];
                    return Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi);
                }
                set
                {
                    Altova.TypeInfo.MemberInfo mi = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_RevType_altova_unnamed];
                    Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, value);
                }
            }
		}

		/// <summary>
		/// Simple-type partner of RevType with no accessors.
		/// </summary>
		public class RevType2 : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_RevType2]);
				}
			}

			public RevType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

				private void instantiateMembers()
				{
				}
		}

		/// <summary>
		/// Complex-type wrapper exposing its content as a string Value; the class itself defines no
		/// enum mapping, so any text the setter receives is passed on to SetValue unchanged.
		/// </summary>
		public class StatusType : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_StatusType]);
				}
			}

			public StatusType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Maps each XmlNode from the inner enumerator to a new StatusType.
			/// </summary>
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						return new StatusType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}

			private void instantiateMembers()
			{
			}
			// Value accessors for unnamed simple type member
            public string Value
            {
                get
                {
                    Altova.TypeInfo.MemberInfo mi = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_StatusType_altova_unnamed];
                    return Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi);
                }
                set
                {
                    Altova.TypeInfo.MemberInfo mi = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_StatusType_altova_unnamed];
                    Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, value);
                }
            }
		}

		/// <summary>
		/// Simple-type partner of StatusType with no accessors.
		/// </summary>
		public class StatusType2 : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_StatusType2]);
				}
			}

			public StatusType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

				private void instantiateMembers()
				{
				}
		}

		/// <summary>
		/// Complex-type wrapper exposing its content as a string Value.
		/// </summary>
		public class ExtraCustomerDataType : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_ExtraCustomerDataType]);
				}
			}

			public ExtraCustomerDataType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Maps each XmlNode from the inner enumerator to a new ExtraCustomerDataType.
			/// </summary>
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						return new ExtraCustomerDataType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}

			private void instantiateMembers()
			{
			}
			// Value accessors for unnamed simple type member
            public string Value
            {
                get
                {
                    Altova.TypeInfo.MemberInfo mi = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_ExtraCustomerDataType_altova_unnamed];
                    return Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi);
                }
                set
                {
                    Altova.TypeInfo.MemberInfo mi = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_ExtraCustomerDataType_altova_unnamed];
                    Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, value);
                }
            }
		}

		/// <summary>
		/// Simple-type partner of ExtraCustomerDataType with no accessors.
		/// </summary>
		public class ExtraCustomerDataType2 : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_ExtraCustomerDataType2]);
				}
			}

			public ExtraCustomerDataType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

				private void instantiateMembers()
				{
				}
		}

		/// <summary>
		/// Complex-type wrapper whose text can be handled either as a raw string through Value or
		/// as an EnumValues member through EnumerationValue; both read and write the same member.
		/// </summary>
		public class PackageUseTypeType : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_PackageUseTypeType]);
				}
			}

			public PackageUseTypeType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Maps each XmlNode from the inner enumerator to a new PackageUseTypeType.
			/// </summary>
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						return new PackageUseTypeType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
			/// <summary>
			/// The numeric value of each member doubles as an index into the member data type's
			/// facets, so the order here must match the facet order: eREUSABLE is 0 and eDISPOSABLE
			/// is 1.
			/// </summary>
			public enum EnumValues
			{
				/// <summary>
				/// Returned when the stored text matches none of the known values, and refused by
				/// the EnumerationValue setter.
				/// </summary>
				Invalid = -1,
				eREUSABLE,
				eDISPOSABLE,
			}
			private void instantiateMembers()
			{
			}
			// Value accessors for unnamed simple type member
			public EnumValues EnumerationValue
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
					// Reads the text, then asks the base class GetEnumerationIndex to match it
					// against the member's enumeration facets with the bounds 0 and 2, and casts
					// the resulting index straight to EnumValues.
					return (EnumValues)GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi), 0, 2);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
					// Only 0 and 1 are accepted: for example eDISPOSABLE casts to 1 and writes
					// facets[1].stringValue as the node's text, while Invalid (-1) or any other
					// cast integer throws IndexOutOfRangeException before the node is touched.
					if ((int)value >= 0 && (int)value <= 1) Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, mi.DataType.facets[(int)value].stringValue);
					else throw new IndexOutOfRangeException();
				}
			}

			/// <summary>
			/// Raw text access to the same member as EnumerationValue; a string written here is
			/// passed to SetValue as is and is not checked against the enum, so a later read of
			/// EnumerationValue depends on what GetEnumerationIndex makes of it.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, value);
				}
			}

			public void SetXsiType()
			{
				// Writes an xsi:type attribute in the XML Schema instance namespace whose value is
				// the qualified name PackageUseType with an empty namespace, marking the element's
				// type explicitly in the output document.
				Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("PackageUseType", ""));
			}

		}

		/// <summary>
		/// Complex-type wrapper exposing its content as a decimal Value.
		/// </summary>
		public class CapacityType : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_CapacityType]);
				}
			}

			public CapacityType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Maps each XmlNode from the inner enumerator to a new CapacityType.
			/// </summary>
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						return new CapacityType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}

			private void instantiateMembers()
			{
			}
			// Value accessors for unnamed simple type member
            public decimal Value
            {
                get
                {
                    Altova.TypeInfo.MemberInfo mi = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_CapacityType_altova_unnamed];
                    return Altova.Xml.XmlTreeOperations.CastToDecimal(this.Node, mi);
                }
                set
                {
                    Altova.TypeInfo.MemberInfo mi = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_CapacityType_altova_unnamed];
                    // The decimal goes to SetValue unchanged; any formatting into the node's text
                    // is left to XmlTreeOperations.
                    Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, value);
                }
            }
		}

		/// <summary>
		/// Simple-type partner of CapacityType with no accessors.
		/// </summary>
		public class CapacityType2 : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_CapacityType2]);
				}
			}

			public CapacityType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

				private void instantiateMembers()
				{
				}
		}

		/// <summary>
		/// Complex-type wrapper whose content is read and written as a bool.
		/// </summary>
		public class ActiveType : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_ActiveType]);
				}
			}

			public ActiveType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Maps each XmlNode from the inner enumerator to a new ActiveType.
			/// </summary>
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						return new ActiveType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}

			private void instantiateMembers()
			{
			}
			// Value accessors for unnamed simple type member
            public bool Value
            {
                get
                {
                    Altova.TypeInfo.MemberInfo mi = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_ActiveType_altova_unnamed];
                    // CastToBool turns the node's text for the ActiveType member into a bool; how
                    // it treats text that is neither a true nor a false form is up to that method.
                    return Altova.Xml.XmlTreeOperations.CastToBool(this.Node, mi);
                }
                set
                {
                    Altova.TypeInfo.MemberInfo mi = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_ActiveType_altova_unnamed];
                    // Writes the bool through the same member as the getter, so a value set here
                    // reads back through CastToBool.
                    Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, value);
                }
            }
		}

		/// <summary>
		/// Simple-type partner of ActiveType with no accessors.
		/// </summary>
		public class ActiveType2 : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_ActiveType2]);
				}
			}

			public ActiveType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

				private void instantiateMembers()
				{
				}
		}

		/// <summary>
		/// Stand-alone simple-type wrapper with no complex-type partner among these classes and no
		/// Value accessor.
		/// </summary>
		public class CodeType : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_CodeType]);
				}
			}

			public CodeType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

				private void instantiateMembers()
				{
				}
		}

		/// <summary>
		/// Complex-type wrapper exposing its content as a string Value; its simple-type partner is
		/// CompanyNumberType4 rather than a class with suffix 2.
		/// </summary>
		public class CompanyNumberType3 : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_CompanyNumberType3]);
				}
			}

			public CompanyNumberType3(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Maps each XmlNode from the inner enumerator to a new CompanyNumberType3.
			/// </summary>
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						return new CompanyNumberType3((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}

			private void instantiateMembers()
			{
			}
			// Value accessors for unnamed simple type member
            public string Value
            {
                get
                {
                    // Looks up the CompanyNumberType3 member index; CompanyNumberType4 has no
                    // member of its own to read through.
                    Altova.TypeInfo.MemberInfo mi = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_CompanyNumberType3_altova_unnamed];
                    return Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi);
                }
                set
                {
                    Altova.TypeInfo.MemberInfo mi = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_CompanyNumberType3_altova_unnamed];
                    Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, value);
                }
            }
		}

		/// <summary>
		/// Simple-type partner of CompanyNumberType3 with no accessors.
		/// </summary>
		public class CompanyNumberType4 : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_CompanyNumberType4]);
				}
			}

			public CompanyNumberType4(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

				private void instantiateMembers()
				{
				}
		}

		/// <summary>
		/// Complex-type wrapper exposing its content as a string Value.
		/// </summary>
		public class CompanyPartNumberType : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_CompanyPartNumberType]);
				}
			}

			public CompanyPartNumberType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Maps each XmlNode from the inner enumerator to a new CompanyPartNumberType.
			/// </summary>
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						return new CompanyPartNumberType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}

			private void instantiateMembers()
			{
			}
			// Value accessors for unnamed simple type member
            public string Value
            {
                get
                {
                    Altova.TypeInfo.MemberInfo mi = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_CompanyPartNumberType_altova_unnamed];
                    return Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi);
                }
                set
                {
                    // Writes the string through the CompanyPartNumberType member, the same one the
                    // getter reads.
                    Altova.TypeInfo.MemberInfo mi = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_CompanyPartNumberType_altova_unnamed];
                    Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, value);
                }
            }
		}

		/// <summary>
		/// Simple-type partner of CompanyPartNumberType with no accessors.
		/// </summary>
		public class CompanyPartNumberType2 : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_CompanyPartNumberType2]);
				}
			}

			public CompanyPartNumberType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

				private void instantiateMembers()
				{
				}
		}
	}

}
