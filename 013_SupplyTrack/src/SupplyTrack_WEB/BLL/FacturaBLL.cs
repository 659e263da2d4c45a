/*
 * Builds the outbound sales-invoice message for the traffic-system web service from one stored
 * invoice id, or returns null when no invoice is found. A single method loads the invoice header
 * and then fills the message in fixed stages: currency, coded enums and totals, seller, material
 * lines and supplier company. Each stage calls its own data-access or business objects and copies
 * fields across, falling back to "N/A" where a catalogue code is missing. The material-line stage
 * can be narrowed to only the invoice details named by a caller-supplied list of remesa details.
 * Each line also gets a unit conversion factor, measurement-unit codes, a part model and its
 * joined order numbers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Data.OleDb;
using SupplyTrack.Objects.WSV2.TrafficSystemWS;
using System.Web;


namespace SupplyTrack.BLL
{
    public partial class FacturaBLL : GenericBLL<Factura, FacturaDAL, int, FacturaFinder>
    {

        /// <summary>
        /// Passing lstRemesaDetailsForInvoiceDetails limits the material items to invoice details
        /// whose id appears in that list, and a non-null empty list yields no items at all; passing
        /// null sends every detail of the invoice. The result is the filled message, or null when
        /// the invoice header lookup returns nothing.
        /// </summary>
        public SalesInvoiceTrafficSystem GetSalesInvoiceTrafficSystem(int idFactura, IList<RemesaDetail> lstRemesaDetailsForInvoiceDetails = null)
        {
            // The message object is filled field by field below and returned only if the header
            // lookup succeeds; otherwise it is dropped and the method returns null.
            SalesInvoiceTrafficSystem invoice = new SalesInvoiceTrafficSystem();
            FacturaDAL facturaDAL = new FacturaDAL();
            Factura factura = new Factura();
            // Everything after this depends on the header being found; a null here skips the whole
            // block and reaches the return null at the end.
            factura = facturaDAL.SelectPedimentoFactura(idFactura);
            if (factura != null)
            {
                // The invoice date is converted only when present, so the message's date keeps its
                // default when the header has none.
                invoice.InvoiceNumber = factura.NumeroFactura;
                if (factura.FechaFactura != null)
                    invoice.InvoiceDate = ConvertFecha(factura.FechaFactura);

                CatCurrency currency = new CatCurrency();
                CatalogFinder catalogFinder = new CatalogFinder();
                CatCurrencyDAL catCurrencyDAL = new CatCurrencyDAL();
                // The currency catalogue is looked up by the invoice's currency id in the current
                // language culture, so the returned name and description come localized.
                catalogFinder.IdCatalog = factura.IdMoneda;
                catalogFinder.Culture = Language.Culture;
                currency = catCurrencyDAL.SelectCurrencyFull(catalogFinder);
                // Currency is always assigned a non-null object, even when the catalogue lookup
                // finds nothing; in that case its fields stay at their defaults.
                invoice.Currency = new Currency();
                if (currency != null)
                {
                    invoice.Currency.Description = new global::SupplyTrack.Objects.WSV2.TrafficSystemWS.Description();
                    invoice.Currency.Name = currency.Name;
                    invoice.Currency.ISOCode = currency.CodigoISO3;
                    invoice.Currency.Active = currency.Active;
                    invoice.Currency.Description.DisplayDescription = currency.Description;
                    invoice.Currency.Description.Culture = Language.Culture;
                    // The customs code for the currency is taken as returned, with no numeric
                    // parsing, unlike the measurement-unit codes further down; an empty or null
                    // result becomes "N/A".
                    String customCode = new CustomCodeBLL(Language).GetCatalogueCustomCode(factura.IdMoneda);
                    if (!String.IsNullOrEmpty(customCode))
                    {
                        invoice.Currency.CustomCode = customCode;
                    }
                    else
                    {
                        invoice.Currency.CustomCode = "N/A";
                    }
                }
                // An empty incoterm leaves invoice.Incoterm at its default value, while any
                // non-empty code first resets it to N_A so that an unrecognized text such as "XYZ"
                // ends as N_A rather than staying at the default.
                if (!string.IsNullOrEmpty(factura.DIncoterm))
                {
                    invoice.Incoterm = Incoterm.N_A;
                    // The match is exact and case-sensitive, so "fob" falls through to N_A while
                    // "FOB" maps to Incoterm.FOB.
                    switch (factura.DIncoterm)
                    {
                        case "CFR":
                            invoice.Incoterm = Incoterm.CFR;
                            break;
                        case "CIF":
                            invoice.Incoterm = Incoterm.CIF;
                            break;
                        case "CIP":
                            invoice.Incoterm = Incoterm.CIP;
                            break;
                        case "COL":
                            invoice.Incoterm = Incoterm.COL;
                            break;
                        case "CPT":
                            invoice.Incoterm = Incoterm.CPT;
                            break;
                        case "DAF":
                            invoice.Incoterm = Incoterm.DAF;
                            break;
                        case "DAP":
                            invoice.Incoterm = Incoterm.DAP;
                            break;
                        case "DAT":
                            invoice.Incoterm = Incoterm.DAT;
                            break;
                        case "DDP":
                            invoice.Incoterm = Incoterm.DDP;
                            break;
                        case "DDU":
                            invoice.Incoterm = Incoterm.DDU;
                            break;
                        case "DEQ":
                            invoice.Incoterm = Incoterm.DEQ;
                            break;
                        case "DES":
                            invoice.Incoterm = Incoterm.DES;
                            break;
                        case "EXW":
                            invoice.Incoterm = Incoterm.EXW;
                            break;
                        case "FAS":
                            invoice.Incoterm = Incoterm.FAS;
                            break;
                        case "FCA":
                            invoice.Incoterm = Incoterm.FCA;
                            break;
                        case "FOB":
                            invoice.Incoterm = Incoterm.FOB;
                            break;
                        case "N_A":
                            invoice.Incoterm = Incoterm.N_A;
                            break;
                        case "PPA":
                            invoice.Incoterm = Incoterm.PPA;
                            break;
                        case "PPD":
                            invoice.Incoterm = Incoterm.PPD;
                            break;
                    }
                }
                invoice.Serie = factura.Serie;
                invoice.Retentions = factura.Retenciones;
                invoice.eDocument = factura.EDocument;
                invoice.Subtotal = factura.Subtotal;
                invoice.Temporary = factura.Temporary;
                invoice.Total = factura.Total;
                invoice.CurrencyConversion = factura.FactorMoneda;
                // Insurance, packaging, incremental and deductible amounts are not read from the
                // header; they are always sent as zero.
                invoice.Insurance = 0.0M;
                invoice.Packaging = 0.0M;
                invoice.Incremental = 0.0M;
                invoice.Deductible = 0.0M;
                invoice.CommercialValue = factura.ValorMateriales;
                // FleteOtros is cast to decimal to fit the message's Freight field.
                invoice.Freight = (decimal)factura.FleteOtros;
                // Both null and DateTime.MinValue count as "no date", so an unset authorization
                // date is omitted from the message instead of being converted.
                if (factura.FechaAutorizacion != null && factura.FechaAutorizacion != DateTime.MinValue)
                    invoice.AuthorizedDate = ConvertFecha(factura.FechaAutorizacion);
                invoice.CurrencyConversion = factura.FactorMoneda;
                invoice.ExchangeRate = factura.TipoCambio;
                // The same null-or-MinValue rule applies to the estimated and actual payment
                // dates, which are nullable and unwrapped with .Value only after the check.
                if (factura.FechaEstimadaPago != null && factura.FechaEstimadaPago != DateTime.MinValue)
                    invoice.EstimatePaymentDate = ConvertFecha(factura.FechaEstimadaPago.Value);
                if (factura.DatePayment != null && factura.DatePayment != DateTime.MinValue)
                    invoice.PaymentDate = ConvertFecha(factura.DatePayment.Value);
                invoice.Taxes = factura.Impuestos;
                // The one-letter invoice type code maps to the message enum; 'O', 'Q', 'T', 'U'
                // and any unlisted letter leave InvoiceType at its default value.
                switch (factura.Tipo)
                {
                    case 'C':
                        invoice.InvoiceType = Objects.WSV2.TrafficSystemWS.InvoiceType.Commercial;
                        break;
                    case 'S':
                        invoice.InvoiceType = Objects.WSV2.TrafficSystemWS.InvoiceType.Selling;
                        break;
                    case 'D':
                        invoice.InvoiceType = Objects.WSV2.TrafficSystemWS.InvoiceType.Maquila;
                        break;
                    case 'N':
                        invoice.InvoiceType = Objects.WSV2.TrafficSystemWS.InvoiceType.Discount;
                        break;
                    case 'P':
                        invoice.InvoiceType = Objects.WSV2.TrafficSystemWS.InvoiceType.Provider;
                        break;
                    case 'R':
                        invoice.InvoiceType = Objects.WSV2.TrafficSystemWS.InvoiceType.Freight;
                        break;
                    case 'V':
                        invoice.InvoiceType = Objects.WSV2.TrafficSystemWS.InvoiceType.SellsIVA;
                        break;
                    case 'W':
                        invoice.InvoiceType = Objects.WSV2.TrafficSystemWS.InvoiceType.SellsUSA;
                        break;
                    case 'O':
                        break;
                    case 'Q':
                        break;
                    case 'T':
                        break;
                    case 'U':
                        break;
                    default:
                        break;
                }
                // Authorization status is a character code: '1' waiting, '2' authorized, '3' not
                // authorized; any other character leaves AuthorizedStatus unset.
                switch (factura.Status)
                {
                    case '1':
                        invoice.AuthorizedStatus = InvoiceAuthorizationStatus.InWaiting;
                        break;
                    case '2':
                        invoice.AuthorizedStatus = InvoiceAuthorizationStatus.Authorized;
                        break;
                    case '3':
                        invoice.AuthorizedStatus = InvoiceAuthorizationStatus.NotAuthorized;
                        break;
                    default:
                        break;
                }
                // The state indicator is a string, so only the exact one-character strings "O",
                // "F" and "C" are mapped; anything else, including null, leaves InvoiceStatus
                // unset.
                switch (factura.IndicadorEstado)
                {
                    case "O":
                        invoice.InvoiceStatus = InvoiceStatus.Active;
                        break;
                    case "F":
                        invoice.InvoiceStatus = InvoiceStatus.Finalized;
                        break;
                    case "C":
                        invoice.InvoiceStatus = InvoiceStatus.Canceled;
                        break;
                    default:
                        break;
                }


                UserFinder userFinder = new UserFinder();
                global::SupplyTrack.Objects.User userFactura = new global::SupplyTrack.Objects.User();
                UserDAL userDAL = new UserDAL();

                // The seller is found through the login stored on the invoice; only the user's
                // name and e-mail are copied.
                userFinder.Login = factura.Login;
                userFactura = userDAL.SelectUserByLogin(userFinder);
                // Seller is always non-null: an empty user object stays in place when no user
                // matches the login.
                invoice.Seller = new global::SupplyTrack.Objects.WSV2.TrafficSystemWS.User();
                if (userFactura != null)
                {
                    global::SupplyTrack.Objects.WSV2.TrafficSystemWS.User userSeller = new global::SupplyTrack.Objects.WSV2.TrafficSystemWS.User();
                    userSeller.FirstName = userFactura.Name;
                    // The user record carries a single name, which goes to FirstName, so LastName
                    // is sent as an empty string.
                    userSeller.LastName = string.Empty;
                    userSeller.eMail = userFactura.Email;
                    invoice.Seller = userSeller;
                }


                FacturaDetalleFinder facturaDetalleFinder = new FacturaDetalleFinder();
                FacturaDetalleDAL facturaDetalleDAL = new FacturaDetalleDAL();
                IList<FacturaDetalle> lstFacturaDetalleNoJoin = new List<FacturaDetalle>();
                FacturaDetalleDAL facturaDetalleDALWSPedimento = new FacturaDetalleDAL();

                facturaDetalleFinder.IdFactura = idFactura;
                // All details of the invoice are loaded here; the block below decides which of
                // them become material items.
                IList<FacturaDetalle> lstFacturaDetalle = facturaDetalleDAL.Select(facturaDetalleFinder);
                // MaterialItems is given an empty wrapper up front so the message carries a
                // non-null container even when no detail qualifies.
                invoice.MaterialItems = new SalesInvoiceTrafficSystemMaterialItems();

                // Filtering keeps the order of the remesa list and adds a detail once per matching
                // remesa entry; for remesa ids [7, 3] and details [3, 5, 7] the result is [7, 3],
                // and two remesa entries pointing to detail 7 would add it twice.
                if (lstRemesaDetailsForInvoiceDetails != null)
                {
                    //Hay todos los detalles de factura que se van a relacionar con los renglones de pedimento.
                    foreach (global::SupplyTrack.Objects.RemesaDetail remDtl in lstRemesaDetailsForInvoiceDetails)
                    {
                        foreach (FacturaDetalle facDtl in lstFacturaDetalle)
                        {
                            if (remDtl.IdInvoiceDetail == facDtl.IdDetalleFactura)
                            {
                                lstFacturaDetalleNoJoin.Add(facDtl);
                            }
                        }
                    }
                }
                else
                {
                    // With no remesa list the unfiltered detail list is used directly, not a copy.
                    lstFacturaDetalleNoJoin = lstFacturaDetalle;
                }

                if (lstFacturaDetalleNoJoin.Count > 0)
                {
                    invoice.MaterialItems = new SalesInvoiceTrafficSystemMaterialItems();
                    SalesInvoiceTrafficSystemMaterialItems facturaDetalleWS = new SalesInvoiceTrafficSystemMaterialItems();
                    // The output array is sized to the filtered list, so index i of the loop lines
                    // up one-to-one with lstFacturaDetalleNoJoin[i].
                    facturaDetalleWS.MaterialItem = new SalesInvoiceMaterialItemTrafficSystem[lstFacturaDetalleNoJoin.Count];

                    for (int i = 0; i < lstFacturaDetalleNoJoin.Count; i++)
                    {
                        SalesInvoiceMaterialItemTrafficSystem materialTrafficSystem = new SalesInvoiceMaterialItemTrafficSystem();
                        FacturaDetalle detalle = new FacturaDetalle();
                        FacturaDetalleFinder finder = new FacturaDetalleFinder();
                        // Each detail is fetched again by its id through a separate query that
                        // returns the fields this message needs, such as unit names, unit types
                        // and part ids.
                        finder.IdDetalle = lstFacturaDetalleNoJoin[i].IdDetalleFactura;
                        detalle = facturaDetalleDALWSPedimento.SelectInvoiceDetailPedimentoWSTraffic(finder);

                        materialTrafficSystem.InvoiceNumber = detalle.NumeroFactura;
                        materialTrafficSystem.CUMQuantity = detalle.CantidadUMC;
                        materialTrafficSystem.CUM = new MeasureUnit();
                        materialTrafficSystem.CUM.Name = (detalle.UMC);
                        materialTrafficSystem.UnitaryPrice = detalle.PrecioUnitario;
                        // Item is sent as text, so a numeric item 10 becomes "10".
                        materialTrafficSystem.Item = detalle.Item.ToString();
                        materialTrafficSystem.PUMQuantity = detalle.CantidadUMP;
                        materialTrafficSystem.Amount = detalle.Importe;
                        materialTrafficSystem.Taxes = detalle.Impuesto;
                        materialTrafficSystem.Total = detalle.Total;
                        materialTrafficSystem.CUM.CustomCode = "N/A";
                        // AddedValue is filled from the detail's plain quantity, separate from the
                        // CUM and PUM quantities above.
                        materialTrafficSystem.AddedValue = detalle.Cantidad;
                        materialTrafficSystem.Description = detalle.Descripcion;

                        // A line carries its own e-document only when the invoice header has none;
                        // when the header has one, every line gets an empty string so the document
                        // appears once at invoice level.
                        if (string.IsNullOrEmpty(invoice.eDocument))
                        {
                            materialTrafficSystem.eDocument = detalle.eDocument;
                            // Setting the header value to string.Empty keeps it empty, so the
                            // check above stays true for every later line and each line keeps its
                            // own e-document.
                            invoice.eDocument = string.Empty;
                        }
                        else
                        {
                            materialTrafficSystem.eDocument = string.Empty;
                        }

                        //Calcular el factor de conversion.
                        ConversionesUnidadesMedidaBLL conversionesBLL = new ConversionesUnidadesMedidaBLL(Language);
                        ConversionesUnidadesMedida conversion = new ConversionesUnidadesMedida();
                        int? idSupplierPart = detalle.IdPartesXOrdenCompra;
                        int? idPart = detalle.IdParte;
                        // A missing target unit becomes 0, which skips the whole factor lookup
                        // below and leaves AdjustmentFactor at its default.
                        int idTargetUnit = 0;
                        if (detalle.IdUMT != null)
                            idTargetUnit = detalle.IdUMT.Value;

                        #region Calculo de factores

                        // The conversion factor is searched from most to least specific: first for
                        // the supplier part, then for the part alone, then for the unit pair with
                        // neither; a level is accepted only when it returns exactly one row, so
                        // zero or several matches fall through to the next level.
                        if (idTargetUnit > 0 && detalle.IdUMC > 0)
                        {
                            IList<ConversionesUnidadesMedida> listConversion = new List<ConversionesUnidadesMedida>();
                            // The first lookup pins the supplier part from the order and leaves
                            // the part id open.
                            listConversion = conversionesBLL.SelectConversionesUnidadesMedidaFull(new ConversionesUnidadesMedidaFinder() { IdSourceUnit = detalle.IdUMC, IdTargetUnit = idTargetUnit, IdParteProveedor = idSupplierPart.Value, IdPart = null });
                            if (listConversion.Count == 1)
                            {
                                materialTrafficSystem.AdjustmentFactor = listConversion[0].Factor.Value;
                            }
                            else
                            {
                                // The second lookup uses the part id and passes -1 for the
                                // supplier part, as the generic lookup below also does.
                                listConversion = conversionesBLL.SelectConversionesUnidadesMedidaFull(new ConversionesUnidadesMedidaFinder() { IdSourceUnit = detalle.IdUMC, IdTargetUnit = idTargetUnit, IdPart = idPart.Value, IdParteProveedor = -1 });
                                if (listConversion.Count == 1)
                                {
                                    materialTrafficSystem.AdjustmentFactor = listConversion[0].Factor.Value;
                                }
                                else
                                {
                                    // The third lookup matches on source and target unit only; if
                                    // it too does not return exactly one row, no factor is set for
                                    // this line.
                                    IList<ConversionesUnidadesMedida> default320Factory = new List<ConversionesUnidadesMedida>();
                                    ConversionesUnidadesMedidaBLL default320 = conversionesBLL;
                                    ConversionesUnidadesMedidaFinder default320F = new ConversionesUnidadesMedidaFinder();

                                    default320F.IdSourceUnit = detalle.IdUMC;
                                    default320F.IdTargetUnit = idTargetUnit;
                                    default320F.IdParteProveedor = -1;
                                    default320F.IdPart = null;
                                    default320Factory = default320.SelectConversionesUnidadesMedidaFull(default320F);
                                    if (default320Factory.Count == 1)
                                    {
                                        materialTrafficSystem.AdjustmentFactor = default320Factory[0].Factor.Value;
                                    }
                                }
                            }


                        }



                        #endregion

                        MeasurementUnitBLL UMBLL = new MeasurementUnitBLL(Language);
                        CustomCodeBLL customBLL = new CustomCodeBLL(Language);
                        Catalogo catalogo = null;

                        // The unit of commercial measure is rebuilt from scratch here and assigned
                        // further down, replacing the partial CUM object set earlier in the loop.
                        materialTrafficSystem.CUM = new MeasureUnit();
                        MeasureUnit umMedidaTrafficSystem = new MeasureUnit();

                        // An empty or null unit name is sent as "N/A" so the field is never blank.
                        if (!string.IsNullOrEmpty(detalle.UMC))
                        {
                            umMedidaTrafficSystem.Name = detalle.UMC;
                        }
                        else
                        {
                            umMedidaTrafficSystem.Name = "N/A";
                        }
                        // The unit type letter maps to a measure type; an unknown letter, null or
                        // "O" all end as Presentacion.
                        switch (detalle.TipoUMC)
                        {
                            case "P":
                                umMedidaTrafficSystem.Type = MeasureType.Pieza;
                                break;
                            case "O":
                                umMedidaTrafficSystem.Type = MeasureType.Presentacion;
                                break;
                            case "L":
                                umMedidaTrafficSystem.Type = MeasureType.Longitud;
                                break;
                            case "C":
                                umMedidaTrafficSystem.Type = MeasureType.Volumen;
                                break;
                            case "S":
                                umMedidaTrafficSystem.Type = MeasureType.Superficie;
                                break;
                            case "D":
                                umMedidaTrafficSystem.Type = MeasureType.Docena;
                                break;
                            case "T":
                                umMedidaTrafficSystem.Type = MeasureType.Peso;
                                break;
                            default:
                                umMedidaTrafficSystem.Type = MeasureType.Presentacion;
                                break;
                        }
                        // The unit name is looked up as a catalogue entry in domain 15 to reach
                        // its customs code.
                        catalogo = new Catalogo() { Name = (detalle.UMC), IdDominio = 15 };
                        catalogo = UMBLL.SelectCatalogoByNameAndDominio(catalogo);
                        if (catalogo != null)
                        {
                            int customCode = -1;
                            // The customs code must parse as an integer to be used; it is sent in
                            // its parsed form, so "05" goes out as "5", while a non-numeric or
                            // empty code, like a unit missing from the catalogue, becomes "N/A".
                            if (int.TryParse(customBLL.selectCatalogueCustomCodeTraffic(catalogo.IdCatalogo), out customCode))
                            {
                                umMedidaTrafficSystem.CustomCode = customCode.ToString();
                            }
                            else
                            {
                                umMedidaTrafficSystem.CustomCode = "N/A";
                            }
                        }
                        else
                        {
                            umMedidaTrafficSystem.CustomCode = "N/A";
                        }

                        materialTrafficSystem.CUM = umMedidaTrafficSystem;
                        materialTrafficSystem.PUM = new MeasureUnit();
                        // The unit of purchase measure follows the same name, type and customs
                        // code steps as the commercial unit above, using the UMP fields instead.
                        MeasureUnit umMedidaTrafficSystem2 = new MeasureUnit();

                        if (!string.IsNullOrEmpty(detalle.UMP))
                        {
                            umMedidaTrafficSystem2.Name = detalle.UMP;
                        }
                        else
                        {
                            umMedidaTrafficSystem2.Name = "N/A";
                        }
                        switch (detalle.TipoUMP)
                        {
                            case "P":
                                umMedidaTrafficSystem2.Type = MeasureType.Pieza;
                                break;
                            case "O":
                                umMedidaTrafficSystem2.Type = MeasureType.Presentacion;
                                break;
                            case "L":
                                umMedidaTrafficSystem2.Type = MeasureType.Longitud;
                                break;
                            case "C":
                                umMedidaTrafficSystem2.Type = MeasureType.Volumen;
                                break;
                            case "S":
                                umMedidaTrafficSystem2.Type = MeasureType.Superficie;
                                break;
                            case "D":
                                umMedidaTrafficSystem2.Type = MeasureType.Docena;
                                break;
                            case "T":
                                umMedidaTrafficSystem2.Type = MeasureType.Peso;
                                break;
                            default:
                                umMedidaTrafficSystem2.Type = MeasureType.Presentacion;
                                break;
                        }
                        catalogo = null;
                        catalogo = new Catalogo() { Name = (detalle.UMP), IdDominio = 15 };
                        catalogo = UMBLL.SelectCatalogoByNameAndDominio(catalogo);
                        if (catalogo != null)
                        {
                            int customCode = -1;
                            // As for the commercial unit, only an integer code is kept,
                            // re-rendered without leading zeros; anything else is sent as "N/A".
                            if (int.TryParse(customBLL.selectCatalogueCustomCodeTraffic(catalogo.IdCatalogo), out customCode))
                            {
                                umMedidaTrafficSystem2.CustomCode = customCode.ToString();
                            }
                            else
                            {
                                umMedidaTrafficSystem2.CustomCode = "N/A";
                            }
                        }
                        else
                        {
                            umMedidaTrafficSystem2.CustomCode = "N/A";
                        }

                        materialTrafficSystem.PUM = umMedidaTrafficSystem2;

                        ParteModeloDAL partDAL = new ParteModeloDAL();
                        ParteModeloFinder partFinder = new ParteModeloFinder();
                        ParteModelo parte = new ParteModelo();
                        ParteModelo partemodelo = new ParteModelo();
                        // The part is taken from the filtered invoice detail and read twice: once
                        // for its model data in the current culture, and once for its Spanish and
                        // English descriptions.
                        partFinder.IdParte = lstFacturaDetalleNoJoin[i].IdParte;
                        partFinder.Culture = Language.Culture;
                        parte = partDAL.SelectPartModelWSV2Traffic(partFinder);
                        partemodelo = partDAL.SelectDescriptionPartModelbyIdParte(partFinder.IdParte);
                        materialTrafficSystem.PartModel = new PartModelTrafficSystem();
                        materialTrafficSystem.PartModel.CompanyPartNumber = parte.NumeroCompania;

                        // Descripcion carries the Spanish text under culture "es-MX" and
                        // Description the English text under "en-US", each as a one-element array,
                        // whatever the current language culture.
                        materialTrafficSystem.PartModel.Descripcion = new Description[1];
                        materialTrafficSystem.PartModel.Descripcion[0] = new Description();
                        materialTrafficSystem.PartModel.Descripcion[0].DisplayDescription = partemodelo.DescParte;
                        materialTrafficSystem.PartModel.Descripcion[0].Culture = "es-MX";

                        materialTrafficSystem.PartModel.Description = new Description[1];
                        materialTrafficSystem.PartModel.Description[0] = new Description();
                        materialTrafficSystem.PartModel.Description[0].DisplayDescription = partemodelo.DescParteIngles;
                        materialTrafficSystem.PartModel.Description[0].Culture = "en-US";

                        materialTrafficSystem.PartModel.HTSPlant = parte.HTSPlant;
                        // The country and the four text attributes below are copied only when
                        // present, so a null or empty value leaves the message field unset rather
                        // than sending an empty string.
                        if (parte.Pais != null)
                        {
                            materialTrafficSystem.PartModel.ISOCountry = parte.Pais;
                        }
                        if (parte.ECCN != string.Empty && parte.ECCN != null) materialTrafficSystem.PartModel.ECCN = parte.ECCN;
                        if (parte.CriticalLevel != string.Empty && parte.CriticalLevel != null) materialTrafficSystem.PartModel.CriticalLevel = parte.CriticalLevel;
                        if (parte.FamilyName != string.Empty && parte.FamilyName != null) materialTrafficSystem.PartModel.FamilyName = parte.FamilyName;
                        if (parte.GroupName != string.Empty && parte.GroupName != null) materialTrafficSystem.PartModel.GroupName = parte.GroupName;
                        materialTrafficSystem.PartModel.Active = parte.Active;
                        materialTrafficSystem.PartModel.Bulk = parte.Granel;
                        materialTrafficSystem.PartModel.Commodity = parte.Commodity;
                        materialTrafficSystem.PartModel.LineStopper = parte.LineStopper;
                        materialTrafficSystem.PartModel.ProjectName = parte.NombreProyecto;

                        // The material type string maps to one of six enum values by exact match;
                        // an unlisted string leaves TypeOfMaterial at its default.
                        if (!string.IsNullOrEmpty(parte.TypeOfMaterial))
                        {
                            switch (parte.TypeOfMaterial)
                            {
                                case "FERT":
                                    materialTrafficSystem.PartModel.TypeOfMaterial = TypeOfMaterial.FERT;
                                    break;
                                case "HALB":
                                    materialTrafficSystem.PartModel.TypeOfMaterial = TypeOfMaterial.HALB;
                                    break;
                                case "ZERS":
                                    materialTrafficSystem.PartModel.TypeOfMaterial = TypeOfMaterial.ZERS;
                                    break;
                                case "ZFHM":
                                    materialTrafficSystem.PartModel.TypeOfMaterial = TypeOfMaterial.ZFHM;
                                    break;
                                case "ZHIB":
                                    materialTrafficSystem.PartModel.TypeOfMaterial = TypeOfMaterial.ZHIB;
                                    break;
                                case "ZROH":
                                    materialTrafficSystem.PartModel.TypeOfMaterial = TypeOfMaterial.ZROH;
                                    break;
                            }
                        }
                        // A part with a parent (IdPadre greater than 0) is flagged as equal to its
                        // model; otherwise the flag is false.
                        if (parte.IdPadre > 0) materialTrafficSystem.PartModel.EqualToModel = true; else materialTrafficSystem.PartModel.EqualToModel = false;
                        materialTrafficSystem.PartModel.Vehicle = parte.Vehiculo;
                        // Each dimension gets its own unit object named "N/A" with customs code
                        // "N/A" and a length type, because the part record holds only numbers and
                        // no dimension units.
                        Dimension dimension = new Dimension();
                        materialTrafficSystem.PartModel.Dimension = new Dimension();
                        MeasureUnit measureUnit = new MeasureUnit();
                        dimension.Width = new Measure();
                        dimension.Width.MeasureUnit = new MeasureUnit();
                        measureUnit.Name = "N/A";
                        measureUnit.CustomCode = "N/A";
                        measureUnit.Type = MeasureType.Longitud;
                        dimension.Width.Quantity = parte.Width;
                        dimension.Width.MeasureUnit = measureUnit;
                        MeasureUnit measureUnit2 = new MeasureUnit();
                        dimension.Height = new Measure();
                        dimension.Height.MeasureUnit = new MeasureUnit();
                        measureUnit2.Name = "N/A";
                        measureUnit2.CustomCode = "N/A";
                        measureUnit2.Type = MeasureType.Longitud;
                        dimension.Height.Quantity = parte.Height;
                        dimension.Height.MeasureUnit = measureUnit2;
                        MeasureUnit measureUnit3 = new MeasureUnit();
                        dimension.Length = new Measure();
                        dimension.Length.MeasureUnit = new MeasureUnit();
                        measureUnit3.Name = "N/A";
                        measureUnit3.CustomCode = "N/A";
                        measureUnit3.Type = MeasureType.Longitud;
                        dimension.Length.Quantity = parte.Height;
                        dimension.Length.MeasureUnit = measureUnit3;
                        materialTrafficSystem.PartModel.Dimension = dimension;
                        // Weight is always sent in a fixed unit named "KGS" with customs code "2",
                        // taken as given rather than looked up in the catalogue.
                        materialTrafficSystem.PartModel.Weight = new Measure();
                        MeasureUnit measureUnit4 = new MeasureUnit();
                        materialTrafficSystem.PartModel.Weight.MeasureUnit = new MeasureUnit();
                        materialTrafficSystem.PartModel.Weight.Quantity = parte.Peso;
                        measureUnit4.Name = "KGS";
                        measureUnit4.CustomCode = "2";
                        measureUnit4.Type = MeasureType.Pieza;
                        materialTrafficSystem.PartModel.Weight.MeasureUnit = measureUnit4;
                        Catalogo um = null;
                        
                        // The part's own commercial and purchase units repeat the catalogue lookup
                        // used for the invoice-line units, except that their type is always
                        // Presentacion instead of being mapped from a type letter.
                        materialTrafficSystem.PartModel.CUM = new MeasureUnit();
                        MeasureUnit umMedidaTrafficSystem3 = new MeasureUnit();

                        if (!string.IsNullOrEmpty(parte.UMC))
                        {
                            umMedidaTrafficSystem3.Name = parte.UMC;
                        }
                        else
                        {
                            umMedidaTrafficSystem3.Name = "N/A";
                        }
                        umMedidaTrafficSystem3.Type = MeasureType.Presentacion;

                        // A null or empty part unit name is still passed to the catalogue lookup;
                        // when it finds nothing, the customs code falls back to "N/A".
                        um = new Catalogo() { Name = (parte.UMC), IdDominio = 15 };
                        um = UMBLL.SelectCatalogoByNameAndDominio(um);
                        if (um != null)
                        {
                            int customCode = -1;
                            if (int.TryParse(customBLL.selectCatalogueCustomCodeTraffic(um.IdCatalogo), out customCode))
                            {
                                umMedidaTrafficSystem3.CustomCode = customCode.ToString();
                            }
                            else
                            {
                                umMedidaTrafficSystem3.CustomCode = "N/A";
                            }
                        }
                        else
                        {
                            umMedidaTrafficSystem3.CustomCode = "N/A";
                        }

                        materialTrafficSystem.PartModel.CUM = umMedidaTrafficSystem3;
                        materialTrafficSystem.PartModel.PUM = new MeasureUnit();
                        MeasureUnit umMedidaTrafficSystem4 = new MeasureUnit();

                        if (!string.IsNullOrEmpty(parte.UMP))
                        {
                            umMedidaTrafficSystem4.Name = parte.UMP;
                        }
                        else
                        {
                            umMedidaTrafficSystem4.Name = "N/A";
                        }
                        umMedidaTrafficSystem4.Type = MeasureType.Presentacion;

                        um = null;
                        // The purchase unit of the part is looked up the same way, with the same
                        // integer-only customs code rule.
                        um = new Catalogo() { Name = (parte.UMP), IdDominio = 15 };
                        um = UMBLL.SelectCatalogoByNameAndDominio(um);
                        if (um != null)
                        {
                            int customCode = -1;
                            if (int.TryParse(customBLL.selectCatalogueCustomCodeTraffic(um.IdCatalogo), out customCode))
                            {
                                umMedidaTrafficSystem4.CustomCode = customCode.ToString();
                            }
                            else
                            {
                                umMedidaTrafficSystem4.CustomCode = "N/A";
                            }
                        }
                        else
                        {
                            umMedidaTrafficSystem4.CustomCode = "N/A";
                        }

                        materialTrafficSystem.PartModel.PUM = umMedidaTrafficSystem4;

                        OrdenDetalleDAL ordenDetalleDAL = new OrdenDetalleDAL();
                        // Purchase order lines are fetched through the invoice detail id, so one
                        // material item may reference several orders.
                        IList<OrdenDetalle> listaOrdenDetalles = ordenDetalleDAL.SelectOrderDetailByInvoiceDetail(lstFacturaDetalleNoJoin[i].IdDetalleFactura);

                        if (listaOrdenDetalles.Count > 0)
                        {
                            // Order numbers are joined with commas and no trailing separator:
                            // contador counts the numbers written so far and a comma is added only
                            // while more remain, so orders A1, B2 and C3 give "A1,B2,C3".
                            int contador = 1;
                            for (int j = 0; j < listaOrdenDetalles.Count; j++)
                            {
                                // OrderNumber starts unset on a new item, and string concatenation
                                // treats null as empty, so the first append is just the first
                                // order number.
                                materialTrafficSystem.OrderNumber += listaOrdenDetalles[j].NumeroOrden;
                                if (contador < listaOrdenDetalles.Count)
                                {
                                    materialTrafficSystem.OrderNumber += ",";
                                    contador++;
                                }
                            }

                        }
                        else
                        {
                            // With no linked orders the field is sent as an empty string rather
                            // than left null.
                            materialTrafficSystem.OrderNumber = string.Empty;
                        }
                        facturaDetalleWS.MaterialItem[i] = materialTrafficSystem;

                    }

                    // The filled wrapper replaces the empty one set before filtering; if no detail
                    // qualified, the empty wrapper stays.
                    invoice.MaterialItems = facturaDetalleWS;
                }

                Ubicacion ubicacion = new Ubicacion();
                UbicacionDAL ubicacionDAL = new UbicacionDAL();
                Ubicacion ubicacionProveedor = new Ubicacion();

                EntidadDAL entidadDAL = new EntidadDAL();
                EntidadBLL EntidadBLL = new EntidadBLL(Language);
                Entidad entidad = new Entidad();

                // The supplier is reached through the invoice's supplier location id; when no
                // location is found, SupplierCompany is left unset on the message.
                ubicacionProveedor = ubicacionDAL.SelectUbicacionWSV2Traffic(factura.IdUbicacionProveedor);

                if (ubicacionProveedor != null)
                {

                    invoice.SupplierCompany = new CompanyLocationTrafficSystem();
                    invoice.SupplierCompany.Location = new LocationTrafficSystem();
                    invoice.SupplierCompany.Company = new EntityTrafficSystem();
                    // The company is loaded from the location's entity id; if it is missing,
                    // Company stays an empty object while the location fields below are still
                    // filled.
                    entidad = entidadDAL.SelectEntidadWSV2Traffic(ubicacionProveedor.IdEntidad);
                    if (entidad != null)
                    {

                        invoice.SupplierCompany.Company.CompanyNumber = entidad.NumeroEntidad;

                        invoice.SupplierCompany.Company.Taxid = entidad.RFC;
                        invoice.SupplierCompany.Company.CompanyName = entidad.RazonSocial;
                        invoice.SupplierCompany.Company.CorporateNumber = entidad.NumeroCorporativo;

                        EntidadBLL.IsRelatedEntityTraffic(ubicacionProveedor.IdEntidad);

                        // The related-entity check returns a code: 2 marks the supplier as related
                        // and price-affecting, 1 as related only, and any other value as neither.
                        invoice.SupplierCompany.Company.AffectsPrice = (EntidadBLL.IsRelatedEntityTraffic(ubicacionProveedor.IdEntidad) == 2) ? true : false;

                        if ((EntidadBLL.IsRelatedEntityTraffic(ubicacionProveedor.IdEntidad) == 1) || (EntidadBLL.IsRelatedEntityTraffic(ubicacionProveedor.IdEntidad) == 2))
                        {
                            invoice.SupplierCompany.Company.RelatedEntity = true;

                        }
                        else
                        {
                            invoice.SupplierCompany.Company.RelatedEntity = false;
                        }


                        invoice.SupplierCompany.Company.eMail = entidad.Email;
                        invoice.SupplierCompany.Company.Fax = entidad.Fax;
                        invoice.SupplierCompany.Company.PhoneNumber1 = entidad.Telefono1;
                        invoice.SupplierCompany.Company.PhoneNumber2 = entidad.Telefono2;
                        invoice.SupplierCompany.Company.Urllogo = entidad.URLLogo;
                        invoice.SupplierCompany.Company.Url = entidad.PgWeb1;
                        invoice.SupplierCompany.Company.ContactName = entidad.Contacto;
                        invoice.SupplierCompany.Company.ShortName = entidad.NombreCorto;
                        invoice.SupplierCompany.Company.Active = entidad.Activo;
                        invoice.SupplierCompany.Company.ISOCity = entidad.Ciudad;
                        invoice.SupplierCompany.Company.ISOCountry = entidad.Pais;
                        invoice.SupplierCompany.Company.ISOState = entidad.Estado;

                        // The business line text maps to a company kind by exact match; an
                        // unlisted value leaves BusinessOrderType at its default.
                        switch (entidad.Giro)
                        {
                            case "PRODUCER":
                                invoice.SupplierCompany.Company.BusinessOrderType = CompanyKind.Productor;
                                break;
                            case "TRADER":
                                invoice.SupplierCompany.Company.BusinessOrderType = CompanyKind.Comercial;
                                break;
                            case "TRADER_PRODUCER":
                                invoice.SupplierCompany.Company.BusinessOrderType = CompanyKind.Productor_Comercial;
                                break;
                            case "SERVICES":
                                invoice.SupplierCompany.Company.BusinessOrderType = CompanyKind.Servicios;
                                break;
                        }

                        // The one-character entity type maps to the message type; 'B', 'N', 'O',
                        // 'Q', 'R' and any unlisted character leave Type at its default.
                        switch (entidad.Tipo)
                        {
                            case 'A':
                                invoice.SupplierCompany.Company.Type = TypeEntity.Afilado;
                                break;
                            case 'M':
                                invoice.SupplierCompany.Company.Type = TypeEntity.Maquiladora;
                                break;
                            case 'P':
                                invoice.SupplierCompany.Company.Type = TypeEntity.PIV;
                                break;
                            case 'L':
                                invoice.SupplierCompany.Company.Type = TypeEntity.PIELocal;
                                break;
                            case 'C':
                                invoice.SupplierCompany.Company.Type = TypeEntity.Cliente;
                                break;
                            case 'S':
                                invoice.SupplierCompany.Company.Type = TypeEntity.Proveedor;
                                break;
                            case 'T':
                                invoice.SupplierCompany.Company.Type = TypeEntity.Transportista;
                                break;
                            case '2':
                                invoice.SupplierCompany.Company.Type = TypeEntity.Company;
                                break;
                            case 'B':
                                break;
                            case 'N':
                                break;
                            case 'O':
                                break;
                            case 'Q':
                                break;
                            case 'R':
                                break;
                            default:
                                break;
                        }

                    }

                    invoice.SupplierCompany.Location.LocationNumber = ubicacionProveedor.NumeroUbicacion;

                    // Items holds either a structured address or a plain string: a non-empty
                    // street gives one Address with street and interior and exterior numbers,
                    // otherwise the free-text address is sent as a one-element string array.
                    if(ubicacionProveedor.Street != string.Empty && ubicacionProveedor.Street != null)
                    {
                        Address address = new Address();
                        invoice.SupplierCompany.Location.Items = new Address[1];
                        address.Street = ubicacionProveedor.Street;
                        address.Int_No = ubicacionProveedor.IntNumber;
                        address.Ext_No = ubicacionProveedor.ExtNumber;
                        invoice.SupplierCompany.Location.Items[0] = address;
                    }
                    else
                    {
                        invoice.SupplierCompany.Location.Items = new string[1];
                        invoice.SupplierCompany.Location.Items[0] = ubicacionProveedor.Domicilio;
                    }
                        
                    // Postal code, state, city and active flag are copied whatever form the
                    // address took above.
                    invoice.SupplierCompany.Location.ZIPCode = ubicacionProveedor.CP;
                    invoice.SupplierCompany.Location.ISOState = ubicacionProveedor.Estado;
                    invoice.SupplierCompany.Location.ISOCity = ubicacionProveedor.Ciudad;
                    invoice.SupplierCompany.Location.Active = ubicacionProveedor.Activo;


                    invoice.SupplierCompany.Location.Country = new LocationTrafficSystemCountry();
                    LocationTrafficSystemCountry countryTraffic = new LocationTrafficSystemCountry();
                    countryTraffic.ISOCountry = ubicacionProveedor.Pais;
                    // An empty or null country customs code is sent as "N/A".
                    if (!string.IsNullOrEmpty(ubicacionProveedor.CustomCode))
                    {
                        countryTraffic.CustomCode = ubicacionProveedor.CustomCode;
                    }
                    else
                    {
                        countryTraffic.CustomCode = "N/A";
                    }
                    invoice.SupplierCompany.Location.Country = countryTraffic;
                }

                // The message is returned even when some lookups above found nothing, with those
                // parts left empty or at their defaults.
                return invoice;
            }
            return null;
        }

    }
}
