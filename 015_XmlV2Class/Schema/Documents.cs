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
