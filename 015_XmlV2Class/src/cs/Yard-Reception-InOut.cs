/*
 * Wraps XML nodes whose text content is restricted by a schema, one class per schema type. Each
 * class reads and writes the node through a member descriptor looked up in
 * Yard_Reception_InOut_TypeInfo.binder. Most classes offer two views of the same text: a raw
 * string Value and a typed EnumerationValue that maps enum positions to the type's facet strings.
 * Most classes can also stamp an xsi:type attribute on their node and provide a nested Enumerator
 * that wraps each XmlNode of a sequence in the class. NumberLibraryType has only the string view,
 * and NumberLibraryType2 exposes only its static type metadata.
 */
using System;
using System.Xml;

using Altova.Xml;

namespace XmlV2Class.Yard_Reception_InOut
{
	#region RouteTypeType
	
	/// <summary>
	/// Wraps one node whose text is one of six route values; all state lives in the wrapped Node,
	/// so two wrappers over the same node see each other's writes.
	/// </summary>
	public class RouteTypeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Every constructor here hands the node to TypeBase and then calls instantiateMembers,
		/// which is empty in every class of this file, so construction does nothing beyond keeping
		/// the node.
		/// </summary>
		public RouteTypeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		

		/// <summary>
		/// The order of these members is significant: a member's integer value is its position in
		/// the facet list, minus one, as the EnumerationValue setter shows.
		/// </summary>
		public enum EnumValues
		{
			eDOOR_TO_DOOR,
			eDOOR_TO_PORT__O_,
			eDOOR_TO_PORT__D_,
			ePORT_TO_PORT,
			ePORT__O__TO_DOOR,
			ePORT__D__TO_DOOR,
			
			/// <summary>
			/// Invalid is -1, below every valid position, so the setter's range check always
			/// rejects it.
			/// </summary>
			Invalid = -1
		}
		
