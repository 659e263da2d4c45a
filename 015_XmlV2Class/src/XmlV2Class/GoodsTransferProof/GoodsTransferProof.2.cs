/*
 * Typed wrappers over XML nodes of a goods transfer proof document, each reading and writing its
 * node through XmlTreeOperations. Every accessor first looks up a MemberInfo in the shared
 * GoodsTransferProof_TypeInfo.binder tables, which hold the schema metadata for all these classes.
 * Apart from LogMessageType, each element name has two classes: one exposes StaticInfo as a
 * ComplexType with a Value property and a nested Enumerator, the other exposes only StaticInfo as
 * a SimpleType. Each nested Enumerator wraps an inner IEnumerator and turns the current XmlNode
 * into a fresh wrapper instance.
 */
namespace XmlV2Class.GoodsTransferProof {
	using System;
	using System.Xml;
	using System.Collections;
	using System.Collections.Generic;
	using Altova.Collections;
	using Altova.Xml;
	using Altova.Types;

	#region Element LogMessage Class

	/// <summary>
	/// Wraps a log message node whose text is limited to the four strings listed as facets on its
	/// unnamed member, offering both enum and raw string access.
	/// </summary>
	public class LogMessageType : Altova.Xml.TypeBase {
		/// <summary>
		/// Builds a new ComplexType around the binder's type entry on every read, and hides the
		/// base StaticInfo through the new modifier.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_LogMessageType]);
			}
		}
		
		/// <summary>
		/// The setter uses each member's number, from 0 to 3, as an index into the facets list, so
		/// the order here must match the facet order; reordering members would make the setter
		/// write different strings.
		/// </summary>
		public enum EnumValues {
			eERROR,
			eOK,
			eUSER_PASSWORD_NOT_AUTHORIZED,
			eXML_NOT_VALID,
			Invalid = -1,
		}

		/// <summary>
		/// The node is kept by the base class; later reads and writes go straight to that node, so
		/// changes are seen by anyone holding the same node.
		/// </summary>
		public LogMessageType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
	
		/// <summary>
		/// Has an empty body in this class, so construction does nothing beyond storing the node.
		/// </summary>
		private void instantiateMembers() {}

		public EnumValues EnumerationValue {
			set {
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				// Only 0 through 3 pass this check; Invalid (-1) or any cast integer outside the
				// range throws before the node is touched. For example, eXML_NOT_VALID (3) writes
				// the string held in facets[3].
				if (value >= EnumValues.eERROR && value <= EnumValues.eXML_NOT_VALID)
					XmlTreeOperations.SetValue(this.Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
			get {
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				// Reads the node text as a string and asks GetEnumerationIndex for its index among
				// facets, passing 0 as the start and 3 + 1 = 4 as the end of the searched range.
				return (EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(this.Node, mi), (int)EnumValues.eERROR, (int)EnumValues.eXML_NOT_VALID + 1);
			}
		}

		/// <summary>
		/// Reads and writes the same unnamed member as EnumerationValue, but without the facet
		/// range check, so any string can be stored here.
		/// </summary>
		public string Value {
			set {
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
			get {
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, mi);
			}
		}
		/// <summary>
		/// Writes an xsi:type attribute in the XMLSchema-instance namespace whose value is the
		/// qualified name LogMessage with an empty namespace.
		/// </summary>
		public void SetXsiType() {
			XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("LogMessage",""));
		}

		/// <summary>
		/// Casts each item of the inner enumerator to XmlNode, so an item that is not a node throws
		/// InvalidCastException; every read of Current builds a new wrapper.
		/// </summary>
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new LogMessageType((XmlNode)InnerCurrent); } }
		}
	}

	#endregion Element LogMessage Class


	#region Element Comments Class

	/// <summary>
	/// Wraps a comments node whose text is exposed as an unrestricted string through its unnamed
	/// member.
	/// </summary>
	public class CommentsType5 : Altova.Xml.TypeBase {
		new public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_CommentsType5]);
			}
		}
		public CommentsType5(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
	
		private void instantiateMembers() {}

		/// <summary>
		/// Setting and getting both pass through the binder member, so the text is stored on the
		/// wrapped node itself rather than in this object.
		/// </summary>
		public string Value {
			set {
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_CommentsType5_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
			get {
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_CommentsType5_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, mi);
			}
		}

		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new CommentsType5((XmlNode)InnerCurrent); } }
		}
	}

	#endregion Element Comments Class


	#region Element Comments Class

	/// <summary>
	/// Second comments type, exposing only SimpleType metadata and no value accessor; its text is
	/// read through CommentsType5 or directly on the node.
	/// </summary>
	public class CommentsType6 : Altova.Xml.TypeBase {

		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_CommentsType6]);
			}
		}

		public CommentsType6(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
	
		private void instantiateMembers() {}
		
	}

	#endregion Element Comments Class


	#region Element RequisitionNumber Class

	/// <summary>
	/// Wraps a requisition number node as string text, following the same lookup-then-access
	/// pattern as CommentsType5.
	/// </summary>
	public class RequisitionNumberType3 : Altova.Xml.TypeBase {
		new public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_RequisitionNumberType3]);
			}
		}
		public RequisitionNumberType3(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
	
		private void instantiateMembers() {}

		/// <summary>
		/// The member lookup is repeated on every get and set, so nothing is cached between calls.
		/// </summary>
		public string Value {
			set {
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_RequisitionNumberType3_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
			get {
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_RequisitionNumberType3_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, mi);
			}
		}

		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new RequisitionNumberType3((XmlNode)InnerCurrent); } }
		}
	}

	#endregion Element RequisitionNumber Class


	#region Element RequisitionNumber Class

	/// <summary>
	/// Metadata-only counterpart of RequisitionNumberType3, holding SimpleType information from the
	/// binder.
	/// </summary>
	public class RequisitionNumberType4 : Altova.Xml.TypeBase {

		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_RequisitionNumberType4]);
			}
		}

		public RequisitionNumberType4(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
	
		private void instantiateMembers() {}
		
	}

	#endregion Element RequisitionNumber Class


	#region Element Area Class

	/// <summary>
	/// Wraps an area node whose text is exposed as a plain string.
	/// </summary>
	public class AreaType3 : Altova.Xml.TypeBase {
		new public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_AreaType3]);
			}
		}
		public AreaType3(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
	
		private void instantiateMembers() {}

		/// <summary>
		/// Values are passed to SetValue as given; this class adds no length or pattern check of
		/// its own.
		/// </summary>
		public string Value {
			set {
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_AreaType3_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
			get {
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_AreaType3_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, mi);
			}
		}

		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new AreaType3((XmlNode)InnerCurrent); } }
		}
	}

	#endregion Element Area Class


	#region Element Area Class

	/// <summary>
	/// Metadata-only counterpart of AreaType3 with no accessor for its text.
	/// </summary>
	public class AreaType4 : Altova.Xml.TypeBase {

		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_AreaType4]);
			}
		}

		public AreaType4(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
	
		private void instantiateMembers() {}
		
	}

	#endregion Element Area Class


	#region Element CompanyNumber Class

	/// <summary>
	/// Wraps a company number node; despite the name, its value is handled as a string, not as a
	/// number.
	/// </summary>
	public class CompanyNumberType7 : Altova.Xml.TypeBase {
		new public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_CompanyNumberType7]);
			}
		}
		public CompanyNumberType7(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
	
		private void instantiateMembers() {}

		/// <summary>
		/// Leading zeros or other formatting in the text are preserved, since no numeric conversion
		/// happens here.
		/// </summary>
		public string Value {
			set {
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_CompanyNumberType7_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
			get {
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_CompanyNumberType7_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, mi);
			}
		}

		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new CompanyNumberType7((XmlNode)InnerCurrent); } }
		}
	}

	#endregion Element CompanyNumber Class


	#region Element CompanyNumber Class

	/// <summary>
	/// Metadata-only counterpart of CompanyNumberType7.
	/// </summary>
	public class CompanyNumberType8 : Altova.Xml.TypeBase {

		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_CompanyNumberType8]);
			}
		}

		public CompanyNumberType8(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
	
		private void instantiateMembers() {}
		
	}

	#endregion Element CompanyNumber Class


	#region Element OrderNumber Class

	/// <summary>
	/// Wraps an order number node whose text is read and written as a string.
	/// </summary>
	public class OrderNumberType3 : Altova.Xml.TypeBase {
		new public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_OrderNumberType3]);
			}
		}
		public OrderNumberType3(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
	
		private void instantiateMembers() {}

		public string Value {
			set {
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_OrderNumberType3_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
			get {
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_OrderNumberType3_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, mi);
			}
		}

		/// <summary>
		/// Lets a collection of order number nodes be walked as OrderNumberType3 objects, one new
		/// wrapper per step.
		/// </summary>
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new OrderNumberType3((XmlNode)InnerCurrent); } }
		}
	}

	#endregion Element OrderNumber Class


	#region Element OrderNumber Class

	/// <summary>
	/// Metadata-only counterpart of OrderNumberType3.
	/// </summary>
	public class OrderNumberType4 : Altova.Xml.TypeBase {

		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_OrderNumberType4]);
			}
		}

		public OrderNumberType4(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
	
		private void instantiateMembers() {}
		
	}

	#endregion Element OrderNumber Class


	#region Element UnitPrice Class

	/// <summary>
	/// Wraps a unit price node, the only value class here typed as decimal rather than string.
	/// </summary>
	public class UnitPriceType7 : Altova.Xml.TypeBase {
		new public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_UnitPriceType7]);
			}
		}
		public UnitPriceType7(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
	
		private void instantiateMembers() {}

		/// <summary>
		/// The setter hands a decimal to the SetValue overload, and the getter converts the node
		/// text back through CastToDecimal; text that cannot be read as a decimal is handled by
		/// that call, not here.
		/// </summary>
		public decimal Value {
			set {
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_UnitPriceType7_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
			get {
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_UnitPriceType7_altova_unnamed];
				return XmlTreeOperations.CastToDecimal(this.Node, mi);
			}
		}

		/// <summary>
		/// Turns each node of an inner enumeration into a UnitPriceType7 so its decimal Value can
		/// be read directly.
		/// </summary>
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new UnitPriceType7((XmlNode)InnerCurrent); } }
		}
	}

	#endregion Element UnitPrice Class


	#region Element UnitPrice Class

	/// <summary>
	/// Metadata-only counterpart of UnitPriceType7 with SimpleType information and no Value
	/// property.
	/// </summary>
	public class UnitPriceType8 : Altova.Xml.TypeBase {

		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_UnitPriceType8]);
			}
		}

		public UnitPriceType8(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
	
		private void instantiateMembers() {}
		
	}

	#endregion Element UnitPrice Class


}
