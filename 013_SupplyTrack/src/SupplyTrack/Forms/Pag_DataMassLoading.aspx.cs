/*
 * Sets up and binds the page's single GridView, grdDataMassLoading, for one of six kinds of
 * mass-loaded records: DataMassLoading_PartsGroup, _MaterialGroup,
 * _ActualBOMConsumptionsByInvoice, _PermisosXMaterial, _IdentificadoresXMaterial and
 * _RelInvoicesToPedimento. Each fill method runs the same sequence: set DataKeyNames, clear the
 * columns, add bound columns for that record type, add a Status template, a Log template and a
 * checkbox column, then assign the data source and call DataBind. All the methods share one grid,
 * so the method called last decides its columns and keys. The caller must pass a list whose items
 * match the method.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_DataMassLoading : SupplyTrackPage
    {        

        #region "FillGrids"
        /// <summary>
        /// Turns the grid into a parts-group view with five columns: MaterialNumber, Name, Status,
        /// Log and the checkbox column. Any columns and keys set by an earlier fill call are
        /// replaced.
        /// </summary>
        public void fillPartsGroupGrid(IList<DataMassLoading_PartsGroup> lstPartsGroup, string search)
        {

            // For each row, GridView keeps these three property values in DataKeys, so postback
            // code can read a row's processing file id, record id and status without a visible
            // column. Every item must expose all three properties, or DataBind throws.
            grdDataMassLoading.DataKeyNames = new[] { "IdProcessingFile", "IdPartsGroup", "Status" };
            // The same grid serves every record type. Without this clear, the new columns would be
            // appended after the old ones, so calling this method twice in one request would give
            // ten columns instead of five.
            grdDataMassLoading.Columns.Clear();

            // A BoundField reads its DataField by property name during DataBind. Its header comes
            // from the SupplyTrack resource class, so the text follows the current UI culture.
            BoundField bfCode = new BoundField { DataField = "MaterialNumber", HeaderText = Resources.SupplyTrack.MaterialNumber };
            grdDataMassLoading.Columns.Add(bfCode);

            // bfCode is only a handle. Assigning a new BoundField leaves the previous one in
            // Columns, and each Add appends to the end, so the order of these statements is the
            // left-to-right order on screen.
            bfCode = new BoundField { DataField = "Name", HeaderText = Resources.SupplyTrack.Code };
            grdDataMassLoading.Columns.Add(bfCode);

            // The ItemTemplate is set after the column is added. That works because templates are
            // instantiated per row only at DataBind, and this happens before the call at the end
            // of the method.
            TemplateField templateFieldStatus = new TemplateField { HeaderText = Resources.SupplyTrack.Status };
            grdDataMassLoading.Columns.Add(templateFieldStatus);
            // GridViewItemTemplate gets the property to show and the name of the row id property.
            // The id name matches the second DataKeyNames entry for this grid.
            templateFieldStatus.ItemTemplate = new GridViewItemTemplate("Status", "IdPartsGroup");

            TemplateField templateFieldLog = new TemplateField { HeaderText = Resources.SupplyTrack.Log };
            grdDataMassLoading.Columns.Add(templateFieldLog);
            // The Log column uses the same template class as Status, with LogMessage as the shown
            // property and the same id property.
            templateFieldLog.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdPartsGroup");

            // This column has no HeaderText. Its header is a GridViewGralTemplate built with
            // "chkAll" and its cells one built with "CanDeleted". Its index depends on how many
            // bound columns come before it: 4 here, 5 for material groups, 16 for BOM consumptions
            // and 25 for the invoice-to-pedimento relation.
            TemplateField tmDelete = new TemplateField { HeaderTemplate = new GridViewGralTemplate("chkAll") };
            GridViewGralTemplate tmpDelete = new GridViewGralTemplate("CanDeleted");
            tmDelete.ItemTemplate = tmpDelete;
            grdDataMassLoading.Columns.Add(tmDelete);

            if (search != null)
            {
                grdDataMassLoading.DataSource = lstPartsGroup.Where(x => true).ToList();
            }
            else
            { grdDataMassLoading.DataSource = lstPartsGroup; }

            // Builds the rows from the data source using the column set above. An empty list
            // produces no data rows, and a property missing from the item type surfaces here as an
            // exception.
            grdDataMassLoading.DataBind();
        }

        /// <summary>
        /// Same sequence as the parts-group grid, but with three bound columns (Name, Description,
        /// Culture). Status, Log and the checkbox column end up at indexes 3, 4 and 5.
        /// </summary>
        public void fillMaterialOrderGrid(IList<DataMassLoading_MaterialGroup> lstMaterialGroup, string search)
        {
            // The second key is IdDataMassLoading_MaterialGroup here, not IdPartsGroup. Code
            // reading DataKeys by name must use the name of whichever grid kind is currently
            // bound. Reading by position gets the record id at index 1 in every case.
            grdDataMassLoading.DataKeyNames = new[] { "IdProcessingFile", "IdDataMassLoading_MaterialGroup", "Status" };
            grdDataMassLoading.Columns.Clear();

            BoundField bfCode = new BoundField { DataField = "Name", HeaderText = Resources.SupplyTrack.Code };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "Description", HeaderText = Resources.SupplyTrack.Description };
            grdDataMassLoading.Columns.Add(bfCode);

            // Shows the Culture property as text, with a localized header.
            bfCode = new BoundField { DataField = "Culture", HeaderText = Resources.SupplyTrack.CultureLbl };
            grdDataMassLoading.Columns.Add(bfCode);

            TemplateField templateFieldStatus = new TemplateField { HeaderText = Resources.SupplyTrack.Status };
            grdDataMassLoading.Columns.Add(templateFieldStatus);
            templateFieldStatus.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoading_MaterialGroup");

            TemplateField templateFieldLog = new TemplateField { HeaderText = Resources.SupplyTrack.Log };
            grdDataMassLoading.Columns.Add(templateFieldLog);
            templateFieldLog.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoading_MaterialGroup");

            TemplateField tmDelete = new TemplateField { HeaderTemplate = new GridViewGralTemplate("chkAll") };
            GridViewGralTemplate tmpDelete = new GridViewGralTemplate("CanDeleted");
            tmDelete.ItemTemplate = tmpDelete;
            grdDataMassLoading.Columns.Add(tmDelete);

            if (search != null)
            {
                grdDataMassLoading.DataSource = lstMaterialGroup.Where(x => true).ToList();
            }
            else
            { grdDataMassLoading.DataSource = lstMaterialGroup; }

            grdDataMassLoading.DataBind();
        }

        /// <summary>
        /// The widest grid after the relation grid. Its fourteen bound columns, SalesOrderNumber
        /// through EndDate, put Status at index 14, Log at 15 and the checkbox column at 16, for
        /// seventeen columns in all.
        /// </summary>
        public void fillActualBOMConsumptionsByInvoiceGrid(IList<DataMassLoading_ActualBOMConsumptionsByInvoice> lstActualBOMConsumptionsByInvoice, string search)
        {
            // Items must expose IdDataMassLoading_ActualBOMConsumptionsByInvoice in addition to
            // IdProcessingFile and Status.
            grdDataMassLoading.DataKeyNames = new[] { "IdProcessingFile", "IdDataMassLoading_ActualBOMConsumptionsByInvoice", "Status" };
            grdDataMassLoading.Columns.Clear();

            BoundField bfCode = new BoundField { DataField = "SalesOrderNumber", HeaderText = Resources.SupplyTrack.SaleOrderNo };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "SalesOrderItem", HeaderText = Resources.SupplyTrack.SalesOrderItem };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "SalesInvoiceNumber", HeaderText = Resources.SupplyTrack.SaleInvoice };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "SalesInvoiceItem", HeaderText = Resources.SupplyTrack.SalesInvoiceDetail };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "ModelNumber", HeaderText = Resources.SupplyTrack.ModelNumber };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "PartNumber", HeaderText = Resources.SupplyTrack.PartNumber };
            grdDataMassLoading.Columns.Add(bfCode);

            // RequiredQty and ScrapQty have no DataFormatString, so each value is shown with its
            // default ToString formatting under the request culture.
            bfCode = new BoundField { DataField = "RequiredQty", HeaderText = Resources.SupplyTrack.RequiredQuantity };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "ScrapQty", HeaderText = Resources.SupplyTrack.ScrapQuantity };
            grdDataMassLoading.Columns.Add(bfCode);

            // This header is a literal, so it reads "UOM" whatever the UI culture. The other
            // headers come from resources.
            bfCode = new BoundField { DataField = "UOM", HeaderText = "UOM" };
            grdDataMassLoading.Columns.Add(bfCode);

            // Without a DataFormatString, dates such as RevisionDate, StartDate and EndDate show
            // both date and time in the current culture's default format.
            bfCode = new BoundField { DataField = "RevisionDate", HeaderText = Resources.SupplyTrack.RevisionDate };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "Identifier", HeaderText = Resources.SupplyTrack.Identifier };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "FlexField", HeaderText = Resources.SupplyTrack.FlexField1 };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "StartDate", HeaderText = Resources.SupplyTrack.StartDate };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "EndDate", HeaderText = Resources.SupplyTrack.EndDate };
            grdDataMassLoading.Columns.Add(bfCode);

            TemplateField templateFieldStatus = new TemplateField { HeaderText = Resources.SupplyTrack.Status };
            grdDataMassLoading.Columns.Add(templateFieldStatus);
            templateFieldStatus.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoading_ActualBOMConsumptionsByInvoice");

            TemplateField templateFieldLog = new TemplateField { HeaderText = Resources.SupplyTrack.Log };
            grdDataMassLoading.Columns.Add(templateFieldLog);
            templateFieldLog.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoading_ActualBOMConsumptionsByInvoice");

            TemplateField tmDelete = new TemplateField { HeaderTemplate = new GridViewGralTemplate("chkAll") };
            GridViewGralTemplate tmpDelete = new GridViewGralTemplate("CanDeleted");
            tmDelete.ItemTemplate = tmpDelete;
            grdDataMassLoading.Columns.Add(tmDelete);

            if (search != null)
            {
                grdDataMassLoading.DataSource = lstActualBOMConsumptionsByInvoice.Where(x => true).ToList();
            }
            else
            { grdDataMassLoading.DataSource = lstActualBOMConsumptionsByInvoice; }

            grdDataMassLoading.DataBind();
        }

        /// <summary>
        /// Three bound columns, ClavePermiso, NumeroMaterial and Tipo, with literal Spanish
        /// headers. Only the Status and Log headers change with the UI culture. The checkbox column
        /// lands at index 5.
        /// </summary>
        public void fillPermisosXMaterialGrid(IList<DataMassLoading_PermisosXMaterial> lstPermisosXMaterial, string search)
        {
            // The record id key is IdDataMassLoading_PermisosXMaterial, so items must expose a
            // property with that exact name.
            grdDataMassLoading.DataKeyNames = new[] { "IdProcessingFile", "IdDataMassLoading_PermisosXMaterial", "Status" };
            grdDataMassLoading.Columns.Clear();

            BoundField bfCode = new BoundField { DataField = "ClavePermiso", HeaderText = "Clave" };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "NumeroMaterial", HeaderText = "Numero de Material" };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "Tipo", HeaderText = "Tipo" };
            grdDataMassLoading.Columns.Add(bfCode);

            TemplateField templateFieldStatus = new TemplateField { HeaderText = Resources.SupplyTrack.Status };
            grdDataMassLoading.Columns.Add(templateFieldStatus);
            templateFieldStatus.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoading_PermisosXMaterial");

            TemplateField templateFieldLog = new TemplateField { HeaderText = Resources.SupplyTrack.Log };
            grdDataMassLoading.Columns.Add(templateFieldLog);
            templateFieldLog.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoading_PermisosXMaterial");

            TemplateField tmDelete = new TemplateField { HeaderTemplate = new GridViewGralTemplate("chkAll") };
            GridViewGralTemplate tmpDelete = new GridViewGralTemplate("CanDeleted");
            tmDelete.ItemTemplate = tmpDelete;
            grdDataMassLoading.Columns.Add(tmDelete);

            if (search != null)
            {
                grdDataMassLoading.DataSource = lstPermisosXMaterial.Where(x => true).ToList();
            }
            else
            { grdDataMassLoading.DataSource = lstPermisosXMaterial; }

            grdDataMassLoading.DataBind();
        }

        /// <summary>
        /// Seven bound columns, from ClaveIdentificador to ClavePedimento, all with resource
        /// headers. Status is at index 7, Log at 8 and the checkbox column at 9.
        /// </summary>
        public void fillIdentificadoresXMaterial(IList<DataMassLoading_IdentificadoresXMaterial> lstIdentificadoresXMaterial, string search)
        {
            grdDataMassLoading.DataKeyNames = new[] { "IdProcessingFile", "IdDataMassLoading_IdentificadoresXMaterial", "Status" };
            grdDataMassLoading.Columns.Clear();

            BoundField bfCode = new BoundField { DataField = "ClaveIdentificador", HeaderText = Resources.SupplyTrack.ClaveIdentificador };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "NumeroMaterial", HeaderText = Resources.SupplyTrack.MaterialNumber };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "TipoMaterial", HeaderText = Resources.SupplyTrack.MaterialType };
            grdDataMassLoading.Columns.Add(bfCode);

            // The three Complemento properties are shown as three separate columns in numeric
            // order.
            bfCode = new BoundField { DataField = "Complemento1", HeaderText = Resources.SupplyTrack.Complement1 };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "Complemento2", HeaderText = Resources.SupplyTrack.Complement2 };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "Complemento3", HeaderText = Resources.SupplyTrack.complement3 };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "ClavePedimento", HeaderText = Resources.SupplyTrack.ClavePedimento };
            grdDataMassLoading.Columns.Add(bfCode);

            TemplateField templateFieldStatus = new TemplateField { HeaderText = Resources.SupplyTrack.Status };
            grdDataMassLoading.Columns.Add(templateFieldStatus);
            templateFieldStatus.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoading_IdentificadoresXMaterial");

            TemplateField templateFieldLog = new TemplateField { HeaderText = Resources.SupplyTrack.Log };
            grdDataMassLoading.Columns.Add(templateFieldLog);
            templateFieldLog.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoading_IdentificadoresXMaterial");

            TemplateField tmDelete = new TemplateField { HeaderTemplate = new GridViewGralTemplate("chkAll") };
            GridViewGralTemplate tmpDelete = new GridViewGralTemplate("CanDeleted");
            tmDelete.ItemTemplate = tmpDelete;
            grdDataMassLoading.Columns.Add(tmDelete);

            if (search != null)
            {
                grdDataMassLoading.DataSource = lstIdentificadoresXMaterial.Where(x => true).ToList();
            }
            else
            { grdDataMassLoading.DataSource = lstIdentificadoresXMaterial; }

            grdDataMassLoading.DataBind();
        }

        /// <summary>
        /// Builds the largest column set: twenty-three bound columns, then Status at index 23, Log
        /// at 24 and the checkbox column at 25, for twenty-six in all.
        /// </summary>
        public void fillRelInvoicesToPedimento(IList<DataMassLoading_RelInvoicesToPedimento> lstRelInvoicesToPedimento, string search)
        {
            // This key name has no underscore after DataMassLoading, unlike the other grids. Items
            // must expose IdDataMassLoadingRelInvoicesToPedimento exactly as spelled, and the
            // templates below use the same spelling.
            grdDataMassLoading.DataKeyNames = new[] { "IdProcessingFile", "IdDataMassLoadingRelInvoicesToPedimento", "Status" };
            grdDataMassLoading.Columns.Clear();

            BoundField bfCode = new BoundField { DataField = "NumeroPedimento", HeaderText = Resources.SupplyTrack.ImportExportForm };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "Patente", HeaderText = Resources.SupplyTrack.PatentNumber };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "Aduana", HeaderText = Resources.SupplyTrack.CustomNumber };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "SecPartida", HeaderText = Resources.SupplyTrack.Section };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "NumeroFactura", HeaderText = Resources.SupplyTrack.InvoiceNumber };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "NumeroParte", HeaderText = Resources.SupplyTrack.Part };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "NumeroClienteProveedor", HeaderText = Resources.SupplyTrack.SupplierCustomerNumber };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "Item", HeaderText = Resources.SupplyTrack.LineNumber };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "Fraccion", HeaderText = Resources.SupplyTrack.FraccionHTS };
            grdDataMassLoading.Columns.Add(bfCode);

            // Two quantity columns in the UMC unit follow each other, one taken from the invoice
            // and one from the pedimento, followed by the UMCPedimento unit itself.
            bfCode = new BoundField { DataField = "CantidadUMCFactura", HeaderText = Resources.SupplyTrack.QuantityUMC };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "CantidadUMCPedimento", HeaderText = Resources.SupplyTrack.CantidadUMCPedimento };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "UMCPedimento", HeaderText = Resources.SupplyTrack.UnitMeasure };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "UMPlanta", HeaderText = Resources.SupplyTrack.PMU };
            grdDataMassLoading.Columns.Add(bfCode);

            // The initial and current UMP quantities sit next to each other, followed by the UMT
            // quantity and its unit.
            bfCode = new BoundField { DataField = "CantidadUMPInicial", HeaderText = Resources.SupplyTrack.InitialQuantityUMP };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "CantidadUMPActual", HeaderText = Resources.SupplyTrack.CurrentQuantityUMP };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "CantidadUMT", HeaderText = Resources.SupplyTrack.QuantityUMT };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "UMT", HeaderText = Resources.SupplyTrack.TUM };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "CodigoPaisOrigen", HeaderText = Resources.SupplyTrack.OriginCountry };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "Identificador", HeaderText = Resources.SupplyTrack.Identifier };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "Sector", HeaderText = Resources.SupplyTrack.Sector };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "Tasa", HeaderText = Resources.SupplyTrack.Tax };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "CodigoPaisOrigen", HeaderText = Resources.SupplyTrack.OriginCountry };
            grdDataMassLoading.Columns.Add(bfCode);

            bfCode = new BoundField { DataField = "ValuationMethod", HeaderText = Resources.SupplyTrack.ValorationMethod };
            grdDataMassLoading.Columns.Add(bfCode);

            // After twenty-three bound columns, this Status column is the twenty-fourth, at index
            // 23.
            TemplateField templateFieldStatus = new TemplateField { HeaderText = Resources.SupplyTrack.Status };
            grdDataMassLoading.Columns.Add(templateFieldStatus);
            templateFieldStatus.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoadingRelInvoicesToPedimento");

            TemplateField templateFieldLog = new TemplateField { HeaderText = Resources.SupplyTrack.Log };
            grdDataMassLoading.Columns.Add(templateFieldLog);
            templateFieldLog.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoadingRelInvoicesToPedimento");

            TemplateField tmDelete = new TemplateField { HeaderTemplate = new GridViewGralTemplate("chkAll") };
            GridViewGralTemplate tmpDelete = new GridViewGralTemplate("CanDeleted");
            tmDelete.ItemTemplate = tmpDelete;
            grdDataMassLoading.Columns.Add(tmDelete);

            if (!string.IsNullOrWhiteSpace(search))
            {
                grdDataMassLoading.DataSource = lstRelInvoicesToPedimento.Where(x => true).ToList();
            }
            else
            { grdDataMassLoading.DataSource = lstRelInvoicesToPedimento; }

            // Binds the relation rows. Every bound DataField and all three keys must resolve on
            // DataMassLoading_RelInvoicesToPedimento, or this call throws.
            grdDataMassLoading.DataBind();
        }
        #endregion
    }
}
