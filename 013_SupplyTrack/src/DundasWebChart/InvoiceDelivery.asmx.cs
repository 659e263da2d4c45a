/*
 * Builds one sales-invoice detail line from an XML item element and saves it to the invoice given
 * by the caller. It works through the item's attributes in a fixed order: part and description
 * first, then price, amount, tax and added value, then units, category, country of origin and
 * weights converted to the default weight unit. After that it reads the tariff unit, fraction and
 * import pedimento link, and finally finds an existing detail to update or inserts a new one. It
 * relies on the class-level `objLoginInfo`, `IdCompany` and `bandError`. Messages are collected in
 * the `Log` document, which is passed by reference so appended results reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Xml.Linq;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using brimelor = BrimelorD.Logic;
using System.Xml.Serialization;
using SupplyTrack.Objects;
using System.Collections;
using SupplyTrack.Core;
using Brimelor.Shared;
using System.Web.Services.Protocols;
using BrimelorD.Logic;
using SupplyTrack.Resources;
using System.Web.Configuration;
using Microsoft.SqlServer.Dts.Runtime;
using Ionic.Zip;
using Microsoft;
using Microsoft.SqlServer.Dts;

namespace SupplyTrack.Servicios
{
    public partial class InvoiceDelivery : System.Web.Services.WebService
    {
        /// <summary>
        /// Maps one item element onto a FacturaDetalleVenta and saves it. `CntDetalles` is the
        /// number of details in the incoming invoice. When it is above 1, the XML ItemNumber
        /// identifies and numbers the line; otherwise a number is generated. The method throws
        /// SupplyTrackValidationException when neither Rate nor AddedValue is given, or when no
        /// unique weight conversion is found. Both checks run before this method's insert or
        /// update, so a rejected item stores no detail.
        /// </summary>
        private void InsertFacturaDetalleVenta(XElement item, ref XDocument Log, Factura factura, int CntDetalles)
        {
            var detalleFacturaVenta = new FacturaDetalleVenta();
            var facturaDetalleVentaBLL = new FacturaDetalleVentaBLL(objLoginInfo);
            var facturaDetalleBLL = new FacturaDetalleBLL(objLoginInfo);
            IList<FacturaDetalle> DetalleServicios = new List<FacturaDetalle>();

            detalleFacturaVenta.IdFactura = factura.IdFactura;
            int intPart;
            // The part lookup returns a nullable id, and `.Value` throws when it has none, so an
            // unresolved part ends processing of the item here. `intPart` keeps the id for the
            // description fallback just below.
            detalleFacturaVenta.IdParte = intPart = getIdParteBydetailFactura(item, factura.IdCompania, factura.IdProveedor, factura.Compra).Value;
            // The Description attribute is required: reading `.Value` on a missing attribute
            // throws.
            detalleFacturaVenta.DescripcionEN = item.Attribute("Description").Value;

            // The Spanish description from the XML wins when present and non-empty. Otherwise the
            // part's own description is loaded. If the part cannot be loaded, Descripcion stays
            // unset.
            if (item.Attribute("DescriptionSpanish") != null && (!string.IsNullOrEmpty(item.Attribute("DescriptionSpanish").Value)))
            {
                detalleFacturaVenta.Descripcion = item.Attribute("DescriptionSpanish").Value;
            }
            else
            {
                //Traer Descripcion de la Parte
                var parteBLL = new SupplyTrack.BLL.ParteBLL(objLoginInfo);
                Parte parte = parteBLL.Select(intPart);

                if (parte != null)
                {
                    detalleFacturaVenta.Descripcion = parte.DescParte;
                }
            }

            // Both values are parsed with decimal.Parse using the current culture, so a value such
            // as "12.50" parses to 12.50 under an en-US culture.
            detalleFacturaVenta.PrecioUnitario = decimal.Parse(item.Attribute("UnitPrice").Value);
            detalleFacturaVenta.CantidadUMC = decimal.Parse(item.Attribute("Quantity").Value);
            // The product quantity mirrors the commercial quantity. CantidadUMP is the quantity
            // later passed to the purchase-order relation.
            detalleFacturaVenta.CantidadUMP = detalleFacturaVenta.CantidadUMC;

            var settings = new SettingsBLL(objLoginInfo);

            // A per-company setting decides whether the amount is computed or taken from the XML.
            // For example, Quantity 4 and UnitPrice 2.5 give Importe 10 when computed. Otherwise
            // the Amount attribute is used exactly as sent.
            var calculateAmountDelivery = settings.SelectCalculateAmountDelivery(IdCompany);
            if (calculateAmountDelivery)
            {
                detalleFacturaVenta.Importe = detalleFacturaVenta.CantidadUMP * detalleFacturaVenta.PrecioUnitario;
            }
            else
            {
                detalleFacturaVenta.Importe = decimal.Parse(item.Attribute("Amount").Value);
            }

            // Total is the amount plus the summed taxes from the Taxes element, e.g. 10 + 1.6 =
            // 11.6.
            detalleFacturaVenta.Impuesto = getTaxs(item.Element("Taxes"));
            detalleFacturaVenta.Total = detalleFacturaVenta.Importe + detalleFacturaVenta.Impuesto;
            
            // Rate, a percentage, takes precedence over AddedValue. A blank or whitespace-only
            // Rate counts as absent.
            if (item.Attribute("Rate") != null && !item.Attribute("Rate").Value.Trim().Equals(String.Empty))
            {
                decimal totalFactura = detalleFacturaVenta.Total;
                decimal addedTax = decimal.Parse(item.Attribute("Rate").Value) / 100;
                decimal intImporte = decimal.Parse(item.Attribute("Amount").Value);

                detalleFacturaVenta.Rate = addedTax;

                // Extracts the added value from a rate-inclusive gross of quantity times price.
                // Example: Rate 16 gives 0.16; 4 × 2.5 = 10; 0.16 × 10 / 1.16 ≈ 1.3793. The gross
                // is always quantity times price, whichever way Importe was set above.
                detalleFacturaVenta.ValorAgregadoUnitario = (addedTax * ((detalleFacturaVenta.CantidadUMP * detalleFacturaVenta.PrecioUnitario) / (addedTax + 1)));
                
            }
            else
            {
                if (item.Attribute("AddedValue") != null && !item.Attribute("AddedValue").Value.Trim().Equals(String.Empty))
                {
                    // A null Rate records that the added value was supplied directly rather than
                    // derived from a percentage.
                    detalleFacturaVenta.Rate = null;
                    detalleFacturaVenta.ValorAgregadoUnitario = decimal.Parse(item.Attribute("AddedValue").Value);
                }
                else
                {
                    // With neither a Rate nor an AddedValue the item cannot be priced for added
                    // value, so the whole item is rejected.
                    throw new SupplyTrackValidationException(LogMessages.InvalidXML);
                }
            }

            //Obtener UMC por Unit of Measurement
            Catalogo objCatalogo;
            objCatalogo = new Catalogo();
            // Domain 15 is also used for the weight units resolved further down.
            objCatalogo.IdDominio = 15;
            objCatalogo.Name = item.Attribute("UnitOfMeasurement").Value;
            // validCatalog turns the unit name into a catalog entry. Its id becomes both the
            // commercial and the product unit, matching the equal quantities set earlier.
            objCatalogo = WebServiceValidation.validCatalog(objCatalogo);

            detalleFacturaVenta.IdUMC = objCatalogo.IdCatalogo;
            detalleFacturaVenta.IdUMP = objCatalogo.IdCatalogo;

            // Category is looked up by name and the first match is used. -1 is stored when the
            // attribute is missing or empty, or when no category matches.
            if (item.Attribute("ItemCategory") != null && !string.IsNullOrEmpty(item.Attribute("ItemCategory").Value))
            {
                ItemCategory categoria = new ItemCategory();
                var itemCategoryBLL = new SupplyTrack.BLL.ItemCategoryBLL(objLoginInfo);
                IList<ItemCategory> ItemClasificacion = new List<ItemCategory>();
                categoria.Name = item.Attribute("ItemCategory").Value;
                ItemClasificacion = itemCategoryBLL.SelectItemCategoryByName(categoria);
                if (ItemClasificacion.Count > 0)
                {
                    detalleFacturaVenta.IdItemCategory = ItemClasificacion[0].IdItemCategory;
                }
                else
                {
                    detalleFacturaVenta.IdItemCategory = -1;
                }
            }
            else
            {
                detalleFacturaVenta.IdItemCategory = -1;
            }

            // IdParte is resolved again with the same arguments and replaces the value set at the
            // top.
            detalleFacturaVenta.IdParte = getIdParteBydetailFactura(item, factura.IdCompania, factura.IdProveedor, factura.Compra).Value;


            //buscando conversiones de unidad de medidas 
            ConversionesUnidadesMedidaBLL convUnitMeasureBLL = new ConversionesUnidadesMedidaBLL(objLoginInfo);

            ConversionesUnidadesMedida convUnitMeasure = new ConversionesUnidadesMedida();
            // One conversion factor is shared by the gross and net weight blocks. It starts at 0,
            // which means no conversion was found, and the net block resets it before its own
            // search.
            decimal factorConvUnitMeasure = 0;

            // A missing weight attribute becomes -1, which selects the fallback cases below: above
            // 0 converts, 0 is stored as zero, below 0 uses the supplier weight (gross) or leaves
            // the field unset (net). An empty attribute value makes Convert.ToDecimal throw.
            decimal intGrossWeight = item.Attribute("GrossWeight") != null ? System.Convert.ToDecimal(item.Attribute("GrossWeight").Value) : -1;
            decimal intNetWeight = item.Attribute("NetWeight") != null ? System.Convert.ToDecimal(item.Attribute("NetWeight").Value) : -1;

            SettingsBLL sBLL = new SettingsBLL(objLoginInfo);
            // When the AddPartXSupplierInvoice setting is on, the part is registered for this
            // supplier with its company part number, unit and kind "P". This runs before the
            // part-by-supplier lookup below, so that lookup can find the new link.
            StringResult stringResult = sBLL.SelectColumnValueFromSettinsByColumnNameBool("AddPartXSupplierInvoice");

            if (stringResult.BoolResult)
            {
                var parteBLL = new SupplyTrack.BLL.ParteBLL(objLoginInfo);
                Parte parte = parteBLL.Select(detalleFacturaVenta.IdParte);
                string partNumber = parte.NumeroCompania;
                WebServiceValidation.addPartXSuppler(detalleFacturaVenta.IdParte, detalleFacturaVenta.IdUMC,
                    factura.IdProveedor, partNumber, "P");

            }

            //obteniendo weight en base al proveedor
            SupplyTrack.BLL.PartsXSupplierBLL partsXSupplierBLL = new SupplyTrack.BLL.PartsXSupplierBLL(objLoginInfo);
            SupplyTrack.Objects.PartsXSupplierFinder partsXSupplierFinder = new SupplyTrack.Objects.PartsXSupplierFinder()
            {
                IdParte = detalleFacturaVenta.IdParte,
                IdProveedor = factura.IdProveedor,
                Culture = "en-US"
            };

            // partXSupplier is null when the part has no link to this supplier. In that case the
            // supplier weight stays 0 and no country of origin is set.
            SupplyTrack.Objects.PartsXSupplier partXSupplier = partsXSupplierBLL.FindPartesXProveedorByUK(partsXSupplierFinder);

            decimal weightProveedor = 0;
            if (partXSupplier != null)
            {
                // The supplier weight is the quantity times the supplier's unit weight, e.g. 4 ×
                // 1.5 = 6. It is used only when GrossWeight is absent.
                weightProveedor = detalleFacturaVenta.CantidadUMC * System.Convert.ToDecimal(partXSupplier.Peso);

                //busqueda del pais de origen 
                if (item.Attribute("COO") != null && !string.IsNullOrEmpty(item.Attribute("COO").Value))
                {
                    SupplyTrack.Objects.CatalogFinder catalogFinder = new CatalogFinder();
                    SupplyTrack.BLL.CatCountryBLL catCountryBLL = new SupplyTrack.BLL.CatCountryBLL(objLoginInfo);

                    // getCodePlace returns -1 for an unknown code. The supplier's country is then
                    // used, and a supplier country of 0 is stored as null rather than as an id.
                    int IdCountryOrigin = getCodePlace(item.Attribute("COO").Value);
                    if (IdCountryOrigin != -1)
                    {
                        detalleFacturaVenta.IdCountryOfOrigin = IdCountryOrigin;
                    }
                    else
                    {
                        detalleFacturaVenta.IdCountryOfOrigin = partXSupplier.Pais != 0 ? partXSupplier.Pais : (int?)null;
                    }
                }
                else
                {
                    detalleFacturaVenta.IdCountryOfOrigin = partXSupplier.Pais != 0 ? partXSupplier.Pais : (int?)null;
                }
            }

            // A positive gross weight is only processed when MUItemWeight has a value. An empty
            // unit leaves TotalWeight unset.
            if (intGrossWeight > 0) // Peso Bruto
            {
                if (!string.IsNullOrEmpty(item.Attribute("MUItemWeight").Value))
                {
                    SettingsBLL settingWeight = new SettingsBLL(objLoginInfo);
                    Settings weightSetting = new Settings();
                    // WeightMeasureUnits is a comma-separated list of units that need no
                    // conversion, compared exactly and without trimming. Example: with "KG,LB" and
                    // MUItemWeight "KG", CoincidenWeight is true and the gross weight is stored
                    // unchanged.
                    weightSetting = settingWeight.SelectColumnValueFromSettinsByColumnNameString("WeightMeasureUnits");
                    bool CoincidenWeight = false; string DefaultWeight = string.Empty;
                    if (!string.IsNullOrEmpty(weightSetting.StringResult))
                    {
                        string[] arrayListWeight = weightSetting.StringResult.Split(',');
                        foreach (string weight in arrayListWeight)
                        {
                            if (item.Attribute("MUItemWeight").Value == weight)
                            {
                                CoincidenWeight = true;
                            }
                        }
                    }
                    // The default unit is the conversion target. It stays an empty string when the
                    // setting is empty.
                    weightSetting = settingWeight.SelectColumnValueFromSettinsByColumnNameString("WeightMeasureUnitDefault");
                    if (!string.IsNullOrEmpty(weightSetting.StringResult))
                    {
                        DefaultWeight = weightSetting.StringResult;
                    }

                    //convirtiendo cada unidad de medida a su catalogo

                    Catalogo objCatalogoUMC = new Catalogo();
                    objCatalogoUMC.IdDominio = 15;
                    objCatalogoUMC.Name = item.Attribute("MUItemWeight").Value;
                    // The item's weight unit and the default unit are resolved in the same catalog
                    // domain as the item's unit of measure. Their ids are the source and target of
                    // every conversion query below.
                    objCatalogoUMC = WebServiceValidation.validCatalog(objCatalogoUMC);
                    int idUMC = objCatalogoUMC.IdCatalogo;

                    Catalogo objCatalogoUMP = new Catalogo();
                    objCatalogoUMP.IdDominio = 15;
                    objCatalogoUMP.Name = DefaultWeight;
                    objCatalogoUMP = WebServiceValidation.validCatalog(objCatalogoUMP);
                    int idUMP = objCatalogoUMP.IdCatalogo;

                    // For a unit outside the list, four lookups are tried from most to least
                    // specific: part with supplier, supplier only, part only, then neither. A
                    // query wins only when it returns exactly one row, so zero or several rows
                    // fall through to the next level. When all four fail, an exception names both
                    // units.
                    if (CoincidenWeight == false)
                    {
                        if (idUMC > 0 && idUMC > 0)
                        {
                            //buscando conversiones de unidad de medida en base al proveedor
                            IList<ConversionesUnidadesMedida> it = new List<ConversionesUnidadesMedida>();
                            // This first level reads `partXSupplier.IdParteProveedor`, so it
                            // depends on the supplier link found above.
                            it = convUnitMeasureBLL.SelectConversionesUnidadesMedidaFull(new ConversionesUnidadesMedidaFinder()
                            {
                                IdSourceUnit = idUMC,
                                IdTargetUnit = idUMP,
                                IdParteProveedor = partXSupplier.IdParteProveedor,
                                IdPart = detalleFacturaVenta.IdParte
                            });

                            if (it.Count == 1)
                            {
                                factorConvUnitMeasure = it[0].Factor.Value;
                            }
                            else
                            {
                                //buscando en base al proveedor no en base a la parte
                                it = convUnitMeasureBLL.SelectConversionesUnidadesMedidaFull(new ConversionesUnidadesMedidaFinder()
                                {
                                    IdSourceUnit = idUMC,
                                    IdTargetUnit = idUMP,
                                    IdParteProveedor = partXSupplier.IdParteProveedor,
                                    IdPart = null
                                });

                                if (it.Count == 1)
                                {
                                    factorConvUnitMeasure = it[0].Factor.Value;
                                }
                                else
                                {
                                    //buscando en base a la parte
                                    it = convUnitMeasureBLL.SelectConversionesUnidadesMedidaFull(new ConversionesUnidadesMedidaFinder()
                                    {
                                        IdSourceUnit = idUMC,
                                        IdTargetUnit = idUMP,
                                        IdParteProveedor = -1,
                                        IdPart = detalleFacturaVenta.IdParte
                                    });

                                    if (it.Count == 1)
                                    {
                                        factorConvUnitMeasure = it[0].Factor.Value;
                                    }
                                    else
                                    {
                                        //buscando en base a ninguno
                                        it = convUnitMeasureBLL.SelectConversionesUnidadesMedidaFull(new ConversionesUnidadesMedidaFinder()
                                        {
                                            IdSourceUnit = idUMC,
                                            IdTargetUnit = idUMP,
                                            IdParteProveedor = -1,
                                            IdPart = null
                                        });

                                        if (it.Count == 1)
                                        {
                                            factorConvUnitMeasure = it[0].Factor.Value;
                                        }
                                        else
                                        {
                                            throw new SupplyTrackValidationException(LogMessages.InvalidConversion.Replace("{AUM}", objCatalogoUMC.Name).Replace("{PUM}", objCatalogoUMP.Name));
                                        }
                                    }
                                }
                            }
                        }

                        // The converted weight is the XML gross weight times the factor, e.g. 10 ×
                        // 0.4536 = 4.536. A factor that is not positive leaves TotalWeight unset.
                        if (factorConvUnitMeasure > 0)
                        {
                            detalleFacturaVenta.TotalWeight = System.Convert.ToDecimal(item.Attribute("GrossWeight").Value) * factorConvUnitMeasure;
                        }
                    }
                    else
                    {
                        detalleFacturaVenta.TotalWeight = System.Convert.ToDecimal(item.Attribute("GrossWeight").Value);
                    }
                }
            }
            else
            {
                // An explicit zero gross weight is stored as 0. A missing one (-1) takes the
                // supplier-based weight, which is 0 when there is no supplier link.
                if (intGrossWeight == 0)
                {
                    detalleFacturaVenta.TotalWeight = intGrossWeight;
                }
                else
                {
                    if (intGrossWeight < 0)
                    {
                        detalleFacturaVenta.TotalWeight = weightProveedor;
                    }
                }
            }

            // Net weight uses the same unit list and default unit as gross weight. Its conversion
            // search has only two levels: part only, then neither. Supplier-specific conversions
            // are not consulted here.
            if (intNetWeight > 0) //Peso Neto
            {
                if (!string.IsNullOrEmpty(item.Attribute("MUItemWeight").Value))
                {
                    SettingsBLL settingWeight = new SettingsBLL(objLoginInfo);
                    Settings weightSetting = new Settings();
                    weightSetting = settingWeight.SelectColumnValueFromSettinsByColumnNameString("WeightMeasureUnits");
                    bool CoincidenWeight = false; string DefaultWeight = string.Empty;
                    if (!string.IsNullOrEmpty(weightSetting.StringResult))
                    {
                        string[] arrayListWeight = weightSetting.StringResult.Split(',');
                        foreach (string weight in arrayListWeight)
                        {
                            if (item.Attribute("MUItemWeight").Value == weight)
                            {
                                CoincidenWeight = true;
                            }
                        }
                    }
                    weightSetting = settingWeight.SelectColumnValueFromSettinsByColumnNameString("WeightMeasureUnitDefault");
                    if (!string.IsNullOrEmpty(weightSetting.StringResult))
                    {
                        DefaultWeight = weightSetting.StringResult;
                    }

                    //convirtiendo cada unidad de medida a su catalogo

                    Catalogo objCatalogoUMC = new Catalogo();
                    objCatalogoUMC.IdDominio = 15;
                    objCatalogoUMC.Name = item.Attribute("MUItemWeight").Value;
                    objCatalogoUMC = WebServiceValidation.validCatalog(objCatalogoUMC);
                    int idUMC = objCatalogoUMC.IdCatalogo;

                    Catalogo objCatalogoUMP = new Catalogo();
                    objCatalogoUMP.IdDominio = 15;
                    objCatalogoUMP.Name = DefaultWeight;
                    objCatalogoUMP = WebServiceValidation.validCatalog(objCatalogoUMP);
                    int idUMP = objCatalogoUMP.IdCatalogo;

                    if (CoincidenWeight == false)
                    {
                        // Resetting here keeps the factor found for the gross weight from being
                        // applied to the net weight.
                        factorConvUnitMeasure = 0;
                        IList<ConversionesUnidadesMedida> it = new List<ConversionesUnidadesMedida>();
                        it = convUnitMeasureBLL.SelectConversionesUnidadesMedidaFull(new ConversionesUnidadesMedidaFinder()
                        {
                            IdSourceUnit = idUMC,
                            IdTargetUnit = idUMP,
                            IdPart = detalleFacturaVenta.IdParte,
                            IdParteProveedor = -1
                        });

                        if (it.Count == 1)
                        {
                            factorConvUnitMeasure = it[0].Factor.Value;
                        }
                        else
                        {
                            //buscando en base a ninguno
                            it = convUnitMeasureBLL.SelectConversionesUnidadesMedidaFull(new ConversionesUnidadesMedidaFinder()
                            {
                                IdSourceUnit = idUMC,
                                IdTargetUnit = idUMP,
                                IdParteProveedor = -1,
                                IdPart = null
                            });

                            if (it.Count == 1)
                            {
                                factorConvUnitMeasure = it[0].Factor.Value;
                            }
                            else
                            {
                                throw new SupplyTrackValidationException(LogMessages.InvalidConversion.Replace("{AUM}", objCatalogoUMC.Name).Replace("{PUM}", objCatalogoUMP.Name));
                            }
                        }

                        if (factorConvUnitMeasure > 0)
                        {
                            // Example: NetWeight 8 with factor 0.5 stores 4. A non-positive factor
                            // leaves NetWeight unset.
                            detalleFacturaVenta.NetWeight = System.Convert.ToDecimal(item.Attribute("NetWeight").Value) * factorConvUnitMeasure;
                        }
                    }
                    else
                    {
                        detalleFacturaVenta.NetWeight = System.Convert.ToDecimal(item.Attribute("NetWeight").Value);
                    }

                    // Bulks is set only in this branch, that is, with a positive net weight and a
                    // weight unit. It defaults to 1 when BulksNumber is missing or empty.
                    if (item.Attribute("BulksNumber") != null)
                    {
                        if (!string.IsNullOrEmpty(item.Attribute("BulksNumber").Value))
                        {
                            detalleFacturaVenta.Bulks = System.Convert.ToInt32(item.Attribute("BulksNumber").Value);
                        }
                        else
                        {
                            detalleFacturaVenta.Bulks = 1;
                        }
                    }
                    else
                    {
                        detalleFacturaVenta.Bulks = 1;
                    }
                }
            }
            else
            {
                // Only an explicit zero net weight is stored. A missing one (-1) leaves NetWeight
                // unset, unlike gross weight, which falls back to the supplier weight.
                if (intNetWeight == 0)
                {
                    detalleFacturaVenta.NetWeight = intNetWeight;
                }
            }


            //buscar informacion por la parte
            Parte objPart = new Parte();
            // The part is reloaded for tariff data. When it cannot be found, the fraction, tariff
            // unit, COVE flag and CantidadUMT are all skipped.
            objPart = new SupplyTrack.BLL.ParteBLL(objLoginInfo).Select(detalleFacturaVenta.IdParte);

            if (objPart != null)
            {
                detalleFacturaVenta.IdFraccion = objPart.IdFraccion;
                PartesProveedorUMTBLL partesUMTPartBLL = new PartesProveedorUMTBLL(objLoginInfo);
                PartsXSupplierBLL partXSupplierBLL = new PartsXSupplierBLL(objLoginInfo);
                // The tariff unit (UMT) comes from the supplier-specific record first. The
                // part-level UMT is used only when that leaves IdUMT null.
                PartsXSupplier partSupplier = partXSupplierBLL.FindPartesXProveedorByUK(new PartsXSupplierFinder()
                {
                    IdParte = objPart.IdParte,
                    IdProveedor = factura.IdProveedor
                });

                if (partSupplier != null)
                {
                    SupplyTrack.Objects.PartesProveedorUMT partesUMTSupplier = partesUMTPartBLL.SelectPartesProveedorUMTByIdSupplier(new PartesProveedorUMT()
                    {
                        IdParteProveedor = partSupplier.IdParteProveedor
                    });

                    if (partesUMTSupplier != null)
                    {
                        detalleFacturaVenta.IdUMT = partesUMTSupplier.IdUMT;
                    }
                }

                if (detalleFacturaVenta.IdUMT == null)
                {
                    SupplyTrack.BLL.ParteUMTBLL parteBLL = new SupplyTrack.BLL.ParteUMTBLL(objLoginInfo);

                    SupplyTrack.Objects.ParteUMT objParte = parteBLL.Select(objPart.IdParte);

                    if (objParte != null)
                    {
                        detalleFacturaVenta.IdUMT = objParte.IdUMT;
                    }
                }
                
                // For a part with a fraction, SendUMTtoCOVE follows whether that fraction's number
                // is flagged by FraccionConHidrocarburo. Without a fraction, bandError is raised
                // and a message with the part number goes to the log, but the detail is still
                // saved.
                if (objPart.IdFraccion > 0)
                {
                   
                    if (new FraccionesXSectoresEspBLL(objLoginInfo).FraccionConHidrocarburo(
                        new FraccionBLL(objLoginInfo).Select(
                        objPart.IdFraccion).Fraccion_Number))
                        
                        detalleFacturaVenta.SendUMTtoCOVE = true;
                    else
                        detalleFacturaVenta.SendUMTtoCOVE = false;
                }
                else
                {
                    bandError = true;
                    string error = LogMessages.MissingFractionReplace.Replace("#NUMBERCOMPANY#", objPart.NumeroCompania);
                    Log = AddResultText(Log, error);
                }

                // The factor stays 0 without a positive UMT, so CantidadUMT becomes 0. With a UMT,
                // CantidadUMT is the commercial quantity times the factor, e.g. 4 × 2.5 = 10.
                decimal porcConvUMCtoUMT = 0;
                if (detalleFacturaVenta.IdUMT != null && detalleFacturaVenta.IdUMT>0)
                {
                    FacturaDetalleBLL facturaDetalleBLL2 = new FacturaDetalleBLL(objLoginInfo);
                    FacturaDetalle facturaDetalle = new FacturaDetalle();
                    facturaDetalle.IdUMC = detalleFacturaVenta.IdUMC;
                    facturaDetalle.IdUMT = detalleFacturaVenta.IdUMT.Value;
                    facturaDetalle.IdParte = detalleFacturaVenta.IdParte;
                    porcConvUMCtoUMT = facturaDetalleBLL2.SelectFactorUMCtoUMT(facturaDetalle);
                }

                detalleFacturaVenta.CantidadUMT = detalleFacturaVenta.CantidadUMC * porcConvUMCtoUMT;


                if (objPart.NumeroCompania.Equals(item.Attribute("MaterialNumber").Value))
                {
                }
            }

            // A missing ReferenceNumber is stored as null. This value also takes part in finding
            // an existing detail below.
            string refNumber = null;
            if (item.Attribute("ReferenceNumber") != null) refNumber = item.Attribute("ReferenceNumber").Value;
            detalleFacturaVenta.ReferenceNumber = refNumber;

            string inboundControlNumber = null;
            string importPedimento = null;

            if (item.Attribute("InboundControlNumber") != null) inboundControlNumber = item.Attribute("InboundControlNumber").Value;
            if (item.Attribute("ImportPedimento") != null) importPedimento = item.Attribute("ImportPedimento").Value;

            detalleFacturaVenta.InboundControlNumber = inboundControlNumber;
            detalleFacturaVenta.ImportPedimento = importPedimento;

            // The import pedimento is looked up when either number is present. Its detail is
            // resolved only when a header id is found.
            if (!string.IsNullOrEmpty(detalleFacturaVenta.InboundControlNumber) || !string.IsNullOrEmpty(detalleFacturaVenta.ImportPedimento))
            {
                detalleFacturaVenta.IdImportPrepedimento = GetImportPedimento(detalleFacturaVenta.InboundControlNumber, detalleFacturaVenta.ImportPedimento);
                if (detalleFacturaVenta.IdImportPrepedimento.HasValue)
                {
                    detalleFacturaVenta.IdImportDetallePrepedimento = GetImportPedimentoDetail(detalleFacturaVenta.IdImportPrepedimento, detalleFacturaVenta);
                }
            }


            //Verificar si el item exite en el encabezado de la factura
            if (CntDetalles > 1)
            {

                // With several details in the invoice, an existing line must also match the XML
                // ItemNumber, which is then required and must parse as an int. This lookup uses
                // LoginInfo.CurrentLoginInfo rather than objLoginInfo.
                DetalleServicios = new FacturaDetalleBLL(LoginInfo.CurrentLoginInfo).SelectInvoiceDetailByReferenceNumber(new FacturaDetalle
                {
                    IdParte = detalleFacturaVenta.IdParte,
                    IdFactura = detalleFacturaVenta.IdFactura,
                    ReferenceNumber = detalleFacturaVenta.ReferenceNumber,
                    Item = int.Parse(item.Attribute("ItemNumber").Value)
                });
            }
            else
            {
                DetalleServicios = new FacturaDetalleBLL(LoginInfo.CurrentLoginInfo).SelectInvoiceDetailByReferenceNumber(new FacturaDetalle
                {
                    IdParte = detalleFacturaVenta.IdParte,
                    IdFactura = detalleFacturaVenta.IdFactura,
                    ReferenceNumber = detalleFacturaVenta.ReferenceNumber
                });
            }


            // With several details, the line number comes from the XML. With a single detail, it
            // is (existing detail count + 1) × 10: e.g. 2 existing details give 30.
            if (CntDetalles > 1)
            {
                detalleFacturaVenta.Item = int.Parse(item.Attribute("ItemNumber").Value);
            }
            else
            {
                IList<FacturaDetalle> customsDuties = facturaDetalleBLL.SelectInvoiceDetailbyIdInvoice(new FacturaDetalle()
                {
                    IdFactura = detalleFacturaVenta.IdFactura,
                });
                detalleFacturaVenta.Item = (customsDuties.Count + 1) * 10;
            }

            FacturaVentaBLL facLogic = new FacturaVentaBLL(objLoginInfo);


            // When a matching detail exists, its id and item number replace the ones computed
            // above and the record is updated. Otherwise the detail is inserted.
            if (DetalleServicios.Count > 0)
            {
                detalleFacturaVenta.IdDetalleFactura = DetalleServicios[0].IdDetalleFactura;
                detalleFacturaVenta.Item = DetalleServicios[0].Item;

                facturaDetalleVentaBLL.Update(detalleFacturaVenta);
                if (detalleFacturaVenta.IdDetalleFactura > 0)
                {
                    facLogic.DetailInvoiceHazmat(detalleFacturaVenta.IdFactura, detalleFacturaVenta.IdParte);
                }
            }
            else
            {
                // Insert returns the new id. Hazardous-material processing runs only when that id
                // is positive, as in the update branch.
                detalleFacturaVenta.IdDetalleFactura = facturaDetalleVentaBLL.Insert(detalleFacturaVenta);

                if (detalleFacturaVenta.IdDetalleFactura > 0)
                {
                    facLogic.DetailInvoiceHazmat(detalleFacturaVenta.IdFactura, detalleFacturaVenta.IdParte);
                }
            }

            //Exepciones
            facturaDetalleBLL.CreateExceptionInvoiceDetail(detalleFacturaVenta, factura);

            //Relacionar con la Orden de Compra
            RelacionaDetalleFacturaOrdenCompra(item.Element("Orders"), detalleFacturaVenta.IdDetalleFactura, detalleFacturaVenta.CantidadUMP);
        }
    }
}
