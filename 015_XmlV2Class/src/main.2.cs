/*
 * Wraps nodes of an XML document in typed classes so callers can read and write node content as
 * decimal, bool, string or enumeration values instead of raw text. Each value class keeps only its
 * XmlNode and, on every access, looks up a member descriptor in the shared static
 * Part_by_Supplier_TypeInfo.binder tables by a fixed index constant. It then converts or writes
 * through XmlTreeOperations. The nested Enumerator classes turn an inner enumerator of XmlNode
 * items into fresh wrapper objects. The two enumeration classes map enum ordinals to facet strings
 * at an offset of one, and the classes ending in 2 or 4 expose only SimpleType metadata.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using Altova.Types;
using Altova.Xml;
using System.Collections.Generic;

namespace XmlV2Class
{
	namespace Part_by_Supplier
	{
	#region Global typedefs
	/// <summary>
	/// Complex data type "CapacityType"
	/// </summary>
	public class CapacityType : Altova.Xml.TypeBase
	{
	#region "Static methods"
		/// <summary>
		/// StaticInfo builds a new ComplexType on every get around the binder.Types entry at the
		/// CapacityType index, so two reads give distinct objects over the same type entry.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_CapacityType]);}}
	#endregion
		/// <summary>
		/// The node passed in is handed to TypeBase; this class keeps no copy of the value, so
		/// every Value get or set goes back to the node itself.
		/// </summary>
		public CapacityType(System.Xml.XmlNode init) : base(init)
		{
			// instantiateMembers has an empty body, so construction does nothing beyond what the
			// base constructor does with the node.
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Returns/sets the content of the node represented by this object as a value of type "xs:decimal".
		/// </summary>
		public decimal Value
		{
			get
			{
				// The descriptor is fetched from the shared binder table on each access rather
				// than held in a field. The getter and setter therefore stay consistent only while
				// both use this same _altova_mi_altova_CapacityType_altova_unnamed index.
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_CapacityType_altova_unnamed];
				// CastToDecimal gets both the node and the descriptor, so turning the node's text
				// into a decimal is left wholly to XmlTreeOperations. Whatever it does with empty
				// or non-numeric text is what this getter returns or throws.
				return Altova.Xml.XmlTreeOperations.CastToDecimal(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_CapacityType_altova_unnamed];
				// SetValue receives the same node and descriptor as the getter, so reads and
				// writes address the same content.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		/// <summary>
		/// Enumerator adapts a plain IEnumerator whose items are XmlNode objects, so that each
		/// element seen through Current is a CapacityType.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// A new wrapper is built on every read of Current, so reading it twice gives two
				// objects over one node. The cast throws InvalidCastException if an inner item is
				// not an XmlNode.
				get { return new CapacityType((System.Xml.XmlNode) InnerCurrent); }
			}
		}
	}// end class CapacityType
	/// <summary>
	/// CapacityType2 pairs a node with SimpleType metadata only. Unlike CapacityType, it defines no
	/// Value property and no Enumerator of its own.
	/// </summary>
	public class CapacityType2 : Altova.Xml.TypeBase
	{
	#region "Static methods"
		/// <summary>
		/// Uses a separate CapacityType2 index constant and wraps the entry as a SimpleType, not a
		/// ComplexType, so its metadata is distinct from CapacityType's.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_CapacityType2]);}}
	#endregion
		public CapacityType2(System.Xml.XmlNode init) : base(init)
		{
			// As in the other classes, instantiateMembers does nothing here, so the node is the
			// only state this wrapper holds.
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
	}// end class CapacityType2
	/// <summary>
	/// Complex data type "ActiveType"
	/// </summary>
	public class ActiveType : Altova.Xml.TypeBase
	{
	#region "Static methods"
		/// <summary>
		/// Same pattern as CapacityType, but the type entry is looked up at the ActiveType index.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_ActiveType]);}}
	#endregion
		public ActiveType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Returns/sets the content of the node represented by this object as a value of type "xs:boolean".
		/// </summary>
		public bool Value
		{
			get
			{
				// The ActiveType member index is read again inside each accessor, so the getter
				// and the setter share no cached descriptor.
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_ActiveType_altova_unnamed];
				// CastToBool converts the node content using the ActiveType descriptor, and any
				// parse rule for true or false text lies inside that call.
				return Altova.Xml.XmlTreeOperations.CastToBool(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_ActiveType_altova_unnamed];
				// Because value is a bool here, C# overload resolution chooses the SetValue that
				// accepts a bool rather than the decimal or string forms used by other classes.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Each enumerated node is wrapped in a new ActiveType, with the same cast to
				// XmlNode as the other enumerators.
				get { return new ActiveType((System.Xml.XmlNode) InnerCurrent); }
			}
		}
	}// end class ActiveType
	/// <summary>
	/// ActiveType2 exposes only SimpleType metadata for the ActiveType2 index and has no accessor
	/// for the node content.
	/// </summary>
	public class ActiveType2 : Altova.Xml.TypeBase
	{
	#region "Static methods"
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_ActiveType2]);}}
	#endregion
		public ActiveType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
	}// end class ActiveType2
	/// <summary>
	/// Complex data type "CompanyNumberType"
	/// </summary>
	public class CompanyNumberType : Altova.Xml.TypeBase
	{
	#region "Static methods"
		/// <summary>
		/// The metadata entry comes from the CompanyNumberType index, and a new ComplexType wrapper
		/// is returned on every call.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_CompanyNumberType]);}}
	#endregion
		public CompanyNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Returns/sets the content of the node represented by this object as a value of type "xs:string".
		/// </summary>
		public string Value
		{
			get
			{
				// The string member descriptor is resolved from the binder table on each get.
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_CompanyNumberType_altova_unnamed];
				// CastToString hands back the node content as text, so no numeric or boolean
				// parsing happens for this type.
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_CompanyNumberType_altova_unnamed];
				// The string overload of SetValue writes the text into the node unchanged by this
				// class.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Current wraps each inner XmlNode in a fresh CompanyNumberType.
				get { return new CompanyNumberType((System.Xml.XmlNode) InnerCurrent); }
			}
		}
	}// end class CompanyNumberType
	/// <summary>
	/// CompanyNumberType2 carries only SimpleType metadata, read through its own index constant.
	/// </summary>
	public class CompanyNumberType2 : Altova.Xml.TypeBase
	{
	#region "Static methods"
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_CompanyNumberType2]);}}
	#endregion
		public CompanyNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
	}// end class CompanyNumberType2
	/// <summary>
	/// Complex data type "CompanyPartNumberType"
	/// </summary>
	public class CompanyPartNumberType : Altova.Xml.TypeBase
	{
	#region "Static methods"
		/// <summary>
		/// Type metadata for CompanyPartNumberType, read at its own index in binder.Types.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_CompanyPartNumberType]);}}
	#endregion
		public CompanyPartNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Returns/sets the content of the node represented by this object as a value of type "xs:string".
		/// </summary>
		public string Value
		{
			get
			{
				// Reads through the CompanyPartNumberType member descriptor. A change to that
				// index in Part_by_Supplier_TypeInfo changes what both accessors reach.
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_CompanyPartNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_CompanyPartNumberType_altova_unnamed];
				// Writes the string back through the same descriptor the getter uses.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Wraps each XmlNode yielded by the inner enumerator as a new
				// CompanyPartNumberType.
				get { return new CompanyPartNumberType((System.Xml.XmlNode) InnerCurrent); }
			}
		}
	}// end class CompanyPartNumberType
	/// <summary>
	/// CompanyPartNumberType2 has no Value property; StaticInfo is its only typed member.
	/// </summary>
	public class CompanyPartNumberType2 : Altova.Xml.TypeBase
	{
	#region "Static methods"
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_CompanyPartNumberType2]);}}
	#endregion
		public CompanyPartNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
	}// end class CompanyPartNumberType2
	/// <summary>
	/// Complex data type "SupplierNumberType"
	/// </summary>
	public class SupplierNumberType : Altova.Xml.TypeBase
	{
	#region "Static methods"
		/// <summary>
		/// SupplierNumberType metadata is looked up at its own index and wrapped as a ComplexType
		/// on every get.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_SupplierNumberType]);}}
	#endregion
		public SupplierNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Returns/sets the content of the node represented by this object as a value of type "xs:string".
		/// </summary>
		public string Value
		{
			get
			{
				// Each string read resolves the SupplierNumberType descriptor and passes it with
				// the node to CastToString.
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_SupplierNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_SupplierNumberType_altova_unnamed];
				// The setter mirrors the getter's descriptor lookup, so both touch the same
				// content of the node.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Current builds a new SupplierNumberType for each inner XmlNode.
				get { return new SupplierNumberType((System.Xml.XmlNode) InnerCurrent); }
			}
		}
	}// end class SupplierNumberType
	/// <summary>
	/// SupplierNumberType2 wraps its node with SimpleType metadata only.
	/// </summary>
	public class SupplierNumberType2 : Altova.Xml.TypeBase
	{
	#region "Static methods"
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_SupplierNumberType2]);}}
	#endregion
		public SupplierNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
	}// end class SupplierNumberType2
	/// <summary>
	/// Complex data type "SupplierPartNumberType"
	/// </summary>
	public class SupplierPartNumberType : Altova.Xml.TypeBase
	{
	#region "Static methods"
		/// <summary>
		/// Metadata for SupplierPartNumberType, read from binder.Types at its own index.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_SupplierPartNumberType]);}}
	#endregion
		public SupplierPartNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Returns/sets the content of the node represented by this object as a value of type "xs:string".
		/// </summary>
		public string Value
		{
			get
			{
				// The text is read as-is through CastToString with the SupplierPartNumberType
				// descriptor.
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_SupplierPartNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_SupplierPartNumberType_altova_unnamed];
				// Writes the string through SetValue with the same descriptor as the getter.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// A fresh SupplierPartNumberType is created on every read of Current.
				get { return new SupplierPartNumberType((System.Xml.XmlNode) InnerCurrent); }
			}
		}
	}// end class SupplierPartNumberType
	/// <summary>
	/// SupplierPartNumberType2 holds only SimpleType metadata for its own index.
	/// </summary>
	public class SupplierPartNumberType2 : Altova.Xml.TypeBase
	{
	#region "Static methods"
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_SupplierPartNumberType2]);}}
	#endregion
		public SupplierPartNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
	}// end class SupplierPartNumberType2
	/// <summary>
	/// Complex data type "DescriptionType3"
	/// </summary>
	public class DescriptionType3 : Altova.Xml.TypeBase
	{
	#region "Static methods"
		/// <summary>
		/// DescriptionType3 metadata comes from the DescriptionType3 index as a ComplexType.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_DescriptionType3]);}}
	#endregion
		public DescriptionType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Returns/sets the content of the node represented by this object as a value of type "xs:string".
		/// </summary>
		public string Value
		{
			get
			{
				// Both description accessors resolve the DescriptionType3 member descriptor fresh
				// on each call.
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_DescriptionType3_altova_unnamed];
				// CastToString returns the node content as text without any range or enumeration
				// check in this class.
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_DescriptionType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Each enumerated XmlNode becomes a new DescriptionType3.
				get { return new DescriptionType3((System.Xml.XmlNode) InnerCurrent); }
			}
		}
	}// end class DescriptionType3
	/// <summary>
	/// DescriptionType4 is the SimpleType counterpart of DescriptionType3 and takes its metadata
	/// from the DescriptionType4 index. It has no Value accessor or Enumerator.
	/// </summary>
	public class DescriptionType4 : Altova.Xml.TypeBase
	{
	#region "Static methods"
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_DescriptionType4]);}}
	#endregion
		public DescriptionType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
	}// end class DescriptionType4
	/// <summary>
	/// Complex data type "RelationTypeType"
	/// </summary>
	public class RelationTypeType : Altova.Xml.TypeBase
	{
	#region "Static methods"
		/// <summary>
		/// Type metadata for RelationTypeType, returned as a new ComplexType around the
		/// RelationTypeType entry.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_RelationTypeType]);}}
	#endregion
		/// <summary>
		/// Enumeration values for type RelationTypeType
		/// </summary>
		public enum EnumValues
		{
			/// <summary>
			/// By position eCLIENT is 0 and eSUPPLIER is 1. The setter adds one to these, so they
			/// select facets 1 and 2.
			/// </summary>
			eCLIENT,
			eSUPPLIER,
			/// <summary>
			/// Invalid is set to -1 explicitly, which falls outside the 0..eSUPPLIER range the
			/// setter accepts, so assigning it always throws.
			/// </summary>
			Invalid = -1,
		}
		public RelationTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Returns/sets the content of the node represented by this object as a value of type "enumeration".
		/// </summary>
		public RelationTypeType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
				// The node text is read as a string and passed with the bounds 1 and 2 to
				// GetEnumerationIndex, and the int result is cast to EnumValues. Those bounds
				// cover the same facet positions 1 and 2 that the setter writes, so text equal to
				// facets[2].stringValue lines up with eSUPPLIER.
				return (RelationTypeType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi), 1, 2);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
				// Only ordinals 0 through eSUPPLIER pass; eCLIENT (0) writes facets[1].stringValue
				// and eSUPPLIER (1) writes facets[2].stringValue. Any other value, including
				// Invalid or a cast such as (EnumValues)5, throws IndexOutOfRangeException before
				// the node is touched.
				if (value >= 0 && value <= RelationTypeType.EnumValues.eSUPPLIER) Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value+1].stringValue);
				else throw new IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Returns/sets the content of the node represented by this object as a value of type "xs:string".
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
				// Gives the raw text of the same member that EnumerationValue decodes, so both
				// properties read the same node content.
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
				// Unlike the EnumerationValue setter, this setter applies no facet range check and
				// passes any string straight to SetValue.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		/// <summary>
		/// SetXsiType sets an xsi:type attribute in the XML Schema instance namespace, naming the
		/// local name RelationType with no namespace on the XmlQualifiedName. The name written is
		/// RelationType, not the class name RelationTypeType.
		/// </summary>
		public void SetXsiType() { Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("RelationType")); }

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Current yields a new RelationTypeType for each inner XmlNode.
				get { return new RelationTypeType((System.Xml.XmlNode) InnerCurrent); }
			}
		}
	}// end class RelationTypeType
	/// <summary>
	/// Complex data type "MethodOfValuationType"
	/// </summary>
	public class MethodOfValuationType : Altova.Xml.TypeBase
	{
	#region "Static methods"
		/// <summary>
		/// MethodOfValuationType metadata, read at its own index in binder.Types.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_MethodOfValuationType]);}}
	#endregion
		/// <summary>
		/// Enumeration values for type MethodOfValuationType
		/// </summary>
		public enum EnumValues
		{
			/// <summary>
			/// The eleven named members take ordinals 0 through 10 in this order. Reordering them
			/// changes which facet string each one reads and writes.
			/// </summary>
			eTRANSACTION_VALUE_SIMILAR_GOODS,
			eMERCHANTABILITY,
			eTRANSACTION_VALUE_OF_GOODS,
			eTRANSACTION_VALUE_OF_IDENTICAL_GOODS,
			eVALUE_OF_SALES_PRICE,
			eREBUILT_VALUE,
			eTRANSACTION_VALUE_OF_LAST_RESORT,
			eLAST_RESORT_GOODS_TRANSACTION_VALUE_OF_IDENTICAL,
			eLAST_RESORT_TRANSACTION_VALUE_OF_GOODS_LIKE,
			eLAST_RESORT_UNIT_PRICE_VALUE_SALE,
			eREBUILT_VALUE_LAST_RESORT,
			/// <summary>
			/// Invalid is -1, below the setter's lower bound of 0, so it can never be written.
			/// </summary>
			Invalid = -1,
		}
		public MethodOfValuationType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Returns/sets the content of the node represented by this object as a value of type "enumeration".
		/// </summary>
		public MethodOfValuationType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				// GetEnumerationIndex receives the node's text with the bounds 1 and 11, the same
				// facet positions the setter can reach. For example, text equal to
				// facets[3].stringValue lines up with eTRANSACTION_VALUE_OF_GOODS, ordinal 2.
				return (MethodOfValuationType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi), 1, 11);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				// The upper bound is the last named member, eREBUILT_VALUE_LAST_RESORT (10), which
				// writes facets[11]. A member added after it would be rejected here until this
				// comparison and the getter's bound 11 are both changed.
				if (value >= 0 && value <= MethodOfValuationType.EnumValues.eREBUILT_VALUE_LAST_RESORT) Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value+1].stringValue);
				else throw new IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Returns/sets the content of the node represented by this object as a value of type "xs:string".
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				// Writes any string without the enumeration check, so text outside the facet list
				// can still be stored through this property.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		/// <summary>
		/// Adds xsi:type with the local name MethodOfValuation, which is shorter than the class
		/// name, in the XML Schema instance namespace.
		/// </summary>
		public void SetXsiType() { Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("MethodOfValuation")); }

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Each inner XmlNode is wrapped as a new MethodOfValuationType.
				get { return new MethodOfValuationType((System.Xml.XmlNode) InnerCurrent); }
			}
		}
	}// end class MethodOfValuationType
	/// <summary>
	/// Complex data type "UnitPriceType"
	/// </summary>
	public class UnitPriceType : Altova.Xml.TypeBase
	{
	#region "Static methods"
		/// <summary>
		/// UnitPriceType metadata comes from its own index as a ComplexType.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_UnitPriceType]);}}
	#endregion
		public UnitPriceType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Returns/sets the content of the node represented by this object as a value of type "xs:decimal".
		/// </summary>
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_UnitPriceType_altova_unnamed];
				// The price is read as a decimal through CastToDecimal with the UnitPriceType
				// descriptor, not stored in this object.
				return Altova.Xml.XmlTreeOperations.CastToDecimal(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_UnitPriceType_altova_unnamed];
				// The decimal overload of SetValue writes the price back through the same
				// descriptor.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// A fresh UnitPriceType wraps every node the inner enumerator yields.
				get { return new UnitPriceType((System.Xml.XmlNode) InnerCurrent); }
			}
		}
	}// end class UnitPriceType
	/// <summary>
	/// UnitPriceType2 offers only SimpleType metadata for its own index.
	/// </summary>
	public class UnitPriceType2 : Altova.Xml.TypeBase
	{
	#region "Static methods"
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_UnitPriceType2]);}}
	#endregion
		public UnitPriceType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
	}// end class UnitPriceType2
	/// <summary>
	/// Complex data type "HTSSupplierType"
	/// </summary>
	public class HTSSupplierType : Altova.Xml.TypeBase
	{
	#region "Static methods"
		/// <summary>
		/// HTSSupplierType metadata, read at the HTSSupplierType index.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_HTSSupplierType]);}}
	#endregion
		public HTSSupplierType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Returns/sets the content of the node represented by this object as a value of type "xs:string".
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_HTSSupplierType_altova_unnamed];
				// The content is returned as a string through the HTSSupplierType descriptor, so
				// any text stored in the node comes back unparsed.
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_HTSSupplierType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Current wraps each inner XmlNode in a new HTSSupplierType.
				get { return new HTSSupplierType((System.Xml.XmlNode) InnerCurrent); }
			}
		}
	}// end class HTSSupplierType
	/// <summary>
	/// HTSSupplierType2 has only StaticInfo as typed metadata and no content accessor.
	/// </summary>
	public class HTSSupplierType2 : Altova.Xml.TypeBase
	{
	#region "Static methods"
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_HTSSupplierType2]);}}
	#endregion
		public HTSSupplierType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
	}// end class HTSSupplierType2
	/// <summary>
	/// Complex data type "DedicatedTimeType"
	/// </summary>
	public class DedicatedTimeType : Altova.Xml.TypeBase
	{
	#region "Static methods"
		/// <summary>
		/// DedicatedTimeType metadata is wrapped as a ComplexType from its own binder entry.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_DedicatedTimeType]);}}
	#endregion
		public DedicatedTimeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Returns/sets the content of the node represented by this object as a value of type "xs:decimal".
		/// </summary>
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_DedicatedTimeType_altova_unnamed];
				// Decimal conversion of the node content is left to CastToDecimal with the
				// DedicatedTimeType descriptor.
				return Altova.Xml.XmlTreeOperations.CastToDecimal(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_DedicatedTimeType_altova_unnamed];
				// Writes the decimal back through the descriptor the getter used.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Builds a new DedicatedTimeType on each read of Current.
				get { return new DedicatedTimeType((System.Xml.XmlNode) InnerCurrent); }
			}
		}
	}// end class DedicatedTimeType
	/// <summary>
	/// DedicatedTimeType2 carries SimpleType metadata only.
	/// </summary>
	public class DedicatedTimeType2 : Altova.Xml.TypeBase
	{
	#region "Static methods"
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_DedicatedTimeType2]);}}
	#endregion
		public DedicatedTimeType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
	}// end class DedicatedTimeType2
	/// <summary>
	/// Complex data type "TransitTimeType"
	/// </summary>
	public class TransitTimeType : Altova.Xml.TypeBase
	{
	#region "Static methods"
		/// <summary>
		/// TransitTimeType metadata, read from binder.Types at its own index.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_TransitTimeType]);}}
	#endregion
		public TransitTimeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Returns/sets the content of the node represented by this object as a value of type "xs:decimal".
		/// </summary>
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_TransitTimeType_altova_unnamed];
				// Reads the node as a decimal through the TransitTimeType descriptor.
				return Altova.Xml.XmlTreeOperations.CastToDecimal(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_TransitTimeType_altova_unnamed];
				// SetValue stores the decimal into the same node through the matching descriptor.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Each enumerated node becomes a new TransitTimeType.
				get { return new TransitTimeType((System.Xml.XmlNode) InnerCurrent); }
			}
		}
	}// end class TransitTimeType
	/// <summary>
	/// TransitTimeType2 exposes only SimpleType metadata.
	/// </summary>
	public class TransitTimeType2 : Altova.Xml.TypeBase
	{
	#region "Static methods"
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_TransitTimeType2]);}}
	#endregion
		public TransitTimeType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
	}// end class TransitTimeType2
	/// <summary>
	/// Complex data type "HandlingTimeType"
	/// </summary>
	public class HandlingTimeType : Altova.Xml.TypeBase
	{
	#region "Static methods"
		/// <summary>
		/// HandlingTimeType metadata comes from its own binder entry, as a new ComplexType on each
		/// get.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_HandlingTimeType]);}}
	#endregion
		public HandlingTimeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Returns/sets the content of the node represented by this object as a value of type "xs:decimal".
		/// </summary>
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_HandlingTimeType_altova_unnamed];
				// The decimal read goes through CastToDecimal with the HandlingTimeType descriptor
				// fetched just above.
				return Altova.Xml.XmlTreeOperations.CastToDecimal(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_HandlingTimeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Current returns a fresh HandlingTimeType for each inner XmlNode.
				get { return new HandlingTimeType((System.Xml.XmlNode) InnerCurrent); }
			}
		}
	}// end class HandlingTimeType
	/// <summary>
	/// HandlingTimeType2 pairs a node with SimpleType metadata only.
	/// </summary>
	public class HandlingTimeType2 : Altova.Xml.TypeBase
	{
	#region "Static methods"
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_HandlingTimeType2]);}}
	#endregion
		public HandlingTimeType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
	}// end class HandlingTimeType2
	/// <summary>
	/// Complex data type "ToleranceType"
	/// </summary>
	public class ToleranceType : Altova.Xml.TypeBase
	{
	#region "Static methods"
		/// <summary>
		/// ToleranceType metadata, read at the ToleranceType index.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_ToleranceType]);}}
	#endregion
		public ToleranceType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Returns/sets the content of the node represented by this object as a value of type "xs:decimal".
		/// </summary>
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed];
				// Reads the tolerance as a decimal through CastToDecimal with the ToleranceType
				// descriptor.
				return Altova.Xml.XmlTreeOperations.CastToDecimal(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed];
				// Writes the decimal back with the same descriptor, so get and set address the
				// same content.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Each node from the inner enumerator is wrapped as a new ToleranceType.
				get { return new ToleranceType((System.Xml.XmlNode) InnerCurrent); }
			}
		}
	}// end class ToleranceType
	/// <summary>
	/// ToleranceType2 is the SimpleType counterpart of ToleranceType and has no Value property or
	/// Enumerator.
	/// </summary>
	public class ToleranceType2 : Altova.Xml.TypeBase
	{
	#region "Static methods"
		/// <summary>
		/// Wraps the binder entry at the ToleranceType2 index as a SimpleType.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_ToleranceType2]);}}
	#endregion
		public ToleranceType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
	}// end class ToleranceType2
	#endregion
	}
//namespace
}
