/*
 * Wraps one XML element node and exposes its twelve attributes as typed accessor objects, so reads
 * and writes go straight to the node instead of to values held in fields. The constructor gives
 * the node to the base type and then builds one accessor per attribute. Each accessor receives
 * this object as owner and a member descriptor looked up by index in the shared
 * ElectronicPayment_TypeInfo.binder table. Each Value getter finds the attribute and casts its
 * text to string, decimal or date-time, and each setter passes the value to
 * XmlTreeOperations.SetValue on the owner's node. The Shift accessor also maps its text to and
 * from ShiftType.EnumValues positions, and the nested Enumerator turns a sequence of nodes into
 * fresh wrappers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.ElectronicPayment
{
	public partial class ElectronicPaymentResponse : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Each of these twelve accessors is assigned in instantiateMembers and stores no attribute
		/// value itself, so reading a field twice reflects any change made to the node in between.
		/// </summary>
		public MemberAttribute_RegisterType RegisterType;
		public MemberAttribute_Customs Customs;
		public MemberAttribute_Patente Patente;
		public MemberAttribute_DocumentNumber DocumentNumber;
		public MemberAttribute_Reference Reference;
		public MemberAttribute_TAXID TAXID;
		public MemberAttribute_Origin Origin;
		public MemberAttribute_BankTransaction BankTransaction;
		public MemberAttribute_ElectronicSign ElectronicSign;
		public MemberAttribute_PaymentDate PaymentDate;
		public MemberAttribute_PaymentHour PaymentHour;
		public MemberAttribute_Shift Shift;
		
		/// <summary>
		/// Builds a new ComplexType wrapper on every call from the binder's type table entry for
		/// this type; the new modifier hides the base class's StaticInfo, so a lookup through this
		/// class yields this type's metadata.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_ElectronicPaymentResponse]); } }

		
		/// <summary>
		/// Wraps an existing node instead of creating one; the node passed in becomes the Node that
		/// every accessor below reads and writes through its owner reference.
		/// </summary>
		public ElectronicPaymentResponse(System.Xml.XmlNode init) : base(init)
		{
			// Without this call every accessor field would stay null, and the first attribute
			// access would throw.
			instantiateMembers();
		}
		/// <summary>
		/// The index constant passed to binder.Members decides which attribute an accessor touches,
		/// not the field name, so pairing a field with the wrong constant would quietly read a
		/// different attribute.
		/// </summary>
		void instantiateMembers()
		{
			RegisterType = new MemberAttribute_RegisterType(this, ElectronicPayment_TypeInfo.binder.Members[ElectronicPayment_TypeInfo._altova_mi_altova_ElectronicPaymentResponse_altova_RegisterType]);
			Customs = new MemberAttribute_Customs(this, ElectronicPayment_TypeInfo.binder.Members[ElectronicPayment_TypeInfo._altova_mi_altova_ElectronicPaymentResponse_altova_Customs]);
			Patente = new MemberAttribute_Patente(this, ElectronicPayment_TypeInfo.binder.Members[ElectronicPayment_TypeInfo._altova_mi_altova_ElectronicPaymentResponse_altova_Patente]);
			DocumentNumber = new MemberAttribute_DocumentNumber(this, ElectronicPayment_TypeInfo.binder.Members[ElectronicPayment_TypeInfo._altova_mi_altova_ElectronicPaymentResponse_altova_DocumentNumber]);
			Reference = new MemberAttribute_Reference(this, ElectronicPayment_TypeInfo.binder.Members[ElectronicPayment_TypeInfo._altova_mi_altova_ElectronicPaymentResponse_altova_Reference]);
			TAXID = new MemberAttribute_TAXID(this, ElectronicPayment_TypeInfo.binder.Members[ElectronicPayment_TypeInfo._altova_mi_altova_ElectronicPaymentResponse_altova_TAXID]);
			Origin = new MemberAttribute_Origin(this, ElectronicPayment_TypeInfo.binder.Members[ElectronicPayment_TypeInfo._altova_mi_altova_ElectronicPaymentResponse_altova_Origin]);
			BankTransaction = new MemberAttribute_BankTransaction(this, ElectronicPayment_TypeInfo.binder.Members[ElectronicPayment_TypeInfo._altova_mi_altova_ElectronicPaymentResponse_altova_BankTransaction]);
			ElectronicSign = new MemberAttribute_ElectronicSign(this, ElectronicPayment_TypeInfo.binder.Members[ElectronicPayment_TypeInfo._altova_mi_altova_ElectronicPaymentResponse_altova_ElectronicSign]);
			PaymentDate = new MemberAttribute_PaymentDate(this, ElectronicPayment_TypeInfo.binder.Members[ElectronicPayment_TypeInfo._altova_mi_altova_ElectronicPaymentResponse_altova_PaymentDate]);
			PaymentHour = new MemberAttribute_PaymentHour(this, ElectronicPayment_TypeInfo.binder.Members[ElectronicPayment_TypeInfo._altova_mi_altova_ElectronicPaymentResponse_altova_PaymentHour]);
			Shift = new MemberAttribute_Shift(this, ElectronicPayment_TypeInfo.binder.Members[ElectronicPayment_TypeInfo._altova_mi_altova_ElectronicPaymentResponse_altova_Shift]);
		}
		public void SetXsiType()
		{
			// Writes an xsi:type attribute in the XML Schema instance namespace whose value is the
			// name ElectronicPaymentResponse with an empty namespace; no other part of the node is
			// changed.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("ElectronicPaymentResponse", ""));
		}
		/// <summary>
		/// Adapts an enumerator over raw XML nodes so that iteration yields
		/// ElectronicPaymentResponse wrappers; the new modifier hides the base class's Enumerator.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			/// <summary>
			/// Builds a fresh wrapper on each read of Current, so two reads at the same position
			/// return different objects over the same node; the cast throws InvalidCastException if
			/// the inner item is not an XmlNode.
			/// </summary>
			public override object Current { get { return new ElectronicPaymentResponse((System.Xml.XmlNode) InnerCurrent); } }
		}

		/// <summary>
		/// Accessor for the RegisterType attribute. It holds only the owning wrapper and the member
		/// descriptor and does every read, write, existence check and removal against owner.Node at
		/// call time. The accessor classes below follow this pattern and differ mainly in the type
		/// that Value converts to.
		/// </summary>
		public class MemberAttribute_RegisterType
		{
			/// <summary>
			/// Wrapper whose Node is fetched on each call, so this accessor always acts on the
			/// owner's current node.
			/// </summary>
			private Altova.Xml.TypeBase owner;
			/// <summary>
			/// Names the attribute this accessor handles and its data type; it is passed to every
			/// XmlTreeOperations call and to the owner's attribute methods.
			/// </summary>
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_RegisterType(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			

			public String Value {
				get
				{
					// Looks the attribute up on the owner's node and converts its text to a string
					// using the descriptor's type information.
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				
				set
				{
					// Hands the value and the descriptor to XmlTreeOperations.SetValue, which
					// writes to the owner's node; this setter does no checking of its own.
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				// Tests existence through the owner's GetAttribute instead of reading Value, so no
				// type conversion is attempted.
				return owner.GetAttribute(info) != null;
			}
			public void Remove()
			{
				// Removes through the owner using the same descriptor that the getter and setter
				// use.
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Returns a new metadata wrapper around the descriptor on each access.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		/// <summary>
		/// Same pattern as RegisterType, but Value converts the attribute text to and from
		/// System.Decimal through CastToDecimal.
		/// </summary>
		public class MemberAttribute_Customs
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Customs(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			

			public System.Decimal Value {
				get
				{
					return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		/// <summary>
		/// Decimal-valued accessor for Patente, built the same way as Customs.
		/// </summary>
		public class MemberAttribute_Patente
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Patente(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			

			public System.Decimal Value {
				get
				{
					return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		/// <summary>
		/// Decimal-valued accessor for DocumentNumber, so a number written here goes through
		/// SetValue as a decimal, not as text.
		/// </summary>
		public class MemberAttribute_DocumentNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_DocumentNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			

			public System.Decimal Value {
				get
				{
					return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		/// <summary>
		/// String accessor for Reference; the text is returned as stored, with no numeric
		/// conversion.
		/// </summary>
		public class MemberAttribute_Reference
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Reference(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			

			public String Value {
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		/// <summary>
		/// String accessor for TAXID, kept as text.
		/// </summary>
		public class MemberAttribute_TAXID
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_TAXID(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			

			public String Value {
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		/// <summary>
		/// Decimal-valued accessor for Origin, like Customs.
		/// </summary>
		public class MemberAttribute_Origin
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Origin(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			

			public System.Decimal Value {
				get
				{
					return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		/// <summary>
		/// String accessor for BankTransaction.
		/// </summary>
		public class MemberAttribute_BankTransaction
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_BankTransaction(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			

			public String Value {
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		/// <summary>
		/// String accessor for ElectronicSign.
		/// </summary>
		public class MemberAttribute_ElectronicSign
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_ElectronicSign(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			

			public String Value {
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		/// <summary>
		/// Value converts between the attribute text and Altova.Types.DateTime rather than
		/// System.DateTime.
		/// </summary>
		public class MemberAttribute_PaymentDate
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_PaymentDate(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			

			public Altova.Types.DateTime Value {
				get
				{
					return XmlTreeOperations.CastToDateTime(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		/// <summary>
		/// PaymentHour is read and written as a plain string, so no time parsing happens in this
		/// accessor.
		/// </summary>
		public class MemberAttribute_PaymentHour
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_PaymentHour(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			

			public String Value {
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		/// <summary>
		/// String accessor that also exposes EnumerationValue, which translates between the
		/// attribute's text and a position in ShiftType.EnumValues.
		/// </summary>
		public class MemberAttribute_Shift
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Shift(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			

			public String Value {
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
			/// <summary>
			/// Enum position 0 corresponds to facet 1 of the descriptor's data type, and the getter
			/// and the setter both depend on that offset of one.
			/// </summary>
			public ShiftType.EnumValues EnumerationValue {
				// Passes the attribute's text to GetEnumerationIndex together with 1 and 2, which
				// match the setter's first facet and its count of two values, then casts the
				// returned index to ShiftType.EnumValues.
				get {return (ShiftType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info), 1, 2);}
				// Accepts only 0 and 1: value 0 writes facets[1].stringValue, value 1 writes
				// facets[2].stringValue, and any other value, such as 2 or -1, throws
				// IndexOutOfRangeException without touching the node.
				set {if (0 <= (int) value && (int) value < 2) XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value+1].stringValue); else throw new IndexOutOfRangeException(); }
			}
		}
	}
}
