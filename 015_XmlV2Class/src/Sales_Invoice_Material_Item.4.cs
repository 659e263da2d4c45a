/*
 * Wraps individual XML nodes of a sales invoice material item schema in typed classes, each built
 * around one System.Xml.XmlNode that its constructor passes on to TypeBase. Classes with a Value
 * property pair a ComplexType descriptor with typed access to the node's unnamed content. Each of
 * their getters and setters fetches a MemberInfo from the shared
 * Sales_Invoice_Material_Item_TypeInfo.binder table by a fixed index, and XmlTreeOperations
 * converts or writes the value. The classes without Value report only a SimpleType descriptor.
 * Each nested Enumerator turns the raw nodes of an inner enumerator into instances of its outer
 * class, making a fresh wrapper on every read of Current.
 */
using System.Xml;
using Altova.Xml;

namespace XmlV2Class
{
	namespace Sales_Invoice_Material_Item
	{
		/// <summary>
		/// Typed view of one node whose content is handled as a bool; the node itself is kept by
		/// TypeBase, and this class adds only a descriptor, the Value accessor and an enumerator
		/// adapter.
		/// </summary>
		public class ActiveType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Looks up this class's slot in binder.Types by its index constant and wraps it in a
			/// new ComplexType on every read, so two reads give two distinct descriptor objects and
			/// reference comparison between them fails. The new modifier hides any inherited
			/// StaticInfo with the same name, so code holding a TypeBase reference does not reach
			/// this property.
			/// </summary>
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_ActiveType] );
				}
			}
	
			/// <summary>
			/// The node goes to TypeBase first, and Value later reads and writes through the
			/// inherited Node member. instantiateMembers therefore runs with the node already in
			/// place.
			/// </summary>
			public ActiveType(System.Xml.XmlNode init) : base(init)
			{
				
				instantiateMembers();
			}
	
			/// <summary>
			/// Has an empty body, so constructing an ActiveType does nothing beyond what the base
			/// constructor does.
			/// </summary>
			private void instantiateMembers()
			{
				
			}
		
			/// <summary>
			/// The getter converts the node's unnamed content with XmlTreeOperations.CastToBool,
			/// and the setter hands the bool to XmlTreeOperations.SetValue. Both must index
			/// binder.Members with the same constant, or a written value would not be the one read
			/// back.
			/// </summary>
			public bool Value
			{
				get
				{
					// The MemberInfo is fetched from the shared binder on every access rather than
					// cached in a field, so each get or set costs one indexed lookup and the class
					// keeps no state of its own.
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_ActiveType_altova_unnamed];
					return XmlTreeOperations.CastToBool(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_ActiveType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value );
				}
			}

			#region Iterator for ActiveType
			/// <summary>
			/// Adapts an untyped System.Collections.IEnumerator over XML nodes, so that code
			/// iterating this kind of element receives ActiveType wrappers instead of raw nodes.
			/// Moving and resetting are left to EnumeratorBase.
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
						// The inner item is cast to XmlNode, so an inner enumerator that yields
						// anything else throws InvalidCastException here. A new ActiveType is
						// built on each read, so reading Current twice gives two wrappers over the
						// same node.
						return new ActiveType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
			#endregion
		}
	
		/// <summary>
		/// Has no Value accessor and no Enumerator. It offers only a SimpleType descriptor plus
		/// what TypeBase provides for the wrapped node.
		/// </summary>
		public class ActiveType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns a SimpleType rather than a ComplexType and carries no new modifier. Like the
			/// complex classes, it builds a fresh descriptor from binder.Types on each read.
			/// </summary>
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_ActiveType2] );
				}
			}
	
			/// <summary>
			/// Passes the node to TypeBase and then runs the empty instantiateMembers, so the
			/// wrapper holds nothing beyond the base state.
			/// </summary>
			public ActiveType2(System.Xml.XmlNode init) : base(init)
			{
				
				instantiateMembers();
			}
	
			private void instantiateMembers()
			{
				
			}
		}
	
		/// <summary>
		/// Same shape as ActiveType2: no Value and no Enumerator, only a SimpleType descriptor
		/// taken from the CodeType slot of binder.Types.
		/// </summary>
		public class CodeType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					// A new SimpleType is allocated per read, so callers that use it repeatedly
					// can keep one instance instead of reading the property again.
					return new Altova.Xml.Meta.SimpleType( Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_CodeType] );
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
		/// Typed view of a node whose unnamed content is handled as a string. It pairs a
		/// ComplexType descriptor with a Value accessor and an enumerator adapter, as ActiveType
		/// does.
		/// </summary>
		public class CompanyNumberType3 : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					// Indexes binder.Types with the CompanyNumberType3 constant. If that constant
					// pointed at another slot, the descriptor would describe the wrong type while
					// Value still used its own member index.
					return new Altova.Xml.Meta.ComplexType( Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_CompanyNumberType3] );
				}
			}
	
			public CompanyNumberType3(System.Xml.XmlNode init) : base(init)
			{
				
				instantiateMembers();
			}
	
			private void instantiateMembers()
			{
				
			}
		
			/// <summary>
			/// The getter reads through XmlTreeOperations.CastToString and the setter writes
			/// through SetValue. Both use the CompanyNumberType3 unnamed-member index, so changing
			/// one without the other breaks round-tripping.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_CompanyNumberType3_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_CompanyNumberType3_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value );
				}
			}

			#region Iterator for CompanyNumberType3
			/// <summary>
			/// Wraps each node yielded by the inner enumerator as a CompanyNumberType3; the cast in
			/// Current throws if the inner sequence yields non-XmlNode items.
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
						return new CompanyNumberType3((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
			#endregion
		}
	
		/// <summary>
		/// Descriptor-only counterpart to CompanyNumberType3. It exposes no Value, so its content
		/// cannot be read through a typed property of this class.
		/// </summary>
		public class CompanyNumberType4 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_CompanyNumberType4] );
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
		/// String-valued wrapper with the same structure as CompanyNumberType3, but its descriptor
		/// and member lookups go through the CompanyPartNumberType index constants.
		/// </summary>
		public class CompanyPartNumberType : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_CompanyPartNumberType] );
				}
			}
	
			public CompanyPartNumberType(System.Xml.XmlNode init) : base(init)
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
					// The member info is looked up anew here and again in the setter, so a binder
					// table filled in after construction is still seen, since nothing is captured
					// when the wrapper is created.
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_CompanyPartNumberType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_CompanyPartNumberType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value );
				}
			}

			#region Iterator for CompanyPartNumberType
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						// Each read of Current allocates a new CompanyPartNumberType over the
						// current node, so identity checks on the returned objects do not match
						// even for the same node.
						return new CompanyPartNumberType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
			#endregion
		}
	
		/// <summary>
		/// Holds only a SimpleType descriptor from the CompanyPartNumberType2 slot; the constructor
		/// and the empty instantiateMembers add nothing to the base state.
		/// </summary>
		public class CompanyPartNumberType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_CompanyPartNumberType2] );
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
	
		/// <summary>
		/// String-valued wrapper whose Value and StaticInfo both resolve through the
		/// SupplierNumberType constants of Sales_Invoice_Material_Item_TypeInfo.
		/// </summary>
		public class SupplierNumberType : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_SupplierNumberType] );
				}
			}
	
			public SupplierNumberType(System.Xml.XmlNode init) : base(init)
			{
				
				instantiateMembers();
			}
	
			private void instantiateMembers()
			{
				
			}
		
			/// <summary>
			/// Text comes back from CastToString and goes out through SetValue, each time with the
			/// MemberInfo found at the SupplierNumberType unnamed-member index.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_SupplierNumberType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_SupplierNumberType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value );
				}
			}

			#region Iterator for SupplierNumberType
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						// The cast to XmlNode runs before the constructor, so a bad inner item
						// fails here rather than inside SupplierNumberType.
						return new SupplierNumberType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
			#endregion
		}
	
		/// <summary>
		/// Descriptor-only class for the SupplierNumberType2 slot of binder.Types, with no typed
		/// content accessor.
		/// </summary>
		public class SupplierNumberType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_SupplierNumberType2] );
				}
			}
	
			public SupplierNumberType2(System.Xml.XmlNode init) : base(init)
			{
				
				instantiateMembers();
			}
	
			private void instantiateMembers()
			{
				
			}
		}
	
		/// <summary>
		/// String-valued wrapper for the SupplierPartNumberType entry. It follows the same Value
		/// and Enumerator pattern as the other string classes in this namespace.
		/// </summary>
		public class SupplierPartNumberType : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_SupplierPartNumberType] );
				}
			}
	
			public SupplierPartNumberType(System.Xml.XmlNode init) : base(init)
			{
				
				instantiateMembers();
			}
	
			private void instantiateMembers()
			{
				
			}
		
			/// <summary>
			/// Reads and writes the unnamed string member located by the SupplierPartNumberType
			/// unnamed-member index, performing a fresh binder lookup on each call.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_SupplierPartNumberType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_SupplierPartNumberType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value );
				}
			}

			#region Iterator for SupplierPartNumberType
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						return new SupplierPartNumberType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
			#endregion
		}
	
		/// <summary>
		/// Exposes only the SupplierPartNumberType2 SimpleType descriptor; constructing it just
		/// stores the node through TypeBase.
		/// </summary>
		public class SupplierPartNumberType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_SupplierPartNumberType2] );
				}
			}
	
			public SupplierPartNumberType2(System.Xml.XmlNode init) : base(init)
			{
				
				instantiateMembers();
			}
	
			private void instantiateMembers()
			{
				
			}
		}
	
		/// <summary>
		/// String-valued wrapper for DescriptionType5. Despite the region label below, its
		/// enumerator yields DescriptionType5 instances.
		/// </summary>
		public class DescriptionType5 : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_DescriptionType5] );
				}
			}
	
			public DescriptionType5(System.Xml.XmlNode init) : base(init)
			{
				
				instantiateMembers();
			}
	
			private void instantiateMembers()
			{
				
			}
		
			/// <summary>
			/// Uses the DescriptionType5 unnamed-member index for both directions, so text written
			/// through the setter is what CastToString later reads for the same node.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_DescriptionType5_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_DescriptionType5_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value );
				}
			}

			#region Iterator for DescriptionType
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						// Current always builds a DescriptionType5, whatever the region title
						// says, so callers cast the returned object to DescriptionType5.
						return new DescriptionType5((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
			#endregion
		}
	
		/// <summary>
		/// Descriptor-only class for the DescriptionType6 slot, with no Value or Enumerator.
		/// </summary>
		public class DescriptionType6 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_DescriptionType6] );
				}
			}
	
			public DescriptionType6(System.Xml.XmlNode init) : base(init)
			{
				
				instantiateMembers();
			}
	
			private void instantiateMembers()
			{
				
			}
		}
	
		/// <summary>
		/// Wraps a node whose unnamed content is handled as a decimal. This is the first of the
		/// decimal-valued classes, and it uses the UnitPriceType3 constants.
		/// </summary>
		public class UnitPriceType3 : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_UnitPriceType3] );
				}
			}
	
			public UnitPriceType3(System.Xml.XmlNode init) : base(init)
			{
				
				instantiateMembers();
			}
	
			private void instantiateMembers()
			{
				
			}
		
			/// <summary>
			/// The getter goes through CastToDecimal, while the setter takes a decimal and passes
			/// it to SetValue. A caller holding an int such as 12 converts implicitly, but a double
			/// such as 0.1 needs an explicit (decimal) cast before it can be assigned.
			/// </summary>
			public decimal Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_UnitPriceType3_altova_unnamed];
					return XmlTreeOperations.CastToDecimal(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_UnitPriceType3_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value );
				}
			}

			#region Iterator for UnitPriceType
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						// Builds a UnitPriceType3 for each node the inner enumerator yields, one
						// new object per read of Current.
						return new UnitPriceType3((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
			#endregion
		}
	
		/// <summary>
		/// Descriptor-only counterpart to UnitPriceType3; it has no decimal accessor of its own.
		/// </summary>
		public class UnitPriceType4 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_UnitPriceType4] );
				}
			}
	
			public UnitPriceType4(System.Xml.XmlNode init) : base(init)
			{
				
				instantiateMembers();
			}
	
			private void instantiateMembers()
			{
				
			}
		}
	
		/// <summary>
		/// String-valued wrapper for the HTSSupplierType entry, with the usual descriptor, Value
		/// and enumerator members.
		/// </summary>
		public class HTSSupplierType : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_HTSSupplierType] );
				}
			}
	
			public HTSSupplierType(System.Xml.XmlNode init) : base(init)
			{
				
				instantiateMembers();
			}
	
			private void instantiateMembers()
			{
				
			}
		
			/// <summary>
			/// Goes through the HTSSupplierType unnamed-member index each time, so the getter and
			/// the setter stay tied to the same member as long as that one constant is shared.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_HTSSupplierType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_HTSSupplierType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value );
				}
			}

			#region Iterator for HTSSupplierType
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						return new HTSSupplierType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
			#endregion
		}
	
		/// <summary>
		/// Exposes only the HTSSupplierType2 SimpleType descriptor, freshly created on each read of
		/// StaticInfo.
		/// </summary>
		public class HTSSupplierType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_HTSSupplierType2] );
				}
			}
	
			public HTSSupplierType2(System.Xml.XmlNode init) : base(init)
			{
				
				instantiateMembers();
			}
	
			private void instantiateMembers()
			{
				
			}
		}
	
		/// <summary>
		/// Decimal-valued wrapper using the DedicatedTimeType3 constants for its descriptor and
		/// member lookups.
		/// </summary>
		public class DedicatedTimeType3 : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_DedicatedTimeType3] );
				}
			}
	
			public DedicatedTimeType3(System.Xml.XmlNode init) : base(init)
			{
				
				instantiateMembers();
			}
	
			private void instantiateMembers()
			{
				
			}
		
			/// <summary>
			/// The conversion from node text to decimal happens inside CastToDecimal, and SetValue
			/// receives the decimal unchanged. This class applies no rounding or range check of its
			/// own.
			/// </summary>
			public decimal Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_DedicatedTimeType3_altova_unnamed];
					return XmlTreeOperations.CastToDecimal(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_DedicatedTimeType3_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value );
				}
			}

			#region Iterator for DedicatedTimeType
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						return new DedicatedTimeType3((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
			#endregion
		}
	
		/// <summary>
		/// Descriptor-only class for the DedicatedTimeType4 slot of binder.Types.
		/// </summary>
		public class DedicatedTimeType4 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_DedicatedTimeType4] );
				}
			}
	
			public DedicatedTimeType4(System.Xml.XmlNode init) : base(init)
			{
				
				instantiateMembers();
			}
	
			private void instantiateMembers()
			{
				
			}
		}
	
		/// <summary>
		/// Decimal-valued wrapper for TransitTimeType3, built the same way as DedicatedTimeType3
		/// but with its own index constants.
		/// </summary>
		public class TransitTimeType3 : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_TransitTimeType3] );
				}
			}
	
			public TransitTimeType3(System.Xml.XmlNode init) : base(init)
			{
				
				instantiateMembers();
			}
	
			private void instantiateMembers()
			{
				
			}
		
			/// <summary>
			/// Both accessors resolve the TransitTimeType3 unnamed member, so reassigning that
			/// index affects reads and writes together.
			/// </summary>
			public decimal Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_TransitTimeType3_altova_unnamed];
					return XmlTreeOperations.CastToDecimal(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_TransitTimeType3_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value );
				}
			}

			#region Iterator for TransitTimeType
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						return new TransitTimeType3((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
			#endregion
		}
	
		/// <summary>
		/// Exposes only the TransitTimeType4 SimpleType descriptor; the constructor adds nothing
		/// beyond the base.
		/// </summary>
		public class TransitTimeType4 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_TransitTimeType4] );
				}
			}
	
			public TransitTimeType4(System.Xml.XmlNode init) : base(init)
			{
				
				instantiateMembers();
			}
	
			private void instantiateMembers()
			{
				
			}
		}
	
		/// <summary>
		/// Decimal-valued wrapper for HandlingTimeType3, whose enumerator yields HandlingTimeType3
		/// objects despite the shorter region name.
		/// </summary>
		public class HandlingTimeType3 : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_HandlingTimeType3] );
				}
			}
	
			public HandlingTimeType3(System.Xml.XmlNode init) : base(init)
			{
				
				instantiateMembers();
			}
	
			private void instantiateMembers()
			{
				
			}
		
			/// <summary>
			/// Reads through CastToDecimal and writes through SetValue, using the MemberInfo at the
			/// HandlingTimeType3 unnamed-member index on every call.
			/// </summary>
			public decimal Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_HandlingTimeType3_altova_unnamed];
					return XmlTreeOperations.CastToDecimal(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_HandlingTimeType3_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value );
				}
			}

			#region Iterator for HandlingTimeType
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						return new HandlingTimeType3((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
			#endregion
		}
	
		/// <summary>
		/// Descriptor-only counterpart to HandlingTimeType3, with no typed accessor.
		/// </summary>
		public class HandlingTimeType4 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_HandlingTimeType4] );
				}
			}
	
			public HandlingTimeType4(System.Xml.XmlNode init) : base(init)
			{
				
				instantiateMembers();
			}
	
			private void instantiateMembers()
			{
				
			}
		}
	
		/// <summary>
		/// Decimal-valued wrapper for ToleranceType3. This class applies no checks to the value;
		/// any conversion rules come from CastToDecimal and SetValue.
		/// </summary>
		public class ToleranceType3 : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_ToleranceType3] );
				}
			}
	
			public ToleranceType3(System.Xml.XmlNode init) : base(init)
			{
				
				instantiateMembers();
			}
	
			private void instantiateMembers()
			{
				
			}
		
			/// <summary>
			/// Uses the ToleranceType3 unnamed-member index for both get and set, doing a fresh
			/// lookup in binder.Members on each access.
			/// </summary>
			public decimal Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_ToleranceType3_altova_unnamed];
					return XmlTreeOperations.CastToDecimal(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_ToleranceType3_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value );
				}
			}

			#region Iterator for ToleranceType
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						return new ToleranceType3((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
			#endregion
		}
	
		/// <summary>
		/// Exposes only the ToleranceType4 SimpleType descriptor from binder.Types.
		/// </summary>
		public class ToleranceType4 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_ToleranceType4] );
				}
			}
	
			public ToleranceType4(System.Xml.XmlNode init) : base(init)
			{
				
				instantiateMembers();
			}
	
			private void instantiateMembers()
			{
				
			}
		}
	
		/// <summary>
		/// Decimal-valued wrapper for AssignedPercentageType; it does not check any range here, so
		/// a value like 150 is passed to SetValue as is.
		/// </summary>
		public class AssignedPercentageType : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_AssignedPercentageType] );
				}
			}
	
			public AssignedPercentageType(System.Xml.XmlNode init) : base(init)
			{
				
				instantiateMembers();
			}
	
			private void instantiateMembers()
			{
				
			}
		
			/// <summary>
			/// Read through CastToDecimal and written through SetValue with the
			/// AssignedPercentageType unnamed member, so the same node shows the same number
			/// through every wrapper built on it.
			/// </summary>
			public decimal Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_AssignedPercentageType_altova_unnamed];
					return XmlTreeOperations.CastToDecimal(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_AssignedPercentageType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value );
				}
			}

			#region Iterator for AssignedPercentageType
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						return new AssignedPercentageType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
			#endregion
		}
	
		/// <summary>
		/// Descriptor-only class for the AssignedPercentageType2 slot, with no Value property.
		/// </summary>
		public class AssignedPercentageType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_AssignedPercentageType2] );
				}
			}
	
			public AssignedPercentageType2(System.Xml.XmlNode init) : base(init)
			{
				
				instantiateMembers();
			}
	
			private void instantiateMembers()
			{
				
			}
		}
	
		/// <summary>
		/// Wraps a node whose content is handled as a string rather than a number. Text such as
		/// "0010" therefore reaches the caller through CastToString without any numeric type in
		/// between.
		/// </summary>
		public class LineNumberType3 : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_LineNumberType3] );
				}
			}
	
			public LineNumberType3(System.Xml.XmlNode init) : base(init)
			{
				
				instantiateMembers();
			}
	
			private void instantiateMembers()
			{
				
			}
		
			/// <summary>
			/// The getter and setter share the LineNumberType3 unnamed-member index, so a line
			/// number written here is read back through the same member info.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_LineNumberType3_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_LineNumberType3_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value );
				}
			}

			#region Iterator for LineNumberType
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						return new LineNumberType3((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
			#endregion
		}
	
		/// <summary>
		/// Exposes only the LineNumberType4 SimpleType descriptor; nothing is set up beyond the
		/// base constructor.
		/// </summary>
		public class LineNumberType4 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_LineNumberType4] );
				}
			}
	
			public LineNumberType4(System.Xml.XmlNode init) : base(init)
			{
				
				instantiateMembers();
			}
	
			private void instantiateMembers()
			{
				
			}
		}
	
		/// <summary>
		/// String-valued wrapper for SOLMERENCodeType3. It has the same descriptor, Value and
		/// Enumerator members as the other string classes, keyed by its own index constants.
		/// </summary>
		public class SOLMERENCodeType3 : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_SOLMERENCodeType3] );
				}
			}
	
			public SOLMERENCodeType3(System.Xml.XmlNode init) : base(init)
			{
				
				instantiateMembers();
			}
	
			private void instantiateMembers()
			{
				
			}
		
			/// <summary>
			/// Reads and writes the unnamed string member found at the SOLMERENCodeType3
			/// unnamed-member index, with a fresh binder lookup on each call.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_SOLMERENCodeType3_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_SOLMERENCodeType3_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value );
				}
			}

			#region Iterator for SOLMERENCodeType
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						// Casts each inner item to XmlNode and wraps it as a new SOLMERENCodeType3
						// on every read of Current.
						return new SOLMERENCodeType3((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
			#endregion
		}
	
		/// <summary>
		/// Descriptor-only counterpart to SOLMERENCodeType3, exposing only its SimpleType from
		/// binder.Types.
		/// </summary>
		public class SOLMERENCodeType4 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_SOLMERENCodeType4] );
				}
			}
	
			public SOLMERENCodeType4(System.Xml.XmlNode init) : base(init)
			{
				
				instantiateMembers();
			}
	
			private void instantiateMembers()
			{
				
			}
		}
	
	}
}
