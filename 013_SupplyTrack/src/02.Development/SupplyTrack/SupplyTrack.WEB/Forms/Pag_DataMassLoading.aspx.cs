/*
 * Builds the page's single mass-loading results grid, which shows one of six kinds of loaded rows,
 * and refreshes it for the file picked in the progress bar. Refresh_OnClick reads the processing
 * file id from stcProgressBar. When the id is positive, it stores the id in the page and passes it
 * to dataMassLoadingTable and RefreshPage. Each fill method follows the same sequence on the
 * shared grdDataMassLoading: it sets the data keys, clears the old columns, and adds bound columns
 * for that row type. It then adds Status, Log and a delete-checkbox column, binds the list
 * (optionally filtered by an exact-match search value), and calls DataBind. Because every fill
 * method rebuilds the same grid, the layout on screen always belongs to the last fill method
 * called.
 */
using SupplyTrack.Common;
using SupplyTrack.Objects;
using SupplyTrack.WEB.Controls;
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using Resources;
using System.Linq;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_DataMassLoading : SupplyTrackPage
    {
        #region Events

        /// <summary>
        /// Works only when the progress bar reports an id above zero; for zero or a negative id the
        /// handler does nothing, so the page keeps its current grid and the delete button keeps its
        /// current visibility.
        /// </summary>
        public void Refresh_OnClick(Object sender, EventArgs e)
        {
            int IdProcessingFile = this.stcProgressBar.IdProcessingFile;
            if (IdProcessingFile > 0)
            {
                // The id is saved to the page's idProcessingFile member before the two calls below
                // run, so the page-level value and the argument passed to them agree.
                this.idProcessingFile = IdProcessingFile;
                // The delete button is shown only on this path, after a positive file id is known.
                this.btnDelete.Visible = true;
                // Both calls get the same id that was just stored; the grid content and the page
                // refresh are driven from that one value.
                this.dataMassLoadingTable(IdProcessingFile);
                this.RefreshPage(IdProcessingFile);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Rebuilds the grid for actual BOM rows. A non-null search keeps only rows whose
        /// SalesOrderNumber equals it exactly, using ordinal string equality. A null search shows
        /// every row. An empty string is not null, so it filters for rows whose sales order is
        /// empty. Unlike most of the other fill methods, this one always sorts its rows.
        /// </summary>
        public void fillActualBOMGrid(IList<DataMassLoading_ActualBOM> lstActualBOM, string search)
        {
            // Every row gets three keys, read by name from DataMassLoading_ActualBOM during
            // DataBind. If a name here does not match a property, binding fails, so these strings
            // must follow any rename of the row type.
            this.grdDataMassLoading.DataKeyNames = new string[] { "IdProcessingFile", "IdDataMassLoading_ActualBOM", "Status" };
            // The grid is shared by all fill methods, so its old columns must be removed first.
            // Without this, each call would append its columns after those of the previous row
            // type.
            this.grdDataMassLoading.Columns.Clear();
            BoundField field; ;

            // Each BoundField pulls the property named in DataField from the row object. A
            // misspelt name fails only at DataBind, not at compile time. The order of the Add
            // calls is the left-to-right column order on screen.
            field = new BoundField();
            field.DataField = "SalesOrderNumber";
            field.HeaderText = Resources.SupplyTrack.SalesOrder;
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "LineNumber";
            field.HeaderText = Resources.SupplyTrack.LineNumber;
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "REV";
            field.HeaderText = Resources.SupplyTrack.RebillingReverseType;
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "ModelNumber";
            field.HeaderText = Resources.SupplyTrack.ModelNumber;
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "PartNumber";
            field.HeaderText = Resources.SupplyTrack.PartNum;
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "FlexField";
            field.HeaderText = Resources.SupplyTrack.FlexField1;
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "RequiredQuantity";
            field.HeaderText = Resources.SupplyTrack.RequiredQuantity;
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "Scrap";
            field.HeaderText = Resources.SupplyTrack.Scrap;
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "UOM";
            field.HeaderText = Resources.SupplyTrack.UnitOfMeasure;
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "TypeUOM";
            field.HeaderText = Resources.SupplyTrack.TypeUOM;
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "Subassembly";
            field.HeaderText = Resources.SupplyTrack.Subassembly;
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "Item";
            field.HeaderText = Resources.SupplyTrack.Item;
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "StartDate";
            field.HeaderText = Resources.SupplyTrack.StartDate;
            this.grdDataMassLoading.Columns.Add(field);

            // The Status and Log columns are added to the grid before their ItemTemplate is set.
            // This still takes effect because the grid holds the same TemplateField object, and
            // templates are used only when DataBind runs at the end.
            TemplateField status = new TemplateField();
            status.HeaderText = Resources.SupplyTrack.Status;
            this.grdDataMassLoading.Columns.Add(status);
            // The template receives the field to show and the name of this row type's id property.
            // That id name differs for each row type, so it must match the second data key above.
            status.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoading_ActualBOM");

            TemplateField log = new TemplateField();
            log.HeaderText = Resources.SupplyTrack.Log;
            this.grdDataMassLoading.Columns.Add(log);
            log.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoading_ActualBOM");

            // The last column holds the delete checkboxes: the header template gets "chkAll" and
            // each row's template gets "CanDeleted".
            TemplateField chkGrdDelete = new TemplateField();
            chkGrdDelete.HeaderTemplate = new GridViewGralTemplate("chkAll");
            GridViewGralTemplate templateField = new GridViewGralTemplate("CanDeleted");
            chkGrdDelete.ItemTemplate = templateField;
            this.grdDataMassLoading.Columns.Add(chkGrdDelete);

            // With a search value, rows are filtered first and then ordered by SalesOrderNumber,
            // then LineNumber. For example, rows (B,1), (A,3), (A,2) come out as (A,2), (A,3),
            // (B,1). ToList materialises the query, so the grid binds to a fixed list, not a
            // deferred query.
            if (search != null)
            {
                this.grdDataMassLoading.DataSource = lstActualBOM
                    .Where(c => c.SalesOrderNumber == search)
                    .OrderBy(c => c.SalesOrderNumber)
                    .ThenBy(c => c.LineNumber).ToList();
            }
            else
            {
                // Without a search value, the same two-level ordering is applied to the whole
                // list, so both branches show rows in the same order.
                this.grdDataMassLoading.DataSource = lstActualBOM.OrderBy(c => c.SalesOrderNumber)
                .ThenBy(c => c.LineNumber).ToList();
            }

            // DataBind creates the rows from the columns built above; any column added after this
            // call would not show until the grid is bound again.
            this.grdDataMassLoading.DataBind();
        }

        /// <summary>
        /// Rebuilds the grid for inventory adjustment rows. A non-null search matches
        /// MaterialNumber exactly. The rows are not sorted, so they appear in the order of the list
        /// passed in.
        /// </summary>
        public void fillInventoryAdjustmentsGrid(IList<DataMassLoading_InventoryAdjustments> lstInventoryAdjustments, string search)
        {
            // Keys use the row type's IdDataMassLoading_InventoryAdjustment property, the same id
            // name later passed to the Status and Log templates.
            this.grdDataMassLoading.DataKeyNames = new string[] { "IdProcessingFile", "IdDataMassLoading_InventoryAdjustment", "Status" };
            this.grdDataMassLoading.Columns.Clear();
            BoundField field; ;

            field = new BoundField();
            field.DataField = "MaterialNumber";
            field.HeaderText = Resources.SupplyTrack.MaterialNumber;
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "Quantity";
            field.HeaderText = Resources.SupplyTrack.Quantity;
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "PUM";
            field.HeaderText = Resources.SupplyTrack.PUM;
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "AUM";
            field.HeaderText = Resources.SupplyTrack.AUM;
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "ConversionFactor";
            field.HeaderText = Resources.SupplyTrack.ConversionFactor;
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "ConversionSupplier";
            // This header is a literal string, not a resource lookup, so it does not change with
            // the resource culture as the other headers do.
            field.HeaderText = "Conversion Supplier";
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "Reference";
            field.HeaderText = Resources.SupplyTrack.Reference;
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "Explanation";
            field.HeaderText = Resources.SupplyTrack.Explanation;
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "Class";
            field.HeaderText = Resources.SupplyTrack.Class;
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "ModifiedDate";
            field.HeaderText = Resources.SupplyTrack.ModifiedDate;
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "AdjustmentType";
            field.HeaderText = Resources.SupplyTrack.AdjusmentType;
            this.grdDataMassLoading.Columns.Add(field);

            TemplateField status = new TemplateField();
            status.HeaderText = Resources.SupplyTrack.Status;
            this.grdDataMassLoading.Columns.Add(status);
            status.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoading_InventoryAdjustment");

            TemplateField log = new TemplateField();
            log.HeaderText = Resources.SupplyTrack.Log;
            this.grdDataMassLoading.Columns.Add(log);
            log.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoading_InventoryAdjustment");

            TemplateField chkGrdDelete = new TemplateField();
            chkGrdDelete.HeaderTemplate = new GridViewGralTemplate("chkAll");
            GridViewGralTemplate templateField = new GridViewGralTemplate("CanDeleted");
            chkGrdDelete.ItemTemplate = templateField;
            this.grdDataMassLoading.Columns.Add(chkGrdDelete);

            // Only the filtered branch copies rows into a new list; the other branch binds the
            // caller's list itself.
            if (search != null)
            {
                this.grdDataMassLoading.DataSource = lstInventoryAdjustments.Where(c => c.MaterialNumber == search).ToList();
            }
            else
            {
                // With no search, the caller's list is bound unchanged, keeping its own order.
                this.grdDataMassLoading.DataSource = lstInventoryAdjustments;
            }

            this.grdDataMassLoading.DataBind();
        }

        /// <summary>
        /// Rebuilds the grid for consumption order rows. A non-null search matches ModelNumber
        /// exactly, and the list keeps its given order.
        /// </summary>
        public void fillConsumptionsOrderGrid(IList<DataMassLoading_ConsumptionsOrder> lstConsumptionsOrder, string search)
        {
            // The id key here is IdDataMassLoading_ConsumptionOrders (plural Orders), and the
            // Status and Log templates below use the same spelling; both must match the row type's
            // property name.
            this.grdDataMassLoading.DataKeyNames = new string[] { "IdProcessingFile", "IdDataMassLoading_ConsumptionOrders", "Status" };
            this.grdDataMassLoading.Columns.Clear();
            BoundField field; ;

            field = new BoundField();
            field.DataField = "ModelNumber";
            field.HeaderText = Resources.SupplyTrack.ModelNumber;
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "ModelUnitOfMeasure";
            field.HeaderText = Resources.SupplyTrack.ModelUnitMeasurement;
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "WorkOrderNumber";
            field.HeaderText = Resources.SupplyTrack.WorkOrder;
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "ProductQuantity";
            field.HeaderText = Resources.SupplyTrack.ProductQuantity;
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "Date";
            field.HeaderText = Resources.SupplyTrack.Date;
            this.grdDataMassLoading.Columns.Add(field);

            // The SalesOrderNumber column uses the SalesOrders resource for its header, while the
            // actual BOM grid uses SalesOrder for the same field.
            field = new BoundField();
            field.DataField = "SalesOrderNumber";
            field.HeaderText = Resources.SupplyTrack.SalesOrders;
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "PartNumber";
            field.HeaderText = Resources.SupplyTrack.PartNum;
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "PartUnitOfMeasure";
            field.HeaderText = Resources.SupplyTrack.PartUnitMeasurement;
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "Incorporated";
            field.HeaderText = Resources.SupplyTrack.Incorporated;
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "Scrap";
            field.HeaderText = Resources.SupplyTrack.Scrap;
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "Wastage";
            field.HeaderText = Resources.SupplyTrack.Wastage;
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "Variance";
            field.HeaderText = Resources.SupplyTrack.Variance;
            this.grdDataMassLoading.Columns.Add(field);

            TemplateField status = new TemplateField();
            status.HeaderText = Resources.SupplyTrack.Status;
            this.grdDataMassLoading.Columns.Add(status);
            status.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoading_ConsumptionOrders");

            TemplateField log = new TemplateField();
            log.HeaderText = Resources.SupplyTrack.Log;
            this.grdDataMassLoading.Columns.Add(log);
            log.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoading_ConsumptionOrders");

            TemplateField chkGrdDelete = new TemplateField();
            chkGrdDelete.HeaderTemplate = new GridViewGralTemplate("chkAll");
            GridViewGralTemplate templateField = new GridViewGralTemplate("CanDeleted");
            chkGrdDelete.ItemTemplate = templateField;
            this.grdDataMassLoading.Columns.Add(chkGrdDelete);

            // The filter compares the search value with ModelNumber, the first column of this
            // layout.
            if (search != null)
            {
                this.grdDataMassLoading.DataSource = lstConsumptionsOrder.Where(c => c.ModelNumber == search).ToList();
            }
            else
            {
                this.grdDataMassLoading.DataSource = lstConsumptionsOrder;
            }

            this.grdDataMassLoading.DataBind();
        }

        /// <summary>
        /// Rebuilds the grid for material variance rows, with four data columns. A non-null search
        /// matches PartNumber exactly, and rows keep their given order.
        /// </summary>
        public void fillMaterialVariancesGrid(IList<DataMassLoading_MaterialVariances> lstMaterialVariances, string search)
        {
            this.grdDataMassLoading.DataKeyNames = new string[] { "IdProcessingFile", "IdDataMassLoading_MaterialVariances", "Status" };
            this.grdDataMassLoading.Columns.Clear();
            BoundField field; ;

            field = new BoundField();
            field.DataField = "PartNumber";
            field.HeaderText = Resources.SupplyTrack.PartNumber;
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "VarianceQuantity";
            // Like the Conversion Supplier header, this is a literal string and is not localised
            // through resources.
            field.HeaderText = "Variance Quantity";
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "WorkOrder";
            field.HeaderText = Resources.SupplyTrack.WorkOrder;
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "UnitOfMeasurement";
            field.HeaderText = Resources.SupplyTrack.UnitOfMeasurement;
            this.grdDataMassLoading.Columns.Add(field);

            TemplateField status = new TemplateField();
            status.HeaderText = Resources.SupplyTrack.Status;
            this.grdDataMassLoading.Columns.Add(status);
            status.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoading_MaterialVariances");

            TemplateField log = new TemplateField();
            log.HeaderText = Resources.SupplyTrack.Log;
            this.grdDataMassLoading.Columns.Add(log);
            log.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoading_MaterialVariances");

            TemplateField chkGrdDelete = new TemplateField();
            chkGrdDelete.HeaderTemplate = new GridViewGralTemplate("chkAll");
            GridViewGralTemplate templateField = new GridViewGralTemplate("CanDeleted");
            chkGrdDelete.ItemTemplate = templateField;
            this.grdDataMassLoading.Columns.Add(chkGrdDelete);

            // A row is kept only when PartNumber equals the search value; a row with a null
            // PartNumber never matches a non-null search.
            if (search != null)
            {
                this.grdDataMassLoading.DataSource = lstMaterialVariances.Where(c => c.PartNumber == search).ToList();
            }
            else
            {
                this.grdDataMassLoading.DataSource = lstMaterialVariances;
            }

            this.grdDataMassLoading.DataBind();
        }

        /// <summary>
        /// Rebuilds the grid for parts-by-production-line rows, with only LineNumber and
        /// MaterialNumber as data columns. A non-null search matches LineNumber, not
        /// MaterialNumber.
        /// </summary>
        public void fillPartsByProductionLineGrid(IList<DataMassLoading_PartsByProductionLine> lstPartsByProductionLine, string search)
        {
            // The id key name ends in Lines (plural), and the templates below must use the same
            // spelling.
            this.grdDataMassLoading.DataKeyNames = new string[] { "IdProcessingFile", "IdDataMassLoading_PartsByProductionLines", "Status" };
            this.grdDataMassLoading.Columns.Clear();
            BoundField field; ;

            field = new BoundField();
            field.DataField = "LineNumber";
            field.HeaderText = Resources.SupplyTrack.LineNumber;
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "MaterialNumber";
            field.HeaderText = Resources.SupplyTrack.MaterialNumber;
            this.grdDataMassLoading.Columns.Add(field);

            TemplateField status = new TemplateField();
            status.HeaderText = Resources.SupplyTrack.Status;
            this.grdDataMassLoading.Columns.Add(status);
            status.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoading_PartsByProductionLines");

            TemplateField log = new TemplateField();
            log.HeaderText = Resources.SupplyTrack.Log;
            this.grdDataMassLoading.Columns.Add(log);
            log.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoading_PartsByProductionLines");

            TemplateField chkGrdDelete = new TemplateField();
            chkGrdDelete.HeaderTemplate = new GridViewGralTemplate("chkAll");
            GridViewGralTemplate templateField = new GridViewGralTemplate("CanDeleted");
            chkGrdDelete.ItemTemplate = templateField;
            this.grdDataMassLoading.Columns.Add(chkGrdDelete);

            // The search is compared with LineNumber here, while the other grids that show
            // LineNumber filter on a different field.
            if (search != null)
            {
                this.grdDataMassLoading.DataSource = lstPartsByProductionLine.Where(c => c.LineNumber == search).ToList();
            }
            else
            {
                this.grdDataMassLoading.DataSource = lstPartsByProductionLine;
            }

            this.grdDataMassLoading.DataBind();
        }

        /// <summary>
        /// Rebuilds the grid for material target quantity rows. Unlike the other five layouts, its
        /// data keys leave out Status and it adds two hidden id columns first. A non-null search
        /// matches MaterialNumber exactly, and rows keep their given order.
        /// </summary>
        public void fillMaterialTargetQuantitiesGrid(IList<DataMassLoading_MaterialTargetQuantities> lstMaterialTargetQuantities, string search)
        {
            // Only two keys are declared here, so code that reads a Status data key from this
            // grid's rows would find none.
            this.grdDataMassLoading.DataKeyNames = new string[] { "IdProcessingFile", "IdDataMassLoading_MaterialTargetQuantities" };
            this.grdDataMassLoading.Columns.Clear();
            BoundField field; ;

            // This column is hidden as soon as it is added. Hidden columns are not rendered, so
            // the id stays reachable through DataKeys rather than the cell text.
            field = new BoundField();
            field.DataField = "IdDataMassLoading_MaterialTargetQuantities";
            this.grdDataMassLoading.Columns.Add(field);
            field.Visible = false;

            // The processing file id column is also hidden, so the visible layout starts with
            // MaterialNumber, just as the other grids start with their first data field.
            field = new BoundField();
            field.ItemStyle.Width = 0;
            field.DataField = "IdProcessingFile";
            this.grdDataMassLoading.Columns.Add(field);
            field.Visible = false;

            field = new BoundField();
            field.DataField = "MaterialNumber";
            field.HeaderText = Resources.SupplyTrack.MaterialNumber;
            this.grdDataMassLoading.Columns.Add(field);

            field = new BoundField();
            field.DataField = "TargetQuantity";
            field.HeaderText = Resources.SupplyTrack.TargetQuantity;
            this.grdDataMassLoading.Columns.Add(field);

            // After the hidden columns, the Status, Log and checkbox columns follow the same
            // pattern as the other grids, keyed by IdDataMassLoading_MaterialTargetQuantities.
            TemplateField status = new TemplateField();
            status.HeaderText = Resources.SupplyTrack.Status;
            this.grdDataMassLoading.Columns.Add(status);
            status.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoading_MaterialTargetQuantities");

            TemplateField log = new TemplateField();
            log.HeaderText = Resources.SupplyTrack.Log;
            this.grdDataMassLoading.Columns.Add(log);
            log.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoading_MaterialTargetQuantities");

            TemplateField chkGrdDelete = new TemplateField();
            chkGrdDelete.HeaderTemplate = new GridViewGralTemplate("chkAll");
            GridViewGralTemplate templateField = new GridViewGralTemplate("CanDeleted");
            chkGrdDelete.ItemTemplate = templateField;
            this.grdDataMassLoading.Columns.Add(chkGrdDelete);

            // The filtered branch builds a new list of rows whose MaterialNumber equals the search
            // value; the unfiltered branch binds the caller's list directly.
            if (search != null)
            {
                this.grdDataMassLoading.DataSource = lstMaterialTargetQuantities.Where(c => c.MaterialNumber == search).ToList();
            }
            else
            {
                this.grdDataMassLoading.DataSource = lstMaterialTargetQuantities;
            }

            // Binding here produces the final grid for this row type and replaces whatever layout
            // an earlier fill call had rendered.
            this.grdDataMassLoading.DataBind();
        }
        #endregion
    }
}
