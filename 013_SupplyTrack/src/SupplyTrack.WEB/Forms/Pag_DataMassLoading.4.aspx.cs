/*
 * Rebuilds the page's single grid, grdDataMassLoading, to show one kind of mass-loaded record at a
 * time, with one Fill method per record type. Each method runs the same sequence: set the three
 * data key names, clear the existing columns, add one bound column per record property, append the
 * status, log and delete-checkbox template columns, then bind either the whole list or only the
 * rows whose form number contains the search text. All methods share the one grid, so the last one
 * called decides its keys and columns. Keys and columns are set before DataSource and DataBind
 * because binding builds the rows from them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using SupplyTrack.Objects;
using SupplyTrack.Processes;
using Resources;
using obout_ASPTreeView_2_NET;
using Brimelor.Log.Excepciones;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using SupplyTrack.Processes.BLL;
using TalmeRo.QueryHelpers;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_DataMassLoading : SupplyTrackPage
    {
        #region GridView
        /// <summary>
        /// Lays the grid out for comment-per-item records: five bound columns (form number,
        /// Patente, customs office, item, comment) plus the three template columns, eight in all.
        /// It is public, like FillInfoLayoutSAAIM3FTP and unlike the three private Fill methods
        /// below, so code outside this class can call it. A null, empty or whitespace search shows
        /// every row of the list.
        /// </summary>
        public void FillComentariosXPartida(IList<DataMassLoading_ComentariosXPartida> lstDataMassLoading_ComentariosXPartida, string search)
        {
            // The middle key must name this record type's id property exactly, and every name
            // listed must exist on the bound objects, or DataBind fails when it reads the keys.
            // For each row, DataKeys then holds its processing-file id, its record id and its
            // Status.
            grdDataMassLoading.DataKeyNames = new string[3] { "IdProcessingFile", "IdDataMassLoading_ComentariosXPartida", "Status" };
            // The grid is shared with the other Fill methods and keeps its columns across calls.
            // Without this Clear, the previous layout's columns would stay in front of the new
            // ones.
            grdDataMassLoading.Columns.Clear();
            // The single boundField variable is reassigned to a new BoundField for each column.
            // Column order on screen is the order of the Add calls, so moving a block here moves
            // that column.
            BoundField boundField = new BoundField();
            boundField.DataField = "NumeroPedimento";
            boundField.HeaderText = Resources.SupplyTrack.NumberPedimento;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "Patente";
            boundField.HeaderText = Resources.SupplyTrack.Patente;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "Aduana";
            boundField.HeaderText = Resources.SupplyTrack.AduanaDespacho;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "Item";
            boundField.HeaderText = Resources.SupplyTrack.Item;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "Comentario";
            boundField.HeaderText = Resources.SupplyTrack.Comments;
            this.grdDataMassLoading.Columns.Add(boundField);
            //------------------------------------------------
            // Status --
            //------------------------------------------------
            System.Web.UI.WebControls.TemplateField IdStatus = new System.Web.UI.WebControls.TemplateField();
            // The header uses a resource string and the cell uses GridViewItemTemplate, built from
            // the Status field name and this type's id property name.
            IdStatus.HeaderText = Resources.SupplyTrack.Status;
            grdDataMassLoading.Columns.Add(IdStatus);
            // Setting ItemTemplate after the field is added to Columns still works, because
            // templates are only instantiated when DataBind creates the rows.
            IdStatus.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoading_ComentariosXPartida");

            //------------------------------------------------
            // Log --
            //------------------------------------------------
            System.Web.UI.WebControls.TemplateField IdLogMessage = new System.Web.UI.WebControls.TemplateField();
            IdLogMessage.HeaderText = Resources.SupplyTrack.Log;
            grdDataMassLoading.Columns.Add(IdLogMessage);
            // Same pattern as the status column, but the template is built from the LogMessage
            // field name.
            IdLogMessage.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoading_ComentariosXPartida");

            //------------------------------------------------
            // Can Deleted --
            //------------------------------------------------
            System.Web.UI.WebControls.TemplateField IdTemplateField = new System.Web.UI.WebControls.TemplateField();
            // This column gets a header template built from "chkAll" and an item template built
            // from "CanDeleted", both GridViewGralTemplate instances. It has no header text of its
            // own, unlike the other columns.
            IdTemplateField.HeaderTemplate = new GridViewGralTemplate("chkAll");
            GridViewGralTemplate IdIpmgViewGralTemplate = new GridViewGralTemplate("CanDeleted");
            IdTemplateField.ItemTemplate = IdIpmgViewGralTemplate;
            grdDataMassLoading.Columns.Add(IdTemplateField);

            // The filter runs only when search contains at least one non-whitespace character, so
            // null, "" and "   " all fall through to the unfiltered list. IsNullOrWhiteSpace
            // already returns true for null and empty strings.
            if (!string.IsNullOrWhiteSpace(search) && !string.IsNullOrEmpty(search))
            {
                // The match is a case-insensitive substring test: both sides are upper-cased, so
                // search "ab" matches a NumeroPedimento of "xAB1". search is not trimmed, so " 12"
                // only matches values that contain the leading space. ToList turns the query into
                // a list before it is assigned as the DataSource.
                grdDataMassLoading.DataSource = lstDataMassLoading_ComentariosXPartida.Where<DataMassLoading_ComentariosXPartida>(delegate(DataMassLoading_ComentariosXPartida x) { return x.NumeroPedimento.ToString().ToUpper().Contains(search.ToUpper()); }).ToList<DataMassLoading_ComentariosXPartida>();
            }
            else
            {
                // With no search text, the caller's list is bound as given, with its order and
                // count unchanged.
                grdDataMassLoading.DataSource = lstDataMassLoading_ComentariosXPartida;
            }
            // DataBind creates one row per item and runs the templates. It must come after the
            // DataKeyNames and Columns setup above, because rows are built from whatever layout
            // exists when it runs.
            grdDataMassLoading.DataBind();
        }
        #endregion

        #region GridView

        /// <summary>
        /// Lays the grid out for InfoLayoutSAAIM3FTP records: fifteen bound columns of form
        /// identifiers and money amounts, then the three template columns, eighteen in all.
        /// Searching is done on the Pedimento property rather than a property named
        /// NumeroPedimento.
        /// </summary>
        public void FillInfoLayoutSAAIM3FTP(IList<DataMassLoading_InfoLayoutSAAIM3FTP> lstDMInfoLayoutSAAIM3FTP, string search)
        {
            // The record id key is IdDataMassLoading_InfoLayoutSAAIM3FTP. The same name is passed
            // to both item templates below, so the key and the templates have to be renamed
            // together.
            grdDataMassLoading.DataKeyNames = new string[3] { "IdProcessingFile", "IdDataMassLoading_InfoLayoutSAAIM3FTP", "Status" };
            grdDataMassLoading.Columns.Clear();
            BoundField boundField = new BoundField();
            boundField.DataField = "Pedimento";
            boundField.HeaderText = Resources.SupplyTrack.NumberPedimento;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "Patente";
            boundField.HeaderText = Resources.SupplyTrack.Patent;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "Aduana";
            boundField.HeaderText = Resources.SupplyTrack.Customs;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "AnticipoMN";
            // The literal "MN" is appended directly to the shared Advance resource text with no
            // separator. This suffix, and "USD" on the next column, are the only difference
            // between the two advance headers.
            boundField.HeaderText = Resources.SupplyTrack.Advance + "MN";
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "AnticipoUSD";
            // Same header pattern as the previous column, with "USD" as the suffix.
            boundField.HeaderText =Resources.SupplyTrack.Advance+ "USD";
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "HonorariosAgenteAduanal";
            boundField.HeaderText = Resources.SupplyTrack.CustomsBrokerFees;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "FacturaFletesNac";
            boundField.HeaderText = Resources.SupplyTrack.FacturaFletesNacionales;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "MontoFletesNac";
            boundField.HeaderText = Resources.SupplyTrack.NationalFreightAmount;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "GastosComprobados";
            boundField.HeaderText = Resources.SupplyTrack.ProvenExpenses;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "IVAHonorarios";
            boundField.HeaderText = Resources.SupplyTrack.IVAInFees;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "ErogacionesExtranjero";
            boundField.HeaderText = Resources.SupplyTrack.Erogaciones;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "Acarreos";
            boundField.HeaderText = Resources.SupplyTrack.CarriesManeuvers;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "Total";
            // Total is bound as stored on the record; this method does not sum the amount columns
            // before it.
            boundField.HeaderText = Resources.SupplyTrack.Total;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "CuentaGastos";
            boundField.HeaderText = Resources.SupplyTrack.lblExpensesAccount;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "ProveedorCentralizado";
            boundField.HeaderText = Resources.SupplyTrack.CentralizedProvider;
            this.grdDataMassLoading.Columns.Add(boundField);
            //------------------------------------------------
            // Status --
            //------------------------------------------------
            System.Web.UI.WebControls.TemplateField IdStatus = new System.Web.UI.WebControls.TemplateField();
            IdStatus.HeaderText = Resources.SupplyTrack.Status;
            grdDataMassLoading.Columns.Add(IdStatus);
            // Uses this type's id name, matching the middle key in DataKeyNames above.
            IdStatus.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoading_InfoLayoutSAAIM3FTP");

            //------------------------------------------------
            // Log --
            //------------------------------------------------
            System.Web.UI.WebControls.TemplateField IdLogMessage = new System.Web.UI.WebControls.TemplateField();
            IdLogMessage.HeaderText = Resources.SupplyTrack.Log;
            grdDataMassLoading.Columns.Add(IdLogMessage);
            IdLogMessage.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoading_InfoLayoutSAAIM3FTP");

            //------------------------------------------------
            // Can Deleted --
            //------------------------------------------------
            System.Web.UI.WebControls.TemplateField IdTemplateField = new System.Web.UI.WebControls.TemplateField();
            IdTemplateField.HeaderTemplate = new GridViewGralTemplate("chkAll");
            GridViewGralTemplate IdIpmgViewGralTemplate = new GridViewGralTemplate("CanDeleted");
            IdTemplateField.ItemTemplate = IdIpmgViewGralTemplate;
            grdDataMassLoading.Columns.Add(IdTemplateField);

            // Same whitespace rule as in FillComentariosXPartida: blank or null search text binds
            // the full list.
            if (!string.IsNullOrWhiteSpace(search) && !string.IsNullOrEmpty(search))
            {
                // Matches against Pedimento; ToString lets the comparison run whatever the
                // property's type is. Example: with search "3001", a record whose Pedimento prints
                // as "24 3001 1234567" is kept.
                grdDataMassLoading.DataSource = lstDMInfoLayoutSAAIM3FTP.Where<DataMassLoading_InfoLayoutSAAIM3FTP>(delegate(DataMassLoading_InfoLayoutSAAIM3FTP x) { return x.Pedimento.ToString().ToUpper().Contains(search.ToUpper()); }).ToList<DataMassLoading_InfoLayoutSAAIM3FTP>();
            }
            else
            {
                grdDataMassLoading.DataSource = lstDMInfoLayoutSAAIM3FTP;
            }
            // Binding happens only after the layout is complete, as in each other Fill method.
            grdDataMassLoading.DataBind();
        }

        #endregion

        #region GridView

        /// <summary>
        /// Lays the grid out for invoice-per-form records: twenty bound columns, covering the form,
        /// invoice data and the client or supplier's name, tax id, address and contact, followed by
        /// the three template columns. Its bound data fields use English property names, so those
        /// names must match the properties of DataMassLoading_InvoiceXImportExportForm.
        /// </summary>
        private void FillInvoiceXImportExportForm(IList<DataMassLoading_InvoiceXImportExportForm> lstDML_InvoiceXImportExportForm, string search)
        {
            // DataIdDataMassLoading_InvoiceXImportExportForm is not the key here; the key is
            // IdDataMassLoading_InvoiceXImportExportForm, the same name given to both item
            // templates below.
            grdDataMassLoading.DataKeyNames = new string[3] { "IdProcessingFile", "IdDataMassLoading_InvoiceXImportExportForm", "Status" };
            grdDataMassLoading.Columns.Clear();
            BoundField boundField = new BoundField();
            // This is the column used for searching, and it is headed with the same
            // NumberPedimento resource that the other layouts use for their form-number column.
            boundField.DataField = "ImportExportForm";
            boundField.HeaderText = Resources.SupplyTrack.NumberPedimento;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "Patent";
            boundField.HeaderText = Resources.SupplyTrack.Patent;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "Customs";
            boundField.HeaderText = Resources.SupplyTrack.Customs;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "OperationType";
            boundField.HeaderText = Resources.SupplyTrack.OperationType;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "InvoiceNumber";
            boundField.HeaderText = Resources.SupplyTrack.InvoiceNumber;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            // No DataFormatString is set, so dates and amounts appear as the default text of each
            // value.
            boundField.DataField = "InvoiceDate";
            boundField.HeaderText = Resources.SupplyTrack.InvoiceDate;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "TotalInvoice";
            boundField.HeaderText = Resources.SupplyTrack.InvoiceTotalAmount;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "Currency";
            boundField.HeaderText = Resources.SupplyTrack.Currency;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "RazonSocialClientSupplier";
            boundField.HeaderText = Resources.SupplyTrack.CorporateName;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "TaxIdClientSupplier";
            boundField.HeaderText = Resources.SupplyTrack.TaxId;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            // The address fields from here to CountryClientSupplier each get their own column, in
            // street, exterior number, interior number, postal code, neighborhood, city, state,
            // country order.
            boundField.DataField = "StreetClientSupplier";
            boundField.HeaderText = Resources.SupplyTrack.Street;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "ExtNumberClientSupplier";
            boundField.HeaderText = Resources.SupplyTrack.SupplierNumExt;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "IntNumberClientSupplier";
            boundField.HeaderText = Resources.SupplyTrack.SupplierNumInt;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "PCClientSupplier";
            boundField.HeaderText = Resources.SupplyTrack.CP;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "NeighborhoodClientSupplier";
            boundField.HeaderText = Resources.SupplyTrack.Neighborhood;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "CityClientSupplier";
            boundField.HeaderText = Resources.SupplyTrack.City;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "StateClientSupplier";
            boundField.HeaderText = Resources.SupplyTrack.State;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "CountryClientSupplier";
            boundField.HeaderText = Resources.SupplyTrack.Country;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "TelephoneClientSupplier";
            boundField.HeaderText = Resources.SupplyTrack.Telephone;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "EmailClientSupplier";
            boundField.HeaderText = Resources.SupplyTrack.EMail;
            this.grdDataMassLoading.Columns.Add(boundField);
            //------------------------------------------------
            // Status --
            //------------------------------------------------
            System.Web.UI.WebControls.TemplateField IdStatus = new System.Web.UI.WebControls.TemplateField();
            IdStatus.HeaderText = Resources.SupplyTrack.Status;
            grdDataMassLoading.Columns.Add(IdStatus);
            IdStatus.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoading_InvoiceXImportExportForm");

            //------------------------------------------------
            // Log --
            //------------------------------------------------
            System.Web.UI.WebControls.TemplateField IdLogMessage = new System.Web.UI.WebControls.TemplateField();
            IdLogMessage.HeaderText = Resources.SupplyTrack.Log;
            grdDataMassLoading.Columns.Add(IdLogMessage);
            IdLogMessage.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoading_InvoiceXImportExportForm");

            //------------------------------------------------
            // Can Deleted --
            //------------------------------------------------
            System.Web.UI.WebControls.TemplateField IdTemplateField = new System.Web.UI.WebControls.TemplateField();
            IdTemplateField.HeaderTemplate = new GridViewGralTemplate("chkAll");
            GridViewGralTemplate IdIpmgViewGralTemplate = new GridViewGralTemplate("CanDeleted");
            IdTemplateField.ItemTemplate = IdIpmgViewGralTemplate;
            grdDataMassLoading.Columns.Add(IdTemplateField);

            // Same whitespace rule as the other Fill methods.
            if (!string.IsNullOrWhiteSpace(search) && !string.IsNullOrEmpty(search))
            {
                // Matches against ImportExportForm using the same upper-cased substring test.
                grdDataMassLoading.DataSource = lstDML_InvoiceXImportExportForm.Where<DataMassLoading_InvoiceXImportExportForm>(delegate(DataMassLoading_InvoiceXImportExportForm x) { return x.ImportExportForm.ToString().ToUpper().Contains(search.ToUpper()); }).ToList<DataMassLoading_InvoiceXImportExportForm>();
            }
            else
            {
                grdDataMassLoading.DataSource = lstDML_InvoiceXImportExportForm;
            }
            // This method is private, so it can only be called from within this page class.
            grdDataMassLoading.DataBind();
        }
        #endregion

        #region GridView

        /// <summary>
        /// Lays the grid out for invoice-line records: twenty-five bound columns covering form,
        /// invoice, part, tariff, quantity, unit, price, rate and origin, then the three template
        /// columns. It has no Patente column, unlike the other four layouts.
        /// </summary>
        private void FillFacturaPedimentoA24(IList<DataMassLoading_FacturaPedimentoA24> lstDML_DataMassLoading_FacturaPedimentoA24, string search)
        {
            // This record key, IdDataMassLoadingFacturaPedimentoA24, has no underscore after
            // DataMassLoading, unlike the InfoLayout and Invoice keys. It must match the property
            // name exactly, and the same string is used in both item templates.
            grdDataMassLoading.DataKeyNames = new string[3] { "IdProcessingFile", "IdDataMassLoadingFacturaPedimentoA24", "Status" };
            grdDataMassLoading.Columns.Clear();
            BoundField boundField = new BoundField();
            boundField.DataField = "NumeroPedimento";
            boundField.HeaderText = Resources.SupplyTrack.NumberPedimento;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "Aduana";
            boundField.HeaderText = Resources.SupplyTrack.Aduana;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "TipoOperacion";
            boundField.HeaderText = Resources.SupplyTrack.OperationType;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "ClavePedimento";
            boundField.HeaderText = Resources.SupplyTrack.ClavePedimento;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "NumeroFactura";
            boundField.HeaderText = Resources.SupplyTrack.InvoiceNumber;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "FechaFactura";
            boundField.HeaderText = Resources.SupplyTrack.InvoiceDate;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "Moneda";
            boundField.HeaderText = Resources.SupplyTrack.Currency;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "FactorMoneda";
            boundField.HeaderText = Resources.SupplyTrack.CurrencyConversion;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "Incoterm";
            boundField.HeaderText = Resources.SupplyTrack.Incoterm;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "NumeroClienteProveedor";
            boundField.HeaderText = Resources.SupplyTrack.CustomerSupplier;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "NumeroParte";
            boundField.HeaderText = Resources.SupplyTrack.PartNo;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "Descripcion";
            boundField.HeaderText = Resources.SupplyTrack.Description;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "ItemFactura";
            boundField.HeaderText = Resources.SupplyTrack.InvoiceItem;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "Fraccion";
            boundField.HeaderText = Resources.SupplyTrack.FraccionArancelaria;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "CantUMCPedimento";
            boundField.HeaderText = Resources.SupplyTrack.CantidadUMCPedimento;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "UMC";
            // The UMC header is a literal string, not a resource, so it reads the same in every
            // language. UMP below works the same way, while UMT takes its header from a resource.
            boundField.HeaderText = "UMC";
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "CantUMPFactura";
            // Two UMP quantity columns sit side by side: CantUMPFactura headed by the
            // initial-quantity resource and CantUMPFacturaActual headed by the current-balance
            // resource. Only the bound property tells them apart.
            boundField.HeaderText = Resources.SupplyTrack.InitialQuantityUMP;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "CantUMPFacturaActual";
            boundField.HeaderText = Resources.SupplyTrack.CurrentBalance;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "UMP";
            boundField.HeaderText = "UMP";
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "PrecioUnitario";
            boundField.HeaderText = Resources.SupplyTrack.UnitaryPrice;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "CantidadUMT";
            boundField.HeaderText = Resources.SupplyTrack.UMTQuantity;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "UMT";
            boundField.HeaderText = Resources.SupplyTrack.UMT;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "Identificador";
            boundField.HeaderText = Resources.SupplyTrack.Identifier;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "Tasa";
            boundField.HeaderText = Resources.SupplyTrack.Rate;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "CodigoPaisOrigen";
            boundField.HeaderText = Resources.SupplyTrack.CountryOfOrigins;
            // CodigoPaisOrigen is the last bound column; the template columns follow it.
            this.grdDataMassLoading.Columns.Add(boundField);

            //------------------------------------------------
            // Status --
            //------------------------------------------------
            System.Web.UI.WebControls.TemplateField IdStatus = new System.Web.UI.WebControls.TemplateField();
            IdStatus.HeaderText = Resources.SupplyTrack.Status;
            grdDataMassLoading.Columns.Add(IdStatus);
            // Status template for this layout, built with the underscore-free id name.
            IdStatus.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoadingFacturaPedimentoA24");

            //------------------------------------------------
            // Log --
            //------------------------------------------------
            System.Web.UI.WebControls.TemplateField IdLogMessage = new System.Web.UI.WebControls.TemplateField();
            IdLogMessage.HeaderText = Resources.SupplyTrack.Log;
            grdDataMassLoading.Columns.Add(IdLogMessage);
            IdLogMessage.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoadingFacturaPedimentoA24");

            //------------------------------------------------
            // Can Deleted --
            //------------------------------------------------
            System.Web.UI.WebControls.TemplateField IdTemplateField = new System.Web.UI.WebControls.TemplateField();
            IdTemplateField.HeaderTemplate = new GridViewGralTemplate("chkAll");
            GridViewGralTemplate IdIpmgViewGralTemplate = new GridViewGralTemplate("CanDeleted");
            IdTemplateField.ItemTemplate = IdIpmgViewGralTemplate;
            grdDataMassLoading.Columns.Add(IdTemplateField);

            // Same whitespace rule as the other Fill methods.
            if (!string.IsNullOrWhiteSpace(search) && !string.IsNullOrEmpty(search))
            {
                // Matches against NumeroPedimento through ToString, as in FillComentariosXPartida.
                grdDataMassLoading.DataSource = lstDML_DataMassLoading_FacturaPedimentoA24.Where<DataMassLoading_FacturaPedimentoA24>(delegate(DataMassLoading_FacturaPedimentoA24 x) { return x.NumeroPedimento.ToString().ToUpper().Contains(search.ToUpper()); }).ToList<DataMassLoading_FacturaPedimentoA24>();
            }
            else
            {
                grdDataMassLoading.DataSource = lstDML_DataMassLoading_FacturaPedimentoA24;
            }
            // Rows are created here, after all twenty-eight columns are in place.
            grdDataMassLoading.DataBind();
        }

        #endregion

        #region GridView
        /// <summary>
        /// Lays the grid out for records that carry only a form number, Patente and customs
        /// section: three bound columns plus the three template columns, six in all. It is the
        /// smallest of the five layouts.
        /// </summary>
        private void FillNumerosPedimento(IList<DataMassLoading_NumeroPedimento> lstDataMassLoading_NumeroPedimento, string search)
        {
            // The record key is IdDataMassLoadingPedimentoNumber, an English-ordered name that
            // differs from the Spanish type name. It is passed unchanged to both item templates.
            grdDataMassLoading.DataKeyNames = new string[3] { "IdProcessingFile", "IdDataMassLoadingPedimentoNumber", "Status" };
            grdDataMassLoading.Columns.Clear();
            BoundField boundField = new BoundField();
            boundField.DataField = "NumeroPedimento";
            // The form-number column here uses the ImpoExpoForm resource, whereas the other
            // layouts head theirs with NumberPedimento.
            boundField.HeaderText = Resources.SupplyTrack.ImpoExpoForm;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "Patente";
            boundField.HeaderText = Resources.SupplyTrack.Patent;
            this.grdDataMassLoading.Columns.Add(boundField);
            boundField = new BoundField();
            boundField.DataField = "Aduana";
            boundField.HeaderText = Resources.SupplyTrack.AduanaSeccion;
            this.grdDataMassLoading.Columns.Add(boundField);
            //------------------------------------------------
            // Status --
            //------------------------------------------------
            System.Web.UI.WebControls.TemplateField IdStatus = new System.Web.UI.WebControls.TemplateField();
            IdStatus.HeaderText = Resources.SupplyTrack.Status;
            grdDataMassLoading.Columns.Add(IdStatus);
            IdStatus.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoadingPedimentoNumber");

            //------------------------------------------------
            // Log --
            //------------------------------------------------
            System.Web.UI.WebControls.TemplateField IdLogMessage = new System.Web.UI.WebControls.TemplateField();
            IdLogMessage.HeaderText = Resources.SupplyTrack.Log;
            grdDataMassLoading.Columns.Add(IdLogMessage);
            IdLogMessage.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoadingPedimentoNumber");

            //------------------------------------------------
            // Can Deleted --
            //------------------------------------------------
            System.Web.UI.WebControls.TemplateField IdTemplateField = new System.Web.UI.WebControls.TemplateField();
            IdTemplateField.HeaderTemplate = new GridViewGralTemplate("chkAll");
            GridViewGralTemplate IdIpmgViewGralTemplate = new GridViewGralTemplate("CanDeleted");
            IdTemplateField.ItemTemplate = IdIpmgViewGralTemplate;
            grdDataMassLoading.Columns.Add(IdTemplateField);

            // Same whitespace rule as the other Fill methods.
            if (!string.IsNullOrWhiteSpace(search) && !string.IsNullOrEmpty(search))
            {
                // Unlike the other filters, NumeroPedimento is upper-cased directly with no
                // ToString, so this property is used as a string in the case-insensitive substring
                // test.
                grdDataMassLoading.DataSource = lstDataMassLoading_NumeroPedimento.Where<DataMassLoading_NumeroPedimento>(delegate(DataMassLoading_NumeroPedimento x) { return x.NumeroPedimento.ToUpper().Contains(search.ToUpper()); }).ToList<DataMassLoading_NumeroPedimento>();
            }
            else
            {
                grdDataMassLoading.DataSource = lstDataMassLoading_NumeroPedimento;
            }
            // Binding completes the layout, and this grid keeps it until another Fill method runs.
            grdDataMassLoading.DataBind();
        }

        #endregion
    }
}
