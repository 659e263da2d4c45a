/*
 * Rebuilds the page's single GridView, grdDataMassLoading, so it can show one of four kinds of
 * mass-loaded records: standard BOM rows, materials, material supplier/customer rows and orders.
 * Each fill method follows the same steps in order: set the row keys, clear the columns, add the
 * bound columns, add the Status, Log and checkbox template columns, pick a filtered or full data
 * source, then bind. The grid is the only state the methods share, so whichever method ran last
 * decides the grid's columns and keys. Filtering is a case-insensitive substring match across
 * several text properties of each record.
 */
using Brimelor.Shared;
using Microsoft.ApplicationBlocks.Data;
using EVRAVIK.Logic;
using SupplyTrack.Business;
using SupplyTrack.Objects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_DataMassLoading : SupplyTrackPage
    {
        #region defined gridview column
        /// <summary>
        /// Fills the grid with standard BOM rows and always sorts the result by PartModelParent,
        /// then PartModel, in both the filtered and the unfiltered branch. It is the only fill
        /// method here that sorts, and the only one that tests search just for null. An empty or
        /// whitespace search therefore still runs the filter. Since every string contains the empty
        /// string, an empty search keeps every row whose searched properties are non-null.
        /// </summary>
        public void fillStandardBOMGrid(IList<DataMassLoading_StandardBOM> lstStandardBOM, string search)
        {
            // One variable is reused for every bound column. Each column gets a fresh BoundField
            // before it is configured and added, so the columns already added are never changed by
            // a later assignment.
            BoundField _Filds;
            
            // DataKeyNames is set before binding so each row keeps its processing-file id, its BOM
            // row id and its Status in DataKeys. Every name must be a property of
            // DataMassLoading_StandardBOM, or the GridView cannot read the key values when it
            // binds.
            this.grdDataMassLoading.DataKeyNames = new string[] { "IdProcessingFile", "IdDataMassLoading_StandardBOM", "Status" };

            // Delete All Columns 
            this.grdDataMassLoading.Columns.Clear();

            // Columns Bound
            _Filds = new BoundField();
            // The column list was just cleared, so this becomes the first column. The order of the
            // Add calls below is the left-to-right order on the page.
            _Filds.DataField = "PartModelParent";
            // Header texts come from the generated Resources.SupplyTrack class, so they follow the
            // current UI culture.
            _Filds.HeaderText = Resources.SupplyTrack.Model;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "MaterialType";
            _Filds.HeaderText = Resources.SupplyTrack.MaterialType;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "PartModel";
            _Filds.HeaderText = Resources.SupplyTrack.Material;
            grdDataMassLoading.Columns.Add(_Filds);
            
            _Filds = new BoundField();
            _Filds.DataField = "StartDate";
            _Filds.HeaderText = Resources.SupplyTrack.StartDate;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "EndDate";
            _Filds.HeaderText = Resources.SupplyTrack.EndDate;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "RequiredQuantity";
            _Filds.HeaderText = Resources.SupplyTrack.RequiredQuantity;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "WasteQuantity";
            _Filds.HeaderText = Resources.SupplyTrack.WasteQuantity;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "ScrapQuantity";
            _Filds.HeaderText = Resources.SupplyTrack.ScrapQuantity;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "Item";
            _Filds.HeaderText = Resources.SupplyTrack.Item;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "ItemDisplay";
            // This header is a literal, so it reads the same in every culture, unlike the
            // resource-based headers around it.
            _Filds.HeaderText = "Item Display";
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "UOM";
            _Filds.HeaderText = Resources.SupplyTrack.UnitMeasure;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "BaseQuantity";
            _Filds.HeaderText = Resources.SupplyTrack.BaseQty;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "UOMBase";
            // This is also a literal header that does not change with the culture.
            _Filds.HeaderText = "UOM Base";
            grdDataMassLoading.Columns.Add(_Filds);

            // The template column is added to the grid before its ItemTemplate is set. That works
            // because the template is only used when rows are created during DataBind.
            TemplateField tplStatus = new TemplateField();
            tplStatus.HeaderText = Resources.SupplyTrack.Status;
            this.grdDataMassLoading.Columns.Add(tplStatus);
            // The second argument names the same BOM id field that is listed in DataKeyNames for
            // this grid.
            tplStatus.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoading_StandardBOM");

            TemplateField tplObservation = new TemplateField();
            tplObservation.HeaderText = Resources.SupplyTrack.Log;
            this.grdDataMassLoading.Columns.Add(tplObservation);
            // LogMessage has no bound column of its own. It is shown only through this template
            // column.
            tplObservation.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoading_StandardBOM");

            // Check-box.
            TemplateField tplEdit = new TemplateField();
            // The last column's header and item cells both come from GridViewGralTemplate, named
            // chkAll and CanDeleted. All four grids in this file use this same pair.
            tplEdit.HeaderTemplate = new GridViewGralTemplate("chkAll");
            var val = new GridViewGralTemplate("CanDeleted");
            tplEdit.ItemTemplate = val;

            this.grdDataMassLoading.Columns.Add(tplEdit);

            // Filtering
            if (search != null)
            {
                // Each term lowercases both sides with the invariant culture, so a search of
                // "ab12" matches "AB12-X". The filter also checks Company, PartNumber and
                // MaterialNumberType, which have no column in this grid. Each searched property
                // must be non-null when a search runs, because ToLowerInvariant is called on it
                // directly. ToList evaluates the query once, before binding.
                grdDataMassLoading.DataSource = lstStandardBOM.Where(c => c.Company.ToLowerInvariant().Contains(search.ToLowerInvariant()) || c.PartNumber.ToLowerInvariant().Contains(search.ToLowerInvariant())
                                                                || c.MaterialNumberType.ToLowerInvariant().Contains(search.ToLowerInvariant()) || c.PartModelParent.ToLowerInvariant().Contains(search.ToLowerInvariant())
                                                                || c.PartModel.ToLowerInvariant().Contains(search.ToLowerInvariant())).OrderBy(c => c.PartModelParent).ThenBy(c => c.PartModel).ToList();
            }
            else
            {
                // With no search, every row is still sorted by PartModelParent and then by
                // PartModel.
                grdDataMassLoading.DataSource = lstStandardBOM.OrderBy(c => c.PartModelParent).ThenBy(c =>c.PartModel).ToList();
            }

            // DataBind creates the rows. It has to run after the columns, keys and DataSource are
            // all set, or the grid renders with an incomplete layout.
            grdDataMassLoading.DataBind();
        }

        /// <summary>
        /// Fills the grid with material rows. Here the filter runs only when search has
        /// non-whitespace text, so null, empty and blank searches all bind the whole list. Neither
        /// branch sorts, so rows appear in the order the caller supplied them.
        /// </summary>
        public void fillMaterialGrid(IList<DataMassLoading_Material> lstMaterial, string search)
        {
            // As in the other fill methods, each column gets a new BoundField assigned to this
            // variable before it is added.
            BoundField _Filds;

            // The row keys pair the processing-file id with IdDataMassLoading_Material and Status.
            // These names must exist on DataMassLoading_Material.
            this.grdDataMassLoading.DataKeyNames = new string[] { "IdProcessingFile", "IdDataMassLoading_Material", "Status" };

            // Delete All Columns 
            this.grdDataMassLoading.Columns.Clear();

            // Columns Bound
            _Filds = new BoundField();
            // The columns were cleared just before this, so Company is the first column of the
            // material grid.
            _Filds.DataField = "Company";
            _Filds.HeaderText = Resources.SupplyTrack.Company;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "MaterialNumber";
            _Filds.HeaderText = Resources.SupplyTrack.Material;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "PUM";
            // The data field and its resource header share the name PUM.
            _Filds.HeaderText = Resources.SupplyTrack.PUM;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "SpanishDescription";
            // Two description columns follow, one for the Spanish text and one for the English
            // text.
            _Filds.HeaderText = Resources.SupplyTrack.DescriptionEsp;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "EnglishDescription";
            _Filds.HeaderText = Resources.SupplyTrack.DescriptionEng;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "Type";
            _Filds.HeaderText = Resources.SupplyTrack.Type;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "MexicanHTS";
            _Filds.HeaderText = Resources.SupplyTrack.MexicanHTS;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            // The USHTS property is shown under the AmericanHTS resource header.
            _Filds.DataField = "USHTS";
            _Filds.HeaderText = Resources.SupplyTrack.AmericanHTS;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "Weight";
            _Filds.HeaderText = Resources.SupplyTrack.Weight;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            // The bound property is named High, and its header comes from the Height resource.
            _Filds.DataField = "High";
            _Filds.HeaderText = Resources.SupplyTrack.Height;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "Width";
            _Filds.HeaderText = Resources.SupplyTrack.Width;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "Length";
            _Filds.HeaderText = Resources.SupplyTrack.Length;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "NetWeight";
            _Filds.HeaderText = Resources.SupplyTrack.NetWeight;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "Country";
            _Filds.HeaderText = Resources.SupplyTrack.Country;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            // ProcurementType is the last bound column. The template columns are added after it.
            _Filds.DataField = "ProcurementType";
            _Filds.HeaderText = Resources.SupplyTrack.ProcurementType;
            grdDataMassLoading.Columns.Add(_Filds);

            TemplateField tplStatus = new TemplateField();
            tplStatus.HeaderText = Resources.SupplyTrack.Status;
            this.grdDataMassLoading.Columns.Add(tplStatus);
            // The id field given to the template is the same one listed in DataKeyNames for
            // materials.
            tplStatus.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoading_Material");

            TemplateField tplObservation = new TemplateField();
            tplObservation.HeaderText = Resources.SupplyTrack.Log;
            this.grdDataMassLoading.Columns.Add(tplObservation);
            // The log template uses LogMessage together with the material id field.
            tplObservation.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoading_Material");

            // Check-box.
            TemplateField tplEdit = new TemplateField();
            // This builds the same chkAll and CanDeleted checkbox column as the other three grids.
            tplEdit.HeaderTemplate = new GridViewGralTemplate("chkAll");
            var val = new GridViewGralTemplate("CanDeleted");
            tplEdit.ItemTemplate = val;

            this.grdDataMassLoading.Columns.Add(tplEdit);

            // Filtering
            if (!string.IsNullOrWhiteSpace(search))
            {
                // Every searched property here also has a visible column. Each one must be
                // non-null when a search runs. The filtered rows keep their input order.
                grdDataMassLoading.DataSource = lstMaterial.Where(c => c.Company.ToLowerInvariant().Contains(search.ToLowerInvariant())
                                                                    || c.MaterialNumber.ToLowerInvariant().Contains(search.ToLowerInvariant())
                                                                    || c.SpanishDescription.ToLowerInvariant().Contains(search.ToLowerInvariant())
                                                                    || c.EnglishDescription.ToLowerInvariant().Contains(search.ToLowerInvariant())
                                                                    || c.Type.ToLowerInvariant().Contains(search.ToLowerInvariant())).ToList();
            }
            else
            {
                // The caller's list is bound as it is, without copying or sorting.
                grdDataMassLoading.DataSource = lstMaterial;
            }

            // Binding comes after the source is chosen, so the grid reflects that branch's rows.
            grdDataMassLoading.DataBind();
        }

        /// <summary>
        /// Fills the grid with material supplier/customer rows. It is the widest layout in this
        /// file: 28 bound columns followed by the same three template columns. The search and
        /// no-search handling matches the material grid: blank searches bind the full list, and
        /// neither branch sorts.
        /// </summary>
        public void fillMaterialSCGrid(IList<DataMassLoading_MaterialsSupplierCutomer> lstMaterialSC, string search)
        {
            // This variable is reused for each bound column, and each column is a new instance.
            BoundField _Filds;

            // The record type is named MaterialsSupplierCutomer, but its id key is spelled
            // IdDataMassLoading_MaterialsSupplierCustomer. The key name must match the property on
            // that type.
            this.grdDataMassLoading.DataKeyNames = new string[] { "IdProcessingFile", "IdDataMassLoading_MaterialsSupplierCustomer", "Status" };

            // Delete All Columns 
            this.grdDataMassLoading.Columns.Clear();

            // Columns Bound
            _Filds = new BoundField();
            // Company opens this layout, as it does in the material grid.
            _Filds.DataField = "Company";
            _Filds.HeaderText = Resources.SupplyTrack.Company;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "MaterialNumber";
            _Filds.HeaderText = Resources.SupplyTrack.Material;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "EntityType";
            _Filds.HeaderText = Resources.SupplyTrack.EntityType;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            // SupplierCustomer is shown under the SupplierCustomerEntityNumber resource header.
            _Filds.DataField = "SupplierCustomer";
            _Filds.HeaderText = Resources.SupplyTrack.SupplierCustomerEntityNumber;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "SupplierCustomerMaterialNumber";
            _Filds.HeaderText = Resources.SupplyTrack.SupplierPartNumber;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "NetWeight";
            _Filds.HeaderText = Resources.SupplyTrack.NetWeight;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "GrossWeight";
            _Filds.HeaderText = Resources.SupplyTrack.GrossWeight;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            // As in the material grid, the bound property is High and its header comes from the
            // Height resource.
            _Filds.DataField = "High";
            _Filds.HeaderText = Resources.SupplyTrack.Height;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "Width";
            _Filds.HeaderText = Resources.SupplyTrack.Width;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "Length";
            _Filds.HeaderText = Resources.SupplyTrack.Length;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "OriginCountry";
            _Filds.HeaderText = Resources.SupplyTrack.OriginCountry;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "CUM";
            _Filds.HeaderText = Resources.SupplyTrack.CUM;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "MethodValuation";
            // The MethodValuation property uses the ValorationMethod resource for its header.
            _Filds.HeaderText = Resources.SupplyTrack.ValorationMethod;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "Planner";
            _Filds.HeaderText = Resources.SupplyTrack.Planner;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "Buyer";
            _Filds.HeaderText = Resources.SupplyTrack.Buyer;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "DedicatedTime";
            _Filds.HeaderText = Resources.SupplyTrack.DedicatedTime;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "TransitTime";
            _Filds.HeaderText = Resources.SupplyTrack.TransitTime;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "HandlingTime";
            _Filds.HeaderText = Resources.SupplyTrack.HandlingTime;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "Percentage";
            _Filds.HeaderText = Resources.SupplyTrack.Percentage;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "TransportType";
            _Filds.HeaderText = Resources.SupplyTrack.TransportType;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "Equipment";
            _Filds.HeaderText = Resources.SupplyTrack.Equipment;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "Carrier";
            _Filds.HeaderText = Resources.SupplyTrack.Carrier;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "ExpirationCarrier";
            _Filds.HeaderText = Resources.SupplyTrack.ExpirationCarrier;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "CustomBrokerExpiration";
            _Filds.HeaderText = Resources.SupplyTrack.CustomBrokerExpiration;
            grdDataMassLoading.Columns.Add(_Filds);
            
            _Filds = new BoundField();
            _Filds.DataField = "SOLMEREN";
            // The header is a literal identical to the field name, so it stays the same in every
            // culture.
            _Filds.HeaderText = "SOLMEREN";
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "REV";
            // REV also uses its field name as a literal header.
            _Filds.HeaderText = "REV";
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "CustomBroker";
            _Filds.HeaderText = Resources.SupplyTrack.CustomBroker;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "Factor";
            // Factor is the last bound column, and its header is a literal.
            _Filds.HeaderText = "Factor";
            grdDataMassLoading.Columns.Add(_Filds);

            TemplateField tplStatus = new TemplateField();
            tplStatus.HeaderText = Resources.SupplyTrack.Status;
            this.grdDataMassLoading.Columns.Add(tplStatus);
            // The Status template is keyed by the same supplier/customer id listed in
            // DataKeyNames.
            tplStatus.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoading_MaterialsSupplierCustomer");

            TemplateField tplObservation = new TemplateField();
            tplObservation.HeaderText = Resources.SupplyTrack.Log;
            this.grdDataMassLoading.Columns.Add(tplObservation);
            // The Log template pairs LogMessage with the supplier/customer id field.
            tplObservation.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoading_MaterialsSupplierCustomer");

            // Check-box.
            TemplateField tplEdit = new TemplateField();
            // This adds the shared chkAll and CanDeleted checkbox column as the final column.
            tplEdit.HeaderTemplate = new GridViewGralTemplate("chkAll");
            var val = new GridViewGralTemplate("CanDeleted");
            tplEdit.ItemTemplate = val;

            this.grdDataMassLoading.Columns.Add(tplEdit);

            // Filtering
            if (!string.IsNullOrWhiteSpace(search))
            {
                // The search covers Company, MaterialNumber, EntityType, SupplierCustomer and
                // SupplierCustomerMaterialNumber. Each of these must be non-null when a search
                // runs.
                grdDataMassLoading.DataSource = lstMaterialSC.Where(c => c.Company.ToLowerInvariant().Contains(search.ToLowerInvariant())
                                                                    || c.MaterialNumber.ToLowerInvariant().Contains(search.ToLowerInvariant())
                                                                    || c.EntityType.ToLowerInvariant().Contains(search.ToLowerInvariant())
                                                                    || c.SupplierCustomer.ToLowerInvariant().Contains(search.ToLowerInvariant())
                                                                    || c.SupplierCustomerMaterialNumber.ToLowerInvariant().Contains(search.ToLowerInvariant())).ToList();
            }
            else
            {
                // Without a search, the list is bound unchanged and in the caller's order.
                grdDataMassLoading.DataSource = lstMaterialSC;
            }

            // DataBind runs last, after the columns and source are in place.
            grdDataMassLoading.DataBind();
        }

        /// <summary>
        /// Fills the grid with order rows. The columns bind Spanish-named properties such as
        /// NumeroOrden, while the filter reads English-named ones such as Company and OrderType.
        /// DataMassLoading_Order must therefore expose both sets of properties. Blank searches bind
        /// the whole list without sorting.
        /// </summary>
        public void fillOrderGrid(IList<DataMassLoading_Order> lstOrder, string search)
        {
            // Each order column is a new BoundField held in this variable while it is configured.
            BoundField _Filds;

            // This id key name has no underscore, unlike the other three record types. It must
            // match the order type's property.
            this.grdDataMassLoading.DataKeyNames = new string[] { "IdProcessingFile", "IdDataMassLoadingOrder", "Status" };

            // Delete All Columns 
            this.grdDataMassLoading.Columns.Clear();

            // Columns Bound
            _Filds = new BoundField();
            // NumeroOrden is the first order column because the grid was cleared just before.
            _Filds.DataField = "NumeroOrden";
            _Filds.HeaderText = Resources.SupplyTrack.OrderNumber;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "TipoOperacion";
            _Filds.HeaderText = Resources.SupplyTrack.OperationType;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "TipoOrden";
            _Filds.HeaderText = Resources.SupplyTrack.OrderType;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "FechaOrden";
            // FechaOrden, FechaEntrega and FechaConfirmacion each get their own date column, in
            // that order.
            _Filds.HeaderText = Resources.SupplyTrack.OrderDate;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "FechaEntrega";
            _Filds.HeaderText = Resources.SupplyTrack.DeliveryDate;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "FechaConfirmacion";
            _Filds.HeaderText = Resources.SupplyTrack.PickupConfirmationDate;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            // FechaInicial and FechaFinal reuse the StartDate and EndDate headers from the BOM
            // grid.
            _Filds.DataField = "FechaInicial";
            _Filds.HeaderText = Resources.SupplyTrack.StartDate;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "FechaFinal";
            _Filds.HeaderText = Resources.SupplyTrack.EndDate;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "ProveedorCliente";
            // The header joins two resource strings with a slash. With English texts "Supplier"
            // and "Customer" it reads "Supplier/Customer".
            _Filds.HeaderText = Resources.SupplyTrack.Supplier + "/" + Resources.SupplyTrack.Customer;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "UbicacionProveedorCliente";
            // The header is built from three resources: Location, a space, then Supplier/Customer.
            // With English texts this gives "Location Supplier/Customer".
            _Filds.HeaderText = Resources.SupplyTrack.Location + " " + Resources.SupplyTrack.Supplier + "/"
                + Resources.SupplyTrack.Customer;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "Incoterm";
            _Filds.HeaderText = Resources.SupplyTrack.Incoterm;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "Moneda";
            _Filds.HeaderText = Resources.SupplyTrack.Currency;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "Email";
            _Filds.HeaderText = Resources.SupplyTrack.EMail;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            // Compania is the displayed company field, while the filter below searches the
            // separate Company property.
            _Filds.DataField = "Compania";
            _Filds.HeaderText = Resources.SupplyTrack.Company;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "UbicacionCompania";
            _Filds.HeaderText = Resources.SupplyTrack.CompanyLocation;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "EntidadEmbarque";
            _Filds.HeaderText = Resources.SupplyTrack.Shipment;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "UbicacionEmbarque";
            // The header puts the Shipment text before the Location text, separated by a space,
            // for example "Shipment Location".
            _Filds.HeaderText = Resources.SupplyTrack.Shipment + " " + Resources.SupplyTrack.Location;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "Solicitante";
            _Filds.HeaderText = Resources.SupplyTrack.Petitioner;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "NoRequisicion";
            _Filds.HeaderText = Resources.SupplyTrack.NoRequested;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "AreaSolicitante";
            _Filds.HeaderText = Resources.SupplyTrack.ApplicantArea;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "FechaRevision";
            _Filds.HeaderText = Resources.SupplyTrack.RevisionDate;
            grdDataMassLoading.Columns.Add(_Filds);

            _Filds = new BoundField();
            _Filds.DataField = "CausaSpotBuy";
            // CausaSpotBuy is the last bound order column.
            _Filds.HeaderText = Resources.SupplyTrack.SpotBuy;
            grdDataMassLoading.Columns.Add(_Filds);
            
            TemplateField tplStatus = new TemplateField();
            tplStatus.HeaderText = Resources.SupplyTrack.Status;
            this.grdDataMassLoading.Columns.Add(tplStatus);
            // The Status template is keyed by IdDataMassLoadingOrder, the same id listed in
            // DataKeyNames.
            tplStatus.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoadingOrder");

            TemplateField tplObservation = new TemplateField();
            tplObservation.HeaderText = Resources.SupplyTrack.Log;
            this.grdDataMassLoading.Columns.Add(tplObservation);
            // The Log template pairs LogMessage with the order id field.
            tplObservation.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoadingOrder");

            // Check-box.
            TemplateField tplEdit = new TemplateField();
            // This is the same checkbox column used by the other three grids.
            tplEdit.HeaderTemplate = new GridViewGralTemplate("chkAll");
            var val = new GridViewGralTemplate("CanDeleted");
            tplEdit.ItemTemplate = val;

            this.grdDataMassLoading.Columns.Add(tplEdit);

            // Filtering
            if (!string.IsNullOrWhiteSpace(search))
            {
                // The filter searches Company, MaterialNumber, OrderType, ShipperEntityNumber and
                // InternalRequestOriginPlant, none of which is a bound column here. A row can
                // therefore match on text the user cannot see in the grid. Each of these
                // properties must be non-null when a search runs.
                grdDataMassLoading.DataSource = lstOrder.Where(c => c.Company.ToLowerInvariant().Contains(search.ToLowerInvariant())
                                                                    || c.MaterialNumber.ToLowerInvariant().Contains(search.ToLowerInvariant())
                                                                    || c.OrderType.ToLowerInvariant().Contains(search.ToLowerInvariant())
                                                                    || c.ShipperEntityNumber.ToLowerInvariant().Contains(search.ToLowerInvariant())
                                                                    || c.InternalRequestOriginPlant.ToLowerInvariant().Contains(search.ToLowerInvariant())).ToList();
            }
            else
            {
                // Without a search, the order list is bound as supplied.
                grdDataMassLoading.DataSource = lstOrder;
            }

            // Binding last builds the order rows with the layout set up above.
            grdDataMassLoading.DataBind();
        }


        #endregion
        
    }
}
