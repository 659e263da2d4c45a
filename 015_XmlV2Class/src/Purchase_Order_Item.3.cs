/*
 * Wraps single nodes of an XML document as typed objects for the purchase-order-item schema, so
 * callers can read and write each element's text as a string, a decimal or an enumeration. Every
 * wrapper keeps the XmlNode given to its constructor and does all reads and writes through
 * Altova.Xml.XmlTreeOperations. Each access first looks up a MemberInfo by index in the shared
 * Purchase_Order_Item_TypeInfo.binder tables, and the wrappers keep no state of their own beyond
 * the node. Most element types come in pairs: a class with a ComplexType StaticInfo, a Value
 * property and a nested Enumerator that turns raw XmlNode sequences into wrappers, and a numbered
 * sibling with a SimpleType StaticInfo and only a constructor.
 */
using System;
using Altova;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class
{
	namespace Purchase_Order_Item
	{
		#region MethodOfValuationType

		/// <summary>
		/// Wrapper for an element whose text must be one of seven listed values. The text can be
		/// read raw through Value or as a member of EnumValues through EnumerationValue, and an
		/// xsi:type attribute can be stamped on the node with SetXsiType.
		/// </summary>
		public class MethodOfValuationType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// The new modifier hides the base class's static StaticInfo, so code that names
			/// TypeBase gets the base metadata while code naming this class gets its own. A fresh
			/// ComplexType is built around the binder's type entry on every read, so two reads
			/// never return the same object.
			/// </summary>
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.ComplexType(XmlV2Class.Purchase_Order_Item.Purchase_Order_Item_TypeInfo.binder.Types [Purchase_Order_Item_TypeInfo._altova_ti_altova_MethodOfValuationType]);
				}
			}

			#region Constructors and Destructors

			/// <summary>
			/// Passes the node to TypeBase, which the properties below reach as Node, and then runs
			/// the empty member setup; the node is not checked here.
			/// </summary>
			public MethodOfValuationType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
			#endregion // Constructors and Destructors

			/// <summary>
			/// Has no body because this type exposes no child element or attribute members, only
			/// its own text value.
			/// </summary>
			private void instantiateMembers()
			{
			}

            /// <summary>
            /// The numeric value of each member is used directly as a facet index, so eTVS through
            /// eLR are 0 to 6 and their order must match the order of the facets in the binder's
            /// data type; inserting or reordering a member would map it to a different string in
            /// both the getter and the setter.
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
                /// Index representing an invalid value
                /// </summary>
                Invalid = -1
            }
		
            /// <summary>
            /// Translates between the node's text and an EnumValues member by position in the facet
            /// list of the member's data type.
            /// </summary>
            public EnumValues EnumerationValue
            {
                get
                {
                    // The member entry carries both the binding used to read the node and the data
                    // type whose facets hold the allowed strings.
                    Altova.TypeInfo.MemberInfo mi = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
                    // The node's text is read as a string and matched against the facets, and the
                    // 0 and 7 bound the facet range searched, matching the seven named members.
                    // The returned index is cast straight to EnumValues, so if the text matches
                    // the third facet the index 2 comes back as eTV.
                    return (XmlV2Class.Purchase_Order_Item.MethodOfValuationType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 7);
                }
                // Writes the facet string for the chosen member rather than the member's name, so
                // the stored text is always one of the listed values.
                set
                {
                    Altova.TypeInfo.MemberInfo mi = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
                    // Only indices 0 to 6 are written; Invalid (-1) or any out-of-range cast such
                    // as (EnumValues)7 throws IndexOutOfRangeException before the node is touched,
                    // so the document keeps its old text.
                    if ((int)value >= 0 && (int)value < 7)
                        Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
                    else
                        throw new System.IndexOutOfRangeException();
                }
            }
            /// <summary>
            /// Raw text of the element with no check against the allowed list, so any string can be
            /// stored here, even one that EnumerationValue will not match.
            /// </summary>
            public string Value
            {
                get
                {
                    Altova.TypeInfo.MemberInfo mi = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
                    return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
                }
                set
                {
                    Altova.TypeInfo.MemberInfo mi = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
                    Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
                }
            }
            /// <summary>
            /// Marks the node with an explicit xsi:type so a reader can tell which schema type the
            /// element carries.
            /// </summary>
            public void SetXsiType()
            {
                // The attribute is written in the XMLSchema-instance namespace with the xsi
                // prefix, and its value is the qualified name MethodOfValuation built without a
                // namespace URI.
                Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("MethodOfValuation"));
            }

			/// <summary>
			/// Adapts a plain IEnumerator over XmlNode objects so that callers iterating it receive
			/// MethodOfValuationType wrappers instead of raw nodes; movement and reset are left to
			/// EnumeratorBase.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				/// <summary>
				/// A new wrapper is built on each read of Current, so two reads at the same
				/// position give distinct objects over one node. The cast throws
				/// InvalidCastException if the inner sequence yields something that is not an
				/// XmlNode.
				/// </summary>
				public override object Current
				{
					get
					{
						return new MethodOfValuationType((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}
	
		#endregion // MethodOfValuationType

		#region UnitPriceType

		/// <summary>
		/// Wrapper for an element whose text is read and written as a decimal; it has no
		/// enumeration, no child members and no xsi:type helper.
		/// </summary>
		public class UnitPriceType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Hides the base StaticInfo like the other wrappers and returns a new ComplexType
			/// built from the binder's UnitPriceType entry on every access.
			/// </summary>
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.ComplexType(XmlV2Class.Purchase_Order_Item.Purchase_Order_Item_TypeInfo.binder.Types [Purchase_Order_Item_TypeInfo._altova_ti_altova_UnitPriceType]);
				}
			}

			#region Constructors and Destructors

			/// <summary>
			/// Stores the node through TypeBase so that Value can reach it as Node; the empty
			/// member setup runs afterwards.
			/// </summary>
			public UnitPriceType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
			#endregion // Constructors and Destructors

			/// <summary>
			/// Empty because the type has no child members to bind; only the unnamed text member
			/// below is used.
			/// </summary>
			private void instantiateMembers()
			{
			}

            /// <summary>
            /// Sets or retrieves the numeric value to associate with this element.
            /// </summary>
            public decimal Value
            {
                // Looks up the unnamed member entry each time and lets CastToDecimal turn the node
                // text into a decimal using that member's binding.
                get
                {
                    Altova.TypeInfo.MemberInfo mi = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_UnitPriceType_altova_unnamed];
                    return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
                }
                set
                {
                    Altova.TypeInfo.MemberInfo mi = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_UnitPriceType_altova_unnamed];
                    // This passes a decimal, so the decimal overload of SetValue formats the
                    // number and replaces the node's text with it.
                    Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
                }
            }
            /// <summary>
            /// Turns each XmlNode from the inner enumerator into a UnitPriceType as it is read, so
            /// foreach over the collection yields typed wrappers.
            /// </summary>
            internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						// A fresh wrapper is made per read of Current; a non-XmlNode item makes
						// the cast throw InvalidCastException.
						return new UnitPriceType((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}
	
		#endregion // UnitPriceType

        #region UnitPriceType2

        /// <summary>
        /// Numbered sibling of UnitPriceType that carries only simple-type metadata and a
        /// constructor; it has no Value property, so reading or writing the text goes through
        /// UnitPriceType instead.
        /// </summary>
        public class UnitPriceType2 : Altova.Xml.TypeBase
        {
            /// <summary>
            /// Returns a SimpleType rather than a ComplexType, built new on each access from the
            /// binder's UnitPriceType2 entry.
            /// </summary>
            public new static Altova.Xml.Meta.SimpleType StaticInfo
            {
                get
                {
                    return new Altova.Xml.Meta.SimpleType(XmlV2Class.Purchase_Order_Item.Purchase_Order_Item_TypeInfo.binder.Types[Purchase_Order_Item_TypeInfo._altova_ti_altova_UnitPriceType2]);
                }
            }

            #region Constructors and Destructors

            /// <summary>
            /// Keeps the node in TypeBase and runs the empty member setup; nothing else is bound.
            /// </summary>
            public UnitPriceType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
            #endregion // Constructors and Destructors

            private void instantiateMembers()
            {
            }
        }

        #endregion // UnitPriceType2

		#region HTSSupplierType

		/// <summary>
		/// Wrapper for an element whose text is handled as a plain string, with the same Value and
		/// Enumerator shape as the other string wrappers in this namespace.
		/// </summary>
		public class HTSSupplierType : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.ComplexType(XmlV2Class.Purchase_Order_Item.Purchase_Order_Item_TypeInfo.binder.Types [Purchase_Order_Item_TypeInfo._altova_ti_altova_HTSSupplierType]);
				}
			}

			#region Constructors and Destructors

			public HTSSupplierType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
			#endregion // Constructors and Destructors

			private void instantiateMembers()
			{
			}

            /// <summary>
            /// Reads and writes the raw text through the unnamed member entry, with no parsing or
            /// validation done in this class.
            /// </summary>
            public string Value
            {
                get
                {
                    Altova.TypeInfo.MemberInfo mi = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_HTSSupplierType_altova_unnamed];
                    return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
                }
                set
                {
                    Altova.TypeInfo.MemberInfo mi = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_HTSSupplierType_altova_unnamed];
                    Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
                }
            }
            /// <summary>
            /// Yields HTSSupplierType wrappers over the nodes of an inner enumerator, making a new
            /// wrapper each time Current is read.
            /// </summary>
            internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						return new HTSSupplierType((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}
	
		#endregion // HTSSupplierType

        #region HTSSupplierType2

        /// <summary>
        /// Simple-type sibling of HTSSupplierType that only exposes metadata and a constructor
        /// taking the node.
        /// </summary>
        public class HTSSupplierType2 : Altova.Xml.TypeBase
        {
            public new static Altova.Xml.Meta.SimpleType StaticInfo
            {
                get
                {
                    return new Altova.Xml.Meta.SimpleType(XmlV2Class.Purchase_Order_Item.Purchase_Order_Item_TypeInfo.binder.Types[Purchase_Order_Item_TypeInfo._altova_ti_altova_HTSSupplierType2]);
                }
            }

            #region Constructors and Destructors

            public HTSSupplierType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
            #endregion // Constructors and Destructors

            private void instantiateMembers()
            {
            }
        }

        #endregion // HTSSupplierType2

		#region DedicatedTimeType

		/// <summary>
		/// Decimal-valued wrapper with the same layout as UnitPriceType; only the binder indices it
		/// looks up differ.
		/// </summary>
		public class DedicatedTimeType : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.ComplexType(XmlV2Class.Purchase_Order_Item.Purchase_Order_Item_TypeInfo.binder.Types [Purchase_Order_Item_TypeInfo._altova_ti_altova_DedicatedTimeType]);
				}
			}

			#region Constructors and Destructors

			public DedicatedTimeType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
			#endregion // Constructors and Destructors

			private void instantiateMembers()
			{
			}

            /// <summary>
            /// Sets or retrieves the numeric value to associate with this element.
            /// </summary>
            public decimal Value
            {
                // Converts the node text to decimal through the DedicatedTimeType unnamed member
                // entry, fetched again on every read.
                get
                {
                    Altova.TypeInfo.MemberInfo mi = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_DedicatedTimeType_altova_unnamed];
                    return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
                }
                set
                {
                    Altova.TypeInfo.MemberInfo mi = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_DedicatedTimeType_altova_unnamed];
                    Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
                }
            }
            /// <summary>
            /// Enumerator producing DedicatedTimeType wrappers, one new object per read of Current.
            /// </summary>
            internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						return new DedicatedTimeType((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}
	
		#endregion // DedicatedTimeType

        #region DedicatedTimeType2

        /// <summary>
        /// Simple-type sibling of DedicatedTimeType that holds the node but exposes no value
        /// accessor of its own.
        /// </summary>
        public class DedicatedTimeType2 : Altova.Xml.TypeBase
        {
            public new static Altova.Xml.Meta.SimpleType StaticInfo
            {
                get
                {
                    return new Altova.Xml.Meta.SimpleType(XmlV2Class.Purchase_Order_Item.Purchase_Order_Item_TypeInfo.binder.Types[Purchase_Order_Item_TypeInfo._altova_ti_altova_DedicatedTimeType2]);
                }
            }

            #region Constructors and Destructors

            public DedicatedTimeType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
            #endregion // Constructors and Destructors

            private void instantiateMembers()
            {
            }
        }

        #endregion // DedicatedTimeType2

		#region TransitTimeType

		/// <summary>
		/// Decimal-valued wrapper whose reads and writes use the TransitTimeType entries of the
		/// shared binder tables.
		/// </summary>
		public class TransitTimeType : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.ComplexType(XmlV2Class.Purchase_Order_Item.Purchase_Order_Item_TypeInfo.binder.Types [Purchase_Order_Item_TypeInfo._altova_ti_altova_TransitTimeType]);
				}
			}

			#region Constructors and Destructors

			public TransitTimeType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
			#endregion // Constructors and Destructors

			private void instantiateMembers()
			{
			}

            /// <summary>
            /// Sets or retrieves the numeric value to associate with this element.
            /// </summary>
            public decimal Value
            {
                // Each get and set fetches the member entry anew, so the wrapper holds no cached
                // value and always reflects the node's current text.
                get
                {
                    Altova.TypeInfo.MemberInfo mi = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_TransitTimeType_altova_unnamed];
                    return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
                }
                set
                {
                    Altova.TypeInfo.MemberInfo mi = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_TransitTimeType_altova_unnamed];
                    Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
                }
            }
            /// <summary>
            /// Enumerator producing TransitTimeType wrappers from raw nodes, building a new wrapper
            /// per read.
            /// </summary>
            internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						return new TransitTimeType((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}
	
		#endregion // TransitTimeType

        #region TransitTimeType2

        /// <summary>
        /// Simple-type sibling of TransitTimeType with metadata and constructor only.
        /// </summary>
        public class TransitTimeType2 : Altova.Xml.TypeBase
        {
            public new static Altova.Xml.Meta.SimpleType StaticInfo
            {
                get
                {
                    return new Altova.Xml.Meta.SimpleType(XmlV2Class.Purchase_Order_Item.Purchase_Order_Item_TypeInfo.binder.Types[Purchase_Order_Item_TypeInfo._altova_ti_altova_TransitTimeType2]);
                }
            }

            #region Constructors and Destructors

            public TransitTimeType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
            #endregion // Constructors and Destructors

            private void instantiateMembers()
            {
            }
        }

        #endregion // TransitTimeType2

		#region HandlingTimeType

		/// <summary>
		/// Decimal-valued wrapper bound to the HandlingTimeType entries of the binder tables.
		/// </summary>
		public class HandlingTimeType : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.ComplexType(XmlV2Class.Purchase_Order_Item.Purchase_Order_Item_TypeInfo.binder.Types [Purchase_Order_Item_TypeInfo._altova_ti_altova_HandlingTimeType]);
				}
			}

			#region Constructors and Destructors

			public HandlingTimeType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
			#endregion // Constructors and Destructors

			private void instantiateMembers()
			{
			}

            /// <summary>
            /// Sets or retrieves the numeric value to associate with this element.
            /// </summary>
            public decimal Value
            {
                // The getter and setter share one member entry index, so a value written through
                // the setter is read back through the same binding by the getter.
                get
                {
                    Altova.TypeInfo.MemberInfo mi = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_HandlingTimeType_altova_unnamed];
                    return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
                }
                set
                {
                    Altova.TypeInfo.MemberInfo mi = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_HandlingTimeType_altova_unnamed];
                    Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
                }
            }
            /// <summary>
            /// Enumerator producing HandlingTimeType wrappers; a non-XmlNode item in the inner
            /// sequence makes Current throw on the cast.
            /// </summary>
            internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						return new HandlingTimeType((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}
	
		#endregion // HandlingTimeType

        #region HandlingTimeType2

        /// <summary>
        /// Simple-type sibling of HandlingTimeType with no Value property.
        /// </summary>
        public class HandlingTimeType2 : Altova.Xml.TypeBase
        {
            public new static Altova.Xml.Meta.SimpleType StaticInfo
            {
                get
                {
                    return new Altova.Xml.Meta.SimpleType(XmlV2Class.Purchase_Order_Item.Purchase_Order_Item_TypeInfo.binder.Types[Purchase_Order_Item_TypeInfo._altova_ti_altova_HandlingTimeType2]);
                }
            }

            #region Constructors and Destructors

            public HandlingTimeType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
            #endregion // Constructors and Destructors

            private void instantiateMembers()
            {
            }
        }

        #endregion // HandlingTimeType2

		#region ToleranceType

		/// <summary>
		/// Decimal-valued wrapper bound to the ToleranceType entries; it sets no range of its own
		/// on the number.
		/// </summary>
		public class ToleranceType : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.ComplexType(XmlV2Class.Purchase_Order_Item.Purchase_Order_Item_TypeInfo.binder.Types [Purchase_Order_Item_TypeInfo._altova_ti_altova_ToleranceType]);
				}
			}

			#region Constructors and Destructors

			public ToleranceType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
			#endregion // Constructors and Destructors

			private void instantiateMembers()
			{
			}

            /// <summary>
            /// Sets or retrieves the numeric value to associate with this element.
            /// </summary>
            public decimal Value
            {
                // Converts through CastToDecimal on every read; nothing is stored in the wrapper
                // between calls.
                get
                {
                    Altova.TypeInfo.MemberInfo mi = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed];
                    return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
                }
                set
                {
                    Altova.TypeInfo.MemberInfo mi = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed];
                    Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
                }
            }
            /// <summary>
            /// Enumerator producing ToleranceType wrappers, one new object per read of Current.
            /// </summary>
            internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						return new ToleranceType((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}
	
		#endregion // ToleranceType

        #region ToleranceType2

        /// <summary>
        /// Simple-type sibling of ToleranceType carrying only metadata and the node.
        /// </summary>
        public class ToleranceType2 : Altova.Xml.TypeBase
        {
            public new static Altova.Xml.Meta.SimpleType StaticInfo
            {
                get
                {
                    return new Altova.Xml.Meta.SimpleType(XmlV2Class.Purchase_Order_Item.Purchase_Order_Item_TypeInfo.binder.Types[Purchase_Order_Item_TypeInfo._altova_ti_altova_ToleranceType2]);
                }
            }

            #region Constructors and Destructors

            public ToleranceType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
            #endregion // Constructors and Destructors

            private void instantiateMembers()
            {
            }
        }

        #endregion // ToleranceType2

		#region AssignedPercentageType

		/// <summary>
		/// Decimal-valued wrapper bound to the AssignedPercentageType entries; the property itself
		/// puts no bound on the number, so limits such as 0 to 100 are not checked in this class.
		/// </summary>
		public class AssignedPercentageType : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.ComplexType(XmlV2Class.Purchase_Order_Item.Purchase_Order_Item_TypeInfo.binder.Types [Purchase_Order_Item_TypeInfo._altova_ti_altova_AssignedPercentageType]);
				}
			}

			#region Constructors and Destructors

			public AssignedPercentageType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
			#endregion // Constructors and Destructors

			private void instantiateMembers()
			{
			}

            /// <summary>
            /// Sets or retrieves the numeric value to associate with this element.
            /// </summary>
            public decimal Value
            {
                // Reads the node text as a decimal through the AssignedPercentageType unnamed
                // member entry.
                get
                {
                    Altova.TypeInfo.MemberInfo mi = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_AssignedPercentageType_altova_unnamed];
                    return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
                }
                set
                {
                    Altova.TypeInfo.MemberInfo mi = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_AssignedPercentageType_altova_unnamed];
                    Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
                }
            }
            /// <summary>
            /// Enumerator producing AssignedPercentageType wrappers from the nodes of an inner
            /// enumerator.
            /// </summary>
            internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						return new AssignedPercentageType((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}
	
		#endregion // AssignedPercentageType

        #region AssignedPercentageType2

        /// <summary>
        /// Simple-type sibling of AssignedPercentageType exposing only metadata and a constructor.
        /// </summary>
        public class AssignedPercentageType2 : Altova.Xml.TypeBase
        {
            public new static Altova.Xml.Meta.SimpleType StaticInfo
            {
                get
                {
                    return new Altova.Xml.Meta.SimpleType(XmlV2Class.Purchase_Order_Item.Purchase_Order_Item_TypeInfo.binder.Types[Purchase_Order_Item_TypeInfo._altova_ti_altova_AssignedPercentageType2]);
                }
            }

            #region Constructors and Destructors

            public AssignedPercentageType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
            #endregion // Constructors and Destructors

            private void instantiateMembers()
            {
            }
        }

        #endregion // AssignedPercentageType2

		#region LineNumberType

		/// <summary>
		/// String-valued wrapper; its text is exposed as a string, not as a number, so any numeric
		/// handling is left to the caller.
		/// </summary>
		public class LineNumberType : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.ComplexType(XmlV2Class.Purchase_Order_Item.Purchase_Order_Item_TypeInfo.binder.Types [Purchase_Order_Item_TypeInfo._altova_ti_altova_LineNumberType]);
				}
			}

			#region Constructors and Destructors

			public LineNumberType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
			#endregion // Constructors and Destructors

			private void instantiateMembers()
			{
			}

            /// <summary>
            /// Reads and writes the raw text through the LineNumberType unnamed member entry with
            /// no conversion.
            /// </summary>
            public string Value
            {
                get
                {
                    Altova.TypeInfo.MemberInfo mi = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed];
                    return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
                }
                set
                {
                    Altova.TypeInfo.MemberInfo mi = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed];
                    Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
                }
            }
            /// <summary>
            /// Enumerator producing LineNumberType wrappers, one new object per read of Current.
            /// </summary>
            internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						return new LineNumberType((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}
	
		#endregion // LineNumberType

        #region LineNumberType2

        /// <summary>
        /// Simple-type sibling of LineNumberType with metadata and constructor only.
        /// </summary>
        public class LineNumberType2 : Altova.Xml.TypeBase
        {
            public new static Altova.Xml.Meta.SimpleType StaticInfo
            {
                get
                {
                    return new Altova.Xml.Meta.SimpleType(XmlV2Class.Purchase_Order_Item.Purchase_Order_Item_TypeInfo.binder.Types[Purchase_Order_Item_TypeInfo._altova_ti_altova_LineNumberType2]);
                }
            }

            #region Constructors and Destructors

            public LineNumberType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
            #endregion // Constructors and Destructors

            private void instantiateMembers()
            {
            }
        }

        #endregion // LineNumberType2

		#region SOLMERENCodeType

		/// <summary>
		/// String-valued wrapper with the same Value and Enumerator layout as the other string
		/// wrappers in this namespace.
		/// </summary>
		public class SOLMERENCodeType : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.ComplexType(XmlV2Class.Purchase_Order_Item.Purchase_Order_Item_TypeInfo.binder.Types [Purchase_Order_Item_TypeInfo._altova_ti_altova_SOLMERENCodeType]);
				}
			}

			#region Constructors and Destructors

			public SOLMERENCodeType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
			#endregion // Constructors and Destructors

			private void instantiateMembers()
			{
			}

            /// <summary>
            /// Plain string access through the SOLMERENCodeType unnamed member entry; no
            /// allowed-value list is checked here.
            /// </summary>
            public string Value
            {
                get
                {
                    Altova.TypeInfo.MemberInfo mi = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed];
                    return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
                }
                set
                {
                    Altova.TypeInfo.MemberInfo mi = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed];
                    Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
                }
            }
            /// <summary>
            /// Enumerator producing SOLMERENCodeType wrappers from raw nodes.
            /// </summary>
            internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						return new SOLMERENCodeType((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}
	
		#endregion // SOLMERENCodeType

        #region SOLMERENCodeType2

        /// <summary>
        /// Simple-type sibling of SOLMERENCodeType holding only the node and its metadata.
        /// </summary>
        public class SOLMERENCodeType2 : Altova.Xml.TypeBase
        {
            public new static Altova.Xml.Meta.SimpleType StaticInfo
            {
                get
                {
                    return new Altova.Xml.Meta.SimpleType(XmlV2Class.Purchase_Order_Item.Purchase_Order_Item_TypeInfo.binder.Types[Purchase_Order_Item_TypeInfo._altova_ti_altova_SOLMERENCodeType2]);
                }
            }

            #region Constructors and Destructors

            public SOLMERENCodeType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
            #endregion // Constructors and Destructors

            private void instantiateMembers()
            {
            }
        }

        #endregion // SOLMERENCodeType2

		#region RevType

		/// <summary>
		/// String-valued wrapper bound to the RevType entries of the binder tables.
		/// </summary>
		public class RevType : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.ComplexType(XmlV2Class.Purchase_Order_Item.Purchase_Order_Item_TypeInfo.binder.Types [Purchase_Order_Item_TypeInfo._altova_ti_altova_RevType]);
				}
			}

			#region Constructors and Destructors

			public RevType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
			#endregion // Constructors and Destructors

			private void instantiateMembers()
			{
			}

            /// <summary>
            /// Gets and sets the element text as a string through the RevType unnamed member entry,
            /// fetched again on each call.
            /// </summary>
            public string Value
            {
                get
                {
                    Altova.TypeInfo.MemberInfo mi = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_RevType_altova_unnamed];
                    return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
                }
                set
                {
                    Altova.TypeInfo.MemberInfo mi = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_RevType_altova_unnamed];
                    Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
                }
            }
            /// <summary>
            /// Enumerator producing RevType wrappers, building a new object each time Current is
            /// read.
            /// </summary>
            internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						return new RevType((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}
	
		#endregion // RevType

        #region RevType2

        /// <summary>
        /// Simple-type sibling of RevType with no value accessor.
        /// </summary>
        public class RevType2 : Altova.Xml.TypeBase
        {
            public new static Altova.Xml.Meta.SimpleType StaticInfo
            {
                get
                {
                    return new Altova.Xml.Meta.SimpleType(XmlV2Class.Purchase_Order_Item.Purchase_Order_Item_TypeInfo.binder.Types[Purchase_Order_Item_TypeInfo._altova_ti_altova_RevType2]);
                }
            }

            #region Constructors and Destructors

            public RevType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
            #endregion // Constructors and Destructors

            private void instantiateMembers()
            {
            }
        }

        #endregion // RevType2

		#region StatusType

		/// <summary>
		/// String-valued wrapper; unlike MethodOfValuationType it offers no enumeration view, so
		/// any status text is read and written as given.
		/// </summary>
		public class StatusType : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.ComplexType(XmlV2Class.Purchase_Order_Item.Purchase_Order_Item_TypeInfo.binder.Types [Purchase_Order_Item_TypeInfo._altova_ti_altova_StatusType]);
				}
			}

			#region Constructors and Destructors

			public StatusType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
			#endregion // Constructors and Destructors

			private void instantiateMembers()
			{
			}

            /// <summary>
            /// Raw string access through the StatusType unnamed member entry, with no check against
            /// a list of allowed values.
            /// </summary>
            public string Value
            {
                get
                {
                    Altova.TypeInfo.MemberInfo mi = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_StatusType_altova_unnamed];
                    return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
                }
                set
                {
                    Altova.TypeInfo.MemberInfo mi = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_StatusType_altova_unnamed];
                    Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
                }
            }
            /// <summary>
            /// Enumerator producing StatusType wrappers from the nodes of an inner enumerator.
            /// </summary>
            internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						return new StatusType((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}
	
		#endregion // StatusType

        #region StatusType2

        /// <summary>
        /// Simple-type sibling of StatusType exposing only metadata and a constructor.
        /// </summary>
        public class StatusType2 : Altova.Xml.TypeBase
        {
            public new static Altova.Xml.Meta.SimpleType StaticInfo
            {
                get
                {
                    return new Altova.Xml.Meta.SimpleType(XmlV2Class.Purchase_Order_Item.Purchase_Order_Item_TypeInfo.binder.Types[Purchase_Order_Item_TypeInfo._altova_ti_altova_StatusType2]);
                }
            }

            #region Constructors and Destructors

            public StatusType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
            #endregion // Constructors and Destructors

            private void instantiateMembers()
            {
            }
        }

        #endregion // StatusType2

		#region ExtraSupplierDataType

		/// <summary>
		/// String-valued wrapper bound to the ExtraSupplierDataType entries of the binder tables.
		/// </summary>
		public class ExtraSupplierDataType : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.ComplexType(XmlV2Class.Purchase_Order_Item.Purchase_Order_Item_TypeInfo.binder.Types [Purchase_Order_Item_TypeInfo._altova_ti_altova_ExtraSupplierDataType]);
				}
			}

			#region Constructors and Destructors

			public ExtraSupplierDataType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
			#endregion // Constructors and Destructors

			private void instantiateMembers()
			{
			}

            /// <summary>
            /// Reads and writes the element text unchanged through the ExtraSupplierDataType
            /// unnamed member entry.
            /// </summary>
            public string Value
            {
                get
                {
                    Altova.TypeInfo.MemberInfo mi = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed];
                    return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
                }
                set
                {
                    Altova.TypeInfo.MemberInfo mi = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed];
                    Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
                }
            }
            /// <summary>
            /// Enumerator producing ExtraSupplierDataType wrappers, one per read of Current.
            /// </summary>
            internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						return new ExtraSupplierDataType((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}
	
		#endregion // ExtraSupplierDataType

        #region ExtraSupplierDataType2

        /// <summary>
        /// Simple-type sibling of ExtraSupplierDataType with metadata and constructor only.
        /// </summary>
        public class ExtraSupplierDataType2 : Altova.Xml.TypeBase
        {
            public new static Altova.Xml.Meta.SimpleType StaticInfo
            {
                get
                {
                    return new Altova.Xml.Meta.SimpleType(XmlV2Class.Purchase_Order_Item.Purchase_Order_Item_TypeInfo.binder.Types[Purchase_Order_Item_TypeInfo._altova_ti_altova_ExtraSupplierDataType2]);
                }
            }

            #region Constructors and Destructors

            public ExtraSupplierDataType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
            #endregion // Constructors and Destructors

            private void instantiateMembers()
            {
            }
        }

        #endregion // ExtraSupplierDataType2

		#region CompanyPartNumberType3

		/// <summary>
		/// String-valued wrapper bound to the CompanyPartNumberType3 entries; its simple-type
		/// sibling is CompanyPartNumberType4 rather than a name ending in 2.
		/// </summary>
		public class CompanyPartNumberType3 : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
                    return new Altova.Xml.Meta.ComplexType(XmlV2Class.Purchase_Order_Item.Purchase_Order_Item_TypeInfo.binder.Types [Purchase_Order_Item_TypeInfo._altova_ti_altova_CompanyPartNumberType3]);
				}
			}

			#region Constructors and Destructors

			public CompanyPartNumberType3(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
			#endregion // Constructors and Destructors

			private void instantiateMembers()
			{
			}

            /// <summary>
            /// Plain string access through the CompanyPartNumberType3 unnamed member entry, fetched
            /// on every get and set.
            /// </summary>
            public string Value
            {
                get
                {
                    Altova.TypeInfo.MemberInfo mi = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_CompanyPartNumberType3_altova_unnamed];
                    return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
                }
                set
                {
                    Altova.TypeInfo.MemberInfo mi = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_CompanyPartNumberType3_altova_unnamed];
                    Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
                }
            }
            /// <summary>
            /// Enumerator producing CompanyPartNumberType3 wrappers from raw nodes; a non-XmlNode
            /// item makes the cast throw.
            /// </summary>
            internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						return new CompanyPartNumberType3((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}
	
		#endregion // CompanyPartNumberType3

        #region CompanyPartNumberType4

        /// <summary>
        /// Simple-type sibling of CompanyPartNumberType3, looked up through the
        /// CompanyPartNumberType4 type index.
        /// </summary>
        public class CompanyPartNumberType4 : Altova.Xml.TypeBase
        {
            public new static Altova.Xml.Meta.SimpleType StaticInfo
            {
                get
                {
                    return new Altova.Xml.Meta.SimpleType(XmlV2Class.Purchase_Order_Item.Purchase_Order_Item_TypeInfo.binder.Types[Purchase_Order_Item_TypeInfo._altova_ti_altova_CompanyPartNumberType4]);
                }
            }

            #region Constructors and Destructors

            /// <summary>
            /// Stores the node through TypeBase and runs the empty member setup, leaving text
            /// access to CompanyPartNumberType3.
            /// </summary>
            public CompanyPartNumberType4(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
            #endregion // Constructors and Destructors

            private void instantiateMembers()
            {
            }
        }

        #endregion // CompanyPartNumberType4
	}

}
