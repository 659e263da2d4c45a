/*
 * Builds and saves purchase invoice detail rows from the XML of an incoming invoice, and works out
 * which material type an invoice's items share. InsertFacturaDetalleCompra takes one Item element
 * and fills a FacturaDetalleCompra step by step: part, description, price, amount, taxes from
 * getTaxs, unit of measure, category, country of origin, gross and net weight with unit
 * conversion, tariff fraction and UMT. It then updates the detail that matches by reference number
 * or inserts a new one, and runs hazmat, exception and order-linking steps on the saved id.
 * getIdTipoMaterial checks the XML items and MaterialNumberInDetails checks the stored details;
 * each returns the one material type all rows share, or -1. All methods use the service's
 * objLoginInfo. InsertFacturaDetalleCompra also reads IdCompany, may set bandError, and adds
 * messages to the Log document passed by reference.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Web;
using System.Xml.Linq;
using System.Web.Services;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel.Web;
using TalmeRo.eHub.Common;
using SupplyTrack.Objects;
using Brimelor.Shared;
using SupplyTrack.BLL;
using SupplyTrack.Resources;
using HtmlAgilityPack;
using SupplyTrack.Exceptions;
using System.Data;
using Microsoft.ApplicationBlocks.Data;

namespace SupplyTrack.Servicios
{
    public partial class InvoiceDelivery : System.Web.Services.WebService
    {
        /// <summary>
        /// Each call saves exactly one detail, either by insert or by update. CntDetalles above 1
        /// means the ItemNumber attribute is read and used both to match an existing detail and as
        /// the item number; otherwise the item number comes from the count of details already
        /// saved. Attributes that are read with .Value and no check (Description, UnitPrice,
        /// Quantity, UnitOfMeasurement) throw when missing, and decimal.Parse throws on text it
        /// cannot parse.
        /// </summary>
        private void InsertFacturaDetalleCompra(XElement item, ref XDocument Log, Factura factura, int CntDetalles)  // SE AGREGO EL CONTADOR DE DETALLES
        {
            FacturaDetalleCompra detalle = new FacturaDetalleCompra();
            FacturaDetalleCompraBLL detalleCompraBLL = new FacturaDetalleCompraBLL(objLoginInfo);
            FacturaDetalleBLL detalleBLL = new FacturaDetalleBLL(objLoginInfo);
            IList<FacturaDetalle> detalles = new List<FacturaDetalle>();
            detalle.IdFactura = factura.IdFactura;                                                          
            // The part is resolved from the item together with the invoice's company, supplier and
            // purchase flag; every later lookup keys on this IdParte.
            detalle.IdParte = getIdParteBydetailFactura(item, factura.IdCompania, factura.IdProveedor, factura.Compra).Value;
            detalle.DescripcionEN = item.Attribute("Description").Value;
            // A non-empty Spanish description wins; otherwise the part catalog description is
            // used, and if the part is not found Descripcion stays unset.
            if (item.Attribute("DescriptionSpanish") != null && !String.IsNullOrEmpty(item.Attribute("DescriptionSpanish").Value))
            {
                detalle.Descripcion = item.Attribute("DescriptionSpanish").Value;
            }
            else
            {
                ParteBLL p = new ParteBLL(objLoginInfo);
                Parte parte = p.Select(detalle.IdParte);
                if (parte != null)
                {
                    detalle.Descripcion = parte.DescParte;
                }
            }

            // decimal.Parse uses the current culture, so the decimal separator in the XML must
            // match the server culture.
            detalle.PrecioUnitario = decimal.Parse(item.Attribute("UnitPrice").Value);
            detalle.CantidadUMC = decimal.Parse(item.Attribute("Quantity").Value);
            // UMP quantity always mirrors UMC quantity, and below both unit ids are set from the
            // same catalog entry.
            detalle.CantidadUMP = detalle.CantidadUMC;
            
            SettingsBLL settingsBLL = new SettingsBLL(objLoginInfo);
            // A company-level setting read with the service's IdCompany, not factura.IdCompania,
            // decides the amount: with it on, Quantity 3 and UnitPrice 2.50 give Importe 7.50;
            // with it off, the Amount attribute is taken as sent.
            bool calcularImporte = settingsBLL.SelectCalculateAmountDelivery(IdCompany);
            if (calcularImporte)
            {
                detalle.Importe = detalle.CantidadUMP * detalle.PrecioUnitario;
            }
            else
            {
                detalle.Importe = decimal.Parse(item.Attribute("Amount").Value);
            }
            // Total is the amount plus the summed taxes, for example 7.50 + 1.20 = 8.70.
            detalle.Impuesto = getTaxs(item.Element("Taxes"));
            detalle.Total = detalle.Importe + detalle.Impuesto;
            //----UMC y UMP
            Catalogo catalogo = new Catalogo();
            catalogo.IdDominio = 15;
            // The unit name is resolved in catalog domain 15 through
            // WebServiceValidation.validCatalog, and its id becomes both IdUMC and IdUMP.
            catalogo.Name = item.Attribute("UnitOfMeasurement").Value;
            catalogo = WebServiceValidation.validCatalog(catalogo);
            detalle.IdUMC = catalogo.IdCatalogo;
            detalle.IdUMP = catalogo.IdCatalogo;
            //----Item Category
            if (item.Attribute("ItemCategory") != null && !String.IsNullOrEmpty(item.Attribute("ItemCategory").Value))
            {
                ItemCategory itemCategory = new ItemCategory();
                ItemCategoryBLL itemCategoryBLL = new ItemCategoryBLL(objLoginInfo);
                IList<ItemCategory> itemCategoryList = new List<ItemCategory>();
                itemCategory.Name = item.Attribute("ItemCategory").Value;
                // The first category whose name matches is used; -1 marks a missing or empty
                // attribute and also a name with no match.
                itemCategoryList = itemCategoryBLL.SelectItemCategoryByName(itemCategory);
                if (itemCategoryList.Count > 0)
                {
                    detalle.IdItemCategory = itemCategoryList[0].IdItemCategory;
                }
                else
                {
                    detalle.IdItemCategory = -1;
                }
            }
            else
            {
                detalle.IdItemCategory = -1;            
            }
            ConversionesUnidadesMedidaBLL conversionesUnidadesMedidaBLL = new ConversionesUnidadesMedidaBLL(objLoginInfo);
            ConversionesUnidadesMedida conversionesUnidadesMedida = new ConversionesUnidadesMedida();
           
            // unit holds the weight conversion factor; the gross-weight section sets it and the
            // net-weight section resets it to 0 before its own lookup.
            decimal unit = 0;
            // -1 marks a missing attribute, which the weight sections below treat as "compute or
            // leave unset" rather than as a real weight.
            decimal gWeight = (item.Attribute("GrossWeight") != null) ? Convert.ToDecimal(item.Attribute("GrossWeight").Value) : -1;
            decimal nWeight = (item.Attribute("NetWeight") != null) ? Convert.ToDecimal(item.Attribute("NetWeight").Value) : -1;

            /********Validacion para agregar relacion PXPROVEEDOR********/
            if (new SettingsBLL(objLoginInfo).SelectColumnValueFromSettinsByColumnNameBool("AddPartXSupplierInvoice").BoolResult)
            {
                // When the AddPartXSupplierInvoice setting is on, a part-supplier relation of type
                // "P" is added using the part's company number and the detail's UMC, before the
                // relation is read back below.
                Parte p = new ParteBLL(objLoginInfo).Select(detalle.IdParte);
                string numComp = p.NumeroCompania;
                WebServiceValidation.addPartXSuppler(detalle.IdParte, detalle.IdUMC, factura.IdProveedor, numComp, "P");
            }

            #region Asigna Peso Total (GROSS WEIGHT)
            // The part-supplier relation, looked up with en-US culture, supplies the per-unit
            // weight used as the gross-weight fallback and the default country of origin.
            PartsXSupplier partXSupplier = new PartsXSupplierBLL(objLoginInfo).FindPartesXProveedorByUK(new PartsXSupplierFinder() { IdParte = detalle.IdParte, IdProveedor = factura.IdProveedor, Culture = @"en-US" });
            decimal cntTotalWith = 0;
            if (partXSupplier != null)
            {
                // Fallback gross weight is quantity times the supplier's per-unit weight, for
                // example 10 × 0.5 = 5; it is used only when GrossWeight is absent.
                cntTotalWith = detalle.CantidadUMC * Convert.ToDecimal(partXSupplier.Peso);

                // A non-empty COO is matched by ISO3 code and the first country found wins; with
                // no COO or no match, the supplier's Pais is used, and 0 there becomes null.
                if (item.Attribute(@"COO") != null && !String.IsNullOrEmpty(item.Attribute("COO").Value))
                {   
                    CatalogFinder finder = new CatalogFinder();
                    CatCountryBLL catCountryBLL = new CatCountryBLL(objLoginInfo);
                    IList<CatCountry> countryList = new List<CatCountry>();
                    finder.CodigoISO3 = item.Attribute("COO").Value;
                    countryList = catCountryBLL.Select(finder);
                    if (countryList.Count > 0)
                    {
                        detalle.IdCountryOfOrigin = Int32.Parse(countryList[0].IdCatalog.ToString());
                    }
                    else
                    {
                        detalle.IdCountryOfOrigin = partXSupplier.Pais == 0 ? (int?)null : partXSupplier.Pais;
                    }
                }
                else
                {
                    detalle.IdCountryOfOrigin = partXSupplier.Pais == 0 ? (int?)null : partXSupplier.Pais;
                }                
            }


            // Positive gross weight goes through unit control, zero is stored as zero, and a
            // negative (absent) weight takes the computed fallback.
            if (gWeight > 0)
            {
                #region METERMOS CONTROL DE CONVERSIONES  22/10/2020
                // An empty MUItemWeight skips the whole block and leaves TotalWeight unassigned.
                if (!String.IsNullOrEmpty(item.Attribute("MUItemWeight").Value))
                {
                    SettingsBLL settingsBLL2 = new SettingsBLL(objLoginInfo);
                    Settings stg = new Settings();
                    // WeightMeasureUnits is a comma-separated list of units taken without
                    // conversion; matching is exact and case-sensitive with no trimming, so with
                    // "KG,LB" a weight in "KG" passes but " LB" does not.
                    stg = settingsBLL2.SelectColumnValueFromSettinsByColumnNameString("WeightMeasureUnits");
                    bool autorizada = false;
                    string default_weith_mu = string.Empty;
                    if (!string.IsNullOrEmpty(stg.StringResult))
                    {
                        var array = stg.StringResult.Split(',');
                        foreach (var item1 in array)
                        {
                            if (item.Attribute("MUItemWeight").Value == item1) { autorizada = true; }
                        }
                    }
                    // The default weight unit is the conversion target; if the setting is empty,
                    // an empty name is sent to catalog validation.
                    stg = settingsBLL2.SelectColumnValueFromSettinsByColumnNameString("WeightMeasureUnitDefault");
                    if (!string.IsNullOrEmpty(stg.StringResult))
                    {
                        default_weith_mu = stg.StringResult;
                    }
                    Catalogo catalogoSource = new Catalogo();
                    catalogoSource.IdDominio = 15;
                    catalogoSource.Name = item.Attribute("MUItemWeight").Value;
                    catalogoSource = WebServiceValidation.validCatalog(catalogoSource);
                    int idSU = catalogoSource.IdCatalogo;

                    Catalogo catalogoTarget = new Catalogo();
                    catalogoTarget.IdDominio = 15;
                    catalogoTarget.Name = default_weith_mu;
                    catalogoTarget = WebServiceValidation.validCatalog(catalogoTarget);
                    int idTU = catalogoTarget.IdCatalogo;

                    // For a unit not on the list, conversions are tried from most to least
                    // specific: part plus part-supplier, part-supplier only, part only, then
                    // generic. A level counts only if it returns exactly one row, so zero rows and
                    // duplicate rows both fall through to the next level. If every level fails,
                    // InvalidConversion is thrown with {AUM} set to the source unit name and {PUM}
                    // to the target unit name.
                    if (!autorizada)
                    {
                        if (idSU > 0 && idSU > 0)
                        {
                            IList<ConversionesUnidadesMedida> cUMList = new List<ConversionesUnidadesMedida>();
                            cUMList = conversionesUnidadesMedidaBLL.SelectConversionesUnidadesMedidaFull(new ConversionesUnidadesMedidaFinder() { IdSourceUnit = idSU, IdTargetUnit = idTU, IdParteProveedor = partXSupplier.IdParteProveedor, IdPart = detalle.IdParte });
                            if (cUMList.Count == 1)
                            { unit = cUMList[0].Factor.Value; }
                            else
                            {
                                cUMList = conversionesUnidadesMedidaBLL.SelectConversionesUnidadesMedidaFull(new ConversionesUnidadesMedidaFinder() { IdSourceUnit = idSU, IdTargetUnit = idTU, IdParteProveedor = partXSupplier.IdParteProveedor, IdPart = null });
                                //En caso de no encontrar la conversion en PART PROVEEDOR buscara en Parte 
                                if (cUMList.Count == 1)
                                { unit = cUMList[0].Factor.Value; }
                                else
                                {
                                    cUMList = conversionesUnidadesMedidaBLL.SelectConversionesUnidadesMedidaFull(new ConversionesUnidadesMedidaFinder() { IdSourceUnit = idSU, IdTargetUnit = idTU, IdPart = detalle.IdParte, IdParteProveedor = -1 });
                                    if (cUMList.Count == 1)
                                    { unit = cUMList[0].Factor.Value; }
                                    else
                                    {
                                        cUMList = conversionesUnidadesMedidaBLL.SelectConversionesUnidadesMedidaFull(new ConversionesUnidadesMedidaFinder() { IdSourceUnit = idSU, IdTargetUnit = idTU, IdParteProveedor = -1, IdPart = null });
                                        if (cUMList.Count == 1)
                                        { unit = cUMList[0].Factor.Value; }
                                        else
                                        {
                                            throw new SupplyTrackValidationException(Resources.LogMessages.InvalidConversion.Replace("{AUM}", catalogoSource.Name).Replace("{PUM}", catalogoTarget.Name));
                                        }                                        
                                    }
                                }
                            }
                        }
                        // For example, 10 in the item's unit with factor 0.4536 gives TotalWeight
                        // 4.536; a factor of 0 leaves TotalWeight unassigned.
                        if (unit > 0)
                        { detalle.TotalWeight = Convert.ToDecimal(item.Attribute("GrossWeight").Value) * unit; }
                    }
                    else
                    {
                        // A listed unit is stored as sent with no conversion.
                        detalle.TotalWeight = Convert.ToDecimal(item.Attribute("GrossWeight").Value);
                    }
                }
                #endregion METERMOS CONTROL DE CONVERSIONES  22/10/2020
            }
            else if (gWeight == 0)
            {
                // An explicit zero is kept as zero and is not replaced by the computed fallback.
                detalle.TotalWeight = gWeight;
            }
            else if (gWeight < 0)
            {
                // Only an absent GrossWeight uses quantity × supplier unit weight; that value is 0
                // when no part-supplier relation was found.
                detalle.TotalWeight = cntTotalWith;
            }
            #endregion

            #region Asigna Peso Neto (NET WEIGHT)
            // Net weight follows the gross-weight rules with only two lookup levels, part and then
            // generic. A negative (absent) NetWeight has no branch, so NetWeight stays unset.
            if (nWeight > 0)
            {

                #region METERMOS CONTROL DE CONVERSIONES  22/10/2020
                if (!String.IsNullOrEmpty(item.Attribute("MUItemWeight").Value))
                {
                    SettingsBLL settingsBLL2 = new SettingsBLL(objLoginInfo);
                    Settings stg = new Settings();
                    stg = settingsBLL2.SelectColumnValueFromSettinsByColumnNameString("WeightMeasureUnits");
                    bool autorizada = false;
                    string default_weith_mu = string.Empty;
                    if (!string.IsNullOrEmpty(stg.StringResult))
                    {
                        var array = stg.StringResult.Split(',');
                        foreach (var item1 in array)
                        {
                            if (item.Attribute("MUItemWeight").Value == item1) { autorizada = true; }
                        }
                    }
                    stg = settingsBLL2.SelectColumnValueFromSettinsByColumnNameString("WeightMeasureUnitDefault");
                    if (!string.IsNullOrEmpty(stg.StringResult))
                    {
                        default_weith_mu = stg.StringResult;
                    }
                    Catalogo catalogoSource = new Catalogo();
                    catalogoSource.IdDominio = 15;
                    catalogoSource.Name = item.Attribute("MUItemWeight").Value;
                    catalogoSource = WebServiceValidation.validCatalog(catalogoSource);
                    int idSU = catalogoSource.IdCatalogo;

                    Catalogo catalogoTarget = new Catalogo();
                    catalogoTarget.IdDominio = 15;
                    catalogoTarget.Name = default_weith_mu;
                    catalogoTarget = WebServiceValidation.validCatalog(catalogoTarget);
                    int idTU = catalogoTarget.IdCatalogo;

                    if (!autorizada)
                    {
                        // Resetting unit keeps the gross-weight factor from being reused for net
                        // weight when both lookups use the same units.
                        unit = 0;
                        IList<ConversionesUnidadesMedida> cUMList = new List<ConversionesUnidadesMedida>();
                        cUMList = conversionesUnidadesMedidaBLL.SelectConversionesUnidadesMedidaFull(new ConversionesUnidadesMedidaFinder() { IdSourceUnit = idSU, IdTargetUnit = idTU, IdPart = detalle.IdParte, IdParteProveedor = -1 });
                        if (cUMList.Count == 1)
                        { unit = cUMList[0].Factor.Value; }
                        else
                        {
                            cUMList = conversionesUnidadesMedidaBLL.SelectConversionesUnidadesMedidaFull(new ConversionesUnidadesMedidaFinder() { IdSourceUnit = idSU, IdTargetUnit = idTU, IdParteProveedor = -1, IdPart = null });
                            if (cUMList.Count == 1)
                            { unit = cUMList[0].Factor.Value; }
                            else
                            {
                                throw new SupplyTrackValidationException(Resources.LogMessages.InvalidConversion.Replace("{AUM}", catalogoSource.Name).Replace("{PUM}", catalogoTarget.Name));
                            }
                        }

                        // A factor of 0 leaves NetWeight unassigned, and the same
                        // InvalidConversion exception is thrown when neither level gives exactly
                        // one row.
                        if (unit > 0)
                        { detalle.NetWeight = Convert.ToDecimal(item.Attribute("NetWeight").Value) * unit; }
                    }
                    else
                    {
                        detalle.NetWeight = Convert.ToDecimal(item.Attribute("NetWeight").Value);
                    }

                    // Bulks is set only inside this branch, that is, for a positive NetWeight with
                    // a non-empty MUItemWeight; a missing or empty BulksNumber defaults to 1, and
                    // a non-numeric value makes Convert.ToInt32 throw.
                    if (item.Attribute("BulksNumber") != null)
                    {
                        if (!String.IsNullOrEmpty(item.Attribute("BulksNumber").Value))
                        {
                            detalle.Bulks = Convert.ToInt32(item.Attribute("BulksNumber").Value);
                        }
                        else
                        {
                            detalle.Bulks = 1;
                        }
                    }
                    else
                    {
                        detalle.Bulks = 1;
                    }  
                }
                #endregion METERMOS CONTROL DE CONVERSIONES  22/10/2020
            }
            else if (nWeight == 0)
            {
                detalle.NetWeight = nWeight;
            }
            #endregion

            Parte p1 = new Parte();
            ParteBLL parteBLL = new ParteBLL(objLoginInfo);
            // The part is read again to get its tariff fraction and UMT; all of the fraction, UMT
            // and UMT-quantity steps are skipped when the part is not found.
            p1 = parteBLL.Select(detalle.IdParte);
            if (p1 != null)
            {
                detalle.IdFraccion = p1.IdFraccion;
                PartesProveedorUMTBLL pMBLL = new PartesProveedorUMTBLL(objLoginInfo);
                PartsXSupplierBLL pXp = new PartsXSupplierBLL(objLoginInfo);
                // The UMT comes from the supplier-level part relation first, with no culture set
                // on this lookup.
                PartsXSupplier pP = pXp.FindPartesXProveedorByUK(new PartsXSupplierFinder() { IdParte = p1.IdParte, IdProveedor = factura.IdProveedor });
                if (pP != null)
                {
                    PartesProveedorUMT pUMT = pMBLL.SelectPartesProveedorUMTByIdSupplier(new PartesProveedorUMT() { IdParteProveedor = pP.IdParteProveedor });
                    if (pUMT != null)
                    {
                        detalle.IdUMT = pUMT.IdUMT;
                    }
                }
                // The part-level UMT is used only when the supplier level gave none.
                if (detalle.IdUMT == null)
                {
                    ParteUMTBLL umt = new ParteUMTBLL(objLoginInfo);
                    ParteUMT pUMT = umt.Select(p1.IdParte);
                    if (pUMT != null)
                    {
                        detalle.IdUMT = pUMT.IdUMT;
                    }
                }

                // DEFINE SI ENVIARA EL UMT A COVE.
                if (detalle.IdFraccion > 0)
                {
                    // SendUMTtoCOVE follows the hydrocarbon check on the fraction number. A part
                    // without a fraction sets bandError and adds a message naming its company
                    // number to Log, and the detail is still saved.
                    bool fraccion16 = new FraccionesXSectoresEspBLL(objLoginInfo).FraccionConHidrocarburo(new FraccionBLL(objLoginInfo).Select(detalle.IdFraccion).Fraccion_Number);
                    detalle.SendUMTtoCOVE = fraccion16;
                }
                else
                {
                    bandError = true;
                    string Mensaje = Resources.LogMessages.MissingFractionReplace.Replace("#NUMBERCOMPANY#", p1.NumeroCompania);
                    Log = AddResultText(Log, Mensaje);
                }

                // factor stays 0 without a valid UMT, giving CantidadUMT 0; with one, for example
                // 100 UMC × 0.001 gives 0.1 UMT.
                decimal factor = 0;
                if (detalle.IdUMT != null && detalle.IdUMT > 0)
                {
                    FacturaDetalleBLL facturaDetalleBLL = new FacturaDetalleBLL(objLoginInfo);
                    FacturaDetalle fd = new FacturaDetalle();
                    fd.IdUMC = detalle.IdUMC;
                    fd.IdUMT = detalle.IdUMT.Value;
                    fd.IdParte = detalle.IdParte;
                    factor = facturaDetalleBLL.SelectFactorUMCtoUMT(fd);
                }
                detalle.CantidadUMT = detalle.CantidadUMC * factor;
            }

            // ReferenceNumber stays null when the attribute is absent, and that null is part of
            // the matching lookup below.
            string referenceNumber = null;
            if (item.Attribute("ReferenceNumber") != null)
                referenceNumber = item.Attribute("ReferenceNumber").Value;

            detalle.ReferenceNumber = referenceNumber;

            // With several details, the lookup adds ItemNumber, so lines with the same part and
            // reference but different item numbers stay separate rows; Int32.Parse throws if
            // ItemNumber is missing. These lookups use LoginInfo.CurrentLoginInfo instead of
            // objLoginInfo.
            if (CntDetalles > 1)
            {
                detalles = new FacturaDetalleBLL(Objects.LoginInfo.CurrentLoginInfo).SelectInvoiceDetailByReferenceNumber(new FacturaDetalle()
                {
                    IdParte = detalle.IdParte,
                    IdFactura = detalle.IdFactura,
                    ReferenceNumber = detalle.ReferenceNumber,
                    Item = Int32.Parse(item.Attribute("ItemNumber").Value)
                });
            }
            else
            {
                detalles = new FacturaDetalleBLL(Objects.LoginInfo.CurrentLoginInfo).SelectInvoiceDetailByReferenceNumber(new FacturaDetalle()
                {
                    IdParte = detalle.IdParte,
                    IdFactura = detalle.IdFactura,
                    ReferenceNumber = detalle.ReferenceNumber
                });
            }

            #region AsignaItem ORDEN COMPRA
            if (CntDetalles > 1)
            {
                detalle.Item = Int32.Parse(item.Attribute("ItemNumber").Value);
            }
            else
            {
                // A single detail is numbered in steps of ten from the saved count, for example 2
                // existing details give item 30.
                IList<FacturaDetalle> ListDetail = detalleBLL.SelectInvoiceDetailbyIdInvoice(new FacturaDetalle
                {
                    IdFactura = detalle.IdFactura

                });
                detalle.Item = (ListDetail.Count + 1) * 10;
            }
            #endregion



            FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(objLoginInfo);
            // A match keeps its existing id and item number, overriding the number computed above,
            // and is updated; otherwise the new id returned by Insert is stored. The hazmat step
            // runs only for an id above 0.
            if (detalles.Count > 0)
            {
                detalle.IdDetalleFactura = detalles[0].IdDetalleFactura;
                detalle.Item = detalles[0].Item;
                detalleCompraBLL.Update(detalle);
                if (detalle.IdDetalleFactura > 0)
                {
                    facturaCompraBLL.DetailInvoiceHazmat(detalle.IdFactura, detalle.IdParte);
                }
            }
            else
            {
                detalle.IdDetalleFactura = detalleCompraBLL.Insert(detalle);
                if (detalle.IdDetalleFactura > 0)
                {
                    facturaCompraBLL.DetailInvoiceHazmat(detalle.IdFactura, detalle.IdParte);
                }
            }
            // Both exception checks and the order linking run after the save in every case, using
            // the saved detail id and the UMP quantity.
            new FacturaDetalleBLL(objLoginInfo).CreateExceptionInvoiceDetail(detalle, factura);
            new FacturaDetalleBLL(objLoginInfo).CreateExceptionNetWeightInvoiceDetail(detalle, factura);
            RelacionaDetalleFacturaOrdenCompra(item.Element("Orders"), detalle.IdDetalleFactura, detalle.CantidadUMP);
        }
        /// <summary>
        /// Sums the Tax attribute of every Tax child, for example 1.20 + 0.80 = 2.00. It returns 0
        /// for a null element or one with no Tax children, and decimal.Parse throws on a missing or
        /// non-numeric attribute.
        /// </summary>
        private decimal getTaxs(XElement xTax)
        {

            decimal result = 0;
            if (xTax == null) return result;
            IEnumerable<XElement> impuestos = xTax.Elements("Tax");
            if (impuestos.Count() > 0)
            {
                result = impuestos.Sum(x => decimal.Parse(x.Attribute("Tax").Value));
            }

            return result;

        }
        /// <summary>
        /// Returns the material id shared by every Item, or -1 for a null element, no items, or any
        /// mismatch; for example ids 3,3 give 3 and 3,5 give -1. The company's MaterialType setting
        /// chooses the field: "ERP" uses IdTipoMaterial and any other value uses IdAnexo. An item
        /// whose part is not found throws with its MaterialNumber, and the message depends on the
        /// purchase flag.
        /// </summary>
        private int getIdTipoMaterial(XElement items, Factura factura)
        {
            int result = -1;
            if (items == null) return result;
            IEnumerable<XElement> detalles = items.Elements("Item");
            int idMaterial = -1;
            bool band = true;
            int result2 = -1;
            OrdenCompraBLL compraBLL = new OrdenCompraBLL(objLoginInfo);
            OrdenCompraFinder finder = new OrdenCompraFinder();
            List<int> IdOrdenCompra = new List<int>();
            if (detalles.Count() > 0)
            {
                // The loop runs while i is below the item count and band is still true, so it
                // stops at the first mismatch.
                for (int i = 0; i >= detalles.Count() ? false : band; i++)
                {
                    ParteModelo parte = new ParteModelo();
                    parte.IdParte = getIdParteBydetailFactura(detalles.ElementAt(i), factura.IdCompania, factura.IdProveedor, factura.Compra).Value;
                    ParteModeloBLL parteBLL = new ParteModeloBLL(objLoginInfo);
                    parte = parteBLL.SelectParteById(parte);
                    if (parte != null)
                    {
                        SettingsBLL settingsBLL = new SettingsBLL(objLoginInfo);

                        string expectedMaterialType = String.Empty;
                        // The company setting is read again for each item.
                        Settings resultSetting = settingsBLL.SelectCompany(factura.IdCompania);
                        if (resultSetting != null)
                        {
                            expectedMaterialType = resultSetting.MaterialType;
                        }

                        if (expectedMaterialType == "ERP")
                            idMaterial = parte.IdTipoMaterial;
                        else
                            idMaterial = parte.IdAnexo;
                    }
                    else
                    {
                        if (factura.Compra)
                            throw new SupplyTrackValidationException( String.Format(LogMessages.RelationSupplierCustomerPart, detalles.ElementAt(i).Attribute("MaterialNumber").Value));
                        else
                            throw new SupplyTrackValidationException( String.Format(LogMessages.RelationSupplierCustomerModel, detalles.ElementAt(i).Attribute("MaterialNumber").Value));
                    }
                    // The first item sets the reference id; any later item that differs clears
                    // band, and result stays -1.
                    if (result2 == -1)
                        result2 = idMaterial;
                    else if (result2 != idMaterial)
                        band = false;


                }
            }
            if (band)
            {
                result = result2;
            }
            return result;

        }
        /// <summary>
        /// Works on saved details instead of XML and always uses IdTipoMaterial. One detail returns
        /// its part's type. With several, the first differing type returns -1 at once, and a shared
        /// type is returned only after at least one later detail has matched it. No details returns
        /// -1. For example 4,4,4 gives 4, and 4,7 gives -1.
        /// </summary>
        public int MaterialNumberInDetails(int IdFactura)
        {
            FacturaDetalleBLL FacturaDetalleBLL = new FacturaDetalleBLL(objLoginInfo);
            FacturaDetalleFinder ListD = new FacturaDetalleFinder();
            IList<FacturaDetalle> DetalleList = new List<FacturaDetalle>();
            ParteBLL ParteBLL = new ParteBLL(objLoginInfo);
            Parte A = new Parte();
            IList<Parte> ParteList = new List<Parte>();
            int typeMaterialID = 0;
            int idTypeMaterial = -1;
            bool Banderita = false;
            ListD.IdFactura = IdFactura;
            DetalleList = FacturaDetalleBLL.Select(ListD);
            if (DetalleList.Count == 1)
            {
                Banderita = true;
                A.IdParte = DetalleList[0].IdParte;
                // A null list skips the type read and leaves typeMaterialID at 0, and that 0 is
                // still returned because Banderita is already true.
                ParteList = ParteBLL.SelectPartById(A);
                if (ParteList != null)
                {
                    typeMaterialID = ParteList[0].IdTipoMaterial;
                }
            }
            else if (DetalleList.Count > 0)
            {
                // Details whose part list is null are skipped and do not count toward a match.
                foreach (var item in DetalleList)
                {
                    A.IdParte = item.IdParte;
                    ParteList = ParteBLL.SelectPartById(A);
                    if (ParteList != null)
                    {
                        typeMaterialID = ParteList[0].IdTipoMaterial;
                        if (idTypeMaterial == -1)
                            idTypeMaterial = typeMaterialID;
                        else if (idTypeMaterial != typeMaterialID)
                        {
                            return -1;
                        }
                        else
                        {
                            Banderita = true;
                        }
                    }
                }
            }
            if (Banderita)
            {
                return typeMaterialID;
            }
            else
            {
                return -1;
            }
        }

    }
}
