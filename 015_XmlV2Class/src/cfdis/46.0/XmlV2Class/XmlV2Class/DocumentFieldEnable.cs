namespace XmlV2Class.DocumentFieldEnable
{

	/// <summary>
	/// Declares complex type FieldEnableRouleType.
	/// </summary>
	public class FieldEnableRouleType : Altova.Xml.TypeBase {
		/// <summary>
		/// Selects field Name.
		/// </summary>
		public MemberAttribute_Name Name;
		/// <summary>
		/// Selects field Open.
		/// </summary>
		public MemberAttribute_Open Open;
		/// <summary>
		/// Selects field RelatedDocument.
		/// </summary>
		public MemberAttribute_RelatedDocument RelatedDocument;

		/// <summary>
		/// Returns an object, to be used with Altova.Xml.Serializer, which provides type information about this type.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(DocumentFieldEnable_TypeInfo.binder.Types[DocumentFieldEnable_TypeInfo._altova_ti_altova_FieldEnableRouleType]); }
		}

		/// <summary>
		/// Used by the Altova.Xml.Serializer. 
		/// Instantiates a FieldEnableRouleType object and binds it to the given XML node.
		/// </summary>
		public FieldEnableRouleType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
			Name = new MemberAttribute_Name(this, DocumentFieldEnable_TypeInfo.binder.Members[DocumentFieldEnable_TypeInfo._altova_mi_altova_FieldEnableRouleType_altova_Name]);
			Open = new MemberAttribute_Open(this, DocumentFieldEnable_TypeInfo.binder.Members[DocumentFieldEnable_TypeInfo._altova_mi_altova_FieldEnableRouleType_altova_Open]);
			RelatedDocument = new MemberAttribute_RelatedDocument(this, DocumentFieldEnable_TypeInfo.binder.Members[DocumentFieldEnable_TypeInfo._altova_mi_altova_FieldEnableRouleType_altova_RelatedDocument]);
}
		/// <summary>
		/// Provides a set of standard statements to identify an xsi-typed element. 
		/// </summary>
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("FieldEnableRouleType", ""));
		}

		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get { return new FieldEnableRouleType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		/// <summary>
		/// Selects attribute Name.
		/// </summary>
		public class MemberAttribute_Name {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Gets or sets the string value of the selected attribute.
			/// </summary>
			public string Value {
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>
			/// Returns whether the selected attribute exists. 
			/// </summary>
			public bool Exists() { return !(owner.GetAttribute(info) == null); }
			/// <summary>
			/// Removes the selected attribute. 
			/// </summary>
			public void Remove() { owner.RemoveAttribute(info); }
			/// <summary>
			/// Returns an object, to be used with Altova.Xml.Serializer, which provides type information the selected attribute.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		} // MemberAttribute_Name
		/// <summary>
		/// Selects attribute Open.
		/// </summary>
		public class MemberAttribute_Open {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Open(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Gets or sets the Boolean value of the selected attribute.
			/// </summary>
			public bool Value {
				get { return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>
			/// Returns whether the selected attribute exists. 
			/// </summary>
			public bool Exists() { return !(owner.GetAttribute(info) == null); }
			/// <summary>
			/// Removes the selected attribute. 
			/// </summary>
			public void Remove() { owner.RemoveAttribute(info); }
			/// <summary>
			/// Returns an object, to be used with Altova.Xml.Serializer, which provides type information the selected attribute.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		} // MemberAttribute_Open
		/// <summary>
		/// Selects attribute RelatedDocument.
		/// </summary>
		public class MemberAttribute_RelatedDocument {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_RelatedDocument(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Gets or sets the Boolean value of the selected attribute.
			/// </summary>
			public bool Value {
				get { return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>
			/// Returns whether the selected attribute exists. 
			/// </summary>
			public bool Exists() { return !(owner.GetAttribute(info) == null); }
			/// <summary>
			/// Removes the selected attribute. 
			/// </summary>
			public void Remove() { owner.RemoveAttribute(info); }
			/// <summary>
			/// Returns an object, to be used with Altova.Xml.Serializer, which provides type information the selected attribute.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		} // MemberAttribute_RelatedDocument
	} // FieldEnableRouleType

	/// <summary>
	/// Declares simple type GoodsDestination.
	/// </summary>
	public class GoodsDestination : Altova.Xml.TypeBase {

		/// <summary>
		/// Returns an object, to be used with Altova.Xml.Serializer, which provides type information about this type.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(DocumentFieldEnable_TypeInfo.binder.Types[DocumentFieldEnable_TypeInfo._altova_ti_altova_GoodsDestination]); }
		}

		/// <summary>
		/// Used by the Altova.Xml.Serializer. 
		/// Instantiates a GoodsDestination object and binds it to the given XML node.
		/// </summary>
		public GoodsDestination(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
}
		public enum EnumValues {
			e1 = 0,
			e2 = 1,
			e3 = 2,
			e5 = 3,
			e6 = 4,
			e7 = 5,
			e8 = 6,
			e9 = 7,
			e10 = 8,
			Invalid = -1
		}
	}

	/// <summary>
	/// Declares simple type IdentifierType.
	/// </summary>
	public class IdentifierType : Altova.Xml.TypeBase {

		/// <summary>
		/// Returns an object, to be used with Altova.Xml.Serializer, which provides type information about this type.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(DocumentFieldEnable_TypeInfo.binder.Types[DocumentFieldEnable_TypeInfo._altova_ti_altova_IdentifierType]); }
		}

		/// <summary>
		/// Used by the Altova.Xml.Serializer. 
		/// Instantiates a IdentifierType object and binds it to the given XML node.
		/// </summary>
		public IdentifierType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
}
		public enum EnumValues {
			eAE = 0,
			eAF = 1,
			eX3 = 2,
			eAG = 3,
			eAI = 4,
			eAL = 5,
			eAP = 6,
			eAR = 7,
			eAT = 8,
			eCC = 9,
			eCE = 10,
			eCF = 11,
			eCI = 12,
			eCR = 13,
			eCS = 14,
			eC5 = 15,
			eC9 = 16,
			eDD = 17,
			eDE = 18,
			eDN = 19,
			eDT = 20,
			eNE = 21,
			eDU = 22,
			eNC = 23,
			eEA = 24,
			eEB = 25,
			eED = 26,
			eTL = 27,
			eEM = 28,
			eTI = 29,
			eTF = 30,
			eNA = 31,
			eTC = 32,
			eEN = 33,
			eM7 = 34,
			eEP = 35,
			eSU = 36,
			eES = 37,
			eM3 = 38,
			eST = 39,
			eNS = 40,
			eRI = 41,
			ePX = 42,
			ePS = 43,
			ePP = 44,
			ePC = 45,
			ePD = 46,
			eRC = 47,
			ePE = 48,
			ePF = 49,
			ePM = 50,
			ePR = 51,
			ePT = 52,
			ePZ = 53,
			eRA = 54,
			eRD = 55,
			eRE = 56,
			eRF = 57,
			eRM = 58,
			eRO = 59,
			eRS = 60,
			eRT = 61,
			eSF = 62,
			eSH = 63,
			eTP = 64,
			eTR = 65,
			eUM = 66,
			eUP = 67,
			eVD = 68,
			eVN = 69,
			eV1 = 70,
			eV4 = 71,
			eV5 = 72,
			eXP = 73,
			eX1 = 74,
			eX2 = 75,
			eZC = 76,
			eEV = 77,
			eEX = 78,
			eFE = 79,
			eFI = 80,
			eFR = 81,
			eFV = 82,
			eGA = 83,
			eHO = 84,
			eIC = 85,
			eID = 86,
			eIF = 87,
			eIM = 88,
			eIN = 89,
			eIR = 90,
			eIS = 91,
			eLD = 92,
			eLR = 93,
			eMD = 94,
			eME = 95,
			eMI = 96,
			eMJ = 97,
			eMQ = 98,
			eMS = 99,
			eMV = 100,
			eNT = 101,
			eNZ = 102,
			ePA = 103,
			ePB = 104,
			eAC = 105,
			eCS2 = 106,
			eEB2 = 107,
			eEX2 = 108,
			eID2 = 109,
			eIR2 = 110,
			eIT = 111,
			eMI2 = 112,
			eMP = 113,
			eNE2 = 114,
			eNS2 = 115,
			ePD2 = 116,
			eUM2 = 117,
			eVP = 118,
			eV12 = 119,
			eC2 = 120,
			eDT2 = 121,
			eHO2 = 122,
			eIN2 = 123,
			eMA = 124,
			eMI3 = 125,
			eMV2 = 126,
			ePF2 = 127,
			eSB = 128,
			eST2 = 129,
			eVU = 130,
			eAI2 = 131,
			eIP = 132,
			eRQ = 133,
			eTD = 134,
			eNS3 = 135,
			eA3 = 136,
			eDP = 137,
			eDS = 138,
			eSM = 139,
			eNR = 140,
			eVF = 141,
			eV6 = 142,
			eV7 = 143,
			eV8 = 144,
			eV9 = 145,
			ePI = 146,
			eMID = 147,
			Invalid = -1
		}
	}

	/// <summary>
	/// Declares simple type Incoterm.
	/// </summary>
	public class Incoterm : Altova.Xml.TypeBase {

		/// <summary>
		/// Returns an object, to be used with Altova.Xml.Serializer, which provides type information about this type.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(DocumentFieldEnable_TypeInfo.binder.Types[DocumentFieldEnable_TypeInfo._altova_ti_altova_Incoterm]); }
		}

		/// <summary>
		/// Used by the Altova.Xml.Serializer. 
		/// Instantiates a Incoterm object and binds it to the given XML node.
		/// </summary>
		public Incoterm(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
}
		public enum EnumValues {
			eCFR = 0,
			eCIF = 1,
			eCIP = 2,
			eCOL = 3,
			eCPT = 4,
			eDAF = 5,
			eDAP = 6,
			eDAT = 7,
			eDDP = 8,
			eDDU = 9,
			eDEQ = 10,
			eDES = 11,
			eEXW = 12,
			eFAS = 13,
			eFCA = 14,
			eFOB = 15,
			eN_A = 16,
			ePPA = 17,
			ePPD = 18,
			Invalid = -1
		}
	}

	/// <summary>
	/// Declares simple type InvoiceAuthorizationStatus.
	/// </summary>
	public class InvoiceAuthorizationStatus : Altova.Xml.TypeBase {

		/// <summary>
		/// Returns an object, to be used with Altova.Xml.Serializer, which provides type information about this type.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(DocumentFieldEnable_TypeInfo.binder.Types[DocumentFieldEnable_TypeInfo._altova_ti_altova_InvoiceAuthorizationStatus]); }
		}

		/// <summary>
		/// Used by the Altova.Xml.Serializer. 
		/// Instantiates a InvoiceAuthorizationStatus object and binds it to the given XML node.
		/// </summary>
		public InvoiceAuthorizationStatus(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
}
		public enum EnumValues {
			eAUTHORIZED = 0,
			eREJECTED = 1,
			ePENDING = 2,
			Invalid = -1
		}
	}

	/// <summary>
	/// Declares simple type InvoiceStatus.
	/// </summary>
	public class InvoiceStatus : Altova.Xml.TypeBase {

		/// <summary>
		/// Returns an object, to be used with Altova.Xml.Serializer, which provides type information about this type.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(DocumentFieldEnable_TypeInfo.binder.Types[DocumentFieldEnable_TypeInfo._altova_ti_altova_InvoiceStatus]); }
		}

		/// <summary>
		/// Used by the Altova.Xml.Serializer. 
		/// Instantiates a InvoiceStatus object and binds it to the given XML node.
		/// </summary>
		public InvoiceStatus(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
}
		public enum EnumValues {
			eACTIVE = 0,
			eCLOSED = 1,
			eCANCELED = 2,
			Invalid = -1
		}
	}

	/// <summary>
	/// Declares simple type InvoiceType.
	/// </summary>
	public class InvoiceType : Altova.Xml.TypeBase {

		/// <summary>
		/// Returns an object, to be used with Altova.Xml.Serializer, which provides type information about this type.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(DocumentFieldEnable_TypeInfo.binder.Types[DocumentFieldEnable_TypeInfo._altova_ti_altova_InvoiceType]); }
		}

		/// <summary>
		/// Used by the Altova.Xml.Serializer. 
		/// Instantiates a InvoiceType object and binds it to the given XML node.
		/// </summary>
		public InvoiceType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
}
		public enum EnumValues {
			eINVOICE = 0,
			eSCM_INVOICE = 1,
			eDEBIT_MEMO = 2,
			eCREDIT_MEMO = 3,
			ePROFORMA = 4,
			ePARTIAL_DELIVERY = 5,
			eVIRTUAL_TRANSFERENCE = 6,
			eREWORK = 7,
			Invalid = -1
		}
	}

	/// <summary>
	/// Declares simple type ItemType.
	/// </summary>
	public class ItemType : Altova.Xml.TypeBase {

		/// <summary>
		/// Returns an object, to be used with Altova.Xml.Serializer, which provides type information about this type.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(DocumentFieldEnable_TypeInfo.binder.Types[DocumentFieldEnable_TypeInfo._altova_ti_altova_ItemType]); }
		}

		/// <summary>
		/// Used by the Altova.Xml.Serializer. 
		/// Instantiates a ItemType object and binds it to the given XML node.
		/// </summary>
		public ItemType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
}
		public enum EnumValues {
			eP = 0,
			eM = 1,
			Invalid = -1
		}
	}

	/// <summary>
	/// Declares simple type LocationType.
	/// </summary>
	public class LocationType : Altova.Xml.TypeBase {

		/// <summary>
		/// Returns an object, to be used with Altova.Xml.Serializer, which provides type information about this type.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(DocumentFieldEnable_TypeInfo.binder.Types[DocumentFieldEnable_TypeInfo._altova_ti_altova_LocationType]); }
		}

		/// <summary>
		/// Used by the Altova.Xml.Serializer. 
		/// Instantiates a LocationType object and binds it to the given XML node.
		/// </summary>
		public LocationType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
}
		public enum EnumValues {
			eFOR = 0,
			eCOM = 1,
			eWDC = 2,
			eCBW = 3,
			eMIX = 4,
			eTCL = 5,
			eCLI = 6,
			eSUP = 7,
			eCUS = 8,
			Invalid = -1
		}
	}

	/// <summary>
	/// Declares simple type LogMessage.
	/// </summary>
	public class LogMessage : Altova.Xml.TypeBase {

		/// <summary>
		/// Returns an object, to be used with Altova.Xml.Serializer, which provides type information about this type.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(DocumentFieldEnable_TypeInfo.binder.Types[DocumentFieldEnable_TypeInfo._altova_ti_altova_LogMessage]); }
		}

		/// <summary>
		/// Used by the Altova.Xml.Serializer. 
		/// Instantiates a LogMessage object and binds it to the given XML node.
		/// </summary>
		public LogMessage(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
}
		public enum EnumValues {
			eERROR = 0,
			eOK = 1,
			eUSER_PASSWORD_NOT_AUTHORIZED = 2,
			eXML_NOT_VALID = 3,
			Invalid = -1
		}
	}

	/// <summary>
	/// Declares simple type MeasureType.
	/// </summary>
	public class MeasureType : Altova.Xml.TypeBase {

		/// <summary>
		/// Returns an object, to be used with Altova.Xml.Serializer, which provides type information about this type.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(DocumentFieldEnable_TypeInfo.binder.Types[DocumentFieldEnable_TypeInfo._altova_ti_altova_MeasureType]); }
		}

		/// <summary>
		/// Used by the Altova.Xml.Serializer. 
		/// Instantiates a MeasureType object and binds it to the given XML node.
		/// </summary>
		public MeasureType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
}
		public enum EnumValues {
			eDISTANCE = 0,
			eWEIGHT = 1,
			eVOLUME = 2,
			eOTHERS = 3,
			eLENGTH = 4,
			eTIME = 5,
			eCAPACITY = 6,
			eSURFACE = 7,
			eFULL_EQUIPMENT = 8,
			eCHARTER = 9,
			Invalid = -1
		}
	}

	/// <summary>
	/// Declares simple type MethodOfValuation.
	/// </summary>
	public class MethodOfValuation : Altova.Xml.TypeBase {

		/// <summary>
		/// Returns an object, to be used with Altova.Xml.Serializer, which provides type information about this type.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(DocumentFieldEnable_TypeInfo.binder.Types[DocumentFieldEnable_TypeInfo._altova_ti_altova_MethodOfValuation]); }
		}

		/// <summary>
		/// Used by the Altova.Xml.Serializer. 
		/// Instantiates a MethodOfValuation object and binds it to the given XML node.
		/// </summary>
		public MethodOfValuation(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
}
		public enum EnumValues {
			e3 = 0,
			e0 = 1,
			e1 = 2,
			e2 = 3,
			e4 = 4,
			e5 = 5,
			e6 = 6,
			eTVS = 7,
			eCV = 8,
			eTV = 9,
			eTVI = 10,
			eUPVS = 11,
			eRV = 12,
			eLR = 13,
			Invalid = -1
		}
	}

	/// <summary>
	/// Declares simple type MinimumType.
	/// </summary>
	public class MinimumType : Altova.Xml.TypeBase {

		/// <summary>
		/// Returns an object, to be used with Altova.Xml.Serializer, which provides type information about this type.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(DocumentFieldEnable_TypeInfo.binder.Types[DocumentFieldEnable_TypeInfo._altova_ti_altova_MinimumType]); }
		}

		/// <summary>
		/// Used by the Altova.Xml.Serializer. 
		/// Instantiates a MinimumType object and binds it to the given XML node.
		/// </summary>
		public MinimumType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
}
		public enum EnumValues {
			eUM = 0,
			eCOST = 1,
			Invalid = -1
		}
	}

	/// <summary>
	/// Declares simple type NotificationType.
	/// </summary>
	public class NotificationType : Altova.Xml.TypeBase {

		/// <summary>
		/// Returns an object, to be used with Altova.Xml.Serializer, which provides type information about this type.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(DocumentFieldEnable_TypeInfo.binder.Types[DocumentFieldEnable_TypeInfo._altova_ti_altova_NotificationType]); }
		}

		/// <summary>
		/// Used by the Altova.Xml.Serializer. 
		/// Instantiates a NotificationType object and binds it to the given XML node.
		/// </summary>
		public NotificationType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
}
		public enum EnumValues {
			eEXCEPTION = 0,
			eTRANSACTION = 1,
			eINVITATION = 2,
			eMESSAGE = 3,
			Invalid = -1
		}
	}

	/// <summary>
	/// Declares simple type OperationType.
	/// </summary>
	public class OperationType : Altova.Xml.TypeBase {

		/// <summary>
		/// Returns an object, to be used with Altova.Xml.Serializer, which provides type information about this type.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(DocumentFieldEnable_TypeInfo.binder.Types[DocumentFieldEnable_TypeInfo._altova_ti_altova_OperationType]); }
		}

		/// <summary>
		/// Used by the Altova.Xml.Serializer. 
		/// Instantiates a OperationType object and binds it to the given XML node.
		/// </summary>
		public OperationType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
}
		public enum EnumValues {
			eI = 0,
			eE = 1,
			eVN = 2,
			eCN = 3,
			eCU = 4,
			Invalid = -1
		}
	}

	/// <summary>
	/// Declares simple type OrderClassification.
	/// </summary>
	public class OrderClassification : Altova.Xml.TypeBase {

		/// <summary>
		/// Returns an object, to be used with Altova.Xml.Serializer, which provides type information about this type.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(DocumentFieldEnable_TypeInfo.binder.Types[DocumentFieldEnable_TypeInfo._altova_ti_altova_OrderClassification]); }
		}

		/// <summary>
		/// Used by the Altova.Xml.Serializer. 
		/// Instantiates a OrderClassification object and binds it to the given XML node.
		/// </summary>
		public OrderClassification(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
}
		public enum EnumValues {
			eM = 0,
			eS = 1,
			Invalid = -1
		}
	}

	/// <summary>
	/// Declares simple type OrderType.
	/// </summary>
	public class OrderType : Altova.Xml.TypeBase {

		/// <summary>
		/// Returns an object, to be used with Altova.Xml.Serializer, which provides type information about this type.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(DocumentFieldEnable_TypeInfo.binder.Types[DocumentFieldEnable_TypeInfo._altova_ti_altova_OrderType]); }
		}

		/// <summary>
		/// Used by the Altova.Xml.Serializer. 
		/// Instantiates a OrderType object and binds it to the given XML node.
		/// </summary>
		public OrderType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
}
		public enum EnumValues {
			eOPEN = 0,
			eCLOSED = 1,
			Invalid = -1
		}
	}

	/// <summary>
	/// Declares simple type OtherInstances.
	/// </summary>
	public class OtherInstances : Altova.Xml.TypeBase {

		/// <summary>
		/// Returns an object, to be used with Altova.Xml.Serializer, which provides type information about this type.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(DocumentFieldEnable_TypeInfo.binder.Types[DocumentFieldEnable_TypeInfo._altova_ti_altova_OtherInstances]); }
		}

		/// <summary>
		/// Used by the Altova.Xml.Serializer. 
		/// Instantiates a OtherInstances object and binds it to the given XML node.
		/// </summary>
		public OtherInstances(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
}
		public enum EnumValues {
			eACU = 0,
			eDMI = 1,
			eFGM = 2,
			eIM = 3,
			eN_A = 4,
			Invalid = -1
		}
	}

	/// <summary>
	/// Declares simple type OwnType.
	/// </summary>
	public class OwnType : Altova.Xml.TypeBase {

		/// <summary>
		/// Returns an object, to be used with Altova.Xml.Serializer, which provides type information about this type.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(DocumentFieldEnable_TypeInfo.binder.Types[DocumentFieldEnable_TypeInfo._altova_ti_altova_OwnType]); }
		}

		/// <summary>
		/// Used by the Altova.Xml.Serializer. 
		/// Instantiates a OwnType object and binds it to the given XML node.
		/// </summary>
		public OwnType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
}
		public enum EnumValues {
			eOWN = 0,
			eTHIRD_PARTIES = 1,
			Invalid = -1
		}
	}

	/// <summary>
	/// Declares simple type PackageUseType.
	/// </summary>
	public class PackageUseType : Altova.Xml.TypeBase {

		/// <summary>
		/// Returns an object, to be used with Altova.Xml.Serializer, which provides type information about this type.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(DocumentFieldEnable_TypeInfo.binder.Types[DocumentFieldEnable_TypeInfo._altova_ti_altova_PackageUseType]); }
		}

		/// <summary>
		/// Used by the Altova.Xml.Serializer. 
		/// Instantiates a PackageUseType object and binds it to the given XML node.
		/// </summary>
		public PackageUseType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
}
		public enum EnumValues {
			eREUSABLE = 0,
			eDISPOSABLE = 1,
			Invalid = -1
		}
	}

	/// <summary>
	/// Declares simple type PaymentMethodType.
	/// </summary>
	public class PaymentMethodType : Altova.Xml.TypeBase {

		/// <summary>
		/// Returns an object, to be used with Altova.Xml.Serializer, which provides type information about this type.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(DocumentFieldEnable_TypeInfo.binder.Types[DocumentFieldEnable_TypeInfo._altova_ti_altova_PaymentMethodType]); }
		}

		/// <summary>
		/// Used by the Altova.Xml.Serializer. 
		/// Instantiates a PaymentMethodType object and binds it to the given XML node.
		/// </summary>
		public PaymentMethodType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
}
		public enum EnumValues {
			e0 = 0,
			e2 = 1,
			e4 = 2,
			e5 = 3,
			e6 = 4,
			e7 = 5,
			e8 = 6,
			e9 = 7,
			e10 = 8,
			e11 = 9,
			e12 = 10,
			e13 = 11,
			e14 = 12,
			e15 = 13,
			e16 = 14,
			e18 = 15,
			e19 = 16,
			e20 = 17,
			e21 = 18,
			Invalid = -1
		}
	}

	/// <summary>
	/// Declares simple type PaymentType.
	/// </summary>
	public class PaymentType : Altova.Xml.TypeBase {

		/// <summary>
		/// Returns an object, to be used with Altova.Xml.Serializer, which provides type information about this type.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(DocumentFieldEnable_TypeInfo.binder.Types[DocumentFieldEnable_TypeInfo._altova_ti_altova_PaymentType]); }
		}

		/// <summary>
		/// Used by the Altova.Xml.Serializer. 
		/// Instantiates a PaymentType object and binds it to the given XML node.
		/// </summary>
		public PaymentType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
}
		public enum EnumValues {
			eP = 0,
			eC = 1,
			Invalid = -1
		}
	}

	/// <summary>
	/// Declares simple type PedimentoCode.
	/// </summary>
	public class PedimentoCode : Altova.Xml.TypeBase {

		/// <summary>
		/// Returns an object, to be used with Altova.Xml.Serializer, which provides type information about this type.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(DocumentFieldEnable_TypeInfo.binder.Types[DocumentFieldEnable_TypeInfo._altova_ti_altova_PedimentoCode]); }
		}

		/// <summary>
		/// Used by the Altova.Xml.Serializer. 
		/// Instantiates a PedimentoCode object and binds it to the given XML node.
		/// </summary>
		public PedimentoCode(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
}
		public enum EnumValues {
			eA1 = 0,
			eA3 = 1,
			eC1 = 2,
			eC2 = 3,
			eD1 = 4,
			eGC = 5,
			eK1 = 6,
			eL1 = 7,
			eP1 = 8,
			eS2 = 9,
			eT1 = 10,
			eVF = 11,
			eVU = 12,
			eV1 = 13,
			eV2 = 14,
			eV5 = 15,
			eV6 = 16,
			eV7 = 17,
			eV9 = 18,
			eVD = 19,
			eAD = 20,
			eAJ = 21,
			eBA = 22,
			eBB = 23,
			eBC = 24,
			eBD = 25,
			eBE = 26,
			eBF = 27,
			eBH = 28,
			eBI = 29,
			eBM = 30,
			eBO = 31,
			eBP = 32,
			eBR = 33,
			eH1 = 34,
			eH8 = 35,
			eI1 = 36,
			eF4 = 37,
			eF5 = 38,
			eA4 = 39,
			eE1 = 40,
			eE2 = 41,
			eG1 = 42,
			eC3 = 43,
			eK2 = 44,
			eA5 = 45,
			eE3 = 46,
			eE4 = 47,
			eG2 = 48,
			eK3 = 49,
			eF2 = 50,
			eF3 = 51,
			eV3 = 52,
			eV4 = 53,
			eF8 = 54,
			eF9 = 55,
			eG6 = 56,
			eG7 = 57,
			eV8 = 58,
			eM1 = 59,
			eM2 = 60,
			eJ3 = 61,
			eG8 = 62,
			eM3 = 63,
			eM4 = 64,
			eM5 = 65,
			eJ4 = 66,
			eT3 = 67,
			eT6 = 68,
			eT7 = 69,
			eT9 = 70,
			eR1 = 71,
			eCT = 72,
			eR3 = 73,
			eIN = 74,
			eAF = 75,
			eRT = 76,
			Invalid = -1
		}
	}

	/// <summary>
	/// Declares simple type PedimentoStatusType.
	/// </summary>
	public class PedimentoStatusType : Altova.Xml.TypeBase {

		/// <summary>
		/// Returns an object, to be used with Altova.Xml.Serializer, which provides type information about this type.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(DocumentFieldEnable_TypeInfo.binder.Types[DocumentFieldEnable_TypeInfo._altova_ti_altova_PedimentoStatusType]); }
		}

		/// <summary>
		/// Used by the Altova.Xml.Serializer. 
		/// Instantiates a PedimentoStatusType object and binds it to the given XML node.
		/// </summary>
		public PedimentoStatusType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
}
		public enum EnumValues {
			e0 = 0,
			e1 = 1,
			e2 = 2,
			e3 = 3,
			e4 = 4,
			e5 = 5,
			e6 = 6,
			e7 = 7,
			Invalid = -1
		}
	}

	/// <summary>
	/// Declares simple type Produce.
	/// </summary>
	public class Produce : Altova.Xml.TypeBase {

		/// <summary>
		/// Returns an object, to be used with Altova.Xml.Serializer, which provides type information about this type.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(DocumentFieldEnable_TypeInfo.binder.Types[DocumentFieldEnable_TypeInfo._altova_ti_altova_Produce]); }
		}

		/// <summary>
		/// Used by the Altova.Xml.Serializer. 
		/// Instantiates a Produce object and binds it to the given XML node.
		/// </summary>
		public Produce(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
}
		public enum EnumValues {
			eNO_1_ = 0,
			eNO_2_ = 1,
			eNO_3_ = 2,
			eYES = 3,
			Invalid = -1
		}
	}

	/// <summary>
	/// Declares simple type ReceptionCondition.
	/// </summary>
	public class ReceptionCondition : Altova.Xml.TypeBase {

		/// <summary>
		/// Returns an object, to be used with Altova.Xml.Serializer, which provides type information about this type.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(DocumentFieldEnable_TypeInfo.binder.Types[DocumentFieldEnable_TypeInfo._altova_ti_altova_ReceptionCondition]); }
		}

		/// <summary>
		/// Used by the Altova.Xml.Serializer. 
		/// Instantiates a ReceptionCondition object and binds it to the given XML node.
		/// </summary>
		public ReceptionCondition(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
}
		public enum EnumValues {
			eGOOD = 0,
			eBAD = 1,
			Invalid = -1
		}
	}

	/// <summary>
	/// Declares simple type RegimenType.
	/// </summary>
	public class RegimenType : Altova.Xml.TypeBase {

		/// <summary>
		/// Returns an object, to be used with Altova.Xml.Serializer, which provides type information about this type.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(DocumentFieldEnable_TypeInfo.binder.Types[DocumentFieldEnable_TypeInfo._altova_ti_altova_RegimenType]); }
		}

		/// <summary>
		/// Used by the Altova.Xml.Serializer. 
		/// Instantiates a RegimenType object and binds it to the given XML node.
		/// </summary>
		public RegimenType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
}
		public enum EnumValues {
			eIMD = 0,
			eEXD = 1,
			eITR = 2,
			eITE = 3,
			eETR = 4,
			eETE = 5,
			eDFI = 6,
			eRFE = 7,
			eTRA = 8,
			eRFS = 9,
			Invalid = -1
		}
	}

	/// <summary>
	/// Declares simple type RelatedEntityType.
	/// </summary>
	public class RelatedEntityType : Altova.Xml.TypeBase {

		/// <summary>
		/// Returns an object, to be used with Altova.Xml.Serializer, which provides type information about this type.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(DocumentFieldEnable_TypeInfo.binder.Types[DocumentFieldEnable_TypeInfo._altova_ti_altova_RelatedEntityType]); }
		}

		/// <summary>
		/// Used by the Altova.Xml.Serializer. 
		/// Instantiates a RelatedEntityType object and binds it to the given XML node.
		/// </summary>
		public RelatedEntityType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
}
		public enum EnumValues {
			e0 = 0,
			e1 = 1,
			e2 = 2,
			Invalid = -1
		}
	}

	/// <summary>
	/// Declares simple type RelationType.
	/// </summary>
	public class RelationType : Altova.Xml.TypeBase {

		/// <summary>
		/// Returns an object, to be used with Altova.Xml.Serializer, which provides type information about this type.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(DocumentFieldEnable_TypeInfo.binder.Types[DocumentFieldEnable_TypeInfo._altova_ti_altova_RelationType]); }
		}

		/// <summary>
		/// Used by the Altova.Xml.Serializer. 
		/// Instantiates a RelationType object and binds it to the given XML node.
		/// </summary>
		public RelationType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
}
		public enum EnumValues {
			eCLIENT = 0,
			eSUPPLIER = 1,
			Invalid = -1
		}
	}

	/// <summary>
	/// Declares simple type ReleaseOrderType.
	/// </summary>
	public class ReleaseOrderType : Altova.Xml.TypeBase {

		/// <summary>
		/// Returns an object, to be used with Altova.Xml.Serializer, which provides type information about this type.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(DocumentFieldEnable_TypeInfo.binder.Types[DocumentFieldEnable_TypeInfo._altova_ti_altova_ReleaseOrderType]); }
		}

		/// <summary>
		/// Used by the Altova.Xml.Serializer. 
		/// Instantiates a ReleaseOrderType object and binds it to the given XML node.
		/// </summary>
		public ReleaseOrderType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
}
		public enum EnumValues {
			ePURCHASE = 0,
			eSALES = 1,
			eRESHIPMENT = 2,
			Invalid = -1
		}
	}

	/// <summary>
	/// Declares simple type RouteType.
	/// </summary>
	public class RouteType : Altova.Xml.TypeBase {

		/// <summary>
		/// Returns an object, to be used with Altova.Xml.Serializer, which provides type information about this type.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(DocumentFieldEnable_TypeInfo.binder.Types[DocumentFieldEnable_TypeInfo._altova_ti_altova_RouteType]); }
		}

		/// <summary>
		/// Used by the Altova.Xml.Serializer. 
		/// Instantiates a RouteType object and binds it to the given XML node.
		/// </summary>
		public RouteType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
}
		public enum EnumValues {
			eDTD = 0,
			eDTPO = 1,
			eDTPD = 2,
			ePTP = 3,
			ePOTD = 4,
			ePDTD = 5,
			Invalid = -1
		}
	}

	/// <summary>
	/// Declares simple type ServiceClassification.
	/// </summary>
	public class ServiceClassification : Altova.Xml.TypeBase {

		/// <summary>
		/// Returns an object, to be used with Altova.Xml.Serializer, which provides type information about this type.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(DocumentFieldEnable_TypeInfo.binder.Types[DocumentFieldEnable_TypeInfo._altova_ti_altova_ServiceClassification]); }
		}

		/// <summary>
		/// Used by the Altova.Xml.Serializer. 
		/// Instantiates a ServiceClassification object and binds it to the given XML node.
		/// </summary>
		public ServiceClassification(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
}
		public enum EnumValues {
			eTAXES = 0,
			eFEES = 1,
			eOTHER = 2,
			Invalid = -1
		}
	}
}
