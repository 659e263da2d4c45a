/*
 * Typed wrappers for the invoice schema's small value types, each wrapping a System.Xml.XmlNode
 * through TypeBase and reading or writing that node's text content. Every property access fetches
 * the member descriptor for the text from the shared Logistic_Invoice_TypeInfo.binder tables, and
 * StaticInfo builds its metadata object from the same tables. Enumerated types translate between
 * the text and their EnumValues members: the getter calls GetEnumerationIndex with an offset of 1
 * and the member count, and the setter range-checks the member and writes facets[value + 1]. Value
 * passes the raw string both ways without that check, and each nested Enumerator turns a sequence
 * of nodes into new wrappers of its outer class.
 */
using System;
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.Logistic_Invoice
{
#region Class XmlV2Class.Logistic_Invoice.UsageTypeType
	/// <summary>
	/// Declares no fields of its own, so all reads and writes go to the wrapped node, and two
	/// wrappers over the same node see each other's changes.
	/// </summary>
	public class UsageTypeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds a new ComplexType around the binder's entry for this type on every read, so two
		/// reads never return the same object and reference comparison between them fails.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_UsageTypeType]);
			}
		}

		#region Constructors
		/// <summary>
		/// Hands the node to TypeBase and then runs instantiateMembers, whose body is empty, so
		/// nothing here checks that the node matches the type.
		/// </summary>
		public UsageTypeType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		
		#endregion // Constructors

		private void instantiateMembers()
		{
		}

			/// <summary>
			/// Maps the node text to an enum member through the facet list starting at index 1,
			/// with a count of 4. The getter and setter share that offset, so member n always pairs
			/// with facets[n + 1].
			/// </summary>
			public UsageTypeType.EnumValues EnumerationValue
			{
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_UsageTypeType_altova_unnamed];
					return (UsageTypeType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 1, 4);
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_UsageTypeType_altova_unnamed];
					// Only 0 to 3 pass. For example, eCHARTER (3) writes facets[4].stringValue,
					// while Invalid (-1) or a cast integer such as 4 throws
					// IndexOutOfRangeException before the node is touched.
					if ((int)value >= 0 && (int)value < 4) Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value + 1].stringValue);
					else throw new System.IndexOutOfRangeException();
				}
			}
			/// <summary>
			/// Reads and writes the text without the enum range check, so a string outside the
			/// facet values can be stored here; EnumerationValue then returns whatever
			/// GetEnumerationIndex gives for that string.
			/// </summary>
			public string Value
			{
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_UsageTypeType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_UsageTypeType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}


		/// <summary>
		/// Adds an xsi:type attribute in the XML Schema instance namespace naming UsageType with an
		/// empty namespace. The name is the class name without its trailing Type, as in every
		/// SetXsiType in this namespace.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", @"http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("UsageType", ""));
		}
		/// <summary>
		/// Adapts a plain IEnumerator of nodes. Current builds a new UsageTypeType on each read,
		/// and an item that is not an XmlNode fails the cast with InvalidCastException.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new UsageTypeType((System.Xml.XmlNode) InnerCurrent); }
			}
		}

		#region EnumValues enum
		/// <summary>
		/// Member numbers are the indexes EnumerationValue works with. Invalid sits at -1, outside
		/// the accepted 0 to 3, so the setter always rejects it.
		/// </summary>
		public enum EnumValues
		{
			eDISTANCE,	// 0
			eWEIGHT,	// 1
			eFULL_EQUIPMENT,	// 2
			eCHARTER,	// 3
			Invalid = -1
		}
		#endregion
	}
#endregion

