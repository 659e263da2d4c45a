/*
 * Wraps nodes of a quotation XML document in typed objects, one class per schema type, each
 * holding the XmlNode it was built from and reading or writing that node's text through member
 * descriptors looked up in the shared Quotation_TypeInfo binder. Most types come in pairs: the
 * first class exposes a string, decimal or enumerated Value and a nested Enumerator that turns
 * each XmlNode of a sequence into a wrapper, while its numbered partner carries only simple-type
 * metadata. Nothing is cached, so every property access repeats its binder lookup.
 */
using System.Collections;
using System.Xml;

using System;
using Altova.Xml;

namespace XmlV2Class.Quotation
{
	#region AltovaXML class

	/// <summary>
	/// Holds one node whose text must be one of seven enumerated codes; EnumerationValue maps
	/// between that text and EnumValues, while Value reads and writes the raw text.
	/// </summary>
	public class MethodOfValuationType : TypeBase
	{
		/// <summary>
		/// A new ComplexType wrapper is built around the binder entry on every read, so two reads
		/// return two distinct objects over the same type description.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo { get	{ return new Altova.Xml.Meta.ComplexType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_MethodOfValuationType] ); } }
	
		/// <summary>
		/// The base constructor keeps the node; nothing here checks that the node really holds a
		/// value of this type.
		/// </summary>
		public MethodOfValuationType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// Called once from the constructor; it stays empty because this type has only text content
		/// and no child members to prepare.
		/// </summary>
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Each constant's numeric value (eTVS is 0 through eLR is 6) is used directly as an index
		/// into the member's facet list, so reordering or inserting constants would change which
		/// text is written and read.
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
			/// Lies outside the 0 to 6 range, so the setter below always rejects it.
			/// </summary>
			Invalid = -1
		} ;

