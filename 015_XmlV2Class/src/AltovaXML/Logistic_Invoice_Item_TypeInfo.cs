/*
 * Wraps System.Xml nodes in typed accessor classes, each tied to an entry in the shared
 * Logistic_Invoice_Item_TypeInfo.binder tables. Every class takes an XmlNode in its constructor
 * and reads or writes that node's text through Altova.Xml.XmlTreeOperations, looking up a
 * MemberInfo by a fixed integer index on every access. Enumerated types add an EnumerationValue
 * property that converts between the stored text and an EnumValues ordinal by way of the member
 * data type's facets, so the enum order and the facet order must agree. Nested Enumerator classes
 * turn an untyped sequence of nodes into wrapper instances, and SetXsiType writes an xsi:type
 * attribute. The simple-type classes expose only their StaticInfo and constructor.
 */
using XmlV2Class.Logistic_Invoice_Item;

namespace XmlV2Class.Logistic_Invoice_Item
{
	/// <summary>
	/// Holds text limited to two enumerated values, eUM and eCOST. Value and EnumerationValue both
	/// go through the same binder member entry, so they read and write the same text: one as a raw
	/// string, the other as an ordinal.
	/// </summary>
	public class MinimumTypeType : Altova.Xml.TypeBase {
		/// <summary>
		/// Builds a fresh ComplexType around the binder's type entry on every call. Nothing is
		/// cached, so two reads give separate objects that wrap the same entry.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[(int)Logistic_Invoice_Item_TypeInfo._altova_ti_altova_MinimumTypeType]); }
		}
		/// <summary>
		/// The wrapper keeps the given node through the base class, and every accessor works on
		/// that node, so a change made here is a change to the node's own document.
		/// </summary>
		public MinimumTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		

		private void instantiateMembers()
		{
		}
		
		
		public MinimumTypeType.EnumValues EnumerationValue
		{
			get
			{
				// The member entry is fetched again on each access instead of being stored in a
				// field, so the wrapper holds no state of its own beyond the node.
				Altova.TypeInfo.MemberInfo member = Logistic_Invoice_Item_TypeInfo.binder.Members[(int)Logistic_Invoice_Item_TypeInfo._altova_mi_altova_MinimumTypeType_altova_unnamed];
				// The text is read as a string and handed to GetEnumerationIndex with the bounds 0
				// and 2, where 2 is the count of named EnumValues members. The int that comes back
				// is cast without any check, so whatever number it is becomes an EnumValues value.
				return (MinimumTypeType.EnumValues)GetEnumerationIndex(member, Altova.Xml.XmlTreeOperations.CastToString(Node, member), 0, 2);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = Logistic_Invoice_Item_TypeInfo.binder.Members[(int)Logistic_Invoice_Item_TypeInfo._altova_mi_altova_MinimumTypeType_altova_unnamed];
				// Only ordinals 0 and 1 pass. Invalid (-1) or any other number throws
				// IndexOutOfRangeException before the node is touched. A valid ordinal indexes the
				// facets: eCOST (1) writes facets[1].stringValue.
				if (value >= 0 && (int)value < 2) Altova.Xml.XmlTreeOperations.SetValue(Node, member, member.DataType.facets[(int)value].stringValue); else throw new System.IndexOutOfRangeException();
			}
		}
		