#region Class XmlV2Class.Logistic_Invoice.CostTypeType
	/// <summary>
	/// Same layout as UsageTypeType but with a two-member enumeration, so the getter passes a count
	/// of 2 and the setter accepts only 0 and 1.
	/// </summary>
	public class CostTypeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// A new metadata object is built from the CostTypeType binder entry on each read.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_CostTypeType]);
			}
		}

		#region Constructors
		/// <summary>
		/// Runs the empty instantiateMembers hook after the base call. Passing a node of another
		/// type is not detected here.
		/// </summary>
		public CostTypeType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		
		#endregion // Constructors

		private void instantiateMembers()
		{
		}

			/// <summary>
			/// Reads the text and looks it up among two facets starting at index 1.
			/// </summary>
			public CostTypeType.EnumValues EnumerationValue
			{
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_CostTypeType_altova_unnamed];
					return (CostTypeType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 1, 2);
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_CostTypeType_altova_unnamed];
					// eFLAT (1) writes facets[2].stringValue and ePER (0) writes facets[1]. A
					// value of 2 fails the < 2 bound and throws without changing the node.
					if ((int)value >= 0 && (int)value < 2) Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value + 1].stringValue);
					else throw new System.IndexOutOfRangeException();
				}
			}
			/// <summary>
			/// Bypasses the two-value range check, so any string can be written.
			/// </summary>
			public string Value
			{
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_CostTypeType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_CostTypeType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}


		public void SetXsiType()
		{
			// Names CostType, with no namespace, in the xsi:type attribute.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", @"http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("CostType", ""));
		}
		/// <summary>
		/// Each read of Current wraps the inner item in a fresh CostTypeType.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new CostTypeType((System.Xml.XmlNode) InnerCurrent); }
			}
		}

		#region EnumValues enum
		/// <summary>
		/// The order of these members must stay in step with the facet order, because the setter
		/// picks the facet by member number.
		/// </summary>
		public enum EnumValues
		{
			ePER,	// 0
			eFLAT,	// 1
			Invalid = -1
		}
		#endregion
	}
#endregion

#region Class XmlV2Class.Logistic_Invoice.MinimumTypeType
	/// <summary>
	/// Two-member enumerated wrapper, laid out like CostTypeType but reading the MinimumTypeType
	/// member descriptor.
	/// </summary>
	public class MinimumTypeType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_MinimumTypeType]);
			}
		}

		#region Constructors
		/// <summary>
		/// Constructs over the given node and calls the empty member hook.
		/// </summary>
		public MinimumTypeType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		
		#endregion // Constructors

		private void instantiateMembers()
		{
		}

			/// <summary>
			/// Converts between the node text and the two-member enum through GetEnumerationIndex
			/// with offset 1 and count 2.
			/// </summary>
			public MinimumTypeType.EnumValues EnumerationValue
			{
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_MinimumTypeType_altova_unnamed];
					return (MinimumTypeType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 1, 2);
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_MinimumTypeType_altova_unnamed];
					// eCOST (1) is written as facets[2].stringValue. Invalid or any integer above
					// 1 raises IndexOutOfRangeException instead.
					if ((int)value >= 0 && (int)value < 2) Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value + 1].stringValue);
					else throw new System.IndexOutOfRangeException();
				}
			}
			/// <summary>
			/// Raw text access with no facet check.
			/// </summary>
			public string Value
			{
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_MinimumTypeType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_MinimumTypeType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}


		public void SetXsiType()
		{
			// The attribute value is MinimumType in the empty namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", @"http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("MinimumType", ""));
		}
		/// <summary>
		/// Yields a new MinimumTypeType per item of the wrapped node sequence.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new MinimumTypeType((System.Xml.XmlNode) InnerCurrent); }
			}
		}

		#region EnumValues enum
		/// <summary>
		/// Member numbers 0 and 1 index the facets at 1 and 2.
		/// </summary>
		public enum EnumValues
		{
			eUM,	// 0
			eCOST,	// 1
			Invalid = -1
		}
		#endregion
	}
#endregion

#region Class XmlV2Class.Logistic_Invoice.NumberLibraryType
	/// <summary>
	/// Complex type with text content but no enumeration, so it offers only the raw Value accessor
	/// and no SetXsiType.
	/// </summary>
	public class NumberLibraryType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Returns ComplexType metadata, unlike NumberLibraryType2 below, which returns SimpleType.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_NumberLibraryType]);
			}
		}

		#region Constructors
		/// <summary>
		/// Base call, then the empty instantiateMembers hook.
		/// </summary>
		public NumberLibraryType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		
		#endregion // Constructors

		private void instantiateMembers()
		{
		}

			/// <summary>
			/// Each get and set looks up the member descriptor again from the binder, and no value
			/// is cached in the wrapper.
			/// </summary>
			public string Value
			{
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_NumberLibraryType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_NumberLibraryType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}



		/// <summary>
		/// Turns each node from the inner enumerator into a new NumberLibraryType.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new NumberLibraryType((System.Xml.XmlNode) InnerCurrent); }
			}
		}

	}
