/*
 * Search page for partial shipments, serving both import and export modes chosen by the Compra
 * query-string flag. Each request checks the role for the current mode and redirects users who
 * lack it. The first request sets mode-specific labels, fills the country, equipment-type and
 * status drop-downs, and binds the grid with no data. A search copies the form into a
 * PartialShipment, asks PartialShipmentBLL for matches and fills the grid unless there are more
 * than 100; selecting a row opens the detail page. The New button and row selection both carry the
 * Compra flag forward, so the next page stays in the same mode.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using System.Data;
using System.Collections.Generic;
using System.Web.Services;
using System.Web.Script.Serialization;
using System.Collections;
using System.Linq;
using System.Resources;
using System.Configuration;
using System.Reflection;
using Brimelor.Shared.Logging;
using Obout.Grid;

using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;

using Recurso = Resources.SupplyTrack;
using SupplyTrack.Objects.Others;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SearchShipment : SupplyTrackPage
    {
        /// <summary>
        /// Loaded on every request from the resource base name in the AppStrings setting, and
        /// supplies the refine-search message.
        /// </summary>
        protected ResourceManager LocRM;

        /// <summary>
        /// True only when the query string has Compra equal to "1". A missing value or any other
        /// value means export mode.
        /// </summary>
        private bool COMPRA
        {
            get
            {
                return Request.QueryString["Compra"]==null?false:Request.QueryString["Compra"].ToString()=="1";
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            LocRM  = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            // The role check also runs on postbacks, and the redirect ends the response, so no
            // event handler runs for a user who lacks the role.
            SecurityBLL securityBll = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
            if (COMPRA)
            {
                if (!securityBll.IsInRole("1649"))
                    Response.Redirect("~/formas/noacceso.aspx");
            }
            else
            {
                if (!securityBll.IsInRole("1648"))
                    Response.Redirect("~/formas/noacceso.aspx");
            }

            // Navigation happens on the client and the script returns false, so clicking New never
            // posts back. Import mode appends Compra=1 to the URL.
            this.btnNew.OnClientClick = "window.location = 'Pop_PartialShipments.aspx?Nuevo=1" + (COMPRA?"&Compra=1":string.Empty) + "'; return false;";

            if (!IsPostBack)
            {
                if (COMPRA)
                {
                    this.lblTitulo.InnerHtml = Recurso.ImportShipments;
                    this.lblEntryNumber_ITN.Text = Recurso.ITN;
                }
                else
                {
                    this.lblTitulo.InnerHtml = Recurso.ExportShipments;
                    this.lblEntryNumber_ITN.Text = Recurso.EntryNumber;
                }
                
                LoadDropDownCountryOrigin("-1");
                LoadDropDownEquipmentType();
                LoadDropDownShipmentsStatus();

                // The grid starts with a null data source, and each search rebinds it.
                FillObjects.FillOboutGrid(this.grdPartialShipment, null, Session["culture"].ToString());
            }

        }

        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            CleanControls();
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            PartialShipmentBLL partialshipmentBLL = new PartialShipmentBLL(getLoginInfo());
            PartialShipment psSearcher = new PartialShipment();

            ///obteniendo el objeto de partialShipment
            psSearcher = GetPartialShipmentFromFormulario();

            ///obteniendo los resultados
            IList<PartialShipment> resultadosBusqueda = partialshipmentBLL.SearchPartialShipments(psSearcher);

            // More than 100 matches are not shown: the user gets the refine-search message and the
            // grid is bound to null. With 100 or fewer, the results replace the grid contents and
            // the message is cleared.
            if (resultadosBusqueda.Count > 100)
            {
                lblMessages.Text = LocRM.GetString("AfinarBusqueda");
                FillObjects.FillOboutGrid(this.grdPartialShipment, null, Session["culture"].ToString());
            }
            else
            {
                lblMessages.Text = string.Empty;
                FillObjects.FillOboutGrid(this.grdPartialShipment, resultadosBusqueda, Session["culture"].ToString());
            }

        }

        protected void grdPartialShipment_Select(object sender, GridRecordEventArgs e)
        {
            try
            {
                // Only the first selected record is used: its IdPartialShipment goes into the
                // detail page URL. The true flag ends this response at the redirect.
                System.Collections.Hashtable objDetail = (System.Collections.Hashtable)e.RecordsCollection[0];
                Response.Redirect("~/Web/Forms/Pop_PartialShipments.aspx?IdPartialShipment=" + objDetail["IdPartialShipment"] + (COMPRA?"&Compra=1":string.Empty), true);
            }
            catch (SupplyTrackValidationException ex)
            {
                throw ex;
            }
        }

        #region metodos privados

        /// <summary>
        /// Numeric filters are set only when the text parses, so blank or non-numeric input leaves
        /// the field at its default. Drop-down placeholders parse too: a status of "(---)" with
        /// value "-1" sets ITNStatus to -1, and the same happens for equipment type and country.
        /// </summary>
        private PartialShipment GetPartialShipmentFromFormulario()
        {
            PartialShipment ps = new PartialShipment();
            

            Int32 result;
            if (Int32.TryParse(this.txtShipmentNumber.Text.Trim(), out result))
            {
                ps.IdPartialShipment = result;
            }

            if (Int32.TryParse(this.ddlShipmentsStatus.SelectedItem.Value, out result))
            {
                ps.ITNStatus = result;
            }

            ps.PlateNumber = this.txtPlateNumber.Text.Trim();

            ps.SerialNumber = this.txtSerialNumber.Text.Trim();

            ps.Containers = this.txtContainerNumber.Text.Trim();

            ps.IdentificadorTransporte = this.txtTransportIdentifier.Text.Trim();

            // The single entry-number box fills ITN in import mode and EntryNumber in export mode,
            // matching the label swapped in Page_Load.
            if (COMPRA)
                ps.ITN = this.txtEntryNumber_ITN.Text.Trim();
            else
                ps.EntryNumber = this.txtEntryNumber_ITN.Text.Trim();

            ps.VehicleModel = this.txtModel.Text.Trim();

            if (Int32.TryParse(this.ddlEquipmentType.SelectedItem.Value, out result))
            {
                ps.IdContainerType = result;
            }

            if (Int32.TryParse(this.txtCarrier.valueID, out result))
            {
                ps.IdTransportista = result;
            }

            if (Int32.TryParse(this.ddlCountryOrigin.SelectedItem.Value, out result))
            {
                ps.IdCountry = result;
            }

            // ShipmentNumber is a long, so it gets its own parse into a separate variable.
            long lresult;
            if (long.TryParse(this.txtPartIINumber.Text.Trim(), out lresult))
            {
                ps.ShipmentNumber = lresult;
            }
            // Company and mode come from the session and the query string rather than the form, so
            // every search carries the user's company and the current mode.
            ps.IdCompania = SupplyTrackPage.getLoginInfo().IdCompany;
            ps.Compra = COMPRA;
            ps.NumeroPedimento = txtNumeroPedimento.Text.Trim();
            ps.NumeroFactura = txtInvoiceNumber.Text.Trim();

            return ps;
        }

        /// <summary>
        /// Resets the filters to the same empty text and -1 placeholders that the drop-down loaders
        /// create.
        /// </summary>
        private void CleanControls()
        {
            this.txtShipmentNumber.Text = string.Empty;
            this.txtEntryNumber_ITN.Text = string.Empty;
            this.ddlShipmentsStatus.SelectedValue = "-1";
            this.txtInvoiceNumber.Text = string.Empty;
            this.txtPlateNumber.Text = string.Empty;
            this.txtModel.Text = string.Empty;
            this.txtSerialNumber.Text = string.Empty;
            this.ddlEquipmentType.SelectedValue = "-1";
            this.txtContainerNumber.Text = string.Empty;
            this.txtCarrier.Text = string.Empty;
            this.txtTransportIdentifier.Text = string.Empty;
            this.ddlCountryOrigin.SelectedValue = "-1";
            this.txtBoxComentarios.Text = string.Empty;
        }

        #region loadDropDowns

        /// <summary>
        /// Loads countries through clsCodigo for the user's culture rather than through
        /// CatalogoBLL. It shows the Nombre column for es-MX and Name otherwise. The "(---)" entry
        /// with value -1 is inserted after binding so it stays first, and then the requested value
        /// is selected.
        /// </summary>
        private void LoadDropDownCountryOrigin(string selectedValue)
        {
            LoginInfo li = SupplyTrackPage.getLoginInfo();
            CatalogoBLL catalogobll = new CatalogoBLL(li);
            CatalogoFinder catalogoFinder = new CatalogoFinder();

            catalogoFinder.IdDominio = 1;
            catalogoFinder.Activo = true;
            DataTable catalogoPaises = MELTEMEX.SupplyTrack.Clases.clsCodigo.Consultar(ApplicationSettings.ConnectionString, li.Culture, 1).Tables[0];

            ddlCountryOrigin.Items.Clear();
            ddlCountryOrigin.SelectedIndex = -1;
            ddlCountryOrigin.SelectedValue = null;
            ddlCountryOrigin.ClearSelection();

            ddlCountryOrigin.DataSource = catalogoPaises;
            ddlCountryOrigin.DataTextField = li.Culture == "es-MX" ? "Nombre" : "Name"; 
            ddlCountryOrigin.DataValueField = "IdCatalogo";
            ddlCountryOrigin.DataBind();

            ddlCountryOrigin.Items.Insert(0, "(---)");
            ddlCountryOrigin.Items[0].Value = "-1";
            ddlCountryOrigin.SelectedValue = selectedValue;
        }

        /// <summary>
        /// Equipment types come from catalogue domain 13, active entries only. They are sorted by
        /// Name for en-US and by Nombre for any other culture, while the displayed text is Nombre
        /// only for es-MX. The placeholder is inserted after binding and then selected.
        /// </summary>
        private void LoadDropDownEquipmentType()
        {
            LoginInfo li = SupplyTrackPage.getLoginInfo();
            CatalogoBLL catalogobll = new CatalogoBLL(li);
            CatalogoFinder catalogoFinder = new CatalogoFinder();

            catalogoFinder.IdDominio = 13;
            catalogoFinder.Activo = true;
            IList<Catalogo> catalogos = new List<Catalogo>();
            catalogos = catalogobll.Select(catalogoFinder);

            ddlEquipmentType.Items.Clear();
            ddlEquipmentType.SelectedIndex = -1;
            ddlEquipmentType.SelectedValue = null;
            ddlEquipmentType.ClearSelection();
            if (li.Culture.Equals("en-US"))
                ddlEquipmentType.DataSource = catalogos.OrderBy(item => item.Name);
            else
                ddlEquipmentType.DataSource = catalogos.OrderBy(item => item.Nombre);

            ddlEquipmentType.DataTextField = li.Culture == "es-MX" ? "Nombre" : "Name"; 
            ddlEquipmentType.DataValueField = "IdCatalogo";
            ddlEquipmentType.DataBind();

            ddlEquipmentType.Items.Insert(0, "(---)");
            ddlEquipmentType.Items[0].Value = "-1";
            ddlEquipmentType.SelectedValue = "-1";
        }

        /// <summary>
        /// Statuses are built by hand, with values 1 to 4 after a -1 placeholder. Export mode
        /// removes the item at index 1, the ITN-acquired status, leaving the values -1, 2, 3 and 4.
        /// </summary>
        private void LoadDropDownShipmentsStatus()
        {
            ddlShipmentsStatus.Items.Clear();
            ddlShipmentsStatus.Items.Insert(0, "(---)");
            ddlShipmentsStatus.Items[0].Value = "-1";
            ddlShipmentsStatus.Items.Insert(1, Recurso.ITNAcquired);
            ddlShipmentsStatus.Items[1].Value = "1";
            ddlShipmentsStatus.Items.Insert(2, Recurso.Searching);
            ddlShipmentsStatus.Items[2].Value = "2";
            ddlShipmentsStatus.Items.Insert(3, Recurso.ShipmentSent);
            ddlShipmentsStatus.Items[3].Value = "3";
            ddlShipmentsStatus.Items.Insert(4, Recurso.ShipmentNotSent);
            ddlShipmentsStatus.Items[4].Value = "4";
            if (!COMPRA)
                ddlShipmentsStatus.Items.RemoveAt(1);
        }
        #endregion

        #endregion

    }
}
