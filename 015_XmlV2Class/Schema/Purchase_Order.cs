// Classes of the Purchase_Order schema that callers (013) use and the generated files lack: the document class
// Purchase_Order2 and the complex types under it, written after the generated classes beside them, with only the members
// the callers use. Members are numbered by Purchase_Order_TypeInfo; element members are Altova.Xml.MemberElement<T>,
// attributes Altova.Xml.MemberAttribute<T>.
using System.Xml;
using Altova.Xml;
using T = XmlV2Class.Purchase_Order.Purchase_Order_TypeInfo;

namespace XmlV2Class.Purchase_Order
{
	/// <summary>The Purchase_Order document.</summary>
	public class Purchase_Order2 : DocumentBase
	{
		/// <summary>
		/// Typed view of the root PurchaseOrders element. It stays null until instantiateMembers
		/// runs at the end of the constructor, so a base-class constructor that touched it would
		/// see null.
		/// </summary>
		public MemberElement<PurchaseOrdersType> PurchaseOrders;
		/// <summary>
		/// Wraps an XmlNode that has already been parsed or created. The base constructor runs
		/// first with init, and only then are the member fields bound to this instance. The static
		/// Load and Create methods below are the usual ways to get an instance.
		/// </summary>
		public Purchase_Order2(XmlNode init) : base(init) { instantiateMembers(); }
		/// <summary>
		/// Every complex class in this namespace follows the same two-step pattern: the base
		/// TypeBase or DocumentBase constructor stores the node, then a helper like this assigns
		/// each member field.
		/// </summary>
		private void instantiateMembers()
		{
			// The index constant is built from the owning class name and the member name, and it
			// picks the member's entry in the shared Purchase_Order_TypeInfo table. A line copied
			// to another class must have both parts of the constant changed. The lambda is the
			// factory that wraps a matched child XmlNode as a PurchaseOrdersType.
			PurchaseOrders = new MemberElement<PurchaseOrdersType>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order2_altova_PurchaseOrders], n => new PurchaseOrdersType(n));
		}
		/// <summary>
		/// Parses the file with XmlTreeOperations.LoadDocument and wraps the resulting node.
		/// Nothing here catches exceptions, so a missing file or malformed XML fails in that call
		/// and reaches the caller.
		/// </summary>
		public static Purchase_Order2 LoadFromFile(string filename) { return new Purchase_Order2(XmlTreeOperations.LoadDocument(filename)); }
		/// <summary>
		/// Same path as LoadFromFile, but the XML text comes from the string argument through
		/// XmlTreeOperations.LoadXml.
		/// </summary>
		public static Purchase_Order2 LoadFromString(string xmlstring) { return new Purchase_Order2(XmlTreeOperations.LoadXml(xmlstring)); }
		/// <summary>
		/// Same path again, with the document read from a byte array by
		/// XmlTreeOperations.LoadXmlBinary. The encoding is left to that call.
		/// </summary>
		public static Purchase_Order2 LoadFromBinary(byte[] binary) { return new Purchase_Order2(XmlTreeOperations.LoadXmlBinary(binary)); }
		/// <summary>
		/// Passes "UTF-8", so CreateDocument() and CreateDocument("UTF-8") build the same empty
		/// document.
		/// </summary>
		public static Purchase_Order2 CreateDocument() { return CreateDocument("UTF-8"); }
		/// <summary>
		/// NewDocument, inherited from DocumentBase, supplies the empty document node with the
		/// requested encoding. Nothing in this method adds a PurchaseOrders element, so callers
		/// build the tree through the PurchaseOrders member afterwards.
		/// </summary>
		public static Purchase_Order2 CreateDocument(string encoding) { return new Purchase_Order2(NewDocument(encoding)); }
	}

	/// <summary>
	/// Content of the root element. It exposes the order header and a log as two element members of
	/// the same node.
	/// </summary>
	public class PurchaseOrdersType : TypeBase<PurchaseOrdersType>
	{
		public MemberElement<PurchaseOrderHeader> PurchaseOrder;
		/// <summary>
		/// The field is named Log2 and its index constant ends in _Log2. A rename has to keep the
		/// field and the constant pointing at the same schema member.
		/// </summary>
		public MemberElement<Log> Log2;
		public PurchaseOrdersType(XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
			// The factory turns a matched child node into a PurchaseOrderHeader, the class that
			// carries the order's attribute and all its element members.
			PurchaseOrder = new MemberElement<PurchaseOrderHeader>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrdersType_altova_PurchaseOrder], n => new PurchaseOrderHeader(n));
			Log2 = new MemberElement<Log>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrdersType_altova_Log2], n => new Log(n));
		}
	}

	/// <summary>
	/// Header of one purchase order. It has a single attribute, OrderNumber, and everything else is
	/// a child element. Material and service lines are reached through the MaterialItems and
	/// ServiceItems containers.
	/// </summary>
	public class PurchaseOrderHeader : TypeBase<PurchaseOrderHeader>
	{
		/// <summary>
		/// An attribute is read and written as a plain string through MemberAttribute, with no
		/// wrapper class in between, unlike the element members below.
		/// </summary>
		public MemberAttribute<string> OrderNumber;
		public MemberElement<Entity> Company;
		public MemberElement<IncotermType> Incoterm2;
		public MemberElement<Currency> Currency2;
		/// <summary>
		/// The three members share the User class, but each has its own index constant, so each
		/// maps to a different child element of the header.
		/// </summary>
		public MemberElement<User> Buyer, PetitionerCode, UserNameAuthorization;
		/// <summary>
		/// Three CompanyLocation members, each pairing an Entity with a Location. Code that walks
		/// one of them works unchanged on the others.
		/// </summary>
		public MemberElement<CompanyLocation> SupplierLocation, DestinationLocation, CustomerLocation;
		/// <summary>
		/// All six dates use the xs.dateTimeType wrapper defined at the end of this file. Its Value
		/// is an Altova.Types.DateTime rather than a System.DateTime, so callers convert it where
		/// they need the framework type.
		/// </summary>
		public MemberElement<xs.dateTimeType> InitialDate, EndDate, CreationDate, DeliveryDate, RevisionDate, PrintingDate;
		public MemberElement<Payment_Term> PaymentTerm;
		public MemberElement<CommentsType> Comments;
		public MemberElement<RequisitionNumberType> RequisitionNumber;
		public MemberElement<AreaType> Area;
		/// <summary>
		/// Both flags use xs.booleanType, whose Value goes through XmlTreeOperations.CastToBool
		/// when read.
		/// </summary>
		public MemberElement<xs.booleanType> SpotBuy, Active;
		public MemberElement<SpotBuyCauseType> SpotBuyCause;
		public MemberElement<OrderTypeType> Type2;
		public MemberElement<OrderClassificationType> Classification;
		public MemberElement<CostCenterNumberType> CostCenterNumber;
		public MemberElement<LedgerAccountNumberType> LedgerAccountNumber;
		public MemberElement<SubLedgerAccountNumberType> SubLedgerAccountNumber;
		public MemberElement<MaterialItemsType> MaterialItems;
		public MemberElement<ServiceItemsType> ServiceItems;
		public MemberElement<AttachedDocument> File;
		public PurchaseOrderHeader(XmlNode init) : base(init) { instantiateMembers(); }
		/// <summary>
		/// The assignments follow the field declarations. Each one reads only the type info table
		/// and this instance, and stores into its own field.
		/// </summary>
		private void instantiateMembers()
		{
			// OrderNumber is the header's only MemberAttribute. Its index constant still comes
			// from the same table as the element members.
			OrderNumber = new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrderHeader_altova_OrderNumber]);
			Company = new MemberElement<Entity>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrderHeader_altova_Company], n => new Entity(n));
			Incoterm2 = new MemberElement<IncotermType>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrderHeader_altova_Incoterm2], n => new IncotermType(n));
			Currency2 = new MemberElement<Currency>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrderHeader_altova_Currency2], n => new Currency(n));
			Buyer = new MemberElement<User>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrderHeader_altova_Buyer], n => new User(n));
			PetitionerCode = new MemberElement<User>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrderHeader_altova_PetitionerCode], n => new User(n));
			UserNameAuthorization = new MemberElement<User>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrderHeader_altova_UserNameAuthorization], n => new User(n));
			SupplierLocation = new MemberElement<CompanyLocation>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrderHeader_altova_SupplierLocation], n => new CompanyLocation(n));
			DestinationLocation = new MemberElement<CompanyLocation>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrderHeader_altova_DestinationLocation], n => new CompanyLocation(n));
			CustomerLocation = new MemberElement<CompanyLocation>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrderHeader_altova_CustomerLocation], n => new CompanyLocation(n));
			InitialDate = new MemberElement<xs.dateTimeType>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrderHeader_altova_InitialDate], n => new xs.dateTimeType(n));
			EndDate = new MemberElement<xs.dateTimeType>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrderHeader_altova_EndDate], n => new xs.dateTimeType(n));
			CreationDate = new MemberElement<xs.dateTimeType>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrderHeader_altova_CreationDate], n => new xs.dateTimeType(n));
			DeliveryDate = new MemberElement<xs.dateTimeType>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrderHeader_altova_DeliveryDate], n => new xs.dateTimeType(n));
			RevisionDate = new MemberElement<xs.dateTimeType>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrderHeader_altova_RevisionDate], n => new xs.dateTimeType(n));
			PrintingDate = new MemberElement<xs.dateTimeType>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrderHeader_altova_PrintingDate], n => new xs.dateTimeType(n));
			PaymentTerm = new MemberElement<Payment_Term>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrderHeader_altova_PaymentTerm], n => new Payment_Term(n));
			Comments = new MemberElement<CommentsType>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrderHeader_altova_Comments], n => new CommentsType(n));
			RequisitionNumber = new MemberElement<RequisitionNumberType>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrderHeader_altova_RequisitionNumber], n => new RequisitionNumberType(n));
			Area = new MemberElement<AreaType>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrderHeader_altova_Area], n => new AreaType(n));
			SpotBuy = new MemberElement<xs.booleanType>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrderHeader_altova_SpotBuy], n => new xs.booleanType(n));
			Active = new MemberElement<xs.booleanType>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrderHeader_altova_Active], n => new xs.booleanType(n));
			SpotBuyCause = new MemberElement<SpotBuyCauseType>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrderHeader_altova_SpotBuyCause], n => new SpotBuyCauseType(n));
			Type2 = new MemberElement<OrderTypeType>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrderHeader_altova_Type2], n => new OrderTypeType(n));
			Classification = new MemberElement<OrderClassificationType>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrderHeader_altova_Classification], n => new OrderClassificationType(n));
			CostCenterNumber = new MemberElement<CostCenterNumberType>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrderHeader_altova_CostCenterNumber], n => new CostCenterNumberType(n));
			LedgerAccountNumber = new MemberElement<LedgerAccountNumberType>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrderHeader_altova_LedgerAccountNumber], n => new LedgerAccountNumberType(n));
			SubLedgerAccountNumber = new MemberElement<SubLedgerAccountNumberType>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrderHeader_altova_SubLedgerAccountNumber], n => new SubLedgerAccountNumberType(n));
			MaterialItems = new MemberElement<MaterialItemsType>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrderHeader_altova_MaterialItems], n => new MaterialItemsType(n));
			ServiceItems = new MemberElement<ServiceItemsType>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrderHeader_altova_ServiceItems], n => new ServiceItemsType(n));
			// File is bound like the other members, but AttachedDocument declares no members of
			// its own. Through it a caller reaches only the wrapped node.
			File = new MemberElement<AttachedDocument>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrderHeader_altova_File], n => new AttachedDocument(n));
		}
	}

	/// <summary>
	/// Log holds a single text child. Its content is read through LogTextType.Value.
	/// </summary>
	public class Log : TypeBase<Log>
	{
		public MemberElement<LogTextType> LogText;
		public Log(XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
			// The factory wraps the matched child as a LogTextType, so the text is reached in two
			// steps: the member, then Value.
			LogText = new MemberElement<LogTextType>(this, T.binder.Members[T._altova_mi_altova_Log_altova_LogText], n => new LogTextType(n));
		}
	}

	/// <summary>
	/// Simple-content element. It has no child members, and the element's own text is its value.
	/// </summary>
	public class LogTextType : TypeBase<LogTextType>
	{
		public LogTextType(XmlNode init) : base(init) { }
		/// <summary>
		/// The getter and setter both use the entry that Purchase_Order_TypeInfo registers as
		/// unnamed for LogTextType, which stands for the element's own content rather than a child.
		/// CastToString reads the text from Node, and SetValue writes the string back into the same
		/// node.
		/// </summary>
		public string Value
		{
			get { return XmlTreeOperations.CastToString(Node, T.binder.Members[T._altova_mi_altova_LogTextType_altova_unnamed]); }
			set { XmlTreeOperations.SetValue(Node, T.binder.Members[T._altova_mi_altova_LogTextType_altova_unnamed], value); }
		}
	}

	public partial class Entity : TypeBase<Entity>
	{
		/// <summary>
		/// CompanyNumber is Entity's only attribute. The other fifteen members are child elements,
		/// each with its own wrapper class.
		/// </summary>
		public MemberAttribute<string> CompanyNumber;
		public MemberElement<CorporateNumberType> CorporateNumber;
		public MemberElement<CompanyNameType> CompanyName;
		public MemberElement<AddressType> Address;
		public MemberElement<ZIPCodeType> ZIPCode;
		public MemberElement<PhoneNumber1Type> PhoneNumber1;
		public MemberElement<PhoneNumber2Type> PhoneNumber2;
		public MemberElement<FaxType> Fax;
		public MemberElement<TaxidType> Taxid;
		public MemberElement<UrlType> Url;
		public MemberElement<UrllogoType> Urllogo;
		public MemberElement<ShortNameType> ShortName;
		public MemberElement<TypeEntityType> Type2;
		/// <summary>
		/// BusinessOrderType uses the generic xs.stringType wrapper instead of a schema-specific
		/// class, so its text is read through xs.stringType.Value.
		/// </summary>
		public MemberElement<xs.stringType> BusinessOrderType;
		public MemberElement<xs.booleanType> Active;
		/// <summary>
		/// Entity nests a full Location. A CompanyLocation therefore reaches two locations: one
		/// inside its Company and its own Location2.
		/// </summary>
		public MemberElement<Location> Location2;
		/// <summary>
		/// Entity is partial. This part holds the XmlNode constructor and instantiateMembers, so no
		/// other part can declare a constructor with the same signature.
		/// </summary>
		public Entity(XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
			CompanyNumber = new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_CompanyNumber]);
			CorporateNumber = new MemberElement<CorporateNumberType>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_CorporateNumber], n => new CorporateNumberType(n));
			CompanyName = new MemberElement<CompanyNameType>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_CompanyName], n => new CompanyNameType(n));
			Address = new MemberElement<AddressType>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Address], n => new AddressType(n));
			ZIPCode = new MemberElement<ZIPCodeType>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_ZIPCode], n => new ZIPCodeType(n));
			PhoneNumber1 = new MemberElement<PhoneNumber1Type>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_PhoneNumber1], n => new PhoneNumber1Type(n));
			PhoneNumber2 = new MemberElement<PhoneNumber2Type>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_PhoneNumber2], n => new PhoneNumber2Type(n));
			Fax = new MemberElement<FaxType>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Fax], n => new FaxType(n));
			Taxid = new MemberElement<TaxidType>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Taxid], n => new TaxidType(n));
			Url = new MemberElement<UrlType>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Url], n => new UrlType(n));
			Urllogo = new MemberElement<UrllogoType>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Urllogo], n => new UrllogoType(n));
			ShortName = new MemberElement<ShortNameType>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_ShortName], n => new ShortNameType(n));
			Type2 = new MemberElement<TypeEntityType>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Type2], n => new TypeEntityType(n));
			BusinessOrderType = new MemberElement<xs.stringType>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_BusinessOrderType], n => new xs.stringType(n));
			Active = new MemberElement<xs.booleanType>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Active], n => new xs.booleanType(n));
			Location2 = new MemberElement<Location>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Location2], n => new Location(n));
		}
	}

	public partial class Location : TypeBase<Location>
	{
		/// <summary>
		/// LocationNumber is the only attribute. The seven string members below all share
		/// xs.stringType, and only their index constants tell them apart.
		/// </summary>
		public MemberAttribute<string> LocationNumber;
		public MemberElement<xs.stringType> Description2, Address, ISOCountry, ISOState, ISOCity, ZIPCode, Type2;
		public MemberElement<xs.booleanType> Active;
		public Location(XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
			LocationNumber = new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Location_altova_LocationNumber]);
			Description2 = new MemberElement<xs.stringType>(this, T.binder.Members[T._altova_mi_altova_Location_altova_Description2], n => new xs.stringType(n));
			Address = new MemberElement<xs.stringType>(this, T.binder.Members[T._altova_mi_altova_Location_altova_Address], n => new xs.stringType(n));
			ISOCountry = new MemberElement<xs.stringType>(this, T.binder.Members[T._altova_mi_altova_Location_altova_ISOCountry], n => new xs.stringType(n));
			ISOState = new MemberElement<xs.stringType>(this, T.binder.Members[T._altova_mi_altova_Location_altova_ISOState], n => new xs.stringType(n));
			ISOCity = new MemberElement<xs.stringType>(this, T.binder.Members[T._altova_mi_altova_Location_altova_ISOCity], n => new xs.stringType(n));
			ZIPCode = new MemberElement<xs.stringType>(this, T.binder.Members[T._altova_mi_altova_Location_altova_ZIPCode], n => new xs.stringType(n));
			Type2 = new MemberElement<xs.stringType>(this, T.binder.Members[T._altova_mi_altova_Location_altova_Type2], n => new xs.stringType(n));
			Active = new MemberElement<xs.booleanType>(this, T.binder.Members[T._altova_mi_altova_Location_altova_Active], n => new xs.booleanType(n));
		}
	}

	/// <summary>
	/// Pairs an Entity and a Location as two child elements. Both use the same classes as elsewhere
	/// in the header, so an entity reached here has every Entity member.
	/// </summary>
	public class CompanyLocation : TypeBase<CompanyLocation>
	{
		public MemberElement<Entity> Company;
		public MemberElement<Location> Location2;
		public CompanyLocation(XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
			// The index constants here are prefixed with CompanyLocation, not Entity, because
			// member entries belong to the owning class even when the child type is shared.
			Company = new MemberElement<Entity>(this, T.binder.Members[T._altova_mi_altova_CompanyLocation_altova_Company], n => new Entity(n));
			Location2 = new MemberElement<Location>(this, T.binder.Members[T._altova_mi_altova_CompanyLocation_altova_Location2], n => new Location(n));
		}
	}

	/// <summary>
	/// A currency carries only an ISOCode attribute.
	/// </summary>
	public class Currency : TypeBase<Currency>
	{
		public MemberAttribute<string> ISOCode;
		/// <summary>
		/// The single member is assigned directly in the constructor, without an instantiateMembers
		/// helper, so a new member would go into this constructor.
		/// </summary>
		public Currency(XmlNode init) : base(init) { ISOCode = new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Currency_altova_ISOCode]); }
	}

	public partial class Description : TypeBase<Description>
	{
		/// <summary>
		/// Description exposes two string attributes and no element content. It is shared by
		/// Payment_Term and PartModel.
		/// </summary>
		public MemberAttribute<string> DisplayDescription, Culture;
		public Description(XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
			DisplayDescription = new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Description_altova_DisplayDescription]);
			Culture = new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Description_altova_Culture]);
		}
	}

	public partial class Payment_Term : TypeBase<Payment_Term>
	{
		public MemberAttribute<string> Name;
		/// <summary>
		/// Days is typed decimal rather than int. A caller storing a day count passes it as a
		/// decimal, and one reading it converts back if it needs an integer.
		/// </summary>
		public MemberAttribute<decimal> Days;
		/// <summary>
		/// Description2 reuses the Description class, so a payment term's text is read through its
		/// DisplayDescription and Culture attributes.
		/// </summary>
		public MemberElement<Description> Description2;
		public Payment_Term(XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
			Name = new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Payment_Term_altova_Name]);
			Days = new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_Payment_Term_altova_Days]);
			Description2 = new MemberElement<Description>(this, T.binder.Members[T._altova_mi_altova_Payment_Term_altova_Description2], n => new Description(n));
		}
	}

	/// <summary>
	/// Declares no members, so only the inherited TypeBase members such as Node are available on
	/// it.
	/// </summary>
	public class AttachedDocument : TypeBase<AttachedDocument>
	{
		public AttachedDocument(XmlNode init) : base(init) { }
	}

	public class MaterialItemsType : TypeBase<MaterialItemsType>
	{
		public MemberElement<Purchase_Order_Item> MaterialItem;
		/// <summary>
		/// Container for material lines. Its one member is bound in the constructor, and the lambda
		/// wraps each matched item node as a Purchase_Order_Item.
		/// </summary>
		public MaterialItemsType(XmlNode init) : base(init) { MaterialItem = new MemberElement<Purchase_Order_Item>(this, T.binder.Members[T._altova_mi_altova_MaterialItemsType_altova_MaterialItem], n => new Purchase_Order_Item(n)); }
	}

	public class ServiceItemsType : TypeBase<ServiceItemsType>
	{
		public MemberElement<Service_Item> ServiceItem;
		/// <summary>
		/// Container for service lines, built the same way as MaterialItemsType but wrapping nodes
		/// as Service_Item.
		/// </summary>
		public ServiceItemsType(XmlNode init) : base(init) { ServiceItem = new MemberElement<Service_Item>(this, T.binder.Members[T._altova_mi_altova_ServiceItemsType_altova_ServiceItem], n => new Service_Item(n)); }
	}

	/// <summary>
	/// One material line of an order. Item is its only attribute, and supplier and part data hang
	/// off PartModel2 and PartBySupplier2.
	/// </summary>
	public class Purchase_Order_Item : TypeBase<Purchase_Order_Item>
	{
		public MemberAttribute<string> Item;
		public MemberElement<CompanyNumberType3> CompanyNumber;
		public MemberElement<SupplierNumberType> SupplierNumber;
		public MemberElement<OrderNumberType> OrderNumber;
		public MemberElement<PartModel> PartModel2;
		public MemberElement<PartBySupplier> PartBySupplier2;
		public MemberElement<xs.dateTimeType> DeliveryDate;
		public MemberElement<UnitPriceType3> UnitPrice;
		/// <summary>
		/// PUM and CUM are two members of the same MeasureUnit class with separate index constants.
		/// Their quantities sit in the separate PUMQuantity and CUMQuantity members rather than
		/// inside the unit.
		/// </summary>
		public MemberElement<MeasureUnit> PUM, CUM;
		public MemberElement<PUMQuantityType> PUMQuantity;
		public MemberElement<CUMQuantityType> CUMQuantity;
		public MemberElement<CommentsType3> Comments;
		public MemberElement<xs.booleanType> Blocked;
		public Purchase_Order_Item(XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
			Item = new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_Item]);
			CompanyNumber = new MemberElement<CompanyNumberType3>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_CompanyNumber], n => new CompanyNumberType3(n));
			SupplierNumber = new MemberElement<SupplierNumberType>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_SupplierNumber], n => new SupplierNumberType(n));
			OrderNumber = new MemberElement<OrderNumberType>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_OrderNumber], n => new OrderNumberType(n));
			PartModel2 = new MemberElement<PartModel>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_PartModel2], n => new PartModel(n));
			PartBySupplier2 = new MemberElement<PartBySupplier>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_PartBySupplier2], n => new PartBySupplier(n));
			// A line has its own DeliveryDate member, separate from the header's DeliveryDate,
			// because each is bound through its own class's index constant.
			DeliveryDate = new MemberElement<xs.dateTimeType>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_DeliveryDate], n => new xs.dateTimeType(n));
			UnitPrice = new MemberElement<UnitPriceType3>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_UnitPrice], n => new UnitPriceType3(n));
			PUM = new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_PUM], n => new MeasureUnit(n));
			CUM = new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_CUM], n => new MeasureUnit(n));
			PUMQuantity = new MemberElement<PUMQuantityType>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_PUMQuantity], n => new PUMQuantityType(n));
			CUMQuantity = new MemberElement<CUMQuantityType>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_CUMQuantity], n => new CUMQuantityType(n));
			Comments = new MemberElement<CommentsType3>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_Comments], n => new CommentsType3(n));
			Blocked = new MemberElement<xs.booleanType>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_Blocked], n => new xs.booleanType(n));
		}
	}

	/// <summary>
	/// One service line: an Item attribute, the service reference and two decimal figures.
	/// </summary>
	public class Service_Item : TypeBase<Service_Item>
	{
		public MemberAttribute<string> Item;
		public MemberElement<Service> Service2;
		/// <summary>
		/// Quantity and UnitaryPrice are plain decimal wrappers. Nothing in this class combines
		/// them, so a line total such as 3 × 12.50 = 37.50 is left to callers.
		/// </summary>
		public MemberElement<xs.decimalType> Quantity, UnitaryPrice;
		public MemberElement<CommentsType3> Comments;
		public Service_Item(XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
			Item = new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Service_Item_altova_Item]);
			Service2 = new MemberElement<Service>(this, T.binder.Members[T._altova_mi_altova_Service_Item_altova_Service2], n => new Service(n));
			Quantity = new MemberElement<xs.decimalType>(this, T.binder.Members[T._altova_mi_altova_Service_Item_altova_Quantity], n => new xs.decimalType(n));
			UnitaryPrice = new MemberElement<xs.decimalType>(this, T.binder.Members[T._altova_mi_altova_Service_Item_altova_UnitaryPrice], n => new xs.decimalType(n));
			Comments = new MemberElement<CommentsType3>(this, T.binder.Members[T._altova_mi_altova_Service_Item_altova_Comments], n => new CommentsType3(n));
		}
	}

	/// <summary>
	/// A service reference holding only a Number child, bound directly in the constructor like
	/// Currency.
	/// </summary>
	public class Service : TypeBase<Service>
	{
		public MemberElement<xs.stringType> Number;
		public Service(XmlNode init) : base(init) { Number = new MemberElement<xs.stringType>(this, T.binder.Members[T._altova_mi_altova_Service_altova_Number], n => new xs.stringType(n)); }
	}

	/// <summary>
	/// Part identity for a material line: the company part number, a shared Description and an item
	/// type.
	/// </summary>
	public class PartModel : TypeBase<PartModel>
	{
		public MemberElement<CompanyPartNumberType3> CompanyPartNumber;
		public MemberElement<Description> Description2;
		public MemberElement<ItemTypeType> Type2;
		public PartModel(XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
			CompanyPartNumber = new MemberElement<CompanyPartNumberType3>(this, T.binder.Members[T._altova_mi_altova_PartModel_altova_CompanyPartNumber], n => new CompanyPartNumberType3(n));
			// The same Description class as Payment_Term.Description2, but its entry is looked up
			// under PartModel's own index constant.
			Description2 = new MemberElement<Description>(this, T.binder.Members[T._altova_mi_altova_PartModel_altova_Description2], n => new Description(n));
			Type2 = new MemberElement<ItemTypeType>(this, T.binder.Members[T._altova_mi_altova_PartModel_altova_Type2], n => new ItemTypeType(n));
		}
	}

	public partial class PartBySupplier : TypeBase<PartBySupplier>
	{
		/// <summary>
		/// Supplier-specific data for a part, from supplier numbers and measures to users and the
		/// container used for shipping.
		/// </summary>
		public MemberElement<SupplierNumberType> SupplierNumber;
		public MemberElement<SupplierPartNumberType> SupplierPartNumber;
		/// <summary>
		/// This CUM belongs to PartBySupplier and is separate from Purchase_Order_Item.CUM, even
		/// though both use MeasureUnit.
		/// </summary>
		public MemberElement<MeasureUnit> CUM;
		public MemberElement<MethodOfValuationType> MethodOfValuation2;
		public MemberElement<xs.stringType> ISOCountry, TransportType2;
		public MemberElement<SimpleElement<int>> ShipingAdvice; // days of notice before shipping (PartsXSupplier.DaysNotification)
		public MemberElement<Dimension> Dimension2;
		/// <summary>
		/// Weight is a Measure, so the number comes from its decimal Quantity attribute and the
		/// unit from its MeasureUnit2 child, read separately.
		/// </summary>
		public MemberElement<Measure> Weight;
		public MemberElement<User> BuyerUserName, PlannerUserName;
		public MemberElement<TransitTimeType> TransitTime;
		public MemberElement<HandlingTimeType> HandlingTime;
		public MemberElement<ToleranceType> Tolerance;
		public MemberElement<SOLMERENCodeType> SOLMERENCode;
		public MemberElement<RevType> Rev;
		public MemberElement<StatusType> Status;
		public MemberElement<ExtraSupplierDataType> ExtraSupplierData;
		/// <summary>
		/// The field name EquipmentType differs from its class ContainerType. The index constant
		/// follows the field name, not the class.
		/// </summary>
		public MemberElement<ContainerType> EquipmentType;
		public PartBySupplier(XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
			SupplierNumber = new MemberElement<SupplierNumberType>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_SupplierNumber], n => new SupplierNumberType(n));
			SupplierPartNumber = new MemberElement<SupplierPartNumberType>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_SupplierPartNumber], n => new SupplierPartNumberType(n));
			CUM = new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_CUM], n => new MeasureUnit(n));
			MethodOfValuation2 = new MemberElement<MethodOfValuationType>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_MethodOfValuation2], n => new MethodOfValuationType(n));
			ISOCountry = new MemberElement<xs.stringType>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_ISOCountry], n => new xs.stringType(n));
			// The content is typed through SimpleElement<int>, not one of the xs wrappers. This is
			// the only integer-valued element here, while the other numeric members use decimal.
			ShipingAdvice = new MemberElement<SimpleElement<int>>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_ShipingAdvice], n => new SimpleElement<int>(n));
			TransportType2 = new MemberElement<xs.stringType>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_TransportType2], n => new xs.stringType(n));
			Dimension2 = new MemberElement<Dimension>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_Dimension2], n => new Dimension(n));
			Weight = new MemberElement<Measure>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_Weight], n => new Measure(n));
			BuyerUserName = new MemberElement<User>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_BuyerUserName], n => new User(n));
			PlannerUserName = new MemberElement<User>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_PlannerUserName], n => new User(n));
			TransitTime = new MemberElement<TransitTimeType>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_TransitTime], n => new TransitTimeType(n));
			HandlingTime = new MemberElement<HandlingTimeType>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_HandlingTime], n => new HandlingTimeType(n));
			Tolerance = new MemberElement<ToleranceType>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_Tolerance], n => new ToleranceType(n));
			SOLMERENCode = new MemberElement<SOLMERENCodeType>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_SOLMERENCode], n => new SOLMERENCodeType(n));
			Rev = new MemberElement<RevType>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_Rev], n => new RevType(n));
			Status = new MemberElement<StatusType>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_Status], n => new StatusType(n));
			ExtraSupplierData = new MemberElement<ExtraSupplierDataType>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_ExtraSupplierData], n => new ExtraSupplierDataType(n));
			EquipmentType = new MemberElement<ContainerType>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_EquipmentType], n => new ContainerType(n));
		}
	}

	/// <summary>
	/// The value sits in the decimal Quantity attribute and the unit in a child element. For
	/// example, a weight of 12.5 is read from Quantity, and its unit through MeasureUnit2.
	/// </summary>
	public class Measure : TypeBase<Measure>
	{
		public MemberAttribute<decimal> Quantity;
		public MemberElement<MeasureUnit> MeasureUnit2;
		public Measure(XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
			Quantity = new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_Measure_altova_Quantity]);
			MeasureUnit2 = new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_Measure_altova_MeasureUnit2], n => new MeasureUnit(n));
		}
	}

	public class Dimension : TypeBase<Dimension>
	{
		/// <summary>
		/// Three Measure members, each carrying its own quantity and unit, so length, width and
		/// height are read one at a time.
		/// </summary>
		public MemberElement<Measure> Length, Width, Height;
		public Dimension(XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
			Length = new MemberElement<Measure>(this, T.binder.Members[T._altova_mi_altova_Dimension_altova_Length], n => new Measure(n));
			Width = new MemberElement<Measure>(this, T.binder.Members[T._altova_mi_altova_Dimension_altova_Width], n => new Measure(n));
			Height = new MemberElement<Measure>(this, T.binder.Members[T._altova_mi_altova_Dimension_altova_Height], n => new Measure(n));
		}
	}

	public partial class ContainerType : TypeBase<ContainerType>
	{
		public MemberElement<xs.stringType> Name;
		public MemberElement<Dimension> Dimension2;
		/// <summary>
		/// Four more Measure members for container figures. A container's length is reached as
		/// Dimension2, then Length, then Quantity.
		/// </summary>
		public MemberElement<Measure> Diameter, MAXWeight, TareWeight, Volumen;
		public ContainerType(XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
			Name = new MemberElement<xs.stringType>(this, T.binder.Members[T._altova_mi_altova_ContainerType_altova_Name], n => new xs.stringType(n));
			Dimension2 = new MemberElement<Dimension>(this, T.binder.Members[T._altova_mi_altova_ContainerType_altova_Dimension2], n => new Dimension(n));
			Diameter = new MemberElement<Measure>(this, T.binder.Members[T._altova_mi_altova_ContainerType_altova_Diameter], n => new Measure(n));
			MAXWeight = new MemberElement<Measure>(this, T.binder.Members[T._altova_mi_altova_ContainerType_altova_MAXWeight], n => new Measure(n));
			TareWeight = new MemberElement<Measure>(this, T.binder.Members[T._altova_mi_altova_ContainerType_altova_TareWeight], n => new Measure(n));
			Volumen = new MemberElement<Measure>(this, T.binder.Members[T._altova_mi_altova_ContainerType_altova_Volumen], n => new Measure(n));
		}
	}

	public partial class Release_Item : TypeBase<Release_Item>
	{
		/// <summary>
		/// A release line with a decimal quantity, a string type and a date, using the xs wrappers
		/// below.
		/// </summary>
		public MemberElement<xs.decimalType> Quantity;
		public MemberElement<xs.stringType> Type2;
		public MemberElement<xs.dateTimeType> Date;
		public Release_Item(XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
			Quantity = new MemberElement<xs.decimalType>(this, T.binder.Members[T._altova_mi_altova_Release_Item_altova_Quantity], n => new xs.decimalType(n));
			Type2 = new MemberElement<xs.stringType>(this, T.binder.Members[T._altova_mi_altova_Release_Item_altova_Type2], n => new xs.stringType(n));
			Date = new MemberElement<xs.dateTimeType>(this, T.binder.Members[T._altova_mi_altova_Release_Item_altova_Date], n => new xs.dateTimeType(n));
		}
	}
}

