/*
 * Builds the mass-loading results grid on this page at run time for one of five record kinds:
 * entry numbers, invoices, invoice details, Spanish material descriptions and material
 * substitutes. Each public fill method takes the loaded records and an optional search text,
 * resets the single shared grid grdDataMassLoading, sets its data keys, adds one bound column per
 * data property, then appends Status, Log and a delete-checkbox column. It then narrows the
 * records by the search text and binds them. A call fully replaces whatever layout and keys an
 * earlier call left on the grid, so only the most recent call decides what the page shows.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SupplyTrack.Objects;


namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_DataMassLoading : SupplyTrackPage
    {
        /// <summary>
        /// Lays out the grid for entry-number records and binds them. The search text filters on
        /// EntryNumber or NumeroPatente, using an ordinal, case-sensitive substring match.
        /// </summary>
        public void fillEntryNumbers(IList<DataMassLoading_EntryNumbers> lstEntryNumbers, string search)
        {
            // These are property names of the bound item type. After binding, each row's DataKeys
            // holds its processing-file id, its own record id and its status, without showing them
            // as columns. The middle key matches the id name passed to the Status and Log
            // templates below.
            grdDataMassLoading.DataKeyNames = new string[] { "IdProcessingFile", "IdDataMassLoadingEntryNumbers", "Status" };
            // Removes every column already in the collection, whether declared in markup or added
            // by an earlier fill call. Without this, the columns added below would be appended
            // after the old ones and the grid would mix two layouts.
            grdDataMassLoading.Columns.Clear();

            // Each BoundField's DataField must equal a public property name of the item type
            // exactly as written, or DataBind fails for that column. HeaderText comes from the
            // localized resource class, so the header follows the current UI culture.
            BoundField _fieldEntryNumber = new BoundField();
            _fieldEntryNumber.DataField = "EntryNumber";
            _fieldEntryNumber.HeaderText = Resources.SupplyTrack.EntryNumber;
            // The BoundField is assigned to a DataControlField variable only to add it. The grid
            // shows columns in the order they are added, so bound columns come first.
            DataControlField _columnEntryNumber = _fieldEntryNumber;
            grdDataMassLoading.Columns.Add(_columnEntryNumber);

            BoundField _fieldPatentNumber = new BoundField();
            _fieldPatentNumber.DataField = "NumeroPatente";
            _fieldPatentNumber.HeaderText = Resources.SupplyTrack.PatentNumber;
            DataControlField _columnPatentNumber = _fieldPatentNumber;
            grdDataMassLoading.Columns.Add(_columnPatentNumber);

            // The Status and Log columns use a custom item template rather than a BoundField. Each
            // template receives the property to render plus the record-id property that identifies
            // the row.
            TemplateField _colummnStatus = new TemplateField();
            _colummnStatus.HeaderText = Resources.SupplyTrack.Status;
            grdDataMassLoading.Columns.Add(_colummnStatus);
            // Setting the template after the column is already in the collection still works,
            // because templates are only instantiated when DataBind creates the rows.
            _colummnStatus.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoadingEntryNumbers");

            TemplateField _columnLog = new TemplateField();
            _columnLog.HeaderText = Resources.SupplyTrack.Log;
            grdDataMassLoading.Columns.Add(_columnLog);
            _columnLog.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoadingEntryNumbers");

            // The last column holds a header checkbox built with "chkAll" and a per-row template
            // built with "CanDeleted". It is added after Status and Log, so it always renders
            // rightmost in every layout.
            TemplateField _columnChkDelete = new TemplateField();
            _columnChkDelete.HeaderTemplate = new GridViewGralTemplate("chkAll");
            var _column = new GridViewGralTemplate("CanDeleted");
            _columnChkDelete.ItemTemplate = _column;

            grdDataMassLoading.Columns.Add(_columnChkDelete);

            // Only null skips filtering here. An empty string still takes the filtering branch,
            // and because string.Contains("") is true for any string, every row is kept. A single
            // space keeps only rows whose EntryNumber or NumeroPatente contains a space.
            if (search != null)
            {
                // Example: with search "12", a row with EntryNumber "A120" matches on the first
                // test. A row with EntryNumber "B7" and NumeroPatente "3412" matches on the
                // second. A row with "b12x" matches, but one with "AB1-2" does not. ToList
                // materializes the result, so the grid binds to a new list.
                grdDataMassLoading.DataSource = lstEntryNumbers.Where(d => d.EntryNumber.Contains(search) || d.NumeroPatente.Contains(search)).ToList();
            }
            else
            {
                // Without a search, the caller's list is bound as is, in its original order.
                grdDataMassLoading.DataSource = lstEntryNumbers;
            }

            // Binding must come after the keys, columns and templates are in place, because this
            // is when the rows, their DataKeys and the template controls are created.
            grdDataMassLoading.DataBind();
        }

        /// <summary>
        /// Lays out the grid for invoice headers, with eighteen bound columns, and binds them. The
        /// search text matches only NumeroFactura.
        /// </summary>
        public void fillInvoice(IList<DataMassLoading_Invoice> lstInvoices, string search)
        {
            // The record-id key here is IdDataMassLoading_Factura. The Status and Log templates
            // below use the same name to tie each row to its invoice record.
            grdDataMassLoading.DataKeyNames = new string[] { "IdProcessingFile", "IdDataMassLoading_Factura", "Status" };
            grdDataMassLoading.Columns.Clear();

            // Column order runs from invoice number and date, through the party, office and
            // transport entity and location numbers, to currency, payment, totals, buyer/seller,
            // payer and observations. Reordering these blocks changes only the displayed order,
            // not the data keys.
            BoundField _fieldNumeroFactura = new BoundField();
            _fieldNumeroFactura.DataField = "NumeroFactura";
            _fieldNumeroFactura.HeaderText = Resources.SupplyTrack.InvoiceNumber;
            DataControlField _columnNumeroFactura = _fieldNumeroFactura;
            grdDataMassLoading.Columns.Add(_columnNumeroFactura);

            BoundField _fieldFechaFactura = new BoundField();
            _fieldFechaFactura.DataField = "FechaFactura";
            _fieldFechaFactura.HeaderText = Resources.SupplyTrack.InvoiceDate;
            DataControlField _columnFechaFactura = _fieldFechaFactura;
            grdDataMassLoading.Columns.Add(_columnFechaFactura);

            BoundField _fieldTipoOperacion = new BoundField();
            // The DataField value is used exactly as it stands. It has to equal the property name
            // on DataMassLoading_Invoice letter for letter, whatever the header text says.
            _fieldTipoOperacion.DataField = "TipoOpeacion";
            _fieldTipoOperacion.HeaderText = Resources.SupplyTrack.OperationType;
            DataControlField _columnTipoOperacion = _fieldTipoOperacion;
            grdDataMassLoading.Columns.Add(_columnTipoOperacion);

            BoundField _fieldTipoFactura = new BoundField();
            _fieldTipoFactura.DataField = "TipoFactura";
            _fieldTipoFactura.HeaderText = Resources.SupplyTrack.InvoiceType;
            DataControlField _columnTipoFactura = _fieldTipoFactura;
            grdDataMassLoading.Columns.Add(_columnTipoFactura);

            BoundField _fieldEntidadClienteProveedor = new BoundField();
            _fieldEntidadClienteProveedor.DataField = "EntidadClienteProveedor";
            _fieldEntidadClienteProveedor.HeaderText = Resources.SupplyTrack.SupplierCustomerEntityNumber;
            DataControlField _columnEntidadClienteProveedor = _fieldEntidadClienteProveedor;
            grdDataMassLoading.Columns.Add(_columnEntidadClienteProveedor);

            BoundField _fieldUbicacionClienteProveedor = new BoundField();
            _fieldUbicacionClienteProveedor.DataField = "UbicacionClienteProveedor";
            _fieldUbicacionClienteProveedor.HeaderText = Resources.SupplyTrack.SupplierCustomerLocationNumber;
            DataControlField _columnUbicacionClienteProveedor = _fieldUbicacionClienteProveedor;
            grdDataMassLoading.Columns.Add(_columnUbicacionClienteProveedor);

            BoundField _fieldEntidadOficina = new BoundField();
            _fieldEntidadOficina.DataField = "EntidadOficina";
            _fieldEntidadOficina.HeaderText = Resources.SupplyTrack.OfficeEntityNumber;
            DataControlField _columnEntidadOficina = _fieldEntidadOficina;
            grdDataMassLoading.Columns.Add(_columnEntidadOficina);

            BoundField _fieldUbicacionOficina = new BoundField();
            _fieldUbicacionOficina.DataField = "UbicacionOficina";
            _fieldUbicacionOficina.HeaderText = Resources.SupplyTrack.OfficeLocationNumber;
            DataControlField _columnUbicacionOficina = _fieldUbicacionOficina;
            grdDataMassLoading.Columns.Add(_columnUbicacionOficina);

            BoundField _fieldEntidadTransportista = new BoundField();
            _fieldEntidadTransportista.DataField = "EntidadTransportista";
            _fieldEntidadTransportista.HeaderText = Resources.SupplyTrack.EntityNumberTransportSupplier;
            DataControlField _columnEntidadTransportista = _fieldEntidadTransportista;
            grdDataMassLoading.Columns.Add(_columnEntidadTransportista);

            BoundField _fieldUbicacionTransportista = new BoundField();
            _fieldUbicacionTransportista.DataField = "UbicacionTransportista";
            _fieldUbicacionTransportista.HeaderText = Resources.SupplyTrack.LocationNumberTransportSupplier;
            DataControlField _columnUbicacionTransportista = _fieldUbicacionTransportista;
            grdDataMassLoading.Columns.Add(_columnUbicacionTransportista);

            BoundField _fieldMoneda = new BoundField();
            _fieldMoneda.DataField = "Moneda";
            _fieldMoneda.HeaderText = Resources.SupplyTrack.Currency;
            DataControlField _columnMoneda = _fieldMoneda;
            grdDataMassLoading.Columns.Add(_columnMoneda);

            BoundField _fieldTipoCambio = new BoundField();
            _fieldTipoCambio.DataField = "TipoCambio";
            _fieldTipoCambio.HeaderText = Resources.SupplyTrack.ExchangeRate;
            DataControlField _columnTipoCambio = _fieldTipoCambio;
            grdDataMassLoading.Columns.Add(_columnTipoCambio);

            BoundField _fieldFactorMoneda = new BoundField();
            _fieldFactorMoneda.DataField = "FactorMoneda";
            _fieldFactorMoneda.HeaderText = Resources.SupplyTrack.CurrencyConversion;
            DataControlField _columnFactorMoneda = _fieldFactorMoneda;
            grdDataMassLoading.Columns.Add(_columnFactorMoneda);

            BoundField _fieldFormaPago = new BoundField();
            _fieldFormaPago.DataField = "FormaPago";
            _fieldFormaPago.HeaderText = Resources.SupplyTrack.PaymentTerms;
            DataControlField _columnFormaPago = _fieldFormaPago;
            grdDataMassLoading.Columns.Add(_columnFormaPago);

            BoundField _fieldIncoterm = new BoundField();
            _fieldIncoterm.DataField = "Incoterm";
            _fieldIncoterm.HeaderText = Resources.SupplyTrack.Incoterm;
            DataControlField _columnIncoterm = _fieldIncoterm;
            grdDataMassLoading.Columns.Add(_columnIncoterm);

            BoundField _fieldSubtotal = new BoundField();
            _fieldSubtotal.DataField = "Subtotal";
            _fieldSubtotal.HeaderText = Resources.SupplyTrack.SubTotal;
            DataControlField _columnSubtotal = _fieldSubtotal;
            grdDataMassLoading.Columns.Add(_columnSubtotal);

            BoundField _fieldTotal = new BoundField();
            _fieldTotal.DataField = "Total";
            _fieldTotal.HeaderText = Resources.SupplyTrack.Total;
            DataControlField _columnTotal = _fieldTotal;
            grdDataMassLoading.Columns.Add(_columnTotal);

            BoundField _fieldBuyerSeller = new BoundField();
            _fieldBuyerSeller.DataField = "BuyerSeller";
            _fieldBuyerSeller.HeaderText = Resources.SupplyTrack.BuyerSelllerEmail;
            DataControlField _columnBuyerSeller = _fieldBuyerSeller;
            grdDataMassLoading.Columns.Add(_columnBuyerSeller);

            BoundField _fieldPayer = new BoundField();
            _fieldPayer.DataField = "Payer";
            _fieldPayer.HeaderText = Resources.SupplyTrack.Payer;
            DataControlField _columnPayer = _fieldPayer;
            grdDataMassLoading.Columns.Add(_columnPayer);

            BoundField _fieldObservaciones = new BoundField();
            _fieldObservaciones.DataField = "Observaciones";
            _fieldObservaciones.HeaderText = Resources.SupplyTrack.Observations;
            DataControlField _columnObservaciones = _fieldObservaciones;
            grdDataMassLoading.Columns.Add(_columnObservaciones);

            // Status and Log are appended after all eighteen bound columns, so their index is 18
            // and 19 here but 2 and 3 in the entry-number layout. Any code that locates them by
            // position has to use the layout currently bound.
            TemplateField _colummnStatus = new TemplateField();
            _colummnStatus.HeaderText = Resources.SupplyTrack.Status;
            grdDataMassLoading.Columns.Add(_colummnStatus);
            _colummnStatus.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoading_Factura");


            TemplateField _columnLog = new TemplateField();
            _columnLog.HeaderText = Resources.SupplyTrack.Log;
            grdDataMassLoading.Columns.Add(_columnLog);
            _columnLog.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoading_Factura");

            // The checkbox column is built the same way as in every other layout, so each invoice
            // row gets a "CanDeleted" cell alongside the row's DataKeys.
            TemplateField _columnChkDelete = new TemplateField();
            _columnChkDelete.HeaderTemplate = new GridViewGralTemplate("chkAll");
            var _column = new GridViewGralTemplate("CanDeleted");
            _columnChkDelete.ItemTemplate = _column;

            grdDataMassLoading.Columns.Add(_columnChkDelete);

            // Unlike the entry-number layout, an empty or whitespace-only search is treated as no
            // search. For example, "" or "   " shows every invoice, while "F-0" keeps only
            // invoices whose NumeroFactura contains "F-0".
            if (!String.IsNullOrWhiteSpace(search))
            {
                // Only the invoice number is searched. Dates, parties and amounts are never
                // matched, and the comparison is case-sensitive.
                grdDataMassLoading.DataSource = lstInvoices.Where(d => d.NumeroFactura.Contains(search)).ToList();
            }
            else
            {
                grdDataMassLoading.DataSource = lstInvoices;
            }

            grdDataMassLoading.DataBind();
        }

        /// <summary>
        /// Lays out the grid for invoice line items, one row per detail record, and binds them.
        /// Like fillInvoice, it searches only NumeroFactura and ignores blank search text.
        /// </summary>
        public void fillInvoiceDetail(IList<DataMassLoading_InvoiceDetail> lstInvoiceDetails, string search)
        {
            // IdDataMassLoading_FacturaDetalle identifies each detail row in DataKeys and in the
            // Status and Log templates. IdProcessingFile and Status stay in the same positions as
            // in the other layouts.
            grdDataMassLoading.DataKeyNames = new string[] { "IdProcessingFile", "IdDataMassLoading_FacturaDetalle", "Status" };
            grdDataMassLoading.Columns.Clear();

            BoundField _fieldConsecutivoFactura = new BoundField();
            _fieldConsecutivoFactura.DataField = "NumeroFactura";
            _fieldConsecutivoFactura.HeaderText = Resources.SupplyTrack.InvoiceNumber;
            DataControlField _columnNumeroFactura = _fieldConsecutivoFactura;
            grdDataMassLoading.Columns.Add(_columnNumeroFactura);

            BoundField _fieldEntidadClienteProveedor = new BoundField();
            _fieldEntidadClienteProveedor.DataField = "EntidadClienteProveedor";
            _fieldEntidadClienteProveedor.HeaderText = Resources.SupplyTrack.SupplierCustomerEntityNumber;
            DataControlField _columnEntidadClienteProveedor = _fieldEntidadClienteProveedor;
            grdDataMassLoading.Columns.Add(_columnEntidadClienteProveedor);

            BoundField _fieldUbicacionClienteProveedor = new BoundField();
            // The DataField spelling here is the property name as it stands and must match
            // DataMassLoading_InvoiceDetail exactly. It is not the same string as the similarly
            // headed column in the invoice layout.
            _fieldUbicacionClienteProveedor.DataField = "UbicacionClinteProveedor";
            _fieldUbicacionClienteProveedor.HeaderText = Resources.SupplyTrack.SupplierCustomerLocationNumber;
            DataControlField _columnUbicacionClienteProveedor = _fieldUbicacionClienteProveedor;
            grdDataMassLoading.Columns.Add(_columnUbicacionClienteProveedor);

            BoundField _fieldItem = new BoundField();
            _fieldItem.DataField = "Item";
            _fieldItem.HeaderText = Resources.SupplyTrack.Item;
            DataControlField _columnItem = _fieldItem;
            grdDataMassLoading.Columns.Add(_columnItem);

            BoundField _fieldNumeroOrden = new BoundField();
            _fieldNumeroOrden.DataField = "NumeroOrden";
            _fieldNumeroOrden.HeaderText = Resources.SupplyTrack.OrderNumber;
            DataControlField _columnNumeroOrden = _fieldNumeroOrden;
            grdDataMassLoading.Columns.Add(_columnNumeroOrden);

            BoundField _fieldItemOrden = new BoundField();
            _fieldItemOrden.DataField = "ItemOrden";
            _fieldItemOrden.HeaderText = Resources.SupplyTrack.ItemOrder;
            DataControlField _columnItemOrden = _fieldItemOrden;
            grdDataMassLoading.Columns.Add(_columnItemOrden);

            BoundField _fieldNumeroMaterial = new BoundField();
            _fieldNumeroMaterial.DataField = "NumeroMaterial";
            _fieldNumeroMaterial.HeaderText = Resources.SupplyTrack.MaterialNumber;
            DataControlField _columnNumeroMaterial = _fieldNumeroMaterial;
            grdDataMassLoading.Columns.Add(_columnNumeroMaterial);

            BoundField _fieldDescripcionMaterial = new BoundField();
            _fieldDescripcionMaterial.DataField = "DescripcionMaterial";
            _fieldDescripcionMaterial.HeaderText = Resources.SupplyTrack.MaterialDescription;
            DataControlField _columnDescripcionMaterial = _fieldDescripcionMaterial;
            grdDataMassLoading.Columns.Add(_columnDescripcionMaterial);

            // The UMP and UMC headers are literal text, not resource lookups, so they stay the
            // same in every UI culture. Their quantity columns next to them use localized headers.
            BoundField _fieldUMP = new BoundField();
            _fieldUMP.DataField = "UMP";
            _fieldUMP.HeaderText = "UMP";
            DataControlField _columnUMP = _fieldUMP;
            grdDataMassLoading.Columns.Add(_columnUMP);

            BoundField _fieldCantidadUMP = new BoundField();
            _fieldCantidadUMP.DataField = "CantidadUMP";
            _fieldCantidadUMP.HeaderText = Resources.SupplyTrack.QuantityUMP;
            DataControlField _columnCantidadUMP = _fieldCantidadUMP;
            grdDataMassLoading.Columns.Add(_columnCantidadUMP);

            BoundField _fieldUMC = new BoundField();
            _fieldUMC.DataField = "UMC";
            _fieldUMC.HeaderText = "UMC";
            DataControlField _columnUMC = _fieldUMC;
            grdDataMassLoading.Columns.Add(_columnUMC);

            BoundField _fieldCantidadUMC = new BoundField();
            _fieldCantidadUMC.DataField = "CantidadUMC";
            _fieldCantidadUMC.HeaderText = Resources.SupplyTrack.QuantityUMC;
            DataControlField _columnCantidadUMC = _fieldCantidadUMC;
            grdDataMassLoading.Columns.Add(_columnCantidadUMC);

            BoundField _fieldPrecioUnitario = new BoundField();
            _fieldPrecioUnitario.DataField = "PrecioUnitario";
            _fieldPrecioUnitario.HeaderText = Resources.SupplyTrack.UnitPrice;
            DataControlField _columnPrecioUnitario = _fieldPrecioUnitario;
            grdDataMassLoading.Columns.Add(_columnPrecioUnitario);

            BoundField _fieldImpuestos = new BoundField();
            _fieldImpuestos.DataField = "Impuestos";
            _fieldImpuestos.HeaderText = Resources.SupplyTrack.Taxes;
            DataControlField _columnImpuestos = _fieldImpuestos;
            grdDataMassLoading.Columns.Add(_columnImpuestos);

            BoundField _fieldImporte = new BoundField();
            _fieldImporte.DataField = "Importe";
            _fieldImporte.HeaderText = Resources.SupplyTrack.Amount;
            DataControlField _columnImporte = _fieldImporte;
            grdDataMassLoading.Columns.Add(_columnImporte);

            BoundField _fieldTotal = new BoundField();
            _fieldTotal.DataField = "Total";
            _fieldTotal.HeaderText = Resources.SupplyTrack.Total;
            DataControlField _columnTotal = _fieldTotal;
            grdDataMassLoading.Columns.Add(_columnTotal);

            // Despite the local variable names, this column binds FraccionArancelaria and uses the
            // FraccionArancelaria resource as its header.
            BoundField _fieldMarca = new BoundField();
            _fieldMarca.DataField = "FraccionArancelaria";
            _fieldMarca.HeaderText = Resources.SupplyTrack.FraccionArancelaria;
            DataControlField _columnMarca = _fieldMarca;
            grdDataMassLoading.Columns.Add(_columnMarca);

            BoundField _fieldValorAgregado = new BoundField();
            _fieldValorAgregado.DataField = "ValorAgregado";
            _fieldValorAgregado.HeaderText = Resources.SupplyTrack.ValueAdded;
            DataControlField _columnValorAgregado = _fieldValorAgregado;
            grdDataMassLoading.Columns.Add(_columnValorAgregado);

            // The header resource is Rate and the bound property is also Rate.
            BoundField _fieldTasa = new BoundField();
            _fieldTasa.DataField = "Rate";
            _fieldTasa.HeaderText = Resources.SupplyTrack.Rate;
            DataControlField _columnTasa = _fieldTasa;
            grdDataMassLoading.Columns.Add(_columnTasa);

            BoundField _fieldNumeroRelease = new BoundField();
            _fieldNumeroRelease.DataField = "NumeroRelease";
            _fieldNumeroRelease.HeaderText = Resources.SupplyTrack.ReleaseNumber;
            DataControlField _columnNumeroRelease = _fieldNumeroRelease;
            grdDataMassLoading.Columns.Add(_columnNumeroRelease);

            // No DataFormatString is set on any column, so release dates and every other value
            // show in the default string form of their property type under the current culture.
            BoundField _fieldFechaRelease = new BoundField();
            _fieldFechaRelease.DataField = "FechaRelease";
            _fieldFechaRelease.HeaderText = Resources.SupplyTrack.ReleaseDate;
            DataControlField _columnFechaRelease = _fieldFechaRelease;
            grdDataMassLoading.Columns.Add(_columnFechaRelease);

            BoundField _fieldDescripcion = new BoundField();
            _fieldDescripcion.DataField = "Descripcion";
            _fieldDescripcion.HeaderText = Resources.SupplyTrack.Description;
            DataControlField _columnDescripcion = _fieldDescripcion;
            grdDataMassLoading.Columns.Add(_columnDescripcion);

            // Status and Log follow the twenty-one bound columns of the detail layout.
            TemplateField _colummnStatus = new TemplateField();
            _colummnStatus.HeaderText = Resources.SupplyTrack.Status;
            grdDataMassLoading.Columns.Add(_colummnStatus);
            _colummnStatus.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoading_FacturaDetalle");


            TemplateField _columnLog = new TemplateField();
            _columnLog.HeaderText = Resources.SupplyTrack.Log;
            grdDataMassLoading.Columns.Add(_columnLog);
            _columnLog.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoading_FacturaDetalle");

            // The header and item checkbox templates are the same as in every other layout, so
            // code reading the checkbox can rely on it being the last column.
            TemplateField _columnChkDelete = new TemplateField();
            _columnChkDelete.HeaderTemplate = new GridViewGralTemplate("chkAll");
            var _column = new GridViewGralTemplate("CanDeleted");
            _columnChkDelete.ItemTemplate = _column;

            grdDataMassLoading.Columns.Add(_columnChkDelete);

            // Blank or whitespace search shows all detail rows. Otherwise only rows whose
            // NumeroFactura contains the text are kept, so searching "100" shows every line of
            // invoices such as "100" and "A1005".
            if (!String.IsNullOrWhiteSpace(search))
            {
                grdDataMassLoading.DataSource = lstInvoiceDetails.Where(d => d.NumeroFactura.Contains(search)).ToList();
            }
            else
            {
                grdDataMassLoading.DataSource = lstInvoiceDetails;
            }

            grdDataMassLoading.DataBind();
        }

        /// <summary>
        /// Lays out a three-column grid for Spanish material-description updates and binds it. The
        /// search text matches the material number, the material type or the Spanish description.
        /// </summary>
        public void fillUpdateMaterialDescriptionSpanish(IList<DataMassLoading_UpdateMaterialDescriptionSpanish> lst, string search)
        {
            // IdDataMassLoading_UpdateMaterialDescriptionSpanish is the per-row record key. It is
            // also the id name given to the Status and Log templates.
            grdDataMassLoading.DataKeyNames = new string[] { "IdProcessingFile", "IdDataMassLoading_UpdateMaterialDescriptionSpanish", "Status" };
            grdDataMassLoading.Columns.Clear();

            BoundField _fieldMaterialNumber = new BoundField();
            _fieldMaterialNumber.DataField = "MaterialNumber";
            _fieldMaterialNumber.HeaderText = Resources.SupplyTrack.MaterialNumber;
            DataControlField _columnMaterialNumber = _fieldMaterialNumber;
            grdDataMassLoading.Columns.Add(_columnMaterialNumber);

            BoundField _fieldMaterialType = new BoundField();
            _fieldMaterialType.DataField = "MaterialType";
            _fieldMaterialType.HeaderText = Resources.SupplyTrack.MaterialType;
            DataControlField _columnMaterialType = _fieldMaterialType;
            grdDataMassLoading.Columns.Add(_columnMaterialType);

            // The SpanishDescription property is shown under the PartDescriptionSpa header
            // resource.
            BoundField _fieldSpanishDescription = new BoundField();
            _fieldSpanishDescription.DataField = "SpanishDescription";
            _fieldSpanishDescription.HeaderText = Resources.SupplyTrack.PartDescriptionSpa;
            DataControlField _columnSpanishDescription = _fieldSpanishDescription;
            grdDataMassLoading.Columns.Add(_columnSpanishDescription);

            // With only three bound columns, Status lands at index 3 and Log at index 4.
            TemplateField _colummnStatus = new TemplateField();
            _colummnStatus.HeaderText = Resources.SupplyTrack.Status;
            grdDataMassLoading.Columns.Add(_colummnStatus);
            _colummnStatus.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoading_UpdateMaterialDescriptionSpanish");


            TemplateField _columnLog = new TemplateField();
            _columnLog.HeaderText = Resources.SupplyTrack.Log;
            grdDataMassLoading.Columns.Add(_columnLog);
            _columnLog.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoading_UpdateMaterialDescriptionSpanish");

            // Same delete-checkbox column as the other layouts, appended last.
            TemplateField _columnChkDelete = new TemplateField();
            _columnChkDelete.HeaderTemplate = new GridViewGralTemplate("chkAll");
            var _column = new GridViewGralTemplate("CanDeleted");
            _columnChkDelete.ItemTemplate = _column;

            grdDataMassLoading.Columns.Add(_columnChkDelete);

            // As in fillEntryNumbers, only null skips filtering. An empty string keeps every row,
            // and whitespace-only text is treated as a real search.
            if (search != null)
            {
                // A row is kept if any one of the three fields contains the text. For example,
                // "TORN" matches MaterialNumber "TORN-01" or a description containing "TORNILLO",
                // but not "tornillo", because Contains is case-sensitive.
                grdDataMassLoading.DataSource = lst.Where(d => d.MaterialNumber.Contains(search) || d.MaterialType.Contains(search) || d.SpanishDescription.Contains(search)).ToList();
            }
            else
            {
                grdDataMassLoading.DataSource = lst;
            }

            grdDataMassLoading.DataBind();
        }

        /// <summary>
        /// Lays out the grid for material-substitute records, covering model, material, validity
        /// dates, the substitute, its quantities and priority, and binds them. The search text
        /// matches the model, material or substitute number.
        /// </summary>
        public void fillMaterialSubstitute(IList<DataMassLoading_MaterialSubstitute> lst, string search)
        {
            // IdDataMassLoading_MaterialSubstitute keys each row and is passed to the Status and
            // Log templates.
            grdDataMassLoading.DataKeyNames = new string[] { "IdProcessingFile", "IdDataMassLoading_MaterialSubstitute", "Status" };
            grdDataMassLoading.Columns.Clear();

            BoundField _fieldModelNumber = new BoundField();
            _fieldModelNumber.DataField = "ModelNumber";
            _fieldModelNumber.HeaderText = Resources.SupplyTrack.ModelNumber;
            DataControlField _columnModelNumber = _fieldModelNumber;
            grdDataMassLoading.Columns.Add(_columnModelNumber);

            BoundField _fieldMaterialNumber = new BoundField();
            _fieldMaterialNumber.DataField = "MaterialNumber";
            _fieldMaterialNumber.HeaderText = Resources.SupplyTrack.MaterialNumber;
            DataControlField _columnMaterial = _fieldMaterialNumber;
            grdDataMassLoading.Columns.Add(_columnMaterial);

            // StartDate and EndDate are bound with no format string, so their display depends on
            // the property type and the current culture.
            BoundField _fieldStartDate = new BoundField();
            _fieldStartDate.DataField = "StartDate";
            _fieldStartDate.HeaderText = Resources.SupplyTrack.StartDate;
            DataControlField _columnStartDate = _fieldStartDate;
            grdDataMassLoading.Columns.Add(_columnStartDate);

            BoundField _fieldEndDate = new BoundField();
            _fieldEndDate.DataField = "EndDate";
            _fieldEndDate.HeaderText = Resources.SupplyTrack.EndDate;
            DataControlField _columnEndDate = _fieldEndDate;
            grdDataMassLoading.Columns.Add(_columnEndDate);

            BoundField _fieldMaterialSubstituteNumber = new BoundField();
            _fieldMaterialSubstituteNumber.DataField = "MaterialSubstituteNumber";
            _fieldMaterialSubstituteNumber.HeaderText = Resources.SupplyTrack.MaterialSubstitute;
            DataControlField _columnMaterialSubstitute = _fieldMaterialSubstituteNumber;
            grdDataMassLoading.Columns.Add(_columnMaterialSubstitute);

            BoundField _fieldMaterialSubstituteType = new BoundField();
            _fieldMaterialSubstituteType.DataField = "MaterialSubstituteType";
            // The substitute's type column reuses the MaterialType header resource, so it carries
            // the same header text as a plain material-type column.
            _fieldMaterialSubstituteType.HeaderText = Resources.SupplyTrack.MaterialType;
            DataControlField _columnMaterialSubstituteType = _fieldMaterialSubstituteType;
            grdDataMassLoading.Columns.Add(_columnMaterialSubstituteType);

            // Required, scrap and waste quantities follow one another, then priority. All are
            // shown as plain bound values.
            BoundField _fieldRequiredQty = new BoundField();
            _fieldRequiredQty.DataField = "RequiredQty";
            _fieldRequiredQty.HeaderText = Resources.SupplyTrack.RequiredQuantity;
            DataControlField _columnRequiredQty = _fieldRequiredQty;
            grdDataMassLoading.Columns.Add(_columnRequiredQty);

            BoundField _fieldScrapQty = new BoundField();
            _fieldScrapQty.DataField = "ScrapQty";
            _fieldScrapQty.HeaderText = Resources.SupplyTrack.ScrapQuantity;
            DataControlField _columnScrapQty = _fieldScrapQty;
            grdDataMassLoading.Columns.Add(_columnScrapQty);

            BoundField _fieldWasteQty = new BoundField();
            _fieldWasteQty.DataField = "WasteQty";
            _fieldWasteQty.HeaderText = Resources.SupplyTrack.WasteQuantity;
            DataControlField _columnWasteQty = _fieldWasteQty;
            grdDataMassLoading.Columns.Add(_columnWasteQty);

            BoundField _fieldPriority = new BoundField();
            _fieldPriority.DataField = "Priority";
            _fieldPriority.HeaderText = Resources.SupplyTrack.Priority;
            DataControlField _columnPriority = _fieldPriority;
            grdDataMassLoading.Columns.Add(_columnPriority);

            // Status and Log come after the ten bound columns, at index 10 and 11.
            TemplateField _colummnStatus = new TemplateField();
            _colummnStatus.HeaderText = Resources.SupplyTrack.Status;
            grdDataMassLoading.Columns.Add(_colummnStatus);
            _colummnStatus.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoading_MaterialSubstitute");


            TemplateField _columnLog = new TemplateField();
            _columnLog.HeaderText = Resources.SupplyTrack.Log;
            grdDataMassLoading.Columns.Add(_columnLog);
            _columnLog.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoading_MaterialSubstitute");

            // The checkbox column is again appended last, after Log.
            TemplateField _columnChkDelete = new TemplateField();
            _columnChkDelete.HeaderTemplate = new GridViewGralTemplate("chkAll");
            var _column = new GridViewGralTemplate("CanDeleted");
            _columnChkDelete.ItemTemplate = _column;

            grdDataMassLoading.Columns.Add(_columnChkDelete);

            // Only null skips filtering. An empty string passes this test and keeps every row,
            // because each Contains("") call is true.
            if (search != null)
            {
                // Example: with search "M5", a row matches if its ModelNumber, MaterialNumber or
                // MaterialSubstituteNumber contains "M5". Dates, quantities and priority are never
                // searched. The match is case-sensitive, so "m5" would not match "M5".
                grdDataMassLoading.DataSource = lst.Where(d => d.ModelNumber.Contains(search) || d.MaterialNumber.Contains(search) || d.MaterialSubstituteNumber.Contains(search)).ToList();
            }
            else
            {
                grdDataMassLoading.DataSource = lst;
            }

            // Binding happens last, after the columns and the data source are set, as in every
            // other fill method. It creates the rows, their DataKeys and the template controls for
            // this layout.
            grdDataMassLoading.DataBind();
        }
    }
}
