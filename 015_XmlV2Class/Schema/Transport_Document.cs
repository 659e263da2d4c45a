// Schema classes of the Transport-Document schema that 013 reads when it loads a transport document through the web
// service (DocumentoTransporteBLL.LoadXML: documents, receivers, equipments with their packing-list items, quoted
// services, attached files), written after the generated classes beside them with only the members 013 uses: element
// members are Altova.Xml.MemberElement<T> (SimpleElement<V> for simple content), attributes MemberAttribute<V>, found by
// their XML name (Altova.Xml.Named). The document class and the other members are in Used013.cs.
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.Transport_Document
{
	// the root of the document: the transport documents and the log the web service writes back
	public partial class TransportDocumentsType : TypeBase<TransportDocumentsType>
	{
		public TransportDocumentsType(XmlNode init) : base(init) { }
		public MemberElement<Log> Log2 { get { return new MemberElement<Log>(this, Named.Element("Log"), n => new Log(n)); } }
		public MemberElement<TransportDocument> TransportDocument2 { get { return new MemberElement<TransportDocument>(this, Named.Element("TransportDocument"), n => new TransportDocument(n)); } }
	}
	// a company and one of its locations (receiver, origin and destination of an item)
	public partial class CompanyLocation : TypeBase<CompanyLocation>
	{
		public CompanyLocation(XmlNode init) : base(init) { }
		public MemberElement<CompanyType> Company { get { return new MemberElement<CompanyType>(this, Named.Element("Company"), n => new CompanyType(n)); } }
		public MemberElement<Location> Location2 { get { return new MemberElement<Location>(this, Named.Element("Location"), n => new Location(n)); } }
	}
	// an equipment (container) of the transport document and the packing-list items it carries
	public partial class TransportDocumentContainer : TypeBase<TransportDocumentContainer>
	{
		public TransportDocumentContainer(XmlNode init) : base(init) { }
		public MemberElement<ContainerType> Container { get { return new MemberElement<ContainerType>(this, Named.Element("Container"), n => new ContainerType(n)); } }
		public MemberAttribute<string> EquipmentNumber { get { return new MemberAttribute<string>(this, Named.Attribute("EquipmentNumber")); } }
		public MemberAttribute<string> PaymentType2 { get { return new MemberAttribute<string>(this, Named.Attribute("PaymentType")); } }
		public MemberAttribute<string> ChargeType2 { get { return new MemberAttribute<string>(this, Named.Attribute("ChargeType")); } }
		public MemberAttribute<string> ServiceType2 { get { return new MemberAttribute<string>(this, Named.Attribute("ServiceType")); } }
		public MemberElement<PackingListItemsType> Items { get { return new MemberElement<PackingListItemsType>(this, Named.Element("Items"), n => new PackingListItemsType(n)); } }
	}
	public partial class PackingListItemsType : TypeBase<PackingListItemsType>
	{
		public PackingListItemsType(XmlNode init) : base(init) { }
		public MemberElement<PackingListItem> Item { get { return new MemberElement<PackingListItem>(this, Named.Element("Item"), n => new PackingListItem(n)); } }
	}
	// one packing-list item of an equipment: the material, its quantities, measures and weights, and the order,
	// release and invoice items it ships
	public partial class PackingListItem : TypeBase<PackingListItem>
	{
		public PackingListItem(XmlNode init) : base(init) { }
		public MemberElement<Purchase_Order_Item_Reference> OrderItem { get { return new MemberElement<Purchase_Order_Item_Reference>(this, Named.Element("OrderItem"), n => new Purchase_Order_Item_Reference(n)); } }
		public MemberElement<Release_ItemReference> ReleaseItem { get { return new MemberElement<Release_ItemReference>(this, Named.Element("ReleaseItem"), n => new Release_ItemReference(n)); } }
		public MemberElement<PurchaseInvoiceMaterialItemReference> InvoiceItem { get { return new MemberElement<PurchaseInvoiceMaterialItemReference>(this, Named.Element("InvoiceItem"), n => new PurchaseInvoiceMaterialItemReference(n)); } }
		public MemberElement<PackingListMaterial> Material { get { return new MemberElement<PackingListMaterial>(this, Named.Element("Material"), n => new PackingListMaterial(n)); } }
		public MemberElement<PackingListMeasureUnit> MeasureUnit2 { get { return new MemberElement<PackingListMeasureUnit>(this, Named.Element("MeasureUnit"), n => new PackingListMeasureUnit(n)); } }
		public MemberElement<PackingListMeasureUnit> CUM { get { return new MemberElement<PackingListMeasureUnit>(this, Named.Element("CUM"), n => new PackingListMeasureUnit(n)); } }
		public MemberElement<PackingListPackageType> PackageType2 { get { return new MemberElement<PackingListPackageType>(this, Named.Element("PackageType"), n => new PackingListPackageType(n)); } }
		public MemberElement<CompanyLocation> Destination { get { return new MemberElement<CompanyLocation>(this, Named.Element("Destination"), n => new CompanyLocation(n)); } }
		public MemberElement<CompanyLocation> Origin { get { return new MemberElement<CompanyLocation>(this, Named.Element("Origin"), n => new CompanyLocation(n)); } }
		public MemberElement<PackingListDimension> Dimension2 { get { return new MemberElement<PackingListDimension>(this, Named.Element("Dimension"), n => new PackingListDimension(n)); } }
		public MemberElement<PackingListMeasure> NetWeight { get { return new MemberElement<PackingListMeasure>(this, Named.Element("NetWeight"), n => new PackingListMeasure(n)); } }
		public MemberElement<PackingListMeasure> GrossWeight { get { return new MemberElement<PackingListMeasure>(this, Named.Element("GrossWeight"), n => new PackingListMeasure(n)); } }
		public MemberAttribute<decimal> Quantity { get { return new MemberAttribute<decimal>(this, Named.Attribute("Quantity")); } }
		public MemberAttribute<decimal> Total { get { return new MemberAttribute<decimal>(this, Named.Attribute("Total")); } }
		public MemberAttribute<bool> Recevied { get { return new MemberAttribute<bool>(this, Named.Attribute("Recevied")); } }
		public MemberAttribute<decimal> CUMQuantity { get { return new MemberAttribute<decimal>(this, Named.Attribute("CUMQuantity")); } }
		public MemberAttribute<bool> InEquipment { get { return new MemberAttribute<bool>(this, Named.Attribute("InEquipment")); } }
		public MemberAttribute<Altova.Types.DateTime> RTA { get { return new MemberAttribute<Altova.Types.DateTime>(this, Named.Attribute("RTA")); } }
		public MemberAttribute<bool> CrossDocking { get { return new MemberAttribute<bool>(this, Named.Attribute("CrossDocking")); } }
		public MemberAttribute<string> QuantityPerPackage { get { return new MemberAttribute<string>(this, Named.Attribute("QuantityPerPackage")); } }
		public MemberAttribute<decimal> UnpackagedQuantity { get { return new MemberAttribute<decimal>(this, Named.Attribute("UnpackagedQuantity")); } }
	}
	// the material of an item: its PartModel nodes are handed on as they are; 013 reads its weight
	public partial class PackingListMaterial : TypeBase<PackingListMaterial>
	{
		public PackingListMaterial(XmlNode init) : base(init) { }
		public MemberElement<PackingListMeasure> Weight { get { return new MemberElement<PackingListMeasure>(this, Named.Element("Weight"), n => new PackingListMeasure(n)); } }
	}
	public partial class PackingListMeasureUnit : TypeBase<PackingListMeasureUnit>
	{
		public PackingListMeasureUnit(XmlNode init) : base(init) { }
		public MemberAttribute<string> Name { get { return new MemberAttribute<string>(this, Named.Attribute("Name")); } }
		public MemberAttribute<string> Type2 { get { return new MemberAttribute<string>(this, Named.Attribute("Type")); } }
	}
	public partial class PackingListPackageType : TypeBase<PackingListPackageType>
	{
		public PackingListPackageType(XmlNode init) : base(init) { }
		public MemberAttribute<bool> Active { get { return new MemberAttribute<bool>(this, Named.Attribute("Active")); } }
		public MemberAttribute<string> Code { get { return new MemberAttribute<string>(this, Named.Attribute("Code")); } }
		public MemberElement<PackingListPackageName> Name { get { return new MemberElement<PackingListPackageName>(this, Named.Element("Name"), n => new PackingListPackageName(n)); } }
	}
	public partial class PackingListPackageName : TypeBase<PackingListPackageName>
	{
		public PackingListPackageName(XmlNode init) : base(init) { }
		public MemberAttribute<string> Culture { get { return new MemberAttribute<string>(this, Named.Attribute("Culture")); } }
		public MemberAttribute<string> DisplayDescription { get { return new MemberAttribute<string>(this, Named.Attribute("DisplayDescription")); } }
	}
	public partial class PackingListDimension : TypeBase<PackingListDimension>
	{
		public PackingListDimension(XmlNode init) : base(init) { }
		public MemberElement<PackingListMeasure> Height { get { return new MemberElement<PackingListMeasure>(this, Named.Element("Height"), n => new PackingListMeasure(n)); } }
		public MemberElement<PackingListMeasure> Width { get { return new MemberElement<PackingListMeasure>(this, Named.Element("Width"), n => new PackingListMeasure(n)); } }
		public MemberElement<PackingListMeasure> Length { get { return new MemberElement<PackingListMeasure>(this, Named.Element("Length"), n => new PackingListMeasure(n)); } }
	}
	// a quantity with its unit (dimensions and weights)
	public partial class PackingListMeasure : TypeBase<PackingListMeasure>
	{
		public PackingListMeasure(XmlNode init) : base(init) { }
		public MemberAttribute<decimal> Quantity { get { return new MemberAttribute<decimal>(this, Named.Attribute("Quantity")); } }
	}
	// the services quoted for the transport document
	public partial class ServicesQuotedType : TypeBase<ServicesQuotedType>
	{
		public ServicesQuotedType(XmlNode init) : base(init) { }
		public MemberElement<Service_Item_Reference> ServiceQuoted { get { return new MemberElement<Service_Item_Reference>(this, Named.Element("ServiceQuoted"), n => new Service_Item_Reference(n)); } }
	}
	public partial class Service_Item_Reference : TypeBase<Service_Item_Reference>
	{
		public Service_Item_Reference(XmlNode init) : base(init) { }
		public MemberAttribute<string> OrderNumber { get { return new MemberAttribute<string>(this, Named.Attribute("OrderNumber")); } }
		public MemberElement<ServiceItemType> ServiceItem { get { return new MemberElement<ServiceItemType>(this, Named.Element("ServiceItem"), n => new ServiceItemType(n)); } }
	}
	public partial class ServiceItemType : TypeBase<ServiceItemType>
	{
		public ServiceItemType(XmlNode init) : base(init) { }
		public MemberAttribute<decimal> Item { get { return new MemberAttribute<decimal>(this, Named.Attribute("Item")); } }
		public MemberElement<ServiceQuotedService> Service2 { get { return new MemberElement<ServiceQuotedService>(this, Named.Element("Service"), n => new ServiceQuotedService(n)); } }
	}
	// the service of a quoted service item (its node is handed to ServiceBLL.LoadNodoXML)
	public partial class ServiceQuotedService : TypeBase<ServiceQuotedService>
	{
		public ServiceQuotedService(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<string>> Number { get { return new MemberElement<SimpleElement<string>>(this, Named.Element("Number"), n => new SimpleElement<string>(n)); } }
	}
	// a file attached to the transport document (its node is handed to AttachedFileBLL)
	public partial class AttachedDocument : TypeBase<AttachedDocument> { public AttachedDocument(XmlNode init) : base(init) { } }
}