		/// <summary>
		/// EnumerationValue and Value read and write the same node text; setting one changes what
		/// the other returns.
		/// </summary>
		public EnumValues EnumerationValue
		{
			get
			{
				// The member descriptor is looked up again on every access rather than cached, so
				// each get or set pays one binder lookup.
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_RouteTypeType_altova_unnamed];
				// The arguments 1 and 6 line up with the setter's facets[(int)value + 1] offset:
				// facet 1 corresponds to eDOOR_TO_DOOR (0) and facet 6 to ePORT__D__TO_DOOR (5).
				return (EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 1, 6);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_RouteTypeType_altova_unnamed];
				// Only positions 0 to 5 pass. Setting ePORT_TO_PORT (3) writes
				// facets[4].stringValue. Invalid (-1), or any integer cast to EnumValues outside
				// the range, throws IndexOutOfRangeException before the node is touched, so a
				// rejected set leaves the old text in place.
				if ((int)value >= 0 && (int)value < 6)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value + 1].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}
		
		/// <summary>
		/// Raw access to the node text; the setter here passes any string through without comparing
		/// it to the facet list, so it can store text that has no enum position.
		/// </summary>
		public String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_RouteTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_RouteTypeType_altova_unnamed];
				// The same descriptor as EnumerationValue is used, so this write targets exactly
				// the text that EnumerationValue reads.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		

		/// <summary>
		/// A new ComplexType wrapper is built around the binder's type entry on each read, so two
		/// reads return distinct objects describing the same type.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_RouteTypeType]);
			}
		}
		

		/// <summary>
		/// No child members exist for this type, so there is nothing to create; the constructor's
		/// call to it has no effect.
		/// </summary>
		private void instantiateMembers()
		{
		}
		
		/// <summary>
		/// Writes xsi:type in the XMLSchema-instance namespace with the unqualified name
		/// "RouteType", which is the class name without its trailing "Type".
		/// </summary>
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("RouteType", ""));
		}
		

		/// <summary>
		/// Adapts a plain IEnumerator over XmlNode items so callers receive RouteTypeType wrappers
		/// instead of raw nodes.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// A fresh wrapper is created on every read of Current, and the cast throws
				// InvalidCastException if the inner item is not an XmlNode.
				get { return new RouteTypeType((XmlNode)InnerCurrent); }
			}
		}	
	}

	#endregion // RouteTypeType
	#region ChargeTypeType
	
	/// <summary>
	/// Same pattern as RouteTypeType with twenty values, positions 0 (eAIR) to 19 (eFCR).
	/// </summary>
	public class ChargeTypeType : Altova.Xml.TypeBase
	{
		public ChargeTypeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		

		public enum EnumValues
		{
			eAIR,
			eBLK,
			eBBK,
			eLSE2,
			eULD,
			eLQD,
			eMAI,
			eOBC,
			eUNA,
			eOTH,
			eCHA,
			eFTL,
			eLTL,
			eFER,
			eCON,
			eCOM,
			eFCL,
			eLCL,
			eCLR,
			eFCR,
			
			Invalid = -1
		}
		
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_ChargeTypeType_altova_unnamed];
				// The arguments 1 and 20 span facets 1 through 20, one for each of the twenty enum
				// members.
				return (EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 1, 20);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_ChargeTypeType_altova_unnamed];
				// The upper bound 20 equals the member count, so eFCR (19) writes facets[20] and
				// the largest valid facet index is reached only by the last member.
				if ((int)value >= 0 && (int)value < 20)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value + 1].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}
		
		public String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_ChargeTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_ChargeTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_ChargeTypeType]);
			}
		}
		

		private void instantiateMembers()
		{
		}
		
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("ChargeType", ""));
		}
		

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new ChargeTypeType((XmlNode)InnerCurrent); }
			}
		}	
	}

	#endregion // ChargeTypeType
	#region UsageTypeType
	
	/// <summary>
	/// Same pattern with four values, eDISTANCE (0) through eCHARTER (3).
	/// </summary>
	public class UsageTypeType : Altova.Xml.TypeBase
	{
		public UsageTypeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		

		public enum EnumValues
		{
			eDISTANCE,
			eWEIGHT,
			eFULL_EQUIPMENT,
			eCHARTER,
			
			Invalid = -1
		}
		
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_UsageTypeType_altova_unnamed];
				// The arguments 1 and 4 cover facets 1 to 4; eWEIGHT (1), for example, corresponds
				// to facet 2.
				return (EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 1, 4);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_UsageTypeType_altova_unnamed];
				if ((int)value >= 0 && (int)value < 4)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value + 1].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}
		
		public String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_UsageTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_UsageTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_UsageTypeType]);
			}
		}
		

		private void instantiateMembers()
		{
		}
		
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("UsageType", ""));
		}
		

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new UsageTypeType((XmlNode)InnerCurrent); }
			}
		}	
	}

	#endregion // UsageTypeType
	#region CostTypeType
	
	/// <summary>
	/// Same pattern with only two values, ePER and eFLAT.
	/// </summary>
	public class CostTypeType : Altova.Xml.TypeBase
	{
		public CostTypeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		

		public enum EnumValues
		{
			ePER,
			eFLAT,
			
			Invalid = -1
		}
		
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_CostTypeType_altova_unnamed];
				return (EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 1, 2);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_CostTypeType_altova_unnamed];
				// With two members the check admits only 0 and 1: eFLAT (1) writes facets[2], and
				// anything else throws.
				if ((int)value >= 0 && (int)value < 2)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value + 1].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}
		
		public String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_CostTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_CostTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_CostTypeType]);
			}
		}
		

		private void instantiateMembers()
		{
		}
		
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("CostType", ""));
		}
		

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new CostTypeType((XmlNode)InnerCurrent); }
			}
		}	
	}

	#endregion // CostTypeType
	#region MinimumTypeType
	
	/// <summary>
	/// Same two-value pattern as CostTypeType, with eUM at 0 and eCOST at 1, but bound to its own
	/// binder member and type entry.
	/// </summary>
	public class MinimumTypeType : Altova.Xml.TypeBase
	{
		public MinimumTypeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		

		public enum EnumValues
		{
			eUM,
			eCOST,
			
			Invalid = -1
		}
		
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_MinimumTypeType_altova_unnamed];
				return (EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 1, 2);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_MinimumTypeType_altova_unnamed];
				// eUM (0) writes facets[1]; Invalid fails the check and throws.
				if ((int)value >= 0 && (int)value < 2)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value + 1].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}
		
		public String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_MinimumTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_MinimumTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_MinimumTypeType]);
			}
		}
		

		private void instantiateMembers()
		{
		}
		
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("MinimumType", ""));
		}
		

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new MinimumTypeType((XmlNode)InnerCurrent); }
			}
		}	
	}

	#endregion // MinimumTypeType
	#region NumberLibraryType
	
	/// <summary>
	/// Has no enumeration and no SetXsiType, so the node text can be reached only as a string
	/// through Value.
	/// </summary>
	public class NumberLibraryType : Altova.Xml.TypeBase
	{
		public NumberLibraryType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		

		/// <summary>
		/// This is the only accessor for the node's content; any string is passed through unchanged
		/// by the code here.
		/// </summary>
		public String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_NumberLibraryType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_NumberLibraryType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_NumberLibraryType]);
			}
		}
		

		private void instantiateMembers()
		{
		}
		

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new NumberLibraryType((XmlNode)InnerCurrent); }
			}
		}	
	}

	#endregion // NumberLibraryType
	#region NumberLibraryType2
	
	/// <summary>
	/// Offers neither Value nor an Enumerator; the only member a caller can use is the static
	/// metadata.
	/// </summary>
	public class NumberLibraryType2 : Altova.Xml.TypeBase
	{
		public NumberLibraryType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		

		/// <summary>
		/// Unlike every other class in this file, StaticInfo returns a SimpleType wrapper, built
		/// from the binder entry in the same way.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_NumberLibraryType2]);
			}
		}
		

		private void instantiateMembers()
		{
		}
	}

	#endregion // NumberLibraryType2
	#region EventTypeType
	
	/// <summary>
	/// Same pattern with three values: eDaily, eWeekly and eMonthly.
	/// </summary>
	public class EventTypeType : Altova.Xml.TypeBase
	{
		public EventTypeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		

		public enum EnumValues
		{
			eDaily,
			eWeekly,
			eMonthly,
			
			Invalid = -1
		}
		
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				return (EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 1, 3);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				// eMonthly (2) is the largest accepted value and writes facets[3].
				if ((int)value >= 0 && (int)value < 3)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value + 1].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}
		
		public String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_EventTypeType]);
			}
		}
		

		private void instantiateMembers()
		{
		}
		
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("EventType", ""));
		}
		

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new EventTypeType((XmlNode)InnerCurrent); }
			}
		}	
	}

	#endregion // EventTypeType
	#region LogMessageType
	
	/// <summary>
	/// Same pattern with four values, from eERROR (0) to eXML_NOT_VALID (3).
	/// </summary>
	public class LogMessageType : Altova.Xml.TypeBase
	{
		public LogMessageType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		

		public enum EnumValues
		{
			eERROR,
			eOK,
			eUSER_PASSWORD_NOT_AUTHORIZED,
			eXML_NOT_VALID,
			
			Invalid = -1
		}
		
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				return (EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 1, 4);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				if ((int)value >= 0 && (int)value < 4)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value + 1].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}
		
		public String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_LogMessageType]);
			}
		}
		

		private void instantiateMembers()
		{
		}
		
		public void SetXsiType()
		{
			// The xsi:type name written here is "LogMessage", not the class name without its
			// trailing "Type", so it cannot be derived from the class name.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("LogMessage", ""));
		}
		

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new LogMessageType((XmlNode)InnerCurrent); }
			}
		}	
	}

	#endregion // LogMessageType
	#region ServiceTypeType
	
	/// <summary>
	/// Same pattern with six values, from eTRANSPORT (0) to eOTHER (5).
	/// </summary>
	public class ServiceTypeType : Altova.Xml.TypeBase
	{
		public ServiceTypeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		

		public enum EnumValues
		{
			eTRANSPORT,
			eCUSTOMS,
			eSTORAGE,
			eINSURANCE,
			eFINANCIAL,
			eOTHER,
			
			Invalid = -1
		}
		
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
				return (EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 1, 6);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
				// eOTHER (5) writes facets[6]. It shares its name with
				// ServiceClassificationType.eOTHER, but the two are separate enums with different
				// positions, so they must not be cast into each other.
				if ((int)value >= 0 && (int)value < 6)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value + 1].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}
		
		public String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_ServiceTypeType]);
			}
		}
		

		private void instantiateMembers()
		{
		}
		
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("ServiceType", ""));
		}
		

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new ServiceTypeType((XmlNode)InnerCurrent); }
			}
		}	
	}

	#endregion // ServiceTypeType
	#region ServiceClassificationType
	
	/// <summary>
	/// Same pattern with three values: eTAXES, eFEES and eOTHER, where eOTHER sits at position 2.
	/// </summary>
	public class ServiceClassificationType : Altova.Xml.TypeBase
	{
		public ServiceClassificationType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		

		public enum EnumValues
		{
			eTAXES,
			eFEES,
			eOTHER,
			
			Invalid = -1
		}
		
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
				return (EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 1, 3);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
				if ((int)value >= 0 && (int)value < 3)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value + 1].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}
		
		public String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_ServiceClassificationType]);
			}
		}
		

		private void instantiateMembers()
		{
		}
		
		public void SetXsiType()
		{
			// As with LogMessageType, the xsi:type name "ServiceClassification" does not end in
			// the "Type" suffix of the class name.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("ServiceClassification", ""));
		}
		

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Each read of Current wraps the inner node in a new ServiceClassificationType and
				// does not read or check its text.
				get { return new ServiceClassificationType((XmlNode)InnerCurrent); }
			}
		}	
	}

	#endregion // ServiceClassificationType
}
