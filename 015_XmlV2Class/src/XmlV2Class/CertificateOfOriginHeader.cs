/*
 * Gives typed read and write access to one XML element holding a certificate of origin header: its
 * attributes appear as typed values, and three groups of repeated child elements appear as
 * collections. The wrapper CertificateOfOriginHeader2 is built around an XmlNode given to its
 * constructor. That constructor creates one accessor object per attribute or child element, and
 * each accessor holds the owning wrapper plus the schema member description looked up in
 * CertificateOfOriginHeader_TypeInfo.binder. Accessors keep no values of their own: every read and
 * write goes straight to the owner's Node through XmlTreeOperations or the owner's TypeBase
 * methods, so changes made elsewhere to the same node show up at once. Enumerated attributes add
 * an index view over the schema facets, and the child collections wrap each matching node in its
 * own typed class.
 */
namespace XmlV2Class.CertificateOfOriginHeader {
	using System;
	using System.Collections;
	using System.Xml;
	using Altova.Types;
	using Altova.Xml;
	
	/// <summary>
	/// Represents the element CertificateOfOriginHeader
	/// </summary>
	/// <remarks>
	/// The following schema fragment specifies the expected content contained within this class.
	/// <pre>
	/// &lt;xs:element name="CertificateOfOriginHeader"/&gt;
	/// </pre>
	/// </remarks>
	public class CertificateOfOriginHeader2 : Altova.Xml.TypeBase{
		/// <summary>
		/// These public accessor fields are all assigned by instantiateMembers during construction.
		/// Each holds only a reference to this wrapper and a member description, never a copy of
		/// the attribute text, so a field copied elsewhere stays bound to this wrapper's node.
		/// </summary>
		public MemberAttribute_Type2 Type2;
		public MemberAttribute_Reference Reference;
		public MemberAttribute_IsByValidityPeriod IsByValidityPeriod;
		public MemberAttribute_ValidityStartDate ValidityStartDate;
		public MemberAttribute_ValidityEndDate ValidityEndDate;
		public MemberAttribute_OperationCountry OperationCountry;
		public MemberAttribute_ImportCountry ImportCountry;
		public MemberAttribute_Exporter Exporter;
		public MemberAttribute_Importer Importer;
		public MemberAttribute_Agreement2 Agreement2;
		public MemberAttribute_LegalRepresentative LegalRepresentative;
		public MemberAttribute_CompanyRepresentative CompanyRepresentative;
		public MemberAttribute_ChargeRepresentative ChargeRepresentative;
		public MemberAttribute_RepresentativePhone RepresentativePhone;
		public MemberAttribute_RepresentativeFax RepresentativeFax;
		public MemberAttribute_DateSign DateSign;
		public MemberAttribute_SheetQty SheetQty;
		public MemberAttribute_Active Active;
		public MemberAttribute_Comments Comments;
		public MemberAttribute_TransportType2 TransportType2;
		/// <summary>
		/// The three element accessors below represent groups of repeated children rather than
		/// single values. Count, indexing and enumeration are resolved against the node at the
		/// moment of each call.
		/// </summary>
		public MemberElement_CertificateOfOriginDetails CertificateOfOriginDetails;
		public MemberElement_Producers Producers;
		public MemberElement_Importers Importers;
		
