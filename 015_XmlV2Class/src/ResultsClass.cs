using System;

using System.Xml;

using System.Collections.Generic;

///This file contains declaration of some of the types declared in this namespace
namespace XmlV2Class.Transaction {
	public class DocumentType2 : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get { return new Altova.Xml.Meta.ComplexType(Transaction_TypeInfo.binder.Types[Transaction_TypeInfo._altova_ti_altova_DocumentType2]); }
		}

		/// <summary>
		/// Creates a new type instance that uses an existing <c>System.Xml.XmlNode</c>.
		/// This constructor is used internally to create new type instances.
		/// </summary>
		/// <param name="init">The node that should be wrapped by the type. The node must
		/// be suitable for the type (i.e., the node's name must match the types element declaration).</param>
		public DocumentType2(System.Xml.XmlNode init)
			 : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
			Link = new MemberAttribute_Link(this, Transaction_TypeInfo.binder.Members[Transaction_TypeInfo._altova_mi_altova_DocumentType2_altova_Link]);
			Type2 = new MemberAttribute_Type2(this, Transaction_TypeInfo.binder.Members[Transaction_TypeInfo._altova_mi_altova_DocumentType2_altova_Type2]);
			State = new MemberAttribute_State(this, Transaction_TypeInfo.binder.Members[Transaction_TypeInfo._altova_mi_altova_DocumentType2_altova_State]);
			City = new MemberAttribute_City(this, Transaction_TypeInfo.binder.Members[Transaction_TypeInfo._altova_mi_altova_DocumentType2_altova_City]);
			Number = new MemberAttribute_Number(this, Transaction_TypeInfo.binder.Members[Transaction_TypeInfo._altova_mi_altova_DocumentType2_altova_Number]);
			Company2 = new MemberAttribute_Company2(this, Transaction_TypeInfo.binder.Members[Transaction_TypeInfo._altova_mi_altova_DocumentType2_altova_Company2]);
			Country = new MemberAttribute_Country(this, Transaction_TypeInfo.binder.Members[Transaction_TypeInfo._altova_mi_altova_DocumentType2_altova_Country]);
			CreationDate = new MemberAttribute_CreationDate(this, Transaction_TypeInfo.binder.Members[Transaction_TypeInfo._altova_mi_altova_DocumentType2_altova_CreationDate]);
			TypeDocument = new MemberAttribute_TypeDocument(this, Transaction_TypeInfo.binder.Members[Transaction_TypeInfo._altova_mi_altova_DocumentType2_altova_TypeDocument]);
			MilestoneCode = new MemberAttribute_MilestoneCode(this, Transaction_TypeInfo.binder.Members[Transaction_TypeInfo._altova_mi_altova_DocumentType2_altova_MilestoneCode]);
			Description = new MemberAttribute_Description(this, Transaction_TypeInfo.binder.Members[Transaction_TypeInfo._altova_mi_altova_DocumentType2_altova_Description]);
			GeoLocationLongitude = new MemberAttribute_GeoLocationLongitude(this, Transaction_TypeInfo.binder.Members[Transaction_TypeInfo._altova_mi_altova_DocumentType2_altova_GeoLocationLongitude]);
			GeoLocationLatitude = new MemberAttribute_GeoLocationLatitude(this, Transaction_TypeInfo.binder.Members[Transaction_TypeInfo._altova_mi_altova_DocumentType2_altova_GeoLocationLatitude]);
			eMail = new MemberAttribute_eMail(this, Transaction_TypeInfo.binder.Members[Transaction_TypeInfo._altova_mi_altova_DocumentType2_altova_eMail]);
			Status = new MemberAttribute_Status(this, Transaction_TypeInfo.binder.Members[Transaction_TypeInfo._altova_mi_altova_DocumentType2_altova_Status]);
			Exception = new MemberAttribute_Exception(this, Transaction_TypeInfo.binder.Members[Transaction_TypeInfo._altova_mi_altova_DocumentType2_altova_Exception]);
			LocationType2 = new MemberAttribute_LocationType2(this, Transaction_TypeInfo.binder.Members[Transaction_TypeInfo._altova_mi_altova_DocumentType2_altova_LocationType2]);
		}

		public MemberAttribute_Link Link;

		public class MemberAttribute_Link {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Link(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info  = info;
			}

			public string Value {
				get {
					return (Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() {
				return owner.GetAttribute(info) != null;
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public MemberAttribute_Type2 Type2;

		public class MemberAttribute_Type2 {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Type2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info  = info;
			}

			public string Value {
				get {
					return (Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() {
				return owner.GetAttribute(info) != null;
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

			public TransportType.EnumValues EnumerationValue {
				get {
					return (TransportType.EnumValues)GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 13);
				}
				set {
                    if((int)value >= 0 && (int)value < 13)
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue);
					else
						throw new System.IndexOutOfRangeException();
				}
			}
		}

		public MemberAttribute_State State;

		public class MemberAttribute_State {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_State(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info  = info;
			}

			public string Value {
				get {
					return (Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() {
				return owner.GetAttribute(info) != null;
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public MemberAttribute_City City;

		public class MemberAttribute_City {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_City(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info  = info;
			}

			public string Value {
				get {
					return (Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() {
				return owner.GetAttribute(info) != null;
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public MemberAttribute_Number Number;

		public class MemberAttribute_Number {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Number(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info  = info;
			}

			public string Value {
				get {
					return (Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() {
				return owner.GetAttribute(info) != null;
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public MemberAttribute_Company2 Company2;

		public class MemberAttribute_Company2 {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Company2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info  = info;
			}

			public string Value {
				get {
					return (Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() {
				return owner.GetAttribute(info) != null;
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public MemberAttribute_Country Country;

		public class MemberAttribute_Country {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Country(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info  = info;
			}

			public string Value {
				get {
					return (Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() {
				return owner.GetAttribute(info) != null;
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public MemberAttribute_CreationDate CreationDate;

		public class MemberAttribute_CreationDate {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_CreationDate(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info  = info;
			}

			public Altova.Types.DateTime Value {
				get {
					return (Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() {
				return owner.GetAttribute(info) != null;
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public MemberAttribute_TypeDocument TypeDocument;

		public class MemberAttribute_TypeDocument {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_TypeDocument(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info  = info;
			}

			public string Value {
				get {
					return (Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() {
				return owner.GetAttribute(info) != null;
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

			public DocumentType.EnumValues EnumerationValue {
				get {
					return (DocumentType.EnumValues)GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 1, 16);
				}
				set {
                    if((int)value >= 0 && (int)value < 16)
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value + 1].stringValue);
					else
						throw new System.IndexOutOfRangeException();
				}
			}
		}

		public MemberAttribute_MilestoneCode MilestoneCode;

		public class MemberAttribute_MilestoneCode {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_MilestoneCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info  = info;
			}

			public string Value {
				get {
					return (Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() {
				return owner.GetAttribute(info) != null;
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public MemberAttribute_Description Description;

		public class MemberAttribute_Description {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Description(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info  = info;
			}

			public string Value {
				get {
					return (Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() {
				return owner.GetAttribute(info) != null;
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public MemberAttribute_GeoLocationLongitude GeoLocationLongitude;

		public class MemberAttribute_GeoLocationLongitude {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_GeoLocationLongitude(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info  = info;
			}

			public float Value {
				get {
					return (float)(Altova.Xml.XmlTreeOperations.CastToDouble(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, (double)value);
				}
			}

			public bool Exists() {
				return owner.GetAttribute(info) != null;
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public MemberAttribute_GeoLocationLatitude GeoLocationLatitude;

		public class MemberAttribute_GeoLocationLatitude {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_GeoLocationLatitude(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info  = info;
			}

			public float Value {
				get {
					return (float)(Altova.Xml.XmlTreeOperations.CastToDouble(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, (double)value);
				}
			}

			public bool Exists() {
				return owner.GetAttribute(info) != null;
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public MemberAttribute_eMail eMail;

		public class MemberAttribute_eMail {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_eMail(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info  = info;
			}

			public string Value {
				get {
					return (Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() {
				return owner.GetAttribute(info) != null;
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public MemberAttribute_Status Status;

		public class MemberAttribute_Status {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Status(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info  = info;
			}

			public string Value {
				get {
					return (Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() {
				return owner.GetAttribute(info) != null;
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public MemberAttribute_Exception Exception;

		public class MemberAttribute_Exception {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Exception(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info  = info;
			}

			public bool Value {
				get {
					return (Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() {
				return owner.GetAttribute(info) != null;
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public MemberAttribute_LocationType2 LocationType2;

		public class MemberAttribute_LocationType2 {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_LocationType2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info  = info;
			}

			public string Value {
				get {
					return (Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() {
				return owner.GetAttribute(info) != null;
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

			public LocationType.EnumValues EnumerationValue {
				get {
					return (LocationType.EnumValues)GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 1, 9);
				}
				set {
                    if((int)value >= 0 && (int)value < 9)
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value + 1].stringValue);
					else
						throw new System.IndexOutOfRangeException();
				}
			}
		}

		internal class Enumerator : Altova.Xml.TypeBase.EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner)
				 : base(inner) {
			}

			public override object Current {
				get { return new DocumentType2((XmlNode)InnerCurrent); }
			}
		}
	}

	/// <summary>
	/// the element State (StateType type) SimpleTypes:
	/// </summary>
	public class StateType : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Transaction_TypeInfo.binder.Types[Transaction_TypeInfo._altova_ti_altova_StateType]); }
		}

		/// <summary>
		/// Creates a new type instance that uses an existing <c>System.Xml.XmlNode</c>.
		/// This constructor is used internally to create new type instances.
		/// </summary>
		/// <param name="init">The node that should be wrapped by the type. The node must
		/// be suitable for the type (i.e., the node's name must match the types element declaration).</param>
		public StateType(System.Xml.XmlNode init)
			 : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}
	}

	/// <summary>
	/// the element City (CityType type) SimpleTypes:
	/// </summary>
	public class CityType : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Transaction_TypeInfo.binder.Types[Transaction_TypeInfo._altova_ti_altova_CityType]); }
		}

		/// <summary>
		/// Creates a new type instance that uses an existing <c>System.Xml.XmlNode</c>.
		/// This constructor is used internally to create new type instances.
		/// </summary>
		/// <param name="init">The node that should be wrapped by the type. The node must
		/// be suitable for the type (i.e., the node's name must match the types element declaration).</param>
		public CityType(System.Xml.XmlNode init)
			 : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}
	}

	/// <summary>
	/// the element Company (CompanyType type) SimpleTypes:
	/// </summary>
	public class CompanyType : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Transaction_TypeInfo.binder.Types[Transaction_TypeInfo._altova_ti_altova_CompanyType]); }
		}

		/// <summary>
		/// Creates a new type instance that uses an existing <c>System.Xml.XmlNode</c>.
		/// This constructor is used internally to create new type instances.
		/// </summary>
		/// <param name="init">The node that should be wrapped by the type. The node must
		/// be suitable for the type (i.e., the node's name must match the types element declaration).</param>
		public CompanyType(System.Xml.XmlNode init)
			 : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}
	}

	/// <summary>
	/// the element Country (CountryType type) SimpleTypes:
	/// </summary>
	public class CountryType : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Transaction_TypeInfo.binder.Types[Transaction_TypeInfo._altova_ti_altova_CountryType]); }
		}

		/// <summary>
		/// Creates a new type instance that uses an existing <c>System.Xml.XmlNode</c>.
		/// This constructor is used internally to create new type instances.
		/// </summary>
		/// <param name="init">The node that should be wrapped by the type. The node must
		/// be suitable for the type (i.e., the node's name must match the types element declaration).</param>
		public CountryType(System.Xml.XmlNode init)
			 : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}
	}

	/// <summary>
	/// the element CreationDate (CreationDateType type) SimpleTypes:
	/// </summary>
	public class CreationDateType : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Transaction_TypeInfo.binder.Types[Transaction_TypeInfo._altova_ti_altova_CreationDateType]); }
		}

		/// <summary>
		/// Creates a new type instance that uses an existing <c>System.Xml.XmlNode</c>.
		/// This constructor is used internally to create new type instances.
		/// </summary>
		/// <param name="init">The node that should be wrapped by the type. The node must
		/// be suitable for the type (i.e., the node's name must match the types element declaration).</param>
		public CreationDateType(System.Xml.XmlNode init)
			 : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}
	}

	/// <summary>
	/// the element Description (DescriptionType type) SimpleTypes:
	/// </summary>
	public class DescriptionType : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Transaction_TypeInfo.binder.Types[Transaction_TypeInfo._altova_ti_altova_DescriptionType]); }
		}

		/// <summary>
		/// Creates a new type instance that uses an existing <c>System.Xml.XmlNode</c>.
		/// This constructor is used internally to create new type instances.
		/// </summary>
		/// <param name="init">The node that should be wrapped by the type. The node must
		/// be suitable for the type (i.e., the node's name must match the types element declaration).</param>
		public DescriptionType(System.Xml.XmlNode init)
			 : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}
	}

	/// <summary>
	/// the element eMail (eMailType type) SimpleTypes:
	/// </summary>
	public class eMailType : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Transaction_TypeInfo.binder.Types[Transaction_TypeInfo._altova_ti_altova_eMailType]); }
		}

		/// <summary>
		/// Creates a new type instance that uses an existing <c>System.Xml.XmlNode</c>.
		/// This constructor is used internally to create new type instances.
		/// </summary>
		/// <param name="init">The node that should be wrapped by the type. The node must
		/// be suitable for the type (i.e., the node's name must match the types element declaration).</param>
		public eMailType(System.Xml.XmlNode init)
			 : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}
	}

	/// <summary>
	/// the element Status (StatusType type) SimpleTypes:
	/// </summary>
	public class StatusType : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Transaction_TypeInfo.binder.Types[Transaction_TypeInfo._altova_ti_altova_StatusType]); }
		}

		/// <summary>
		/// Creates a new type instance that uses an existing <c>System.Xml.XmlNode</c>.
		/// This constructor is used internally to create new type instances.
		/// </summary>
		/// <param name="init">The node that should be wrapped by the type. The node must
		/// be suitable for the type (i.e., the node's name must match the types element declaration).</param>
		public StatusType(System.Xml.XmlNode init)
			 : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}
	}
}