namespace XmlV2Class.Purchase_Order.xs
{
	// The XML Schema built-in types as element content, after the generated xs classes of the other schemas.
	public class anyType : TypeBase<anyType>
	{
		/// <summary>
		/// Declares no Value; it only wraps the node for elements whose content is left untyped.
		/// </summary>
		public anyType(XmlNode init) : base(init) { }
	}
	public class stringType : TypeBase<stringType>
	{
		public stringType(XmlNode init) : base(init) { }
		/// <summary>
		/// Reads and writes the element's own text through the member M, with no conversion beyond
		/// CastToString.
		/// </summary>
		public string Value { get { return XmlTreeOperations.CastToString(Node, M); } set { XmlTreeOperations.SetValue(Node, M, value); } }
		/// <summary>
		/// M looks the member info up in the shared table on each access. The constant names the xs
		/// type, so each wrapper class must point at its own unnamed entry.
		/// </summary>
		static Altova.TypeInfo.MemberInfo M { get { return T.binder.Members[T._altova_mi_xs_altova_stringType_altova_unnamed]; } }
	}
	public class booleanType : TypeBase<booleanType>
	{
		public booleanType(XmlNode init) : base(init) { }
		/// <summary>
		/// CastToBool turns the stored text into a bool, and SetValue writes the bool back into
		/// Node.
		/// </summary>
		public bool Value { get { return XmlTreeOperations.CastToBool(Node, M); } set { XmlTreeOperations.SetValue(Node, M, value); } }
		static Altova.TypeInfo.MemberInfo M { get { return T.binder.Members[T._altova_mi_xs_altova_booleanType_altova_unnamed]; } }
	}
	public class decimalType : TypeBase<decimalType>
	{
		public decimalType(XmlNode init) : base(init) { }
		/// <summary>
		/// CastToDecimal turns the stored text into a decimal, and SetValue writes it back through
		/// the same member entry.
		/// </summary>
		public decimal Value { get { return XmlTreeOperations.CastToDecimal(Node, M); } set { XmlTreeOperations.SetValue(Node, M, value); } }
		static Altova.TypeInfo.MemberInfo M { get { return T.binder.Members[T._altova_mi_xs_altova_decimalType_altova_unnamed]; } }
	}
	public class dateTimeType : TypeBase<dateTimeType>
	{
		public dateTimeType(XmlNode init) : base(init) { }
		/// <summary>
		/// The value is an Altova.Types.DateTime, not a System.DateTime. Assigning one writes it
		/// back through SetValue with this class's unnamed member.
		/// </summary>
		public Altova.Types.DateTime Value { get { return XmlTreeOperations.CastToDateTime(Node, M); } set { XmlTreeOperations.SetValue(Node, M, value); } }
		static Altova.TypeInfo.MemberInfo M { get { return T.binder.Members[T._altova_mi_xs_altova_dateTimeType_altova_unnamed]; } }
	}
}