#endregion

#region Class XmlV2Class.Logistic_Invoice.NumberLibraryType2
	/// <summary>
	/// Simple-type class that declares no accessors, so its node content can be reached only
	/// through TypeBase's own members.
	/// </summary>
	public class NumberLibraryType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Wraps the binder entry in SimpleType rather than ComplexType, and builds it anew on each
		/// read.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_NumberLibraryType2]);
			}
		}

		#region Constructors
		/// <summary>
		/// Hands the node to the base and runs the empty hook.
		/// </summary>
		public NumberLibraryType2(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		
		#endregion // Constructors

		private void instantiateMembers()
		{
		}
	}
#endregion

#region Class XmlV2Class.Logistic_Invoice.EventTypeType
	/// <summary>
	/// Three-member enumerated wrapper: the getter passes a count of 3 and the setter accepts 0 to
	/// 2.
	/// </summary>
	public class EventTypeType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_EventTypeType]);
			}
		}

		#region Constructors
		/// <summary>
		/// Calls instantiateMembers, which does nothing, after storing the node through the base.
		/// </summary>
		public EventTypeType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		
		#endregion // Constructors

		private void instantiateMembers()
		{
		}

			/// <summary>
			/// Looks the node text up among three facets beginning at index 1.
			/// </summary>
			public EventTypeType.EnumValues EnumerationValue
			{
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
					return (EventTypeType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 1, 3);
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
					// eMonthly (2) writes facets[3].stringValue and eDaily (0) writes facets[1]. A
					// value of 3 or -1 throws.
					if ((int)value >= 0 && (int)value < 3) Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value + 1].stringValue);
					else throw new System.IndexOutOfRangeException();
				}
			}
			/// <summary>
			/// Lets a caller store any text, including strings that match none of the three facets.
			/// </summary>
			public string Value
			{
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}


		public void SetXsiType()
		{
			// Sets xsi:type to EventType, with no namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", @"http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("EventType", ""));
		}
		/// <summary>
		/// Current wraps the inner item in a fresh EventTypeType each time it is read.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new EventTypeType((System.Xml.XmlNode) InnerCurrent); }
			}
		}

		#region EnumValues enum
		/// <summary>
		/// eDaily through eMonthly map to facets 1 through 3. Invalid is not writable.
		/// </summary>
		public enum EnumValues
		{
			eDaily,	// 0
			eWeekly,	// 1
			eMonthly,	// 2
			Invalid = -1
		}
		#endregion
	}
#endregion

#region Class XmlV2Class.Logistic_Invoice.LogMessageType
	/// <summary>
	/// Four-member enumerated wrapper whose xsi:type name is LogMessage, not LogMessageType.
	/// </summary>
	public class LogMessageType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds ComplexType metadata from the LogMessageType binder entry.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_LogMessageType]);
			}
		}

		#region Constructors
		/// <summary>
		/// Base call plus the empty hook, with no validation of the node.
		/// </summary>
		public LogMessageType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		
		#endregion // Constructors

		private void instantiateMembers()
		{
		}

			/// <summary>
			/// Reads the text and finds its position among four facets starting at index 1.
			/// </summary>
			public LogMessageType.EnumValues EnumerationValue
			{
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
					return (LogMessageType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 1, 4);
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
					// eXML_NOT_VALID (3) writes facets[4].stringValue and eOK (1) writes
					// facets[2]. Anything outside 0 to 3 throws IndexOutOfRangeException.
					if ((int)value >= 0 && (int)value < 4) Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value + 1].stringValue);
					else throw new System.IndexOutOfRangeException();
				}
			}
			/// <summary>
			/// Raw text read and write, skipping the four-value range check.
			/// </summary>
			public string Value
			{
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}


		public void SetXsiType()
		{
			// The qualified name written is LogMessage in the empty namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", @"http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("LogMessage", ""));
		}
		/// <summary>
		/// Yields a new LogMessageType for every node the inner enumerator returns.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new LogMessageType((System.Xml.XmlNode) InnerCurrent); }
			}
		}

		#region EnumValues enum
		/// <summary>
		/// Positions 0 to 3 decide which facet the setter writes, so reordering these members
		/// changes the text produced.
		/// </summary>
		public enum EnumValues
		{
			eERROR,	// 0
			eOK,	// 1
			eUSER_PASSWORD_NOT_AUTHORIZED,	// 2
			eXML_NOT_VALID,	// 3
			Invalid = -1
		}
		#endregion
	}