		/// <summary>
		/// Declared with new because a static property cannot be overridden; it hides the base
		/// class member of the same name. Each get builds a fresh ComplexType over the binder's
		/// entry for this type, so two reads give two distinct objects describing the same schema
		/// type.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_CertificateOfOriginHeader2]);
			}
		}
		#region Constructors
		
		/// <summary>
		/// The base constructor receives the node before instantiateMembers runs. The accessors
		/// only capture this and read owner.Node later, when they are used, so nothing in the node
		/// is inspected during construction here.
		/// </summary>
		public CertificateOfOriginHeader2(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		/// <summary>
		/// Binds every accessor field to its binder member entry. The lookups are independent of
		/// each other, so the order of the assignments carries no meaning. A new member needs both
		/// a field and a line here; otherwise that field stays null and any use of it throws
		/// NullReferenceException.
		/// </summary>
		private void instantiateMembers() {
			// Example: this.Type2 is bound to the entry at the Type2 index constant, and every
			// later Exists, Value or EnumerationValue call on it uses that entry to locate the
			// attribute on the node.
			this.Type2 = new MemberAttribute_Type2(this, CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CertificateOfOriginHeader2_altova_Type2]);
			this.Reference = new MemberAttribute_Reference(this, CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CertificateOfOriginHeader2_altova_Reference]);
			this.IsByValidityPeriod = new MemberAttribute_IsByValidityPeriod(this, CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CertificateOfOriginHeader2_altova_IsByValidityPeriod]);
			this.ValidityStartDate = new MemberAttribute_ValidityStartDate(this, CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CertificateOfOriginHeader2_altova_ValidityStartDate]);
			this.ValidityEndDate = new MemberAttribute_ValidityEndDate(this, CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CertificateOfOriginHeader2_altova_ValidityEndDate]);
			this.OperationCountry = new MemberAttribute_OperationCountry(this, CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CertificateOfOriginHeader2_altova_OperationCountry]);
			this.ImportCountry = new MemberAttribute_ImportCountry(this, CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CertificateOfOriginHeader2_altova_ImportCountry]);
			this.Exporter = new MemberAttribute_Exporter(this, CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CertificateOfOriginHeader2_altova_Exporter]);
			this.Importer = new MemberAttribute_Importer(this, CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CertificateOfOriginHeader2_altova_Importer]);
			this.Agreement2 = new MemberAttribute_Agreement2(this, CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CertificateOfOriginHeader2_altova_Agreement2]);
			this.LegalRepresentative = new MemberAttribute_LegalRepresentative(this, CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CertificateOfOriginHeader2_altova_LegalRepresentative]);
			this.CompanyRepresentative = new MemberAttribute_CompanyRepresentative(this, CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CertificateOfOriginHeader2_altova_CompanyRepresentative]);
			this.ChargeRepresentative = new MemberAttribute_ChargeRepresentative(this, CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CertificateOfOriginHeader2_altova_ChargeRepresentative]);
			this.RepresentativePhone = new MemberAttribute_RepresentativePhone(this, CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CertificateOfOriginHeader2_altova_RepresentativePhone]);
			this.RepresentativeFax = new MemberAttribute_RepresentativeFax(this, CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CertificateOfOriginHeader2_altova_RepresentativeFax]);
			this.DateSign = new MemberAttribute_DateSign(this, CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CertificateOfOriginHeader2_altova_DateSign]);
			this.SheetQty = new MemberAttribute_SheetQty(this, CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CertificateOfOriginHeader2_altova_SheetQty]);
			this.Active = new MemberAttribute_Active(this, CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CertificateOfOriginHeader2_altova_Active]);
			this.Comments = new MemberAttribute_Comments(this, CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CertificateOfOriginHeader2_altova_Comments]);
			this.TransportType2 = new MemberAttribute_TransportType2(this, CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CertificateOfOriginHeader2_altova_TransportType2]);
			// Element accessors are bound the same way as the attribute accessors and get the same
			// owner, so all three collections work through this wrapper and its node.
			this.CertificateOfOriginDetails = new MemberElement_CertificateOfOriginDetails(this, CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CertificateOfOriginHeader2_altova_CertificateOfOriginDetails]);
			this.Producers = new MemberElement_Producers(this, CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CertificateOfOriginHeader2_altova_Producers]);
			this.Importers = new MemberElement_Importers(this, CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CertificateOfOriginHeader2_altova_Importers]);
		}		
		#endregion //Constructors

		/// <summary>
		/// Writes an xsi:type attribute in the XML Schema instance namespace, naming the schema
		/// type CertificateOfOriginHeader with an empty namespace. The name written is
		/// CertificateOfOriginHeader, not the class name CertificateOfOriginHeader2.
		/// </summary>
		public void SetXsiType() {
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("CertificateOfOriginHeader", ""));
		}
		/// <summary>
		/// Adapts an enumerator over XML nodes so that each item comes out wrapped in a
		/// CertificateOfOriginHeader2. Moving through the items is left to EnumeratorBase and the
		/// inner enumerator it is given.
		/// </summary>
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get {
					// Builds a new wrapper on every read of Current, so two reads at the same
					// position give distinct objects over one node. An item that is not an XmlNode
					// makes the cast throw InvalidCastException.
					return new CertificateOfOriginHeader2((XmlNode)InnerCurrent);
				}
			}
		}
		#region AttributeMembers
		/// <summary>
		/// Accessor for an enumerated attribute with two allowed facets. It offers the raw text
		/// through Value and an index through EnumerationValue. Both read and write the same
		/// attribute, so a write through one is seen through the other.
		/// </summary>
		public class MemberAttribute_Type2 {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			/// <summary>
			/// owner supplies the node and the attribute helpers; info names the attribute and
			/// carries its data type, including the facets that EnumerationValue indexes.
			/// </summary>
			public MemberAttribute_Type2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Presence test only: it reports whether the owner's GetAttribute lookup returns
			/// non-null and does not look at the attribute's value.
			/// </summary>
			public bool Exists() {
				return owner.GetAttribute(this.info) != null;
			}
			/// <summary>
			/// Removal goes through the owner using the same member info. The accessor object is
			/// unaffected and can still be used afterwards, for example to set Value again.
			/// </summary>
			public void Remove() {
				owner.RemoveAttribute(this.info);
			}
			///<summary>
			///Returns an Altova.Xml.Meta.Attribute object that provides XML schema validation on the Attribute
			///</summary>
			public Altova.Xml.Meta.Attribute Info {
				// A new schema description object is created on each get, wrapping the same member
				// info this accessor was bound with.
				get {
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
			public TradeOperationType.EnumValues EnumerationValue {
				get {
					// Reads the attribute as text with CastToString and passes it, with the bounds
					// 0 and 2, to GetEnumerationIndex. Whatever int comes back is cast straight to
					// TradeOperationType.EnumValues with no further check. The setter below uses
					// the same count of 2.
					return (TradeOperationType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 2);
				}
				set {
					// The check is needed because an enum variable can hold any int. Example:
					// value 1 writes facets[1].stringValue into the attribute, while 2 or -1
					// throws IndexOutOfRangeException before SetValue is called, leaving the node
					// unchanged.
					if ((int)value >= 0 && (int)value < 2) Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue); else throw new IndexOutOfRangeException();
				}
			}
			public string Value {
				get {
					// Looks up the attribute on owner.Node and converts it with CastToString on
					// each get. No result is cached, so the value is never stale with respect to
					// the node.
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					// Writes the given string as it is. Unlike the EnumerationValue setter,
					// nothing here checks the text against the two allowed facets.
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
		}
		/// <summary>
		/// Plain string attribute accessor. It has the same presence, removal and Info members as
		/// the others but no enumeration view, so any text can be written.
		/// </summary>
		public class MemberAttribute_Reference {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Reference(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public bool Exists() {
				return owner.GetAttribute(this.info) != null;
			}
			public void Remove() {
				owner.RemoveAttribute(this.info);
			}
			///<summary>
			///Returns an Altova.Xml.Meta.Attribute object that provides XML schema validation on the Attribute
			///</summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
		}
		/// <summary>
		/// Boolean attribute accessor. Value converts with CastToBool on read and uses the bool
		/// overload of SetValue on write; the text-to-bool rules belong to those helpers.
		/// </summary>
		public class MemberAttribute_IsByValidityPeriod {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_IsByValidityPeriod(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public bool Exists() {
				return owner.GetAttribute(this.info) != null;
			}
			public void Remove() {
				owner.RemoveAttribute(this.info);
			}
			///<summary>
			///Returns an Altova.Xml.Meta.Attribute object that provides XML schema validation on the Attribute
			///</summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
			public bool Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
		}
		/// <summary>
		/// Date attribute accessor whose Value is Altova.Types.DateTime. The full name is required
		/// because both System and Altova.Types are imported, and a bare DateTime would be an
		/// ambiguous reference to the compiler.
		/// </summary>
		public class MemberAttribute_ValidityStartDate {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ValidityStartDate(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public bool Exists() {
				return owner.GetAttribute(this.info) != null;
			}
			public void Remove() {
				owner.RemoveAttribute(this.info);
			}
			///<summary>
			///Returns an Altova.Xml.Meta.Attribute object that provides XML schema validation on the Attribute
			///</summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
			public Altova.Types.DateTime Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
		}
		/// <summary>
		/// Uses the same read and write path as ValidityStartDate. The two dates are separate
		/// attributes, and this class never compares one with the other.
		/// </summary>
		public class MemberAttribute_ValidityEndDate {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ValidityEndDate(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public bool Exists() {
				return owner.GetAttribute(this.info) != null;
			}
			public void Remove() {
				owner.RemoveAttribute(this.info);
			}
			///<summary>
			///Returns an Altova.Xml.Meta.Attribute object that provides XML schema validation on the Attribute
			///</summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
			public Altova.Types.DateTime Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
		}
		/// <summary>
		/// String attribute accessor. Each get finds and converts the attribute afresh, and each
		/// set hands the string unchanged to SetValue.
		/// </summary>
		public class MemberAttribute_OperationCountry {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_OperationCountry(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public bool Exists() {
				return owner.GetAttribute(this.info) != null;
			}
			public void Remove() {
				owner.RemoveAttribute(this.info);
			}
			///<summary>
			///Returns an Altova.Xml.Meta.Attribute object that provides XML schema validation on the Attribute
			///</summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
		}
		/// <summary>
		/// String attribute accessor, read and written exactly like OperationCountry but bound to
		/// its own binder entry.
		/// </summary>
		public class MemberAttribute_ImportCountry {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ImportCountry(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public bool Exists() {
				return owner.GetAttribute(this.info) != null;
			}
			public void Remove() {
				owner.RemoveAttribute(this.info);
			}
			///<summary>
			///Returns an Altova.Xml.Meta.Attribute object that provides XML schema validation on the Attribute
			///</summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
		}
		/// <summary>
		/// String attribute accessor for a single value. It is unrelated to the Producers and
		/// Importers child collections further down.
		/// </summary>
		public class MemberAttribute_Exporter {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Exporter(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public bool Exists() {
				return owner.GetAttribute(this.info) != null;
			}
			public void Remove() {
				owner.RemoveAttribute(this.info);
			}
			///<summary>
			///Returns an Altova.Xml.Meta.Attribute object that provides XML schema validation on the Attribute
			///</summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
		}
		/// <summary>
		/// String attribute accessor holding one text value. It is separate from the Importers
		/// element collection, which holds structured child elements.
		/// </summary>
		public class MemberAttribute_Importer {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Importer(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public bool Exists() {
				return owner.GetAttribute(this.info) != null;
			}
			public void Remove() {
				owner.RemoveAttribute(this.info);
			}
			///<summary>
			///Returns an Altova.Xml.Meta.Attribute object that provides XML schema validation on the Attribute
			///</summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
		}
		/// <summary>
		/// Enumerated attribute with 13 allowed facets. It is read and written like Type2, but with
		/// a bound of 13 instead of 2, and the getter result is cast to Agreement.EnumValues.
		/// </summary>
		public class MemberAttribute_Agreement2 {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Agreement2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public bool Exists() {
				return owner.GetAttribute(this.info) != null;
			}
			public void Remove() {
				owner.RemoveAttribute(this.info);
			}
			///<summary>
			///Returns an Altova.Xml.Meta.Attribute object that provides XML schema validation on the Attribute
			///</summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
			public Agreement.EnumValues EnumerationValue {
				get {
					// GetEnumerationIndex receives the current attribute text and the bounds 0 and
					// 13. Its int result becomes the enum value as it is, without a range check on
					// this side.
					return (Agreement.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 13);
				}
				set {
					// Example: index 12 writes facets[12].stringValue, and index 13 throws
					// IndexOutOfRangeException before SetValue is reached. The Value setter below
					// writes any string with no such check.
					if ((int)value >= 0 && (int)value < 13) Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue); else throw new IndexOutOfRangeException();
				}
			}
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
		}
		/// <summary>
		/// String attribute accessor using the standard find, convert and SetValue path.
		/// </summary>
		public class MemberAttribute_LegalRepresentative {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_LegalRepresentative(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public bool Exists() {
				return owner.GetAttribute(this.info) != null;
			}
			public void Remove() {
				owner.RemoveAttribute(this.info);
			}
			///<summary>
			///Returns an Altova.Xml.Meta.Attribute object that provides XML schema validation on the Attribute
			///</summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
		}
		/// <summary>
		/// String attribute accessor, bound to its own binder entry and otherwise the same as
		/// LegalRepresentative.
		/// </summary>
		public class MemberAttribute_CompanyRepresentative {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_CompanyRepresentative(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public bool Exists() {
				return owner.GetAttribute(this.info) != null;
			}
			public void Remove() {
				owner.RemoveAttribute(this.info);
			}
			///<summary>
			///Returns an Altova.Xml.Meta.Attribute object that provides XML schema validation on the Attribute
			///</summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
		}
		/// <summary>
		/// String attribute accessor, again the same shape as the other plain text accessors.
		/// </summary>
		public class MemberAttribute_ChargeRepresentative {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ChargeRepresentative(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public bool Exists() {
				return owner.GetAttribute(this.info) != null;
			}
			public void Remove() {
				owner.RemoveAttribute(this.info);
			}
			///<summary>
			///Returns an Altova.Xml.Meta.Attribute object that provides XML schema validation on the Attribute
			///</summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
		}
		/// <summary>
		/// String attribute accessor. Value is free text, and no format is enforced by this class.
		/// </summary>
		public class MemberAttribute_RepresentativePhone {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_RepresentativePhone(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public bool Exists() {
				return owner.GetAttribute(this.info) != null;
			}
			public void Remove() {
				owner.RemoveAttribute(this.info);
			}
			///<summary>
			///Returns an Altova.Xml.Meta.Attribute object that provides XML schema validation on the Attribute
			///</summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
		}
		/// <summary>
		/// String attribute accessor; like RepresentativePhone, it enforces no format of its own.
		/// </summary>
		public class MemberAttribute_RepresentativeFax {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_RepresentativeFax(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public bool Exists() {
				return owner.GetAttribute(this.info) != null;
			}
			public void Remove() {
				owner.RemoveAttribute(this.info);
			}
			///<summary>
			///Returns an Altova.Xml.Meta.Attribute object that provides XML schema validation on the Attribute
			///</summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
		}
		/// <summary>
		/// Date attribute accessor, with the same Altova.Types.DateTime conversion as the validity
		/// dates.
		/// </summary>
		public class MemberAttribute_DateSign {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_DateSign(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public bool Exists() {
				return owner.GetAttribute(this.info) != null;
			}
			public void Remove() {
				owner.RemoveAttribute(this.info);
			}
			///<summary>
			///Returns an Altova.Xml.Meta.Attribute object that provides XML schema validation on the Attribute
			///</summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
			/// <summary>
			/// The getter converts with CastToDateTime, and the setter picks the
			/// Altova.Types.DateTime overload of SetValue by the static type of value.
			/// </summary>
			public Altova.Types.DateTime Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
		}
		/// <summary>
		/// Integer attribute accessor. Value is an int converted by CastToInt on read.
		/// </summary>
		public class MemberAttribute_SheetQty {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_SheetQty(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public bool Exists() {
				return owner.GetAttribute(this.info) != null;
			}
			public void Remove() {
				owner.RemoveAttribute(this.info);
			}
			///<summary>
			///Returns an Altova.Xml.Meta.Attribute object that provides XML schema validation on the Attribute
			///</summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
			public int Value {
				get {
					// Each get converts the attribute text to int through CastToInt using the
					// member info. Text that cannot be parsed is handled there, not here.
					return Altova.Xml.XmlTreeOperations.CastToInt(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
		}
		/// <summary>
		/// Boolean attribute accessor, read with CastToBool and written with the bool overload of
		/// SetValue, like IsByValidityPeriod.
		/// </summary>
		public class MemberAttribute_Active {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Active(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public bool Exists() {
				return owner.GetAttribute(this.info) != null;
			}
			public void Remove() {
				owner.RemoveAttribute(this.info);
			}
			///<summary>
			///Returns an Altova.Xml.Meta.Attribute object that provides XML schema validation on the Attribute
			///</summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
			/// <summary>
			/// Reading and writing both touch the node directly, so toggling this value changes the
			/// attribute text at once.
			/// </summary>
			public bool Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
		}
		/// <summary>
		/// Free text attribute accessor with the usual find, convert and write path.
		/// </summary>
		public class MemberAttribute_Comments {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Comments(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public bool Exists() {
				return owner.GetAttribute(this.info) != null;
			}
			public void Remove() {
				owner.RemoveAttribute(this.info);
			}
			///<summary>
			///Returns an Altova.Xml.Meta.Attribute object that provides XML schema validation on the Attribute
			///</summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
		}
		/// <summary>
		/// Enumerated attribute with 13 allowed facets. It offers the same two views as Agreement2,
		/// with the getter result cast to TransportType.EnumValues.
		/// </summary>
		public class MemberAttribute_TransportType2 {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_TransportType2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public bool Exists() {
				return owner.GetAttribute(this.info) != null;
			}
			public void Remove() {
				owner.RemoveAttribute(this.info);
			}
			///<summary>
			///Returns an Altova.Xml.Meta.Attribute object that provides XML schema validation on the Attribute
			///</summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
			public TransportType.EnumValues EnumerationValue {
				get {
					// The attribute text and the bounds 0 and 13 go to GetEnumerationIndex, and
					// the int it returns is cast straight to TransportType.EnumValues.
					return (TransportType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 13);
				}
				set {
					// Only indices 0 through 12 reach SetValue. Example: 5 writes
					// facets[5].stringValue, and 13 throws without touching the node.
					if ((int)value >= 0 && (int)value < 13) Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue); else throw new IndexOutOfRangeException();
				}
			}
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
		}
		#endregion		
		#region ElementMembers
		/// <summary>
		/// Collection view over the child elements matching this member. It keeps no list of its
		/// own, so Count, indexing, First, Last and enumeration all query the owner's node on each
		/// call.
		/// </summary>
		public class MemberElement_CertificateOfOriginDetails : IEnumerable {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_CertificateOfOriginDetails(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Exists is derived from Count, so each use calls CountElement; zero matching children
			/// gives false.
			/// </summary>
			public bool Exists { get { return Count > 0; } }
			/// <summary>
			/// Recounted on every access, so a count taken before Append or RemoveAt no longer
			/// matches afterwards.
			/// </summary>
			public int Count { get { return owner.CountElement(info); } }

			/// <summary>
			/// Remove works on the member as a whole through RemoveElement, while RemoveAt removes
			/// only the child at the given position.
			/// </summary>
			public void Remove() { owner.RemoveElement(info); }
			/// <summary>
			/// The index is passed straight to the owner, and this class does not check it against
			/// Count.
			/// </summary>
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }

			/// <summary>
			/// The indexer is shorthand for At, so both behave the same for any index, including
			/// one out of range.
			/// </summary>
			public CertificateOfOriginDetailsType2 this[int i] {
				get {
					return At(i);
				}
			}

			/// <summary>
			/// Wraps whatever GetElementAt returns for the position in a new
			/// CertificateOfOriginDetailsType2. Handling of a bad index is left to the owner.
			/// </summary>
			public CertificateOfOriginDetailsType2 At(int index) {
				return new CertificateOfOriginDetailsType2(owner.GetElementAt(info, index));
			}

			/// <summary>
			/// First and Last each fetch and wrap a new CertificateOfOriginDetailsType2 on every
			/// read, so results from earlier reads are separate objects even when they cover the
			/// same node.
			/// </summary>
			public CertificateOfOriginDetailsType2 First {
				get {
					return new CertificateOfOriginDetailsType2(owner.GetElementFirst(info));
				}
			}

			public CertificateOfOriginDetailsType2 Last {
				get {
					return new CertificateOfOriginDetailsType2(owner.GetElementLast(info));
				}
			}

			/// <summary>
			/// Asks the owner to create a new child for this member and returns it wrapped, so the
			/// caller can fill in its content through the returned object.
			/// </summary>
			public CertificateOfOriginDetailsType2 Append() {
				return new CertificateOfOriginDetailsType2(owner.CreateElement(info));
			}

			/// <summary>
			/// Gets the matching children from XmlTreeOperations.GetElements and wraps each through
			/// CertificateOfOriginDetailsType2.Enumerator, so foreach yields typed objects rather
			/// than raw XmlNode values.
			/// </summary>
			public IEnumerator GetEnumerator() {
				return new CertificateOfOriginDetailsType2.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			/// <summary>
			/// Returns an Altova.Xml.Meta.Element object that provides XML schema validation on the Element
			/// </summary>
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info);} }
		}
		/// <summary>
		/// Same collection pattern as CertificateOfOriginDetails, with items wrapped as
		/// ProducersType.
		/// </summary>
		public class MemberElement_Producers : IEnumerable {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_Producers(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Presence here means at least one matching child element, found by counting through
			/// the owner.
			/// </summary>
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }

			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }

			/// <summary>
			/// Delegates to At, which creates a new ProducersType for the node at that position on
			/// every call.
			/// </summary>
			public ProducersType this[int i] {
				get {
					return At(i);
				}
			}

			public ProducersType At(int index) {
				return new ProducersType(owner.GetElementAt(info, index));
			}

			public ProducersType First {
				get {
					return new ProducersType(owner.GetElementFirst(info));
				}
			}

			public ProducersType Last {
				get {
					return new ProducersType(owner.GetElementLast(info));
				}
			}

			/// <summary>
			/// Creates the child through the owner's CreateElement and wraps it, so the new
			/// producer can be filled in right away.
			/// </summary>
			public ProducersType Append() {
				return new ProducersType(owner.CreateElement(info));
			}

			/// <summary>
			/// Enumeration yields ProducersType wrappers built by ProducersType.Enumerator over the
			/// node list from GetElements.
			/// </summary>
			public IEnumerator GetEnumerator() {
				return new ProducersType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			/// <summary>
			/// Returns an Altova.Xml.Meta.Element object that provides XML schema validation on the Element
			/// </summary>
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info);} }
		}
		/// <summary>
		/// Same collection pattern again, with items wrapped as ImportersType. It is distinct from
		/// the single Importer attribute, which holds only text.
		/// </summary>
		public class MemberElement_Importers : IEnumerable {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_Importers(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// As in the other collections, Exists is true only when CountElement reports more than
			/// zero matching children.
			/// </summary>
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }

			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }

			public ImportersType this[int i] {
				get {
					return At(i);
				}
			}

			/// <summary>
			/// Wraps the node at the given position in a new ImportersType. Range handling is left
			/// to GetElementAt in the owner.
			/// </summary>
			public ImportersType At(int index) {
				return new ImportersType(owner.GetElementAt(info, index));
			}

			public ImportersType First {
				get {
					return new ImportersType(owner.GetElementFirst(info));
				}
			}

			public ImportersType Last {
				get {
					return new ImportersType(owner.GetElementLast(info));
				}
			}

			/// <summary>
			/// The new child is created through the owner and returned wrapped, ready for its own
			/// members to be set.
			/// </summary>
			public ImportersType Append() {
				return new ImportersType(owner.CreateElement(info));
			}

			public IEnumerator GetEnumerator() {
				// Each item produced by the loop is a new ImportersType built by
				// ImportersType.Enumerator around the raw node from GetElements.
				return new ImportersType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			/// <summary>
			/// Returns an Altova.Xml.Meta.Element object that provides XML schema validation on the Element
			/// </summary>
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info);} }
		}
		#endregion
	}
}
