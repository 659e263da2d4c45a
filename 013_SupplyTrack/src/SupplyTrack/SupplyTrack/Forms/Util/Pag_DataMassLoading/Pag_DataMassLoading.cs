/*
 * Filters the rows of each mass-loading record type by a free-text search, one nested filter class
 * per record type. Each filter keeps the search text in a public field that must be set before
 * Matches is called, because the text is dereferenced and a null value would throw. Matches checks
 * the record's fields one by one and returns true at the first field whose text contains the
 * search. Most checks go through MatchesSearch, which ignores case. Checks that call
 * ToString().Contains directly, or go through ContainsSearch, do compare case.
 */
#region

using System;
using SupplyTrack.Objects;

#endregion

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_DataMassLoading : SupplyTrackPage
    {
        /// <summary>
        /// Case-insensitive substring test that upper-cases both sides under the current culture.
        /// For example, value "ab-12" with search "B-1" compares "AB-12" with "B-1" and returns
        /// true. A null value returns false, but an empty search matches any non-null value,
        /// including "".
        /// </summary>
        private static bool MatchesSearch(string value, string search)
        {
            return value != null && value.ToUpper().Contains(search.ToUpper());
        }

        /// <summary>
        /// Case-sensitive substring test on the ToString text of any object. For example, 12.5 with
        /// search "2.5" gives "12.5", which contains "2.5", so it returns true. The string "abc"
        /// with search "B" returns false. Numbers are formatted under the current culture, so the
        /// decimal separator follows it. A null value returns false.
        /// </summary>
        private static bool ContainsSearch(object value, string search)
        {
            return value != null && value.ToString().Contains(search);
        }

        /// <summary>
        /// Filter for actual BOM consumption rows tied to a sales invoice. Quantities are turned
        /// into text before the case-insensitive test, so searching "1.5" finds a required or scrap
        /// quantity whose text contains those characters.
        /// </summary>
        private sealed class ActualBomConsumptionSearch
        {
            /// <summary>
            /// Text to look for; assign it before each call to Matches.
            /// </summary>
            public string search;

            /// <summary>
            /// Because of short-circuiting, the fields after the first match are never read, so
            /// their ToString calls do not run for that row.
            /// </summary>
            public bool Matches(DataMassLoading_ActualBOMConsumptionsByInvoice c)
            {
                return MatchesSearch(c.SalesOrderNumber, search)
                    || MatchesSearch(c.SalesOrderItem, search)
                    || MatchesSearch(c.SalesInvoiceNumber, search)
                    || MatchesSearch(c.SalesInvoiceItem, search)
                    || MatchesSearch(c.ModelNumber, search)
                    || MatchesSearch(c.PartNumber, search)
                    || MatchesSearch(c.RequiredQty.ToString(), search)
                    || MatchesSearch(c.ScrapQty.ToString(), search)
                    || MatchesSearch(c.UOM, search)
                    || MatchesSearch(c.RevisionDate, search)
                    || MatchesSearch(c.Identifier, search)
                    || MatchesSearch(c.FlexField, search)
                    || MatchesSearch(c.StartDate, search)
                    || MatchesSearch(c.EndDate, search)
                    || MatchesSearch(c.LogMessage, search);
            }
        }

        /// <summary>
        /// Filter for permit-by-material rows. Tipo is converted with Convert.ToString and then
        /// compared as text, ignoring case.
        /// </summary>
        private sealed class PermitByMaterialSearch
        {
            public string search;

            public bool Matches(DataMassLoading_PermisosXMaterial c)
            {
                return MatchesSearch(c.ClavePermiso, search)
                    || MatchesSearch(c.NumeroMaterial, search)
                    || MatchesSearch(Convert.ToString(c.Tipo), search)
                    || MatchesSearch(c.LogMessage, search);
            }
        }

        /// <summary>
        /// Filter for identifier-by-material rows, covering the key, the material, the type, three
        /// complement fields and the log message.
        /// </summary>
        private sealed class IdentifierByMaterialSearch
        {
            public string search;

            public bool Matches(DataMassLoading_IdentificadoresXMaterial c)
            {
                return MatchesSearch(c.ClaveIdentificador, search)
                    || MatchesSearch(c.NumeroMaterial, search)
                    || (c.TipoMaterial != null && MatchesSearch(Convert.ToString(c.TipoMaterial), search))
                    || MatchesSearch(c.Complemento1, search)
                    || MatchesSearch(c.Complemento2, search)
                    || MatchesSearch(c.Complemento3, search)
                    || MatchesSearch(c.LogMessage, search);
            }
        }

        /// <summary>
        /// Filter for rows that link invoices to a customs entry, with more than twenty fields
        /// checked.
        /// </summary>
        private sealed class InvoicePedimentoSearch
        {
            public string search;

            public bool Matches(DataMassLoading_RelInvoicesToPedimento c)
            {
                return MatchesSearch(c.NumeroPedimento, search)
                    || MatchesSearch(c.Patente, search)
                    || (c.Aduana != null && MatchesSearch(Convert.ToString(c.Aduana), search))
                    || MatchesSearch(c.SecPartida, search)
                    || MatchesSearch(c.NumeroFactura, search)
                    || MatchesSearch(c.NumeroParte, search)
                    || MatchesSearch(c.NumeroClienteProveedor, search)
                    || MatchesSearch(c.Item.ToString(), search)
                    || MatchesSearch(c.Fraccion, search)
                    || c.CantidadUMCFactura.ToString().Contains(search)
                    || c.CantidadUMCPedimento.ToString().Contains(search)
                    || MatchesSearch(c.UMCPedimento, search)
                    || c.UMPlanta.ToString().Contains(search)
                    || c.CantidadUMPInicial.ToString().Contains(search)
                    || c.CantidadUMPActual.ToString().Contains(search)
                    || c.CantidadUMT.ToString().Contains(search)
                    || MatchesSearch(c.CodigoPaisOrigen, search)
                    || MatchesSearch(c.Identificador, search)
                    || MatchesSearch(c.Sector, search)
                    || c.Tasa.ToString().Contains(search)
                    || (c.Aduana != null && MatchesSearch(Convert.ToString(c.Aduana), search))
                    || MatchesSearch(c.UMT, search)
                    || MatchesSearch(c.LogMessage, search);
            }
        }

        /// <summary>
        /// Filter for entry number rows, checking only the entry number, the patent number and the
        /// log message.
        /// </summary>
        private sealed class EntryNumberSearch
        {
            public string search;

            public bool Matches(DataMassLoading_EntryNumbers c)
            {
                return MatchesSearch(c.EntryNumber, search)
                    || MatchesSearch(c.NumeroPatente, search)
                    || MatchesSearch(c.LogMessage, search);
            }
        }

        /// <summary>
        /// Filter for invoice header rows. Amounts, dates and exchange values go through
        /// ContainsSearch, so a null one is skipped instead of throwing.
        /// </summary>
        private sealed class InvoiceSearch
        {
            public string search;

            public bool Matches(DataMassLoading_Invoice c)
            {
                return MatchesSearch(c.BuyerSeller, search)
                    || MatchesSearch(c.EntidadClienteProveedor, search)
                    || MatchesSearch(c.EntidadOficina, search)
                    || MatchesSearch(c.EntidadTransportista, search)
                    || ContainsSearch(c.FactorMoneda, search)
                    || ContainsSearch(c.FechaFactura, search)
                    || MatchesSearch(c.FormaPago, search)
                    || MatchesSearch(c.Incoterm, search)
                    || MatchesSearch(c.Moneda, search)
                    || MatchesSearch(c.NumeroFactura, search)
                    || MatchesSearch(c.Observaciones, search)
                    || MatchesSearch(c.Payer, search)
                    || ContainsSearch(c.TipoCambio, search)
                    || MatchesSearch(c.TipoFactura.ToString(), search)
                    || c.TipoOpeacion.ToString().Contains(search)
                    || ContainsSearch(c.Total, search)
                    || MatchesSearch(c.UbicacionClienteProveedor, search)
                    || MatchesSearch(c.UbicacionOficina, search)
                    || MatchesSearch(c.UbicacionTransportista, search)
                    || MatchesSearch(c.LogMessage, search);
            }
        }

        /// <summary>
        /// Filter for invoice line rows. Its first checks are numeric quantities, so a row whose
        /// text quantity contains the search matches before any text field is read.
        /// </summary>
        private sealed class InvoiceDetailSearch
        {
            public string search;

            public bool Matches(DataMassLoading_InvoiceDetail c)
            {
                return c.CantidadUMC.ToString().Contains(search)
                    || c.CantidadUMP.ToString().Contains(search)
                    || MatchesSearch(c.Descripcion, search)
                    || MatchesSearch(c.DescripcionMaterial, search)
                    || MatchesSearch(c.EntidadClienteProveedor, search)
                    || (c.FechaRelease.HasValue && MatchesSearch(c.FechaRelease.ToString(), search))
                    || MatchesSearch(c.FraccionArancelaria, search)
                    || ContainsSearch(c.Importe, search)
                    || c.Impuestos.ToString().Contains(search)
                    || c.Item.ToString().Contains(search)
                    || ContainsSearch(c.ItemOrden, search)
                    || MatchesSearch(c.LogMessage, search)
                    || MatchesSearch(c.NumeroFactura, search)
                    || MatchesSearch(c.NumeroMaterial, search)
                    || MatchesSearch(c.NumeroOrden, search)
                    || MatchesSearch(c.NumeroRelease, search)
                    || c.PrecioUnitario.ToString().Contains(search)
                    || ContainsSearch(c.Rate, search)
                    || ContainsSearch(c.Total, search)
                    || MatchesSearch(c.UbicacionClinteProveedor, search)
                    || MatchesSearch(c.UMC, search)
                    || MatchesSearch(c.UMP, search)
                    || ContainsSearch(c.ValorAgregado, search);
            }
        }

        /// <summary>
        /// Filter for rows that update a material's Spanish description, checking the material
        /// number, the new description and the log message.
        /// </summary>
        private sealed class SpanishDescriptionSearch
        {
            public string search;

            public bool Matches(DataMassLoading_UpdateMaterialDescriptionSpanish c)
            {
                return MatchesSearch(c.MaterialNumber, search)
                    || MatchesSearch(c.SpanishDescription, search)
                    || MatchesSearch(c.LogMessage, search);
            }
        }

        /// <summary>
        /// Filter for material substitute rows. The start and end dates are passed as text, and the
        /// four quantities and the priority are converted with ToString before the case-insensitive
        /// test.
        /// </summary>
        private sealed class MaterialSubstituteSearch
        {
            public string search;

            public bool Matches(DataMassLoading_MaterialSubstitute c)
            {
                return MatchesSearch(c.ModelNumber, search)
                    || MatchesSearch(c.MaterialNumber, search)
                    || MatchesSearch(c.StartDate, search)
                    || MatchesSearch(c.EndDate, search)
                    || MatchesSearch(c.MaterialSubstituteNumber, search)
                    || MatchesSearch(c.MaterialSubstituteType, search)
                    || MatchesSearch(c.RequiredQty.ToString(), search)
                    || MatchesSearch(c.ScrapQty.ToString(), search)
                    || MatchesSearch(c.WasteQty.ToString(), search)
                    || MatchesSearch(c.Priority.ToString(), search)
                    || MatchesSearch(c.LogMessage, search);
            }
        }

        /// <summary>
        /// Filter for standard BOM rows. Every field, numeric or not, ends up in MatchesSearch, so
        /// this whole filter ignores case.
        /// </summary>
        private sealed class StandardBomSearch
        {
            public string search;

            public bool Matches(DataMassLoading_StandardBOM c)
            {
                return MatchesSearch(c.PartModelParent, search)
                    || MatchesSearch(c.MaterialType.ToString(), search)
                    || MatchesSearch(c.PartModel.ToString(), search)
                    || MatchesSearch(c.RequiredQuantity.ToString(), search)
                    || MatchesSearch(c.WasteQuantity.ToString(), search)
                    || MatchesSearch(c.ScrapQuantity.ToString(), search)
                    || MatchesSearch(c.UOM, search)
                    || MatchesSearch(c.Item.ToString(), search)
                    || MatchesSearch(c.ItemDisplay.ToString(), search)
                    || MatchesSearch(c.StartDate, search)
                    || MatchesSearch(c.EndDate, search)
                    || MatchesSearch(c.BaseQuantity.ToString(), search)
                    || MatchesSearch(c.UOMBase, search)
                    || MatchesSearch(c.LogMessage, search);
            }
        }

        /// <summary>
        /// Filter for material master rows. The five dimension and weight fields use a plain
        /// Contains on their text, while Type goes through ContainsSearch.
        /// </summary>
        private sealed class MaterialSearch
        {
            public string search;

            public bool Matches(DataMassLoading_Material c)
            {
                return MatchesSearch(c.Company, search)
                    || MatchesSearch(c.MaterialNumber, search)
                    || MatchesSearch(c.PUM, search)
                    || MatchesSearch(c.SpanishDescription, search)
                    || MatchesSearch(c.EnglishDescription, search)
                    || ContainsSearch(c.Type, search)
                    || MatchesSearch(c.MexicanHTS, search)
                    || MatchesSearch(c.USHTS, search)
                    || c.Weight.ToString().Contains(search)
                    || c.High.ToString().Contains(search)
                    || c.Width.ToString().Contains(search)
                    || c.Length.ToString().Contains(search)
                    || c.NetWeight.ToString().Contains(search)
                    || MatchesSearch(c.Country, search)
                    || MatchesSearch(c.ProcurementType, search)
                    || MatchesSearch(c.LogMessage, search);
            }
        }

        /// <summary>
        /// Filter for supplier or customer material rows, checking about thirty fields.
        /// </summary>
        private sealed class SupplierCustomerMaterialSearch
        {
            public string search;

            public bool Matches(DataMassLoading_MaterialsSupplierCutomer c)
            {
                return MatchesSearch(c.Company, search)
                    || MatchesSearch(c.MaterialNumber, search)
                    || MatchesSearch(c.EntityType, search)
                    || MatchesSearch(c.SupplierCustomer, search)
                    || MatchesSearch(c.SupplierCustomerMaterialNumber, search)
                    || c.NetWeight.ToString().Contains(search)
                    || c.GrossWeight.ToString().Contains(search)
                    || c.High.ToString().Contains(search)
                    || c.Width.ToString().Contains(search)
                    || c.Length.ToString().Contains(search)
                    || (c.OriginCountry != null && c.OriginCountry.ToString().Contains(search.ToUpper()))
                    || ContainsSearch(c.CUM, search)
                    || c.NetWeight.ToString().Contains(search)
                    || MatchesSearch(c.MethodValuation, search)
                    || MatchesSearch(c.Planner, search)
                    || MatchesSearch(c.Buyer, search)
                    || c.DedicatedTime.ToString().Contains(search)
                    || c.TransitTime.ToString().Contains(search)
                    || c.HandlingTime.ToString().Contains(search)
                    || c.Percentage.ToString().Contains(search)
                    || MatchesSearch(c.TransportType, search)
                    || MatchesSearch(c.Equipment, search)
                    || MatchesSearch(c.Carrier, search)
                    || c.ExpirationCarrier.ToString().Contains(search.ToUpper())
                    || c.CustomBrokerExpiration.ToString().Contains(search.ToUpper())
                    || MatchesSearch(c.SOLMEREN, search)
                    || MatchesSearch(c.REV, search)
                    || MatchesSearch(c.Status, search)
                    || MatchesSearch(c.CustomBroker, search)
                    || c.Factor.ToString().Contains(search)
                    || MatchesSearch(c.LogMessage, search);
            }
        }

        /// <summary>
        /// Filter for order header rows. Every field is passed to MatchesSearch as a string,
        /// including the dates, so a date matches only if its stored text contains the searched
        /// characters in that order.
        /// </summary>
        private sealed class OrderSearch
        {
            public string search;

            public bool Matches(DataMassLoading_Order c)
            {
                return MatchesSearch(c.NumeroOrden, search)
                    || MatchesSearch(c.TipoOperacion, search)
                    || MatchesSearch(c.TipoOrden, search)
                    || MatchesSearch(c.FechaOrden, search)
                    || MatchesSearch(c.FechaEntrega, search)
                    || MatchesSearch(c.FechaConfirmacion, search)
                    || MatchesSearch(c.FechaInicial, search)
                    || MatchesSearch(c.FechaFinal, search)
                    || MatchesSearch(c.ProveedorCliente, search)
                    || MatchesSearch(c.UbicacionProveedorCliente, search)
                    || MatchesSearch(c.Incoterm, search)
                    || MatchesSearch(c.FormaPago, search)
                    || MatchesSearch(c.Moneda, search)
                    || MatchesSearch(c.Observaciones, search)
                    || MatchesSearch(c.Email, search)
                    || MatchesSearch(c.Compania, search)
                    || MatchesSearch(c.UbicacionCompania, search)
                    || MatchesSearch(c.EntidadEmbarque, search)
                    || MatchesSearch(c.UbicacionEmbarque, search)
                    || MatchesSearch(c.Solicitante, search)
                    || MatchesSearch(c.NoRequisicion, search)
                    || MatchesSearch(c.AreaSolicitante, search)
                    || MatchesSearch(c.FechaRevision, search)
                    || MatchesSearch(c.CausaSpotBuy, search)
                    || MatchesSearch(c.Status, search)
                    || MatchesSearch(c.LogMessage, search);
            }
        }

        /// <summary>
        /// Filter for order line rows. Prices and quantities are also held as strings here, so they
        /// are matched as text, ignoring case, just like the descriptive fields.
        /// </summary>
        private sealed class OrderDetailSearch
        {
            public string search;

            public bool Matches(DataMassLoading_OrderDetail c)
            {
                return MatchesSearch(c.NumeroOrden, search)
                    || MatchesSearch(c.TipoOperacion, search)
                    || MatchesSearch(c.ProveedorCliente, search)
                    || MatchesSearch(c.UbicacionProveedorCliente, search)
                    || MatchesSearch(c.Item, search)
                    || MatchesSearch(c.TipoMaterial, search)
                    || MatchesSearch(c.ParteModelo, search)
                    || MatchesSearch(c.PrecioUnitario, search)
                    || MatchesSearch(c.CantidadUMP, search)
                    || MatchesSearch(c.CantidadUMC, search)
                    || MatchesSearch(c.CantidadOrden, search)
                    || MatchesSearch(c.Descripcion, search)
                    || MatchesSearch(c.UMC, search)
                    || MatchesSearch(c.UMP, search)
                    || MatchesSearch(c.FechaEntrega, search)
                    || MatchesSearch(c.CantidadUMCOriginal, search)
                    || MatchesSearch(c.Comentarios, search)
                    || MatchesSearch(c.Status, search)
                    || MatchesSearch(c.LogMessage, search);
            }
        }

        /// <summary>
        /// Filter for physical inventory rows. Unlike most filters here, it does not check a log
        /// message. Quantity, year, month, consignment and special stock go through the
        /// case-sensitive ContainsSearch.
        /// </summary>
        private sealed class PhysicalInventorySearch
        {
            public string search;

            public bool Matches(DataMassLoading_InventarioFisico c)
            {
                return MatchesSearch(c.Company, search)
                    || MatchesSearch(c.StorageLocation, search)
                    || MatchesSearch(c.MaterialNumber, search)
                    || MatchesSearch(c.MaterialType, search)
                    || MatchesSearch(c.Description, search)
                    || ContainsSearch(c.Quantity, search)
                    || MatchesSearch(c.UnitOfMeasurement, search)
                    || MatchesSearch(c.Amount, search)
                    || ContainsSearch(c.Year, search)
                    || ContainsSearch(c.Month, search)
                    || ContainsSearch(c.Consignment, search)
                    || ContainsSearch(c.SpecialStock, search);
            }
        }

        /// <summary>
        /// Filter for consumptions-by-scrap rows. It has no log message check, and from the
        /// reference number onward most fields use the case-sensitive ContainsSearch.
        /// </summary>
        private sealed class ScrapConsumptionSearch
        {
            public string search;

            public bool Matches(DataMassLoading_ConsumptionsByScrap c)
            {
                return MatchesSearch(c.Company, search)
                    || MatchesSearch(c.SalesOrderNumber, search)
                    || MatchesSearch(c.SalesOrderItem, search)
                    || MatchesSearch(c.SalesInvoiceNumber, search)
                    || MatchesSearch(c.SalesInvoiceItem, search)
                    || ContainsSearch(c.ReferenceNumber, search)
                    || ContainsSearch(c.ModelNumber, search)
                    || ContainsSearch(c.Material, search)
                    || ContainsSearch(c.MaterialType, search)
                    || ContainsSearch(c.RequiredQty, search)
                    || (c.ScrapQty != null && c.ScrapQty.ToString().Contains(search.ToUpper()))
                    || ContainsSearch(c.UOM, search)
                    || ContainsSearch(c.RevisionDate, search)
                    || MatchesSearch(c.Identifier, search)
                    || MatchesSearch(c.FlexField, search)
                    || MatchesSearch(c.StartDate, search)
                    || ContainsSearch(c.EndDate, search);
            }
        }

        private sealed partial class DataSearch
        {
            /// <summary>
            /// Search text, kept as a public field in the same way as in each filter above.
            /// </summary>
            public string search;
        }
    }
}
