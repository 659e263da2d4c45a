// Written for the build: enums the invoice pages of 013 use and no first-commit file or part holds.
// EntidadComplemento: the location whose complement data permisosEditLocation lets the user edit; the values are the
// numbers the pages pass where they do not name them (1 supplier, 2 company shipper, 3 carrier: see
// src/Sistema/.../Pag_AddPurchaseInvoice.aspx.cs and src/SupplyTrack.WEB/Forms/Pag_AddPurchaseInvoice.2.aspx.cs).
// InvoiceDetailStatusERP: the state of an invoice line sent to the ERP (FacturaDetalle.IdStatusInvoiceDetailERP), in
// the order the line goes through it (logged, waiting, sent, accepted or failed at the hub, failed in the queue,
// accepted or failed by the ERP).
namespace SupplyTrack.Enums
{
    public enum EntidadComplemento
    {
        SupplierLocation = 1,
        CompanyShipperLocation = 2,
        CarrierLocation = 3
    }
}

namespace SupplyTrack.Objects.Enums
{
    public enum InvoiceDetailStatusERP
    {
        LogEvents = 1,
        Waiting = 2,
        Sent = 3,
        AcceptedHub = 4,
        FailedHub = 5,
        FailedQueue = 6,
        AcceptedERP = 7,
        FailedERP = 8
    }
}

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Kind of document a service invoice line refers to, as FacturaBLL.isDocumentRelatedToAnotherInvoiceOfTheSameSupplier
    /// takes it (idDocumentType): B, the bill of lading (transport document), is 3 as
    /// src/SupplyTrack5.0/_1_Web/_1_Web/Forms/Pop_ServiceDetailBL.aspx.cs passes it for the same check.
    /// </summary>
    public enum InvoiceDocType
    {
        B = 3
    }
}

namespace SupplyTrack.Enums
{
    /// <summary>
    /// Catalog domains src/Clases/Formas/Pag_Incrementables.aspx.cs reads with clsCatalogos.ConsultaCatalogo: Divisas, the
    /// currencies, domain 2 (as the other callers write it out for their currency lists; see Added/Pages7/CatalogDomains.Pages7.cs).
    /// </summary>
    public enum Catalago
    {
        Divisas = 2
    }

    /// <summary>
    /// Id_action of the Action table that LogActionBLL.InsertLogAction records (MELTEMEX clsActionLog.LogAction: 1 insert,
    /// 2 delete, 4 update): Pag_Incrementables logs its changes as a modification.
    /// </summary>
    public enum LogAction
    {
        Modification = 4
    }
}
