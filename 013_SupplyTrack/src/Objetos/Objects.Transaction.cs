/*
 * Gathers the data located for one transaction item into a single flat object of public fields,
 * grouped by region. It covers company and tax identifiers, the purchase order, the supplier, the
 * part, JIT release data, the supplier invoice, transport details and the milestone status. There
 * are no methods, so callers read and write the fields directly.
 */
using System;

namespace SupplyTrack.Objects
{
	public class TransactionLocate
	{
		public string GUIDItem;
		public string CompanyNumber;
		public string TaxID;
		/// <summary>
		/// Nullable dates and flags start null, so an unset value stays distinct from a real date
		/// or from false. ReleaseDate, ReleaseEventDate and the JIT and invoice flags are nullable
		/// in the same way.
		/// </summary>
		public DateTime? DateOrder = null;
		#region Orden de compra
		public string PurchaseOrderNumber;
		/// <summary>
		/// Integer ids use -1 rather than 0 to mean not set. IdPurchaseInvoice, IdReleaseDetail and
		/// IdTransportDocument follow the same rule.
		/// </summary>
		public int IdSupplier = -1;
		public int IdPurchaseOrder = -1;
		public string IncotermOrder;
		public string PaymentTermOrder;
		public string BuyerOrder;
		#endregion
		#region Proveedor
		public string SupplierNumber;
		public string SupplierName;
		#endregion
		#region Número de parte
		public string PartNumber;
		public string SupplierPartNumber;
		public string PartDescription;
		#endregion
		#region JIT
		public string ReleaseNumber;
		public DateTime? ReleaseDate;
		public string ErpTransmisionNumber;
		public string CustomerLocationNumber;
		public string CustomerLocationName;
		public DateTime? ReleaseEventDate;
		public bool? OrderConfirmation = null;
		public bool? OrderAuthorization = null;
		public bool? ShipmentConfirmation = null;
		public bool? ShipmentAuthorization = null;
		#endregion
		#region Factura del proveedor
		public string PurchaseInvoiceNumber;
		public string SerieNumber;
		public DateTime? InvoiceDate = null;
		public string BuyerInvoice;
		public string IncotermInvoice;
		public string PaymentTermInvoice;
		public bool? ActiveInvoice = null;
		public bool? AuthorizedInvoice = null;
		#endregion
		#region Transporte
		public string TypeTransport;
		public string TypeOperation;
		public string ShipperName;
		public string ShipperNumber;
		public string BLHouse;
		public string BLMaster;
		public string CarrierName;
		public string CarrierNumber;
		public string LOCODEOrigin;
		public string CityOrigin;
		public string CountryOrigin;
		public string LOCODEDestination;
		public string CityDestination;
		public string CountryDestination;
		public string ContainerType;
		public string CustomerEntity;
		public string DestinationEntity;
		public string DestinationLocation;
		public string ContainerNumber;
		public int IdPurchaseInvoice = -1;
		public int IdReleaseDetail = -1;
		public int IdTransportDocument = -1;
		#endregion
		#region Milestones
		/// <summary>
		/// The milestone strings start empty, while the other string fields stay null until they
		/// are assigned.
		/// </summary>
		public string Status = string.Empty;
		public string Description = string.Empty;
		public string MilestoneCode = string.Empty;
		#endregion
	}
}
