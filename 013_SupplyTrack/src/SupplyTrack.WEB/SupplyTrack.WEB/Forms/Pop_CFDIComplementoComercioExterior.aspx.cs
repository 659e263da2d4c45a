/*
 * Builds and saves the foreign-trade complement of a CFDI invoice, chosen by the IdInvoice query
 * value. On first load it fills the lookup lists, then the issuer, receiver, owner and recipient
 * panels, the header and the goods grids, and locks the form for users without role 1583 or for
 * invoices that are already modulated. The header either comes from a stored complement or, if
 * none exists, is seeded from the invoice and its pedimento. Saving reads the same controls back:
 * if no complement exists it inserts the header first and uses the new id as the key for every
 * child record; otherwise it updates the header and the goods rows. Per-good specific descriptions
 * are added and deleted from a repeater nested in each comments grid row.
 */
#region using
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using MELTEMEX.SupplyTrack.Clases;
using Obout.Grid;

using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;
using System.Configuration;
using System.Resources;
using System.Reflection;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using System.Net.NetworkInformation;
using MELTEMEX.SupplyTrack.Clases;
using System.Data.OleDb;
using System.Data.SqlClient;

#endregion
 
namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_CFDIComplementoComercioExterior : SupplyTrackPage
    {
        /// <summary>
        /// Assigned only on the first, non-postback load, so it is null on postbacks;
        /// FillCmbIncoterms reads it and must run after it is set.
        /// </summary>
        protected ResourceManager LocRM;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Lists are filled before FillHeader because FillHeader sets SelectedValue on them,
            // and that value must already be one of the loaded items.
            if (!IsPostBack)
            {
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                CargarDdlMotivoTraslado();
                FillCmbIncoterms();
                FillDdlClavePedimento();

                int Test;

                // Without a numeric IdInvoice only the empty lookup lists are shown; the panels
                // and grids stay blank.
                if (int.TryParse(Request.QueryString["IdInvoice"], out Test))
                {
                    FillEmisor();
                    FillReceptor();
                    FillPropietario();
                    FillDestinatario();
                    FillHeader();
                    FillGrdMercancias();
                    FillGrdComentarios();
                }

                SecurityBLL _SecurityBLL = new SecurityBLL(SupplyTrackPage.getLoginInfo());

                // Users without role 1583 get a read-only form: every input, both grids and the
                // save button are disabled.
                if (!_SecurityBLL.IsInRole("1583"))
                {
                    btnGuardar.Enabled = false;
                    cmbIncoterm.Enabled = false;
                    ddlClavePedimento.Enabled = false;
                    txtTipoCambio.Enabled = false;
                    chkSubDivision.Enabled = false;
                    chkFungeCertificadoOrigen.Enabled = false;
                    txtCertificadoOrigen.Enabled = false;
                    ddlMotivoTraslado.Enabled = false;
                    txtNumeroExportadorConfiable.Enabled = false;
                    txtObservaciones.Enabled = false;
                    grdMercancias.Enabled = false;
                    grdComentarios.Enabled = false;
                }
            }

            // Runs on every request, postbacks included, so the lock below is re-applied each time
            // the page is posted back.
            int IdInvoice;
            FacturaBLL _FacturaBLL = new FacturaBLL(SupplyTrackPage.getLoginInfo());
            if (Request.QueryString["IdInvoice"] != null)
            {
                // IdInvoice must be numeric when present, since int.Parse throws on any other
                // text.
                IdInvoice = int.Parse(Request.QueryString["IdInvoice"]);
                bool ResultadoModulacionMercancia = false;
                ResultadoModulacionMercancia = _FacturaBLL.IsFacturaModulated(IdInvoice);
                if (ResultadoModulacionMercancia)
                    BloquearCamposMercanciaLiberada();
            }
        }

        #region GUARDAR

        /// <summary>
        /// Save handler: collects the form into objects, then either updates an existing complement
        /// or inserts a new one with all its children, and finally rebinds both goods grids.
        /// </summary>
        protected void btnGuardar_Click(object sender, EventArgs e)
        {
            int Test;
            if(int.TryParse(Request.QueryString["IdInvoice"], out Test)){
                //Esta es la parte que guarda las cosas y su logica
                ComercioExteriorBLL _ComercioExteriorBLL = new ComercioExteriorBLL();
                // One BLL instance per table that makes up the complement.
                EmisorCFDI_BLL _EmisorCFDIBLL = new EmisorCFDI_BLL();
                ReceptorCFDI_BLL _ReceptorCFDIBLL = new ReceptorCFDI_BLL();
                DestinatarioCFDI_BLL _DestinatarioCFDIBLL = new DestinatarioCFDI_BLL();
                PropietarioCFDI_BLL _PropietarioCFDIBLL = new PropietarioCFDI_BLL();
                MercanciasCFDI_BLL _MercanciasCFDIBLL = new MercanciasCFDI_BLL();

                //Obtenemos los Names de los OBJ del complemento de comerocio exterior.
                ComercioExteriorOBJ ComercioExteriorOBJ = GetComercioExteriorOBJ();
                // Each of these calls re-runs the matching Fill method, which rewrites that
                // panel's labels and returns the entity id of its location, or 0 when none is
                // found.
                EmisorCFDI_OBJ EmisorCFDI_OBJ = GetEmisorCFDI_OBJ();
                ReceptorCFDI_OBJ ReceptorCFDI_OBJ = GetReceptorCFDI_OBJ();
                DestinatarioCFDI_OBJ DestinatarioCFDI_OBJ = GetDestinatarioCFDI_OBJ();
                PropietarioCFDI_OBJ PropietarioCFDI_OBJ = GetPropietarioCFDI_OBJ();
                // The goods list depends on whether a complement exists: for a new one it carries
                // all row data, for an existing one only rows that already have an
                // IdMercanciasCFDI.
                List<MercanciasCFDI_OBJ> ListMercanciasCFDI_OBJ = GetMercanciasCFDI_OBJ();
                //Fin

                if (ExisteComplementoComercioExteriorParaFactura(Test))
                {
                    //El complemento ya existe, hay que actualizarlo.
                    ActualizarCFDI(Test, ComercioExteriorOBJ, ListMercanciasCFDI_OBJ);
                }
                else
                {
                    //No existe el complemento, insertamos la info a las tablas correspondientes
                    int IdComercioExterior = _ComercioExteriorBLL.InsertComercioExteriorOBJ(ComercioExteriorOBJ);
                    // The header must be inserted first because its returned id is the foreign key
                    // stamped on every child object below before they are inserted.
                    EmisorCFDI_OBJ.IdComercioExterior = IdComercioExterior;
                    ReceptorCFDI_OBJ.IdComercioExterior = IdComercioExterior;
                    DestinatarioCFDI_OBJ.IdComercioExterior = IdComercioExterior;
                    PropietarioCFDI_OBJ.IdComercioExterior = IdComercioExterior;
                    foreach (var obj in ListMercanciasCFDI_OBJ)
                    {
                        obj.IdComercioExterior = IdComercioExterior;
                    }
                    _EmisorCFDIBLL.InsertEmisorCFDI_OBJ(EmisorCFDI_OBJ);
                    _ReceptorCFDIBLL.InsertReceptorCFDI_OBJ(ReceptorCFDI_OBJ);
                    _DestinatarioCFDIBLL.InsertDestinatarioCFDI_OBJ(DestinatarioCFDI_OBJ);
                    _PropietarioCFDIBLL.InsertPropietarioCFDI_OBJ(PropietarioCFDI_OBJ);
                    // All goods rows go to the BLL as one list.
                    _MercanciasCFDIBLL.InsertMercancias_CFDI_OBJ(ListMercanciasCFDI_OBJ);
                }
                // Rebinding shows the rows with their new IdMercanciasCFDI values, which the
                // comments grid and a later update both need.
                FillGrdMercancias();
                FillGrdComentarios();
            }
        }

        /// <summary>
        /// Obout grid delete event: removes the goods row whose IdMercanciasCFDI is carried in the
        /// deleted record; a non-numeric id deletes nothing, but the grid is rebound either way.
        /// </summary>
        protected void grdPurchaseInvoiceItems_Delete(object sender, Obout.Grid.GridRecordEventArgs e)
        {
            MercanciasCFDI_BLL _MercanciasCFDIBLL = new MercanciasCFDI_BLL();

            int Test;
            if (int.TryParse(e.Record["IdMercanciasCFDI"].ToString(), out Test))
            {
                _MercanciasCFDIBLL.DeleteMercanciasCFDI_OBJFromIdMercanciasCFDI(Test);
            }

            FillGrdMercancias();
        }

        /// <summary>
        /// Adds a specific description (brand, model, submodel, serial number) to the goods row
        /// whose button was pressed.
        /// </summary>
        protected void grdComentarios_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // The command button sits four levels below its GridViewRow, inside the nested
            // repeater, so this chain depends on the exact nesting in the markup.
            GridViewRow grdrwar = (GridViewRow)((Control)e.CommandSource).Parent.Parent.Parent.Parent;//parent parent repeater parent gridview
            // DataItemIndex is used as the index into grdComentarios.Rows, so the two must match
            // for the right row's controls to be read.
            int rowindex = grdrwar.DataItemIndex;

            Repeater RptDescripciones = grdComentarios.Rows[rowindex].FindControl("RptDescripciones") as Repeater;
            Label lblIdMercanciasCFDI = (Label) grdComentarios.Rows[rowindex].FindControl("lblIdMercanciasCFDI");

            TextBox txtMarcaN = (TextBox) grdComentarios.Rows[rowindex].FindControl("txtMarcaN");
            TextBox txtModeloN = (TextBox) grdComentarios.Rows[rowindex].FindControl("txtModeloN");
            TextBox txtSubModeloN = (TextBox) grdComentarios.Rows[rowindex].FindControl("txtSubModeloN");
            TextBox txtNumSerieN = (TextBox) grdComentarios.Rows[rowindex].FindControl("txtNumSerieN");

            RequiredFieldValidator reqMarca = (RequiredFieldValidator) grdComentarios.Rows[rowindex].FindControl("reqMarca");
            // Brand is the only required field; the validator is pointed at this row's brand box
            // and put into its own group.
            txtMarcaN.ValidationGroup = "valMarca";
            reqMarca.ControlToValidate = txtMarcaN.ID;

            if (txtMarcaN.Text != "")
            {
                reqMarca.Enabled = false;
            }
            else
            {
                // With an empty brand the validator is enabled and marked invalid so its message
                // shows, and nothing is saved.
                reqMarca.Enabled = true;
                reqMarca.IsValid = false;
            }

            if (txtMarcaN.Text != "")
            {
                DescripcionesEspecificasCFDI_OBJ DescripcionesEspecificasCFDI_OBJ = new DescripcionesEspecificasCFDI_OBJ();

                DescripcionesEspecificasCFDI_OBJ.Marca = txtMarcaN.Text;
                DescripcionesEspecificasCFDI_OBJ.Modelo = txtModeloN.Text;
                DescripcionesEspecificasCFDI_OBJ.SubModelo = txtSubModeloN.Text;
                DescripcionesEspecificasCFDI_OBJ.NumeroSerie = txtNumSerieN.Text;

                int test;
                // The description is stored only when the row's goods id label parses as an
                // integer; the grid is rebound in either case once a brand was given.
                if (int.TryParse(lblIdMercanciasCFDI.Text, out test))
                {
                    DescripcionesEspecificasCFDI_OBJ.IdMercanciasCFDI = test;

                    DescripcionesEspecificasCFDI_BLL _DescripcionesEspecificasCFDI_BLL = new DescripcionesEspecificasCFDI_BLL();

                    _DescripcionesEspecificasCFDI_BLL.InsertDescripcionesEspecificasCFDI_OBJ(DescripcionesEspecificasCFDI_OBJ);
                }
                FillGrdComentarios();
            }

            // Resets the brand box's validation group afterwards so it does not stay in the
            // row-specific group.
            txtMarcaN.CausesValidation = true;
            txtMarcaN.ValidationGroup = "";
        }

        /// <summary>
        /// Delete command from a row's descriptions repeater: CommandArgument holds the description
        /// id; a non-numeric argument deletes nothing, and the comments grid is rebound regardless.
        /// </summary>
        protected void RptComentarios_OnItemCommand(Object Sender, RepeaterCommandEventArgs e)
        {
            DescripcionesEspecificasCFDI_BLL _DescripcionesEspecificasCFDI_BLL = new DescripcionesEspecificasCFDI_BLL();
                    
            int test;
            if (int.TryParse(e.CommandArgument.ToString(), out test))
            {           
                _DescripcionesEspecificasCFDI_BLL.DeleteDescripcionesEspecificasCFDI_OBJFromIdDescripcionesEspecificasCFDI(test);
            }
            FillGrdComentarios();            
        }


        #endregion

        #region FILLERS

        /// <summary>
        /// Fills the header controls from one of two sources: the stored complement when one exists
        /// for the invoice, otherwise defaults taken from the invoice and its first pedimento.
        /// </summary>
        private void FillHeader()
        {
            int IdInvoice;
            if (int.TryParse(Request.QueryString["IdInvoice"], out IdInvoice))
            {
                if (ExisteComplementoComercioExteriorParaFactura(IdInvoice))
                {
                    // This branch runs only after the existence check found the complement, so the
                    // object read here comes from the same lookup.
                    ComercioExteriorOBJ ComercioExteriorOBJ = GetComercioExterior(IdInvoice);

                    FacturaBLL FacturaBLL = new FacturaBLL(SupplyTrackPage.getLoginInfo());
                    Factura Factura = FacturaBLL.Select(IdInvoice);

                    if (Factura != null)
                    {
                        lblInvoiceNumber.Text = Factura.NumeroFactura;
                    }
                    // TotalUSD is shown from the stored value here; for a new complement the label
                    // is set instead by FillGrdMercancias from the goods total.
                    txtTipoCambio.Text = ComercioExteriorOBJ.TipoCambioUSD.ToString();
                    chkSubDivision.Checked = ComercioExteriorOBJ.Subdivision;
                    chkFungeCertificadoOrigen.Checked = ComercioExteriorOBJ.CertificadoOrigen;
                    txtCertificadoOrigen.Text = ComercioExteriorOBJ.NumCertificadoOrigen;
                    ddlMotivoTraslado.SelectedValue = ComercioExteriorOBJ.MotivoTraslado;
                    txtNumeroExportadorConfiable.Text = ComercioExteriorOBJ.NumeroExportadorConfiable;
                    lblTotalUSD.Text = ComercioExteriorOBJ.TotalUSD.ToString();
                    ddlClavePedimento.SelectedValue = ComercioExteriorOBJ.ClaveDePedimento;
                    cmbIncoterm.SelectedValue = ComercioExteriorOBJ.Incoterm;
                    txtObservaciones.Text = ComercioExteriorOBJ.Observaciones;
                }
                else
                {
                    FacturaBLL FacturaBLL = new FacturaBLL(SupplyTrackPage.getLoginInfo());
                    Factura Factura = FacturaBLL.Select(IdInvoice);

                    PedimentoBLL PedimentoBLL = new PedimentoBLL(SupplyTrackPage.getLoginInfo());
                    // When the invoice has pedimentos, the first one's clave preselects the
                    // pedimento list; with none the placeholder stays selected.
                    IList<Pedimento> ILpedimento = PedimentoBLL.SelectPedimentoByIdFacturaIdDetalleFactura(IdInvoice);
                    if(ILpedimento != null && ILpedimento.Count > 0)
                    {
                        ddlClavePedimento.SelectedValue = ILpedimento[0].IdClavePedimento.ToString();
                    }

                    if (Factura != null)
                    {
                        CatalogoDAL CatalogoDAL = new CatalogoDAL();
                        Catalogo _Catalogo = CatalogoDAL.SelectIncoterm(Factura.IdFactura);

                        lblInvoiceNumber.Text = Factura.NumeroFactura;
                        txtTipoCambio.Text = Factura.TipoCambio.ToString();
                        chkFungeCertificadoOrigen.Checked = Factura.FungeCertificadoOrigen;
                        txtNumeroExportadorConfiable.Text = Factura.NumeroExportadorConfiable;
                        // A blank motivo falls back to "-1", the placeholder item that
                        // CargarDdlMotivoTraslado inserts, so the assignment always matches an
                        // item.
                        ddlMotivoTraslado.SelectedValue = !string.IsNullOrWhiteSpace(Factura.MotivoTraslado) ? Factura.MotivoTraslado : "-1";
                        txtCertificadoOrigen.Text = Factura.NumeroCertificadoOrigen;
                        cmbIncoterm.SelectedValue = Factura.IdIncoterm.ToString();
                        txtObservaciones.Text = Factura.Observaciones;
                    }
                }
            }
        }

        /// <summary>
        /// Loads transfer reasons for the session language and prepends a placeholder with value
        /// "-1".
        /// </summary>
        private void CargarDdlMotivoTraslado()
        {
            MotivoTrasladoOBJ MotivoTrasladoOBJ = new MotivoTrasladoOBJ();

            MotivoTrasladoBLL MotivoTrasladoBLL = new MotivoTrasladoBLL();

            MotivoTrasladoOBJ.Cultura = Session["culture"].ToString();
            // Only the two-letter language is passed, e.g. a culture of "es-MX" becomes "es"; the
            // session culture must be set and at least two characters long.
            MotivoTrasladoOBJ.Cultura = MotivoTrasladoOBJ.Cultura.Substring(0, 2);

            IList<MotivoTrasladoOBJ> list = MotivoTrasladoBLL.SelectMotivosTraslado(MotivoTrasladoOBJ);

            if (list.Count > 0)
            {
                ddlMotivoTraslado.DataSource = list;
                ddlMotivoTraslado.DataValueField = "Codigo";
                ddlMotivoTraslado.DataTextField = "Descripcion";
                ddlMotivoTraslado.DataBind();
            }
            // Inserted after DataBind so binding does not remove it; the list therefore always
            // holds at least the placeholder, even when no reasons come back.
            ddlMotivoTraslado.Items.Insert(0, new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
            ddlMotivoTraslado.SelectedIndex = 0;
        }

        /// <summary>
        /// Loads pedimento claves with the same "-1" placeholder at index 0, added after binding so
        /// it survives.
        /// </summary>
        private void FillDdlClavePedimento()
        {
            SupplyTrack.BLL.ContribucionesXClavePedimentoBLL _ContribucionesXClavePedimentoBLL = new ContribucionesXClavePedimentoBLL(SupplyTrack.SupplyTrackPage.getLoginInfo());
            ddlClavePedimento.DataSource = _ContribucionesXClavePedimentoBLL.GetClavesPedimento();
            ddlClavePedimento.DataValueField = "ID";
            ddlClavePedimento.DataTextField = "Value";
            ddlClavePedimento.DataBind();
            ddlClavePedimento.Items.Insert(0, new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
            ddlClavePedimento.SelectedIndex = 0;
        }

        /// <summary>
        /// Fills the issuer panel from the company location in IdUbicacionCompania, limited to the
        /// company id held in Session and the session culture, and returns that location's entity
        /// id.
        /// </summary>
        private int FillEmisor()
        {
            int Test;
            int IdEntidad = 0;
            if (int.TryParse(Request.QueryString["IdUbicacionCompania"], out Test))
            {
                UbicacionFinder UbicacionFinder = new UbicacionFinder();
                UbicacionFinder.IdEntidadUbicacion = int.Parse(Session["IdCompania"].ToString());//Compañia esta en Session no en QueryString
                UbicacionFinder.Culture = (string)Session["culture"];
                UbicacionFinder.IdUbicacion = Test;

                IList<Ubicacion> ListUbicacion = new List<Ubicacion>();

                ListUbicacion = new UbicacionBLL(SupplyTrackPage.getLoginInfo()).Select(UbicacionFinder);

                if (ListUbicacion != null && ListUbicacion.Count > 0)
                {
                    Ubicacion Ubicacion = ListUbicacion[0];
                    EntidadBLL _EntidadBLL = new EntidadBLL(SupplyTrackPage.getLoginInfo());
                    EntidadFinder EntidadFinder = new EntidadFinder();
                    EntidadFinder.IdEntidad = Ubicacion.IdEntidad;
                    // The entity id is captured from the location before the entity lookup, so it
                    // is returned even if the entity itself is not found; 0 means the query value
                    // was missing or the location was not found.
                    IdEntidad = Ubicacion.IdEntidad;
                    if (_EntidadBLL.Select(EntidadFinder).Count > 0)
                    {
                        Entidad _Entidad = _EntidadBLL.Select(EntidadFinder)[0];

                        lblNumeroEmisor.Text = _Entidad.NumeroEntidad;
                        lblCompanyNameEmisor.Text = _Entidad.RazonSocial;
                        // The issuer's tax id label is filled from Curp, while the other panels
                        // use RFC.
                        lblTaxIDNumberEmisor.Text = _Entidad.Curp;
                        lblLocationTypeEmisor.Text = Ubicacion.TipoUbicacion;
                        lblAddressEmisor.Text = Ubicacion.Domicilio;
                        lblCityEmisor.Text = Ubicacion.Ciudad;
                        lblZipCodeEmisor.Text = Ubicacion.CP;
                        lblStateEmisor.Text = Ubicacion.Estado;
                        lblPaisEmisor.Text = Ubicacion.Pais;
                    }
                }
            }
            return IdEntidad;
        }

        /// <summary>
        /// Fills the receiver panel from the client location in IdUbicacionCliente, with Activo set
        /// to false and no company or culture filter, and returns the location's entity id or 0.
        /// </summary>
        private int FillReceptor()
        {
            int Test;
            int IdEntidad = 0;
            if (int.TryParse(Request.QueryString["IdUbicacionCliente"], out Test))
            {
                //Entidad Receptor
                UbicacionFinder UbicacionFinder = new UbicacionFinder();
                UbicacionFinder.Activo = false;
                UbicacionFinder.IdUbicacion = Test;

                IList<Ubicacion> ListUbicacion = new List<Ubicacion>();

                ListUbicacion = new UbicacionBLL(SupplyTrackPage.getLoginInfo()).Select(UbicacionFinder);

                if (ListUbicacion != null && ListUbicacion.Count > 0)
                {
                    Ubicacion Ubicacion = ListUbicacion[0];
                    EntidadBLL _EntidadBLL = new EntidadBLL(SupplyTrackPage.getLoginInfo());
                    EntidadFinder EntidadFinder = new EntidadFinder();
                    EntidadFinder.IdEntidad = Ubicacion.IdEntidad;
                    IdEntidad = Ubicacion.IdEntidad;
                    if (_EntidadBLL.Select(EntidadFinder).Count > 0)
                    {
                        Entidad _Entidad = _EntidadBLL.Select(EntidadFinder)[0];

                        lblNumeroReceptor.Text = _Entidad.NumeroEntidad;
                        lblCompanyNameReceptor.Text = _Entidad.RazonSocial;
                        lblTaxIDNumberReceptor.Text = _Entidad.RFC;
                        lblLocationTypeReceptor.Text = Ubicacion.TipoUbicacion;
                        lblAddressReceptor.Text = Ubicacion.Domicilio;
                        lblCityReceptor.Text = Ubicacion.Ciudad;
                        lblZipCodeReceptor.Text = Ubicacion.CP;
                        lblStateReceptor.Text = Ubicacion.Estado;
                        lblPaisReceptor.Text = Ubicacion.Pais;
                    }
                }
            }
            return IdEntidad;
        }

        /// <summary>
        /// Runs the same company-location lookup as FillEmisor and shows the result in the owner
        /// panel, taking the tax id from RFC; returns the entity id or 0.
        /// </summary>
        private int FillPropietario()
        {
            int Test;
            int IdEntidad = 0;
            if (int.TryParse(Request.QueryString["IdUbicacionCompania"], out Test))
            {
                UbicacionFinder UbicacionFinder = new UbicacionFinder();
                UbicacionFinder.IdEntidadUbicacion = int.Parse(Session["IdCompania"].ToString());//Compañia esta en Session no en QueryString
                UbicacionFinder.Culture = (string)Session["culture"];
                UbicacionFinder.IdUbicacion = Test;

                IList<Ubicacion> ListUbicacion = new List<Ubicacion>();

                ListUbicacion = new UbicacionBLL(SupplyTrackPage.getLoginInfo()).Select(UbicacionFinder);

                if (ListUbicacion != null && ListUbicacion.Count > 0)
                {
                    Ubicacion Ubicacion = ListUbicacion[0];
                    EntidadBLL _EntidadBLL = new EntidadBLL(SupplyTrackPage.getLoginInfo());
                    EntidadFinder EntidadFinder = new EntidadFinder();
                    EntidadFinder.IdEntidad = Ubicacion.IdEntidad;
                    IdEntidad = Ubicacion.IdEntidad;
                    if (_EntidadBLL.Select(EntidadFinder).Count > 0)
                    {
                        Entidad _Entidad = _EntidadBLL.Select(EntidadFinder)[0];

                        lblNumberPropietario.Text = _Entidad.NumeroEntidad;
                        lblCompanyNamePropietario.Text = _Entidad.RazonSocial;
                        lblTaxIDNumberPropietario.Text = _Entidad.RFC;
                        lblLocationTypePropietario.Text = Ubicacion.TipoUbicacion;
                        lblAddressPropietario.Text = Ubicacion.Domicilio;
                        lblCityPropietario.Text = Ubicacion.Ciudad;
                        lblZipCodePropietario.Text = Ubicacion.CP;
                        lblStatePropietario.Text = Ubicacion.Estado;
                        lblPaisPropietario.Text = Ubicacion.Pais;
                    }
                }
            }
            return IdEntidad;
        }

        /// <summary>
        /// Fills the recipient panel from the location in IdUbicacion alone: number and company
        /// name come from the location record, with no separate entity lookup and no tax id shown.
        /// Returns the entity id or 0.
        /// </summary>
        private int FillDestinatario()
        {
            int Test;
            int IdEntidad = 0;
            if (int.TryParse(Request.QueryString["IdUbicacion"], out Test))
            {
                UbicacionFinder UbicacionFinder = new UbicacionFinder();
                UbicacionFinder.IdUbicacion = Test;
                UbicacionFinder.Culture = (string)Session["culture"];
                UbicacionFinder.Activo = false;
                UbicacionBLL _UbicacionBLL = new UbicacionBLL(SupplyTrackPage.getLoginInfo());
                IList<Ubicacion> ListUbicacion = new List<Ubicacion>();
                ListUbicacion = _UbicacionBLL.Select(UbicacionFinder);

                if (ListUbicacion != null && ListUbicacion.Count > 0)
                {
                    Ubicacion Ubicacion = ListUbicacion[0];
                    IdEntidad = Ubicacion.IdEntidad;
                    lblNumberDestinatario.Text = Ubicacion.NumeroEntidad;
                    lblCompanyNameDestinatario.Text = Ubicacion.RazonSocial;
                    lblLocationTypeDestinatario.Text = Ubicacion.TipoUbicacion;
                    lblAddressDestinatario.Text = Ubicacion.Domicilio;
                    lblCityDestinatario.Text = Ubicacion.Ciudad;
                    lblZipCodeDestinatario.Text = Ubicacion.CP;
                    lblStateDestinatario.Text = Ubicacion.Estado;
                    lblPaisDestinatario.Text = Ubicacion.Pais;
                }
            }
            return IdEntidad;
        }

        /// <summary>
        /// Binds the goods grid; the DataSet request and the visible columns differ depending on
        /// whether a complement has already been saved.
        /// </summary>
        protected void FillGrdMercancias()
        {
            int Test;
            if (int.TryParse(Request.QueryString["IdInvoice"], out Test))
            {
                string connectionString = ApplicationSettings.ConnectionString;
                DataSet DS;
                if (ExisteComplementoComercioExteriorParaFactura(Test))
                {
                    // For a saved complement the UMC quantity and unit columns are hidden, as the
                    // existing comment explains.
                    DS = clsFacturas.MercanciasCFDI(connectionString, Test, false);
                    grdMercancias.Columns["CantidadUMC"].Visible = false;
                    grdMercancias.Columns["UMC"].Visible = false;//No se muestran estas columnas porque ya se hizo una modulacion, y las mercancias ya se habian guardado
                    // Page size equals the row count so all goods show on one page, which
                    // GetMercanciasCFDI_OBJ reads back row by row on save.
                    grdMercancias.PageSize = DS.Tables[0].Rows.Count;
                    FillObjects.FillOboutGrid(grdMercancias, DS, Session["culture"].ToString());
                }
                else { 
                    DS = clsFacturas.MercanciasCFDI(connectionString, Test, true);
                    DataTable DT = DS.Tables[0];//DT = Data Table //Table index 0 no tiene la suma del total en Dolares
                    // The second table holds the dollar total in its first cell; a blank value
                    // becomes "0.0000" so GetComercioExteriorOBJ can still parse lblTotalUSD as a
                    // decimal.
                    string TotalDolares = !string.IsNullOrWhiteSpace(DS.Tables[1].Rows[0][0].ToString()) ? DS.Tables[1].Rows[0][0].ToString() : "0.0000";
                    
                    lblTotalUSD.Text = TotalDolares;
                    grdMercancias.PageSize = DT.Rows.Count;
                    FillObjects.FillOboutGrid(grdMercancias, DS, Session["culture"].ToString());
                }
            }
        }

        /// <summary>
        /// Binds the comments grid to the goods of the stored complement and then each row's
        /// descriptions; with no complement nothing is bound.
        /// </summary>
        private void FillGrdComentarios()
        {
            int Test;
            if (int.TryParse(Request.QueryString["IdInvoice"], out Test))
            {
                ComercioExteriorOBJ ComercioExteriorOBJ = new ComercioExteriorOBJ();
                ComercioExteriorOBJ = GetComercioExterior(Test);
                if (ComercioExteriorOBJ != null)
                {
                    MercanciasCFDI_BLL _MercanciasCFDI_BLL = new MercanciasCFDI_BLL();
                    IList<MercanciasCFDI_OBJ> Lista = _MercanciasCFDI_BLL.SelectFillGridComentarios(ComercioExteriorOBJ.IdComercioExterior);
                    grdComentarios.DataSource = Lista;
                    grdComentarios.DataBind();

                    // Must run after DataBind because the nested repeaters exist only once the
                    // grid rows have been created.
                    FillRepeater();
                }
            }
        }

        /// <summary>
        /// For every comments grid row, reads the goods id from its hidden field and binds that
        /// row's repeater to the goods item's specific descriptions; rows whose id does not parse
        /// keep an unbound repeater.
        /// </summary>
        private void FillRepeater()
        {
            for(int i = 0; i < grdComentarios.Rows.Count; i++)
            {
                Repeater RptDescripciones = grdComentarios.Rows[i].FindControl("RptDescripciones") as Repeater;
                HiddenField hdfIdMercanciasCFDI = (HiddenField) grdComentarios.Rows[i].FindControl("hdfIdMercanciasCFDI");
                int Test;
                if (int.TryParse(hdfIdMercanciasCFDI.Value, out Test))
                {
                    DescripcionesEspecificasCFDI_BLL _DescripcionesEspecificasCFDI_BLL = new DescripcionesEspecificasCFDI_BLL();
                    IList<DescripcionesEspecificasCFDI_OBJ> Lista = _DescripcionesEspecificasCFDI_BLL.SelectDescripcionesEspecificasCFDI_OBJFromIdMercanciasCFDI(Test);
                    RptDescripciones.DataSource = Lista;
                    RptDescripciones.DataBind();
                }
            }
        }

        private void FillCmbIncoterms()
        {
            LoginInfo li = SupplyTrackPage.getLoginInfo();
            CatIncotermBLL _CatIncotermBLL = new CatIncotermBLL(li);
            CatalogFinder CatalogFinder = new CatalogFinder();
            CatalogFinder.Culture = Session["culture"].ToString();
            IList<CatIncoterm> _IList = new List<CatIncoterm>();
            _IList = _CatIncotermBLL.Select(CatalogFinder);
            // Fill takes the display and value fields plus the localized placeholder and
            // no-records texts, which come from LocRM.
            cmbIncoterm.Fill(_IList, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }
        
        #endregion

        #region GETTERS

        /// <summary>
        /// Answers whether a complement is stored by looking it up with the IdInvoice query value;
        /// a null result, or a non-numeric query value, gives false.
        /// </summary>
        private bool ExisteComplementoComercioExteriorParaFactura(int IdFactura)
        {            
            ComercioExteriorOBJ _ComercioExteriorOBJ = new SupplyTrack.Objects.ComercioExteriorOBJ();
            ComercioExteriorBLL _ComercioExteriorBLL = new ComercioExteriorBLL();

            int Test;
            if (int.TryParse(Request.QueryString["IdInvoice"], out Test))
            {
                _ComercioExteriorOBJ.IdFactura = Test;
                _ComercioExteriorOBJ = _ComercioExteriorBLL.SelectComplementoComercioExteriorFromIdFactura(_ComercioExteriorOBJ);
                return (_ComercioExteriorOBJ == null ? false : true);
            }
            else
                return false;
        }

        /// <summary>
        /// Returns the stored complement for the IdInvoice query value, which may be null when none
        /// exists; if the query value is not numeric it returns the new, empty object instead.
        /// </summary>
        private ComercioExteriorOBJ GetComercioExterior(int IdFactura)
        {
            ComercioExteriorOBJ _ComercioExteriorOBJ = new SupplyTrack.Objects.ComercioExteriorOBJ();
            ComercioExteriorBLL _ComercioExteriorBLL = new ComercioExteriorBLL();

            int Test;
            if (int.TryParse(Request.QueryString["IdInvoice"], out Test))
            {
                _ComercioExteriorOBJ.IdFactura = Test;
                _ComercioExteriorOBJ = _ComercioExteriorBLL.SelectComplementoComercioExteriorFromIdFactura(_ComercioExteriorOBJ);
            }
            return _ComercioExteriorOBJ;
        }

        /// <summary>
        /// Builds the complement header from the form controls; Version and TipoOperacion are fixed
        /// values.
        /// </summary>
        private ComercioExteriorOBJ GetComercioExteriorOBJ()
        {
            ComercioExteriorOBJ _ComercioExteriorOBJ = new SupplyTrack.Objects.ComercioExteriorOBJ();
            int Test;
            if (int.TryParse(Request.QueryString["IdInvoice"], out Test))
            {
                _ComercioExteriorOBJ.IdFactura = Test;
            }
            _ComercioExteriorOBJ.Version = "1.1";
            // ListControl.Text returns the selected value, so if the placeholder is still selected
            // "-1" is stored as the motivo or clave.
            _ComercioExteriorOBJ.MotivoTraslado = ddlMotivoTraslado.Text;
            _ComercioExteriorOBJ.TipoOperacion = "2";
            _ComercioExteriorOBJ.ClaveDePedimento = ddlClavePedimento.Text;
            _ComercioExteriorOBJ.CertificadoOrigen = chkFungeCertificadoOrigen.Checked;
            _ComercioExteriorOBJ.NumCertificadoOrigen = txtCertificadoOrigen.Text;
            _ComercioExteriorOBJ.NumeroExportadorConfiable = txtNumeroExportadorConfiable.Text;
            _ComercioExteriorOBJ.Incoterm = cmbIncoterm.Text;
            _ComercioExteriorOBJ.Subdivision = chkSubDivision.Checked;
            _ComercioExteriorOBJ.Observaciones = txtObservaciones.Text;

            decimal decTest;
            // Totals that fail to parse under the current culture leave the property at its
            // default instead of failing the save.
            if (decimal.TryParse(lblTotalUSD.Text, out decTest))
            {
                _ComercioExteriorOBJ.TotalUSD = decTest;
            }

            decimal decTest2;
            if (decimal.TryParse(txtTipoCambio.Text, out decTest2))
            {
                _ComercioExteriorOBJ.TipoCambioUSD = decTest2;
            }

            return _ComercioExteriorOBJ;
        }

        /// <summary>
        /// The four Get*CFDI_OBJ methods below wrap the entity id returned by the matching Fill
        /// method; 0 is stored when no location was found.
        /// </summary>
        private EmisorCFDI_OBJ GetEmisorCFDI_OBJ()
        {
            EmisorCFDI_OBJ EmisorCFDI_OBJ = new EmisorCFDI_OBJ();
            EmisorCFDI_OBJ.identidad = FillEmisor();
            return EmisorCFDI_OBJ;
        }

        private DestinatarioCFDI_OBJ GetDestinatarioCFDI_OBJ()
        {
            DestinatarioCFDI_OBJ DestinatarioCFDI_OBJ = new DestinatarioCFDI_OBJ();
            DestinatarioCFDI_OBJ.identidad = FillDestinatario();
            return DestinatarioCFDI_OBJ;
        }

        private ReceptorCFDI_OBJ GetReceptorCFDI_OBJ()
        {
            ReceptorCFDI_OBJ ReceptorCFDI_OBJ = new ReceptorCFDI_OBJ();
            ReceptorCFDI_OBJ.identidad = FillReceptor();
            return ReceptorCFDI_OBJ;
        }

        private PropietarioCFDI_OBJ GetPropietarioCFDI_OBJ()
        {
            PropietarioCFDI_OBJ PropietarioCFDI_OBJ = new PropietarioCFDI_OBJ();
            PropietarioCFDI_OBJ.identidad = FillPropietario();
            return PropietarioCFDI_OBJ;
        }

        /// <summary>
        /// Reads the goods grid back into objects. For a new complement each row supplies part,
        /// tariff fraction, customs unit value and dollar value; every row supplies its id and the
        /// editable UMT quantity and unit.
        /// </summary>
        private List<MercanciasCFDI_OBJ> GetMercanciasCFDI_OBJ()
        {
            List <MercanciasCFDI_OBJ> ListMercanciasCFDI_OBJ = new List<MercanciasCFDI_OBJ>();

            bool ExisteCFDI = false;
            int Test;
            if (int.TryParse(Request.QueryString["IdInvoice"], out Test))
            {
                ExisteCFDI = ExisteComplementoComercioExteriorParaFactura(Test);
            }
            foreach (GridRow row in grdMercancias.Rows)
            {
                MercanciasCFDI_OBJ MercanciasCFDI_OBJ = new MercanciasCFDI_OBJ();
                if (!ExisteCFDI)
                {
                    //Llenando OBJs
                    HiddenField hdfIdParte = (HiddenField)(((TableRow)row).Cells[1].FindControl("hdfIdParte"));
                    int IdParte;
                    if (int.TryParse(hdfIdParte.Value, out IdParte))
                    {
                        MercanciasCFDI_OBJ.NoIdentificacion = IdParte;
                    }

                    HiddenField hdfIdFraccion = (HiddenField)(((TableRow)row).Cells[3].FindControl("hdfIdFraccion"));
                    int IdFraccion;
                    if (int.TryParse(hdfIdFraccion.Value, out IdFraccion))
                    {
                        MercanciasCFDI_OBJ.IdFraccion = IdFraccion;
                    }

                    Label lblValorUnitarioAduana = (Label)(((TableRow)row).Cells[9].FindControl("lblValorUnitarioAduana"));
                    decimal ValorUnitarioAduana;
                    if (decimal.TryParse(lblValorUnitarioAduana.Text, out ValorUnitarioAduana))
                    {
                        MercanciasCFDI_OBJ.ValorUnitarioAduana = ValorUnitarioAduana;
                    }

                    Label lblValorDolares = (Label)(((TableRow)row).Cells[10].FindControl("lblValorDolares"));
                    decimal ValorDolares;
                    if (decimal.TryParse(lblValorDolares.Text, out ValorDolares))
                    {
                        MercanciasCFDI_OBJ.ValorDolares = ValorDolares;
                    }
                }
                //Datos que se pueden modificar por un TypeMatch
                HiddenField hdfIdMercanciasCFDI = (HiddenField)(((TableRow)row).Cells[0].FindControl("hdfIdMercanciasCFDI"));

                TextBox txtCantidadUMT = (TextBox)(((TableRow)row).Cells[7].FindControl("txtCantidadUMT"));
                TextBox txtUMT = (TextBox)(((TableRow)row).Cells[8].FindControl("txtUMT"));
                //Fin

                int IdMercanciasCFDI;
                // The id comes from a hidden field; for a complement not yet saved it may be empty
                // and then stays 0.
                if (int.TryParse(hdfIdMercanciasCFDI.Value, out IdMercanciasCFDI))
                {
                    MercanciasCFDI_OBJ.IdMercanciasCFDI = IdMercanciasCFDI;
                }

                decimal CantidadAduana;
                // An unparsable quantity leaves CantidadAduana at its default while UnidadAduana
                // is always taken as typed.
                if (decimal.TryParse(txtCantidadUMT.Text, out CantidadAduana))
                {
                    MercanciasCFDI_OBJ.CantidadAduana = CantidadAduana;
                }
                MercanciasCFDI_OBJ.UnidadAduana = txtUMT.Text;

                // For a new complement every row is kept; for an existing one only rows with an id
                // above 0 are kept, e.g. a row whose hidden id is empty is dropped because there
                // is nothing to update.
                if (MercanciasCFDI_OBJ.IdMercanciasCFDI > 0 || ExisteCFDI == false)
                {
                    ListMercanciasCFDI_OBJ.Add(MercanciasCFDI_OBJ);
                }
            }
            return ListMercanciasCFDI_OBJ;
        }

        /// <summary>
        /// Looks up the stored complement again to copy its IdComercioExterior onto the form-built
        /// header, so the update targets the existing record, then updates each goods row by its
        /// IdMercanciasCFDI.
        /// </summary>
        private void ActualizarCFDI(int idfactura, ComercioExteriorOBJ cOBJ, List<MercanciasCFDI_OBJ> lstMercancias)
        {
            ComercioExteriorOBJ _CFDIOBJ = GetComercioExterior(idfactura);
            ComercioExteriorBLL _CFDIBLL = new ComercioExteriorBLL();
            MercanciasCFDI_BLL _MCFDIBLL = new MercanciasCFDI_BLL();

            cOBJ.IdComercioExterior= _CFDIOBJ.IdComercioExterior;
            _CFDIBLL.UpdateComercioExteriorOBJ(cOBJ);

            foreach (MercanciasCFDI_OBJ mOBJ in lstMercancias)
            { 
                _MCFDIBLL.UpdateMercanciasCFDI_OBJ(mOBJ);
            }
        }
        /// <summary>
        /// Disables the complement inputs, the goods grid and the save button for modulated
        /// invoices; unlike the role check, the comments grid stays enabled, so descriptions can
        /// still be added and deleted.
        /// </summary>
        public void BloquearCamposMercanciaLiberada()
        {
            cmbIncoterm.Enabled = false;
            ddlClavePedimento.Enabled = false;
            txtTipoCambio.Enabled = false;
            chkSubDivision.Enabled = false;
            chkFungeCertificadoOrigen.Enabled = false;
            txtNumeroExportadorConfiable.Enabled = false;
            ddlMotivoTraslado.Enabled = false;
            txtCertificadoOrigen.Enabled = false;
            txtObservaciones.Enabled = false;
            grdMercancias.Enabled = false;
            btnGuardar.Enabled = false;
        }

        #endregion
    }
}
