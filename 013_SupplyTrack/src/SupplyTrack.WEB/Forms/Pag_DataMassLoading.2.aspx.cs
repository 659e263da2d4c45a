/*
 * Fills the page's one grid, grdDataMassLoading, with one of four kinds of bulk-loaded records:
 * order details, physical inventory, consumptions by scrap, or units of measure. Each method
 * follows the same steps: set the grid's data keys, clear the old columns, add bound columns for
 * the record's fields, add Status and Log template columns and a checkbox column, then bind either
 * the full list or a filtered one. The grid is shared, so each call replaces the previous column
 * layout and data, and only the most recent call decides what the grid shows. The search text
 * filters rows with a case-insensitive substring match across most of the text fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using SupplyTrack.Resources.Views;
using SupplyTrack.Objects;
using SupplyTrack.Logic;
using SupplyTrack.Shared;
using SupplyTrack.Shared.Constants;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_DataMassLoading : SupplyTrackPage
    {
        /// <summary>
        /// Sets up the grid for order-detail rows and binds lstOrder to it. The items must expose
        /// every DataField and DataKeyName used here as a property, because the GridView reads them
        /// by name when DataBind runs.
        /// </summary>
        public void fillOrderDetailGrid(IList<DataMassLoading_OrderDetail> lstOrder, string search)
        {
            // Each row keeps three keys: the processing file id, the row's own detail id and its
            // Status. Code that handles the selected or checked rows reads these values from the
            // grid's DataKeys.
            grdDataMassLoading.DataKeyNames = new string[] { "IdProcessingFile", "IdDataMassLoadingOrderDetail", "Status" };
            // The Columns collection stays on the grid between calls. Without this clear, a grid
            // that last showed inventory or scrap rows would keep those columns, and the order
            // columns would be added after them.
            grdDataMassLoading.Columns.Clear();

            // Each BoundField shows one item property by name and takes its header from the
            // localized resource strings. Columns appear in the order they are added.
            BoundField col1 = new BoundField();
            col1.DataField = "NumeroOrden";
            col1.HeaderText = Resources.SupplyTrack.OrderNumber;
            grdDataMassLoading.Columns.Add(col1);

            BoundField col2 = new BoundField();
            col2.DataField = "TipoOperacion";
            col2.HeaderText = Resources.SupplyTrack.OperationType;
            grdDataMassLoading.Columns.Add(col2);

            BoundField col3 = new BoundField();
            col3.DataField = "ProveedorCliente";
            // The header joins two resource strings with a slash, for example Supplier "Supplier"
            // and Customer "Customer" give "Supplier/Customer".
            col3.HeaderText = Resources.SupplyTrack.Supplier + "/" + Resources.SupplyTrack.Customer;
            grdDataMassLoading.Columns.Add(col3);

            BoundField col4 = new BoundField();
            col4.DataField = "UbicacionProveedorCliente";
            // The header is built from three resources: Location, a space, then Supplier/Customer.
            // For example, "Location", "Supplier" and "Customer" give "Location
            // Supplier/Customer".
            col4.HeaderText = Resources.SupplyTrack.Location + " " + Resources.SupplyTrack.Supplier + "/" + Resources.SupplyTrack.Customer;
            grdDataMassLoading.Columns.Add(col4);

            BoundField col5 = new BoundField();
            col5.DataField = "Item";
            col5.HeaderText = Resources.SupplyTrack.Item;
            grdDataMassLoading.Columns.Add(col5);

            BoundField col6 = new BoundField();
            col6.DataField = "TipoMaterial";
            col6.HeaderText = Resources.SupplyTrack.MaterialType;
            grdDataMassLoading.Columns.Add(col6);

            BoundField col7 = new BoundField();
            col7.DataField = "ParteModelo";
            col7.HeaderText = Resources.SupplyTrack.PartModel;
            grdDataMassLoading.Columns.Add(col7);

            BoundField col8 = new BoundField();
            col8.DataField = "PrecioUnitario";
            col8.HeaderText = Resources.SupplyTrack.UnitPrice;
            grdDataMassLoading.Columns.Add(col8);

            BoundField col9 = new BoundField();
            col9.DataField = "CantidadUMP";
            col9.HeaderText = Resources.SupplyTrack.QuantityUMP;
            grdDataMassLoading.Columns.Add(col9);

            BoundField col10 = new BoundField();
            col10.DataField = "CantidadUMC";
            col10.HeaderText = Resources.SupplyTrack.QuantityUMC;
            grdDataMassLoading.Columns.Add(col10);

            BoundField col11 = new BoundField();
            col11.DataField = "CantidadOrden";
            col11.HeaderText = Resources.SupplyTrack.OrderQuantity;
            grdDataMassLoading.Columns.Add(col11);

            BoundField col12 = new BoundField();
            col12.DataField = "Descripcion";
            col12.HeaderText = Resources.SupplyTrack.Description;
            grdDataMassLoading.Columns.Add(col12);

            // The UMC and UMP headers are fixed literals, so they are not translated like the
            // other headers.
            BoundField colUMC = new BoundField();
            colUMC.DataField = "UMC";
            colUMC.HeaderText = "UMC";
            grdDataMassLoading.Columns.Add(colUMC);

            BoundField colUMP = new BoundField();
            colUMP.DataField = "UMP";
            colUMP.HeaderText = "UMP";
            grdDataMassLoading.Columns.Add(colUMP);

            BoundField colFechaEntrega = new BoundField();
            colFechaEntrega.DataField = "FechaEntrega";
            colFechaEntrega.HeaderText = Resources.SupplyTrack.DeliveryDate;
            grdDataMassLoading.Columns.Add(colFechaEntrega);

            BoundField colCantidadUMCOriginal = new BoundField();
            colCantidadUMCOriginal.DataField = "CantidadUMCOriginal";
            // This header is the localized QuantityUMC text plus a space and the localized
            // Original text. It sets this column apart from the CantidadUMC column above.
            colCantidadUMCOriginal.HeaderText = Resources.SupplyTrack.QuantityUMC + " " + Resources.SupplyTrack.Original;
            grdDataMassLoading.Columns.Add(colCantidadUMCOriginal);

            BoundField colComentarios = new BoundField();
            colComentarios.DataField = "Comentarios";
            colComentarios.HeaderText = Resources.SupplyTrack.Comments;
            grdDataMassLoading.Columns.Add(colComentarios);

            // The Status and Log columns use templates instead of BoundFields. Each
            // GridViewItemTemplate gets the field to show and the name of the row's id key, which
            // here is IdDataMassLoadingOrderDetail.
            TemplateField colStatus = new TemplateField();
            colStatus.HeaderText = Resources.SupplyTrack.Status;
            grdDataMassLoading.Columns.Add(colStatus);
            // The template is assigned after the column is added. This still works because
            // templates are only instantiated when DataBind creates the rows.
            colStatus.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoadingOrderDetail");

            TemplateField colLog = new TemplateField();
            colLog.HeaderText = Resources.SupplyTrack.Log;
            grdDataMassLoading.Columns.Add(colLog);
            colLog.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoadingOrderDetail");

            // The last column has a header template built from "chkAll" and an item template built
            // from "CanDeleted". The same column closes the layout in all four methods.
            TemplateField templateField = new TemplateField();
            templateField.HeaderTemplate = new GridViewGralTemplate("chkAll");
            GridViewGralTemplate gridViewGralTemplate = new GridViewGralTemplate("CanDeleted");
            templateField.ItemTemplate = gridViewGralTemplate;

            grdDataMassLoading.Columns.Add(templateField);

            // A null, empty or whitespace-only search shows every row. Any other text, including
            // text with surrounding spaces, is matched as given.
            if (!string.IsNullOrWhiteSpace(search))
            {
                // A row is kept if any listed property contains the search text under a
                // case-insensitive ordinal comparison. For example, search "ab" matches
                // NumeroOrden "XAB-12". LogMessage is searched even though it is shown through a
                // template. UMC, UMP, FechaEntrega, CantidadUMCOriginal, Comentarios and Status
                // are not in the condition. ToList turns the result into a concrete list before
                // binding.
                grdDataMassLoading.DataSource = lstOrder.Where(itm => itm.NumeroOrden.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                       itm.TipoOperacion.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                       itm.ProveedorCliente.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                       itm.UbicacionProveedorCliente.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                       itm.Item.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                       itm.TipoMaterial.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                       itm.ParteModelo.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                       itm.PrecioUnitario.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                       itm.CantidadUMP.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                       itm.CantidadUMC.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                       itm.CantidadOrden.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                       itm.Descripcion.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                       itm.LogMessage.Contains(search, StringComparison.OrdinalIgnoreCase)).ToList();
            }
            else
            {
                // With no search, the caller's list is bound as it is, with no copy or filtering.
                grdDataMassLoading.DataSource = lstOrder;
            }
            // DataBind runs after the columns and the data source are both set. The rows are then
            // built from the new columns and the chosen data.
            grdDataMassLoading.DataBind();
        }

        /// <summary>
        /// Sets up the grid for physical-inventory rows. The steps and column types match
        /// fillOrderDetailGrid, but the fields and the id key differ.
        /// </summary>
        public void FillInventarioFisico(IList<DataMassLoading_InventarioFisico> lstInventarioFisico, string search)
        {
            // The row's own key is IdDataMassLoadingInventarioFisico. That name is also passed to
            // the Status and Log templates below, so the two must match the item's property name.
            grdDataMassLoading.DataKeyNames = new string[] { "IdProcessingFile", "IdDataMassLoadingInventarioFisico", "Status" };
            grdDataMassLoading.Columns.Clear();

            // Every field here binds by its property name, so renaming a property on the inventory
            // type requires updating the matching DataField string.
            BoundField col1 = new BoundField();
            col1.DataField = "Company";
            col1.HeaderText = Resources.SupplyTrack.Company;
            grdDataMassLoading.Columns.Add(col1);

            BoundField col2 = new BoundField();
            col2.DataField = "StorageLocation";
            col2.HeaderText = Resources.SupplyTrack.StorageLocation;
            grdDataMassLoading.Columns.Add(col2);

            BoundField col3 = new BoundField();
            col3.DataField = "MaterialNumber";
            col3.HeaderText = Resources.SupplyTrack.MaterialNumber;
            grdDataMassLoading.Columns.Add(col3);

            BoundField col4 = new BoundField();
            col4.DataField = "MaterialType";
            col4.HeaderText = Resources.SupplyTrack.MaterialType;
            grdDataMassLoading.Columns.Add(col4);

            BoundField col5 = new BoundField();
            col5.DataField = "Description";
            // This column uses the DescriptionEng resource for its header, not the Description
            // resource used on the order grid.
            col5.HeaderText = Resources.SupplyTrack.DescriptionEng;
            grdDataMassLoading.Columns.Add(col5);

            BoundField col6 = new BoundField();
            col6.DataField = "Quantity";
            col6.HeaderText = Resources.SupplyTrack.Quantity;
            grdDataMassLoading.Columns.Add(col6);

            BoundField col7 = new BoundField();
            col7.DataField = "UnitOfMeasurement";
            col7.HeaderText = Resources.SupplyTrack.UnitOfMeasurement;
            grdDataMassLoading.Columns.Add(col7);

            BoundField col8 = new BoundField();
            col8.DataField = "Amount";
            col8.HeaderText = Resources.SupplyTrack.Amount;
            grdDataMassLoading.Columns.Add(col8);

            BoundField col9 = new BoundField();
            col9.DataField = "Year";
            col9.HeaderText = Resources.SupplyTrack.Year;
            grdDataMassLoading.Columns.Add(col9);

            BoundField col10 = new BoundField();
            col10.DataField = "Month";
            col10.HeaderText = Resources.SupplyTrack.Month;
            grdDataMassLoading.Columns.Add(col10);

            BoundField col11 = new BoundField();
            col11.DataField = "Consignment";
            col11.HeaderText = Resources.SupplyTrack.Consignment;
            grdDataMassLoading.Columns.Add(col11);

            BoundField col12 = new BoundField();
            col12.DataField = "SpecialStock";
            col12.HeaderText = Resources.SupplyTrack.SpecialStock;
            grdDataMassLoading.Columns.Add(col12);

            // The Status and Log templates receive the inventory id key name. This lets each
            // template link its cell to the row's IdDataMassLoadingInventarioFisico value.
            TemplateField colStatus = new TemplateField();
            colStatus.HeaderText = Resources.SupplyTrack.Status;
            grdDataMassLoading.Columns.Add(colStatus);
            colStatus.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoadingInventarioFisico");

            TemplateField colLog = new TemplateField();
            colLog.HeaderText = Resources.SupplyTrack.Log;
            grdDataMassLoading.Columns.Add(colLog);
            colLog.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoadingInventarioFisico");

            TemplateField templateField = new TemplateField();
            templateField.HeaderTemplate = new GridViewGralTemplate("chkAll");
            GridViewGralTemplate gridViewGralTemplate = new GridViewGralTemplate("CanDeleted");
            templateField.ItemTemplate = gridViewGralTemplate;
            grdDataMassLoading.Columns.Add(templateField);

            // Whitespace-only search text counts as no search, so a query of only spaces shows the
            // whole list.
            if (!string.IsNullOrWhiteSpace(search))
            {
                // The filter covers all twelve bound text fields plus LogMessage. For example,
                // search "2023" matches a row whose Year is "2023", and also any row whose
                // Description contains those digits. Quantity, Amount and Year are compared as
                // text, not as numbers.
                grdDataMassLoading.DataSource = lstInventarioFisico.Where(itm => itm.Company.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                                 itm.StorageLocation.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                                 itm.MaterialNumber.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                                 itm.MaterialType.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                                 itm.Description.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                                 itm.Quantity.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                                 itm.UnitOfMeasurement.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                                 itm.Amount.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                                 itm.Year.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                                 itm.Month.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                                 itm.Consignment.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                                 itm.SpecialStock.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                                 itm.LogMessage.Contains(search, StringComparison.OrdinalIgnoreCase)).ToList();
            }
            else
            {
                grdDataMassLoading.DataSource = lstInventarioFisico;
            }
            grdDataMassLoading.DataBind();
        }

        /// <summary>
        /// Sets up the grid for consumption-by-scrap rows, which have the most columns of the four
        /// layouts: seventeen bound fields.
        /// </summary>
        public void FillConsumptionsByScrap(IList<DataMassLoading_ConsumptionsByScrap> lstConsumptionsByScrap, string search)
        {
            // The row's own key is IdDataMassLoadingConsumptionsByScrap. It must match the id name
            // given to the Status and Log templates further down.
            grdDataMassLoading.DataKeyNames = new string[] { "IdProcessingFile", "IdDataMassLoadingConsumptionsByScrap", "Status" };
            grdDataMassLoading.Columns.Clear();

            // The bound columns run from the sales order and invoice fields to the material,
            // quantity, unit, identifier and date fields, in that order.
            BoundField col1 = new BoundField();
            col1.DataField = "SalesOrderNumber";
            col1.HeaderText = Resources.SupplyTrack.SaleOrder;
            grdDataMassLoading.Columns.Add(col1);

            BoundField col2 = new BoundField();
            col2.DataField = "SalesOrderItem";
            col2.HeaderText = Resources.SupplyTrack.SalesOrderItem;
            grdDataMassLoading.Columns.Add(col2);

            BoundField col3 = new BoundField();
            col3.DataField = "Company";
            col3.HeaderText = Resources.SupplyTrack.Company;
            grdDataMassLoading.Columns.Add(col3);

            BoundField col4 = new BoundField();
            col4.DataField = "SalesInvoiceNumber";
            col4.HeaderText = Resources.SupplyTrack.SaleInvoice;
            grdDataMassLoading.Columns.Add(col4);

            BoundField col5 = new BoundField();
            col5.DataField = "SalesInvoiceItem";
            col5.HeaderText = Resources.SupplyTrack.ItemFactura;
            grdDataMassLoading.Columns.Add(col5);

            BoundField col6 = new BoundField();
            col6.DataField = "ReferenceNumber";
            col6.HeaderText = Resources.SupplyTrack.ReferenceNumber;
            grdDataMassLoading.Columns.Add(col6);

            BoundField col7 = new BoundField();
            col7.DataField = "ModelNumber";
            col7.HeaderText = Resources.SupplyTrack.ModelNumber;
            grdDataMassLoading.Columns.Add(col7);

            BoundField col8 = new BoundField();
            col8.DataField = "Material";
            col8.HeaderText = Resources.SupplyTrack.Material;
            grdDataMassLoading.Columns.Add(col8);

            BoundField col9 = new BoundField();
            col9.DataField = "MaterialType";
            col9.HeaderText = Resources.SupplyTrack.MaterialType;
            grdDataMassLoading.Columns.Add(col9);

            BoundField col10 = new BoundField();
            col10.DataField = "RequiredQty";
            col10.HeaderText = Resources.SupplyTrack.RequiredQty;
            grdDataMassLoading.Columns.Add(col10);

            BoundField col11 = new BoundField();
            col11.DataField = "ScrapQty";
            col11.HeaderText = Resources.SupplyTrack.ScrapQty;
            grdDataMassLoading.Columns.Add(col11);

            BoundField col12 = new BoundField();
            col12.DataField = "UOM";
            col12.HeaderText = Resources.SupplyTrack.UnitOfMeasure;
            grdDataMassLoading.Columns.Add(col12);

            BoundField col13 = new BoundField();
            col13.DataField = "RevisionDate";
            col13.HeaderText = Resources.SupplyTrack.RevisionDate;
            grdDataMassLoading.Columns.Add(col13);

            BoundField col14 = new BoundField();
            col14.DataField = "Identifier";
            col14.HeaderText = Resources.SupplyTrack.Identifier;
            grdDataMassLoading.Columns.Add(col14);

            // FlexField uses a literal header instead of a resource string, so it is not
            // localized.
            BoundField col15 = new BoundField();
            col15.DataField = "FlexField";
            col15.HeaderText = "FlexField";
            grdDataMassLoading.Columns.Add(col15);

            BoundField col16 = new BoundField();
            col16.DataField = "StartDate";
            col16.HeaderText = Resources.SupplyTrack.StartDate;
            grdDataMassLoading.Columns.Add(col16);

            BoundField col17 = new BoundField();
            col17.DataField = "EndDate";
            col17.HeaderText = Resources.SupplyTrack.EndDate;
            grdDataMassLoading.Columns.Add(col17);

            TemplateField colStatus = new TemplateField();
            colStatus.HeaderText = Resources.SupplyTrack.Status;
            grdDataMassLoading.Columns.Add(colStatus);
            colStatus.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoadingConsumptionsByScrap");

            TemplateField colLog = new TemplateField();
            colLog.HeaderText = Resources.SupplyTrack.Log;
            grdDataMassLoading.Columns.Add(colLog);
            colLog.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoadingConsumptionsByScrap");

            TemplateField templateField = new TemplateField();
            templateField.HeaderTemplate = new GridViewGralTemplate("chkAll");
            GridViewGralTemplate gridViewGralTemplate = new GridViewGralTemplate("CanDeleted");
            templateField.ItemTemplate = gridViewGralTemplate;
            grdDataMassLoading.Columns.Add(templateField);

            // An empty or blank search binds the full list, the same as in the other methods.
            if (!string.IsNullOrWhiteSpace(search))
            {
                // Sixteen of the seventeen bound fields plus LogMessage are searched. RequiredQty
                // is shown in the grid but is not part of this condition, so searching a required
                // quantity alone will not select a row. The dates are matched as text, for example
                // "03" matches any date string that contains those characters.
                grdDataMassLoading.DataSource = lstConsumptionsByScrap.Where(itm => itm.SalesOrderNumber.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                                    itm.SalesOrderItem.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                                    itm.Company.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                                    itm.SalesInvoiceNumber.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                                    itm.SalesInvoiceItem.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                                    itm.ReferenceNumber.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                                    itm.ModelNumber.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                                    itm.Material.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                                    itm.MaterialType.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                                    itm.ScrapQty.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                                    itm.UOM.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                                    itm.RevisionDate.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                                    itm.Identifier.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                                    itm.FlexField.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                                    itm.StartDate.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                                    itm.EndDate.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                                    itm.LogMessage.Contains(search, StringComparison.OrdinalIgnoreCase)).ToList();
            }
            else
            {
                grdDataMassLoading.DataSource = lstConsumptionsByScrap;
            }
            grdDataMassLoading.DataBind();
        }

        /// <summary>
        /// Sets up the grid for unit-of-measure rows. The columns pair English and Spanish codes
        /// and descriptions, then the type and the customs and FDA codes.
        /// </summary>
        public void FillUnitsOfMeasure(IList<DataMassLoading_UnitsOfMeasure> lstUoM, string search)
        {
            // The row's own key is IdDataMassLoadingUnitsOfMeasure. The Status and Log templates
            // below use the same name.
            grdDataMassLoading.DataKeyNames = new string[] { "IdProcessingFile", "IdDataMassLoadingUnitsOfMeasure", "Status" };
            grdDataMassLoading.Columns.Clear();

            // There are nine bound columns, in order: English code, Spanish code, English
            // description, Spanish description, type, then the four external codes.
            BoundField col1 = new BoundField();
            col1.DataField = "UMCodeEnglish";
            col1.HeaderText = Resources.SupplyTrack.UMCodeEnglish;
            grdDataMassLoading.Columns.Add(col1);

            BoundField col2 = new BoundField();
            col2.DataField = "UMCodeSpanish";
            col2.HeaderText = Resources.SupplyTrack.UMCodeSpanish;
            grdDataMassLoading.Columns.Add(col2);

            BoundField col3 = new BoundField();
            col3.DataField = "DescriptionEnglish";
            col3.HeaderText = Resources.SupplyTrack.DescriptionEnglish;
            grdDataMassLoading.Columns.Add(col3);

            BoundField col4 = new BoundField();
            col4.DataField = "DescriptionSpanish";
            col4.HeaderText = Resources.SupplyTrack.DescriptionSpanish;
            grdDataMassLoading.Columns.Add(col4);

            BoundField col5 = new BoundField();
            col5.DataField = "UMType";
            col5.HeaderText = Resources.SupplyTrack.UMType;
            grdDataMassLoading.Columns.Add(col5);

            // The MXCustomsCode, COVECode, USCustomsCode and FDACode columns each take their
            // header from their own resource string.
            BoundField col6 = new BoundField();
            col6.DataField = "MXCustomsCode";
            col6.HeaderText = Resources.SupplyTrack.MXCustomsCode;
            grdDataMassLoading.Columns.Add(col6);

            BoundField col7 = new BoundField();
            col7.DataField = "COVECode";
            col7.HeaderText = Resources.SupplyTrack.CoveCode;
            grdDataMassLoading.Columns.Add(col7);

            BoundField col8 = new BoundField();
            col8.DataField = "USCustomsCode";
            col8.HeaderText = Resources.SupplyTrack.USCustomsCode;
            grdDataMassLoading.Columns.Add(col8);

            BoundField col9 = new BoundField();
            col9.DataField = "FDACode";
            col9.HeaderText = Resources.SupplyTrack.FDACode;
            grdDataMassLoading.Columns.Add(col9);

            TemplateField colStatus = new TemplateField();
            colStatus.HeaderText = Resources.SupplyTrack.Status;
            grdDataMassLoading.Columns.Add(colStatus);
            colStatus.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoadingUnitsOfMeasure");

            TemplateField colLog = new TemplateField();
            colLog.HeaderText = Resources.SupplyTrack.Log;
            grdDataMassLoading.Columns.Add(colLog);
            colLog.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoadingUnitsOfMeasure");

            TemplateField templateField = new TemplateField();
            templateField.HeaderTemplate = new GridViewGralTemplate("chkAll");
            GridViewGralTemplate gridViewGralTemplate = new GridViewGralTemplate("CanDeleted");
            templateField.ItemTemplate = gridViewGralTemplate;
            grdDataMassLoading.Columns.Add(templateField);

            // The second check adds nothing, since text that passes IsNullOrWhiteSpace is never
            // empty. The branch behaves like the other three methods.
            if (!string.IsNullOrWhiteSpace(search) && !string.IsNullOrEmpty(search))
            {
                // All nine bound fields plus LogMessage are searched without regard to case. For
                // example, search "kg" matches a UMCodeEnglish of "KG" and a DescriptionEnglish of
                // "Kilogram" only if that text contains "kg" regardless of case.
                grdDataMassLoading.DataSource = lstUoM.Where(itm => itm.UMCodeEnglish.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                    itm.UMCodeSpanish.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                    itm.DescriptionEnglish.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                    itm.DescriptionSpanish.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                    itm.UMType.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                    itm.MXCustomsCode.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                    itm.COVECode.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                    itm.USCustomsCode.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                    itm.FDACode.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                                                                    itm.LogMessage.Contains(search, StringComparison.OrdinalIgnoreCase)).ToList();
            }
            else
            {
                grdDataMassLoading.DataSource = lstUoM;
            }
            // Binding creates the unit rows from the columns set above. A later call to any of the
            // four methods replaces this layout completely.
            grdDataMassLoading.DataBind();
        }
    }
}
