/*
 * Wraps XML DOM nodes in typed objects whose schema metadata comes from the
 * Logistic_Route_TypeInfo.binder tables, indexed by the type and member index constants.
 * MeasureUnit is the one complex type with data members: three attribute accessors that each keep
 * a reference to the owning wrapper and read and write straight on its Node, so no attribute value
 * is cached. The other classes are simple types with an empty instantiateMembers. Each exposes its
 * schema metadata through StaticInfo and defines an EnumValues enum numbered from 0 with Invalid
 * set to -1. Each constructor passes the node to the base first and then builds the members, so
 * the accessors exist once construction returns.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.Logistic_Route
{
	/// <summary>
	/// Typed view of an element with three attributes; all state lives in the wrapped XmlNode held
	/// by the base class.
	/// </summary>
	public class MeasureUnit : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Assigned in instantiateMembers during construction; each field is only an accessor bound
		/// to this wrapper, not a copy of the attribute.
		/// </summary>
		public MemberAttribute_Name Name;
		public MemberAttribute_ISOCode ISOCode;
		public MemberAttribute_Type2 Type2;

		/// <summary>
		/// Static and marked new, so it hides the base member and needs no instance; each get
		/// builds a fresh ComplexType over the same binder entry.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_MeasureUnit]); }
		}

		/// <summary>
		/// The base constructor stores the node before instantiateMembers runs, so the accessors
		/// created there can reach owner.Node.
		/// </summary>
		public MeasureUnit(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		/// <summary>
		/// Each accessor gets this as owner plus the MemberInfo found through a member index
		/// constant; that MemberInfo is what the Altova helpers use to locate the attribute and
		/// convert its value.
		/// </summary>
		private void instantiateMembers()
		{
			this.Name = new MemberAttribute_Name(this, Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_MeasureUnit_altova_Name]);
			this.ISOCode = new MemberAttribute_ISOCode(this, Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_MeasureUnit_altova_ISOCode]);
			this.Type2 = new MemberAttribute_Type2(this, Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_MeasureUnit_altova_Type2]);
		}

		/// <summary>
		/// Writes an xsi:type attribute in the XMLSchema-instance namespace, with value MeasureUnit
		/// in the empty namespace, onto this element's node.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("MeasureUnit", ""));
		}

		/// <summary>
		/// Adapts an enumerator over XmlNode objects so that callers iterating it receive
		/// MeasureUnit wrappers instead of raw nodes.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// A new wrapper is built on every read of Current, so two reads at the same
				// position give distinct objects over one shared node.
				get { return new MeasureUnit((System.Xml.XmlNode)InnerCurrent); }
			}
		}

		/// <summary>
		/// Accessor for one attribute of the owner; it holds only the owner and the member
		/// metadata, so every Value read goes back to the XML tree and picks up changes made
		/// elsewhere.
		/// </summary>
		public class MemberAttribute_Name
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }

			public string Value
			{
				// Finds the attribute on the owner's node and converts it to string using the
				// member's type metadata.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				// Writes through the owner's node, so the change is visible to every other wrapper
				// over that node.
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>
			/// Reports presence only, through the owner's GetAttribute; it does not check the
			/// value.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info
			{
				// A new metadata object is built on each call, so compare the results by content
				// rather than by reference.
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		/// <summary>
		/// Follows the same owner-plus-metadata pattern as MemberAttribute_Name, bound to the
		/// ISOCode member entry.
		/// </summary>
		public class MemberAttribute_ISOCode
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ISOCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }

			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		/// <summary>
		/// Same pattern as the other accessors, plus an enum view of the attribute typed as
		/// MeasureType.EnumValues.
		/// </summary>
		public class MemberAttribute_Type2
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Type2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }

			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
			/// <summary>
			/// Maps between the attribute string and an enum number through the facet list of the
			/// member's data type. The getter and setter both work with indices 0 to 9.
			/// </summary>
			public Logistic_Route.MeasureType.EnumValues EnumerationValue
			{
				// The current string is passed to GetEnumerationIndex with the range 0 and 10, and
				// the returned index is cast to the enum.
				get { return (Logistic_Route.MeasureType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 10); }
				set
				{
					// Only indices 0 through 9 are accepted. For example, value 3 writes the
					// string of facets[3], while Invalid (-1) or 10 throws
					// IndexOutOfRangeException and leaves the node unchanged.
					if ((int)value >= 0 && (int)value < 10)
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			}
		}
	}

	/// <summary>
	/// Simple type with no child members, so instantiateMembers is empty and the class carries only
	/// metadata and its enum.
	/// </summary>
	public class MethodOfValuation : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_MethodOfValuation]); }
		}

		public MethodOfValuation(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Seven consecutive values from 0 to 6. Invalid is -1, so it lies outside any zero-based
		/// position.
		/// </summary>
		public enum EnumValues
		{
			eTVS = 0,
			eCV = 1,
			eTV = 2,
			eTVI = 3,
			eUPVS = 4,
			eRV = 5,
			eLR = 6,
			Invalid = -1
		}
	}

	public class MinimumType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_MinimumType]); }
		}

		public MinimumType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Two values, 0 and 1, plus Invalid at -1.
		/// </summary>
		public enum EnumValues
		{
			eUM = 0,
			eCOST = 1,
			Invalid = -1
		}
	}

	public class NotificationType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_NotificationType]); }
		}

		public NotificationType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Four values from 0 to 3. Code that switches on this enum should also handle Invalid.
		/// </summary>
		public enum EnumValues
		{
			eEXCEPTION = 0,
			eTRANSACTION = 1,
			eINVITATION = 2,
			eMESSAGE = 3,
			Invalid = -1
		}
	}

	public class OperationType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_OperationType]); }
		}

		public OperationType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}


		public enum EnumValues
		{
			eI = 0,
			eE = 1,
			Invalid = -1
		}
	}

	public class OrderClassification : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_OrderClassification]); }
		}

		public OrderClassification(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}


		public enum EnumValues
		{
			eM = 0,
			eS = 1,
			Invalid = -1
		}
	}

	public class OrderType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_OrderType]); }
		}

		public OrderType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}


		public enum EnumValues
		{
			eOPEN = 0,
			eCLOSED = 1,
			Invalid = -1
		}
	}

	public class OwnType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_OwnType]); }
		}

		public OwnType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}


		public enum EnumValues
		{
			eOWN = 0,
			eTHIRD_PARTIES = 1,
			Invalid = -1
		}
	}

	public class PackageUseType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_PackageUseType]); }
		}

		public PackageUseType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}


		public enum EnumValues
		{
			eREUSABLE = 0,
			eDISPOSABLE = 1,
			Invalid = -1
		}
	}

	public class PaymentType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_PaymentType]); }
		}

		public PaymentType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}


		public enum EnumValues
		{
			eP = 0,
			eC = 1,
			Invalid = -1
		}
	}

	public class ReceptionCondition : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_ReceptionCondition]); }
		}

		public ReceptionCondition(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}


		public enum EnumValues
		{
			eGOOD = 0,
			eBAD = 1,
			Invalid = -1
		}
	}

	public class RelationType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_RelationType]); }
		}

		public RelationType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}


		public enum EnumValues
		{
			eCLIENT = 0,
			eSUPPLIER = 1,
			Invalid = -1
		}
	}

	public class ReleaseOrderType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_ReleaseOrderType]); }
		}

		public ReleaseOrderType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}


		public enum EnumValues
		{
			/// <summary>
			/// Three values from 0 to 2, one more than most of the two-value enums here.
			/// </summary>
			ePURCHASE = 0,
			eSALES = 1,
			eRESHIPMENT = 2,
			Invalid = -1
		}
	}

	public class RouteType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_RouteType]); }
		}

		public RouteType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Six values from 0 to 5.
		/// </summary>
		public enum EnumValues
		{
			eDTD = 0,
			eDTPO = 1,
			eDTPD = 2,
			ePTP = 3,
			ePOTD = 4,
			ePDTD = 5,
			Invalid = -1
		}
	}

	public class ServiceClassification : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_ServiceClassification]); }
		}

		public ServiceClassification(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}


		public enum EnumValues
		{
			eTAXES = 0,
			eFEES = 1,
			eOTHER = 2,
			Invalid = -1
		}
	}

	public class ServiceType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_ServiceType]); }
		}

		public ServiceType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}


		/// <summary>
		/// eOTHER is 5 here but 2 in ServiceClassification.EnumValues. The two enums are separate
		/// types, so converting between them by number gives the wrong member.
		/// </summary>
		public enum EnumValues
		{
			eTRANSPORT = 0,
			eCUSTOMS = 1,
			eSTORAGE = 2,
			eINSURANCE = 3,
			eFINANCIAL = 4,
			eOTHER = 5,
			Invalid = -1
		}
	}

	public class TransportServiceType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_TransportServiceType]); }
		}

		public TransportServiceType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}


		public enum EnumValues
		{
			/// <summary>
			/// eNOR and eNOR2 are separate members, numbered 3 and 6.
			/// </summary>
			eCOA = 0,
			eCOB = 1,
			eREG = 2,
			eNOR = 3,
			eIAT = 4,
			eFLA = 5,
			eNOR2 = 6,
			eIMP = 7,
			Invalid = -1
		}
	}

	public class TransportType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_TransportType]); }
		}

		public TransportType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Thirteen values from 0 to 12, the largest enum in this namespace; Invalid stays at -1.
		/// </summary>
		public enum EnumValues
		{
			eAIR = 0,
			eSEA = 1,
			eTRUCK = 2,
			eRAILROADER = 3,
			eRAILROADER_DBLR = 4,
			eOTHERS = 5,
			eMAIL = 6,
			eMULTIMODAL = 7,
			eWAGON_RAILROADER = 8,
			ePIPE = 9,
			eCABLES = 10,
			ePIPELINES = 11,
			eUNDECLARED = 12,
			Invalid = -1
		}
	}

	public class TypeEntity : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_TypeEntity]); }
		}

		public TypeEntity(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}


		/// <summary>
		/// eSUPPLIER is 2 here but 1 in RelationType.EnumValues, so values must not be mixed
		/// between the two by number.
		/// </summary>
		public enum EnumValues
		{
			eCUSTOMS_BROKER = 0,
			eWAREHOUSE = 1,
			eSUPPLIER = 2,
			eCUSTOMER = 3,
			eCOMPANY = 4,
			eINSURANCE = 5,
			eCARRIER = 6,
			eSUPPLIER_CARRIER = 7,
			Invalid = -1
		}
	}
}