		public MethodOfValuationType.EnumValues EnumerationValue
		{
			get
			{
				// The descriptor of the type's unnamed text member is fetched again on each access
				// and tells the tree helpers how to read the node.
				Altova.TypeInfo.MemberInfo __mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];    
				// The node's text is passed with the bounds 0 and 7, matching the seven constants,
				// and the returned index is cast straight to EnumValues without a further range
				// check here.
				return (MethodOfValuationType.EnumValues) GetEnumerationIndex(__mi, XmlTreeOperations.CastToString(Node, __mi), 0, 7);
			}
			set
			{
				// The same descriptor supplies the facet list whose order must match the enum
				// order.
				Altova.TypeInfo.MemberInfo __mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];    
				// For example eRV is 5, so the facet at index 5 is written as the node text;
				// Invalid (-1) or a cast value such as 7 throws before the node is touched.
				if ( (int)value >= 0 && (int)value < 7 )
					XmlTreeOperations.SetValue(Node, __mi, (String) __mi.DataType.facets[(int)value].stringValue); 
				else
					throw new IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Returns the text as stored, with no mapping to EnumValues.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo __mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];    
				return XmlTreeOperations.CastToString(Node, __mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo __mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];    
				// The string is handed to SetValue as given; unlike EnumerationValue, no facet
				// index is looked up here.
				XmlTreeOperations.SetValue(Node, __mi, value);
			}
		}

		/// <summary>
		/// Marks the node with an explicit schema-instance type so a reader can tell which type the
		/// element carries.
		/// </summary>
		public void SetXsiType()
		{
			// The attribute is named with the xsi prefix in the XML Schema instance namespace, and
			// its value is the qualified name MethodOfValuation with an empty namespace.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("MethodOfValuation", ""));
		}


		/// <summary>
		/// Adapts an enumerator of raw nodes so that callers iterating it receive
		/// MethodOfValuationType wrappers.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
	
			public override object Current
			{
				get 
				{
					// A fresh wrapper is created on each read of Current, so reading it twice
					// gives two objects over the same node; an item that is not an XmlNode makes
					// the cast throw InvalidCastException.
					return new MethodOfValuationType(((XmlNode)(InnerCurrent)));
				}
			}
		} // Enumerator
	} // MethodOfValuationType

	#endregion AltovaXML class

	#region AltovaXML class

	/// <summary>
	/// Holds one node whose text is read and written as a decimal.
	/// </summary>
	public class UnitPriceType : TypeBase
	{
		/// <summary>
		/// Like the other StaticInfo properties, this allocates a new wrapper on every read.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo { get	{ return new Altova.Xml.Meta.ComplexType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_UnitPriceType] ); } }
	
		public UnitPriceType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Both accessors use the same unnamed-member descriptor, so the text written by the setter
		/// is what the getter parses back.
		/// </summary>
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo __mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_UnitPriceType_altova_unnamed];    
				// Parsing the node text into a decimal is left entirely to the tree helper;
				// nothing here handles empty or malformed text.
				return XmlTreeOperations.CastToDecimal(Node, __mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo __mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_UnitPriceType_altova_unnamed];    
				// The decimal is passed to SetValue, which formats it as node text.
				XmlTreeOperations.SetValue(Node, __mi, value);
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
	
			public override object Current
			{
				get 
				{
					// Each item of the inner sequence is cast to XmlNode and wrapped anew on every
					// read.
					return new UnitPriceType(((XmlNode)(InnerCurrent)));
				}
			}
		} // Enumerator
	} // UnitPriceType

	#endregion AltovaXML class

	#region AltovaXML class

	/// <summary>
	/// Carries only the simple-type description of the UnitPrice value; it has no Value accessor
	/// and no enumerator, so reading text needs UnitPriceType.
	/// </summary>
	public class UnitPriceType2 : TypeBase
	{
		/// <summary>
		/// Returns a SimpleType rather than a ComplexType, built fresh from the binder entry on
		/// each read.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get	{ return new Altova.Xml.Meta.SimpleType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_UnitPriceType2] ); } }
	
		public UnitPriceType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // UnitPriceType2

	#endregion AltovaXML class
	#region AltovaXML class

	/// <summary>
	/// Holds one node whose text is read and written as an unconverted string.
	/// </summary>
	public class HTSSupplierType : TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get	{ return new Altova.Xml.Meta.ComplexType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_HTSSupplierType] ); } }
	
		public HTSSupplierType(XmlNode init) : base(init)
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
				// The getter and setter look up the same descriptor, so they always address the
				// same text member of the node.
				Altova.TypeInfo.MemberInfo __mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_HTSSupplierType_altova_unnamed];    
				return XmlTreeOperations.CastToString(Node, __mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo __mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_HTSSupplierType_altova_unnamed];    
				// Any string, including an empty one, is passed on to SetValue without checks in
				// this class.
				XmlTreeOperations.SetValue(Node, __mi, value);
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
	
			public override object Current
			{
				get 
				{
					return new HTSSupplierType(((XmlNode)(InnerCurrent)));
				}
			}
		} // Enumerator
	} // HTSSupplierType

	#endregion AltovaXML class

	#region AltovaXML class

	/// <summary>
	/// Simple-type metadata partner of HTSSupplierType, with no accessors of its own.
	/// </summary>
	public class HTSSupplierType2 : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get	{ return new Altova.Xml.Meta.SimpleType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_HTSSupplierType2] ); } }
	
		public HTSSupplierType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // HTSSupplierType2

	#endregion AltovaXML class

	#region AltovaXML class

	/// <summary>
	/// Holds one node whose text is handled as a decimal, in the same way as UnitPriceType.
	/// </summary>
	public class DedicatedTimeType : TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get	{ return new Altova.Xml.Meta.ComplexType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_DedicatedTimeType] ); } }
	
		public DedicatedTimeType(XmlNode init) : base(init)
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
				Altova.TypeInfo.MemberInfo __mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_DedicatedTimeType_altova_unnamed];    
				// The conversion from text to decimal happens in the tree helper for every read;
				// the result is not kept.
				return XmlTreeOperations.CastToDecimal(Node, __mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo __mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_DedicatedTimeType_altova_unnamed];    
				XmlTreeOperations.SetValue(Node, __mi, value);
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
	
			public override object Current
			{
				get 
				{
					// Wraps the current node of the inner sequence; wrappers are not reused
					// between reads.
					return new DedicatedTimeType(((XmlNode)(InnerCurrent)));
				}
			}
		} // Enumerator
	} // DedicatedTimeType

	#endregion AltovaXML class

	#region AltovaXML class

	/// <summary>
	/// Metadata-only partner of DedicatedTimeType.
	/// </summary>
	public class DedicatedTimeType2 : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get	{ return new Altova.Xml.Meta.SimpleType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_DedicatedTimeType2] ); } }
	
		public DedicatedTimeType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // DedicatedTimeType2

	#endregion AltovaXML class
	#region AltovaXML class

	/// <summary>
	/// Holds one node whose text is read and written as a decimal.
	/// </summary>
	public class TransitTimeType : TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get	{ return new Altova.Xml.Meta.ComplexType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_TransitTimeType] ); } }
	
		public TransitTimeType(XmlNode init) : base(init)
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
				Altova.TypeInfo.MemberInfo __mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_TransitTimeType_altova_unnamed];    
				// Every read parses the node text again, so changes made to the node elsewhere
				// show up at once.
				return XmlTreeOperations.CastToDecimal(Node, __mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo __mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_TransitTimeType_altova_unnamed];    
				XmlTreeOperations.SetValue(Node, __mi, value);
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
	
			public override object Current
			{
				get 
				{
					return new TransitTimeType(((XmlNode)(InnerCurrent)));
				}
			}
		} // Enumerator
	} // TransitTimeType

	#endregion AltovaXML class

	#region AltovaXML class

	/// <summary>
	/// Metadata-only partner of TransitTimeType, exposing only its SimpleType description.
	/// </summary>
	public class TransitTimeType2 : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get	{ return new Altova.Xml.Meta.SimpleType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_TransitTimeType2] ); } }
	
		public TransitTimeType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // TransitTimeType2

	#endregion AltovaXML class
	#region AltovaXML class

	/// <summary>
	/// Holds one node whose text is read and written as a decimal.
	/// </summary>
	public class HandlingTimeType : TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get	{ return new Altova.Xml.Meta.ComplexType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_HandlingTimeType] ); } }
	
		public HandlingTimeType(XmlNode init) : base(init)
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
				Altova.TypeInfo.MemberInfo __mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_HandlingTimeType_altova_unnamed];    
				return XmlTreeOperations.CastToDecimal(Node, __mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo __mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_HandlingTimeType_altova_unnamed];    
				// Writing replaces the node's text through the descriptor fetched on the line
				// before.
				XmlTreeOperations.SetValue(Node, __mi, value);
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
	
			public override object Current
			{
				get 
				{
					return new HandlingTimeType(((XmlNode)(InnerCurrent)));
				}
			}
		} // Enumerator
	} // HandlingTimeType

	#endregion AltovaXML class

	#region AltovaXML class

	/// <summary>
	/// Metadata-only partner of HandlingTimeType.
	/// </summary>
	public class HandlingTimeType2 : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get	{ return new Altova.Xml.Meta.SimpleType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_HandlingTimeType2] ); } }
	
		public HandlingTimeType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // HandlingTimeType2

	#endregion AltovaXML class
	#region AltovaXML class

	/// <summary>
	/// Holds one node whose text is read and written as a decimal.
	/// </summary>
	public class ToleranceType : TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get	{ return new Altova.Xml.Meta.ComplexType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_ToleranceType] ); } }
	
		public ToleranceType(XmlNode init) : base(init)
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
				Altova.TypeInfo.MemberInfo __mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed];    
				// Whatever range the schema may place on this value is not checked in this class;
				// the tree helper alone performs the conversion.
				return XmlTreeOperations.CastToDecimal(Node, __mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo __mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed];    
				XmlTreeOperations.SetValue(Node, __mi, value);
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
	
			public override object Current
			{
				get 
				{
					return new ToleranceType(((XmlNode)(InnerCurrent)));
				}
			}
		} // Enumerator
	} // ToleranceType

	#endregion AltovaXML class

	#region AltovaXML class

	/// <summary>
	/// Metadata-only partner of ToleranceType.
	/// </summary>
	public class ToleranceType2 : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get	{ return new Altova.Xml.Meta.SimpleType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_ToleranceType2] ); } }
	
		public ToleranceType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // ToleranceType2

	#endregion AltovaXML class
	#region AltovaXML class

	/// <summary>
	/// Holds one node whose text is read and written as a decimal.
	/// </summary>
	public class AssignedPercentageType : TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get	{ return new Altova.Xml.Meta.ComplexType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_AssignedPercentageType] ); } }
	
		public AssignedPercentageType(XmlNode init) : base(init)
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
				Altova.TypeInfo.MemberInfo __mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_AssignedPercentageType_altova_unnamed];    
				// The decimal comes straight from the node text; no scaling or bounds are applied
				// here, so a stored 12.5 reads back as 12.5.
				return XmlTreeOperations.CastToDecimal(Node, __mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo __mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_AssignedPercentageType_altova_unnamed];    
				XmlTreeOperations.SetValue(Node, __mi, value);
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
	
			public override object Current
			{
				get 
				{
					return new AssignedPercentageType(((XmlNode)(InnerCurrent)));
				}
			}
		} // Enumerator
	} // AssignedPercentageType

	#endregion AltovaXML class

	#region AltovaXML class

	/// <summary>
	/// Metadata-only partner of AssignedPercentageType.
	/// </summary>
	public class AssignedPercentageType2 : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get	{ return new Altova.Xml.Meta.SimpleType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_AssignedPercentageType2] ); } }
	
		public AssignedPercentageType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // AssignedPercentageType2

	#endregion AltovaXML class
	#region AltovaXML class

	/// <summary>
	/// Holds one node whose text is kept as a string rather than converted to a number.
	/// </summary>
	public class LineNumberType : TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get	{ return new Altova.Xml.Meta.ComplexType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_LineNumberType] ); } }
	
		public LineNumberType(XmlNode init) : base(init)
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
				Altova.TypeInfo.MemberInfo __mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed];    
				// Text such as 0010 comes back unchanged, because the string accessor does no
				// numeric conversion.
				return XmlTreeOperations.CastToString(Node, __mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo __mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed];    
				XmlTreeOperations.SetValue(Node, __mi, value);
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
	
			public override object Current
			{
				get 
				{
					return new LineNumberType(((XmlNode)(InnerCurrent)));
				}
			}
		} // Enumerator
	} // LineNumberType

	#endregion AltovaXML class

	#region AltovaXML class

	/// <summary>
	/// Metadata-only partner of LineNumberType.
	/// </summary>
	public class LineNumberType2 : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get	{ return new Altova.Xml.Meta.SimpleType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_LineNumberType2] ); } }
	
		public LineNumberType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // LineNumberType2

	#endregion AltovaXML class
	#region AltovaXML class

	/// <summary>
	/// Holds one node whose text is read and written as a string.
	/// </summary>
	public class SOLMERENCodeType : TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get	{ return new Altova.Xml.Meta.ComplexType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_SOLMERENCodeType] ); } }
	
		public SOLMERENCodeType(XmlNode init) : base(init)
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
				Altova.TypeInfo.MemberInfo __mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed];    
				// The descriptor lookup and string read are repeated on each access; nothing is
				// cached on the wrapper.
				return XmlTreeOperations.CastToString(Node, __mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo __mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed];    
				XmlTreeOperations.SetValue(Node, __mi, value);
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
	
			public override object Current
			{
				get 
				{
					return new SOLMERENCodeType(((XmlNode)(InnerCurrent)));
				}
			}
		} // Enumerator
	} // SOLMERENCodeType

	#endregion AltovaXML class

	#region AltovaXML class

	/// <summary>
	/// Metadata-only partner of SOLMERENCodeType.
	/// </summary>
	public class SOLMERENCodeType2 : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get	{ return new Altova.Xml.Meta.SimpleType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_SOLMERENCodeType2] ); } }
	
		public SOLMERENCodeType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // SOLMERENCodeType2

	#endregion AltovaXML class
	#region AltovaXML class

	/// <summary>
	/// Holds one node whose text is read and written as a string.
	/// </summary>
	public class RevType : TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get	{ return new Altova.Xml.Meta.ComplexType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_RevType] ); } }
	
		public RevType(XmlNode init) : base(init)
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
				Altova.TypeInfo.MemberInfo __mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_RevType_altova_unnamed];    
				return XmlTreeOperations.CastToString(Node, __mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo __mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_RevType_altova_unnamed];    
				XmlTreeOperations.SetValue(Node, __mi, value);
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
	
			public override object Current
			{
				get 
				{
					// The cast assumes the inner sequence yields XmlNode items; any other item
					// makes Current throw.
					return new RevType(((XmlNode)(InnerCurrent)));
				}
			}
		} // Enumerator
	} // RevType

	#endregion AltovaXML class

	#region AltovaXML class

	/// <summary>
	/// Metadata-only partner of RevType.
	/// </summary>
	public class RevType2 : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get	{ return new Altova.Xml.Meta.SimpleType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_RevType2] ); } }
	
		public RevType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // RevType2

	#endregion AltovaXML class
	#region AltovaXML class

	/// <summary>
	/// Holds one node whose text is read and written as a free string; unlike MethodOfValuationType
	/// it offers no enumerated view.
	/// </summary>
	public class StatusType : TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get	{ return new Altova.Xml.Meta.ComplexType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_StatusType] ); } }
	
		public StatusType(XmlNode init) : base(init)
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
				Altova.TypeInfo.MemberInfo __mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_StatusType_altova_unnamed];    
				return XmlTreeOperations.CastToString(Node, __mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo __mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_StatusType_altova_unnamed];    
				// The setter does not compare the string against any list of allowed values.
				XmlTreeOperations.SetValue(Node, __mi, value);
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
	
			public override object Current
			{
				get 
				{
					return new StatusType(((XmlNode)(InnerCurrent)));
				}
			}
		} // Enumerator
	} // StatusType

	#endregion AltovaXML class

	#region AltovaXML class

	/// <summary>
	/// Metadata-only partner of StatusType.
	/// </summary>
	public class StatusType2 : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get	{ return new Altova.Xml.Meta.SimpleType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_StatusType2] ); } }
	
		public StatusType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // StatusType2

	#endregion AltovaXML class
	#region AltovaXML class

	/// <summary>
	/// Holds one node whose text is read and written as a string.
	/// </summary>
	public class ExtraSupplierDataType : TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get	{ return new Altova.Xml.Meta.ComplexType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_ExtraSupplierDataType] ); } }
	
		public ExtraSupplierDataType(XmlNode init) : base(init)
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
				Altova.TypeInfo.MemberInfo __mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed];    
				return XmlTreeOperations.CastToString(Node, __mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo __mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed];    
				// Writes through the unnamed-member descriptor, so only the node's text content is
				// replaced.
				XmlTreeOperations.SetValue(Node, __mi, value);
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
	
			public override object Current
			{
				get 
				{
					return new ExtraSupplierDataType(((XmlNode)(InnerCurrent)));
				}
			}
		} // Enumerator
	} // ExtraSupplierDataType

	#endregion AltovaXML class

	#region AltovaXML class

	/// <summary>
	/// Metadata-only partner of ExtraSupplierDataType.
	/// </summary>
	public class ExtraSupplierDataType2 : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get	{ return new Altova.Xml.Meta.SimpleType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_ExtraSupplierDataType2] ); } }
	
		public ExtraSupplierDataType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // ExtraSupplierDataType2

	#endregion AltovaXML class
	#region AltovaXML class

	/// <summary>
	/// Holds one node whose text is read and written as a string; it is paired with
	/// CompanyPartNumberType4 rather than a class ending in 2.
	/// </summary>
	public class CompanyPartNumberType3 : TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get	{ return new Altova.Xml.Meta.ComplexType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_CompanyPartNumberType3] ); } }
	
		public CompanyPartNumberType3(XmlNode init) : base(init)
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
				Altova.TypeInfo.MemberInfo __mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_CompanyPartNumberType3_altova_unnamed];    
				// Uses its own member index, so it reads only the text member recorded for this
				// type in the binder.
				return XmlTreeOperations.CastToString(Node, __mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo __mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_CompanyPartNumberType3_altova_unnamed];    
				XmlTreeOperations.SetValue(Node, __mi, value);
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
	
			public override object Current
			{
				get 
				{
					// Wraps each node of the sequence on demand, so iterating a large sequence
					// creates one short-lived wrapper per read of Current.
					return new CompanyPartNumberType3(((XmlNode)(InnerCurrent)));
				}
			}
		} // Enumerator
	} // CompanyPartNumberType3

	#endregion AltovaXML class

	#region AltovaXML class

	/// <summary>
	/// Metadata-only partner of CompanyPartNumberType3, offering just the SimpleType description
	/// and no text accessors.
	/// </summary>
	public class CompanyPartNumberType4 : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get	{ return new Altova.Xml.Meta.SimpleType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_CompanyPartNumberType4] ); } }
	
		public CompanyPartNumberType4(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // CompanyPartNumberType4

	#endregion AltovaXML class
}
