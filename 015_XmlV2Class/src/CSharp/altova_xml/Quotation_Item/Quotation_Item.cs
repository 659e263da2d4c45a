/*
 * Wraps XML nodes from a quotation item as typed objects. Each class passes a System.Xml.XmlNode
 * to the TypeBase constructor and reads or writes that node's content through shared metadata.
 * Every accessor looks up a MemberInfo in Quotation_Item_TypeInfo.binder.Members by a fixed index
 * and hands it, with Node, to XmlTreeOperations, which converts the text to decimal or string on
 * read and writes it back on set. Most classes come in pairs: the unnumbered one has Value, an
 * Enumerator and ComplexType metadata, while its numbered partner has only SimpleType metadata and
 * a constructor. ItemTypeType and TypeOfMaterialType add an enumeration mapped to schema facets
 * with an offset of one. No wrapper caches anything, so each access reads the binder tables and
 * the node again.
 */
using System;
using System.Xml;
using Altova;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class
{
	namespace Quotation_Item
	{
		// Type TransitTimeType 
		public class TransitTimeType : Altova.Xml.TypeBase
		{
		
			/// <summary>
			/// Hides TypeBase.StaticInfo with this type's schema metadata. Because the property is
			/// static, which version runs depends on the class named in the call. A new ComplexType
			/// is built around the binder.Types entry on every read, so two reads never return the
			/// same object.
			/// </summary>
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get 
				{ 
					return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_TransitTimeType]);
				}
			}
		
			#region Constructors and Destructors
			/// <summary>
			/// Binds the wrapper to an existing node, which the base class keeps as Node. Every
			/// later read or write goes straight to that node, so a change made through the wrapper
			/// lands in the node's document.
			/// </summary>
			public TransitTimeType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
        	/// <summary>
        	/// Runs after the base constructor has stored the node. It has nothing to set up
        	/// because Value reads the node on demand rather than from a field.
        	/// </summary>
        	private void instantiateMembers()
			{	
			}
	
			#endregion
		
			#region Property accessor methods
		
			/// <summary>
			/// The getter fetches this type's member entry and asks XmlTreeOperations to parse the
			/// node content as a decimal. The setter hands the decimal to SetValue for the same
			/// node and member.
			/// </summary>
			public decimal	Value	// element
			{
				get
				{
					// The member lookup runs on every access and is not cached, so each read costs
					// one index into the binder table.
					Altova.TypeInfo.MemberInfo member = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_TransitTimeType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, member);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_TransitTimeType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
				}
			} // Value
		
			#endregion
		
			/// <summary>
			/// Adapts a plain IEnumerator over XmlNode objects so that iterating it yields
			/// TransitTimeType wrappers. It is internal, so only code in the same assembly can
			/// create it.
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
						// Each read of Current makes a new wrapper around the inner item. The
						// explicit cast throws InvalidCastException if the inner enumerator yields
						// something that is not an XmlNode.
						return new TransitTimeType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}; // TransitTimeType 
		
		// Type TransitTimeType2 
		public class TransitTimeType2 : Altova.Xml.TypeBase
		{
		
			/// <summary>
			/// Unlike its unnumbered partner, this type reports SimpleType metadata and has no
			/// Value accessor or Enumerator, so the class itself gives no typed access to the
			/// node's content.
			/// </summary>
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get 
				{ 
					return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_TransitTimeType2]);
				}
			}
		
			#region Constructors and Destructors
			/// <summary>
			/// Stores the node through TypeBase as the other wrappers do, but nothing in this class
			/// reads it back.
			/// </summary>
			public TransitTimeType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
        	private void instantiateMembers()
			{	
			}
	
			#endregion
		
		}; // TransitTimeType2 
		
		// Type HandlingTimeType 
		public class HandlingTimeType : Altova.Xml.TypeBase
		{
		
			/// <summary>
			/// Picks its metadata by the HandlingTimeType type index. The wrapper is built from
			/// whatever entry sits at that position in binder.Types, so the index constants must
			/// stay in step with that table.
			/// </summary>
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get 
				{ 
					return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_HandlingTimeType]);
				}
			}
		
			#region Constructors and Destructors
			public HandlingTimeType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
        	private void instantiateMembers()
			{	
			}
	
			#endregion
		
			#region Property accessor methods
		
			/// <summary>
			/// Example: setting 2.5m passes the decimal 2.5 to SetValue, which writes it into the
			/// node. A later get parses the node content back through CastToDecimal and returns
			/// 2.5, provided nothing changed the node in between.
			/// </summary>
			public decimal	Value	// element
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_HandlingTimeType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, member);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_HandlingTimeType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
				}
			} // Value
		
			#endregion
		
			/// <summary>
			/// Yields HandlingTimeType objects lazily, one per Current read, not all at once when
			/// iteration starts.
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
						return new HandlingTimeType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}; // HandlingTimeType 
		
		// Type HandlingTimeType2 
		public class HandlingTimeType2 : Altova.Xml.TypeBase
		{
		
			/// <summary>
			/// SimpleType metadata for the numbered partner, built fresh on each access from the
			/// HandlingTimeType2 entry.
			/// </summary>
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get 
				{ 
					return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_HandlingTimeType2]);
				}
			}
		
			#region Constructors and Destructors
			public HandlingTimeType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
        	private void instantiateMembers()
			{	
			}
	
			#endregion
		
		}; // HandlingTimeType2 
		
		// Type ToleranceType 
		public class ToleranceType : Altova.Xml.TypeBase
		{
		
			/// <summary>
			/// Metadata for a complex type whose content is exposed below as a decimal.
			/// </summary>
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get 
				{ 
					return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_ToleranceType]);
				}
			}
		
			#region Constructors and Destructors
			public ToleranceType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
        	private void instantiateMembers()
			{	
			}
	
			#endregion
		
			#region Property accessor methods
		
			/// <summary>
			/// Getter and setter use the same member index, so a value written here is read back
			/// through the same member description and conversion.
			/// </summary>
			public decimal	Value	// element
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, member);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
				}
			} // Value
		
			#endregion
		
			/// <summary>
			/// Same adapter as the other Enumerator classes, producing ToleranceType objects over
			/// the inner enumerator's nodes.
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
						return new ToleranceType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}; // ToleranceType 
		
		// Type ToleranceType2 
		public class ToleranceType2 : Altova.Xml.TypeBase
		{
		
			/// <summary>
			/// Only the metadata and the node binding exist here; there is no accessor for the
			/// content.
			/// </summary>
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get 
				{ 
					return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_ToleranceType2]);
				}
			}
		
			#region Constructors and Destructors
			public ToleranceType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
        	private void instantiateMembers()
			{	
			}
	
			#endregion
		
		}; // ToleranceType2 
		
		// Type AssignedPercentageType 
		public class AssignedPercentageType : Altova.Xml.TypeBase
		{
		
			/// <summary>
			/// Nothing in this class limits the decimal it stores, so any range rule lies outside
			/// this class.
			/// </summary>
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get 
				{ 
					return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_AssignedPercentageType]);
				}
			}
		
			#region Constructors and Destructors
			public AssignedPercentageType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
        	private void instantiateMembers()
			{	
			}
	
			#endregion
		
			#region Property accessor methods
		
			/// <summary>
			/// Example: Value = 12.5m sends 12.5 through SetValue, and reading afterwards returns
			/// 12.5 from CastToDecimal while the node is unchanged.
			/// </summary>
			public decimal	Value	// element
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_AssignedPercentageType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, member);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_AssignedPercentageType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
				}
			} // Value
		
			#endregion
		
			/// <summary>
			/// Wraps each node from the inner enumerator as AssignedPercentageType when Current is
			/// read.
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
						return new AssignedPercentageType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}; // AssignedPercentageType 
		
		// Type AssignedPercentageType2 
		public class AssignedPercentageType2 : Altova.Xml.TypeBase
		{
		
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get 
				{ 
					return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_AssignedPercentageType2]);
				}
			}
		
			#region Constructors and Destructors
			public AssignedPercentageType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
        	private void instantiateMembers()
			{	
			}
	
			#endregion
		
		}; // AssignedPercentageType2 
		
		// Type LineNumberType 
		public class LineNumberType : Altova.Xml.TypeBase
		{
		
			/// <summary>
			/// The content here is handled as a string, not as a number, so Value neither parses
			/// nor reformats it in this class.
			/// </summary>
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get 
				{ 
					return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_LineNumberType]);
				}
			}
		
			#region Constructors and Destructors
			public LineNumberType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
        	private void instantiateMembers()
			{	
			}
	
			#endregion
		
			#region Property accessor methods
		
			/// <summary>
			/// CastToString returns the node's content as described by the member entry, and the
			/// setter writes the given string back. What happens with a null string is decided
			/// inside SetValue, not here.
			/// </summary>
			public string	Value	// element
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
				}
			} // Value
		
			#endregion
		
			/// <summary>
			/// Produces a fresh LineNumberType for every Current read, so wrapper identity is not
			/// stable across reads of the same position.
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
						return new LineNumberType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}; // LineNumberType 
		
		// Type LineNumberType2 
		public class LineNumberType2 : Altova.Xml.TypeBase
		{
		
			/// <summary>
			/// Numbered partner of LineNumberType, with SimpleType metadata and no accessors.
			/// </summary>
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get 
				{ 
					return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_LineNumberType2]);
				}
			}
		
			#region Constructors and Destructors
			public LineNumberType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
        	private void instantiateMembers()
			{	
			}
	
			#endregion
		
		}; // LineNumberType2 
		
		// Type SOLMERENCodeType 
		public class SOLMERENCodeType : Altova.Xml.TypeBase
		{
		
			/// <summary>
			/// SOLMERENCodeType stores its content as a plain string, using the same get and set
			/// pattern as LineNumberType.
			/// </summary>
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get 
				{ 
					return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_SOLMERENCodeType]);
				}
			}
		
			#region Constructors and Destructors
			public SOLMERENCodeType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
        	private void instantiateMembers()
			{	
			}
	
			#endregion
		
			#region Property accessor methods
		
			/// <summary>
			/// Reads and writes go through the SOLMERENCodeType member index, which must match the
			/// metadata that StaticInfo reports for this class.
			/// </summary>
			public string	Value	// element
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
				}
			} // Value
		
			#endregion
		
			/// <summary>
			/// Turns each inner XmlNode into a SOLMERENCodeType.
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
						return new SOLMERENCodeType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}; // SOLMERENCodeType 
		
		// Type SOLMERENCodeType2 
		public class SOLMERENCodeType2 : Altova.Xml.TypeBase
		{
		
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get 
				{ 
					return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_SOLMERENCodeType2]);
				}
			}
		
			#region Constructors and Destructors
			public SOLMERENCodeType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
        	private void instantiateMembers()
			{	
			}
	
			#endregion
		
		}; // SOLMERENCodeType2 
		
		// Type RevType 
		public class RevType : Altova.Xml.TypeBase
		{
		
			/// <summary>
			/// RevType keeps string content, and both its StaticInfo and its Value use the RevType
			/// indexes in the binder tables.
			/// </summary>
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get 
				{ 
					return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_RevType]);
				}
			}
		
			#region Constructors and Destructors
			public RevType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
        	private void instantiateMembers()
			{	
			}
	
			#endregion
		
			#region Property accessor methods
		
			/// <summary>
			/// Text accessor. The value is stored and returned as given, with no parsing in this
			/// class.
			/// </summary>
			public string	Value	// element
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_RevType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_RevType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
				}
			} // Value
		
			#endregion
		
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}
				
				public override object Current
				{
					get
					{
						return new RevType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}; // RevType 
		
		// Type RevType2 
		public class RevType2 : Altova.Xml.TypeBase
		{
		
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get 
				{ 
					return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_RevType2]);
				}
			}
		
			#region Constructors and Destructors
			public RevType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
        	private void instantiateMembers()
			{	
			}
	
			#endregion
		
		}; // RevType2 
		
		// Type StatusType 
		public class StatusType : Altova.Xml.TypeBase
		{
		
			/// <summary>
			/// StatusType content has no enumeration, unlike ItemTypeType, so Value can store any
			/// string.
			/// </summary>
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get 
				{ 
					return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_StatusType]);
				}
			}
		
			#region Constructors and Destructors
			public StatusType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
        	private void instantiateMembers()
			{	
			}
	
			#endregion
		
			#region Property accessor methods
		
			/// <summary>
			/// Both halves look up the same StatusType member entry, so reading after writing goes
			/// through matching metadata.
			/// </summary>
			public string	Value	// element
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_StatusType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_StatusType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
				}
			} // Value
		
			#endregion
		
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}
				
				public override object Current
				{
					get
					{
						return new StatusType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}; // StatusType 
		
		// Type StatusType2 
		public class StatusType2 : Altova.Xml.TypeBase
		{
		
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get 
				{ 
					return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_StatusType2]);
				}
			}
		
			#region Constructors and Destructors
			public StatusType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
        	private void instantiateMembers()
			{	
			}
	
			#endregion
		
		}; // StatusType2 
		
		// Type ExtraSupplierDataType 
		public class ExtraSupplierDataType : Altova.Xml.TypeBase
		{
		
			/// <summary>
			/// Wraps string content that this class passes through without any check of length or
			/// format.
			/// </summary>
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get 
				{ 
					return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_ExtraSupplierDataType]);
				}
			}
		
			#region Constructors and Destructors
			public ExtraSupplierDataType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
        	private void instantiateMembers()
			{	
			}
	
			#endregion
		
			#region Property accessor methods
		
			/// <summary>
			/// The getter returns CastToString of the node, and the setter writes the string to the
			/// same node and member.
			/// </summary>
			public string	Value	// element
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
				}
			} // Value
		
			#endregion
		
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}
				
				public override object Current
				{
					get
					{
						return new ExtraSupplierDataType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}; // ExtraSupplierDataType 
		
		// Type ExtraSupplierDataType2 
		public class ExtraSupplierDataType2 : Altova.Xml.TypeBase
		{
		
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get 
				{ 
					return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_ExtraSupplierDataType2]);
				}
			}
		
			#region Constructors and Destructors
			public ExtraSupplierDataType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
        	private void instantiateMembers()
			{	
			}
	
			#endregion
		
		}; // ExtraSupplierDataType2 
		
		// Type CompanyPartNumberType3 
		public class CompanyPartNumberType3 : Altova.Xml.TypeBase
		{
		
			/// <summary>
			/// The numeric suffix separates this complex wrapper from its SimpleType partner
			/// CompanyPartNumberType4, and each class is looked up by its own index.
			/// </summary>
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get 
				{ 
					return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_CompanyPartNumberType3]);
				}
			}
		
			#region Constructors and Destructors
			public CompanyPartNumberType3(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
        	private void instantiateMembers()
			{	
			}
	
			#endregion
		
			#region Property accessor methods
		
			/// <summary>
			/// String content read through CastToString and written through SetValue, using the
			/// CompanyPartNumberType3 member index.
			/// </summary>
			public string	Value	// element
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_CompanyPartNumberType3_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_CompanyPartNumberType3_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
				}
			} // Value
		
			#endregion
		
			/// <summary>
			/// Yields CompanyPartNumberType3 objects built over each node from the inner
			/// enumerator.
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
						return new CompanyPartNumberType3((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}; // CompanyPartNumberType3 
		
		// Type CompanyPartNumberType4 
		public class CompanyPartNumberType4 : Altova.Xml.TypeBase
		{
		
			/// <summary>
			/// SimpleType metadata for the partner of CompanyPartNumberType3.
			/// </summary>
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get 
				{ 
					return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_CompanyPartNumberType4]);
				}
			}
		
			#region Constructors and Destructors
			public CompanyPartNumberType4(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
        	private void instantiateMembers()
			{	
			}
	
			#endregion
		
		}; // CompanyPartNumberType4 
		
		// Type ItemTypeType 
		public class ItemTypeType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Positions of the allowed values: eP is 0 and eM is 1, which correspond to facets 1
			/// and 2 in the member's data type. Invalid is -1, outside the range the setter
			/// accepts.
			/// </summary>
			public enum EnumValues
			{
				eP,
				eM,
				Invalid = -1
			};
		
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get 
				{ 
					return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_ItemTypeType]);
				}
			}
		
			#region Constructors and Destructors
			public ItemTypeType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
        	private void instantiateMembers()
			{	
			}
	
			#endregion
		
			#region Property accessor methods
		
			/// <summary>
			/// Maps between the node text and EnumValues through the facet list of the member's
			/// data type.
			/// </summary>
			public ItemTypeType.EnumValues EnumerationValue
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
					// The arguments 1 and 2 match the offset added and the bound checked in the
					// setter below. The integer result is cast straight to EnumValues.
					return (ItemTypeType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(member, Altova.Xml.XmlTreeOperations.CastToString(Node, member), 1, 2);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
					// Only 0 and 1 pass this check, and the facet index is value + 1. For example,
					// eM (1) writes facets[2].stringValue, while Invalid (-1) or a cast integer
					// such as 5 throws IndexOutOfRangeException before the node is touched.
					if ((int)value >= 0 && (int)value < 2)
						Altova.Xml.XmlTreeOperations.SetValue(Node, member, member.DataType.facets[(int)value + 1].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			}
		
			/// <summary>
			/// Raw text of the same member. This setter writes any string without the range check
			/// that EnumerationValue applies, so text outside the enumeration can be stored this
			/// way.
			/// </summary>
			public string	Value	// element with enumeration
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
				}
			} // Value
		
			/// <summary>
			/// Adds an xsi:type attribute in the XML Schema instance namespace, naming ItemType
			/// with an empty namespace, so the element's type is stated on the node itself.
			/// </summary>
			public void SetXsiType()
			{
				Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("ItemType", ""));
			}
			#endregion
		
			/// <summary>
			/// Produces ItemTypeType wrappers, through which callers can use either
			/// EnumerationValue or Value on each item.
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
						return new ItemTypeType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}; // ItemTypeType 
		
		// Type ISOCountryType5 
		public class ISOCountryType5 : Altova.Xml.TypeBase
		{
		
			/// <summary>
			/// Country code content kept as a string; this class does no format or length check on
			/// it.
			/// </summary>
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get 
				{ 
					return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_ISOCountryType5]);
				}
			}
		
			#region Constructors and Destructors
			public ISOCountryType5(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
        	private void instantiateMembers()
			{	
			}
	
			#endregion
		
			#region Property accessor methods
		
			/// <summary>
			/// Read and write go through the ISOCountryType5 member index in binder.Members.
			/// </summary>
			public string	Value	// element
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_ISOCountryType5_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_ISOCountryType5_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
				}
			} // Value
		
			#endregion
		
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}
				
				public override object Current
				{
					get
					{
						return new ISOCountryType5((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}; // ISOCountryType5 
		
		// Type ISOCountryType6 
		public class ISOCountryType6 : Altova.Xml.TypeBase
		{
		
			/// <summary>
			/// SimpleType partner of ISOCountryType5 with no content accessor.
			/// </summary>
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get 
				{ 
					return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_ISOCountryType6]);
				}
			}
		
			#region Constructors and Destructors
			public ISOCountryType6(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
        	private void instantiateMembers()
			{	
			}
	
			#endregion
		
		}; // ISOCountryType6 
		
		// Type HTSPlantType 
		public class HTSPlantType : Altova.Xml.TypeBase
		{
		
			/// <summary>
			/// String content with the same wrapper layout as the other unnumbered types.
			/// </summary>
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get 
				{ 
					return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_HTSPlantType]);
				}
			}
		
			#region Constructors and Destructors
			public HTSPlantType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
        	private void instantiateMembers()
			{	
			}
	
			#endregion
		
			#region Property accessor methods
		
			/// <summary>
			/// Passes the string in and out of the node through the HTSPlantType member entry.
			/// </summary>
			public string	Value	// element
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
				}
			} // Value
		
			#endregion
		
			/// <summary>
			/// Creates an HTSPlantType for each inner node when Current is read.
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
						return new HTSPlantType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}; // HTSPlantType 
		
		// Type HTSPlantType2 
		public class HTSPlantType2 : Altova.Xml.TypeBase
		{
		
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get 
				{ 
					return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_HTSPlantType2]);
				}
			}
		
			#region Constructors and Destructors
			public HTSPlantType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
        	private void instantiateMembers()
			{	
			}
	
			#endregion
		
		}; // HTSPlantType2 
		
		// Type TypeOfMaterialType 
		public class TypeOfMaterialType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Six allowed values, numbered 0 to 5 in declaration order from eFERT to eZROH, each
			/// stored at facet index value + 1. Invalid stays at -1.
			/// </summary>
			public enum EnumValues
			{
				eFERT,
				eHALB,
				eZERS,
				eZFHM,
				eZHIB,
				eZROH,
				Invalid = -1
			};
		
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get 
				{ 
					return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_TypeOfMaterialType]);
				}
			}
		
			#region Constructors and Destructors
			public TypeOfMaterialType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
        	private void instantiateMembers()
			{	
			}
	
			#endregion
		
			#region Property accessor methods
		
			/// <summary>
			/// Works like ItemTypeType.EnumerationValue, but over six facets instead of two.
			/// </summary>
			public TypeOfMaterialType.EnumValues EnumerationValue
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
					// The offset 1 and count 6 here match the setter's value + 1 and its bound of
					// 6.
					return (TypeOfMaterialType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(member, Altova.Xml.XmlTreeOperations.CastToString(Node, member), 1, 6);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
					// eZROH (5) passes the check and writes facets[6].stringValue. A value of 6 or
					// -1 fails the check and throws IndexOutOfRangeException, leaving the node
					// unchanged.
					if ((int)value >= 0 && (int)value < 6)
						Altova.Xml.XmlTreeOperations.SetValue(Node, member, member.DataType.facets[(int)value + 1].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			}
		
			/// <summary>
			/// Unchecked text path to the same member, so any string written here bypasses the
			/// facet mapping.
			/// </summary>
			public string	Value	// element with enumeration
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
				}
			} // Value
		
			/// <summary>
			/// Writes xsi:type naming TypeOfMaterial with an empty namespace onto this node.
			/// </summary>
			public void SetXsiType()
			{
				Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TypeOfMaterial", ""));
			}
			#endregion
		
			/// <summary>
			/// Yields TypeOfMaterialType objects, one new wrapper per Current read.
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
						return new TypeOfMaterialType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}; // TypeOfMaterialType 
	}
}
