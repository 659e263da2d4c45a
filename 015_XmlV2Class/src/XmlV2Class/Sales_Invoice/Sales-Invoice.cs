/*
 * Wraps XmlNode elements of a sales invoice document in typed classes built on
 * Altova.Xml.TypeBase, so callers read and write element content as strings, decimals or
 * enumeration values instead of raw XML text. Each class keeps no fields of its own: every
 * accessor looks up schema metadata by index in Sales_Invoice_TypeInfo.binder and then reads or
 * writes the wrapped node through Altova.Xml.XmlTreeOperations. Classes with a Value property also
 * carry a nested Enumerator that turns each node of an inner sequence into a new wrapper. The
 * numbered classes and DescriptionType4 carry only StaticInfo and a constructor.
 */
namespace XmlV2Class.Sales_Invoice
{
using System;
using System.Xml;
using System.Collections;

using System.CodeDom.Compiler;

		/// <summary>
		///  Represents complex type 'CustomerModelNumberType'.
		/// </summary>
		public class CustomerModelNumberType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Builds a new ComplexType wrapper around the binder entry on every read, so two reads
			/// give two distinct objects. The new modifier hides the base member, so which
			/// StaticInfo is used depends on the type named at the call site.
			/// </summary>
			public new static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types [Sales_Invoice_TypeInfo._altova_ti_altova_CustomerModelNumberType]); } }

			/// <summary>
			/// The node is stored by the base class, and every property reads and writes that same
			/// node, so changes made through this wrapper go straight into the XML tree.
			/// </summary>
			public CustomerModelNumberType (System.Xml.XmlNode init) : base (init)
			{
				// instantiateMembers is empty here, so after the base constructor this call adds
				// no state.
				instantiateMembers();
			}
			void instantiateMembers()
			{
			}

			/// <summary>
			/// Gets or sets the value of the simple content. <br />
			/// </summary>
			public string Value
			{
				// The member metadata is fetched from the binder again on each read, and the text
				// is then obtained from the wrapped node through CastToString with that metadata.
				get { Altova.TypeInfo.MemberInfo memberInfo = (Altova.TypeInfo.MemberInfo)(Sales_Invoice_TypeInfo.binder.Members [Sales_Invoice_TypeInfo._altova_mi_altova_CustomerModelNumberType_altova_unnamed]); return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo); }
				// Writes the string into the same node and member the getter reads, so a set
				// followed by a get goes through the same binder entry.
				set { Altova.TypeInfo.MemberInfo memberInfo = (Altova.TypeInfo.MemberInfo)(Sales_Invoice_TypeInfo.binder.Members [Sales_Invoice_TypeInfo._altova_mi_altova_CustomerModelNumberType_altova_unnamed]); Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo, value); }
			}

			/// <summary>
			/// Adapts a plain IEnumerator over XML nodes so that foreach-style code receives
			/// CustomerModelNumberType objects rather than raw nodes.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						// A fresh wrapper is built each time Current is read, and the explicit
						// cast throws InvalidCastException if the inner item is not an XmlNode.
						return new CustomerModelNumberType((System.Xml.XmlNode) InnerCurrent);
					}
				}
            } // end Enumerator
        } // end CustomerModelNumberType

		/// <summary>
		///  Represents simple type 'CustomerModelNumberType'.
		/// </summary>
		public class CustomerModelNumberType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Unlike the complex-type classes, this returns a SimpleType wrapper, and the class
			/// exposes no Value property, so its content cannot be read through this type.
			/// </summary>
			public new static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types [Sales_Invoice_TypeInfo._altova_ti_altova_CustomerModelNumberType2]); } }

			/// <summary>
			/// Only the node is kept by the base class; this class adds no accessors beyond
			/// StaticInfo.
			/// </summary>
			public CustomerModelNumberType2 (System.Xml.XmlNode init) : base (init)
			{
				instantiateMembers();
			}
			void instantiateMembers()
			{
			}
} // end CustomerModelNumberType2

		/// <summary>
		///  Represents complex type 'DescriptionType3'.
		/// </summary>
		public class DescriptionType3 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Each read allocates a new ComplexType over the DescriptionType3 binder entry, so
			/// keep the result in a variable if it is used repeatedly in a loop.
			/// </summary>
			public new static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types [Sales_Invoice_TypeInfo._altova_ti_altova_DescriptionType3]); } }

			public DescriptionType3 (System.Xml.XmlNode init) : base (init)
			{
				instantiateMembers();
			}
			void instantiateMembers()
			{
			}

			/// <summary>
			/// Gets or sets the value of the simple content. <br />
			/// </summary>
			public string Value
			{
				// Text is read through the binder member for DescriptionType3; changing the index
				// constant would make the getter read a different member's metadata.
				get { Altova.TypeInfo.MemberInfo memberInfo = (Altova.TypeInfo.MemberInfo)(Sales_Invoice_TypeInfo.binder.Members [Sales_Invoice_TypeInfo._altova_mi_altova_DescriptionType3_altova_unnamed]); return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo); }
				// The setter uses the same member index as the getter, which keeps the two sides
				// of the property in step.
				set { Altova.TypeInfo.MemberInfo memberInfo = (Altova.TypeInfo.MemberInfo)(Sales_Invoice_TypeInfo.binder.Members [Sales_Invoice_TypeInfo._altova_mi_altova_DescriptionType3_altova_unnamed]); Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo, value); }
			}

			/// <summary>
			/// Lets a node sequence be walked as DescriptionType3 objects; MoveNext and Reset come
			/// from EnumeratorBase.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						// Each item becomes a new wrapper over the same node, so two reads of
						// Current give different objects that share one XML node.
						return new DescriptionType3((System.Xml.XmlNode) InnerCurrent);
					}
				}
            } // end Enumerator
        } // end DescriptionType3

		/// <summary>
		///  Represents simple type 'DescriptionType4'.
		/// </summary>
		public class DescriptionType4 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// DescriptionType4 is the simple-type counterpart of DescriptionType3 and, like the
			/// other simple-type classes, exposes only this metadata and its constructor.
			/// </summary>
			public new static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types [Sales_Invoice_TypeInfo._altova_ti_altova_DescriptionType4]); } }

			public DescriptionType4 (System.Xml.XmlNode init) : base (init)
			{
				instantiateMembers();
			}
			void instantiateMembers()
			{
			}
} // end DescriptionType4

		/// <summary>
		///  Represents complex type 'RelationTypeType'.
		/// </summary>
		public class RelationTypeType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// A new ComplexType over the RelationTypeType binder entry is created on every access.
			/// </summary>
			public new static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types [Sales_Invoice_TypeInfo._altova_ti_altova_RelationTypeType]); } }

			public RelationTypeType (System.Xml.XmlNode init) : base (init)
			{
				instantiateMembers();
			}
			void instantiateMembers()
			{
			}
			/// <summary>
			/// The integer value of each member is used as an index into the facets of the member's
			/// data type, so the order here must match the order of those facets; reordering the
			/// members changes which string is written.
			/// </summary>
			public enum EnumValues
			{
				eCLIENT,
				eSUPPLIER,
				/// <summary>
				/// Invalid sits outside the range 0 to 1 that the setter accepts, so assigning it
				/// to EnumerationValue throws.
				/// </summary>
				Invalid = -1
			};

			/// <summary>
			/// Gets or sets the value of the enumeration content.
			/// </summary>
			public RelationTypeType.EnumValues EnumerationValue
			{
				get
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Invoice_TypeInfo.binder.Members [Sales_Invoice_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
					// Passes the current text, the first index (eCLIENT, 0) and the count 2 to the
					// inherited GetEnumerationIndex, then casts the integer result back to
					// EnumValues.
					return (RelationTypeType.EnumValues) GetEnumerationIndex (memberInfo, Altova.Xml.XmlTreeOperations.CastToString((this.Node), memberInfo), (int)RelationTypeType.EnumValues.eCLIENT, 2);
				}
				set
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Invoice_TypeInfo.binder.Members [Sales_Invoice_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
					// Only 0 and 1 pass this check; for example eSUPPLIER is 1, so the string in
					// facets[1] is written, while Invalid (-1) or any cast integer such as 2
					// throws IndexOutOfRangeException before the node is touched.
					if (((int)value >= (int)RelationTypeType.EnumValues.eCLIENT ) && ((int)value < 2))
						Altova.Xml.XmlTreeOperations.SetValue((this.Node), memberInfo, memberInfo.DataType.facets [(int)value].stringValue);
					else
						throw new System.IndexOutOfRangeException();
				}
			}

			/// <summary>
			/// Gets or sets the value of the simple content. <br />
			/// </summary>
			public string Value
			{
				get { Altova.TypeInfo.MemberInfo memberInfo = (Altova.TypeInfo.MemberInfo)(Sales_Invoice_TypeInfo.binder.Members [Sales_Invoice_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed]); return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo); }
				set { Altova.TypeInfo.MemberInfo memberInfo = (Altova.TypeInfo.MemberInfo)(Sales_Invoice_TypeInfo.binder.Members [Sales_Invoice_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed]); Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo, value); }
			}

			public void SetXsiType()
			{
			// Writes an xsi:type attribute in the XML Schema instance namespace whose value is the
			// unqualified name RelationType, marking the node's type explicitly in the document.
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("RelationType", ""));
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						// Wraps each node from the inner enumerator in a new RelationTypeType, so
						// EnumerationValue and Value are available on each item.
						return new RelationTypeType((System.Xml.XmlNode) InnerCurrent);
					}
				}
            } // end Enumerator
        } // end RelationTypeType

		/// <summary>
		///  Represents complex type 'MethodOfValuationType'.
		/// </summary>
		public class MethodOfValuationType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns a fresh ComplexType over the MethodOfValuationType binder entry on each
			/// read.
			/// </summary>
			public new static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types [Sales_Invoice_TypeInfo._altova_ti_altova_MethodOfValuationType]); } }

			public MethodOfValuationType (System.Xml.XmlNode init) : base (init)
			{
				instantiateMembers();
			}
			void instantiateMembers()
			{
			}
			/// <summary>
			/// As with RelationTypeType, each member's integer value selects the facet whose string
			/// is written, so the member order has to stay aligned with the facet order.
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
				/// <summary>
				/// Invalid is -1 and falls below the lower bound checked in the setter, so it can
				/// be produced by a cast but never stored.
				/// </summary>
				Invalid = -1
			};

			/// <summary>
			/// Gets or sets the value of the enumeration content.
			/// </summary>
			public MethodOfValuationType.EnumValues EnumerationValue
			{
				get
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Invoice_TypeInfo.binder.Members [Sales_Invoice_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
					// The first index 0 (eTVS) and the count 7 cover the seven named members, eTVS
					// through eLR.
					return (MethodOfValuationType.EnumValues) GetEnumerationIndex (memberInfo, Altova.Xml.XmlTreeOperations.CastToString((this.Node), memberInfo), (int)MethodOfValuationType.EnumValues.eTVS, 7);
				}
				set
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Invoice_TypeInfo.binder.Members [Sales_Invoice_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
					// Accepts 0 to 6; for example eLR is 6 and writes facets[6], while 7 or -1
					// throws IndexOutOfRangeException and leaves the node unchanged.
					if (((int)value >= (int)MethodOfValuationType.EnumValues.eTVS ) && ((int)value < 7))
						Altova.Xml.XmlTreeOperations.SetValue((this.Node), memberInfo, memberInfo.DataType.facets [(int)value].stringValue);
					else
						throw new System.IndexOutOfRangeException();
				}
			}

			/// <summary>
			/// Gets or sets the value of the simple content. <br />
			/// </summary>
			public string Value
			{
				get { Altova.TypeInfo.MemberInfo memberInfo = (Altova.TypeInfo.MemberInfo)(Sales_Invoice_TypeInfo.binder.Members [Sales_Invoice_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed]); return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo); }
				set { Altova.TypeInfo.MemberInfo memberInfo = (Altova.TypeInfo.MemberInfo)(Sales_Invoice_TypeInfo.binder.Members [Sales_Invoice_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed]); Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo, value); }
			}

			public void SetXsiType()
			{
			// Marks the node with xsi:type set to the unqualified name MethodOfValuation, in the
			// same way RelationTypeType.SetXsiType does for its own name.
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("MethodOfValuation", ""));
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						// Every read of Current yields a new MethodOfValuationType over the
						// current node.
						return new MethodOfValuationType((System.Xml.XmlNode) InnerCurrent);
					}
				}
            } // end Enumerator
        } // end MethodOfValuationType

		/// <summary>
		///  Represents complex type 'UnitPriceType'.
		/// </summary>
		public class UnitPriceType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Builds a ComplexType for the UnitPriceType binder entry on each access.
			/// </summary>
			public new static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types [Sales_Invoice_TypeInfo._altova_ti_altova_UnitPriceType]); } }

			public UnitPriceType (System.Xml.XmlNode init) : base (init)
			{
				instantiateMembers();
			}
			void instantiateMembers()
			{
			}

			/// <summary>
			/// Gets or sets the value of the simple content. <br />
			/// </summary>
			public decimal Value
			{
				// Reads the content as a decimal through CastToDecimal rather than as text, so
				// callers get a number they can compute with directly.
				get { Altova.TypeInfo.MemberInfo memberInfo = (Altova.TypeInfo.MemberInfo)(Sales_Invoice_TypeInfo.binder.Members [Sales_Invoice_TypeInfo._altova_mi_altova_UnitPriceType_altova_unnamed]); return Altova.Xml.XmlTreeOperations.CastToDecimal(this.Node, memberInfo); }
				// Passes the decimal to the SetValue overload for that type, which writes it into
				// the wrapped node under the UnitPriceType member.
				set { Altova.TypeInfo.MemberInfo memberInfo = (Altova.TypeInfo.MemberInfo)(Sales_Invoice_TypeInfo.binder.Members [Sales_Invoice_TypeInfo._altova_mi_altova_UnitPriceType_altova_unnamed]); Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo, value); }
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						// Each node in the sequence becomes a new UnitPriceType, so Value on each
						// item yields a decimal.
						return new UnitPriceType((System.Xml.XmlNode) InnerCurrent);
					}
				}
            } // end Enumerator
        } // end UnitPriceType

		/// <summary>
		///  Represents simple type 'UnitPriceType'.
		/// </summary>
		public class UnitPriceType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Simple-type metadata for UnitPriceType; the decimal content is reached through
			/// UnitPriceType.Value, not through this class.
			/// </summary>
			public new static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types [Sales_Invoice_TypeInfo._altova_ti_altova_UnitPriceType2]); } }

			public UnitPriceType2 (System.Xml.XmlNode init) : base (init)
			{
				instantiateMembers();
			}
			void instantiateMembers()
			{
			}
} // end UnitPriceType2

		/// <summary>
		///  Represents complex type 'HTSCustomerType'.
		/// </summary>
		public class HTSCustomerType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// A new ComplexType is built over the HTSCustomerType entry every time this is read.
			/// </summary>
			public new static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types [Sales_Invoice_TypeInfo._altova_ti_altova_HTSCustomerType]); } }

			public HTSCustomerType (System.Xml.XmlNode init) : base (init)
			{
				instantiateMembers();
			}
			void instantiateMembers()
			{
			}

			/// <summary>
			/// Gets or sets the value of the simple content. <br />
			/// </summary>
			public string Value
			{
				// Content is handled as a string here, so no numeric conversion is applied on
				// read.
				get { Altova.TypeInfo.MemberInfo memberInfo = (Altova.TypeInfo.MemberInfo)(Sales_Invoice_TypeInfo.binder.Members [Sales_Invoice_TypeInfo._altova_mi_altova_HTSCustomerType_altova_unnamed]); return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo); }
				set { Altova.TypeInfo.MemberInfo memberInfo = (Altova.TypeInfo.MemberInfo)(Sales_Invoice_TypeInfo.binder.Members [Sales_Invoice_TypeInfo._altova_mi_altova_HTSCustomerType_altova_unnamed]); Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo, value); }
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						// Turns each XmlNode from the inner sequence into a new HTSCustomerType.
						return new HTSCustomerType((System.Xml.XmlNode) InnerCurrent);
					}
				}
            } // end Enumerator
        } // end HTSCustomerType

		/// <summary>
		///  Represents simple type 'HTSCustomerType'.
		/// </summary>
		public class HTSCustomerType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Holds only SimpleType metadata; it has no Value property of its own.
			/// </summary>
			public new static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types [Sales_Invoice_TypeInfo._altova_ti_altova_HTSCustomerType2]); } }

			public HTSCustomerType2 (System.Xml.XmlNode init) : base (init)
			{
				instantiateMembers();
			}
			void instantiateMembers()
			{
			}
} // end HTSCustomerType2

		/// <summary>
		///  Represents complex type 'DedicatedTimeType'.
		/// </summary>
		public class DedicatedTimeType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Each access returns a fresh ComplexType for the DedicatedTimeType entry.
			/// </summary>
			public new static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types [Sales_Invoice_TypeInfo._altova_ti_altova_DedicatedTimeType]); } }

			public DedicatedTimeType (System.Xml.XmlNode init) : base (init)
			{
				instantiateMembers();
			}
			void instantiateMembers()
			{
			}

			/// <summary>
			/// Gets or sets the value of the simple content. <br />
			/// </summary>
			public decimal Value
			{
				// Content is read as a decimal via CastToDecimal, the same path UnitPriceType,
				// TransitTimeType, HandlingTimeType and ToleranceType use.
				get { Altova.TypeInfo.MemberInfo memberInfo = (Altova.TypeInfo.MemberInfo)(Sales_Invoice_TypeInfo.binder.Members [Sales_Invoice_TypeInfo._altova_mi_altova_DedicatedTimeType_altova_unnamed]); return Altova.Xml.XmlTreeOperations.CastToDecimal(this.Node, memberInfo); }
				set { Altova.TypeInfo.MemberInfo memberInfo = (Altova.TypeInfo.MemberInfo)(Sales_Invoice_TypeInfo.binder.Members [Sales_Invoice_TypeInfo._altova_mi_altova_DedicatedTimeType_altova_unnamed]); Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo, value); }
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						// A fresh DedicatedTimeType is built around the current node on each read
						// of Current.
						return new DedicatedTimeType((System.Xml.XmlNode) InnerCurrent);
					}
				}
            } // end Enumerator
        } // end DedicatedTimeType

		/// <summary>
		///  Represents simple type 'DedicatedTimeType'.
		/// </summary>
		public class DedicatedTimeType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// SimpleType metadata for DedicatedTimeType; numeric access goes through the
			/// complex-type class.
			/// </summary>
			public new static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types [Sales_Invoice_TypeInfo._altova_ti_altova_DedicatedTimeType2]); } }

			public DedicatedTimeType2 (System.Xml.XmlNode init) : base (init)
			{
				instantiateMembers();
			}
			void instantiateMembers()
			{
			}
} // end DedicatedTimeType2

		/// <summary>
		///  Represents complex type 'TransitTimeType'.
		/// </summary>
		public class TransitTimeType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Allocates a ComplexType over the TransitTimeType binder entry on every read.
			/// </summary>
			public new static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types [Sales_Invoice_TypeInfo._altova_ti_altova_TransitTimeType]); } }

			public TransitTimeType (System.Xml.XmlNode init) : base (init)
			{
				instantiateMembers();
			}
			void instantiateMembers()
			{
			}

			/// <summary>
			/// Gets or sets the value of the simple content. <br />
			/// </summary>
			public decimal Value
			{
				// Decimal read and write share the TransitTimeType member index, so both sides
				// address the same node content.
				get { Altova.TypeInfo.MemberInfo memberInfo = (Altova.TypeInfo.MemberInfo)(Sales_Invoice_TypeInfo.binder.Members [Sales_Invoice_TypeInfo._altova_mi_altova_TransitTimeType_altova_unnamed]); return Altova.Xml.XmlTreeOperations.CastToDecimal(this.Node, memberInfo); }
				set { Altova.TypeInfo.MemberInfo memberInfo = (Altova.TypeInfo.MemberInfo)(Sales_Invoice_TypeInfo.binder.Members [Sales_Invoice_TypeInfo._altova_mi_altova_TransitTimeType_altova_unnamed]); Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo, value); }
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						// Current builds a new TransitTimeType from the inner item, after casting
						// it to XmlNode.
						return new TransitTimeType((System.Xml.XmlNode) InnerCurrent);
					}
				}
            } // end Enumerator
        } // end TransitTimeType

		/// <summary>
		///  Represents simple type 'TransitTimeType'.
		/// </summary>
		public class TransitTimeType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// TransitTimeType2 carries SimpleType metadata only and exposes no content accessor.
			/// </summary>
			public new static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types [Sales_Invoice_TypeInfo._altova_ti_altova_TransitTimeType2]); } }

			public TransitTimeType2 (System.Xml.XmlNode init) : base (init)
			{
				instantiateMembers();
			}
			void instantiateMembers()
			{
			}
} // end TransitTimeType2

		/// <summary>
		///  Represents complex type 'HandlingTimeType'.
		/// </summary>
		public class HandlingTimeType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns a new ComplexType for the HandlingTimeType entry on each read.
			/// </summary>
			public new static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types [Sales_Invoice_TypeInfo._altova_ti_altova_HandlingTimeType]); } }

			public HandlingTimeType (System.Xml.XmlNode init) : base (init)
			{
				instantiateMembers();
			}
			void instantiateMembers()
			{
			}

			/// <summary>
			/// Gets or sets the value of the simple content. <br />
			/// </summary>
			public decimal Value
			{
				// Reads and writes a decimal through the HandlingTimeType member, looking the
				// metadata up on each call.
				get { Altova.TypeInfo.MemberInfo memberInfo = (Altova.TypeInfo.MemberInfo)(Sales_Invoice_TypeInfo.binder.Members [Sales_Invoice_TypeInfo._altova_mi_altova_HandlingTimeType_altova_unnamed]); return Altova.Xml.XmlTreeOperations.CastToDecimal(this.Node, memberInfo); }
				set { Altova.TypeInfo.MemberInfo memberInfo = (Altova.TypeInfo.MemberInfo)(Sales_Invoice_TypeInfo.binder.Members [Sales_Invoice_TypeInfo._altova_mi_altova_HandlingTimeType_altova_unnamed]); Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo, value); }
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						// Each inner node becomes a new HandlingTimeType.
						return new HandlingTimeType((System.Xml.XmlNode) InnerCurrent);
					}
				}
            } // end Enumerator
        } // end HandlingTimeType

		/// <summary>
		///  Represents simple type 'HandlingTimeType'.
		/// </summary>
		public class HandlingTimeType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// SimpleType metadata only; use HandlingTimeType.Value for the number.
			/// </summary>
			public new static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types [Sales_Invoice_TypeInfo._altova_ti_altova_HandlingTimeType2]); } }

			public HandlingTimeType2 (System.Xml.XmlNode init) : base (init)
			{
				instantiateMembers();
			}
			void instantiateMembers()
			{
			}
} // end HandlingTimeType2

		/// <summary>
		///  Represents complex type 'ToleranceType'.
		/// </summary>
		public class ToleranceType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// A new ComplexType for the ToleranceType entry is created on every access.
			/// </summary>
			public new static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types [Sales_Invoice_TypeInfo._altova_ti_altova_ToleranceType]); } }

			public ToleranceType (System.Xml.XmlNode init) : base (init)
			{
				instantiateMembers();
			}
			void instantiateMembers()
			{
			}

			/// <summary>
			/// Gets or sets the value of the simple content. <br />
			/// </summary>
			public decimal Value
			{
				// Decimal access through the ToleranceType member; the getter and the setter use
				// the same index constant.
				get { Altova.TypeInfo.MemberInfo memberInfo = (Altova.TypeInfo.MemberInfo)(Sales_Invoice_TypeInfo.binder.Members [Sales_Invoice_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed]); return Altova.Xml.XmlTreeOperations.CastToDecimal(this.Node, memberInfo); }
				set { Altova.TypeInfo.MemberInfo memberInfo = (Altova.TypeInfo.MemberInfo)(Sales_Invoice_TypeInfo.binder.Members [Sales_Invoice_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed]); Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo, value); }
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						// Yields a new ToleranceType per read of Current, wrapping the same node
						// each time.
						return new ToleranceType((System.Xml.XmlNode) InnerCurrent);
					}
				}
            } // end Enumerator
        } // end ToleranceType

		/// <summary>
		///  Represents simple type 'ToleranceType'.
		/// </summary>
		public class ToleranceType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// SimpleType metadata for ToleranceType, with no Value property.
			/// </summary>
			public new static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types [Sales_Invoice_TypeInfo._altova_ti_altova_ToleranceType2]); } }

			public ToleranceType2 (System.Xml.XmlNode init) : base (init)
			{
				instantiateMembers();
			}
			void instantiateMembers()
			{
			}
} // end ToleranceType2

		/// <summary>
		///  Represents complex type 'LineNumberType'.
		/// </summary>
		public class LineNumberType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Each read allocates a ComplexType for the LineNumberType entry.
			/// </summary>
			public new static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types [Sales_Invoice_TypeInfo._altova_ti_altova_LineNumberType]); } }

			public LineNumberType (System.Xml.XmlNode init) : base (init)
			{
				instantiateMembers();
			}
			void instantiateMembers()
			{
			}

			/// <summary>
			/// Gets or sets the value of the simple content. <br />
			/// </summary>
			public string Value
			{
				// The content is kept as a string, so any numeric handling of the value is left to
				// the caller.
				get { Altova.TypeInfo.MemberInfo memberInfo = (Altova.TypeInfo.MemberInfo)(Sales_Invoice_TypeInfo.binder.Members [Sales_Invoice_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed]); return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo); }
				set { Altova.TypeInfo.MemberInfo memberInfo = (Altova.TypeInfo.MemberInfo)(Sales_Invoice_TypeInfo.binder.Members [Sales_Invoice_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed]); Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo, value); }
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						// Wraps the current node in a new LineNumberType.
						return new LineNumberType((System.Xml.XmlNode) InnerCurrent);
					}
				}
            } // end Enumerator
        } // end LineNumberType

		/// <summary>
		///  Represents simple type 'LineNumberType'.
		/// </summary>
		public class LineNumberType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Only SimpleType metadata is offered for LineNumberType2.
			/// </summary>
			public new static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types [Sales_Invoice_TypeInfo._altova_ti_altova_LineNumberType2]); } }

			public LineNumberType2 (System.Xml.XmlNode init) : base (init)
			{
				instantiateMembers();
			}
			void instantiateMembers()
			{
			}
} // end LineNumberType2

		/// <summary>
		///  Represents complex type 'SOLMERENCodeType'.
		/// </summary>
		public class SOLMERENCodeType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns a fresh ComplexType for the SOLMERENCodeType entry.
			/// </summary>
			public new static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types [Sales_Invoice_TypeInfo._altova_ti_altova_SOLMERENCodeType]); } }

			public SOLMERENCodeType (System.Xml.XmlNode init) : base (init)
			{
				instantiateMembers();
			}
			void instantiateMembers()
			{
			}

			/// <summary>
			/// Gets or sets the value of the simple content. <br />
			/// </summary>
			public string Value
			{
				// String read and write share the SOLMERENCodeType member index.
				get { Altova.TypeInfo.MemberInfo memberInfo = (Altova.TypeInfo.MemberInfo)(Sales_Invoice_TypeInfo.binder.Members [Sales_Invoice_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed]); return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo); }
				set { Altova.TypeInfo.MemberInfo memberInfo = (Altova.TypeInfo.MemberInfo)(Sales_Invoice_TypeInfo.binder.Members [Sales_Invoice_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed]); Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo, value); }
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						// Each item of the inner sequence becomes a new SOLMERENCodeType.
						return new SOLMERENCodeType((System.Xml.XmlNode) InnerCurrent);
					}
				}
            } // end Enumerator
        } // end SOLMERENCodeType

		/// <summary>
		///  Represents simple type 'SOLMERENCodeType'.
		/// </summary>
		public class SOLMERENCodeType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// SimpleType metadata only, with no accessor for the node's content.
			/// </summary>
			public new static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types [Sales_Invoice_TypeInfo._altova_ti_altova_SOLMERENCodeType2]); } }

			public SOLMERENCodeType2 (System.Xml.XmlNode init) : base (init)
			{
				instantiateMembers();
			}
			void instantiateMembers()
			{
			}
} // end SOLMERENCodeType2

		/// <summary>
		///  Represents complex type 'RevType'.
		/// </summary>
		public class RevType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Builds a new ComplexType for the RevType entry on each read.
			/// </summary>
			public new static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types [Sales_Invoice_TypeInfo._altova_ti_altova_RevType]); } }

			public RevType (System.Xml.XmlNode init) : base (init)
			{
				instantiateMembers();
			}
			void instantiateMembers()
			{
			}

			/// <summary>
			/// Gets or sets the value of the simple content. <br />
			/// </summary>
			public string Value
			{
				// Reads and writes the content as a string through the RevType member.
				get { Altova.TypeInfo.MemberInfo memberInfo = (Altova.TypeInfo.MemberInfo)(Sales_Invoice_TypeInfo.binder.Members [Sales_Invoice_TypeInfo._altova_mi_altova_RevType_altova_unnamed]); return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo); }
				set { Altova.TypeInfo.MemberInfo memberInfo = (Altova.TypeInfo.MemberInfo)(Sales_Invoice_TypeInfo.binder.Members [Sales_Invoice_TypeInfo._altova_mi_altova_RevType_altova_unnamed]); Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo, value); }
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						// Current casts the inner item to XmlNode and wraps it in a new RevType.
						return new RevType((System.Xml.XmlNode) InnerCurrent);
					}
				}
            } // end Enumerator
        } // end RevType

		/// <summary>
		///  Represents simple type 'RevType'.
		/// </summary>
		public class RevType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// RevType2 exposes SimpleType metadata and its constructor only.
			/// </summary>
			public new static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types [Sales_Invoice_TypeInfo._altova_ti_altova_RevType2]); } }

			public RevType2 (System.Xml.XmlNode init) : base (init)
			{
				instantiateMembers();
			}
			void instantiateMembers()
			{
			}
} // end RevType2

		/// <summary>
		///  Represents complex type 'StatusType'.
		/// </summary>
		public class StatusType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// A new ComplexType for the StatusType entry is built on each access.
			/// </summary>
			public new static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types [Sales_Invoice_TypeInfo._altova_ti_altova_StatusType]); } }

			public StatusType (System.Xml.XmlNode init) : base (init)
			{
				instantiateMembers();
			}
			void instantiateMembers()
			{
			}

			/// <summary>
			/// Gets or sets the value of the simple content. <br />
			/// </summary>
			public string Value
			{
				// The status text is handled as a plain string; unlike RelationTypeType, no
				// enumeration is offered here.
				get { Altova.TypeInfo.MemberInfo memberInfo = (Altova.TypeInfo.MemberInfo)(Sales_Invoice_TypeInfo.binder.Members [Sales_Invoice_TypeInfo._altova_mi_altova_StatusType_altova_unnamed]); return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo); }
				set { Altova.TypeInfo.MemberInfo memberInfo = (Altova.TypeInfo.MemberInfo)(Sales_Invoice_TypeInfo.binder.Members [Sales_Invoice_TypeInfo._altova_mi_altova_StatusType_altova_unnamed]); Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo, value); }
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						// Every read of Current gives a new StatusType over the current node.
						return new StatusType((System.Xml.XmlNode) InnerCurrent);
					}
				}
            } // end Enumerator
        } // end StatusType

		/// <summary>
		///  Represents simple type 'StatusType'.
		/// </summary>
		public class StatusType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// SimpleType metadata for StatusType, without a Value property.
			/// </summary>
			public new static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types [Sales_Invoice_TypeInfo._altova_ti_altova_StatusType2]); } }

			public StatusType2 (System.Xml.XmlNode init) : base (init)
			{
				instantiateMembers();
			}
			void instantiateMembers()
			{
			}
} // end StatusType2

		/// <summary>
		///  Represents complex type 'ExtraCustomerDataType'.
		/// </summary>
		public class ExtraCustomerDataType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns a new ComplexType for the ExtraCustomerDataType entry on each read.
			/// </summary>
			public new static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types [Sales_Invoice_TypeInfo._altova_ti_altova_ExtraCustomerDataType]); } }

			public ExtraCustomerDataType (System.Xml.XmlNode init) : base (init)
			{
				instantiateMembers();
			}
			void instantiateMembers()
			{
			}

			/// <summary>
			/// Gets or sets the value of the simple content. <br />
			/// </summary>
			public string Value
			{
				// Reads and writes the content as a string through the ExtraCustomerDataType
				// member.
				get { Altova.TypeInfo.MemberInfo memberInfo = (Altova.TypeInfo.MemberInfo)(Sales_Invoice_TypeInfo.binder.Members [Sales_Invoice_TypeInfo._altova_mi_altova_ExtraCustomerDataType_altova_unnamed]); return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo); }
				set { Altova.TypeInfo.MemberInfo memberInfo = (Altova.TypeInfo.MemberInfo)(Sales_Invoice_TypeInfo.binder.Members [Sales_Invoice_TypeInfo._altova_mi_altova_ExtraCustomerDataType_altova_unnamed]); Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo, value); }
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						// Wraps each inner node in a new ExtraCustomerDataType.
						return new ExtraCustomerDataType((System.Xml.XmlNode) InnerCurrent);
					}
				}
            } // end Enumerator
        } // end ExtraCustomerDataType

		/// <summary>
		///  Represents simple type 'ExtraCustomerDataType'.
		/// </summary>
		public class ExtraCustomerDataType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// SimpleType metadata for ExtraCustomerDataType; content access lives on the
			/// complex-type class.
			/// </summary>
			public new static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types [Sales_Invoice_TypeInfo._altova_ti_altova_ExtraCustomerDataType2]); } }

			public ExtraCustomerDataType2 (System.Xml.XmlNode init) : base (init)
			{
				instantiateMembers();
			}
			/// <summary>
			/// Empty, like every instantiateMembers in these classes, so construction does no more
			/// than the base constructor.
			/// </summary>
			void instantiateMembers()
			{
			}
		} // end ExtraCustomerDataType2
}
