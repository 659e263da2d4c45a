/*
 * Builds the invoice export object for an external traffic system from one stored invoice, filling
 * in a new PurchaseInvoiceTrafficSystem through calls to the data-access and business classes. The
 * invoice header is read first and supplies currency, incoterm, totals, dates, type and status
 * codes, and the buyer found by login. Invoice detail lines are read next, optionally narrowed to
 * those matched by a given remesa detail list, and each becomes a material item. Each item gets
 * its measure units, a unit conversion factor, its part model data and its joined order numbers.
 * Finally the supplier location and its company entity are attached, and the finished object is
 * returned, or null when the invoice does not exist.
 */
namespace SupplyTrack.BLL
{
    using SupplyTrack.DAL;
    using SupplyTrack.Objects;
    using SupplyTrack.Objects.WSV2.TrafficSystemWS;
    using BrimelorD.Logic;
    using Brimelor.Vunake.Logic;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;    
    using SupplyTrack.Remesas;

    /// <summary>
    /// Business Logic For Object: <see cref="Factura"/>
    /// </summary>
    public partial class FacturaBLL
    {
        #region TrafficExportation

        /// <summary>
        /// Returns null only when the invoice header is not found; otherwise it always returns an
        /// object, with sections such as MaterialItems or SupplieCompany left unset when their data
        /// is missing. When lstRemesaDetailsForInvoiceDetails is given, only invoice details whose
        /// id appears in it are exported. The remesa flag only picks which detail query is used for
        /// each line.
        /// </summary>
        public PurchaseInvoiceTrafficSystem GetPurchaseInvoiceTrafficSystem(int idFactura, IList<RemesaDetail> lstRemesaDetailsForInvoiceDetails = null, bool remesa = false)
        {
            // Root result object; every later step writes into it, and it is returned even if only
            // the header could be filled.
            SupplyTrack.Objects.WSV2.TrafficSystemWS.PurchaseInvoiceTrafficSystem invoiceTrafficSystem = new SupplyTrack.Objects.WSV2.TrafficSystemWS.PurchaseInvoiceTrafficSystem();
            FacturaDAL facturaDAL = new FacturaDAL();
            Factura factura = new Factura();
            // The header read replaces the blank Factura made on the line above, so the null check
            // below tests the query result.
            factura = facturaDAL.SelectPedimentoFacturaAll(idFactura);
            // A missing invoice skips all mapping and falls through to the final else, which
            // returns null.
            if (factura != null)
            {
                invoiceTrafficSystem.InvoiceNumber = factura.NumeroFactura;

                // InvoiceDate is set only when the invoice has a date; otherwise it keeps the
                // result type's default.
                if (factura.FechaFactura.HasValue)
                {
                    invoiceTrafficSystem.InvoiceDate = ConvertFecha(factura.FechaFactura);
                }

                CatCurrency currency = new CatCurrency();
                CatalogFinder finderCurrency = new CatalogFinder();
                CatCurrencyDAL curDAL = new CatCurrencyDAL();
                finderCurrency.IdCatalog = factura.IdMoneda;
                finderCurrency.Culture = li.Culture;
                // Currency details are looked up by the invoice's currency id, using the culture
                // from li.
                currency = curDAL.SelectCurrencyFull(finderCurrency);

                // Currency is always created, so callers get a non-null Currency even when the
                // lookup finds nothing, in which case all its fields stay unset.
                invoiceTrafficSystem.Currency = new Currency();

                if (currency != null)
                {
                    invoiceTrafficSystem.Currency.Name = currency.Name;
                    invoiceTrafficSystem.Currency.ISOCode = currency.CodigoISO3;
                    invoiceTrafficSystem.Currency.Active = currency.Active;
                    invoiceTrafficSystem.Currency.Description = new Description();
                    invoiceTrafficSystem.Currency.Description.DisplayDescription = currency.Description;
                    invoiceTrafficSystem.Currency.Description.Culture = li.Culture;

                    // The catalogue custom code is looked up by the same currency id used for the
                    // currency lookup.
                    string customCode = new CustomCodeBLL(li).GetCatalogueCustomCode(factura.IdMoneda);
                    if (!string.IsNullOrEmpty(customCode))
                    {
                        invoiceTrafficSystem.Currency.CustomCode = customCode;
                    }
                    else
                    {
                        // An empty or null custom code is sent as the literal "N/A", the
                        // placeholder this method uses for every missing code or name.
                        invoiceTrafficSystem.Currency.CustomCode = "N/A";
                    }
                }

                // Incoterm is touched only when the invoice has an incoterm text; with null or
                // empty text it keeps the result type's default.
                if (!string.IsNullOrEmpty(factura.DIncoterm))
                {
                    // This CFR value is always replaced by the switch below, because its default
                    // branch catches every unlisted code.
                    invoiceTrafficSystem.Incoterm = Incoterm.CFR;
                    switch (factura.DIncoterm)
                    {
                        case "CFR":
                            invoiceTrafficSystem.Incoterm = Incoterm.CFR;
                            break;
                        case "CIF":
                            invoiceTrafficSystem.Incoterm = Incoterm.CIF;
                            break;
                        case "CIP":
                            invoiceTrafficSystem.Incoterm = Incoterm.CIP;
                            break;
                        case "COL":
                            invoiceTrafficSystem.Incoterm = Incoterm.COL;
                            break;
                        case "CPT":
                            invoiceTrafficSystem.Incoterm = Incoterm.CPT;
                            break;
                        case "DAF":
                            invoiceTrafficSystem.Incoterm = Incoterm.DAF;
                            break;
                        case "DAP":
                            invoiceTrafficSystem.Incoterm = Incoterm.DAP;
                            break;
                        case "DAT":
                            invoiceTrafficSystem.Incoterm = Incoterm.DAT;
                            break;
                        case "DDP":
                            invoiceTrafficSystem.Incoterm = Incoterm.DDP;
                            break;
                        case "DDU":
                            invoiceTrafficSystem.Incoterm = Incoterm.DDU;
                            break;
                        case "DEQ":
                            invoiceTrafficSystem.Incoterm = Incoterm.DEQ;
                            break;
                        case "DES":
                            invoiceTrafficSystem.Incoterm = Incoterm.DES;
                            break;
                        case "EXW":
                            invoiceTrafficSystem.Incoterm = Incoterm.EXW;
                            break;
                        case "FAS":
                            invoiceTrafficSystem.Incoterm = Incoterm.FAS;
                            break;
                        case "FCA":
                            invoiceTrafficSystem.Incoterm = Incoterm.FCA;
                            break;
                        case "FOB":
                            invoiceTrafficSystem.Incoterm = Incoterm.FOB;
                            break;
                        case "N_A":
                            invoiceTrafficSystem.Incoterm = Incoterm.N_A;
                            break;
                        case "PPA":
                            invoiceTrafficSystem.Incoterm = Incoterm.PPA;
                            break;
                        case "PPD":
                            invoiceTrafficSystem.Incoterm = Incoterm.PPD;
                            break;
                        // Any code not listed, including lowercase spellings such as "fob", maps
                        // to N_A, since the string match is exact and case-sensitive.
                        default:
                            invoiceTrafficSystem.Incoterm = Incoterm.N_A;
                            break;
                    }
                }

                // Header amounts are copied one to one, and Insurance, Packaging, Incremental and
                // Deductible are always sent as zero whatever the invoice holds.
                invoiceTrafficSystem.Serie = factura.Serie;
                invoiceTrafficSystem.Retentions = factura.Retenciones;
                invoiceTrafficSystem.eDocument = factura.EDocument;
                invoiceTrafficSystem.Subtotal = factura.Subtotal;
                invoiceTrafficSystem.Temporary = factura.Temporary;
                invoiceTrafficSystem.Total = factura.Total;
                invoiceTrafficSystem.CurrencyConversion = factura.FactorMoneda;
                invoiceTrafficSystem.Insurance = Decimal.Zero;
                invoiceTrafficSystem.Packaging = Decimal.Zero;
                invoiceTrafficSystem.Incremental = Decimal.Zero;
                invoiceTrafficSystem.Deductible = Decimal.Zero;
                // CommercialValue comes from the invoice's material value, not from Subtotal or
                // Total.
                invoiceTrafficSystem.CommercialValue = factura.ValorMateriales;
                invoiceTrafficSystem.Freight = (decimal)(double)factura.FleteOtros;
                // Each optional date is converted and sent only when present; absent dates keep
                // the result type's default.
                if (factura.FechaAutorizacion.HasValue) invoiceTrafficSystem.AuthorizedDate = ConvertFecha(factura.FechaAutorizacion.Value);
                invoiceTrafficSystem.CurrencyConversion = factura.FactorMoneda;
                invoiceTrafficSystem.ExchangeRate = factura.TipoCambio;
                if (factura.FechaEstimadaPago.HasValue) invoiceTrafficSystem.EstimatePaymentDate = ConvertFecha(factura.FechaEstimadaPago.Value);
                if (factura.DatePayment.HasValue) invoiceTrafficSystem.PaymentDate = ConvertFecha(factura.DatePayment.Value);
                invoiceTrafficSystem.Taxes = factura.Impuestos;

                // The invoice type character maps to an InvoiceType; for example 'D' becomes
                // Flete.
                switch (factura.Tipo)
                {
                    case 'C':
                        invoiceTrafficSystem.InvoiceType = Objects.WSV2.TrafficSystemWS.InvoiceType.Ingreso;
                        break;
                    case 'S':
                        invoiceTrafficSystem.InvoiceType = Objects.WSV2.TrafficSystemWS.InvoiceType.Servicio;
                        break;
                    case 'D':
                        invoiceTrafficSystem.InvoiceType = Objects.WSV2.TrafficSystemWS.InvoiceType.Flete;
                        break;
                    case 'N':
                        invoiceTrafficSystem.InvoiceType = Objects.WSV2.TrafficSystemWS.InvoiceType.Nota;
                        break;
                    case 'P':
                        invoiceTrafficSystem.InvoiceType = Objects.WSV2.TrafficSystemWS.InvoiceType.Paqueteria;
                        break;
                    case 'R':
                        invoiceTrafficSystem.InvoiceType = Objects.WSV2.TrafficSystemWS.InvoiceType.Tarivarios;
                        break;
                    case 'V':
                        invoiceTrafficSystem.InvoiceType = Objects.WSV2.TrafficSystemWS.InvoiceType.Variable;
                        break;
                    case 'W':
                        invoiceTrafficSystem.InvoiceType = Objects.WSV2.TrafficSystemWS.InvoiceType.Vastago;
                        break;
                    // 'O', 'Q', 'T', 'U' and any unlisted character leave InvoiceType at its
                    // default value.
                    case 'O':
                        break;
                    case 'Q':
                        break;
                    case 'T':
                        break;
                    case 'U':
                        break;
                }

                // Only status characters '1', '2' and '3' set AuthorizedStatus; any other value
                // leaves it at its default.
                switch (factura.Status)
                {
                    case '1':
                        invoiceTrafficSystem.AuthorizedStatus = InvoiceAuthorizationStatus.Aceptada;
                        break;
                    case '2':
                        invoiceTrafficSystem.AuthorizedStatus = InvoiceAuthorizationStatus.Cancelada;
                        break;
                    case '3':
                        invoiceTrafficSystem.AuthorizedStatus = InvoiceAuthorizationStatus.Rechazada;
                        break;
                }

                // The state indicator is matched as a string, and only "O", "F" and "C" set
                // InvoiceStatus.
                switch (factura.IndicadorEstado)
                {
                    case "O":
                        invoiceTrafficSystem.InvoiceStatus = InvoiceStatus.Open;
                        break;
                    case "F":
                        invoiceTrafficSystem.InvoiceStatus = InvoiceStatus.Facturado;
                        break;
                    case "C":
                        invoiceTrafficSystem.InvoiceStatus = InvoiceStatus.Cancelada;
                        break;
                }

                // The buyer is the user whose login is stored on the invoice.
                UserFinder userFinder = new UserFinder();
                SupplyTrack.Objects.User user = new SupplyTrack.Objects.User();
                UserDAL userDAL = new UserDAL();
                userFinder.Login = factura.Login;
                user = userDAL.SelectUserByLogin(userFinder);

                // Buyer is always set to a blank user first, so it is never null in the output
                // even when no user matches the login.
                invoiceTrafficSystem.Buyer = new SupplyTrack.Objects.WSV2.TrafficSystemWS.User();

                if (user != null)
                {
                    SupplyTrack.Objects.WSV2.TrafficSystemWS.User buyer = new SupplyTrack.Objects.WSV2.TrafficSystemWS.User();
                    buyer.FirstName = user.Name;
                    // Only the full user name goes into FirstName, so LastName is always empty.
                    buyer.LastName = string.Empty;
                    buyer.eMail = user.Email;

                    invoiceTrafficSystem.Buyer = buyer;
                }

                // Two FacturaDetalleDAL instances are made: detalleDAL reads the invoice's detail
                // list, and detalleDAL2 reads each detail's full export data inside the loop.
                FacturaDetalleFinder detalleFinder = new FacturaDetalleFinder();
                FacturaDetalleDAL detalleDAL = new FacturaDetalleDAL();
                IList<FacturaDetalle> lstDetalles = new List<FacturaDetalle>();
                FacturaDetalleDAL detalleDAL2 = new FacturaDetalleDAL();

                detalleFinder.IdFactura = idFactura;

                // All detail lines of the invoice are read once and later filtered or used as they
                // are.
                IList<FacturaDetalle> facturaDetalleList = detalleDAL.Select(detalleFinder);

                // With a remesa list, the output keeps the remesa list's order. A remesa entry
                // that repeats a detail id adds that detail again, and remesa entries with no
                // matching detail add nothing.
                if (lstRemesaDetailsForInvoiceDetails != null)
                {
                    foreach (RemesaDetail item in lstRemesaDetailsForInvoiceDetails)
                    {
                        foreach (FacturaDetalle i in facturaDetalleList)
                        {
                            // Matching is by invoice detail id. For example, remesa details
                            // pointing to detail ids 7 and 9 keep only those two lines, even if
                            // the invoice has five.
                            if (item.IdInvoiceDetail == i.IdDetalleFactura)
                            {
                                lstDetalles.Add(i);
                            }
                        }
                    }
                }
                else
                {
                    // With no remesa list, every detail of the invoice is exported.
                    lstDetalles = facturaDetalleList;
                }

                // If nothing is left to export, such as an empty remesa list or an invoice with no
                // details, MaterialItems stays unset.
                if (lstDetalles.Count > 0)
                {
                    invoiceTrafficSystem.MaterialItems = new PurchaseInvoiceTrafficSystemMaterialItems();
                    PurchaseInvoiceTrafficSystemMaterialItems newMaterialItem = new PurchaseInvoiceTrafficSystemMaterialItems();
                    // The array is sized to the filtered count, and each loop pass fills slot i,
                    // so the array and lstDetalles stay index aligned.
                    newMaterialItem.MaterialItem = new PurchaseInvoiceMaterialItemTrafficSystem[lstDetalles.Count];

                    for (int i = 0; i < lstDetalles.Count; i++)
                    {
                        PurchaseInvoiceMaterialItemTrafficSystem newMaterial = new PurchaseInvoiceMaterialItemTrafficSystem();
                        FacturaDetalle facturaDetalleP = new FacturaDetalle();

                        // A fresh finder keyed by detail id is built for each line, so no filter
                        // left over from the list query carries into the per-line read.
                        detalleFinder = new FacturaDetalleFinder();
                        detalleFinder.IdDetalle = lstDetalles[i].IdDetalleFactura;

                        // The remesa flag only chooses which per-detail query supplies the line's
                        // export data; the mapping that follows is the same for both.
                        if (remesa)
                        {
                            facturaDetalleP = detalleDAL2.SelectInvoiceDetailPedimentoWSTrafficRemesa(detalleFinder);

                        }
                        else
                        {
                            facturaDetalleP = detalleDAL2.SelectInvoiceDetailPedimentoWSTraffic(detalleFinder);
                        }

                        // Quantities and amounts are copied as stored: CUM quantity from
                        // CantidadUMC and PUM quantity from CantidadUMP.
                        newMaterial.InvoiceNumber = facturaDetalleP.NumeroFactura;
                        newMaterial.CUMQuantity = facturaDetalleP.CantidadUMC;
                        newMaterial.CUM = new MeasureUnit();
                        newMaterial.CUM.Name = facturaDetalleP.UMC;
                        newMaterial.UnitaryPrice = facturaDetalleP.PrecioUnitario;
                        newMaterial.Item = facturaDetalleP.Item.ToString();
                        newMaterial.PUMQuantity = facturaDetalleP.CantidadUMP;
                        newMaterial.Amount = facturaDetalleP.Importe;
                        newMaterial.Taxes = facturaDetalleP.Impuesto;
                        newMaterial.Total = facturaDetalleP.Total;
                        newMaterial.AddedValue = Decimal.Zero;
                        // This CUM object is later replaced by a fully built measure unit, so only
                        // the one set below reaches the output.
                        newMaterial.CUM.CustomCode = "N/A";
                        newMaterial.Description = facturaDetalleP.Descripcion;

                        // When the header has no eDocument, each item carries its own line
                        // eDocument. The header value is then set to an empty string, so a null
                        // becomes empty and later passes also take this branch. When the header
                        // has one, items get an empty string.
                        if (string.IsNullOrEmpty(invoiceTrafficSystem.eDocument))
                        {
                            newMaterial.eDocument = facturaDetalleP.eDocument;
                            invoiceTrafficSystem.eDocument = string.Empty;
                        }else
                        {
                            newMaterial.eDocument = string.Empty;
                        }

                        //inicio calculo de conversions de unidades de medida
                        ConversionesUnidadesMedidaBLL convertObj = new ConversionesUnidadesMedidaBLL(li);
                        ConversionesUnidadesMedida conversionObj = new ConversionesUnidadesMedida();
                        int? part = new int?(facturaDetalleP.IdPartesXOrdenCompra);
                        int? key = new int?(facturaDetalleP.IdParte);
                        // defaultValue holds the line's target unit id, or 0 when the line has
                        // none, and 0 turns off the conversion lookup below.
                        int defaultValue = 0;
                        int? idUMT = facturaDetalleP.IdUMT;

                        if (idUMT.HasValue)
                        {
                            idUMT = facturaDetalleP.IdUMT;
                            defaultValue = idUMT.Value;
                        }


                        // A conversion is looked up only when both the source unit id (IdUMC) and
                        // the target unit id are positive.
                        if (defaultValue > 0 && facturaDetalleP.IdUMC > 0)
                        {
                            //get unit conversions for the specific part supplier, the specific part, then the supplier
                            IList<ConversionesUnidadesMedida> unitConv = new List<ConversionesUnidadesMedida>();

                            //part supplier
                            unitConv = convertObj.SelectConversionesUnidadesMedidaFull(new ConversionesUnidadesMedidaFinder
                            {
                                IdSourceUnit = facturaDetalleP.IdUMC,
                                IdTargetUnit = defaultValue,
                                IdParteProveedor = part.Value,
                                IdPart = null
                            });
                            // A rule is used only when exactly one is found. Zero matches or
                            // several matches both fall through to the next, broader lookup.
                            if (unitConv.Count == 1)
                            {
                                newMaterial.AdjustmentFactor = unitConv[0].Factor.Value;
                            }
                            else
                            {

                                //part
                                unitConv = convertObj.SelectConversionesUnidadesMedidaFull(new ConversionesUnidadesMedidaFinder
                                {
                                    IdSourceUnit = facturaDetalleP.IdUMC,
                                    IdTargetUnit = defaultValue,
                                    IdPart = key.Value,
                                    IdParteProveedor = -1
                                });
                                // The second lookup matches on the part id with IdParteProveedor
                                // set to -1, after no single rule matched the part-supplier pair.
                                if (unitConv.Count == 1)
                                {
                                    newMaterial.AdjustmentFactor = unitConv[0].Factor.Value;
                                }
                                else
                                {

                                    //supplier
                                    unitConv = convertObj.SelectConversionesUnidadesMedidaFull(new ConversionesUnidadesMedidaFinder
                                    {
                                        IdSourceUnit = facturaDetalleP.IdUMC,
                                        IdTargetUnit = defaultValue,
                                        IdParteProveedor = -1,
                                        IdPart = null
                                    });
                                    // The last lookup matches on the units alone, with
                                    // IdParteProveedor -1 and no part. If it also fails to find
                                    // exactly one rule, AdjustmentFactor keeps its default value.
                                    if (unitConv.Count == 1)
                                    {
                                        newMaterial.AdjustmentFactor = unitConv[0].Factor.Value;
                                    }
                                }


                            }
                        }

                        //fin calculo de conversions de unidades de medida

                        MeasurementUnitBLL uBLL = new MeasurementUnitBLL(li);
                        CustomCodeBLL ccBLL = new CustomCodeBLL(li);
                        Catalogo uCatalogo = null;
                        // The line's CUM is rebuilt from the detail's unit name, its type letter,
                        // and its custom code from the unit catalogue.
                        newMaterial.CUM = new MeasureUnit();
                        MeasureUnit measureUnitc = new MeasureUnit();
                        // A missing unit name is sent as "N/A", and the same name, possibly null,
                        // is still used for the catalogue lookup below.
                        if (!string.IsNullOrEmpty(facturaDetalleP.UMC))
                        {
                            measureUnitc.Name = facturaDetalleP.UMC;
                        }
                        else
                        {
                            measureUnitc.Name = "N/A";
                        }

                        // The unit type letter maps to a MeasureType, for example "L" to Longitud;
                        // "O" and any unlisted letter map to N_A.
                        switch (facturaDetalleP.TipoUMC)
                        {
                            case "P":
                                measureUnitc.Type = MeasureType.Peso;
                                break;
                            case "O":
                                measureUnitc.Type = MeasureType.N_A;
                                break;
                            case "L":
                                measureUnitc.Type = MeasureType.Longitud;
                                break;
                            case "C":
                                measureUnitc.Type = MeasureType.Cantidad;
                                break;
                            case "S":
                                measureUnitc.Type = MeasureType.Service;
                                break;
                            case "D":
                                measureUnitc.Type = MeasureType.Dimension;
                                break;
                            case "T":
                                measureUnitc.Type = MeasureType.Time;
                                break;
                            default:
                                measureUnitc.Type = MeasureType.N_A;
                                break;
                        }

                        uCatalogo = null;
                        // Unit catalogue entries are looked up by name within domain 15, the same
                        // domain used for every unit lookup in this method.
                        uCatalogo = new Catalogo { Name = facturaDetalleP.UMC, IdDominio = 15 };
                        uCatalogo = uBLL.SelectCatalogoByNameAndDominio(uCatalogo);

                        if (uCatalogo != null)
                        {
                            int odd = -1;

                            // The custom code is accepted only if it parses as an integer and is
                            // then sent in its integer form. For example, "06" is sent as "6", and
                            // "KG" or an empty code becomes "N/A".
                            if (int.TryParse(ccBLL.selectCatalogueCustomCodeTraffic(uCatalogo.IdCatalogo), out odd))
                            {
                                measureUnitc.CustomCode = odd.ToString();
                            }
                            else
                            {
                                measureUnitc.CustomCode = "N/A";
                            }
                        }
                        else
                        {
                            measureUnitc.CustomCode = "N/A";
                        }
                        // The finished CUM replaces the placeholder, and the PUM below is built
                        // the same way from the detail's UMP fields.
                        newMaterial.CUM = measureUnitc;
                        newMaterial.PUM = new MeasureUnit();
                        MeasureUnit measureUnitp = new MeasureUnit();
                        if (!string.IsNullOrEmpty(facturaDetalleP.UMP))
                        {
                            measureUnitp.Name = facturaDetalleP.UMP;
                        }
                        else
                        {
                            measureUnitp.Name = "N/A";
                        }

                        // The same letter table as for CUM is used here, so the two unit types map
                        // the same letters to the same values.
                        switch (facturaDetalleP.TipoUMP)
                        {
                            case "P":
                                measureUnitp.Type = MeasureType.Peso;
                                break;
                            case "O":
                                measureUnitp.Type = MeasureType.N_A;
                                break;
                            case "L":
                                measureUnitp.Type = MeasureType.Longitud;
                                break;
                            case "C":
                                measureUnitp.Type = MeasureType.Cantidad;
                                break;
                            case "S":
                                measureUnitp.Type = MeasureType.Service;
                                break;
                            case "D":
                                measureUnitp.Type = MeasureType.Dimension;
                                break;
                            case "T":
                                measureUnitp.Type = MeasureType.Time;
                                break;
                            default:
                                measureUnitp.Type = MeasureType.N_A;
                                break;
                        }

                        // PUM's custom code goes through the same catalogue lookup and integer
                        // check as CUM's.
                        uCatalogo = null;
                        uCatalogo = new Catalogo { Name = facturaDetalleP.UMP, IdDominio = 15 };
                        uCatalogo = uBLL.SelectCatalogoByNameAndDominio(uCatalogo);
                        if (uCatalogo != null)
                        {
                            int odd = -1;

                            if (int.TryParse(ccBLL.selectCatalogueCustomCodeTraffic(uCatalogo.IdCatalogo), out odd))
                            {
                                measureUnitp.CustomCode = odd.ToString();
                            }
                            else
                            {
                                measureUnitp.CustomCode = "N/A";
                            }
                        }
                        else
                        {
                            measureUnitp.CustomCode = "N/A";
                        }
                        newMaterial.PUM = measureUnitp;

                        ParteModeloDAL parteModeloDAL = new ParteModeloDAL();
                        ParteModeloFinder parteModeloFinder = new ParteModeloFinder();
                        ParteModelo partModel = new ParteModelo();
                        ParteModelo descPartModel = new ParteModelo();
                        PartsModelsTrafficSystem partsTrafficPart = new PartsModelsTrafficSystem();
                        // The part model is looked up by the part id on the filtered list entry,
                        // not the one returned by the per-line query, along with the culture from
                        // li.
                        parteModeloFinder.IdParte = lstDetalles[i].IdParte;
                        parteModeloFinder.Culture = li.Culture;

                        partModel = parteModeloDAL.SelectPartModelWSV2Traffic(parteModeloFinder);

                        // Descriptions come from a separate query by part id, and both languages
                        // are always sent.
                        descPartModel = parteModeloDAL.SelectDescriptionPartModelbyIdParte(parteModeloFinder.IdParte);
                        newMaterial.PartModel = new PartModelTrafficSystem();
                        newMaterial.PartModel.CompanyPartNumber = partModel.NumeroCompania;
                        // Descripcion always holds one es-MX entry from DescParte, while
                        // Description always holds one en-US entry from DescParteIngles.
                        newMaterial.PartModel.Descripcion = new Description[1];
                        newMaterial.PartModel.Descripcion[0] = new Description();
                        newMaterial.PartModel.Descripcion[0].DisplayDescription = descPartModel.DescParte;
                        newMaterial.PartModel.Descripcion[0].Culture = "es-MX";
                        newMaterial.PartModel.Description = new Description[1];
                        newMaterial.PartModel.Description[0] = new Description();
                        newMaterial.PartModel.Description[0].DisplayDescription = descPartModel.DescParteIngles;
                        newMaterial.PartModel.Description[0].Culture = "en-US";
                        newMaterial.PartModel.HTSPlant = partModel.HTSPlant;

                        // An empty country is sent as "N/A" so ISOCountry is never blank.
                        if (!string.IsNullOrEmpty(partModel.Pais))
                        {
                            newMaterial.PartModel.ISOCountry = partModel.Pais;
                        }
                        else
                        {
                            newMaterial.PartModel.ISOCountry = "N/A";
                        }

                        // ECCN, CriticalLevel, FamilyName and GroupName are set only when they
                        // have text; otherwise they keep the result type's default.
                        if (partModel.ECCN != string.Empty && partModel.ECCN != null)
                            newMaterial.PartModel.ECCN = partModel.ECCN;
                        if (partModel.CriticalLevel != string.Empty && partModel.CriticalLevel != null)
                            newMaterial.PartModel.CriticalLevel = partModel.CriticalLevel;

                        if (partModel.FamilyName != string.Empty && partModel.FamilyName != null)
                            newMaterial.PartModel.FamilyName = partModel.FamilyName;
                        if (partModel.GroupName != string.Empty && partModel.GroupName != null)
                            newMaterial.PartModel.GroupName = partModel.GroupName;

                        // Flags and names are copied straight across; Bulk comes from the part
                        // model's Granel value.
                        newMaterial.PartModel.Active = partModel.Active;
                        newMaterial.PartModel.Bulk = partModel.Granel;
                        newMaterial.PartModel.Commodity = partModel.Commodity;
                        newMaterial.PartModel.LineStopper = partModel.LineStopper;
                        newMaterial.PartModel.ProjectName = partModel.NombreProyecto;

                        // Only the six listed material type codes are mapped; any other code,
                        // including null, leaves TypeOfMaterial at its default.
                        switch (partModel.TypeOfMaterial)
                        {
                            case "FERT":
                                newMaterial.PartModel.TypeOfMaterial = TypeOfMaterial.FERT;
                                break;
                            case "HALB":
                                newMaterial.PartModel.TypeOfMaterial = TypeOfMaterial.HALB;
                                break;
                            case "ZERS":
                                newMaterial.PartModel.TypeOfMaterial = TypeOfMaterial.ZERS;
                                break;
                            case "ZFHM":
                                newMaterial.PartModel.TypeOfMaterial = TypeOfMaterial.ZFHM;
                                break;
                            case "ZHIB":
                                newMaterial.PartModel.TypeOfMaterial = TypeOfMaterial.ZHIB;
                                break;
                            case "ZROH":
                                newMaterial.PartModel.TypeOfMaterial = TypeOfMaterial.ZROH;
                                break;
                        }

                        // A part with a parent (IdPadre above zero) is flagged as equal to a
                        // model.
                        if (partModel.IdPadre > 0)
                            newMaterial.PartModel.EqualToModel = true;
                        else
                            newMaterial.PartModel.EqualToModel = false;
                        newMaterial.PartModel.Vehicle = partModel.Vehiculo;

                        uCatalogo = null;
                        // The part model's CUM always has type N_A; only its name and custom code
                        // come from data.
                        newMaterial.PartModel.CUM = new MeasureUnit();
                        MeasureUnit measureUnitm = new MeasureUnit();
                        measureUnitm.Type = MeasureType.N_A;
                        if (!string.IsNullOrEmpty(partModel.UMC))
                        {
                            measureUnitm.Name = partModel.UMC;
                        }
                        else
                        {
                            measureUnitm.Name = "N/A";
                        }

                        // The catalogue lookup uses the raw UMC name even when the name was
                        // replaced by "N/A" above.
                        uCatalogo = new Catalogo { Name = partModel.UMC, IdDominio = 15 };
                        uCatalogo = uBLL.SelectCatalogoByNameAndDominio(uCatalogo);

                        if (uCatalogo != null)
                        {
                            int odd = -1;

                            if (int.TryParse(ccBLL.selectCatalogueCustomCodeTraffic(uCatalogo.IdCatalogo), out odd))
                            {
                                measureUnitm.CustomCode = odd.ToString();
                            }
                            else
                            {
                                measureUnitm.CustomCode = "N/A";
                            }
                        }
                        else
                        {
                            measureUnitm.CustomCode = "N/A";
                        }

                        newMaterial.PartModel.CUM = measureUnitm;
                        // Width, Height and Length each get their own Longitud unit named and
                        // coded "N/A"; quantities are copied from the part model.
                        Dimension dimension = new Dimension();
                        newMaterial.PartModel.Dimension = new Dimension();

                        MeasureUnit measureUnit = new MeasureUnit();
                        dimension.Width = new Measure();
                        dimension.Width.MeasureUnit = new MeasureUnit();
                        measureUnit.Name = "N/A";
                        measureUnit.CustomCode = "N/A";
                        measureUnit.Type = MeasureType.Longitud;
                        dimension.Width.Quantity = partModel.Width;
                        dimension.Width.MeasureUnit = measureUnit;

                        MeasureUnit measureUnit1 = new MeasureUnit();
                        dimension.Height = new Measure();
                        dimension.Height.MeasureUnit = new MeasureUnit();
                        measureUnit1.Name = "N/A";
                        measureUnit1.CustomCode = "N/A";
                        measureUnit1.Type = MeasureType.Longitud;
                        dimension.Height.Quantity = partModel.Height;
                        dimension.Height.MeasureUnit = measureUnit1;

                        MeasureUnit measureUnit2 = new MeasureUnit();
                        dimension.Length = new Measure();
                        dimension.Length.MeasureUnit = new MeasureUnit();
                        measureUnit2.Name = "N/A";
                        measureUnit2.CustomCode = "N/A";
                        measureUnit2.Type = MeasureType.Longitud;
                        dimension.Length.Quantity = partModel.Height;
                        dimension.Length.MeasureUnit = measureUnit2;
                        newMaterial.PartModel.Dimension = dimension;

                        // Weight is always expressed with the fixed unit built below, whatever
                        // unit the part model uses.
                        newMaterial.PartModel.Weight = new Measure();
                        MeasureUnit measureUnit3 = new MeasureUnit();
                        newMaterial.PartModel.Weight.MeasureUnit = new MeasureUnit();
                        newMaterial.PartModel.Weight.Quantity = partModel.Peso;
                        // The KGS name, the custom code "2" and the Peso type are fixed values,
                        // not read from any catalogue.
                        measureUnit3.Name = "KGS";
                        measureUnit3.CustomCode = "2";
                        measureUnit3.Type = MeasureType.Peso;
                        newMaterial.PartModel.Weight.MeasureUnit = measureUnit3;

                        // The part model's PUM is built like its CUM: "N/A" for a missing name,
                        // type N_A, and a code from the unit catalogue.
                        newMaterial.PartModel.PUM = new MeasureUnit();
                        MeasureUnit measureUnit4 = new MeasureUnit();
                        if (!string.IsNullOrEmpty(partModel.UMP))
                        {
                            measureUnit4.Name = partModel.UMP;
                        }
                        else
                        {
                            measureUnit4.Name = "N/A";
                        }
                        measureUnit4.Type = MeasureType.N_A;

                        // As with CUM, an empty UMP still reaches the catalogue lookup, and a miss
                        // gives the "N/A" code.
                        uCatalogo = null;
                        uCatalogo = new Catalogo { Name = partModel.UMP, IdDominio = 15 };
                        uCatalogo = uBLL.SelectCatalogoByNameAndDominio(uCatalogo);

                        if (uCatalogo != null)
                        {
                            int odd = -1;

                            if (int.TryParse(ccBLL.selectCatalogueCustomCodeTraffic(uCatalogo.IdCatalogo), out odd))
                            {
                                measureUnit4.CustomCode = odd.ToString();
                            }
                            else
                            {
                                measureUnit4.CustomCode = "N/A";
                            }
                        }
                        else
                        {
                            measureUnit4.CustomCode = "N/A";
                        }
                        newMaterial.PartModel.PUM = measureUnit4;

                        OrdenDetalleDAL odDAL = new OrdenDetalleDAL();

                        // Order detail rows linked to this invoice detail supply the order
                        // numbers.
                        IList<OrdenDetalle> odDetalle = odDAL.SelectOrderDetailByInvoiceDetail(lstDetalles[i].IdDetalleFactura);

                        if (odDetalle.Count > 0)
                        {
                            // cont counts numbers written so far, so a comma follows every number
                            // but the last. For example, orders A1, B2 and C3 give "A1,B2,C3".
                            int cont = 1;
                            for (int x = 0; x < odDetalle.Count; x++)
                            {
                                newMaterial.OrderNumber += odDetalle[x].NumeroOrden;
                                if (cont < odDetalle.Count)
                                {
                                    newMaterial.OrderNumber += ",";
                                    cont++;
                                }
                            }
                        }
                        else
                        {
                            // With no linked orders, OrderNumber is an empty string rather than
                            // null.
                            newMaterial.OrderNumber = string.Empty;
                        }

                        // Each pass stores its item at the same index as its source detail.
                        newMaterialItem.MaterialItem[i] = newMaterial;
                    }

                    // The new container replaces the empty MaterialItems made at the top of this
                    // block, so only the filled array is returned.
                    invoiceTrafficSystem.MaterialItems = newMaterialItem;
                }

                Ubicacion ubicacion = new Ubicacion();
                UbicacionDAL ubiDAL = new UbicacionDAL();
                EntidadDAL entDAL = new EntidadDAL();
                EntidadBLL entBLL = new EntidadBLL(li);

                Ubicacion u = new Ubicacion();
                Entidad entidad = new Entidad();

                // The supplier location comes from the invoice's supplier location id, and the
                // company entity is read through it.
                u = ubiDAL.SelectUbicacionWSV2Traffic(factura.IdUbicacionProveedor);

                // With no location found, SupplieCompany stays unset and the method goes straight
                // to return.
                if (u != null)
                {
                    invoiceTrafficSystem.SupplieCompany = new CompanyLocationTrafficSystem();
                    invoiceTrafficSystem.SupplieCompany.Location = new LocationTrafficSystem();
                    invoiceTrafficSystem.SupplieCompany.Company = new EntityTrafficSystem();
                    // Company and Location objects are created before the entity lookup, so they
                    // exist even when the entity is missing and only location fields are filled.
                    entidad = entDAL.SelectEntidadWSV2Traffic(u.IdEntidad);

                    if (entidad != null)
                    {
                        invoiceTrafficSystem.SupplieCompany.Company.CompanyNumber = entidad.NumeroEntidad;
                        invoiceTrafficSystem.SupplieCompany.Company.Taxid = entidad.RFC;
                        invoiceTrafficSystem.SupplieCompany.Company.CompanyName = entidad.RazonSocial;
                        invoiceTrafficSystem.SupplieCompany.Company.CorporateNumber = entidad.NumeroCorporativo;

                        // The related-entity check runs again for each comparison below; a result
                        // of 2 sets both AffectsPrice and RelatedEntity.
                        bool affectsPrice = false;
                        var x1 = entBLL.IsRelatedEntityTraffic(u.IdEntidad);

                        if (entBLL.IsRelatedEntityTraffic(u.IdEntidad) == 2)
                        {
                            affectsPrice = true;
                        }

                        invoiceTrafficSystem.SupplieCompany.Company.AffectsPrice = affectsPrice;

                        // A result of 1 marks the company as related without affecting price; any
                        // other result clears both flags.
                        if (entBLL.IsRelatedEntityTraffic(u.IdEntidad) == 1 || entBLL.IsRelatedEntityTraffic(u.IdEntidad) == 2)
                        {
                            invoiceTrafficSystem.SupplieCompany.Company.RelatedEntity = true;
                        }
                        else
                        {
                            invoiceTrafficSystem.SupplieCompany.Company.RelatedEntity = false;
                        }

                        // Contact, web and place fields are copied as stored, with no "N/A"
                        // fill-in for missing values.
                        invoiceTrafficSystem.SupplieCompany.Company.eMail = entidad.Email;
                        invoiceTrafficSystem.SupplieCompany.Company.Fax = entidad.Fax;
                        invoiceTrafficSystem.SupplieCompany.Company.PhoneNumber1 = entidad.Telefono1;
                        invoiceTrafficSystem.SupplieCompany.Company.PhoneNumber2 = entidad.Telefono2;
                        invoiceTrafficSystem.SupplieCompany.Company.Urllogo = entidad.URLLogo;
                        invoiceTrafficSystem.SupplieCompany.Company.Url = entidad.PgWeb1;
                        invoiceTrafficSystem.SupplieCompany.Company.ContactName = entidad.Contacto;
                        invoiceTrafficSystem.SupplieCompany.Company.ShortName = entidad.NombreCorto;
                        invoiceTrafficSystem.SupplieCompany.Company.Active = entidad.Activo;
                        invoiceTrafficSystem.SupplieCompany.Company.ISOCity = entidad.Ciudad;
                        invoiceTrafficSystem.SupplieCompany.Company.ISOCountry = entidad.Pais;
                        invoiceTrafficSystem.SupplieCompany.Company.ISOState = entidad.Estado;

                        // Only the four listed business types set BusinessOrderType; any other
                        // value leaves it at its default.
                        switch (entidad.Giro)
                        {
                            case "PRODUCER":
                                invoiceTrafficSystem.SupplieCompany.Company.BusinessOrderType = CompanyKind.FABRICA;
                                break;
                            case "TRADER":
                                invoiceTrafficSystem.SupplieCompany.Company.BusinessOrderType = CompanyKind.FUENTETRADER;
                                break;
                            case "TRADER_PRODUCER":
                                invoiceTrafficSystem.SupplieCompany.Company.BusinessOrderType = CompanyKind.FUENTETRADERFABRICA;
                                break;
                            case "SERVICES":
                                invoiceTrafficSystem.SupplieCompany.Company.BusinessOrderType = CompanyKind.SERVICIO;
                                break;
                        }

                        // Entity type letters map to TypeEntity values, for example 'P' to
                        // Proveedor and 'S' to Transportista; 'B', 'N', 'O', 'Q', 'R' and unlisted
                        // letters leave Type unset.
                        switch (entidad.Tipo)
                        {
                            case 'A':
                                invoiceTrafficSystem.SupplieCompany.Company.Type = TypeEntity.Aduana;
                                break;
                            case 'M':
                                invoiceTrafficSystem.SupplieCompany.Company.Type = TypeEntity.HojaRuta;
                                break;
                            case 'P':
                                invoiceTrafficSystem.SupplieCompany.Company.Type = TypeEntity.Proveedor;
                                break;
                            case 'L':
                                invoiceTrafficSystem.SupplieCompany.Company.Type = TypeEntity.Planta;
                                break;
                            case 'C':
                                invoiceTrafficSystem.SupplieCompany.Company.Type = TypeEntity.Cliente;
                                break;
                            case 'S':
                                invoiceTrafficSystem.SupplieCompany.Company.Type = TypeEntity.Transportista;
                                break;
                            case 'T':
                                invoiceTrafficSystem.SupplieCompany.Company.Type = TypeEntity.CrossDock;
                                break;
                            case '2':
                                invoiceTrafficSystem.SupplieCompany.Company.Type = TypeEntity.LogisticsSupplier;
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
                        }
                    }

                    // Location data is filled whether or not the company entity was found.
                    invoiceTrafficSystem.SupplieCompany.Location.LocationNumber = u.NumeroUbicacion;

                    // Items holds one element whose kind depends on the data: a structured Address
                    // when a street is stored, otherwise the one-line Domicilio text.
                    if (u.Street != string.Empty && u.Street != null)
                    {
                        Address address = new Address();
                        invoiceTrafficSystem.SupplieCompany.Location.Items = new Address[1];
                        address.Street = u.Street;
                        address.Int_No = u.IntNumber;
                        address.Ext_No = u.ExtNumber;
                        invoiceTrafficSystem.SupplieCompany.Location.Items[0] = address;

                    }
                    else
                    {
                        // With no street, the one-line address is sent even if it is empty or
                        // null.
                        invoiceTrafficSystem.SupplieCompany.Location.Items = new string[1];
                        invoiceTrafficSystem.SupplieCompany.Location.Items[0] = u.Domicilio;
                    }

                    invoiceTrafficSystem.SupplieCompany.Location.ZIPCode = u.CP;
                    invoiceTrafficSystem.SupplieCompany.Location.ISOState = u.Estado;
                    invoiceTrafficSystem.SupplieCompany.Location.ISOCity = u.Ciudad;
                    // Country always gets an ISO value from the location and an "N/A" custom code
                    // when none is stored.
                    LocationTrafficSystemCountry country = new LocationTrafficSystemCountry();
                    country.ISOCountry = u.Pais;

                    if (!string.IsNullOrEmpty(u.CustomCode))
                    {
                        country.CustomCode = u.CustomCode;
                    }
                    else
                    {
                        country.CustomCode = "N/A";
                    }

                    invoiceTrafficSystem.SupplieCompany.Location.Country = country;
                }
                // The object is returned even when the currency, buyer, items or supplier are only
                // partly filled.
                return invoiceTrafficSystem;
            }
            else
                return null;
        }

        #endregion
    }
}
