namespace XmlV2Class.Sales_Order_Item {
	/// <summary>
	/// Accessor class for complexType 'UnitPriceType7'.
	/// </summary>
	public class UnitPriceType7 : Altova.Xml.TypeBase {
	    /// <summary>
	    /// Returns type information for the current instance.
	    /// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_UnitPriceType7]);
			}
		}

	    /// <summary>
	    /// Initializes a new instance of the <see cref="UnitPriceType7"/> class.
	    /// </summary>
	    /// <param name="init">The underlying XmlNode. Can be null.</param>
		public UnitPriceType7(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers() {
		}
	    /// <summary>
	    /// Gets or sets the node's value.
	    /// </summary>
		public decimal Value {
		    get {
				Altova.TypeInfo.MemberInfo mi = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_UnitPriceType7_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
		    }
		    set {
				Altova.TypeInfo.MemberInfo mi = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_UnitPriceType7_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
		    }
		}

		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current { get { return new XmlV2Class.Sales_Order_Item.UnitPriceType7((System.Xml.XmlNode)InnerCurrent); } }
		}
	}
	/// <summary>
	/// Accessor class for simpleType 'UnitPriceType8'.
	/// </summary>
	public class UnitPriceType8 : Altova.Xml.TypeBase {
	    /// <summary>
	    /// Returns type information for the current instance.
	    /// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_UnitPriceType8]);
			}
		}

	    /// <summary>
	    /// Initializes a new instance of the <see cref="UnitPriceType8"/> class.
	    /// </summary>
	    /// <param name="init">The underlying XmlAttribute. Can be null.</param>
		public UnitPriceType8(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers() {
		}
	}
	/// <summary>
	/// Accessor class for complexType 'PUMQuantityType3'.
	/// </summary>
	public class PUMQuantityType3 : Altova.Xml.TypeBase {
	    /// <summary>
	    /// Returns type information for the current instance.
	    /// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_PUMQuantityType3]);
			}
		}

	    /// <summary>
	    /// Initializes a new instance of the <see cref="PUMQuantityType3"/> class.
	    /// </summary>
	    /// <param name="init">The underlying XmlNode. Can be null.</param>
		public PUMQuantityType3(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers() {
		}
	    /// <summary>
	    /// Gets or sets the node's value.
	    /// </summary>
		public decimal Value {
		    get {
				Altova.TypeInfo.MemberInfo mi = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_PUMQuantityType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
		    }
		    set {
				Altova.TypeInfo.MemberInfo mi = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_PUMQuantityType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
		    }
		}

		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current { get { return new XmlV2Class.Sales_Order_Item.PUMQuantityType3((System.Xml.XmlNode)InnerCurrent); } }
		}
	}
	/// <summary>
	/// Accessor class for simpleType 'PUMQuantityType4'.
	/// </summary>
	public class PUMQuantityType4 : Altova.Xml.TypeBase {
	    /// <summary>
	    /// Returns type information for the current instance.
	    /// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_PUMQuantityType4]);
			}
		}

	    /// <summary>
	    /// Initializes a new instance of the <see cref="PUMQuantityType4"/> class.
	    /// </summary>
	    /// <param name="init">The underlying XmlAttribute. Can be null.</param>
		public PUMQuantityType4(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers() {
		}
	}
	/// <summary>
	/// Accessor class for complexType 'CUMQuantityType3'.
	/// </summary>
	public class CUMQuantityType3 : Altova.Xml.TypeBase {
	    /// <summary>
	    /// Returns type information for the current instance.
	    /// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_CUMQuantityType3]);
			}
		}

	    /// <summary>
	    /// Initializes a new instance of the <see cref="CUMQuantityType3"/> class.
	    /// </summary>
	    /// <param name="init">The underlying XmlNode. Can be null.</param>
		public CUMQuantityType3(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers() {
		}
	    /// <summary>
	    /// Gets or sets the node's value.
	    /// </summary>
		public decimal Value {
		    get {
				Altova.TypeInfo.MemberInfo mi = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_CUMQuantityType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
		    }
		    set {
				Altova.TypeInfo.MemberInfo mi = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_CUMQuantityType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
		    }
		}

		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current { get { return new XmlV2Class.Sales_Order_Item.CUMQuantityType3((System.Xml.XmlNode)InnerCurrent); } }
		}
	}
	/// <summary>
	/// Accessor class for simpleType 'CUMQuantityType4'.
	/// </summary>
	public class CUMQuantityType4 : Altova.Xml.TypeBase {
	    /// <summary>
	    /// Returns type information for the current instance.
	    /// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_CUMQuantityType4]);
			}
		}

	    /// <summary>
	    /// Initializes a new instance of the <see cref="CUMQuantityType4"/> class.
	    /// </summary>
	    /// <param name="init">The underlying XmlAttribute. Can be null.</param>
		public CUMQuantityType4(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers() {
		}
	}
	/// <summary>
	/// Accessor class for complexType 'CommentsType7'.
	/// </summary>
	public class CommentsType7 : Altova.Xml.TypeBase {
	    /// <summary>
	    /// Returns type information for the current instance.
	    /// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_CommentsType7]);
			}
		}

	    /// <summary>
	    /// Initializes a new instance of the <see cref="CommentsType7"/> class.
	    /// </summary>
	    /// <param name="init">The underlying XmlNode. Can be null.</param>
		public CommentsType7(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers() {
		}
	    /// <summary>
	    /// Gets or sets the node's value.
	    /// </summary>
		public string Value {
		    get {
				Altova.TypeInfo.MemberInfo mi = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_CommentsType7_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
		    }
		    set {
				Altova.TypeInfo.MemberInfo mi = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_CommentsType7_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
		    }
		}

		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current { get { return new XmlV2Class.Sales_Order_Item.CommentsType7((System.Xml.XmlNode)InnerCurrent); } }
		}
	}
	/// <summary>
	/// Accessor class for simpleType 'CommentsType8'.
	/// </summary>
	public class CommentsType8 : Altova.Xml.TypeBase {
	    /// <summary>
	    /// Returns type information for the current instance.
	    /// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_CommentsType8]);
			}
		}

	    /// <summary>
	    /// Initializes a new instance of the <see cref="CommentsType8"/> class.
	    /// </summary>
	    /// <param name="init">The underlying XmlAttribute. Can be null.</param>
		public CommentsType8(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers() {
		}
	}
	/// <summary>
	/// Accessor class for complexType 'ServiceTypeType'.
	/// </summary>
	public class ServiceTypeType : Altova.Xml.TypeBase {
		/// <summary>EnumClass contains the enumeration values of the ServiceTypeType type.</summary>
		public enum EnumValues {
			Invalid = -1,
			eTRANSPORT = 0,
			eCUSTOMS = 1,
			eSTORAGE = 2,
			eINSURANCE = 3,
			eFINANCIAL = 4,
			eOTHER = 5,
		}
	    /// <summary>
	    /// Returns type information for the current instance.
	    /// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_ServiceTypeType]);
			}
		}

	    /// <summary>
	    /// Initializes a new instance of the <see cref="ServiceTypeType"/> class.
	    /// </summary>
	    /// <param name="init">The underlying XmlNode. Can be null.</param>
		public ServiceTypeType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers() {
		}
	    /// <summary>
	    /// Gets or sets the node's value as enumeration.
	    /// </summary>
		public ServiceTypeType.EnumValues EnumerationValue {
		    get {
				Altova.TypeInfo.MemberInfo mi = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
				return (ServiceTypeType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 6);
		    }
		    set {
				Altova.TypeInfo.MemberInfo mi = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
				if ((int)value >= 0 && (int)value < 6)
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
		    }
		}
	    /// <summary>
	    /// Gets or sets the node's value.
	    /// </summary>
		public string Value {
		    get {
				Altova.TypeInfo.MemberInfo mi = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
		    }
		    set {
				Altova.TypeInfo.MemberInfo mi = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
		    }
		}
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("ServiceType", ""));
		}
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current { get { return new XmlV2Class.Sales_Order_Item.ServiceTypeType((System.Xml.XmlNode)InnerCurrent); } }
		}
	}
	/// <summary>
	/// Accessor class for complexType 'ServiceClassificationType'.
	/// </summary>
	public class ServiceClassificationType : Altova.Xml.TypeBase {
		/// <summary>EnumClass contains the enumeration values of the ServiceClassificationType type.</summary>
		public enum EnumValues {
			Invalid = -1,
			eTAXES = 0,
			eFEES = 1,
			eOTHER = 2,
		}
	    /// <summary>
	    /// Returns type information for the current instance.
	    /// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_ServiceClassificationType]);
			}
		}

	    /// <summary>
	    /// Initializes a new instance of the <see cref="ServiceClassificationType"/> class.
	    /// </summary>
	    /// <param name="init">The underlying XmlNode. Can be null.</param>
		public ServiceClassificationType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers() {
		}
	    /// <summary>
	    /// Gets or sets the node's value as enumeration.
	    /// </summary>
		public ServiceClassificationType.EnumValues EnumerationValue {
		    get {
				Altova.TypeInfo.MemberInfo mi = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
				return (ServiceClassificationType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 3);
		    }
		    set {
				Altova.TypeInfo.MemberInfo mi = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
				if ((int)value >= 0 && (int)value < 3)
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
		    }
		}
	    /// <summary>
	    /// Gets or sets the node's value.
	    /// </summary>
		public string Value {
		    get {
				Altova.TypeInfo.MemberInfo mi = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
		    }
		    set {
				Altova.TypeInfo.MemberInfo mi = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
		    }
		}
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("ServiceClassification", ""));
		}
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current { get { return new XmlV2Class.Sales_Order_Item.ServiceClassificationType((System.Xml.XmlNode)InnerCurrent); } }
		}
	}
}
