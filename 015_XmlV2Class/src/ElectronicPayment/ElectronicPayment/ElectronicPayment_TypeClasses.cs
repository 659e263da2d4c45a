/*
 * Wraps nodes of an XML document in typed classes, one per schema type of the electronic payment
 * format, each tied to its schema metadata. Every class passes the XmlNode it receives to
 * TypeBase, which keeps it as Node. Metadata comes from the shared
 * ElectronicPayment_TypeInfo.binder tables, indexed by per-type constants. Most classes only
 * expose their StaticInfo. LogTextType and LogMessageType also read and write the node's text
 * content through a member entry. LogMessageType adds an enumeration view and can stamp an
 * xsi:type attribute. Collections of LogTextType or LogMessageType nodes are walked through their
 * nested Enumerator classes, which wrap each node as it is read.
 */
namespace XmlV2Class.ElectronicPayment
{
	using System;
	using Altova.Types;
	using Altova.TypeInfo;
	using Altova.Xml;
	using System.Collections;
	using System.Xml;
	using Altova.Xml.Schema;

	/// <summary>
	/// Wraps one node. Like its sibling classes, it does nothing beyond storing the node and
	/// reporting its schema metadata.
	/// </summary>
	public class RegisterTypeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Declared static and with new, so it hides TypeBase.StaticInfo. Which metadata a call
		/// gets depends on the class named at compile time, not on the runtime type of an instance.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Builds a fresh SimpleType on every read. Two reads give distinct objects over
				// the same binder entry. The index constant must match this class; a wrong
				// constant silently returns another type's metadata.
				return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_RegisterTypeType]);
			}
		}

		/// <summary>
		/// No check is made on init here; whatever node is passed becomes the wrapped Node.
		/// </summary>
		public RegisterTypeType(XmlNode init) : base(init)
		{
			// instantiateMembers is empty, so this call has no effect yet. Anything added to it
			// would run on every construction, after the base constructor has set Node.
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Same wrapper shape as RegisterTypeType, bound to the CustomsType metadata entry.
	/// </summary>
	public class CustomsType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_CustomsType]);
			}
		}

		public CustomsType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Same wrapper shape, bound to the PatenteType entry; PatenteType2 below uses a separate
	/// entry.
	/// </summary>
	public class PatenteType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_PatenteType]);
			}
		}

		public PatenteType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Same wrapper shape, bound to the DocumentNumberType entry.
	/// </summary>
	public class DocumentNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_DocumentNumberType]);
			}
		}

		public DocumentNumberType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Same wrapper shape, bound to the TAXIDType metadata entry.
	/// </summary>
	public class TAXIDType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_TAXIDType]);
			}
		}

		public TAXIDType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	public class OriginType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_OriginType]);
			}
		}

		public OriginType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Same wrapper shape, bound to the BankTransactionType entry.
	/// </summary>
	public class BankTransactionType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_BankTransactionType]);
			}
		}

		public BankTransactionType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	public class ElectronicSignType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_ElectronicSignType]);
			}
		}

		public ElectronicSignType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Same wrapper shape, bound to the PaymentHourType entry. Any value rules live in the
	/// metadata, not in this class.
	/// </summary>
	public class PaymentHourType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_PaymentHourType]);
			}
		}

		public PaymentHourType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Same wrapper shape as the other simple types, with an added nested enumeration.
	/// </summary>
	public class ShiftType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_ShiftType]);
			}
		}

		public ShiftType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// The values are eM = 0, eV = 1 and Invalid = -1. ShiftType has no property that converts
		/// the node text to or from these values, unlike LogMessageType.
		/// </summary>
		public enum EnumValues : int {
			eM,
			eV,
			Invalid = -1
		}
	}

	public class ResponsibleType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_ResponsibleType]);
			}
		}

		public ResponsibleType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Same wrapper shape, bound to the ABAType metadata entry.
	/// </summary>
	public class ABAType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_ABAType]);
			}
		}

		public ABAType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	public class SWIFTType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_SWIFTType]);
			}
		}

		public SWIFTType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	public class ExecutiveType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_ExecutiveType]);
			}
		}

		public ExecutiveType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Same wrapper shape, bound to the AddressType entry.
	/// </summary>
	public class AddressType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_AddressType]);
			}
		}

		public AddressType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	public class ISOCountryType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_ISOCountryType]);
			}
		}

		public ISOCountryType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	public class ISOStateType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_ISOStateType]);
			}
		}

		public ISOStateType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	public class ISOCityType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_ISOCityType]);
			}
		}

		public ISOCityType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	public class PhoneType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_PhoneType]);
			}
		}

		public PhoneType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	public class FAXType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_FAXType]);
			}
		}

		public FAXType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Same wrapper shape, bound to the eMailType entry. The lower-case class name is kept as it
	/// stands.
	/// </summary>
	public class eMailType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_eMailType]);
			}
		}

		public eMailType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	public class CustomCodeType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_CustomCodeType]);
			}
		}

		public CustomCodeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// The class body matches RegisterTypeType, but its StaticInfo reads a different index. The two
	/// classes therefore report separate metadata entries.
	/// </summary>
	public class RegisterTypeType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_RegisterTypeType2]);
			}
		}

		public RegisterTypeType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	public class CustomsType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_CustomsType2]);
			}
		}

		public CustomsType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	public class PatenteType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_PatenteType2]);
			}
		}

		public PatenteType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	public class DocumentNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_DocumentNumberType2]);
			}
		}

		public DocumentNumberType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Same wrapper shape, bound to the CauseRejectionType entry.
	/// </summary>
	public class CauseRejectionType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_CauseRejectionType]);
			}
		}

		public CauseRejectionType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

    /// <summary>
    /// Unlike the simple-type wrappers above, this class reports ComplexType metadata. It also
    /// exposes the node's text through Value.
    /// </summary>
    public class LogTextType : Altova.Xml.TypeBase
    {
        public static new Altova.Xml.Meta.ComplexType StaticInfo
        {
            get
            {
                return new Altova.Xml.Meta.ComplexType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_LogTextType]);
            }
        }

        /// <summary>
        /// Adapts an enumerator over nodes so that each step yields a LogTextType. Current builds a
        /// new wrapper on every read, so two reads at the same position give different objects over
        /// the same node.
        /// </summary>
        internal class Enumerator : EnumeratorBase
        {
            public Enumerator(IEnumerator inner) : base(inner) { }
            public override object Current
            {
                get
                {
                    // The cast throws InvalidCastException if the inner enumerator yields anything
                    // that is not an XmlNode.
                    return new LogTextType((XmlNode)InnerCurrent);
                }
            }
        }

        public LogTextType(XmlNode init) : base(init)
        {
			instantiateMembers();
        }

        private void instantiateMembers()
        {
        }

    
	    /// <summary>
	    /// Reads and writes the node's text through the unnamed member entry. The getter and the
	    /// setter each look up the member again on every call.
	    /// </summary>
	    public string Value
        {
            get
            {
                MemberInfo memberInfo =  ElectronicPayment_TypeInfo.binder.Members[ElectronicPayment_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
                return XmlTreeOperations.CastToString(Node, memberInfo);
            }
            set
            {                
                MemberInfo memberInfo =  ElectronicPayment_TypeInfo.binder.Members[ElectronicPayment_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
                // SetValue writes the string without any enumeration check, since LogTextType has
                // no enumeration.
                XmlTreeOperations.SetValue(Node, memberInfo, value);
            }
        }
    }

	/// <summary>
	/// Simple-type counterpart of LogTextType, bound to its own metadata entry. It has no Value
	/// accessor, so reading text from it goes through TypeBase.
	/// </summary>
	public class LogTextType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_LogTextType2]);
			}
		}

		public LogTextType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

    /// <summary>
    /// Complex type whose text is restricted to the four values in EnumValues. It offers two views
    /// of the same text: the raw string through Value and the index through EnumerationValue.
    /// </summary>
    public class LogMessageType : Altova.Xml.TypeBase
    {
        public static new Altova.Xml.Meta.ComplexType StaticInfo
        {
            get
            {
                return new Altova.Xml.Meta.ComplexType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_LogMessageType]);
            }
        }

        /// <summary>
        /// Same role as LogTextType.Enumerator. Each Current read wraps the inner node in a new
        /// LogMessageType.
        /// </summary>
        internal class Enumerator : EnumeratorBase
        {
            public Enumerator(IEnumerator inner) : base(inner) { }
            public override object Current
            {
                get
                {
                    return new LogMessageType((XmlNode)InnerCurrent);
                }
            }
        }

        public LogMessageType(XmlNode init) : base(init)
        {
			instantiateMembers();
        }

        private void instantiateMembers()
        {
        }

        /// <summary>
        /// The order must match the order of the facets in the member's data type. The setter uses
        /// the enum's integer value directly as a facet index, for example eOK = 1 selects
        /// facets[1].
        /// </summary>
        public enum EnumValues : int {
	        eERROR,
	        eOK,
	        eUSER_PASSWORD_NOT_AUTHORIZED,
	        eXML_NOT_VALID,
		    Invalid = -1
	    }

        /// <summary>
        /// Both accessors resolve the same unnamed member entry that Value uses, so all three work
        /// on one piece of text.
        /// </summary>
        public EnumValues EnumerationValue
        {
	        get
	        {
		        MemberInfo memberInfo =  ElectronicPayment_TypeInfo.binder.Members[ElectronicPayment_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
                // The node text is matched by GetEnumerationIndex against the facets, over a range
                // starting at 0 and counting 4. The returned integer is cast to EnumValues
                // unchecked, so any value it returns passes through as is.
                return (EnumValues)TypeBase.GetEnumerationIndex(memberInfo, XmlTreeOperations.CastToString(Node, memberInfo), 0, 4);
	        }
	        set
	        {
		        MemberInfo memberInfo =  ElectronicPayment_TypeInfo.binder.Members[ElectronicPayment_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
		        // Only 0 to 3 are accepted. Invalid (-1) and any out-of-range cast integer throw
		        // IndexOutOfRangeException before the node is touched. For eXML_NOT_VALID = 3, the
		        // string stored is facets[3].stringValue.
		        if (value >= 0 && (int)value < 4)
                    XmlTreeOperations.SetValue(Node, memberInfo, memberInfo.DataType.facets[(int)value].stringValue);
                else throw new IndexOutOfRangeException();
	        }
        }

        public void SetXsiType()
        {
            // Writes xsi:type under the XML Schema instance namespace, with a fixed qualified name
            // LogMessage and an empty namespace. The name does not depend on the node or its
            // current value.
            XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("LogMessage", ""));
        }

	    /// <summary>
	    /// Writes the string as given, without the four-value range check that EnumerationValue
	    /// applies. A string outside the facet list can therefore be stored, and EnumerationValue
	    /// then reports whatever GetEnumerationIndex makes of it.
	    /// </summary>
	    public string Value
        {
            get
            {
                MemberInfo memberInfo =  ElectronicPayment_TypeInfo.binder.Members[ElectronicPayment_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
                return XmlTreeOperations.CastToString(Node, memberInfo);
            }
            set
            {                
                MemberInfo memberInfo =  ElectronicPayment_TypeInfo.binder.Members[ElectronicPayment_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
                XmlTreeOperations.SetValue(Node, memberInfo, value);
            }
        }
    }
}