		/// <summary>
		/// Raw text of the node, for this member entry. This path skips the ordinal range check
		/// that EnumerationValue applies when setting.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo member = Logistic_Invoice_Item_TypeInfo.binder.Members[(int)Logistic_Invoice_Item_TypeInfo._altova_mi_altova_MinimumTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = Logistic_Invoice_Item_TypeInfo.binder.Members[(int)Logistic_Invoice_Item_TypeInfo._altova_mi_altova_MinimumTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
			}
		}
		
		public void SetXsiType()
		{
			// Writes xsi:type in the XML Schema instance namespace with the local name MinimumType
			// and an empty namespace URI. The name is passed as a qualified name, and
			// XmlTreeOperations writes it to the attribute.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("MinimumType", ""));
		}
		

		/// <summary>
		/// Adapts an untyped IEnumerator over nodes so that callers get MinimumTypeType objects
		/// instead of raw XmlNode values.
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
					// Each read of Current casts and wraps anew, so repeated reads of the same
					// position yield distinct wrapper objects. An item that is not an XmlNode
					// throws InvalidCastException here.
					return new MinimumTypeType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		
		/// <summary>
		/// Ordinals 0 and 1 line up with facet positions 0 and 1. Invalid sits at -1, outside the
		/// range the setter accepts. Adding a member means raising the limit 2 in both
		/// EnumerationValue accessors.
		/// </summary>
		public enum EnumValues : int
		{
			eUM,
			eCOST,
			
			Invalid = -1,
		}
	}
	
	/// <summary>
	/// Wraps a node whose text is exposed only as a string through Value. This class has no
	/// enumeration accessor and no SetXsiType.
	/// </summary>
	public class NumberLibraryType : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			// The binder type entry is chosen by its own index constant, separate from the member
			// index that Value uses.
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[(int)Logistic_Invoice_Item_TypeInfo._altova_ti_altova_NumberLibraryType]); }
		}
		public NumberLibraryType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		/// <summary>
		/// Reads and writes go straight through XmlTreeOperations with this class's member entry;
		/// no extra checks are made here.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo member = Logistic_Invoice_Item_TypeInfo.binder.Members[(int)Logistic_Invoice_Item_TypeInfo._altova_mi_altova_NumberLibraryType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = Logistic_Invoice_Item_TypeInfo.binder.Members[(int)Logistic_Invoice_Item_TypeInfo._altova_mi_altova_NumberLibraryType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
			}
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
					// Wraps each underlying item as a NumberLibraryType; the item must be an
					// XmlNode or the cast throws.
					return new NumberLibraryType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
	
	/// <summary>
	/// Simple-type counterpart with a SimpleType StaticInfo and a constructor only; there is no
	/// accessor for the node's text in this class.
	/// </summary>
	public class NumberLibraryType2 : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[(int)Logistic_Invoice_Item_TypeInfo._altova_ti_altova_NumberLibraryType2]); }
		}
		public NumberLibraryType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		

		private void instantiateMembers()
		{
		}
	}
	
	/// <summary>
	/// Holds one of three enumerated values: eDAILY, eWEEKLY and eMONTHLY.
	/// </summary>
	public class EventTypeType : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[(int)Logistic_Invoice_Item_TypeInfo._altova_ti_altova_EventTypeType]); }
		}
		public EventTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		

		private void instantiateMembers()
		{
		}
		
		
		public EventTypeType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo member = Logistic_Invoice_Item_TypeInfo.binder.Members[(int)Logistic_Invoice_Item_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				// The bound 3 matches the three named members. Changing EnumValues without
				// changing this number and the setter's number puts them out of step.
				return (EventTypeType.EnumValues)GetEnumerationIndex(member, Altova.Xml.XmlTreeOperations.CastToString(Node, member), 0, 3);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = Logistic_Invoice_Item_TypeInfo.binder.Members[(int)Logistic_Invoice_Item_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				// Accepts 0 to 2. For example, eMONTHLY (2) writes facets[2].stringValue, while an
				// ordinal of 3 or Invalid throws IndexOutOfRangeException and leaves the node
				// unchanged.
				if (value >= 0 && (int)value < 3) Altova.Xml.XmlTreeOperations.SetValue(Node, member, member.DataType.facets[(int)value].stringValue); else throw new System.IndexOutOfRangeException();
			}
		}
		
		/// <summary>
		/// Lets callers write any string, including one that matches no facet. A later
		/// EnumerationValue read then gets whatever GetEnumerationIndex gives for it.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo member = Logistic_Invoice_Item_TypeInfo.binder.Members[(int)Logistic_Invoice_Item_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = Logistic_Invoice_Item_TypeInfo.binder.Members[(int)Logistic_Invoice_Item_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
			}
		}
		public void SetXsiType()
		{
			// The xsi:type name written is EventType, which differs from the class name
			// EventTypeType.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("EventType", ""));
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
					// Each item becomes a new EventTypeType over the cast node.
					return new EventTypeType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		
		/// <summary>
		/// The declaration order sets the ordinals 0, 1 and 2 used as facet indexes, so reordering
		/// members changes which text gets written.
		/// </summary>
		public enum EnumValues : int
		{
			eDAILY,
			eWEEKLY,
			eMONTHLY,
			
			Invalid = -1,
		}
	}
	
	/// <summary>
	/// Holds one of four enumerated values: eERROR, eOK, eUSER_PASSWORD_NOT_AUTHORIZED and
	/// eXML_NOT_VALID.
	/// </summary>
	public class LogMessageType : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[(int)Logistic_Invoice_Item_TypeInfo._altova_ti_altova_LogMessageType]); }
		}
		public LogMessageType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		

		private void instantiateMembers()
		{
		}
		
		
		public LogMessageType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo member = Logistic_Invoice_Item_TypeInfo.binder.Members[(int)Logistic_Invoice_Item_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				// The bound 4 equals the number of named members below.
				return (LogMessageType.EnumValues)GetEnumerationIndex(member, Altova.Xml.XmlTreeOperations.CastToString(Node, member), 0, 4);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = Logistic_Invoice_Item_TypeInfo.binder.Members[(int)Logistic_Invoice_Item_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				// Ordinals 0 to 3 are accepted. eXML_NOT_VALID (3) is the last one that passes and
				// writes facets[3].stringValue; anything else throws.
				if (value >= 0 && (int)value < 4) Altova.Xml.XmlTreeOperations.SetValue(Node, member, member.DataType.facets[(int)value].stringValue); else throw new System.IndexOutOfRangeException();
			}
		}
		
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo member = Logistic_Invoice_Item_TypeInfo.binder.Members[(int)Logistic_Invoice_Item_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = Logistic_Invoice_Item_TypeInfo.binder.Members[(int)Logistic_Invoice_Item_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
			}
		}
		public void SetXsiType()
		{
			// Stamps xsi:type with the local name LogMessage and an empty namespace URI.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("LogMessage", ""));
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
					// Each item is wrapped as a LogMessageType after the cast to XmlNode.
					return new LogMessageType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		
		/// <summary>
		/// Ordinals run 0 to 3 in declaration order and must follow the facet order of the member's
		/// data type.
		/// </summary>
		public enum EnumValues : int
		{
			eERROR,
			eOK,
			eUSER_PASSWORD_NOT_AUTHORIZED,
			eXML_NOT_VALID,
			
			Invalid = -1,
		}
	}
	
	/// <summary>
	/// Holds one of six enumerated values, from eTRANSPORT to eOTHER.
	/// </summary>
	public class ServiceTypeType : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[(int)Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ServiceTypeType]); }
		}
		public ServiceTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		

		private void instantiateMembers()
		{
		}
		
		
		public ServiceTypeType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo member = Logistic_Invoice_Item_TypeInfo.binder.Members[(int)Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
				// The bound 6 covers ordinals 0 to 5, one for each named member.
				return (ServiceTypeType.EnumValues)GetEnumerationIndex(member, Altova.Xml.XmlTreeOperations.CastToString(Node, member), 0, 6);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = Logistic_Invoice_Item_TypeInfo.binder.Members[(int)Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
				// eOTHER (5) is the highest ordinal accepted and writes facets[5].stringValue. An
				// ordinal of 6, or Invalid, throws IndexOutOfRangeException.
				if (value >= 0 && (int)value < 6) Altova.Xml.XmlTreeOperations.SetValue(Node, member, member.DataType.facets[(int)value].stringValue); else throw new System.IndexOutOfRangeException();
			}
		}
		
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo member = Logistic_Invoice_Item_TypeInfo.binder.Members[(int)Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = Logistic_Invoice_Item_TypeInfo.binder.Members[(int)Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
			}
		}
		public void SetXsiType()
		{
			// Stamps xsi:type with the local name ServiceType and an empty namespace URI.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("ServiceType", ""));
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
					// Each item becomes a new ServiceTypeType over the cast node.
					return new ServiceTypeType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		
		/// <summary>
		/// Six ordinals, 0 to 5, matched by position to the data type's facets.
		/// </summary>
		public enum EnumValues : int
		{
			eTRANSPORT,
			eCUSTOMS,
			eSTORAGE,
			eINSURANCE,
			eFINANCIAL,
			eOTHER,
			
			Invalid = -1,
		}
	}
	
	/// <summary>
	/// Holds one of three enumerated values: eTAXES, eFEES and eOTHER.
	/// </summary>
	public class ServiceClassificationType : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[(int)Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ServiceClassificationType]); }
		}
		public ServiceClassificationType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		

		private void instantiateMembers()
		{
		}
		
		
		public ServiceClassificationType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo member = Logistic_Invoice_Item_TypeInfo.binder.Members[(int)Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
				// The bound 3 matches the three named members.
				return (ServiceClassificationType.EnumValues)GetEnumerationIndex(member, Altova.Xml.XmlTreeOperations.CastToString(Node, member), 0, 3);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = Logistic_Invoice_Item_TypeInfo.binder.Members[(int)Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
				// Accepts 0 to 2. eFEES (1) writes facets[1].stringValue; other ordinals throw
				// before any write.
				if (value >= 0 && (int)value < 3) Altova.Xml.XmlTreeOperations.SetValue(Node, member, member.DataType.facets[(int)value].stringValue); else throw new System.IndexOutOfRangeException();
			}
		}
		
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo member = Logistic_Invoice_Item_TypeInfo.binder.Members[(int)Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = Logistic_Invoice_Item_TypeInfo.binder.Members[(int)Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
			}
		}
		public void SetXsiType()
		{
			// Stamps xsi:type with the local name ServiceClassification and an empty namespace
			// URI.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("ServiceClassification", ""));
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
					return new ServiceClassificationType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		
		/// <summary>
		/// eOTHER here has ordinal 2, while ServiceTypeType.EnumValues.eOTHER has ordinal 5. They
		/// are separate enum types, and moving between them by their numbers would pick the wrong
		/// facet.
		/// </summary>
		public enum EnumValues : int
		{
			eTAXES,
			eFEES,
			eOTHER,
			
			Invalid = -1,
		}
	}
	
	/// <summary>
	/// Simple type with only a SimpleType StaticInfo and a constructor, and no text accessor.
	/// </summary>
	public class WayBillNumberType : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[(int)Logistic_Invoice_Item_TypeInfo._altova_ti_altova_WayBillNumberType]); }
		}
		public WayBillNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		

		private void instantiateMembers()
		{
		}
	}
	
	/// <summary>
	/// Holds one of two enumerated values, eI and eE.
	/// </summary>
	public class OperationTypeType : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[(int)Logistic_Invoice_Item_TypeInfo._altova_ti_altova_OperationTypeType]); }
		}
		public OperationTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		
		
		public OperationTypeType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo member = Logistic_Invoice_Item_TypeInfo.binder.Members[(int)Logistic_Invoice_Item_TypeInfo._altova_mi_altova_OperationTypeType_altova_unnamed];
				// The bound 2 matches the two named members.
				return (OperationTypeType.EnumValues)GetEnumerationIndex(member, Altova.Xml.XmlTreeOperations.CastToString(Node, member), 0, 2);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = Logistic_Invoice_Item_TypeInfo.binder.Members[(int)Logistic_Invoice_Item_TypeInfo._altova_mi_altova_OperationTypeType_altova_unnamed];
				// Only 0 (eI) and 1 (eE) are written, as facets[0] or facets[1]; any other ordinal
				// throws IndexOutOfRangeException.
				if (value >= 0 && (int)value < 2) Altova.Xml.XmlTreeOperations.SetValue(Node, member, member.DataType.facets[(int)value].stringValue); else throw new System.IndexOutOfRangeException();
			}
		}
		
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo member = Logistic_Invoice_Item_TypeInfo.binder.Members[(int)Logistic_Invoice_Item_TypeInfo._altova_mi_altova_OperationTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = Logistic_Invoice_Item_TypeInfo.binder.Members[(int)Logistic_Invoice_Item_TypeInfo._altova_mi_altova_OperationTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
			}
		}
		public void SetXsiType()
		{
			// Stamps xsi:type with the local name OperationType and an empty namespace URI.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("OperationType", ""));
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
					// Each item becomes a new OperationTypeType over the cast node.
					return new OperationTypeType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		
		/// <summary>
		/// The ordinals 0 and 1 index the facets directly, so the declaration order matters.
		/// </summary>
		public enum EnumValues : int
		{
			eI,
			eE,
			
			Invalid = -1,
		}
	}
	
	/// <summary>
	/// Complex type that offers its text only as a string through Value.
	/// </summary>
	public class ShipmentDataType : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[(int)Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ShipmentDataType]); }
		}
		public ShipmentDataType(System.Xml.XmlNode init) : base(init)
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
				Altova.TypeInfo.MemberInfo member = Logistic_Invoice_Item_TypeInfo.binder.Members[(int)Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ShipmentDataType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = Logistic_Invoice_Item_TypeInfo.binder.Members[(int)Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ShipmentDataType_altova_unnamed];
				// Writes the given string through this class's member entry; no checks are made in
				// this class.
				Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
			}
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
					// Each item becomes a new ShipmentDataType over the cast node.
					return new ShipmentDataType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
	
	/// <summary>
	/// Simple-type counterpart of ShipmentDataType with only StaticInfo and a constructor.
	/// </summary>
	public class ShipmentDataType2 : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[(int)Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ShipmentDataType2]); }
		}
		public ShipmentDataType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		

		private void instantiateMembers()
		{
		}
	}
	
	/// <summary>
	/// Complex type that offers its text only as a string through Value, in the same way as
	/// ShipmentDataType but with its own binder entries.
	/// </summary>
	public class BLMasterType : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[(int)Logistic_Invoice_Item_TypeInfo._altova_ti_altova_BLMasterType]); }
		}
		public BLMasterType(System.Xml.XmlNode init) : base(init)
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
				// Uses the BLMasterType member index, so reads target this type's member entry and
				// no other.
				Altova.TypeInfo.MemberInfo member = Logistic_Invoice_Item_TypeInfo.binder.Members[(int)Logistic_Invoice_Item_TypeInfo._altova_mi_altova_BLMasterType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = Logistic_Invoice_Item_TypeInfo.binder.Members[(int)Logistic_Invoice_Item_TypeInfo._altova_mi_altova_BLMasterType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
			}
		}
		
		
		
		/// <summary>
		/// Wraps each item from the inner enumerator as a BLMasterType after casting it to XmlNode.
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
					return new BLMasterType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
	
	/// <summary>
	/// Simple-type counterpart of BLMasterType with only a SimpleType StaticInfo and a constructor.
	/// </summary>
	public class BLMasterType2 : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[(int)Logistic_Invoice_Item_TypeInfo._altova_ti_altova_BLMasterType2]); }
		}
		public BLMasterType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		

		private void instantiateMembers()
		{
		}
	}
	
}