#endregion

#region Class XmlV2Class.Logistic_Invoice.ServiceTypeType
	/// <summary>
	/// The largest enumeration here, with six members, so the getter passes a count of 6 and the
	/// setter's bound is &lt; 6.
	/// </summary>
	public class ServiceTypeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// New ComplexType around the ServiceTypeType binder entry on each access.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_ServiceTypeType]);
			}
		}

		#region Constructors
		/// <summary>
		/// Stores the node through the base and runs the empty member hook.
		/// </summary>
		public ServiceTypeType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		
		#endregion // Constructors

		private void instantiateMembers()
		{
		}

			/// <summary>
			/// Maps text to one of six members through facets 1 to 6.
			/// </summary>
			public ServiceTypeType.EnumValues EnumerationValue
			{
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
					return (ServiceTypeType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 1, 6);
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
					// eOTHER (5) writes facets[6].stringValue and eTRANSPORT (0) writes facets[1].
					// A value of 6 fails the bound and throws.
					if ((int)value >= 0 && (int)value < 6) Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value + 1].stringValue);
					else throw new System.IndexOutOfRangeException();
				}
			}
			/// <summary>
			/// Writes any string directly, including values outside the six facets.
			/// </summary>
			public string Value
			{
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}


		public void SetXsiType()
		{
			// xsi:type is set to ServiceType, with no namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", @"http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("ServiceType", ""));
		}
		/// <summary>
		/// Each Current read creates a new ServiceTypeType over the inner item.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new ServiceTypeType((System.Xml.XmlNode) InnerCurrent); }
			}
		}

		#region EnumValues enum
		/// <summary>
		/// eOTHER here is 5, while ServiceClassificationType.EnumValues.eOTHER is 2, so members of
		/// the two enums cannot be swapped by number.
		/// </summary>
		public enum EnumValues
		{
			eTRANSPORT,	// 0
			eCUSTOMS,	// 1
			eSTORAGE,	// 2
			eINSURANCE,	// 3
			eFINANCIAL,	// 4
			eOTHER,	// 5
			Invalid = -1
		}
		#endregion
	}
#endregion

#region Class XmlV2Class.Logistic_Invoice.ServiceClassificationType
	/// <summary>
	/// Three-member enumerated wrapper reading the ServiceClassificationType member descriptor.
	/// </summary>
	public class ServiceClassificationType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Fresh metadata object per read of this static property.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_ServiceClassificationType]);
			}
		}

		#region Constructors
		/// <summary>
		/// Base call followed by the empty hook.
		/// </summary>
		public ServiceClassificationType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		
		#endregion // Constructors

		private void instantiateMembers()
		{
		}

			/// <summary>
			/// Three facets starting at index 1 are searched for the node text.
			/// </summary>
			public ServiceClassificationType.EnumValues EnumerationValue
			{
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
					return (ServiceClassificationType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 1, 3);
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
					// eOTHER (2) writes facets[3].stringValue and eTAXES (0) writes facets[1].
					// Integers 3 and above, or -1, throw.
					if ((int)value >= 0 && (int)value < 3) Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value + 1].stringValue);
					else throw new System.IndexOutOfRangeException();
				}
			}
			/// <summary>
			/// No range or facet check on this path.
			/// </summary>
			public string Value
			{
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}


		public void SetXsiType()
		{
			// Writes ServiceClassification as the xsi:type name.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", @"http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("ServiceClassification", ""));
		}
		/// <summary>
		/// Wraps each inner node in a new ServiceClassificationType on every Current read.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new ServiceClassificationType((System.Xml.XmlNode) InnerCurrent); }
			}
		}

		#region EnumValues enum
		/// <summary>
		/// Numbering starts at 0 and maps to facet index number + 1.
		/// </summary>
		public enum EnumValues
		{
			eTAXES,	// 0
			eFEES,	// 1
			eOTHER,	// 2
			Invalid = -1
		}
		#endregion
	}
