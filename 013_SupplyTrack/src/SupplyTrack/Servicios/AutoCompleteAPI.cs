/*
 * Answers autocomplete lookups: a "type" request parameter selects one business-logic class and
 * its finder, and the call returns that class's DataCatalog suggestions for the typed text.
 * ProcessRequest reads the text, both company ids and an optional transaction type, and refuses to
 * search unless both ids parse as integers. It then dispatches through a switch in which each
 * branch builds a new BLL bound to CurrentLoginInfo, fills a finder with whichever ids that lookup
 * filters on, and calls SelectForAutocomplete. An unknown type or an unparseable id ends in a
 * plain Exception rather than an empty list.
 */
using System;
using System.Collections.Generic;
using Brimelor.Shared.Exceptions;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Servicios
{
    /// <summary>
    /// Web endpoint for autocomplete; the only entry point is the ProcessRequest override of
    /// WebAPI.
    /// </summary>
    public class AutoCompleteAPI : WebAPI
    {
        /// <summary>
        /// Returns the List&lt;DataCatalog&gt; from the chosen branch, typed as object to match the
        /// WebAPI contract.
        /// </summary>
        public override object ProcessRequest(ParametersAPI parameters)
        {
            var result = new List<DataCatalog>();
            string type = parameters.GetString("type");
            var text = parameters.GetString("text");
            // Cap on suggestions for the branches that accept a limit; Status, INCOTERM,
            // PaymentTerm and Mode call the two-argument overload and get no cap from here.
            var maxResult = 8;
            // A request without text searches with an empty string, so the BLL calls never receive
            // null.
            if (text == null) text = string.Empty;
            var idSupplier = 0;
            var idCompany = 0;
            // Stays null when the parameter is absent, and is passed as-is to the finders that
            // have a Transaction property.
            int? transtype = parameters.GetInteger("transtype");
            bool nullOurParams = true;
            // The "idCompany" parameter is stored in idSupplier and "idCompanySite" in idCompany.
            // Example: idCompany=12 and idCompanySite=3 give finders IdProveedor 12 and IdCompania
            // 3. If the first value is "abc", TryParse leaves idSupplier at 0, the second parse is
            // skipped and nullOurParams stays true. A value of "0" parses and passes.
            if (int.TryParse(parameters.GetString("idCompany"), out idSupplier))
                if (int.TryParse(parameters.GetString("idCompanySite"), out idCompany))
                    nullOurParams = false;

            // Both ids must have parsed before any lookup runs; otherwise control goes to the else
            // branch.
            if (!nullOurParams)
            {
                // Exact, case-sensitive match on type; a missing type is null, matches no case and
                // reaches default.
                switch (type)
                {
                    // Filters by company only; supplier and transaction type are not set on this
                    // finder.
                    case "OrderDetail":
                    {
                        var bll = new OrdenDetalleBLL(CurrentLoginInfo);
                        result = bll.SelectForAutocomplete(new OrdenDetalleFinder()
                        {
                            IdCompania = idCompany
                        }, text, maxResult);
                        break;
                    }
                    // Orders, releases, invoices and planners all filter by company, supplier and
                    // transaction type with the same cap of 8.
                    case "OrderNumber":
                    {
                        var bll = new OrdenCompraBLL(CurrentLoginInfo);
                        result = bll.SelectForAutocomplete(new OrdenCompraFinder()
                        {
                            IdCompania = idCompany,
                            IdProveedor = idSupplier,
                            Transaction = transtype
                        }, text, maxResult);
                        break;
                    }
                    case "OrderRelease":
                    {
                        var bll = new ReleaseBLL(CurrentLoginInfo);
                        result = bll.SelectForAutocomplete(new ReleaseFinder()
                        {
                            IdCompany = idCompany,
                            IdSupplier = idSupplier,
                            Transaction = transtype
                        }, text, maxResult);
                        break;
                    }
                    case "Invoice":
                    {
                        var bll = new FacturaBLL(CurrentLoginInfo);
                        result = bll.SelectForAutocomplete(new FacturaFinder()
                        {
                            IdCompania = idCompany,
                            IdProveedor = idSupplier,
                            Transaction = transtype
                        }, text, maxResult);
                        break;
                    }
                    case "Planner":
                    {
                        var bll = new PartsXSupplierBLL(CurrentLoginInfo);
                        result = bll.SelectForAutocomplete(new PartsXSupplierFinder()
                        {
                            IdCompania = idCompany,
                            IdProveedor = idSupplier,
                            Transaction = transtype
                        }, text, maxResult);
                        break;
                    }
                    case "Status":
                    {
                        var bll = new MilestoneStatusBLL(CurrentLoginInfo);
                        // A freshly built MilestoneStatus serves as the finder and receives
                        // neither id, so the company parameters only gate entry here.
                        var finder = new MilestoneStatus();
                        
                        result = bll.SelectForAutocomplete(finder, text);
                        
                        break;
                    }
                    case "INCOTERM":
                    {
                        // Company-scoped catalog lookup with no limit; PaymentTerm and Mode follow
                        // the same pattern with their own BLL.
                        var finder = new CatalogFinder();
                        var bll = new CatIncotermBLL(CurrentLoginInfo);
                        finder.IdCompany = idCompany;
                        result = bll.SelectForAutocomplete(finder, text);
                        break;
                    }
                    case "PaymentTerm":
                    {
                        var finder = new CatalogFinder();
                        var bll = new CatPaymentConditionBLL(CurrentLoginInfo);
                        finder.IdCompany = idCompany;
                        result = bll.SelectForAutocomplete(finder, text);
                        break;
                    }
                    case "Buyer":
                    {
                        // Buyer is the only branch that sets company, supplier and transaction on
                        // separate finder assignments before the capped search.
                        var finder = new BuyerFinder();
                        var bll = new BuyerBLL(CurrentLoginInfo);
                        finder.IdCompany = idCompany;
                        finder.IdSupplier = idSupplier;
                        finder.Transaction = transtype;
                        result = bll.SelectForAutocomplete(finder, text, maxResult);
                        break;
                    }
                    case "Consignee":
                    {
                        // Uses the DocumentoTransporte entity as the finder, while ShipmentNumber
                        // passes a DocumentoTransporteFinder to the same BLL; the two branches
                        // differ in finder type and in nothing else.
                        var finder = new DocumentoTransporte();
                        var bll = new DocumentoTransporteBLL(CurrentLoginInfo);
                        finder.IdCompania = idCompany;
                        finder.Transaction = transtype;
                        result = bll.SelectForAutocomplete(finder, text, maxResult);
                        break;
                    }
                    case "Factory":
                    {
                        var finder = new EntidadFinder();
                        var bll = new ProveedorBLL(CurrentLoginInfo);
                        finder.IdCompania = idCompany;
                        // For factories the supplier id goes into IdEntidad, and the search runs
                        // through the supplier BLL.
                        finder.IdEntidad = idSupplier;
                        finder.Transaction = transtype;
                        result = bll.SelectForAutocomplete(finder, text, maxResult);
                        break;
                    }
                    case "Item":
                    {
                        var finder = new ParteModeloFinder();
                        var bll = new ParteBLL(CurrentLoginInfo);
                        finder.IdCompania = idCompany;
                        finder.IdProveedor = idSupplier;
                        finder.Transaction = transtype;
                        result = bll.SelectForAutocomplete(finder, text, maxResult);
                        break;
                    }
                    case "BillOfLading":
                    {
                        // Bills of lading, container types and carriers filter by company and
                        // transaction type but not by supplier.
                        var finder = new BLMasterFinder();
                        var bll = new BLMasterBLL(CurrentLoginInfo);
                        finder.IdCompany = idCompany;
                        finder.Transaction = transtype;
                        result = bll.SelectForAutocomplete(finder, text, maxResult);
                        break;
                    }
                    case "ContainerType":
                    {
                        var finder = new EquipmentFinder();
                        var bll = new EquipmentBLL(CurrentLoginInfo);
                        finder.IdCompania = idCompany;
                        finder.Transaction = transtype;
                        result = bll.SelectForAutocomplete(finder, text, maxResult);
                        break;
                    }
                    case "Carrier":
                    {
                        var finder = new Carrier3Finder();
                        var bll = new Carrier3BLL(CurrentLoginInfo);
                        finder.IdCompany = idCompany;
                        finder.Transaction = transtype;
                        result = bll.SelectForAutocomplete(finder, text, maxResult);
                        break;
                    }
                    case "Origin":
                    {
                        // The finder is left unfilled, so results do not depend on company,
                        // supplier or transaction type.
                        var finder = new RutaLogisticaFinder();
                        var bll = new RutaLogisticaBLL(CurrentLoginInfo);
                        result = bll.SelectForAutocomplete(finder, text, maxResult);
                        break;
                    }
                    case "Destination":
                    {
                        // Same call as Origin, so both types return the same suggestions for the
                        // same text.
                        var finder =new RutaLogisticaFinder();
                        var bll = new RutaLogisticaBLL(CurrentLoginInfo);
                        result = bll.SelectForAutocomplete(finder, text, maxResult);
                        break;
                    }
                    case "Mode":
                    {
                        var finder = new CatalogFinder();
                        var bll = new CatTransportModeBLL(CurrentLoginInfo);
                        finder.IdCompany = idCompany;
                        result = bll.SelectForAutocomplete(finder, text);
                        break;
                    }
                    case "ShipmentNumber":
                    {
                        var finder = new DocumentoTransporteFinder();
                        var bll = new DocumentoTransporteBLL(CurrentLoginInfo);
                        finder.IdCompania = idCompany;
                        finder.Transaction = transtype;
                        result = bll.SelectForAutocomplete(finder, text, maxResult);
                        break;
                    }
                    case "Milestone":
                    {
                        // Milestone configurations filter by company only, capped at 8.
                        var finder = new MilestoneConfigFinder();
                        var bll = new MilestoneConfigBLL(CurrentLoginInfo);
                        finder.IdCompany = idCompany;
                        result = bll.SelectForAutocomplete(finder, text, maxResult);
                        break;
                    }
                    case "Company":
                    {
                        // Only the company id is set; supplier and transaction type are ignored
                        // for this lookup.
                        var finder = new EntidadFinder();
                        var bll = new CompaniaBLL(CurrentLoginInfo);
                        finder.IdCompania = idCompany;
                        result = bll.SelectForAutocomplete(finder, text, maxResult);
                        break;
                    }
                    case "ContainerNumber":
                    {
                        // Container numbers come from packing lists, scoped by company and
                        // transaction type.
                        var bll = new PackingListBLL(CurrentLoginInfo);
                        var finder = new PackingListFinder();
                        finder.IdCompany = idCompany;
                        finder.Transaction = transtype;
                        result = bll.SelectForAutocomplete(finder, text, maxResult);
                        break;
                    }
                    default:
                    {
                        // An unrecognised type stops the request with an exception instead of
                        // returning an empty list.
                        throw new Exception("Information type not found.");
                    }
                }
                
            }
            else
            {
                // Reached when either id is missing or not an integer; no BLL is created in that
                // case.
                throw new Exception("Company or Company site not found.");
            }


            // Whatever list the selected branch's SelectForAutocomplete produced, passed back
            // unmodified.
            return result;
        }
    }
}
