/*
 * Wraps nodes of a sales-invoice XML document in typed classes. These classes read and write
 * element content through schema metadata shared in Sales_Invoice_TypeInfo.binder. Each class
 * keeps its XmlNode through the TypeBase constructor. On every property access it fetches a
 * MemberInfo from binder.Members by a fixed index, then passes the node and that MemberInfo to
 * XmlTreeOperations to convert or store the content. Most types come in pairs: a complex wrapper
 * that exposes Value, and a numbered simple-type wrapper that exposes only StaticInfo. Nested
 * Enumerator classes turn a sequence of XmlNode items into new wrappers of the enclosing type.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Xml;

namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// Complex wrapper whose content is read and written as a decimal. Every other Value property
	/// here uses strings.
	/// </summary>
	public class AssignedPercentageType : Altova.Xml.TypeBase
	{	
		/// <summary>
		/// The `new` modifier hides the base StaticInfo rather than overriding it, so which member
		/// runs depends on the static type used to reach it.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Each read builds a fresh ComplexType around the binder's entry, so two reads
				// give distinct objects. The index constant must stay in step with the
				// binder.Types table, or the metadata will describe another type.
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_AssignedPercentageType]);
			}
		}

		// Construct from XmlNode
		public AssignedPercentageType(XmlNode init) : base(init)
		{
			// instantiateMembers has an empty body, so construction does nothing beyond storing
			// the node through the base constructor.
			instantiateMembers();
		}
		
		// Construct from scratch
		private void instantiateMembers()
		{
					}		


		// XML Schema Particle(s)
		// Property accessors
		public
			decimal Value
		{
			get
			{
				// The member entry is looked up again on every get rather than cached. The setter
				// uses the same index, so reads and writes always address the same member.
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_AssignedPercentageType_altova_unnamed];
				// CastToDecimal does the conversion using the member's metadata. Empty or
				// non-numeric text is handled by that call, not here.
				return Altova.Xml.XmlTreeOperations.CastToDecimal(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_AssignedPercentageType_altova_unnamed];
				// SetValue writes straight into the wrapped node's tree. This class has no field
				// of its own holding the value, so the change is visible to any other wrapper over
				// the same node.
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}

		/// <summary>
		/// Adapts an untyped IEnumerator over XML nodes so that each item appears as an
		/// AssignedPercentageType; iteration itself is left to EnumeratorBase.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					// A new wrapper is built on every read of Current, so two reads at the same
					// position give different objects over the same node. An item that is not an
					// XmlNode fails the cast with InvalidCastException.
					return new AssignedPercentageType((XmlNode)InnerCurrent);
				}
			}
		}
	}
}

namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// Simple-type counterpart of AssignedPercentageType. It carries only metadata and has no value
	/// accessor or enumerator.
	/// </summary>
	public class AssignedPercentageType2 : Altova.Xml.TypeBase
	{	
		/// <summary>
		/// Returns SimpleType metadata, not ComplexType, and builds it anew from the binder entry
		/// on each read.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_AssignedPercentageType2]);
			}
		}

		// Construct from XmlNode
		public AssignedPercentageType2(XmlNode init) : base(init)
		{
			// Empty initialisation, as in the other wrappers; the node is held by TypeBase.
			instantiateMembers();
		}
		
		// Construct from scratch
		private void instantiateMembers()
		{
					}		

	}
}

namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// String-valued wrapper. Content passes through CastToString and SetValue without a numeric
	/// conversion.
	/// </summary>
	public class LineNumberType3 : Altova.Xml.TypeBase
	{	
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// The metadata index is specific to this type; copying the class for another
				// element needs a different constant.
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_LineNumberType3]);
			}
		}

		// Construct from XmlNode
		public LineNumberType3(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		// Construct from scratch
		private void instantiateMembers()
		{
					}		


		// XML Schema Particle(s)
		// Property accessors
		public
			string Value
		{
			get
			{
				// Getter and setter share this member index, so a value set here is read back
				// through the same metadata.
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_LineNumberType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_LineNumberType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}

		/// <summary>
		/// Yields LineNumberType3 wrappers for each node of an inner sequence. A non-XmlNode item
		/// throws when Current is read.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new LineNumberType3((XmlNode)InnerCurrent);
				}
			}
		}
	}
}

namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// Simple-type pair of LineNumberType3, with metadata only.
	/// </summary>
	public class LineNumberType4 : Altova.Xml.TypeBase
	{	
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_LineNumberType4]);
			}
		}

		// Construct from XmlNode
		public LineNumberType4(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		// Construct from scratch
		private void instantiateMembers()
		{
					}		

	}
}

namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// String wrapper with the same get and set path as LineNumberType3, keyed by its own member
	/// index.
	/// </summary>
	public class SOLMERENCodeType3 : Altova.Xml.TypeBase
	{	
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_SOLMERENCodeType3]);
			}
		}

		// Construct from XmlNode
		public SOLMERENCodeType3(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		// Construct from scratch
		private void instantiateMembers()
		{
					}		


		// XML Schema Particle(s)
		// Property accessors
		public
			string Value
		{
			get
			{
				// The member lookup is repeated on each access, so each access pays for one
				// indexer call on binder.Members.
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SOLMERENCodeType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SOLMERENCodeType3_altova_unnamed];
				// Writes the string into the node through SetValue; no validation happens in this
				// class before the write.
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					// Wraps the current node anew each time Current is read.
					return new SOLMERENCodeType3((XmlNode)InnerCurrent);
				}
			}
		}
	}
}

namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// Metadata-only simple type paired with SOLMERENCodeType3.
	/// </summary>
	public class SOLMERENCodeType4 : Altova.Xml.TypeBase
	{	
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_SOLMERENCodeType4]);
			}
		}

		// Construct from XmlNode
		public SOLMERENCodeType4(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		// Construct from scratch
		private void instantiateMembers()
		{
					}		

	}
}

namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// String wrapper reading and writing content through its own entry in binder.Members.
	/// </summary>
	public class RevType3 : Altova.Xml.TypeBase
	{	
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_RevType3]);
			}
		}

		// Construct from XmlNode
		public RevType3(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		// Construct from scratch
		private void instantiateMembers()
		{
					}		


		// XML Schema Particle(s)
		// Property accessors
		public
			string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_RevType3_altova_unnamed];
				// CastToString decides what an empty or absent value yields; this getter adds no
				// check of its own.
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_RevType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					// Builds a RevType3 from each enumerated node; items must be XmlNode
					// instances.
					return new RevType3((XmlNode)InnerCurrent);
				}
			}
		}
	}
}

namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// Simple-type pair of RevType3, exposing only StaticInfo.
	/// </summary>
	public class RevType4 : Altova.Xml.TypeBase
	{	
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_RevType4]);
			}
		}

		// Construct from XmlNode
		public RevType4(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		// Construct from scratch
		private void instantiateMembers()
		{
					}		

	}
}

namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// String wrapper following the same member-index pattern as the other Value classes.
	/// </summary>
	public class StatusType3 : Altova.Xml.TypeBase
	{	
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_StatusType3]);
			}
		}

		// Construct from XmlNode
		public StatusType3(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		// Construct from scratch
		private void instantiateMembers()
		{
					}		


		// XML Schema Particle(s)
		// Property accessors
		public
			string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_StatusType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_StatusType3_altova_unnamed];
				// The assignment goes to the wrapped node directly, so earlier reads of Value are
				// not refreshed; read again to see the new content.
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					// A new StatusType3 is returned per read of Current.
					return new StatusType3((XmlNode)InnerCurrent);
				}
			}
		}
	}
}

namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// Metadata-only simple type paired with StatusType3.
	/// </summary>
	public class StatusType4 : Altova.Xml.TypeBase
	{	
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_StatusType4]);
			}
		}

		// Construct from XmlNode
		public StatusType4(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		// Construct from scratch
		private void instantiateMembers()
		{
					}		

	}
}

namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// String wrapper whose Value get and set both resolve the same binder member before touching
	/// the node.
	/// </summary>
	public class ExtraSupplierDataType : Altova.Xml.TypeBase
	{	
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_ExtraSupplierDataType]);
			}
		}

		// Construct from XmlNode
		public ExtraSupplierDataType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		// Construct from scratch
		private void instantiateMembers()
		{
					}		


		// XML Schema Particle(s)
		// Property accessors
		public
			string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed];
				// SetValue receives the string unchanged; any length or pattern rules in the
				// member metadata are applied there, if at all.
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					// Maps each inner node to a fresh ExtraSupplierDataType.
					return new ExtraSupplierDataType((XmlNode)InnerCurrent);
				}
			}
		}
	}
}

namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// Simple-type counterpart of ExtraSupplierDataType, with metadata only.
	/// </summary>
	public class ExtraSupplierDataType2 : Altova.Xml.TypeBase
	{	
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_ExtraSupplierDataType2]);
			}
		}

		// Construct from XmlNode
		public ExtraSupplierDataType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		// Construct from scratch
		private void instantiateMembers()
		{
					}		

	}
}

namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// String wrapper that reads and writes node content through its own member index.
	/// </summary>
	public class CompanyPartNumberType3 : Altova.Xml.TypeBase
	{	
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_CompanyPartNumberType3]);
			}
		}

		// Construct from XmlNode
		public CompanyPartNumberType3(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		// Construct from scratch
		private void instantiateMembers()
		{
					}		


		// XML Schema Particle(s)
		// Property accessors
		public
			string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_CompanyPartNumberType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_CompanyPartNumberType3_altova_unnamed];
				// Writes back through the shared XmlTreeOperations path, the same one every string
				// Value setter here uses.
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					// A cast failure here surfaces as InvalidCastException from Current, not from
					// MoveNext.
					return new CompanyPartNumberType3((XmlNode)InnerCurrent);
				}
			}
		}
	}
}

namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// Metadata-only simple type paired with CompanyPartNumberType3.
	/// </summary>
	public class CompanyPartNumberType4 : Altova.Xml.TypeBase
	{	
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_CompanyPartNumberType4]);
			}
		}

		// Construct from XmlNode
		public CompanyPartNumberType4(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		// Construct from scratch
		private void instantiateMembers()
		{
					}		

	}
}

namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// String wrapper that also views its content as one of two enumeration values.
	/// EnumerationValue and Value address the same member, so setting either one changes what the
	/// other returns.
	/// </summary>
	public class ItemTypeType : Altova.Xml.TypeBase
	{	
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_ItemTypeType]);
			}
		}

		// Construct from XmlNode
		public ItemTypeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		// Construct from scratch
		private void instantiateMembers()
		{
					}		


		// Enumeration values
		/// <summary>Values for the enumeration.</summary>
		public enum EnumValues
		{
						/// <summary>
						/// Invalid is fixed at -1, which makes eP 0 and eM 1 by implicit numbering.
						/// These ordinals also serve as indexes into the member's facets list in
						/// the setter, so enum order must match facet order.
						/// </summary>
						Invalid = -1,
			eP,
			eM,		}

		// XML Schema Particle(s)
		// Enumeration property accessors
		/// <summary>If the current value of this string type equals one of the enumeration values, this returns a value from the enumeration.</summary>
		public
			EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				// The bounds 0 and 2 span exactly the two named members. How text that matches
				// neither maps back is decided by GetEnumerationIndex.
				return (EnumValues)GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi), 0, 2);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				// Only ordinals 0 and 1 pass. Invalid (-1) or any out-of-range cast integer throws
				// IndexOutOfRangeException before the node is touched. For example, eM is 1, so
				// the text written is facets[1].stringValue.
				if ((int)value >= 0 && (int)value < 2)
					Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}

		// Property accessor
		/// <summary>This provides a string representation of the value. It is suitable for strings that are outside the enumeration or when there is no defined enumeration at all. No exeception is raised as long as the content is a valid string.</summary>
		public
			string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				// Returns the raw text whether or not it matches a facet, so it can serve when
				// EnumerationValue cannot represent the content.
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}

		public void SetXsiType()
		{
			// Adds an xsi:type attribute in the XML Schema instance namespace with the unqualified
			// name ItemType. Per that standard, this names the element's schema type explicitly in
			// the document.
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("ItemType", ""));
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					// Each enumerated node is wrapped as an ItemTypeType, giving access to both
					// the enumeration and string views.
					return new ItemTypeType((XmlNode)InnerCurrent);
				}
			}
		}
	}
}

namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// String wrapper following the shared Value pattern, keyed by its own member index.
	/// </summary>
	public class ISOCountryType5 : Altova.Xml.TypeBase
	{	
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_ISOCountryType5]);
			}
		}

		// Construct from XmlNode
		public ISOCountryType5(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		// Construct from scratch
		private void instantiateMembers()
		{
					}		


		// XML Schema Particle(s)
		// Property accessors
		public
			string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_ISOCountryType5_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_ISOCountryType5_altova_unnamed];
				// No enumeration check applies here, so any string is passed to SetValue.
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					// Yields a new ISOCountryType5 per read of Current.
					return new ISOCountryType5((XmlNode)InnerCurrent);
				}
			}
		}
	}
}

namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// Simple-type pair of ISOCountryType5, with metadata only.
	/// </summary>
	public class ISOCountryType6 : Altova.Xml.TypeBase
	{	
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_ISOCountryType6]);
			}
		}

		// Construct from XmlNode
		public ISOCountryType6(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		// Construct from scratch
		private void instantiateMembers()
		{
					}		

	}
}

namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// String wrapper that reads and writes through its own binder member.
	/// </summary>
	public class HTSPlantType : Altova.Xml.TypeBase
	{	
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_HTSPlantType]);
			}
		}

		// Construct from XmlNode
		public HTSPlantType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		// Construct from scratch
		private void instantiateMembers()
		{
					}		


		// XML Schema Particle(s)
		// Property accessors
		public
			string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
				// Writes directly into the wrapped node, as the other string setters do.
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					// Wraps each inner node as an HTSPlantType.
					return new HTSPlantType((XmlNode)InnerCurrent);
				}
			}
		}
	}
}

namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// Metadata-only simple type paired with HTSPlantType.
	/// </summary>
	public class HTSPlantType2 : Altova.Xml.TypeBase
	{	
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_HTSPlantType2]);
			}
		}

		// Construct from XmlNode
		public HTSPlantType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		// Construct from scratch
		private void instantiateMembers()
		{
					}		

	}
}

namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// String wrapper with a six-value enumeration view over the same content that Value exposes.
	/// </summary>
	public class TypeOfMaterialType : Altova.Xml.TypeBase
	{	
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_TypeOfMaterialType]);
			}
		}

		// Construct from XmlNode
		public TypeOfMaterialType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		// Construct from scratch
		private void instantiateMembers()
		{
					}		


		// Enumeration values
		/// <summary>Values for the enumeration.</summary>
		public enum EnumValues
		{
						/// <summary>
						/// With Invalid at -1, the members number eFERT 0, eHALB 1, eZERS 2, eZFHM
						/// 3, eZHIB 4 and eZROH 5. Each ordinal picks the facet of the same
						/// position when writing.
						/// </summary>
						Invalid = -1,
			eFERT,
			eHALB,
			eZERS,
			eZFHM,
			eZHIB,
			eZROH,		}

		// XML Schema Particle(s)
		// Enumeration property accessors
		/// <summary>If the current value of this string type equals one of the enumeration values, this returns a value from the enumeration.</summary>
		public
			EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				// The bounds 0 and 6 cover the six named members. Adding an enum member without
				// widening these bounds and the setter check would leave it unreachable.
				return (EnumValues)GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi), 0, 6);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				// For example, eZHIB is 4, which passes the check and writes
				// facets[4].stringValue. An ordinal of 6 or Invalid throws
				// IndexOutOfRangeException.
				if ((int)value >= 0 && (int)value < 6)
					Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}

		// Property accessor
		/// <summary>This provides a string representation of the value. It is suitable for strings that are outside the enumeration or when there is no defined enumeration at all. No exeception is raised as long as the content is a valid string.</summary>
		public
			string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				// Raw string read, independent of whether the text matches any of the six facets.
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}

		public void SetXsiType()
		{
			// Sets xsi:type to the unqualified name TypeOfMaterial in the XML Schema instance
			// namespace, the same way ItemTypeType does.
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TypeOfMaterial", ""));
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					// Builds a TypeOfMaterialType over each enumerated node.
					return new TypeOfMaterialType((XmlNode)InnerCurrent);
				}
			}
		}
	}
}

namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// String wrapper that reads and writes through its own member entry.
	/// </summary>
	public class SerialNumberType : Altova.Xml.TypeBase
	{	
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_SerialNumberType]);
			}
		}

		// Construct from XmlNode
		public SerialNumberType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		// Construct from scratch
		private void instantiateMembers()
		{
					}		


		// XML Schema Particle(s)
		// Property accessors
		public
			string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
				// The write goes through SetValue on the shared node, so no local state needs
				// updating.
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					// A fresh SerialNumberType is returned on each read of Current.
					return new SerialNumberType((XmlNode)InnerCurrent);
				}
			}
		}
	}
}

namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// Simple-type pair of SerialNumberType, with metadata only.
	/// </summary>
	public class SerialNumberType2 : Altova.Xml.TypeBase
	{	
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_SerialNumberType2]);
			}
		}

		// Construct from XmlNode
		public SerialNumberType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		// Construct from scratch
		private void instantiateMembers()
		{
					}		

	}
}

namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// String wrapper following the same lookup-then-convert path as the other Value classes.
	/// </summary>
	public class ProjectNameType : Altova.Xml.TypeBase
	{	
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_ProjectNameType]);
			}
		}

		// Construct from XmlNode
		public ProjectNameType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		// Construct from scratch
		private void instantiateMembers()
		{
					}		


		// XML Schema Particle(s)
		// Property accessors
		public
			string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed];
				// Stores the given string via SetValue; the node itself, not this object, holds
				// the result.
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					// Wraps each enumerated node as a ProjectNameType.
					return new ProjectNameType((XmlNode)InnerCurrent);
				}
			}
		}
	}
}

namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// Metadata-only simple type paired with ProjectNameType.
	/// </summary>
	public class ProjectNameType2 : Altova.Xml.TypeBase
	{	
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_ProjectNameType2]);
			}
		}

		// Construct from XmlNode
		public ProjectNameType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		// Construct from scratch
		private void instantiateMembers()
		{
					}		

	}
}

namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// String wrapper whose getter and setter resolve the same member index before touching the
	/// node.
	/// </summary>
	public class GroupNameType : Altova.Xml.TypeBase
	{	
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_GroupNameType]);
			}
		}

		// Construct from XmlNode
		public GroupNameType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		// Construct from scratch
		private void instantiateMembers()
		{
					}		


		// XML Schema Particle(s)
		// Property accessors
		public
			string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_GroupNameType_altova_unnamed];
				// Conversion of the node's content to text is left entirely to CastToString.
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_GroupNameType_altova_unnamed];
				// Writes through the shared SetValue path; the new text replaces what the getter
				// would have returned.
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					// Builds a new GroupNameType over the current node on each read; non-XmlNode
					// items throw InvalidCastException.
					return new GroupNameType((XmlNode)InnerCurrent);
				}
			}
		}
	}
}
