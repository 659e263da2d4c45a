// Document classes of the XmlV2 schemas that 013 loads, creates and saves and the generated files lack: load, create,
// save and schema location come from Altova.Xml.DocumentBase; the root element is the document's member, as in the
// generated document classes (see Purchase_Order.cs). The members 013 uses on their root types are in Used013.cs.
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.Location
{
	public partial class LocationsType : TypeBase<LocationsType> { public LocationsType(XmlNode init) : base(init) { } }
	public class Location3 : DocumentBase
	{
		public MemberElement<LocationsType> Locations;
		public Location3(XmlNode init) : base(init) { Locations = new MemberElement<LocationsType>(this, XmlV2Class.Location.Location_TypeInfo.binder.Members[XmlV2Class.Location.Location_TypeInfo._altova_mi_altova_Location3_altova_Locations], n => new LocationsType(n)); }
		public static Location3 LoadFromFile(string filename) { return new Location3(XmlTreeOperations.LoadDocument(filename)); }
		public static Location3 LoadFromString(string xmlstring) { return new Location3(XmlTreeOperations.LoadXml(xmlstring)); }
		public static Location3 CreateDocument() { return CreateDocument("UTF-8"); }
		public static Location3 CreateDocument(string encoding) { return new Location3(NewDocument(encoding)); }
	}
}
namespace XmlV2Class.Sales_Order
{
	public class Sales_Order2 : DocumentBase
	{
		public MemberElement<SalesOrdersType> SalesOrders;
		public Sales_Order2(XmlNode init) : base(init) { SalesOrders = new MemberElement<SalesOrdersType>(this, XmlV2Class.Sales_Order.Sales_Order_TypeInfo.binder.Members[XmlV2Class.Sales_Order.Sales_Order_TypeInfo._altova_mi_altova_Sales_Order2_altova_SalesOrders], n => new SalesOrdersType(n)); }
		public static Sales_Order2 LoadFromFile(string filename) { return new Sales_Order2(XmlTreeOperations.LoadDocument(filename)); }
		public static Sales_Order2 LoadFromString(string xmlstring) { return new Sales_Order2(XmlTreeOperations.LoadXml(xmlstring)); }
		public static Sales_Order2 CreateDocument() { return CreateDocument("UTF-8"); }
		public static Sales_Order2 CreateDocument(string encoding) { return new Sales_Order2(NewDocument(encoding)); }
	}
	public partial class SalesOrdersType : TypeBase<SalesOrdersType> { public SalesOrdersType(XmlNode init) : base(init) { } }
}
namespace XmlV2Class.Transaction
{
	public class Transaction3 : DocumentBase
	{
		public MemberElement<TransactionsType> Transactions;
		public Transaction3(XmlNode init) : base(init) { Transactions = new MemberElement<TransactionsType>(this, XmlV2Class.Transaction.Transaction_TypeInfo.binder.Members[XmlV2Class.Transaction.Transaction_TypeInfo._altova_mi_altova_Transaction3_altova_Transactions], n => new TransactionsType(n)); }
		public static Transaction3 LoadFromFile(string filename) { return new Transaction3(XmlTreeOperations.LoadDocument(filename)); }
		public static Transaction3 LoadFromString(string xmlstring) { return new Transaction3(XmlTreeOperations.LoadXml(xmlstring)); }
		public static Transaction3 CreateDocument() { return CreateDocument("UTF-8"); }
		public static Transaction3 CreateDocument(string encoding) { return new Transaction3(NewDocument(encoding)); }
	}
	public partial class TransactionsType : TypeBase<TransactionsType> { public TransactionsType(XmlNode init) : base(init) { } }
}
namespace XmlV2Class.InventoryAdjustment
{
	public class InventoryAdjustment2 : DocumentBase
	{
		public MemberElement<Inventory_AdjustmentsType> Inventory_Adjustments;
		public InventoryAdjustment2(XmlNode init) : base(init) { Inventory_Adjustments = new MemberElement<Inventory_AdjustmentsType>(this, XmlV2Class.InventoryAdjustment.InventoryAdjustment_TypeInfo.binder.Members[XmlV2Class.InventoryAdjustment.InventoryAdjustment_TypeInfo._altova_mi_altova_InventoryAdjustment2_altova_Inventory_Adjustments], n => new Inventory_AdjustmentsType(n)); }
		public static InventoryAdjustment2 LoadFromFile(string filename) { return new InventoryAdjustment2(XmlTreeOperations.LoadDocument(filename)); }
		public static InventoryAdjustment2 LoadFromString(string xmlstring) { return new InventoryAdjustment2(XmlTreeOperations.LoadXml(xmlstring)); }
		public static InventoryAdjustment2 CreateDocument() { return CreateDocument("UTF-8"); }
		public static InventoryAdjustment2 CreateDocument(string encoding) { return new InventoryAdjustment2(NewDocument(encoding)); }
	}
	public partial class Inventory_AdjustmentsType : TypeBase<Inventory_AdjustmentsType> { public Inventory_AdjustmentsType(XmlNode init) : base(init) { } }
}
namespace XmlV2Class.Prepedimento
{
	public partial class Prepedimento2 : DocumentBase
	{
		public MemberElement<PedimentosType> Pedimentos;
		public Prepedimento2(XmlNode init) : base(init) { Pedimentos = new MemberElement<PedimentosType>(this, XmlV2Class.Prepedimento.Prepedimento_TypeInfo.binder.Members[XmlV2Class.Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_Prepedimento2_altova_Pedimentos], n => new PedimentosType(n)); }
		public static Prepedimento2 LoadFromFile(string filename) { return new Prepedimento2(XmlTreeOperations.LoadDocument(filename)); }
		public static Prepedimento2 LoadFromString(string xmlstring) { return new Prepedimento2(XmlTreeOperations.LoadXml(xmlstring)); }
		public static Prepedimento2 CreateDocument() { return CreateDocument("UTF-8"); }
		public static Prepedimento2 CreateDocument(string encoding) { return new Prepedimento2(NewDocument(encoding)); }
	}
	public partial class PedimentosType : TypeBase<PedimentosType> { public PedimentosType(XmlNode init) : base(init) { } }
}
namespace XmlV2Class.Part_by_Supplier
{
	// the document of the Part-by-Supplier schema, whose root type its TypeInfo names Part_by_Supplier (members Containers,
	// Currencies, Entities, Locations, PackageSettings, PartsModels, Payment_Terms, PurchaseOrders, Result, Services);
	// 013 only loads it (PartsXSupplierBLL.LoadXML) and reads the nodes through XmlDocument.
	public class Part_by_Supplier : DocumentBase
	{
		public Part_by_Supplier(XmlNode init) : base(init) { }
		public static Part_by_Supplier LoadFromFile(string filename) { return new Part_by_Supplier(XmlTreeOperations.LoadDocument(filename)); }
		public static Part_by_Supplier LoadFromString(string xmlstring) { return new Part_by_Supplier(XmlTreeOperations.LoadXml(xmlstring)); }
		public static Part_by_Supplier CreateDocument() { return CreateDocument("UTF-8"); }
		public static Part_by_Supplier CreateDocument(string encoding) { return new Part_by_Supplier(NewDocument(encoding)); }
		// the generated classes of this schema (XmlV2ClassClasses.cs) name the type info Part_by_Supplier.Part_by_Supplier_TypeInfo,
		// which inside this namespace now resolves through this class: it is the schema's Part_by_Supplier_TypeInfo.
		public class Part_by_Supplier_TypeInfo : global::XmlV2Class.Part_by_Supplier.Part_by_Supplier_TypeInfo { }
	}
}
namespace XmlV2Class.Pre_Packing_List
{
	// the document of the Pre-Packing-List schema, whose root type its TypeInfo names Pre_Packing_List; 013 loads it and
	// reads its PrePackingLists (PrePackingListBLL).
	public class Pre_Packing_List : DocumentBase
	{
		public MemberElement<PrePackingListsType> PrePackingLists;
		public Pre_Packing_List(XmlNode init) : base(init) { PrePackingLists = new MemberElement<PrePackingListsType>(this, global::XmlV2Class.Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Members[global::XmlV2Class.Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_mi_altova_Pre_Packing_List_altova_PrePackingLists], n => new PrePackingListsType(n)); }
		public static Pre_Packing_List LoadFromFile(string filename) { return new Pre_Packing_List(XmlTreeOperations.LoadDocument(filename)); }
		public static Pre_Packing_List LoadFromString(string xmlstring) { return new Pre_Packing_List(XmlTreeOperations.LoadXml(xmlstring)); }
		public static Pre_Packing_List CreateDocument() { return CreateDocument("UTF-8"); }
		public static Pre_Packing_List CreateDocument(string encoding) { return new Pre_Packing_List(NewDocument(encoding)); }
		// the generated classes of this schema name the type info Pre_Packing_List.Pre_Packing_List_TypeInfo, which inside
		// this namespace now resolves through this class: it is the schema's Pre_Packing_List_TypeInfo.
		public class Pre_Packing_List_TypeInfo : global::XmlV2Class.Pre_Packing_List.Pre_Packing_List_TypeInfo { }
	}
}
namespace XmlV2Class.Logistic_Invoice
{
	// the document of the Logistic-Invoice schema, whose root type its TypeInfo names Logistic_Invoice; 013 loads it and
	// reads its LogisticInvoices (FacturaCompraBLL).
	public class Logistic_Invoice : DocumentBase
	{
		public MemberElement<LogisticInvoicesType> LogisticInvoices;
		public Logistic_Invoice(XmlNode init) : base(init) { LogisticInvoices = new MemberElement<LogisticInvoicesType>(this, global::XmlV2Class.Logistic_Invoice.Logistic_Invoice_TypeInfo.binder.Members[global::XmlV2Class.Logistic_Invoice.Logistic_Invoice_TypeInfo._altova_mi_altova_Logistic_Invoice_altova_LogisticInvoices], n => new LogisticInvoicesType(n)); }
		public static Logistic_Invoice LoadFromFile(string filename) { return new Logistic_Invoice(XmlTreeOperations.LoadDocument(filename)); }
		public static Logistic_Invoice LoadFromString(string xmlstring) { return new Logistic_Invoice(XmlTreeOperations.LoadXml(xmlstring)); }
		public static Logistic_Invoice CreateDocument() { return CreateDocument("UTF-8"); }
		public static Logistic_Invoice CreateDocument(string encoding) { return new Logistic_Invoice(NewDocument(encoding)); }
		// the generated classes of this schema name the type info Logistic_Invoice.Logistic_Invoice_TypeInfo, which inside
		// this namespace now resolves through this class: it is the schema's Logistic_Invoice_TypeInfo.
		public class Logistic_Invoice_TypeInfo : global::XmlV2Class.Logistic_Invoice.Logistic_Invoice_TypeInfo { }
	}
	public partial class LogisticInvoicesType : TypeBase<LogisticInvoicesType>
	{
		public LogisticInvoicesType(XmlNode init) : base(init) { }
		public MemberElement<LogisticInvoiceHeader> LogisticInvoice { get { return new MemberElement<LogisticInvoiceHeader>(this, global::XmlV2Class.Logistic_Invoice.Logistic_Invoice_TypeInfo.binder.Members[global::XmlV2Class.Logistic_Invoice.Logistic_Invoice_TypeInfo._altova_mi_altova_LogisticInvoicesType_altova_LogisticInvoice], n => new LogisticInvoiceHeader(n)); } }
		public MemberElement<Log> Log2 { get { return new MemberElement<Log>(this, global::XmlV2Class.Logistic_Invoice.Logistic_Invoice_TypeInfo.binder.Members[global::XmlV2Class.Logistic_Invoice.Logistic_Invoice_TypeInfo._altova_mi_altova_LogisticInvoicesType_altova_Log2], n => new Log(n)); } }
	}
}