#endregion

#region Class XmlV2Class.Logistic_Invoice.WayBillNumberType
	/// <summary>
	/// Simple type with no accessors of its own. StaticInfo gives SimpleType metadata.
	/// </summary>
	public class WayBillNumberType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds SimpleType metadata from the WayBillNumberType binder entry on each read.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_WayBillNumberType]);
			}
		}

		#region Constructors
		/// <summary>
		/// Passes the node to the base and calls the empty hook.
		/// </summary>
		public WayBillNumberType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		
		#endregion // Constructors

		private void instantiateMembers()
		{
		}
	}
#endregion

#region Class XmlV2Class.Logistic_Invoice.OperationTypeType
	/// <summary>
	/// Two-member enumerated wrapper with the same offset and count rules as CostTypeType.
	/// </summary>
	public class OperationTypeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// New ComplexType for each read, built from the OperationTypeType entry.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_OperationTypeType]);
			}
		}

		#region Constructors
		/// <summary>
		/// Base call, then the empty instantiateMembers.
		/// </summary>
		public OperationTypeType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		
		#endregion // Constructors

		private void instantiateMembers()
		{
		}

			/// <summary>
			/// Finds the node text among two facets beginning at index 1.
			/// </summary>
			public OperationTypeType.EnumValues EnumerationValue
			{
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_OperationTypeType_altova_unnamed];
					return (OperationTypeType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 1, 2);
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_OperationTypeType_altova_unnamed];
					// eE (1) writes facets[2].stringValue and eI (0) writes facets[1]. Any other
					// number throws IndexOutOfRangeException.
					if ((int)value >= 0 && (int)value < 2) Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value + 1].stringValue);
					else throw new System.IndexOutOfRangeException();
				}
			}
			/// <summary>
			/// Unchecked text access for this type.
			/// </summary>
			public string Value
			{
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_OperationTypeType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_OperationTypeType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}


		public void SetXsiType()
		{
			// Uses OperationType as the xsi:type name in the empty namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", @"http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("OperationType", ""));
		}
		/// <summary>
		/// Current returns a new OperationTypeType per read.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new OperationTypeType((System.Xml.XmlNode) InnerCurrent); }
			}
		}

		#region EnumValues enum
		/// <summary>
		/// The member order fixes which facet each member writes.
		/// </summary>
		public enum EnumValues
		{
			eI,	// 0
			eE,	// 1
			Invalid = -1
		}
		#endregion
	}
#endregion

#region Class XmlV2Class.Logistic_Invoice.ShipmentDataType
	/// <summary>
	/// Complex type with plain text content and no enumeration or SetXsiType, mirroring
	/// NumberLibraryType.
	/// </summary>
	public class ShipmentDataType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Metadata comes from the ShipmentDataType binder entry and is rebuilt on each call.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_ShipmentDataType]);
			}
		}

		#region Constructors
		/// <summary>
		/// Stores the node through the base and runs the empty hook.
		/// </summary>
		public ShipmentDataType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		
		#endregion // Constructors

		private void instantiateMembers()
		{
		}

			/// <summary>
			/// The only accessor, reading and writing the node text through the member descriptor
			/// fetched on every access.
			/// </summary>
			public string Value
			{
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_ShipmentDataType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_ShipmentDataType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}



		/// <summary>
		/// Produces a new ShipmentDataType for each node of the inner sequence.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new ShipmentDataType((System.Xml.XmlNode) InnerCurrent); }
			}
		}

	}
#endregion

#region Class XmlV2Class.Logistic_Invoice.ShipmentDataType2
	/// <summary>
	/// Simple-type counterpart of ShipmentDataType, exposing only SimpleType metadata and no
	/// accessors.
	/// </summary>
	public class ShipmentDataType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Returns a new SimpleType on each read.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_ShipmentDataType2]);
			}
		}

		#region Constructors
		/// <summary>
		/// Base call plus the empty member hook, as in every constructor in this namespace.
		/// </summary>
		public ShipmentDataType2(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		
		#endregion // Constructors

		private void instantiateMembers()
		{
		}
	}
#endregion
}
