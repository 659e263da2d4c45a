// Written for the build: the data types of the TrafficSystem web reference (SupplyTrack.Objects.WSV2.TrafficSystemWS)
// that FacturaBLL.GetSalesInvoiceTrafficSystem / GetPurchaseInvoiceTrafficSystem fill and no first-commit file holds
// (the generated Reference.cs is not in the repository). Members: the ones those two callers use; the enumerations hold
// the members both versions of the callers name.
using System;

namespace SupplyTrack.Objects.WSV2.TrafficSystemWS
{
    /// <summary>Currency of an invoice as the TrafficSystem service receives it (from the currency catalogue).</summary>
    [Serializable]
    public class Currency
    {
        public string Name { get; set; }
        public string ISOCode { get; set; }
        public bool Active { get; set; }
        public Description Description { get; set; }
        /// <summary>Customs key of the currency, "N/A" when the catalogue has none.</summary>
        public string CustomCode { get; set; }
    }

    /// <summary>Seller (sales invoice) or buyer (purchase invoice): the user who captured the invoice.</summary>
    [Serializable]
    public class User
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string eMail { get; set; }
    }

    /// <summary>Incoterm of the invoice (Factura.DIncoterm); N_A when it has none.</summary>
    [Serializable]
    public enum Incoterm
    {
        CFR, CIF, CIP, COL, CPT, DAF, DAP, DAT, DDP, DDU, DEQ, DES, EXW, FAS, FCA, FOB, N_A, PPA, PPD
    }

    /// <summary>Invoice type (Factura.Tipo).</summary>
    [Serializable]
    public enum InvoiceType
    {
        Commercial, Selling, Maquila, Discount, Provider, Freight, SellsIVA, SellsUSA,
        Ingreso, Servicio, Flete, Nota, Paqueteria, Tarivarios, Variable, Vastago
    }

    /// <summary>Authorization status of the invoice (Factura.Status).</summary>
    [Serializable]
    public enum InvoiceAuthorizationStatus
    {
        InWaiting, Authorized, NotAuthorized,
        Aceptada, Cancelada, Rechazada
    }

    /// <summary>Status of the invoice (Factura.IndicadorEstado: O open, F finalized, C canceled).</summary>
    [Serializable]
    public enum InvoiceStatus
    {
        Active, Finalized, Canceled,
        Open, Facturado, Cancelada
    }

    /// <summary>Business kind of the supplier company (Entidad.Giro: PRODUCER, TRADER, TRADER_PRODUCER, SERVICES).</summary>
    [Serializable]
    public enum CompanyKind
    {
        Productor, Comercial, Productor_Comercial, Servicios,
        FABRICA, FUENTETRADER, FUENTETRADERFABRICA, SERVICIO
    }
}
