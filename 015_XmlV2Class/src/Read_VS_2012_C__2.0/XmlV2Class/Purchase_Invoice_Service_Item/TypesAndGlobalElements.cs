/*
 * Wraps the nodes of a System.Xml document in typed objects whose schema metadata comes from the
 * shared table Purchase_Invoice_Service_Item_TypeInfo.binder, looked up by type and member index
 * constants. Each class passes its XmlNode to Altova.Xml.TypeBase and then runs
 * instantiateMembers, so accessor fields are only usable after construction finishes. The
 * enumeration-only types hold no members and give only an EnumValues list and their StaticInfo.
 * MeasureUnit is the one type with members: three attribute accessors that keep the owner and a
 * member descriptor and read or write owner.Node on every call. The Type2 accessor also converts
 * between text and MeasureType.EnumValues through the descriptor's facet list.
 */
namespace XmlV2Class.Purchase_Invoice_Service_Item {
	/// <summary>
	/// The order of EnumValues matters, because MeasureUnit's Type2 accessor turns a value into a
	/// facet position by adding one to its integer value.
	/// </summary>
	public class MeasureType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eDISTANCE, // "DISTANCE"
			eWEIGHT, // "WEIGHT"
			eVOLUME, // "VOLUME"
			eOTHERS, // "OTHERS"
			eLENGTH, // "LENGTH"
			eTIME, // "TIME"
			eCAPACITY, // "CAPACITY"
			eSURFACE, // "SURFACE"
			eFULL_EQUIPMENT, // "FULL_EQUIPMENT"
			eCHARTER, // "CHARTER"
			/// <summary>
			/// Invalid is -1, outside the 0 to 9 range the Type2 setter accepts, so assigning it
			/// throws IndexOutOfRangeException.
			/// </summary>
			Invalid = -1 
		};

		#region Type Library
		/// <summary>
		/// Hides the base StaticInfo and builds a new SimpleType wrapper over the table entry each
		/// time it is read.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get {
			return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_MeasureType]);	} }
		#endregion
		/// <summary>
		/// A simple type has no attribute or element accessors, so there is nothing to build here.
		/// </summary>
		private void instantiateMembers() {
		}

		/// <summary>
		/// The base constructor stores the node first, so instantiateMembers runs against an owner
		/// whose Node is already set.
		/// </summary>
		public MeasureType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

	} // end MeasureType

	public class MeasureUnit : Altova.Xml.TypeBase
	{
		#region Type Library
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get {
			// Same lookup pattern as the simple types, but the descriptor is wrapped as a
			// ComplexType because this type carries attributes.
			return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_MeasureUnit]);} }
		#endregion
		private void instantiateMembers()
		{
			// All three accessors share this object as owner and hold no copy of the attribute
			// text, so each read reflects the current state of owner.Node.
			Name = new MemberAttribute_Name(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_MeasureUnit_altova_Name]);
			ISOCode = new MemberAttribute_ISOCode(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_MeasureUnit_altova_ISOCode]);
			Type2 = new MemberAttribute_Type2(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_MeasureUnit_altova_Type2]);
		}

		public MeasureUnit(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		public void SetXsiType()
		{
			// Writes xsi:type in the XML Schema instance namespace, naming MeasureUnit with an
			// empty namespace, onto the wrapped node.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("MeasureUnit", ""))
				;
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator (System.Collections.IEnumerator inner) : base(inner) {}
			/// <summary>
			/// Each read of Current builds a fresh MeasureUnit over the inner node, so two reads
			/// give separate wrappers around the same XmlNode.
			/// </summary>
			public override object Current { get { return new MeasureUnit ((System.Xml.XmlNode) InnerCurrent); } }
		} // end Enumerator

		#region Attribute Accessor MemberAttribute_Name
		public class MemberAttribute_Name
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public string Value
			{
				// The getter finds the attribute matching the descriptor on owner.Node and lets
				// CastToString convert it using the same descriptor.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>
			/// Exists only tests whether the owner finds the attribute, not whether its text is
			/// valid.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute (info); } }
		}	// end MemberAttribute_Name

		///<summary>generates an accessor to the attribute Name</summary>
		public MemberAttribute_Name Name;
		#endregion

		#region Attribute Accessor MemberAttribute_ISOCode
		public class MemberAttribute_ISOCode
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ISOCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public string Value
			{
				// Same read and write path as Name, only bound to the ISOCode member descriptor.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute (info); } }
		}	// end MemberAttribute_ISOCode

		///<summary>generates an accessor to the attribute ISOCode</summary>
		public MemberAttribute_ISOCode ISOCode;
		#endregion

		#region Attribute Accessor MemberAttribute_Type2
		public class MemberAttribute_Type2
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Type2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public string Value
			{
				// Plain text access to the attribute, with no check against the MeasureType list;
				// EnumerationValue below adds that mapping.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute (info); } }
			public MeasureType.EnumValues EnumerationValue { 
				// The facet positions searched run from 1 to 10, one past the enum values 0 to 9,
				// matching the +1 offset the setter uses.
				get { return (MeasureType.EnumValues)GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 1, 10); }
				// The value is bounds checked before use, then written as the text of facet
				// value+1; for example eWEIGHT is 1, so facets[2].stringValue is stored.
				set { if (value >= 0 && (int)value < 10) Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value+1].stringValue); else throw new System.IndexOutOfRangeException(); }
			}
		}	// end MemberAttribute_Type2

		///<summary>generates an accessor to the attribute Type2</summary>
		public MemberAttribute_Type2 Type2;
		#endregion

	} // end MeasureUnit

	/// <summary>
	/// An enumeration-only type of eleven values; no accessor shown here reads or writes it.
	/// </summary>
	public class MethodOfValuation : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eTRANSACTION_VALUE_SIMILAR_GOODS, // "TRANSACTION_VALUE_SIMILAR_GOODS"
			eMERCHANTABILITY, // "MERCHANTABILITY"
			eTRANSACTION_VALUE_OF_GOODS, // "TRANSACTION_VALUE_OF_GOODS"
			eTRANSACTION_VALUE_OF_IDENTICAL_GOODS, // "TRANSACTION_VALUE_OF_IDENTICAL_GOODS"
			eVALUE_OF_SALES_PRICE, // "VALUE_OF_SALES_PRICE"
			eREBUILT_VALUE, // "REBUILT_VALUE"
			eTRANSACTION_VALUE_OF_LAST_RESORT, // "TRANSACTION_VALUE_OF_LAST_RESORT"
			eLAST_RESORT_GOODS_TRANSACTION_VALUE_OF_IDENTICAL, // "LAST_RESORT_GOODS_TRANSACTION_VALUE_OF_IDENTICAL"
			eLAST_RESORT_TRANSACTION_VALUE_OF_GOODS_LIKE, // "LAST_RESORT_TRANSACTION_VALUE_OF_GOODS_LIKE"
			eLAST_RESORT_UNIT_PRICE_VALUE_SALE, // "LAST_RESORT_UNIT_PRICE_VALUE_SALE"
			eREBUILT_VALUE_LAST_RESORT, // "REBUILT_VALUE_LAST_RESORT"
			Invalid = -1 
		};

		#region Type Library
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get {
			return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_MethodOfValuation]);	} }
		#endregion
		private void instantiateMembers() {
		}

		public MethodOfValuation(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

	} // end MethodOfValuation

	/// <summary>
	/// Two-value enumeration; like the other simple types it carries no members, only its values
	/// and metadata.
	/// </summary>
	public class MinimumType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eUM, // "UM"
			eCOST, // "COST"
			Invalid = -1 
		};

		#region Type Library
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get {
			return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_MinimumType]);	} }
		#endregion
		private void instantiateMembers() {
		}

		public MinimumType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

	} // end MinimumType

	/// <summary>
	/// Its value names are mixed case, unlike the upper case lists above, and each comment shows
	/// the exact text of its value.
	/// </summary>
	public class NotificationType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eException, // "Exception"
			eTransaction, // "Transaction"
			eInvitation, // "Invitation"
			eMessage, // "Message"
			Invalid = -1 
		};

		#region Type Library
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get {
			return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_NotificationType]);	} }
		#endregion
		private void instantiateMembers() {
		}

		public NotificationType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

	} // end NotificationType

	public class OperationType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eI, // "I"
			eE, // "E"
			Invalid = -1 
		};

		#region Type Library
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get {
			return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_OperationType]);	} }
		#endregion
		private void instantiateMembers() {
		}

		public OperationType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

	} // end OperationType

	/// <summary>
	/// Another two-value enumeration whose values are the single letters M and S.
	/// </summary>
	public class OrderClassification : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eM, // "M"
			eS, // "S"
			Invalid = -1 
		};

		#region Type Library
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get {
			return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_OrderClassification]);	} }
		#endregion
		private void instantiateMembers() {
		}

		public OrderClassification(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

	} // end OrderClassification

	/// <summary>
	/// Two-value enumeration; its StaticInfo comes from the same binder table as the other types.
	/// </summary>
	public class OrderType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eOpen, // "Open"
			eClosed, // "Closed"
			Invalid = -1 
		};

		#region Type Library
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get {
			return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_OrderType]);	} }
		#endregion
		private void instantiateMembers() {
		}

		public OrderType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

	} // end OrderType

	/// <summary>
	/// The last simple type, built the same way: a node passed to the base constructor and an empty
	/// instantiateMembers.
	/// </summary>
	public class OwnType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eOwn, // "Own"
			eThird_Parties, // "Third_Parties"
			Invalid = -1 
		};

		#region Type Library
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get {
			return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_OwnType]);	} }
		#endregion
		private void instantiateMembers() {
		}

		public OwnType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

	} // end OwnType

} // namespace XmlV2Class.Purchase_Invoice_Service_Item
