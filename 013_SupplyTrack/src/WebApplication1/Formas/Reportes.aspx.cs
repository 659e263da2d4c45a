/*
 * Code-behind for a report-selection page: it loads the filter dropdowns from the business, data
 * and catalogue layers, and shows search-control validation errors in lblMensajes. It also resets
 * or pre-fills the page's search user controls by walking the control tree recursively. Each
 * clearSearchCtrl* method clears every search control of one type except the one whose ID it is
 * given, and ClearControls runs all of them from the page root. LoadSupplierFilter and
 * LoadCarrierFilter look up an entity by number, taken from supplierNumber or from the session,
 * and fill the matching entity search control with it. SelectFiltersReport preselects the module,
 * the report and its parameter fields from the IdReporte query string. SetColumnNames reshapes a
 * result DataTable for display, and Decrypt turns a Base64 DES ciphertext back into text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.WEB.UserControls;
using SupplyTrack.Tools;
using MELTEMEX.SupplyTrack.Clases;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using SupplyTrack;
using System.IO;
using System.Security.Cryptography;


namespace SupplyTrack.Formas
{
    public partial class Reportes : SupplyTrackPage
    {
        #region Metodos

        #region Sistema

        /// <summary>
        /// Reshapes the table in three steps that must stay in this order: drop columns, reorder,
        /// rename. Ordinals and new names are both looked up by the original column names, so
        /// renaming any earlier would make those lookups return null. Removing a column that is not
        /// present throws ArgumentException, and a missing name in the indexer gives a
        /// NullReferenceException on SetOrdinal.
        /// </summary>
        private void SetColumnNames(DataTable dt)
        {
            #region Eliminando campos
            dt.Columns.Remove("IdRelease");
            dt.Columns.Remove("ApprovalDate");
            dt.Columns.Remove("ApprovedBy");
            dt.Columns.Remove("IdSupplierLocation");
            dt.Columns.Remove("IdCustomerLocation");
            dt.Columns.Remove("IdOriginLocation");
            dt.Columns.Remove("IdDestinationLocation");
            dt.Columns.Remove("IdOrderDetail");
            dt.Columns.Remove("OrderType");
            #endregion

            #region Organizar ColumnOrdinals
            // SetOrdinal moves a column and shifts the others, so placing columns in ascending
            // order 0 to 16 leaves each earlier placement intact. Any column not listed here ends
            // up after position 16.
            dt.Columns["SupplierNumber"].SetOrdinal(0);
            dt.Columns["SupplierName"].SetOrdinal(1);
            dt.Columns["CustomerNumber"].SetOrdinal(2);
            dt.Columns["CustomerName"].SetOrdinal(3);
            dt.Columns["OriginNumber"].SetOrdinal(4);
            dt.Columns["OriginName"].SetOrdinal(5);
            dt.Columns["DestinationNumber"].SetOrdinal(6);
            dt.Columns["DestinationName"].SetOrdinal(7);
            dt.Columns["NumeroOrdenCompra"].SetOrdinal(8);
            dt.Columns["PartNumber"].SetOrdinal(9);
            dt.Columns["PartDescription"].SetOrdinal(10);
            dt.Columns["ReleaseType"].SetOrdinal(11);
            dt.Columns["ReleaseNumber"].SetOrdinal(12);
            dt.Columns["ReleaseDate"].SetOrdinal(13);
            dt.Columns["Status"].SetOrdinal(14);
            dt.Columns["StatusDate"].SetOrdinal(15);
            dt.Columns["StatusLogin"].SetOrdinal(16);
            #endregion

            #region Renombrar
            // Renaming comes after reordering and uses localized resource strings as headers. If
            // two resource values were equal, the second assignment would throw
            // DuplicateNameException.
            dt.Columns["SupplierNumber"].ColumnName = Resources.SupplyTrack.SupplierNumber;
            dt.Columns["SupplierName"].ColumnName = Resources.SupplyTrack.SupplierName;
            dt.Columns["CustomerNumber"].ColumnName = Resources.SupplyTrack.CustomerNumber;
            dt.Columns["CustomerName"].ColumnName = Resources.SupplyTrack.CustomerName;
            dt.Columns["OriginNumber"].ColumnName = Resources.SupplyTrack.OriginLocationNumber;
            dt.Columns["OriginName"].ColumnName = Resources.SupplyTrack.OriginLocation;
            dt.Columns["DestinationNumber"].ColumnName = Resources.SupplyTrack.DestinationLocationNumber;
            dt.Columns["DestinationName"].ColumnName = Resources.SupplyTrack.DestinationLocation;
            dt.Columns["NumeroOrdenCompra"].ColumnName = Resources.SupplyTrack.OrderNumber;
            dt.Columns["PartNumber"].ColumnName = Resources.SupplyTrack.PartModelNumber;
            dt.Columns["PartDescription"].ColumnName = Resources.SupplyTrack.Description;
            dt.Columns["ReleaseType"].ColumnName = Resources.SupplyTrack.Type;
            dt.Columns["ReleaseNumber"].ColumnName = Resources.SupplyTrack.ReleaseNumber;
            dt.Columns["ReleaseDate"].ColumnName = Resources.SupplyTrack.ReleaseDate;
            dt.Columns["Status"].ColumnName = Resources.SupplyTrack.Status;
            dt.Columns["StatusDate"].ColumnName = Resources.SupplyTrack.Date;
            dt.Columns["StatusLogin"].ColumnName = Resources.SupplyTrack.User;
            #endregion
        }


        /// <summary>
        /// Sets lblMensajes only on failure: an exception from the search wins over a not-found
        /// result. When an object is found and there is no exception, the label is left as it was.
        /// </summary>
        protected void siInvoice_Validated(object sender, SupplyTrackSearchControlEventArgs<SupplyTrack.Objects.Factura> e)
        {
            try
            {
                // The outer test lets a successful search skip both branches, and the inner test
                // picks which message to show.
                if(e.Exception != null || !e.ObjectFound){
                    if (e.Exception != null)
                        lblMensajes.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        lblMensajes.Text = Resources.Errors.InvoiceNotFound;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMensajes.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Decodes the Base64 input, DES-decrypts it with a key made from the first 8 characters of
        /// sDecryptionKey and a fixed IV, and returns the plaintext as UTF-8. sDecryptionKey must
        /// have at least 8 characters, or Substring throws ArgumentOutOfRangeException.
        /// </summary>
        private string Decrypt(string stringToDecrypt, string sDecryptionKey)
        {
            byte[] key = { };
            byte[] IV = { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };
            byte[] inputByteArray = new byte[stringToDecrypt.Length];
            Encoding encoding = Encoding.UTF8;

            // Key bytes come from the UTF-8 encoding of 8 characters. These are exactly the 8
            // bytes DES needs only when all 8 characters are single-byte; a multibyte character
            // makes the key longer, and DES rejects that size.
            key = System.Text.Encoding.UTF8.GetBytes(sDecryptionKey.Substring(0, 8));
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            // Throws FormatException when the input is not valid Base64.
            inputByteArray = Convert.FromBase64String(stringToDecrypt);
            MemoryStream ms = new MemoryStream();
            // In Write mode, the decryptor transforms the bytes as they are written and puts the
            // plaintext into ms.
            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(key, IV), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // Processes the last block and strips its padding; without this, ms.ToArray would miss
            // the final bytes. A wrong key or corrupted input typically surfaces here as a
            // CryptographicException.
            cs.FlushFinalBlock();
            return encoding.GetString(ms.ToArray());
        }
        #endregion
        
        #region LoadCatalogues
        /// <summary>
        /// Builds CatalogoBLL with the current login info and returns its transport-type catalogue
        /// unchanged, for LoadTransportType to bind.
        /// </summary>
        protected IList<SupplyTrack.Objects.Catalogo> FillTransportType()
        {
            CatalogoBLL catalogoBLL = new CatalogoBLL(getLoginInfo());
            IList<SupplyTrack.Objects.Catalogo> catalogoList = catalogoBLL.SelectTransportType();
            return catalogoList;
        }
        /// <summary>
        /// Binds one catalogue list to both the outgoing and incoming dropdowns, showing Name and
        /// posting IdCatalogo. Each dropdown gets a "------" entry with value "-1" at index 0.
        /// </summary>
        protected void LoadTransportType()
        {
            IList<SupplyTrack.Objects.Catalogo> catalogoList = FillTransportType();
            ddlTransportTypeOutgoing.DataSource = catalogoList;
            ddlTransportTypeOutgoing.DataTextField = "Name";
            ddlTransportTypeOutgoing.DataValueField = "IdCatalogo";
            ddlTransportTypeOutgoing.DataBind();
            // The placeholder is inserted after DataBind because binding rebuilds the item list
            // and would drop an entry added earlier.
            ddlTransportTypeOutgoing.Items.Insert(0, new ListItem("------", "-1"));
            ddlTransportTypeIncoming.DataSource = catalogoList;
            ddlTransportTypeIncoming.DataTextField = "Name";
            ddlTransportTypeIncoming.DataValueField = "IdCatalogo";
            ddlTransportTypeIncoming.DataBind();
            ddlTransportTypeIncoming.Items.Insert(0, new ListItem("------", "-1"));
        }
        /// <summary>
        /// Fetches the invoice statuses for a full culture name built from the two-letter cultura,
        /// binds them to ddlStatusInvoice, and adds a "----" entry with an empty value on top.
        /// </summary>
        private void LoadStatusInvoices()
        {
            IList<StatusInvoiceERP> loStatusInvoices = new List<StatusInvoiceERP>();
            StatusInvoiceERPDAL statusInvoiceDAL = new StatusInvoiceERPDAL();
            StatusInvoiceERP statusInvoice = new StatusInvoiceERP();
            // Only "es" maps to "es-MX"; every other value gets "-US" appended, so "en" becomes
            // "en-US" and "fr" would become "fr-US".
            string culture = cultura;
            if (cultura == "es")
                culture += "-MX";
            else
                culture += "-US";
            statusInvoice.Culture = culture;
            loStatusInvoices = statusInvoiceDAL.SelectStatus(statusInvoice);
            ddlStatusInvoice.DataSource = loStatusInvoices;
            ddlStatusInvoice.DataBind();
            ddlStatusInvoice.Items.Insert(0, new ListItem("----", ""));
        }
        #endregion

        /// <summary>
        /// Preselects the report named in the IdReporte query string. The query string indexer
        /// returns null when the key is absent, so ToString then throws NullReferenceException.
        /// </summary>
        protected void SelectFiltersReport() {
            EventArgs e = new EventArgs();
            string id = Request.QueryString["IdReporte"].ToString();
            // getmodulo maps the report id to its module, which is selected first so the report
            // list can be built for it.
            cmbModulos.SelectedValue = getmodulo(id);
            // Setting SelectedValue in code raises no event, so the change handler is called
            // directly to repopulate cmbReportes before the report is selected.
            cmbModulos_SelectedIndexChanged(cmbModulos, e);
            // Must follow the handler call; before it, cmbReportes may not yet hold this report
            // id.
            cmbReportes.SelectedValue = id;
            // Loads the parameter fields for the selected report, after which the parameter area
            // is hidden.
            cargarCamposParametros();
            tdParametros.Visible = false;
        }

#region PrimaryAffidavit
        #region FillSearchControl

        protected void spmPartModelAffid_Validated(object sender, SupplyTrackSearchControlEventArgs<ParteModelo> e)
        {
            try{
            }
            catch (SupplyTrackValidationException)
            {
            }
        }

        #endregion
        #region Catalogos

        /// <summary>
        /// Binds a DataView to a dropdown using the given text and value fields, and optionally
        /// puts "(------)" with value "-1" on top. Only SupplyTrackValidationException is caught
        /// and shown in lblMensajes; any other exception propagates to the caller.
        /// </summary>
        private void LlenarCombo(DropDownList cbo, DataView dv, string strTexto, string strValor, bool AgregarItem)
        {
            try
            {
                cbo.DataTextField = strTexto;
                cbo.DataValueField = strValor;
                cbo.DataSource = dv;
                cbo.DataBind();
               
                if (AgregarItem)
                {
                    cbo.Items.Insert(0, new ListItem("(------)", "-1"));
                } 
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMensajes.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Loads the catalogue for the session culture, sorts it by nombre ascending, and fills the
        /// origin-country dropdown with a placeholder. Session["culture"] must be set, or ToString
        /// throws NullReferenceException.
        /// </summary>
        private void LoadCountriesAffidavit()
        {
            DataView dv = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, -2147483648, 1, true, Session["culture"].ToString()).Tables[0].DefaultView;
            // Sorting the DefaultView changes only the view, and the dropdown is bound to the
            // view, so it lists items in this order.
            dv.Sort = " nombre asc ";
            LlenarCombo(ddlOriginCountryPrimaryAffidavit, dv, "Nombre", "IdCatalogo", true);
        }
#endregion

#endregion
#region ReporteResumenSpotBuyNomParte
        /// <summary>
        /// Binds every cause for the login culture to ddlCauseSpotBuy and adds "(---)" with an
        /// empty value at index 0.
        /// </summary>
        private void LoadCausesSpotBuy()
        {
            LoginInfo loginInfo = getLoginInfo();
            CauseBLL causeBLL = new CauseBLL(loginInfo);
            Cause cause = new Cause();
            IList<Cause> causes = new List<Cause>();
            cause.Culture = loginInfo.Culture;
            causes = causeBLL.GetAllCauses(cause);
            ddlCauseSpotBuy.DataSource = causes;
            ddlCauseSpotBuy.DataBind();

            ddlCauseSpotBuy.Items.Insert(0, new ListItem("(---)", ""));
        }
#endregion
#region ReporteFiltroReporteInfoFacturaErro

        /// <summary>
        /// Uses the same catalogue query as LoadCountriesAffidavit but with 2 in place of 1 as the
        /// second argument. No sort is applied, so items keep the order the query returns.
        /// </summary>
        private void LoadCurrency()
        {
            DataView dv = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, -2147483648, 2, true, Session["culture"].ToString()).Tables[0].DefaultView;
            LlenarCombo(ddlCurrency, dv, "Nombre", "IdCatalogo", true);
        }

#endregion
#region ReporteExcepcionesEntradasErrorWMS
        /// <summary>
        /// Chooses the language for the cause list: only a login culture of exactly "es-MX" gives
        /// "es-MX". Any other value, such as "es" or "en-GB", falls back to "en-US".
        /// </summary>
        private void LoadCauseException()
        {            
            LoginInfo loginInfo = getLoginInfo();
            CausaBLL causeBLL = new CausaBLL(loginInfo);            

            Causa causa = new Causa();
            causeBLL.Culture = loginInfo.Culture;
            string culture = getLoginInfo().Culture;
            if (culture.Equals("es-MX"))
            {
                culture += "-MX";
                causa.Culture = "es-MX";
            }
            else
            {
                causa.Culture = "en-US";
            }
            // Binds description as the text and IdCausa as the value, so these property names must
            // exist on Causa.
            IList<Causa> causes = causeBLL.GetAllCausasLng(causa);
            ddlCauseException.DataSource = causes;
            ddlCauseException.DataTextField = "description";
            ddlCauseException.DataValueField = "IdCausa";
            ddlCauseException.DataBind();

            // The all-items entry has an empty value and is selected explicitly, so the dropdown
            // always starts on it after loading.
            ddlCauseException.Items.Insert(0, new ListItem(Resources.SupplyTrack.AllItemsCmb, ""));
            ddlCauseException.SelectedValue = "";
        }

        /// <summary>
        /// Loads the causative factors for the session culture into ddlCausativeException, using
        /// description as the text and IdCauseFactor as the value. It then puts an all-items entry
        /// with an empty value first and selects it.
        /// </summary>
        private void LoadCausativeException()
        {
            IList<CauseFactor> causativeFactorList = new List<CauseFactor>();
            CauseFactorDAL causativeFactorDAL = new CauseFactorDAL();
            CauseFactor causativeFactor = new CauseFactor();
            causativeFactor.Culture = Session["Culture"].ToString() ;
            causativeFactorList = causativeFactorDAL.Select(causativeFactor);
            ddlCausativeException.DataSource = causativeFactorList;
            ddlCausativeException.DataTextField = "description";
            ddlCausativeException.DataValueField = "IdCauseFactor";
            ddlCausativeException.DataBind();

            ddlCausativeException.Items.Insert(0, new ListItem(Resources.SupplyTrack.AllItemsCmb, ""));
            ddlCausativeException.SelectedValue = "";
        }

        #region FillSearchAdvances

        /// <summary>
        /// Shows the search exception message if there is one; otherwise a null SupplyTrackObject
        /// is reported as release not found. Unlike siInvoice_Validated, this tests the returned
        /// object rather than ObjectFound.
        /// </summary>
        protected void Release_Validated(object sender, SupplyTrackSearchControlEventArgs<Release> e)
        {
            try
            {
                if (e.Exception != null)
                {
                    lblMensajes.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                }
                else if (e.SupplyTrackObject == null)
                {
                    lblMensajes.Text = Resources.Errors.ReleaseNotFound;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMensajes.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        #endregion
        #endregion

        #region Clear Controls
        /// <summary>
        /// Resets the search controls of every type found anywhere under the page. Each argument is
        /// the ID of the control of that type to keep, and an ID matching no control clears them
        /// all: passing "" for idCtrlOrder clears every order control. This overload keeps at most
        /// one invoice control.
        /// </summary>
        private void ClearControls(string idCtrlEntity, string idCtrlOrder, string idCtrlPartModel, string idCtrlLocation, string idCtrlRelease, string idCtrlInvoice, string idCtrlBL, string idCtrlPort, string idCtrlCargoRelease, string idCtrlShip, string idCtrlMaxMin, string idCtrlWMS, string idCtrlYMS, string idCtrlPedimento)
        {
            clearSearchCtrlEntity(this, idCtrlEntity);
            clearSearchCtrlOrder(this, idCtrlOrder);
            clearSearchCtrlPartModel(this, idCtrlPartModel);
            clearSearchCtrlLocation(this, idCtrlLocation);
            clearSearchCtrlRelease(this, idCtrlRelease);
            clearSearchCtrlInvoice(this, idCtrlInvoice);
            clearSearchCtrlBL(this, idCtrlBL);
            clearSearchCtrlPort(this, idCtrlPort);
            clearSearchCtrlCargoRelease(this, idCtrlCargoRelease);
            clearSearchCtrlShip(this, idCtrlShip);
            clearSearchCtrlMaxMin(this, idCtrlMaxMin);
            clearSearchCtrlWMSReception(this, idCtrlWMS);
            clearSearchCtrlYMSReception(this, idCtrlYMS);
            clearSearchCtrlPedimento(this, idCtrlPedimento);

            // The differences range boxes are emptied on every call, whatever IDs are passed.
            txtDifferencesRangeFrom.Text = string.Empty;
            txtDifferencesRangeTo.Text = string.Empty;
        }

        /// <summary>
        /// Same as the other overload, except several invoice controls can be kept, through the
        /// array version of clearSearchCtrlInvoice.
        /// </summary>
        private void ClearControls(string idCtrlEntity, string idCtrlOrder, string idCtrlPartModel, string idCtrlLocation, string idCtrlRelease, string[] idCtrlInvoice, string idCtrlBL, string idCtrlPort, string idCtrlCargoRelease, string idCtrlShip, string idCtrlMaxMin, string idCtrlWMS, string idCtrlYMS, string idCtrlPedimento)
        {
            clearSearchCtrlEntity(this, idCtrlEntity);
            clearSearchCtrlOrder(this, idCtrlOrder);
            clearSearchCtrlPartModel(this, idCtrlPartModel);
            clearSearchCtrlLocation(this, idCtrlLocation);
            clearSearchCtrlRelease(this, idCtrlRelease);
            clearSearchCtrlInvoice(this, idCtrlInvoice);
            clearSearchCtrlBL(this, idCtrlBL);
            clearSearchCtrlPort(this, idCtrlPort);
            clearSearchCtrlCargoRelease(this, idCtrlCargoRelease);
            clearSearchCtrlShip(this, idCtrlShip);
            clearSearchCtrlMaxMin(this, idCtrlMaxMin);
            clearSearchCtrlWMSReception(this, idCtrlWMS);
            clearSearchCtrlYMSReception(this, idCtrlYMS);
            clearSearchCtrlPedimento(this, idCtrlPedimento);

            txtDifferencesRangeFrom.Text = string.Empty;
            txtDifferencesRangeTo.Text = string.Empty;
        }

        /// <summary>
        /// Walks the tree depth-first, clears each SupplyTrackSearchEntity whose ID differs from
        /// idCtrl, and recurses into any control that has children. A search control with a null ID
        /// throws NullReferenceException at the Equals call, and so does a null idCtrl at Contains.
        /// </summary>
        private void clearSearchCtrlEntity(Control parent, string idCtrl)
        {
            SupplyTrackSearchEntity superCtrlEntity;
            string[] controlList;
            Control ctrl;
            // With a comma list, the check at this level runs once per listed ID, comparing each
            // control with that single ID. Every nested call receives the whole comma string
            // again.
            if (idCtrl.Contains(","))
            {
                controlList = idCtrl.Split(',');
                foreach (string idC in controlList)
                {
                    foreach (object control in parent.Controls)
                    {
                        ctrl = ((Control)control);
                        superCtrlEntity = ctrl as SupplyTrackSearchEntity;
                        if (superCtrlEntity != null && !superCtrlEntity.ID.Equals(idC))
                        {
                            superCtrlEntity.Clear();
                        }
                        if (ctrl.Controls.Count > 0)
                        {
                            clearSearchCtrlEntity(ctrl, idCtrl);
                        }
                    }
                }
            }
            else
            {
                foreach (object control in parent.Controls)
                {
                    ctrl = ((Control)control);
                    superCtrlEntity = ctrl as SupplyTrackSearchEntity;
                    if (superCtrlEntity != null && !superCtrlEntity.ID.Equals(idCtrl))
                    {
                        superCtrlEntity.Clear();
                    }
                    if (ctrl.Controls.Count > 0)
                    {
                        clearSearchCtrlEntity(ctrl, idCtrl);
                    }
                }
            }
        }
        /// <summary>
        /// Clears every SupplyTrackSearchOrder except the one whose ID equals idCtrl. The test on
        /// child count also recurses into the search controls themselves, so nested ones are
        /// reached too.
        /// </summary>
        private void clearSearchCtrlOrder(Control parent, string idCtrl)
        {
            SupplyTrackSearchOrder superCtrlOrder;
            foreach (Control control in parent.Controls)
            {
                superCtrlOrder = control as SupplyTrackSearchOrder;
                if (superCtrlOrder != null && !superCtrlOrder.ID.Equals(idCtrl))
                {
                    superCtrlOrder.Clear();
                }
                if (control.Controls.Count > 0)
                {
                    clearSearchCtrlOrder(control, idCtrl);
                }
            }
        }
        /// <summary>
        /// Same walk for part/model search controls: every instance except the one with ID idCtrl
        /// is cleared.
        /// </summary>
        private void clearSearchCtrlPartModel(Control parent, string idCtrl)
        {
            SupplyTrackSearchPartModel superCtrlModelPart;
            foreach (Control control in parent.Controls)
            {
                superCtrlModelPart = control as SupplyTrackSearchPartModel;
                if (superCtrlModelPart != null && !superCtrlModelPart.ID.Equals(idCtrl))
                {
                    superCtrlModelPart.Clear();
                }
                if (control.Controls.Count > 0)
                {
                    clearSearchCtrlPartModel(control, idCtrl);
                }
            }
        }
        /// <summary>
        /// Same walk for location search controls: every instance except the one with ID idCtrl is
        /// cleared.
        /// </summary>
        private void clearSearchCtrlLocation(Control parent, string idCtrl)
        {
            SupplyTrackSearchLocation superCtrlLocation;
            foreach (Control control in parent.Controls)
            {
                superCtrlLocation = control as SupplyTrackSearchLocation;
                if (superCtrlLocation != null && !superCtrlLocation.ID.Equals(idCtrl))
                {
                    superCtrlLocation.Clear();
                }
                if (control.Controls.Count > 0)
                {
                    clearSearchCtrlLocation(control, idCtrl);
                }
            }
        }
        /// <summary>
        /// Same walk for release search controls: every instance except the one with ID idCtrl is
        /// cleared.
        /// </summary>
        private void clearSearchCtrlRelease(Control parent, string idCtrl)
        {
            SupplyTrackSearchRelease superCtrlRelease;
            foreach (Control control in parent.Controls)
            {
                superCtrlRelease = control as SupplyTrackSearchRelease;
                if (superCtrlRelease != null && !superCtrlRelease.ID.Equals(idCtrl))
                {
                    superCtrlRelease.Clear();
                }
                if (control.Controls.Count > 0)
                {
                    clearSearchCtrlRelease(control, idCtrl);
                }
            }
        }
        /// <summary>
        /// Keeps every invoice control whose ID appears in the array and clears the rest. For
        /// example, {"siA","siB"} keeps both of those and clears a third "siC", while an empty
        /// array clears all of them. A null entry in the array throws at ctrl.Equals.
        /// </summary>
        private void clearSearchCtrlInvoice(Control parent, string[] idCtrl)
        {
            SupplyTrackSearchInvoice superCtrlInvoice;
            foreach (Control control in parent.Controls)
            {
                superCtrlInvoice = control as SupplyTrackSearchInvoice;
                if (superCtrlInvoice != null && !idCtrl.Any(ctrl => ctrl.Equals(superCtrlInvoice.ID)))
                {
                    superCtrlInvoice.Clear();
                }
                if (control.Controls.Count > 0)
                {
                    clearSearchCtrlInvoice(control, idCtrl);
                }
            }
        }
        /// <summary>
        /// Single-ID version used by the first ClearControls overload: every invoice control whose
        /// ID differs from idCtrl is cleared, and the walk recurses into children.
        /// </summary>
        private void clearSearchCtrlInvoice(Control parent, string idCtrl)
        {
            SupplyTrackSearchInvoice superCtrlInvoice;
            string[] controlList;
            Control ctrl;
            // In the comma branch each control's ID is compared with the whole idCtrl string, so
            // with "a,b" no single ID matches. The loop over the split list repeats the same pass
            // once per piece.
            if (idCtrl.Contains(","))
            {
                controlList = idCtrl.Split(',');
                foreach (string idC in controlList)
                {
                    foreach (object control in parent.Controls)
                    {
                        ctrl = ((Control)control);
                        superCtrlInvoice = ctrl as SupplyTrackSearchInvoice;
                        if (superCtrlInvoice != null && !superCtrlInvoice.ID.Equals(idCtrl))
                        {
                            superCtrlInvoice.Clear();
                        }
                        if (ctrl.Controls.Count > 0)
                        {
                            clearSearchCtrlInvoice(ctrl, idCtrl);
                        }
                    }
                }
            }
            else
            {
                foreach (object control in parent.Controls)
                {
                    ctrl = ((Control)control);
                    superCtrlInvoice = ((Control)control) as SupplyTrackSearchInvoice;
                    if (superCtrlInvoice != null && !superCtrlInvoice.ID.Equals(idCtrl))
                    {
                        superCtrlInvoice.Clear();
                    }
                    if (ctrl.Controls.Count > 0)
                    {
                        clearSearchCtrlInvoice(ctrl, idCtrl);
                    }
                }
            }
        }
        /// <summary>
        /// Same walk for bill-of-lading search controls: every instance except the one with ID
        /// idCtrl is cleared.
        /// </summary>
        private void clearSearchCtrlBL(Control parent, string idCtrl)
        {
            SupplyTrackSearchBL supedCtrlBL;
            foreach (Control control in parent.Controls)
            {
                supedCtrlBL = control as SupplyTrackSearchBL;
                if (supedCtrlBL != null && !supedCtrlBL.ID.Equals(idCtrl))
                {
                    supedCtrlBL.Clear();
                }
                if (control.Controls.Count > 0)
                {
                    clearSearchCtrlBL(control, idCtrl);
                }
            }
        }
        /// <summary>
        /// Same walk for port search controls: every instance except the one with ID idCtrl is
        /// cleared.
        /// </summary>
        private void clearSearchCtrlPort(Control parent, string idCtrl)
        {
            SupplyTrackSearchPort superCtrlPort;
            foreach (Control control in parent.Controls)
            {
                superCtrlPort = control as SupplyTrackSearchPort;
                if (superCtrlPort != null && !superCtrlPort.ID.Equals(idCtrl))
                {
                    superCtrlPort.Clear();
                }
                if (control.Controls.Count > 0)
                {
                    clearSearchCtrlPort(control, idCtrl);
                }
            }
        }
        /// <summary>
        /// Same walk for cargo-release search controls: every instance except the one with ID
        /// idCtrl is cleared.
        /// </summary>
        private void clearSearchCtrlCargoRelease(Control parent, string idCtrl)
        {
            SupplyTrackSearchCargoRelease superCtrlCargoRelease;
            foreach (Control control in parent.Controls)
            {
                superCtrlCargoRelease = control as SupplyTrackSearchCargoRelease;
                if (superCtrlCargoRelease != null && !superCtrlCargoRelease.ID.Equals(idCtrl))
                {
                    superCtrlCargoRelease.Clear();
                }
                if (control.Controls.Count > 0)
                {
                    clearSearchCtrlCargoRelease(control, idCtrl);
                }
            }
        }
        /// <summary>
        /// Same walk for ship search controls: every instance except the one with ID idCtrl is
        /// cleared.
        /// </summary>
        private void clearSearchCtrlShip(Control parent, string idCtrl)
        {
            SupplyTrackSearchShip superCtrlShip;
            foreach (Control control in parent.Controls)
            {
                superCtrlShip = control as SupplyTrackSearchShip;
                if (superCtrlShip != null && !superCtrlShip.ID.Equals(idCtrl))
                {
                    superCtrlShip.Clear();
                }
                if (control.Controls.Count > 0)
                {
                    clearSearchCtrlShip(control, idCtrl);
                }
            }
        }
        /// <summary>
        /// Same walk for max/min event search controls: every instance except the one with ID
        /// idCtrl is cleared.
        /// </summary>
        private void clearSearchCtrlMaxMin(Control parent, string idCtrl)
        {
            SupplyTrackSearchMaxMinEvent superCtrlMaxMin;
            foreach (Control control in parent.Controls)
            {
                superCtrlMaxMin = control as SupplyTrackSearchMaxMinEvent;
                if (superCtrlMaxMin != null && !superCtrlMaxMin.ID.Equals(idCtrl))
                {
                    superCtrlMaxMin.Clear();
                }
                if (control.Controls.Count > 0)
                {
                    clearSearchCtrlMaxMin(control, idCtrl);
                }
            }
        }
        /// <summary>
        /// Same walk for WMS reception search controls: every instance except the one with ID
        /// idCtrl is cleared.
        /// </summary>
        private void clearSearchCtrlWMSReception(Control parent, string idCtrl)
        {
            SupplyTrackSearchWMSReception superCtrlWmsReception;
            foreach (Control control in parent.Controls)
            {
                superCtrlWmsReception = control as SupplyTrackSearchWMSReception;
                if (superCtrlWmsReception != null && !superCtrlWmsReception.ID.Equals(idCtrl))
                {
                    superCtrlWmsReception.Clear();
                }
                if (control.Controls.Count > 0)
                {
                    clearSearchCtrlWMSReception(control, idCtrl);
                }
            }
        }
        /// <summary>
        /// Same walk for YMS reception search controls: every instance except the one with ID
        /// idCtrl is cleared.
        /// </summary>
        private void clearSearchCtrlYMSReception(Control parent, string idCtrl)
        {
            SupplyTrackSearchYMSReception superCtrlYMSReception;
            foreach (Control control in parent.Controls)
            {
                superCtrlYMSReception = control as SupplyTrackSearchYMSReception;
                if (superCtrlYMSReception != null && !superCtrlYMSReception.ID.Equals(idCtrl))
                {
                    superCtrlYMSReception.Clear();
                }
                if (control.Controls.Count > 0)
                {
                    clearSearchCtrlYMSReception(control, idCtrl);
                }
            }
        }
        /// <summary>
        /// Same walk for pedimento search controls: every instance except the one with ID idCtrl is
        /// cleared.
        /// </summary>
        private void clearSearchCtrlPedimento(Control parent, string idCtrl)
        {
            SupplyTrackSearchPedimento superCtrlPedimento;
            foreach (Control control in parent.Controls)
            {
                superCtrlPedimento = control as SupplyTrackSearchPedimento;
                if (superCtrlPedimento != null && !superCtrlPedimento.ID.Equals(idCtrl))
                {
                    superCtrlPedimento.Clear();
                }
                if (control.Controls.Count > 0)
                {
                    clearSearchCtrlPedimento(control, idCtrl);
                }
            }
        }
        #endregion

        #region LoadFilters
        /// <summary>
        /// Looks up a supplier, copies its data into an Entidad, and fills each entity search
        /// control whose ID equals idCtrl. Because the lookup sits before the loop, every recursive
        /// call into a child container repeats the query.
        /// </summary>
        private void LoadSupplierFilter(Control parent, string idCtrl)
        {
            #region Declarations
            LoginInfo loginInfo = getLoginInfo();
            ProveedorBLL proveedorBLL = new ProveedorBLL(loginInfo);
            EntidadFinder EntidadFinder = new EntidadFinder();
            Proveedor supplierInfo = new Proveedor();
            Entidad entidad = new Entidad();
            #endregion
			// An empty supplierNumber means the number comes from Session["NumeroEntidad"], which
			// must be set, or ToString throws.
			if (supplierNumber == string.Empty)
	        {
	            EntidadFinder.NumeroEntidad = Session["NumeroEntidad"].ToString();
	        }
	        else
	        {
	            EntidadFinder.NumeroEntidad = supplierNumber;
	        }
	
	        // Takes the first element of the result and copies nine fields from it into the
	        // Entidad that the search control displays.
	        supplierInfo = (proveedorBLL.selectSupplierInfo(EntidadFinder))[0];
	        entidad.IdEntidad = supplierInfo.IdEntidad;
	        entidad.NumeroEntidad = supplierInfo.NumeroEntidad;
	        entidad.Dir1 = supplierInfo.Dir1;
	        entidad.Ciudad = supplierInfo.Ciudad;
	        entidad.CP = supplierInfo.CP;
	        entidad.RazonSocial = supplierInfo.RazonSocial;
	        entidad.Pais = supplierInfo.Pais;
	        entidad.Estado = supplierInfo.Estado;
	        entidad.RFC = supplierInfo.RFC;
            SupplyTrackSearchEntity supCtrlEntity;
            foreach (Control control in parent.Controls)
            {
                supCtrlEntity = control as SupplyTrackSearchEntity;
                if (supCtrlEntity != null && supCtrlEntity.ID.Equals(idCtrl))
                {
                    supCtrlEntity.Fill(entidad);
                    // When the number came from the session, the filled control is disabled so it
                    // stays on that entity; with an explicit supplierNumber it remains editable.
                    if (supplierNumber == string.Empty)
                        supCtrlEntity.Enabled = false;
                }
                if (control.Controls.Count > 0)
                {
                    LoadSupplierFilter(control, idCtrl);
                }
            }
        }
        /// <summary>
        /// Works like LoadSupplierFilter: same ProveedorBLL lookup by supplierNumber or the session
        /// entity number, same fill and disable rules. It recurses through itself, and the query is
        /// likewise repeated on each recursive call.
        /// </summary>
        private void LoadCarrierFilter(Control parent, string idCtrl)
        {
            #region Declarations
            LoginInfo loginInfo = getLoginInfo();
            ProveedorBLL proveedorBLL = new ProveedorBLL(loginInfo);
            EntidadFinder EntidadFinder = new EntidadFinder();
            Proveedor supplierInfo = new Proveedor();
            Entidad entidad = new Entidad();
            #endregion
			// The source of the entity number is chosen exactly as in LoadSupplierFilter: the
			// session value only when supplierNumber is empty.
			if (supplierNumber == string.Empty)
	        {
	            EntidadFinder.NumeroEntidad = Session["NumeroEntidad"].ToString();
	        }
	        else
	        {
	            EntidadFinder.NumeroEntidad = supplierNumber;
	        }
	
	        supplierInfo = (proveedorBLL.selectSupplierInfo(EntidadFinder))[0];
	        entidad.IdEntidad = supplierInfo.IdEntidad;
	        entidad.NumeroEntidad = supplierInfo.NumeroEntidad;
	        entidad.Dir1 = supplierInfo.Dir1;
	        entidad.Ciudad = supplierInfo.Ciudad;
	        entidad.CP = supplierInfo.CP;
	        entidad.RazonSocial = supplierInfo.RazonSocial;
	        entidad.Pais = supplierInfo.Pais;
	        entidad.Estado = supplierInfo.Estado;
	        entidad.RFC = supplierInfo.RFC;
            SupplyTrackSearchEntity supCtrlEntity;
            foreach (Control control in parent.Controls)
            {
                supCtrlEntity = control as SupplyTrackSearchEntity;
                if (supCtrlEntity != null && supCtrlEntity.ID.Equals(idCtrl))
                {
                    // Fills each matching entity control, disabling it when the entity number came
                    // from the session.
                    supCtrlEntity.Fill(entidad);
                    if (supplierNumber == string.Empty)
                        supCtrlEntity.Enabled = false;
                }
                if (control.Controls.Count > 0)
                {
                    LoadCarrierFilter(control, idCtrl);
                }
            }
        }

        #endregion
        #endregion
    }
}
