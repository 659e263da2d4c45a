/*
 * Maps each WService value to the address of a web method, under one autocomplete base path, plus
 * per-value tooltip text and an object instance. A WebService instance fixes its base path once,
 * when it is constructed, from ApplicationSettings.SiteAddress. URLWS appends a
 * "<service>.asmx/<method>" suffix chosen by a switch on the enum. ToolTipRequired, ToolTipInvalid
 * and Object make their own switches over the same enum and share no state with URLWS or each
 * other, so they can be called in any order.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SupplyTrack.Objects;

namespace SupplyTrack.Tools
{
    /// <summary>
    /// Keeps no state but the base path, so one instance can answer any number of calls; every
    /// method takes only a WService and returns a string or an object built from that value alone.
    /// </summary>
    public class WebService 
    {
        /// <summary>
        /// A field initializer, evaluated once when the instance is constructed, so an instance
        /// keeps the SiteAddress it saw then even if the setting changes later. SiteAddress is
        /// joined directly to "/Reportes/Autocomplete/" with nothing added between them, so any
        /// separator between the two has to come from the setting itself.
        /// </summary>
        private string SURLWS = ApplicationSettings.SiteAddress + "/Reportes/Autocomplete/";

        /// <summary>
        /// Builds the URL by joining the base path and a fixed suffix picked by the switch. For
        /// example, WService.Supplier gives SiteAddress +
        /// "/Reportes/Autocomplete/Supplier.asmx/GetListSupplier". Many values share one .asmx
        /// service and differ only in the web method: Modelo, PartModel and Part all use
        /// Modelo.asmx. Matching method names on different services are separate endpoints. City
        /// goes to Location.asmx/GetListCity and Ciudades to Catalogos.asmx/GetListCity. A new enum
        /// member needs its own case here, or it falls through to the empty result at the end.
        /// </summary>
        public string URLWS(WService ws)
        {
            // Each case returns at once, so the order of the cases does not change any result.
            // Only the Empty label has no statement of its own.
            switch (ws)
            {
                case WService.CaseSolution: return SURLWS + "SsPKYK.asmx/GetSolutionList";
                case WService.Carrier: return SURLWS + "Carrier.asmx/GetCarrierList";
                case WService.PickupRequest: return SURLWS + "PickupRequest.asmx/GetListPickupRequest";
                case WService.Supplier: return SURLWS + "Supplier.asmx/GetListSupplier";
                case WService.Waste: return SURLWS + "SsPKYK.asmx/GetWasteList";
                case WService.User: return SURLWS + "Users.asmx/GetListUserName";
                case WService.Modelo: return SURLWS + "Modelo.asmx/GetModeloList";
                case WService.PartModel: return SURLWS + "Modelo.asmx/GetPartModelList";
                case WService.Part: return SURLWS + "Modelo.asmx/GetPartList";
                case WService.CompanyLocation: return SURLWS + "Company.asmx/GetListCompanyLocation";
                case WService.Customer: return SURLWS + "Customer.asmx/GetListCustomer";
                case WService.CustomerLocation: return SURLWS + "Customer.asmx/GetListCustomerLocation";
                case WService.PurchaseOrder: return SURLWS + "Documents.asmx/GetPurchaseOrderList";
                case WService.PurchaseRelease: return SURLWS + "Documents.asmx/GetPurchaseReleaseList";
                case WService.PurchaseInvoice: return SURLWS + "Documents.asmx/GetPurchaseInvoiceList";
                case WService.TransportDocument: return SURLWS + "Documents.asmx/GetTransportDocList";
                case WService.YMSReception: return SURLWS + "Documents.asmx/GetYMSList";
                case WService.WMSReception: return SURLWS + "Documents.asmx/GetWMSList";
                case WService.City: return SURLWS + "Location.asmx/GetListCity";
                case WService.ReleaseReference: return SURLWS + "Documents.asmx/GetReleaseReferenceList";
                case WService.UMC: return SURLWS + "Catalogos.asmx/GetUnitMeasure";
                case WService.PurchaseQuotation: return SURLWS + "Documents.asmx/GetPurchaseQuotationList";
                case WService.LogisticPurchaseOrder: return SURLWS + "Documents.asmx/GetLogisticPurchaseOrderList";
                case WService.CargoRelease: return SURLWS + "Documents.asmx/GetCargoReleaseList";
                case WService.LogisticBilling: return SURLWS + "Documents.asmx/GetLogisticBillingList";
                case WService.ImportExport: return SURLWS + "Documents.asmx/GetImportExportList";
                case WService.ImportExportFilter: return SURLWS + "Documents.asmx/GetImportExportListFilter";
                case WService.DestructionFolio: return SURLWS + "Documents.asmx/GetDestructionFolio";
                case WService.CertificateOrigin: return SURLWS + "Documents.asmx/GetOriginCertificateList";
                case WService.SaleOrder: return SURLWS + "Documents.asmx/GetSalesOrderList";
                case WService.SaleInvoice: return SURLWS + "Documents.asmx/GetSalesInvoiceList";
                case WService.AffidavitOrigin: return SURLWS + "Documents.asmx/GetAffidavitOriginList";
                case WService.LogisticBillingExtraCharges: return SURLWS + "Documents.asmx/GetLogisticBillingExtraChargesList";
                case WService.Port: return SURLWS + "Location.asmx/GetPortList";
                case WService.UserAndEmail: return SURLWS + "Users.asmx/GetListUserNameAndEmail";
                case WService.CustomerNumber: return SURLWS + "Customer.asmx/GetListCustomerNumber";
                case WService.SalesOrderItem: return SURLWS + "Documents.asmx/GetSalesOrderDetailList";
                case WService.Locations: return SURLWS + "Location.asmx/GetLocationsByCompany";
                case WService.SalesOrderWithDetails: return SURLWS + "Documents.asmx/GetSalesOrderWithDetailsList";
                case WService.SalesOrderWithDetailsAndCustom: return SURLWS + "Documents.asmx/GetSalesOrderWithDetail";
                case WService.TrackingNumber: return SURLWS + "ShippingNotice.asmx/GetListTrackingNumber";
                case WService.PRONumber: return SURLWS + "ShippingNotice.asmx/GetListPRONumber";
                case WService.ITN: return SURLWS + "Documents.asmx/GetITNList";
                case WService.SupplierByIdCompany: return SURLWS + "Supplier.asmx/GetListSupplierMilestoneConfig";
                case WService.RemesasNumber: return SURLWS + "Remesas.asmx/GetNumberRemesas";
                case WService.RemesaInvoiceNumber: return SURLWS + "Remesas.asmx/GetInvoiceRemesas";
                case WService.ShippingNoticeDetail: return SURLWS + "ShippingNotice.asmx/InsertDetail";
                case WService.ImportExportConsolidated: return SURLWS + "Documents.asmx/GetImportExportConsolidatedList";
                case WService.SupplierLocations: return SURLWS + "Supplier.asmx/GetSupplierLocations";
                case WService.CustomerSupplierBehalfTo: return SURLWS + "Customer.asmx/GetCustomerSupplierBehalfTo";
                case WService.CustomerSupplierDeliverTo: return SURLWS + "Customer.asmx/CustomerSupplierDeliverTo";
                case WService.Recipients: return SURLWS + "Users.asmx/GetRecipients";
                case WService.UsersUserName: return SURLWS + "Users.asmx/GetListUsersByUserNameWS";
                case WService.AllEntities: return SURLWS + "Supplier.asmx/GetAllEntities";
                case WService.ShippingNotice: return SURLWS + "ShippingNotice.asmx/GetListShippingNotice";
                case WService.Company: return SURLWS + "Company.asmx/GetListCompanies";
                case WService.ImportExportNumberComplete: return SURLWS + "Documents.asmx/GetnumberPedimentoComplete";
                case WService.FacturasVenta: return SURLWS + "Invoices.asmx/GetListSalesInvoices";
                case WService.PartModelUMPDescription: return SURLWS + "Modelo.asmx/GetPartModelUMPDescription";
                case WService.Consignee: return SURLWS + "Company.asmx/GetListConsignee";
                case WService.SelectInvoiceByPedimentoWS: return SURLWS + "Documents.asmx/GetInvoiceByPedimento";
                case WService.SelectInvoiceByAFIWS: return SURLWS + "Documents.asmx/GetInvoiceByAFI";
                case WService.SelectContainerWS: return SURLWS + "Documents.asmx/GetContainers";
                case WService.SelectInvoiceByNFWS: return SURLWS + "Invoices.asmx/SelectInvoiceByNF";
                case WService.SelectInvoiceByNCWS: return SURLWS + "Invoices.asmx/SelectInvoiceByNC";
                case WService.FacturasLite: return SURLWS + "FacturasLite.asmx/GetInvoicesAutocomplete";
                case WService.OrdenCompraLite: return SURLWS + "FacturasLite.asmx/SelectOrderLiteWS";
                case WService.ActivosFijos: return SURLWS + "ActivosFijos.asmx/SelectInvoicesAvtivosFijosWS";
                case WService.ActivosFijosSerialNumberTagNumber: return SURLWS + "ActivosFijos.asmx/ActivosFijosSerialNumberTagNumber";
                case WService.GetPartModelAutocomplete: return SURLWS + "FacturasLite.asmx/GetPartModelAutocomplete";
                case WService.GetPartModelSupplierAutocomplete: return SURLWS + "FacturasLite.asmx/GetPartModelSupplierAutocomplete";
                case WService.LocationByCompany: return SURLWS + "Company.asmx/GetLocationsListByCompany";
                case WService.LocationsByEntity: return SURLWS + "Company.asmx/GetLocationsListByEntity";
                case WService.InvoiceForAdenda: return SURLWS + "Invoices.asmx/SelectInvoiceForAdenda";
                case WService.InvoiceRelationForAdenda: return SURLWS + "Invoices.asmx/SelectInvoiceRelationForAdenda";
                case WService.AgenciaAduanal: return SURLWS + "AgenciaAduanal.asmx/SelectAgenciaAduanal";
                case WService.OriginDestination: return SURLWS + "Location.asmx/GetListOD";
                case WService.Country: return SURLWS + "Catalogos.asmx/GetListCountry";
                case WService.Estados: return SURLWS + "Catalogos.asmx/GetListState";
                case WService.Ciudades: return SURLWS + "Catalogos.asmx/GetListCity";
                case WService.GetInvoicesAutocompleteTrafico: return SURLWS + "FacturasLite.asmx/GetInvoicesAutocompleteTrafico";
                case WService.PortEntry: return SURLWS + "Entradas.asmx/GetPortEntryList";
                case WService.InvoicesSearchTrafico: return SURLWS + "FacturasLite.asmx/GetInvoicesAutocompleteSearchTrafico";
                case WService.Shipment: return SURLWS + "Shipment.asmx/GetListShipmentRPortEntry";
                case WService.ShipmentWPE: return SURLWS + "Shipment.asmx/GetListShipmentWithoutPortEntry";
                case WService.CargoOrder: return SURLWS + "CargoOrder.asmx/GetListCargoOrderClose";
                case WService.Fraccion: return SURLWS + "Fraccion.asmx/GetFraccionList";
                case WService.Equipment: return SURLWS + "Catalogos.asmx/GetListEquipment";
                case WService.CustomerEntidad: return SURLWS + "Customer.asmx/GetListCustomerEntidad";
                case WService.SupplierWithRFC: return SURLWS + "Supplier.asmx/GetListSupplierWithRFC";
                case WService.GetListInvoiceBySupplier: return SURLWS + "Invoices.asmx/GetListInvoiceBySupplier";
                case WService.GetListCOVEs: return SURLWS + "Invoices.asmx/GetListCOVEs";
                case WService.GetListCOVEsByCompany: return SURLWS + "Invoices.asmx/GetListCOVEsByCompany";
                case WService.GetListPedimentoByOperationType: return SURLWS + "Pedimento.asmx/GetListPedimentoByOperationType";
                case WService.GetPedimentosByIdMVInformacionCove: return SURLWS + "ValueManifest.asmx/GetPedimentosByIdMVInformacionCove";
                case WService.ValueManifest: return SURLWS + "ValueManifest.asmx/GetValueManifest";
                case WService.GetPortListAutocomplete: return SURLWS + "Location.asmx/GetPortListAutocomplete";
                case WService.getautocompletePrepedimento: return SURLWS + "Location.asmx/getautocompletePrepedimento";
                case WService.GetListOrderPurchaseSales: return SURLWS + "Documents.asmx/GetListOrderPurchaseSales";
                case WService.GetListInvoicePurchaseSales: return SURLWS + "Documents.asmx/GetListInvoicePurchaseSales";
                case WService.GetListEjecutivo: return SURLWS + "Documents.asmx/GetListEjecutivo";
                case WService.GetListPedimentos: return SURLWS + "Documents.asmx/GetListPedimentos";
                case WService.GetListPartNumber: return SURLWS + "Documents.asmx/GetListPartNumber";
                case WService.GetListtxtSearchAduana: return SURLWS + "Documents.asmx/GetListtxtSearchAduana";
                case WService.GetListtxtSearchPuertoAduenero: return SURLWS + "Documents.asmx/GetListtxtSearchPuertoAduenero";
                case WService.GetPortListAutocompleteDashboard: return SURLWS + "Location.asmx/GetPortListAutocompleteDashboard";
                case WService.AgenciaAduanalUS: return SURLWS + "AgenciaAduanalUS.asmx/SelectAgenciaAduanal";
                case WService.NumeroParteProveedor: return SURLWS + "NumeroParteProveedor.asmx/SelectNumParteProveedor";
                case WService.GetListPedimentoByPedimentType: return SURLWS + "Pedimento.asmx/GetListPedimentoByPedimentType";
                // Empty has no statement, so C# lets it share the next label's branch.
                // URLWS(WService.Empty) therefore returns the same
                // Pedimento.asmx/GetPedimentoEspejoAutocomplete address as PedimentoEspejoCASA. It
                // does not return an empty string.
                case WService.Empty:
                case WService.PedimentoEspejoCASA: return SURLWS + "Pedimento.asmx/GetPedimentoEspejoAutocomplete";
                case WService.GetPedimentoData: return SURLWS + "Pedimento.asmx/GetPedimentoData";
            }
            // Every member declared in WService has a case above. This line is reached only for a
            // value that is not a declared member, such as an integer cast to WService. Callers
            // get string.Empty rather than an exception.
            return string.Empty;
        }

        /// <summary>
        /// Only CaseSolution, Waste, UMC and ShippingNotice return a resource string here, read
        /// from Resources.SupplyTrack. Every other value gives string.Empty: some cases return it
        /// directly, some break to the final return, and the rest have no case at all.
        /// </summary>
        public string ToolTipRequired(WService ws)
        {
            switch (ws)
            {
                case WService.CaseSolution: return Resources.SupplyTrack.SolutionRequired;
                case WService.Carrier: return string.Empty;
                case WService.PickupRequest: return string.Empty;
                case WService.Supplier: return string.Empty;
                case WService.Waste: return Resources.SupplyTrack.WasteRequired;
                // A break leaves the switch and reaches the final return. These members end with
                // the same empty string as those that return string.Empty explicitly. Changing one
                // of them to return text means replacing its break with a return.
                case WService.User: break;
                case WService.Modelo: return string.Empty;
                case WService.PartModel: return string.Empty;
                case WService.CompanyLocation: return string.Empty;
                case WService.Customer: break;
                case WService.CustomerLocation: return string.Empty;
                case WService.PurchaseOrder: break;
                case WService.PurchaseRelease: break;
                case WService.PurchaseInvoice: break;
                case WService.TransportDocument: break;
                case WService.YMSReception: break;
                case WService.WMSReception: break;
                case WService.City: break;
                case WService.ReleaseReference: break;
                case WService.UMC: return Resources.SupplyTrack.UnitMeasure;
                // Unlike in URLWS, Empty here is its own label with a break, so it does not share
                // the ShippingNotice branch below it.
                case WService.Empty: break;
                case WService.ShippingNotice: return Resources.SupplyTrack.ShippingNotice;
                case WService.Country: return string.Empty;
            }
            // Reached by every break above and by any value without a case, including most of the
            // enum's members.
            return string.Empty;
        }

        /// <summary>
        /// Every branch and the final return give string.Empty, so the result is the same for any
        /// ws. The listed cases only mark where per-value text would go.
        /// </summary>
        public string ToolTipInvalid(WService ws)
        {
            switch (ws)
            {
                case WService.Carrier: return string.Empty;
                case WService.PickupRequest: return string.Empty;
                case WService.Supplier: return string.Empty;
                case WService.Modelo: return string.Empty;
                case WService.PartModel: return string.Empty;
                case WService.CompanyLocation: return string.Empty;
                case WService.CustomerLocation: return string.Empty;
                case WService.UMC: return string.Empty;
                case WService.Consignee: return string.Empty;
                case WService.Country: return string.Empty;
            }
            // Also reached by every member not listed above, with the same empty result.
            return string.Empty;
        }

        /// <summary>
        /// Returns a new instance on each call, typed as object, so callers must cast it to use any
        /// member. Only CaseSolution maps to a specific type. A caller that casts the result for
        /// any other value gets an InvalidCastException, because the object is a plain
        /// System.Object.
        /// </summary>
        public object Object(WService ws)
        {
            switch (ws)
            {
                // Relies on CaseSolution, from SupplyTrack.Objects, having a parameterless
                // constructor.
                case WService.CaseSolution: return new CaseSolution();
            }
            // A bare System.Object with no members beyond those of System.Object, returned for
            // every value other than CaseSolution.
            return new object();
        }
    }

    /// <summary>
    /// Members have no explicit values, so C# numbers them from 0 in declaration order. Inserting
    /// or reordering a member shifts the number of every member after it. That matters anywhere a
    /// WService is stored, or passed around, as an integer and later cast back to the enum.
    /// </summary>
    public enum WService
    {
        /// <summary>
        /// Holds the value 0, so default(WService), or an unassigned WService field, is
        /// CaseSolution. Such a value gets the solution-list URL, the SolutionRequired tooltip and
        /// a CaseSolution object, not empty results.
        /// </summary>
        CaseSolution,
        Carrier,
        PickupRequest,
        Supplier,
        Waste,
        User,        
        Modelo,
        PartModel,
        Part,
        CompanyLocation,
        Customer,
        CustomerLocation,
        PurchaseOrder,
        PurchaseRelease,
        PurchaseInvoice,
        TransportDocument,
        YMSReception,
        WMSReception,
        City,
        ReleaseReference,
        UMC,
        /// <summary>
        /// Holds the value 21 (CaseSolution is 0 and UMC is 20). Despite its name, URLWS gives it a
        /// real address, the one shared with PedimentoEspejoCASA, rather than treating it as "no
        /// service".
        /// </summary>
        Empty,
        ShippingNotice,
        PurchaseQuotation,
        LogisticPurchaseOrder,
        CargoRelease,
        LogisticBilling,
        ImportExport,
        ImportExportFilter,
        DestructionFolio,
        CertificateOrigin,
        SaleOrder,
        SaleInvoice,
        AffidavitOrigin,
        LogisticBillingExtraCharges,
        Port,
        UserAndEmail,
        CustomerNumber,
        SalesOrderItem,
        Locations,
        SalesOrderWithDetails,
        SalesOrderWithDetailsAndCustom,
        TrackingNumber,
        PRONumber,
        ITN,
        SupplierByIdCompany,
        RemesasNumber,
        RemesaInvoiceNumber,
        ShippingNoticeDetail,
        ImportExportConsolidated,
        SupplierLocations,
        CustomerSupplierBehalfTo,
        CustomerSupplierDeliverTo,
        AgenciaAduanal,
        AgenciaAduanalUS,
        Recipients,
        UsersUserName,
        AllEntities,
        Company,
        ImportExportNumberComplete,
        FacturasVenta,
        PartModelUMPDescription,
        Consignee,
        SelectInvoiceByPedimentoWS,
        SelectInvoiceByAFIWS,
        SelectContainerWS,
        SelectInvoiceByNFWS,
        SelectInvoiceByNCWS,
        FacturasLite,
        OrdenCompraLite,
        ActivosFijos,
        ActivosFijosSerialNumberTagNumber,
        GetPartModelAutocomplete,
        GetPartModelSupplierAutocomplete,
        LocationByCompany,
        LocationsByEntity,
        InvoiceForAdenda,
        InvoiceRelationForAdenda,
        OriginDestination,
        Country,
        Estados,
        Ciudades,
        GetInvoicesAutocompleteTrafico,
        PortEntry,
        InvoicesSearchTrafico,
        Shipment,
        ShipmentWPE,
        CargoOrder,
        Fraccion,
        Equipment,
        CustomerEntidad,
        SupplierWithRFC,
        GetListInvoiceBySupplier,
        GetListCOVEs,
        GetListCOVEsByCompany,
        GetListPedimentoByOperationType,
        GetPedimentosByIdMVInformacionCove,
        ValueManifest,
        GetPortListAutocomplete,
        getautocompletePrepedimento,
        GetListOrderPurchaseSales,
        GetListInvoicePurchaseSales,
        GetListEjecutivo,
        GetListPedimentos,
        GetListPartNumber,
        GetListtxtSearchAduana,
        GetListtxtSearchPuertoAduenero,
        GetPortListAutocompleteDashboard,
        NumeroParteProveedor,
        GetListPedimentoByPedimentType,
        PedimentoEspejoCASA,
        /// <summary>
        /// The trailing comma after the last member is legal in C#, so a new member can be added
        /// after it without touching this line.
        /// </summary>
        GetPedimentoData   ,
    }
}
