using System;
using System.Collections.Generic;
using System.Linq;

using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;
using SupplyTrack.Events;
using MELTEMEX.SupplyTrack.Clases;

using Microsoft.ApplicationBlocks.Data;
using Newtonsoft.Json;
using System.Web.Services;
using System.Web.Script.Services;
using System.Collections;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_CargoOrder : SupplyTrackPage
    {
        private string OperationType
        {
            get
            {
                if (Request.QueryString["OperationType"] != null)
                {
                    return Request.QueryString["OperationType"].ToString();
                }
                return null;
            }
            set { OperationType = value; }
        }
        private int IdOrder
        {
            get
            {
                if (Request.QueryString["Id"] != null)
                {
                    return int.Parse(Request.QueryString["Id"].ToString());
                }
                return -1;
            }
            set { IdOrder = value; }
        }
        private int IdShipment
        {
            get
            {
                if (Request.QueryString["IdShipment"] != null)
                {
                    return int.Parse(Request.QueryString["IdShipment"].ToString());
                }
                return -1;
            }
            set { IdShipment = value; }
        }
        public bool RefreshParent
        {
            get
            {
                if (Request.QueryString["RefreshParent"] != null)
                {
                    return bool.Parse(Request.QueryString["RefreshParent"].ToString());
                }
                return true;
            }
            set { RefreshParent = value; }
        }
        protected DataTable dtDetallesEntradas
        {
            get { return (DataTable)ViewState["tblDetallesPorAgregar"]; }
            set { ViewState["tblDetallesPorAgregar"] = value; }
        }

        public string URLWSOfficeLocation
        {
            get
            {
                return "Pag_CargoOrder.aspx/SearchOficina";
            }
        }

        public string URLWSOD
        {
            get
            {
                return "Pag_CargoOrder.aspx/GetListOD";
            }
        }

        public string modePop
        {
            get
            {
                if (Request.QueryString["Menu"] != null || Request.QueryString["MasterType"] != null)
                {
                    if (Request.QueryString["Menu"] == "0")
                    {
                        PopUp = true;
                    }
                    return "&MasterType=pop";
                }
                return string.Empty;
            }
        }

        public string ctrlRefresh
        {
            get
            {
                if (Request.QueryString["ctrlRefresh"] != null)
                {
                    return "&ctrlRefresh=" + Request.QueryString["ctrlRefresh"];
                }
                return string.Empty;
            }
        }

        protected String Url
        {
            get
            {
                String ReturnValue = "~/WEB/Forms/Pag_CargoOrder.aspx";

                if (!string.IsNullOrEmpty(OperationType))
                {
                    ReturnValue = ReturnValue + "?OperationType=" + OperationType;
                }
                if (IdOrder > -1)
                {
                    ReturnValue = ReturnValue + "&Id=" + IdOrder;
                }
                if (IdShipment > -1)
                {
                    ReturnValue = ReturnValue + "&IdShipment=" + IdShipment;
                }
                if (!string.IsNullOrEmpty(ctrlRefresh))
                {
                    ReturnValue = ReturnValue + ctrlRefresh;
                }
                return ReturnValue;
            }
        }

        [WebMethod(EnableSession = true)]
        public static IList<Ubicacion> SearchOficina(string value)
        {
            UbicacionBLL _Bll = new UbicacionBLL(getLoginInfo());
            IList<Ubicacion> lista = _Bll.SelectUbicacionOficina(value);
            return lista;
        }

        [WebMethod(EnableSession = true)]
        public static IList<ObjectWS> GetListOD(string value)
        {
            OriginDestinationBLL _Bll = new OriginDestinationBLL(getLoginInfo());
            IList<ObjectWS> lista = _Bll.GetListOD(value);
            lista = lista.Take(10).ToList();
            return lista;
        }

        /// <summary>
        /// Manejada de eventos OnPage Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            Session["Country"] = "0";
            Session["State"] = "0";

            LoginInfo ObjLogin = LoginInfo.CurrentLoginInfo;
            SecurityBLL _SecurityBLL = new SecurityBLL(ObjLogin);
            if (!_SecurityBLL.IsInRole("1737"))
                Response.Redirect("~/Formas/noacceso.aspx");


            if (Request.QueryString["Menu"] == "0")
            {
                Response.Redirect(Url + modePop);
            }
            // ======================================================
            if (!Page.IsPostBack)
            {
                if (!string.IsNullOrEmpty(OperationType) && OperationType == "1")
                {
                    lblTitulo.Text = Resources.SupplyTrack.CargoOrder;
                    rblOperacion.SelectedValue = "I";
                }
                else if (!string.IsNullOrEmpty(OperationType) && OperationType == "2")
                {
                    lblTitulo.Text = Resources.SupplyTrack.CargoOrder;
                    rblOperacion.SelectedValue = "O";
                }

                CargarTipoFlete();
                CargaTipoTransporte();
                CargarCargoType();
                CargarBoxType();
                CargarMonedaFlete();

                UpdateLabels(false);

                if (IdShipment > 0)
                {
                    ShipmentTraficoBLL _ShipmentTraficoBLL = new ShipmentTraficoBLL(ObjLogin);
                    ShipmentTrafico _ShipmentTrafico = new ShipmentTrafico();

                    _ShipmentTrafico = _ShipmentTraficoBLL.SelectShipmentByID(IdShipment);

                    txtShipment.valueID = IdShipment.ToString();
                    txtShipment.Text = _ShipmentTrafico.TrackingNumber;

                    
                    txtShipment.Enabled(false);

                    DesplegarDatosUbicacionCargoFromTrafico(IdShipment);
                    MostrarTransbordo();
                    CargarGrid();
                    MostrarCambioEquipo();
                }

                LlenarListaDestinosFinales();


                if (IdOrder > 0)
                {
                    hdnIdCargoOrder.Value = IdOrder.ToString();
                    CargarOrden();
                    CargarDetallesOrden();
                    btnImprimir.Visible = true;
                    if (IdShipment > 0)
                    {
                        btnImagen.Attributes.Add("onclick", "window.open('Pag_AttachFile.aspx?DocType=CAO&Id=" + hdnIdCargoOrder.Value + "&IdShipment=" + IdShipment + "', '', 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
                    }
                    else
                    {
                        btnImagen.Attributes.Add("onclick", "window.open('Pag_AttachFile.aspx?DocType=CAO&Id=" + hdnIdCargoOrder.Value + "', '', 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
                    }
                }
                else
                {
                    hdnIdCargoOrder.Value = "-1";
                    btnImprimir.Visible = false;
                    btnImagen.Visible = false;
                    btnAddEntryDetail.Visible = false;
                    lblAddEntryDetail.Visible = false;
                    rblTransbordo.SelectedValue = "N";
                    rblTransbordo_OnSelectedIndexChanged(null, null);
                }
                LoadTableSalesXContainer();
            }
            // ======================================================
            // Manejador de los eventos OnPostback
            // ======================================================
            ObtenerIdFilter();
            string eventSourceID = Request.Params[postEventSourceID];
            if (eventSourceID != null)
            {
                switch (eventSourceID)
                {
                    case "DesplegarUbicacionCargoOrder":
                        txtIdOficina.Value = Request.Params[postEventArgumentID].ToString().Trim();
                        if (txtIdOficina.Value.Trim() == "")
                        {
                            txtOficina.Text = "";
                        }
                        else
                        {
                            DesplegarDatosUbicacionCargoOrder();
                        }
                        break;
                    case "closeDlgEditFinalDestination":
                        dlgEditarDestinoFinal.VisibleOnLoad = false;
                        break;
                    case "closeDlgAddEntryDetails":
                        dlgAddEntryDetails.VisibleOnLoad = false;
                        break;
                    case "closeDlgSellos":
                        dlgSeals.VisibleOnLoad = false;
                        break;
                    case "closeDlgConfirmarCerrar":
                        dlgConfirmarCerrar.VisibleOnLoad = false;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Llenamos los destinos permitidos en el destino final
        /// </summary>;
        private void LlenarListaDestinosFinales()
        {
            string ConnectionString = ApplicationSettings.ConnectionString;
            rdlListaDestinoFinal.Items.Clear();
            DataTable dt = new DataTable();
            LoginInfo ObjLogin = LoginInfo.CurrentLoginInfo;
            ShipmentTraficoPDADFBLL BLL = new ShipmentTraficoPDADFBLL(ObjLogin);
            IList<int> destinos = new List<int>();
            destinos = BLL.SelectShipmentTraficoPDADFByIdCargoOrder(IdOrder);
            if (destinos.Count > 0)
            {
                foreach (int idShipmentTrafico in destinos)
                {
                    dt = clsUbicacion.BuscarUbicacionesShipment(ConnectionString, idShipmentTrafico, LoginInfo.CurrentLoginInfo.Culture).Tables[0];

                    foreach (DataRow r in dt.Rows)
                    {
                        ListItem li = new ListItem();
                        li.Text = r["Domicilio"].ToString() + ", " + r["Ciudad"].ToString() + ", " + r["Estado"].ToString() + ", " + r["Pais"].ToString();
                        li.Value = r["IdUbicacion"].ToString();
                        rdlListaDestinoFinal.Items.Add(li);
                    }
                }
            }
            else
            {
                if (IdShipment == -1)
                {
                    dt = clsUbicacion.BuscaUbicacionesCompañiaActual(ConnectionString, LoginInfo.CurrentLoginInfo.Culture, LoginInfo.CurrentLoginInfo.IdCompany).Tables[0];
                }
                else
                {
                    dt = clsUbicacion.BuscarUbicacionesShipment(ConnectionString, IdShipment, LoginInfo.CurrentLoginInfo.Culture).Tables[0];
                }
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow r in dt.Rows)
                    {
                        ListItem li = new ListItem();
                        li.Text = r["Domicilio"].ToString() + ", " + r["Ciudad"].ToString() + ", " + r["Estado"].ToString() + ", " + r["Pais"].ToString();
                        li.Value = r["IdUbicacion"].ToString();
                        rdlListaDestinoFinal.Items.Add(li);
                    }
                }
            }

            ListItem liOtro = new ListItem();
            liOtro.Text = Resources.SupplyTrack.Other;
            liOtro.Value = "-1";
            rdlListaDestinoFinal.Items.Add(liOtro);

            #region Seleccionamos el destino seleccionado sino agregamos el destino histórico
            if (IdOrder == -1)
            {
                rdlListaDestinoFinal.SelectedValue = "-1";
            }
            else
            {
                var objCargoOrder = new CargoOrder();
                var _cargoOrderBLL = new CargoOrderBLL(ObjLogin);
                objCargoOrder = _cargoOrderBLL.SelectCargoOrderById(IdOrder);
                if (objCargoOrder.IdDestinoFinal.HasValue)
                {
                    txtIdDestinoFinal.Value = objCargoOrder.IdDestinoFinal.ToString();
                    txtRazonSocialDestinoFinal.Value = objCargoOrder.DFRazonSocial;
                    txtRFCDestinoFinal.Value = objCargoOrder.DFTaxId;
                    DataRow result = dt.AsEnumerable().SingleOrDefault(r => r.Field<int>("IdUbicacion") == objCargoOrder.IdDestinoFinal.Value);
                    if (result != null)
                    {
                        rdlListaDestinoFinal.SelectedValue = txtIdDestinoFinal.Value;
                    }
                    else
                    {
                        // Estoy agregando el Destino final si no esta dentro de las opciones actuales
                        dt = clsUbicacion.BuscarUbicaciones(ConnectionString, ObjLogin.IdCompany, objCargoOrder.IdDestinoFinal.Value, "", int.MinValue, LoginInfo.CurrentLoginInfo.Culture).Tables[0];
                        foreach (DataRow r in dt.Rows)
                        {
                            ListItem li = new ListItem();
                            li.Text = r["Domicilio"].ToString() + ", " + r["Ciudad"].ToString() + ", " + r["Estado"].ToString() + ", " + r["Pais"].ToString();
                            li.Value = r["IdUbicacion"].ToString();
                            rdlListaDestinoFinal.Items.Add(li);
                            rdlListaDestinoFinal.SelectedValue = txtIdDestinoFinal.Value;
                        }
                    }
                }
                else
                {
                    // Seleccionamos el registro de la lista de la compañia por default
                    rdlListaDestinoFinal.SelectedValue = "-1";
                }
            }
            LlenarEditarDestino();
            #endregion
        }

        private void LlenarEditarDestino()
        {
            UbicacionBLL ubicacionBLl = new UbicacionBLL(getLoginInfo());
            Ubicacion ubicacion = new Ubicacion();
            ubicacion.IdUbicacion = int.Parse(rdlListaDestinoFinal.SelectedValue);
            CatalogoBLL CataBLL = new CatalogoBLL(SupplyTrackPage.getLoginInfo());
            Ubicacion ubicacionResult = ubicacionBLl.SelectLocationById(ubicacion);
            if (ubicacionResult != null)
            {
                txtRFCEditarDestino.Value = (new EntidadBLL(getLoginInfo()).Select(ubicacionResult.IdEntidad)).RFC;
                txtRazonSocialEditarDestino.Value = (new EntidadBLL(getLoginInfo()).Select(ubicacionResult.IdEntidad)).RazonSocial;
                txtDomicilioEditarDestino.Text = ubicacionResult.Domicilio;
                txtCPEditarDestino.Text = ubicacionResult.CP;
                txtCiudadEditarDestino.valueID = ubicacionResult.IdCiudad.ToString();
                txtEstadoEditarDestino.valueID = ubicacionResult.IdEstado.ToString();
                txtPaisEditarDestino.valueID = ubicacionResult.IdPais.ToString();





                if (getLoginInfo().Culture == "es-MX")
                {
                    txtCiudadEditarDestino.Text = CataBLL.SelectCatalogoAll(new Catalogo { IdCatalogo = ubicacionResult.IdCiudad })[0].Nombre;
                    txtPaisEditarDestino.Text = CataBLL.SelectCatalogoAll(new Catalogo { IdCatalogo = ubicacionResult.IdPais })[0].Nombre;
                    txtEstadoEditarDestino.Text = CataBLL.SelectCatalogoAll(new Catalogo { IdCatalogo = ubicacionResult.IdEstado })[0].Nombre;
                }
                else
                {
                    txtCiudadEditarDestino.Text = CataBLL.SelectCatalogoAll(new Catalogo { IdCatalogo = ubicacionResult.IdCiudad })[0].Name;
                    txtPaisEditarDestino.Text = CataBLL.SelectCatalogoAll(new Catalogo { IdCatalogo = ubicacionResult.IdPais })[0].Name;
                    txtEstadoEditarDestino.Text = CataBLL.SelectCatalogoAll(new Catalogo { IdCatalogo = ubicacionResult.IdEstado })[0].Name;
                }

                txtDomicilioEditarDestino.Enabled = false;
                txtCPEditarDestino.Enabled = false;
                txtCiudadEditarDestino.Enabled(false);
                txtEstadoEditarDestino.Enabled(false);
                txtPaisEditarDestino.Enabled(false);
            }
            else
            {
                txtDomicilioEditarDestino.Enabled = true;
                txtCPEditarDestino.Enabled = true;
                txtCiudadEditarDestino.Enabled(true);
                txtEstadoEditarDestino.Enabled(true);
                txtPaisEditarDestino.Enabled(true);
            }
        }

        #region Control Eventos de los Radio Buttom
        protected void btnSellos_Click(object sender, EventArgs e)
        {
            dlgSeals.VisibleOnLoad = true;
        }

        protected void btnAddSeal_Click(object sender, EventArgs e)
        {
            addNewSealXContainer();
            dlgSeals.VisibleOnLoad = true;
        }
        protected void btnApplySeal_Click(object sender, EventArgs e)
        {
            addNewSealXContainer();
            dlgSeals.VisibleOnLoad = false;
        }
        protected void btnOficina_Change(object sender, EventArgs e)
        {
            if (chkOrdenCarga.Checked)
            {
                if (ViewState["IdOficina"] != null && ViewState["tipoop"] != null)
                {
                    try
                    {
                        char TypeOperation;
                        if (ViewState["tipoop"].ToString() == "1")
                        {
                            TypeOperation = '1';
                        }
                        else
                        {
                            TypeOperation = '2';
                        }

                        LoginInfo ObjLogin = getLoginInfo();

                        CargoOrderNumberPatternBLL _CargoOrderNumberPatternBLL = new CargoOrderNumberPatternBLL(ObjLogin);

                        CargoOrderNumberPattern _CargoOrderNumberPattern = new CargoOrderNumberPattern()
                        {
                            Active = true,
                            IdOfficeLocation = int.Parse(txtIdOficina.Value),
                            OperationType = TypeOperation
                        };

                        CargoOrderBLL cargoOrderBLL = new CargoOrderBLL(ObjLogin);

                        if (_CargoOrderNumberPatternBLL.ExistCargoOrderNumberPattern(_CargoOrderNumberPattern))
                        {
                            chkOrdenCarga.Checked = true;
                            chkOrdenCarga.Enabled = true;
                            txtNumeroOrdenCarga.Enabled = false;
                            RequiredFolio.Enabled = false;
                            txtNumeroOrdenCarga.Text = cargoOrderBLL.GetCargoOrderNumberPattern(int.Parse(txtIdOficina.Value), TypeOperation);
                        }
                        else
                        {
                            chkOrdenCarga.Checked = false;
                            txtNumeroOrdenCarga.Enabled = true;
                        }
                    }
                    catch
                    {

                    }
                }

            }
            else
            {
                chkOrdenCarga.Checked = false;
                txtNumeroOrdenCarga.Enabled = true;
            }
        }

        protected void btnOficina_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo ObjLogin = getLoginInfo();

                DesplegarDatosUbicacionCargoOrder();
                char TypeOperation;
                TypeOperation = Request.QueryString["OperationType"] == "1" ? '1' : '2';

                CargoOrderNumberPatternBLL _CargoOrderNumberPatternBLL = new CargoOrderNumberPatternBLL(ObjLogin);
                CargoOrderNumberPattern _CargoOrderNumberPattern = new CargoOrderNumberPattern()
                {
                    Active = true,
                    IdOfficeLocation = int.Parse(txtIdOficina.Value),
                    OperationType = TypeOperation
                };

                CargoOrderBLL cargoOrderBLL = new CargoOrderBLL(ObjLogin);

                if (_CargoOrderNumberPatternBLL.ExistCargoOrderNumberPattern(_CargoOrderNumberPattern))
                {
                    chkOrdenCarga.Checked = true;
                    chkOrdenCarga.Enabled = true;
                    txtNumeroOrdenCarga.Enabled = false;
                    RequiredFolio.Enabled = false;
                    txtNumeroOrdenCarga.Text = cargoOrderBLL.GetCargoOrderNumberPattern(int.Parse(txtIdOficina.Value), TypeOperation);
                    ViewState["IdOficina"] = txtIdOficina.Value;
                    ViewState["tipoop"] = TypeOperation;
                }
                else
                {
                    chkOrdenCarga.Checked = false;
                    chkOrdenCarga.Enabled = false;
                    txtNumeroOrdenCarga.Enabled = true;
                    RequiredFolio.Enabled = true;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrorCO.Text = getSupplyTrackErrorMessage(ex.Message);
                lblErrorCO.Visible = true;
            }
        }

        #endregion

        #region Control Eventos de los Botones
        /// <summary>
        /// Método en donde se ejecutan las acciones necesarias para ir a la página de Busqueda
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            if (OperationType == "1")
                Response.Redirect("~/WEB/Forms/Pag_SearchCargoOrder.aspx?OperationType=1" + modePop + ctrlRefresh);
            else if (OperationType == "2")
                Response.Redirect("~/WEB/Forms/Pag_SearchCargoOrder.aspx?OperationType=2" + modePop + ctrlRefresh);
        }

        /// <summary>
        /// Método en donde se ejecutan las acciones necesarias para crear un nuevo elementos y poder regresar a la página
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnNew_Click(object sender, EventArgs e)
        {
            if (OperationType == "1")
                Response.Redirect("~/WEB/Forms/Pag_CargoOrder.aspx?OperationType=1" + modePop + ctrlRefresh);
            else if (OperationType == "2")
                Response.Redirect("~/WEB/Forms/Pag_CargoOrder.aspx?OperationType=2" + modePop + ctrlRefresh);
        }

        /// <summary>
        /// Método para limpiar los campos requeridos y regresar a la página
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnClear_Click(object sender, EventArgs e)
        {
            LimpiarCampos();
        }

        /// <summary>
        /// Método para ejecutar el botón de Imprimir el reporte.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnPrint_Click(object sender, EventArgs e)
        {
            String strScript = "./Pop_GenerateCargoOrderReport.aspx?Id=" + hdnIdCargoOrder.Value + "&OT=" + OperationType;

            string Popup = "window.open('" + strScript + "', '', 'width=800,height=300,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=no');";
            ScriptManager.RegisterStartupScript(this.Page, Page.ClientScript.GetType(), "scriptImprimir", Popup, true);
        }

        /// <summary>
        /// Método para ejecutar el botón de Aplicar. 
        /// El Aplicar se realiza tanto para nuevos elementos y para elementos ya existentes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnAplicar_OnClick(object sender, EventArgs e)
        {
            LoginInfo ObjLogin = SupplyTrackPage.getLoginInfo();
            CargoOrderBLL cargoOrderBLL = new CargoOrderBLL(ObjLogin);
            CargoOrder cargoOrderObj = new CargoOrder();
            SecurityBLL _SecurityBLL = new SecurityBLL(ObjLogin);
            if (_SecurityBLL.IsInRole("1738"))
            {
                if (int.Parse(hdnIdCargoOrder.Value) <= 0)
                {
                    // Llenamos el objeto con los datos de la pantalla
                    cargoOrderObj = LlenarObjetoOrdenCarga();
                    cargoOrderObj.CreationDate = System.DateTime.Now;
                    cargoOrderObj.IdCompany = ObjLogin.IdCompany;
                    cargoOrderObj.Status = 'O';
                    // Validacion: El número de orden de carga es requerido.
                    if (!string.IsNullOrEmpty(cargoOrderObj.CargoOrderNumber))
                    {
                        // Validacion: El número de orden de carga debe ser único
                        if (!cargoOrderBLL.ExistsCargoOrderNumber(cargoOrderObj))
                        {
                            // Insertar la entidad en la base de datos, y obtener el id insertado.
                            int idInserted = cargoOrderBLL.Insert(cargoOrderObj);
                            if (idInserted > 0)
                            {
                                hdnIdCargoOrder.Value = idInserted.ToString();
                                addNewContainer(idInserted);
                                using (CargoOrderCreated created = new CargoOrderCreated())
                                {
                                    created.idCargoOrder = int.Parse(hdnIdCargoOrder.Value);
                                }

                                if (lblWarning1.Visible)
                                {
                                    using (CargoOrderDifCityFreight diferentCityFlete = new CargoOrderDifCityFreight())
                                    {
                                        diferentCityFlete.idCargoOrder = int.Parse(hdnIdCargoOrder.Value);
                                    }
                                }

                                // Obtener los querystrings necesarios
                                if (IdShipment == -1)
                                {
                                    Response.Redirect("~/WEB/Forms/Pag_CargoOrder.aspx?OperationType=" + OperationType + "&Id=" + hdnIdCargoOrder.Value + modePop + ctrlRefresh);
                                }
                                else
                                {
                                    Response.Redirect("~/WEB/Forms/Pag_CargoOrder.aspx?OperationType=" + OperationType + "&IdShipment=" + IdShipment + "&Id=" + hdnIdCargoOrder.Value + modePop + ctrlRefresh);
                                }
                            }
                        }
                        else
                        {
                            lblErrorCO.Text = Resources.LogMessages.CargoOrderNumberAlreadyExist;
                        }
                    }
                    else
                    {
                        lblErrorCO.Text = Resources.LogMessages.CargoOrderNumberEmpty;
                    }
                }
                else
                {
                    cargoOrderObj = LlenarObjetoOrdenCarga();
                    cargoOrderObj.IdCargoOrder = int.Parse(hdnIdCargoOrder.Value);
                    if (!string.IsNullOrEmpty(cargoOrderObj.CargoOrderNumber))
                    {
                        if (!cargoOrderBLL.ExistsCargoOrderNumber(cargoOrderObj))
                        {
                            // Actualizar el registro, y cambiar el botón de Aplicar para que diga Copiar.
                            cargoOrderBLL.Update(cargoOrderObj);
                            UpdateContainer(cargoOrderObj.IdCargoOrder);
                            using (CargoOrderModified created = new CargoOrderModified())
                            {
                                created.idCargoOrder = int.Parse(hdnIdCargoOrder.Value);
                            }

                            if (lblWarning1.Visible)
                            {
                                using (CargoOrderDifCityFreight diferentCityFlete = new CargoOrderDifCityFreight())
                                {
                                    diferentCityFlete.idCargoOrder = int.Parse(hdnIdCargoOrder.Value);
                                }
                            }

                            ShipmentTraficoPDADFBLL _ShipmentTraficoPDADFBLL = new ShipmentTraficoPDADFBLL(ObjLogin);
                            IList<int> idsShipmentTraficoPDADF = new List<int>();
                            idsShipmentTraficoPDADF = _ShipmentTraficoPDADFBLL.SelectShipmentTraficoPDADFByIdCargoOrder(cargoOrderObj.IdCargoOrder);
                            if (idsShipmentTraficoPDADF.Count > 0)
                            {
                                foreach (int idShipmentTrafico in idsShipmentTraficoPDADF)
                                {
                                    PostHeaderUpdate(idShipmentTrafico);
                                }
                            }
                            btnImprimir.Visible = true;
                        }
                        else
                        {
                            lblErrorCO.Text = Resources.LogMessages.CargoOrderNumberAlreadyExist;
                        }
                    }
                    else
                    {
                        lblErrorCO.Text = Resources.LogMessages.CargoOrderNumberEmpty;
                    }
                }
            }
            else
            {
                lblErrorCO.Text = Resources.LogMessages.PermisoEditar;
            }
            UpdateLabels(false);
        }

        protected void PostHeaderUpdate(int IdShipmentTrafico)
        {
            using (ShipmentCreatedHeader created = new ShipmentCreatedHeader())
            {
                created.IdShipmentTrafico = IdShipmentTrafico;
            }
        }

        /// <summary>
        /// Metodo que carga en el combo de Tipo de Transporte con los datos correspondientes
        /// </summary>
        public void CargaTipoTransporte()
        {
            LoginInfo ObjLogin = getLoginInfo();
            ShipmentTransportTypeBLL objTV = new ShipmentTransportTypeBLL(ObjLogin);

            IList<ShipmentTransportType> mList = new List<ShipmentTransportType>();

            mList = objTV.SelectAllShipmentTransportTypeByCulture(ObjLogin.Culture);

            ListItem li = new ListItem("(---)", "-1");

            ddlTipoTransporte.DataSource = mList;
            ddlTipoTransporte.DataTextField = "Description";
            ddlTipoTransporte.DataValueField = "IdShipmentTransportType";
            ddlTipoTransporte.DataBind();
            ddlTipoTransporte.Items.Insert(0, li);
        }

        /// <summary>
        /// Metodo que carga en el combo de Tipo de Flete los tipos de flete de la cultura actual.
        /// </summary>
        public void CargarTipoFlete()
        {
            LoginInfo ObjLogin = getLoginInfo();
            FreightTypeBLL FreightTypeBLL = new FreightTypeBLL(ObjLogin);
            IList<FreightType> mList = new List<FreightType>();
            mList = FreightTypeBLL.SelectFreightTypeByCulture(ObjLogin.Culture);

            ListItem li = new ListItem("(---)", "-1");
            ddlTipoFlete.DataSource = mList;
            ddlTipoFlete.DataTextField = "Description";
            ddlTipoFlete.DataValueField = "IdFreightType";
            ddlTipoFlete.DataBind();
            ddlTipoFlete.Items.Insert(0, li);
        }

        /// <summary>
        /// Metodo que carga en el combo
        /// </summary>
        public void CargarMonedaFlete()
        {
            LoginInfo ObjLogin = getLoginInfo();

            CatCurrencyBLL _CatCurrencyBLL = new CatCurrencyBLL(ObjLogin);
            CatalogFinder _CatalogFinder = new CatalogFinder();
            _CatalogFinder.Culture = Session["culture"].ToString();

            IList<CatCurrency> mList = new List<CatCurrency>();
            mList = _CatCurrencyBLL.Select(_CatalogFinder);

            ListItem li = new ListItem("(---)", "-1");

            ddlMonedaFlete.DataSource = mList;
            ddlMonedaFlete.DataTextField = "Name";
            ddlMonedaFlete.DataValueField = "IdCatalog";
            ddlMonedaFlete.DataBind();
            ddlMonedaFlete.Items.Insert(0, li);
        }

        /// <summary>
        /// Limpieza de los elementos de la pantalla para que quede lista para volver a llenar.
        /// </summary>
        public void LimpiarCampos()
        {
            txtNumeroOrdenCarga.Text = string.Empty;
            txtOficina.Text = string.Empty;
            txtIdOficina.Value = string.Empty;
            lblDRFCOficina.Text = string.Empty;
            lblDOficinaRazonSocial.Text = string.Empty;
            lblDDomicilioDestino.Text = string.Empty;
            lblDDomicilioOficina.Text = string.Empty;
            lblDPaisDestino.Text = string.Empty;
            lblDEstadoDestino.Text = string.Empty;
            lblDPaisOficina.Text = string.Empty;
            lblDCiudadDestino.Text = string.Empty;
            lblDCiudadOficina.Text = string.Empty;
            lblDEstadoOficina.Text = string.Empty;

            txtCarrier.Text = string.Empty;
            txtTransfer.Text = string.Empty;
            txtFleteGuiaPagadoHasta.Text = string.Empty;
            txtIdFleteGuiaPagadoHasta.Value = "-1";
            hdnIdCiudadDestino.Value = "-1";
            txtEquipment.Text = string.Empty;
            txtEquipment.valueID = string.Empty;
            ddlMonedaFlete.SelectedIndex = -1;
            ddlTipoFlete.SelectedIndex = -1;
            ddlTipoTransporte.SelectedIndex = -1;
            ddlCargoType.SelectedIndex = -1;
            ddlBoxType.SelectedIndex = -1;
            txtFecha.Text = string.Empty;
            txtOperador.Text = string.Empty;
            txtPlacasVehiculo.Text = string.Empty;
            txtNumeroEquipo.Text = string.Empty;
            txtNumeroTalonGuia.Text = string.Empty;

            txaInstrucciones.Value = string.Empty;
            txtIdDestinoFinal.Value = string.Empty;
            txtRazonSocialDestinoFinal.Value = string.Empty;
            txtRFCDestinoFinal.Value = string.Empty;

            txtETA.Text = string.Empty;
        }

        protected void ddlEquipmentTypePOPD_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            string idEquipmentType = (!string.IsNullOrEmpty(txtEquipment.Text) && txtEquipment.valueID != "0" && !string.IsNullOrEmpty(txtEquipment.valueID)) ? txtEquipment.valueID : "-1";
            string descEquipmentType = (!string.IsNullOrEmpty(txtEquipment.Text) && txtEquipment.valueID != "0" && !string.IsNullOrEmpty(txtEquipment.valueID)) ? txtEquipment.Text : string.Empty;
        }

        private void DesplegarDatosUbicacionCargoOrder()
        {
            string ConnectionString = ApplicationSettings.ConnectionString;
            DataTable dt = clsUbicacion.BuscarUbicaciones(ConnectionString, LoginInfo.CurrentLoginInfo.IdCompany, int.Parse(txtIdOficina.Value), "", int.MinValue, LoginInfo.CurrentLoginInfo.Culture).Tables[0];
            if (dt.Rows.Count > 0)
            {
                lblDOficinaRazonSocial.Text = dt.Rows[0]["RazonSocial"].ToString();
                lblDRFCOficina.Text = dt.Rows[0]["RFC"].ToString();
                lblDDomicilioOficina.Text = dt.Rows[0]["Domicilio"].ToString();
                lblDCiudadOficina.Text = dt.Rows[0]["Ciudad"].ToString();
                lblDEstadoOficina.Text = dt.Rows[0]["Estado"].ToString();
                lblDPaisOficina.Text = dt.Rows[0]["Pais"].ToString();
                if (string.IsNullOrEmpty(txtOficina.Text))
                {
                    txtOficina.Text = dt.Rows[0]["NumeroUbicacion"].ToString();
                }
            }
        }

        private void DesplegarDatosUbicacionCargoFromTrafico(int idShipment)
        {
            string ConnectionString = ApplicationSettings.ConnectionString;
            DataTable dt = clsUbicacion.BuscarUbicacionesFromTrafico(ConnectionString, idShipment, LoginInfo.CurrentLoginInfo.Culture).Tables[0];
            if (dt.Rows.Count > 0)
            {
                ViewState["IdOficina"] = dt.Rows[0]["IdUbicacion"].ToString();
                txtIdOficina.Value = dt.Rows[0]["IdUbicacion"].ToString();
                ViewState["tipoop"] = OperationType;

                lblDOficinaRazonSocial.Text = dt.Rows[0]["RazonSocial"].ToString();
                lblDRFCOficina.Text = dt.Rows[0]["RFC"].ToString();
                lblDDomicilioOficina.Text = dt.Rows[0]["Domicilio"].ToString();
                lblDCiudadOficina.Text = dt.Rows[0]["Ciudad"].ToString() + " / " + dt.Rows[0]["CP"].ToString();
                lblDEstadoOficina.Text = dt.Rows[0]["Estado"].ToString();
                lblDPaisOficina.Text = dt.Rows[0]["Pais"].ToString();
                if (string.IsNullOrEmpty(txtOficina.Text))
                {
                    txtOficina.Text = dt.Rows[0]["NumeroUbicacion"].ToString() + " / " + dt.Rows[0]["RazonSocial"].ToString() + " / " + dt.Rows[0]["Descripcion"].ToString() + " / " + dt.Rows[0]["Domicilio"].ToString();
                }
                btnOficina_Change(null, null);
            }
        }

        private bool ValidarUbicacion(string NumeroUbicacion, int identidad)
        {
            if (NumeroUbicacion.Trim() == "")
            {
                lblErrorCO.Text = Resources.SupplyTrack.IndicarNumeroUbicacion;
                lblErrorCO.Visible = true;
                return false;
            }

            string ConnectionString = ApplicationSettings.ConnectionString;
            DataTable dt = clsUbicacion.BuscarUbicaciones(ConnectionString, identidad, NumeroUbicacion, "", int.MinValue, LoginInfo.CurrentLoginInfo.Culture).Tables[0];
            if (dt.Rows.Count == 0)
            {
                lblErrorCO.Text = Resources.SupplyTrack.BuscarEntidadVentana;
                lblErrorCO.Visible = true;
                return false;
            }
            if (dt.Rows.Count > 1)
            {
                lblErrorCO.Text = Resources.SupplyTrack.AfinarBusqueda;
                lblErrorCO.Visible = true;
                return false;
            }

            txtIdOficina.Value = dt.Rows[0]["IdUbicacion"].ToString();
            return true;
        }

        private void CargarOrden()
        {
            LoginInfo ObjLogin = LoginInfo.CurrentLoginInfo;

            CargoOrderBLL cargoOrderBLL = new CargoOrderBLL(ObjLogin);
            CargoOrder cargoOrderObj = new CargoOrder();
            CatalogoBLL objCataCat = new CatalogoBLL(ObjLogin);
            CatalogoFinder objCataFinder = new CatalogoFinder();

            ShipmentTraficoPOPDBLL popdBLL = new ShipmentTraficoPOPDBLL(ObjLogin);
            ShipmentTraficoPOPD popdObj = new ShipmentTraficoPOPD();
            int idShipmentTrafico = 0;

            idShipmentTrafico = cargoOrderBLL.GetIdShipmentTraficoByIdCargoOrder(IdOrder);
            if (idShipmentTrafico > 0)
            {
                popdObj = popdBLL.SelectShipmentTraficoPOPDByIdShipmentTrafico(idShipmentTrafico);
            }

            cargoOrderObj = cargoOrderBLL.SelectCargoOrderById(IdOrder);
            if (cargoOrderObj != null)
            {
                if (cargoOrderObj.Status == 'C')
                {
                    btnAbrir.Visible = true;
                    if (!new SecurityBLL(ObjLogin).IsInRole("1748"))
                        btnAbrir.Enabled = false;

                    DeshabilitaCampos();
                }
                else
                {
                    btnCerrar.Visible = true;
                    if (!new SecurityBLL(ObjLogin).IsInRole("1748"))
                        btnCerrar.Enabled = false;
                }

                txtNumeroOrdenCarga.Text = cargoOrderObj.CargoOrderNumber;

                if (cargoOrderObj.IdOfficeLocation > 0)
                {
                    txtIdOficina.Value = cargoOrderObj.IdOfficeLocation.ToString();
                    DesplegarDatosUbicacionCargoOrder();
                }

                txtDomicilioEditarDestino.Text = cargoOrderObj.DFDireccion;
                lblDDomicilioDestino.Text = cargoOrderObj.DFDireccion;

                txtCPEditarDestino.Text = cargoOrderObj.DFCodigoPostal;

                if (cargoOrderObj.DFCiudad > 0)
                {
                    hdnIdCiudadDestino.Value = cargoOrderObj.DFCiudad.ToString();
                    objCataFinder.IdCatalogo = cargoOrderObj.DFCiudad;
                    lblDCiudadDestino.Text = objCataCat.Select(objCataFinder)[0].Nombre + " / " + cargoOrderObj.DFCodigoPostal;
                    txtCiudadEditarDestino.Text = objCataCat.Select(objCataFinder)[0].Nombre;
                    txtCiudadEditarDestino.valueID = cargoOrderObj.DFCiudad.ToString();
                }
                if (cargoOrderObj.DFEstado > 0)
                {
                    objCataFinder.IdCatalogo = cargoOrderObj.DFEstado;
                    lblDEstadoDestino.Text = objCataCat.Select(objCataFinder)[0].Nombre;
                    txtEstadoEditarDestino.Text = objCataCat.Select(objCataFinder)[0].Nombre;
                    txtEstadoEditarDestino.valueID = cargoOrderObj.DFEstado.ToString();
                }
                if (cargoOrderObj.DFPais > 0)
                {
                    objCataFinder.IdCatalogo = cargoOrderObj.DFPais;
                    lblDPaisDestino.Text = objCataCat.Select(objCataFinder)[0].Nombre;
                    txtPaisEditarDestino.Text = objCataCat.Select(objCataFinder)[0].Nombre;
                    txtPaisEditarDestino.valueID = cargoOrderObj.DFPais.ToString();
                }

                txtCarrier.Text = cargoOrderObj.Carrier;

                txtNumeroEquipo.Text = cargoOrderObj.EquipmentNumber;

                hdnLineaTransporte.Value = popdObj.Linea1;
                hdnPlacas.Value = popdObj.Linea2;
                txtPlacasVehiculo.Text = cargoOrderObj.PlatesVehicle;

                txtEquipment.valueID = !string.IsNullOrEmpty(cargoOrderObj.IdEquipment.ToString()) ? cargoOrderObj.IdEquipment.ToString() : "-1";

                if (cargoOrderObj.IdEquipment.HasValue)
                {
                    CatEquipmentTypeBLL _CatEquipmentTypeBLL = new CatEquipmentTypeBLL(ObjLogin);
                    CatalogFinder _CatalogFinder = new CatalogFinder();
                    _CatalogFinder.Culture = ObjLogin.Culture;
                    _CatalogFinder.IdCatalog = cargoOrderObj.IdEquipment;
                    CatEquipmentType _CatEquipmentType = new CatEquipmentType();
                    _CatEquipmentType = _CatEquipmentTypeBLL.SelectEquipmentById(_CatalogFinder);

                    txtEquipment.Text = _CatEquipmentType.Description;
                    txtEquipment.valueID = _CatEquipmentType.IdCatalog.ToString();
                }
                else
                {
                    txtEquipment.Text = string.Empty;
                    txtEquipment.valueID = "-1";
                }

                txtOperador.Text = cargoOrderObj.Operator;

                txtNumeroTalonGuia.Text = cargoOrderObj.GuideNumber;

                txtIdFleteGuiaPagadoHasta.Value = cargoOrderObj.IdFreightPaidTo.ToString();
                if (cargoOrderObj.IdFreightPaidTo.HasValue)
                {
                    var originDestinationBLL = new OriginDestinationBLL(getLoginInfo());
                    var originDestinationObj = new OriginDestination();
                    originDestinationObj = originDestinationBLL.SelectOrigenDestino(int.Parse(txtIdFleteGuiaPagadoHasta.Value));

                    CatalogoBLL objCat = new CatalogoBLL(getLoginInfo());
                    CatalogoFinder catalogoFinder = new CatalogoFinder();
                    Catalogo catalogo = new Catalogo();
                    catalogoFinder.IdCatalogo = originDestinationObj.IdCiudad;
                    string cityName = objCat.Select(catalogoFinder)[0].Nombre;
                    catalogo = objCat.SelectCatalogoByCatalogoXCatalogo(originDestinationObj.IdCiudad)[0];
                    string idState = catalogo.Nombre;
                    catalogo = objCat.SelectCatalogoByCatalogoXCatalogo(catalogo.IdCatalogo)[0];
                    string idCountry = catalogo.Nombre;

                    txtFleteGuiaPagadoHasta.Text = cityName + "," + idState + "," + idCountry + "," + originDestinationObj.Locode;
                }

                txtFecha.Text = cargoOrderObj.OutDate.ToShortDateString() + " " + cargoOrderObj.OutDate.ToString("HH:mm");
                calStartDate.SelectedDate = cargoOrderObj.OutDate;

                ddlTipoFlete.SelectedValue = !string.IsNullOrEmpty(cargoOrderObj.IdFreightType.ToString()) ? cargoOrderObj.IdFreightType.ToString() : "-1";
                ddlTipoTransporte.SelectedValue = !string.IsNullOrEmpty(cargoOrderObj.IdShipmentTransportType.ToString()) ? cargoOrderObj.IdShipmentTransportType.ToString() : "-1";
                hdnTransportType.Value = !string.IsNullOrEmpty(popdObj.IdShipmentTransportType.ToString()) ? popdObj.IdShipmentTransportType.ToString() : "-1";
                txtCostoFlete.Text = cargoOrderObj.AmountFreight.ToString();

                ddlMonedaFlete.SelectedValue = !string.IsNullOrEmpty(cargoOrderObj.IdCurrency.ToString()) ? cargoOrderObj.IdCurrency.ToString() : "-1";
                rdlFacturarA.SelectedValue = cargoOrderObj.BillTo.ToString();
                rdlEntregarA.SelectedValue = cargoOrderObj.DeliverTo.ToString();
                txaInstrucciones.Value = cargoOrderObj.DeliverInstructions;
                txtTransfer.Text = cargoOrderObj.Transfer;

                if (cargoOrderObj.IdFreightPaidTo.HasValue)
                    comparaFletePagadoHasta(new OriginDestinationBLL(getLoginInfo()).SelectOrigenDestino(cargoOrderObj.IdFreightPaidTo.Value).IdCiudad.ToString(), hdnIdCiudadDestino.Value);

                if (cargoOrderObj.Transhipment)
                {
                    rblTranshipment.SelectedValue = "Y";
                }
                else
                    rblTranshipment.SelectedValue = "N";

                if (cargoOrderObj.Transbordo)
                {
                    rblTransbordo.SelectedValue = "Y";
                    txtNumeroEquipo.Enabled = true;
                    btnSellos.Enabled = true;
                    txtEquipment.Enabled(true);
                }
                else
                    rblTransbordo.SelectedValue = "N";

                ddlCargoType.SelectedValue = string.IsNullOrEmpty(cargoOrderObj.IdCargoType.ToString()) ? "-1" : cargoOrderObj.IdCargoType.ToString();
                ddlBoxType.SelectedValue = string.IsNullOrEmpty(cargoOrderObj.IdBoxType.ToString()) ? "-1" : cargoOrderObj.IdBoxType.ToString();

                if (cargoOrderObj.ETA.HasValue)
                {
                    calETA.SelectedDate = DateTime.Parse(cargoOrderObj.ETA.ToString());
                    txtETA.Text = cargoOrderObj.ETA.ToString();
                }

                UpdateLabels(false);
                CargarGridExist(idShipmentTrafico);
                if (IdShipment < 0 && IdOrder > 0 && idShipmentTrafico > 0)
                {
                    MostrarCambioEquipo();
                }
            }
        }

        public CargoOrder LlenarObjetoOrdenCarga()
        {
            LoginInfo ObjLogin = getLoginInfo();
            CargoOrderBLL cargoOrderBLL = new CargoOrderBLL(ObjLogin);
            CargoOrder objCargammm = new CargoOrder();

            objCargammm.CargoOrderNumber = txtNumeroOrdenCarga.Text;
            objCargammm.IdOfficeLocation = int.Parse(txtIdOficina.Value);
            objCargammm.IdCompany = ObjLogin.IdCompany;
            objCargammm.OperationType = OperationType[0];

            objCargammm.IdDestinoFinal = !string.IsNullOrEmpty(txtIdDestinoFinal.Value) ? int.Parse(txtIdDestinoFinal.Value) : -1;
            objCargammm.DFRazonSocial = !string.IsNullOrEmpty(txtRazonSocialDestinoFinal.Value) ? txtRazonSocialDestinoFinal.Value : null;
            objCargammm.DFTaxId = !string.IsNullOrEmpty(txtRFCDestinoFinal.Value) ? txtRFCDestinoFinal.Value : null;
            objCargammm.DFDireccion = !string.IsNullOrEmpty(txtDomicilioEditarDestino.Text) ? txtDomicilioEditarDestino.Text : null;
            objCargammm.DFCiudad = !string.IsNullOrEmpty(txtCiudadEditarDestino.valueID) ? int.Parse(txtCiudadEditarDestino.valueID) : -1;
            objCargammm.DFCodigoPostal = !string.IsNullOrEmpty(txtCPEditarDestino.Text) ? txtCPEditarDestino.Text : null;
            objCargammm.DFEstado = !string.IsNullOrEmpty(txtEstadoEditarDestino.valueID) ? int.Parse(txtEstadoEditarDestino.valueID) : -1;
            objCargammm.DFPais = !string.IsNullOrEmpty(txtPaisEditarDestino.valueID) ? int.Parse(txtPaisEditarDestino.valueID) : -1;
            if (rblTransbordo.SelectedValue == "Y")
            {
                objCargammm.Transbordo = true;
            }
            else
            {
                objCargammm.Transbordo = false;
            }
            objCargammm.EquipmentNumber = txtNumeroEquipo.Text;
            string idEquipmentType = (!string.IsNullOrEmpty(txtEquipment.Text) && txtEquipment.valueID != "0" && !string.IsNullOrEmpty(txtEquipment.valueID)) ? txtEquipment.valueID : "-1";
            objCargammm.IdEquipment = int.Parse(idEquipmentType) <= 0 ? (int?)null : int.Parse(idEquipmentType);
            objCargammm.Operator = !string.IsNullOrEmpty(txtOperador.Text) ? txtOperador.Text : null;
            objCargammm.GuideNumber = !string.IsNullOrEmpty(txtNumeroTalonGuia.Text) ? txtNumeroTalonGuia.Text : null;
            objCargammm.IdFreightPaidTo = !string.IsNullOrEmpty(txtIdFleteGuiaPagadoHasta.Value) ? int.Parse(txtIdFleteGuiaPagadoHasta.Value) : -1;
            objCargammm.OutDate = DateTime.Parse(txtFecha.Text);
            objCargammm.IdFreightType = int.Parse(ddlTipoFlete.SelectedValue);
            objCargammm.IdShipmentTransportType = int.Parse(ddlTipoTransporte.SelectedValue);
            objCargammm.AmountFreight = !string.IsNullOrEmpty(txtCostoFlete.Text) ? decimal.Parse(txtCostoFlete.Text) : decimal.Parse("0.0");
            objCargammm.IdCurrency = int.Parse(ddlMonedaFlete.SelectedValue);
            objCargammm.BillTo = rdlFacturarA.SelectedValue[0];
            objCargammm.DeliverTo = rdlEntregarA.SelectedValue[0];
            objCargammm.DeliverInstructions = !string.IsNullOrEmpty(txaInstrucciones.Value) ? txaInstrucciones.Value : null;
            objCargammm.Transfer = txtTransfer.Text;
            if (!string.IsNullOrEmpty(txtETA.Text))
                objCargammm.ETA = DateTime.Parse(txtETA.Text);
            
            if (IdOrder == -1)
                objCargammm.Status = 'O';
            if (rblTranshipment.SelectedValue == "Y")
            {
                objCargammm.Transhipment = true;
                objCargammm.Carrier = !string.IsNullOrEmpty(txtCarrier.Text) ? txtCarrier.Text : string.Empty;
                objCargammm.PlatesVehicle = !string.IsNullOrEmpty(txtPlacasVehiculo.Text) ? txtPlacasVehiculo.Text : string.Empty;
            }
            else
            {
                objCargammm.Transhipment = false;
                txtCarrier.Text = !string.IsNullOrEmpty(hdnLineaTransporte.Value) ? hdnLineaTransporte.Value : string.Empty;
                objCargammm.Carrier = !string.IsNullOrEmpty(hdnLineaTransporte.Value) ? hdnLineaTransporte.Value : string.Empty;
                txtPlacasVehiculo.Text = !string.IsNullOrEmpty(hdnPlacas.Value) ? hdnPlacas.Value : string.Empty;
                objCargammm.PlatesVehicle = !string.IsNullOrEmpty(hdnPlacas.Value) ? hdnPlacas.Value : string.Empty;
            }

            if (ddlCargoType.SelectedValue != "-1")
            {
                objCargammm.IdCargoType = int.Parse(ddlCargoType.SelectedValue);
            }

            if (ddlBoxType.SelectedValue != "-1")
            {
                objCargammm.IdBoxType = int.Parse(ddlBoxType.SelectedValue);
            }

            return objCargammm;
        }

        protected void rdlListaDestinoFinal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (rdlListaDestinoFinal.SelectedValue != "-1")
            {
                LlenarEditarDestino();
            }
            else
            {
                txtDomicilioEditarDestino.Enabled = true;
                txtCPEditarDestino.Enabled = true;
                txtCiudadEditarDestino.Enabled(true);
                txtEstadoEditarDestino.Enabled(true);
                txtPaisEditarDestino.Enabled(true);
            }
        }

        protected void btnAplicarEditarDestino_Click(object sender, EventArgs e)
        {
            DesplegarDatosDestinoFinal();
        }

        /// <summary>
        /// Mostrar los datos del destino final seleccionado
        /// </summary>
        private void DesplegarDatosDestinoFinal()
        {
            // Replicamos los valores en los campos ocultos
            txtIdDestinoFinal.Value = rdlListaDestinoFinal.SelectedValue;
            hdnIdCiudadDestino.Value = txtCiudadEditarDestino.valueID;
            txtRazonSocialDestinoFinal.Value = txtRazonSocialEditarDestino.Value;
            txtRFCDestinoFinal.Value = txtRFCEditarDestino.Value;
            lblDDomicilioDestino.Text = txtDomicilioEditarDestino.Text;
            lblDCiudadDestino.Text = txtCiudadEditarDestino.Text + " " + txtCPEditarDestino.Text;
            lblDEstadoDestino.Text = txtEstadoEditarDestino.Text;
            lblDPaisDestino.Text = txtPaisEditarDestino.Text;
        }

        /// <summary>
        /// Agregar un nuevo sello 
        /// </summary>
        public void addNewSealXContainer()
        {
            int rows = 0;

            String strscript = "dlgErrorText('');";
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "cleanError2", strscript, true);
            LoginInfo ObjLogin = getLoginInfo();
            ContainerBLL _ContainerBLL = new ContainerBLL(ObjLogin);
            IList<SealXContainer> lstSealXContainer = getListSealsXContainer();
            SealXContainer _SealXContainer = new SealXContainer();
            int id = int.Parse(hdnRegistroContenedor.Value);

            int idxsc = -1;
            string seal = string.Empty;
            bool sealExists = false;
            TextBox grdtxtSeal = (TextBox)grdSeals.FooterRow.FindControl("grdtxtSeal");
            foreach (GridViewRow gvr in grdSeals.Rows)
            {
                seal = ((Label)gvr.FindControl("grdlblSeal")).Text;
                idxsc = Convert.ToInt32(((Label)gvr.FindControl("grdSealLabelContainer")).Text);
                if (idxsc == id)
                {
                    if (seal == grdtxtSeal.Text.Trim())
                    {
                        sealExists = true;
                        break;
                    }
                }
            }

            if (grdtxtSeal.Text.Trim() != "" && sealExists == false)
            {
                int idContainer = int.Parse(hdnIdContainer.Value);
                _SealXContainer.IdSealXContainer = -1;
                _SealXContainer.IdContainer = idContainer;
                _SealXContainer.Seal = grdtxtSeal.Text;
                _SealXContainer.RegisterContainer = id;

                if (idContainer != -1)
                {
                    _SealXContainer.IdSealXContainer = _ContainerBLL.InsertSealXContainer(_SealXContainer);
                }
                lstSealXContainer.Add(_SealXContainer);

                if (lstSealXContainer.Count > 0)
                {
                    grdSeals.DataSource = lstSealXContainer;
                    grdSeals.DataBind();
                    dlgSeals.Height = 150 + (lstSealXContainer.Count * 20);
                    udpSeals.Update();
                }
                else
                {
                    _SealXContainer = new SealXContainer();
                    lstSealXContainer.Add(_SealXContainer);
                    grdSeals.DataSource = lstSealXContainer;
                    grdSeals.DataBind();
                    grdSeals.Visible = true;
                    grdSeals.Rows[0].Visible = false;
                    udpSeals.Update();
                }

                string regCont = hdnRegistroContenedor.Value;

                foreach (GridViewRow gvr in grdSeals.Rows)
                {
                    Label txtRegCont = (Label)gvr.Cells[2].FindControl("grdSealLabelContainer");
                    if (txtRegCont.Text != regCont)
                    {
                        gvr.Visible = false;
                    }
                    else
                    {
                        gvr.Visible = true;
                        rows++;
                    }
                }
                dlgSeals.Height = 150 + (rows * 20);
            }
            else
            {
                string strscript2 = string.Empty;
                if (sealExists)
                {
                    strscript2 = "dlgErrorText('" + Resources.SupplyTrack.SealAlreadyExists + "');";
                }
                else
                {
                    strscript2 = "dlgErrorText('" + Resources.SupplyTrack.CannotAddEmptySeal + "');";
                }

                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "showError", strscript2, true);
            }
        }

        /// <summary>
        /// Retornar la lista de todos los sellos ingresados en el GRID
        /// </summary>
        /// <returns>IList con sellos ingresados</returns>
        public IList<SealXContainer> getListSealsXContainer()
        {
            IList<SealXContainer> lista = new List<SealXContainer>();
            SealXContainer _SealXContainer;
            String seal = string.Empty;
            foreach (GridViewRow gvr in grdSeals.Rows)
            {
                seal = ((Label)gvr.FindControl("grdlblSeal")).Text;
                if (seal != "")
                {
                    _SealXContainer = new SealXContainer();
                    _SealXContainer.IdSealXContainer = Convert.ToInt32(grdSeals.DataKeys[gvr.RowIndex].Values[0]);
                    _SealXContainer.Seal = seal;
                    _SealXContainer.RegisterContainer = Convert.ToInt32(((Label)gvr.FindControl("grdSealLabelContainer")).Text);
                    lista.Add(_SealXContainer);
                }
            }
            return lista;
        }


        /// <summary>
        /// Manejador del evento para el cambio de página del grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdSeals_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grdSeals.PageIndex = e.NewPageIndex;

            LoadTableSalesXContainer();
        }

        /// <summary>
        /// LoadTableSalesXContainer
        /// </summary>
        protected void LoadTableSalesXContainer()
        {
            LoginInfo ObjLogin = getLoginInfo();
            Container ContainerObj = new Container();
            ContainerObj.IdCargoOrder = IdOrder;

            ContainerObj.Culture = ObjLogin.Culture;
            IList<Container> ListContainerObj = new List<Container>();

            // Instrucciones hacia la base de datos, necesito el objeto de la base de datos.
            ContainerBLL _ContainerBLL = new ContainerBLL(SupplyTrackPage.getLoginInfo());
            IList<SealXContainer> listSealXCon = new List<SealXContainer>();
            IList<SealXContainer> ListSealsResult = new List<SealXContainer>();
            IList<Container> listCont = new List<Container>();
            Container _Container = new Container();

            _Container.container = txtNumeroEquipo.Text;
            _Container.IdContainerType = int.Parse(txtEquipment.valueID);

            if (ContainerObj.IdCargoOrder > 0 && ContainerObj.IdCargoOrder != null)
            {
                ListContainerObj = _ContainerBLL.SelectListContainerByIdCargoOrder(ContainerObj);

                foreach (Container _c in ListContainerObj)
                {
                    if (_Container.container == _c.container)
                    {
                        ListSealsResult = _ContainerBLL.SelectSealsByIdContainer(_c.IdContainer);

                        if (ListSealsResult.Count > 0)
                        {
                            foreach (SealXContainer _SealXCon in ListSealsResult)
                            {
                                _SealXCon.RegisterContainer = _Container.RegisterContainer;
                                listSealXCon.Add(_SealXCon);
                            }
                        }
                    }
                }
            }


            if (listSealXCon.Count == 0)
            {
                SealXContainer _SealXContainer = new SealXContainer();
                listSealXCon.Add(_SealXContainer);
                grdSeals.DataSource = listSealXCon;
                grdSeals.DataBind();
                grdSeals.Visible = true;
                grdSeals.Rows[0].Visible = false;
                udpSeals.Update();
            }
            else
            {
                udpSeals.Update();
                grdSeals.DataSource = listSealXCon;
                grdSeals.DataBind();
                grdSeals.Visible = true;
            }
            dlgSeals.Height = 150 + (listSealXCon.Count * 20);
        }

        /// <summary>
        /// Manejador del evento para borrar un registro del Grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdSeals_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            String strscript = "dlgErrorText('');";
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "cleanError1", strscript, true);

            int rows = 0;
            IList<SealXContainer> lstSealXContainer = getListSealsXContainer();

            int idSealXContainer = Convert.ToInt32(e.Keys["IdSealXContainer"]);
            if (idSealXContainer != -1)
            {
                ContainerBLL _ContainerBLLobj = new ContainerBLL(SupplyTrackPage.getLoginInfo());
                _ContainerBLLobj.DeleteSealXContainerById(idSealXContainer);
            }

            if (lstSealXContainer.Count > 0)
            {
                lstSealXContainer.RemoveAt(e.RowIndex);
            }

            if (lstSealXContainer.Count == 0)
            {
                SealXContainer _SealXContainer = new SealXContainer();
                lstSealXContainer.Add(_SealXContainer);
                grdSeals.DataSource = lstSealXContainer;
                grdSeals.DataBind();
                grdSeals.Rows[0].Visible = false;
                udpSeals.Update();
            }
            else
            {
                grdSeals.DataSource = null;
                grdSeals.DataSource = lstSealXContainer;
                grdSeals.DataBind();
                udpSeals.Update();
            }

            string regCont = hdnRegistroContenedor.Value;

            foreach (GridViewRow gvr in grdSeals.Rows)
            {
                Label txtRegCont = (Label)gvr.Cells[2].FindControl("grdSealLabelContainer");
                if (txtRegCont.Text != regCont)
                {
                    gvr.Visible = false;
                }
                else
                {
                    gvr.Visible = true;
                    rows++;
                }
            }

            dlgSeals.Height = 150 + (rows * 20);
        }
        #endregion

        public void addNewContainer(int idCargoOrder)
        {
            LoginInfo ObjLogin = SupplyTrackPage.getLoginInfo();
            ContainerBLL _ContainerBLL = new ContainerBLL(ObjLogin);
            Container _Container = new Container();

            InsertarContainer(idCargoOrder);
        }

        public void InsertarContainer(int idCargoOrder)
        {
            LoginInfo ObjLogin = SupplyTrackPage.getLoginInfo();
            ContainerBLL _ContainerBLL = new ContainerBLL(ObjLogin);
            Container _Container = new Container();
            IList<SealXContainer> _SealXContainer = getListSealsXContainer();

            _Container.IdCargoOrder = idCargoOrder;
            _Container.container = txtNumeroEquipo.Text;

            if (txtEquipment.valueID != "0" && txtEquipment.valueID != "-1")
            {
                _Container.IdContainerType = int.Parse(txtEquipment.valueID);
            }

            if (_Container.container != "")
            {
                int _IdContainerInsert = _ContainerBLL.Insert(_Container);

                int tempReg = _Container.RegisterContainer;

                foreach (SealXContainer _SealXCon in _SealXContainer)
                {
                    if (_SealXCon.RegisterContainer == tempReg)
                    {
                        _SealXCon.IdContainer = _IdContainerInsert;
                        if (_SealXCon.IdSealXContainer != -1)
                        {
                            _ContainerBLL.UpdateSealXContainer(_SealXCon);
                        }
                        else
                        {
                            _ContainerBLL.InsertSealXContainer(_SealXCon);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Actualizar Container
        /// </summary>
        /// <param name="idCargoOrder"></param>
        public void UpdateContainer(int idCargoOrder)
        {
            LoginInfo ObjLogin = SupplyTrackPage.getLoginInfo();
            ContainerBLL _ContainerBLL = new ContainerBLL(ObjLogin);
            Container _Container = new Container();
            ActualizarContainer(idCargoOrder);
        }

        public void ActualizarContainer(int idCargoOrder)
        {
            LoginInfo ObjLogin = SupplyTrackPage.getLoginInfo();
            ContainerBLL _ContainerBLL = new ContainerBLL(ObjLogin);
            IList<Container> _Container = _ContainerBLL.SelectContainerByIdCargoOrder(idCargoOrder);
            IList<SealXContainer> _SealXContainer = getListSealsXContainer();

            int _IdContainerUpdate = -1;
            foreach (Container _Cont in _Container)
            {
                if (_Cont.container != "")
                {
                    _Cont.IdCargoOrder = idCargoOrder;
                    if (_Cont.IdContainer == -1)
                    {
                        _IdContainerUpdate = _ContainerBLL.Insert(_Cont);
                    }
                    else
                    {
                        _ContainerBLL.Update(_Cont);
                        _IdContainerUpdate = _Cont.IdContainer;
                    }

                    int tempReg = _Cont.RegisterContainer;

                    foreach (SealXContainer _SealXCon in _SealXContainer)
                    {
                        if (_SealXCon.RegisterContainer == tempReg)
                        {
                            _SealXCon.IdContainer = _IdContainerUpdate;

                            if (_SealXCon.IdSealXContainer != -1)
                            {
                                _ContainerBLL.UpdateSealXContainer(_SealXCon);
                            }
                            else
                            {
                                _ContainerBLL.InsertSealXContainer(_SealXCon);
                            }
                        }
                    }
                }
            }
        }

        #region Metodos Entradas Detalle
        protected void btnAddEntryDetail_Click(object sender, EventArgs e)
        {
            if (IdShipment == -1)
            {
                txtShipment.Clear();
            }

            EntryDetailAvailable(IdShipment);
            dlgAddEntryDetails.VisibleOnLoad = true;
        }

        protected void EntryDetailAvailable(int idShipment)
        {
            DataTable dt;

            int idOffice = -1;

            if (!string.IsNullOrEmpty(txtIdOficina.Value))
                idOffice = int.Parse(txtIdOficina.Value);

            SqlParameter[] arrParam = new SqlParameter[4];
            arrParam[0] = new SqlParameter("@OperationType", OperationType[0]);
            arrParam[1] = new SqlParameter("@culture", getLoginInfo().Culture);
            arrParam[2] = new SqlParameter("@IdOffice", idOffice);
            if (idShipment > 0)
            {
                arrParam[3] = new SqlParameter("@IdShipment", idShipment);
            }
            else
            {
                if (IdShipment > 0)
                {
                    arrParam[3] = new SqlParameter("@IdShipment", IdShipment);
                }
                else
                {
                    arrParam[3] = new SqlParameter("@IdShipment", null);
                }
            }

            grdDetallesEntradas.Columns[1].HeaderText = Resources.SupplyTrack.Entry + "/" + Resources.SupplyTrack.Item;

            dt = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_SelectEntryDetailToCargoOrder", arrParam).Tables[0];

            grdDetallesEntradas.DataSource = dt;
            dtDetallesEntradas = dt;
            grdDetallesEntradas.DataBind();
        }

        protected void btnApplyEntryDetail_Click(object sender, EventArgs e)
        {
            CargoOrderDetailBLL cargoOrderBLL = new CargoOrderDetailBLL(SupplyTrackPage.getLoginInfo());
            CargoOrderDetail cargoOrderObj = new CargoOrderDetail();

            ShipmentTraficoPDADFBLL ShipmentTraficoPDADFBLL = new ShipmentTraficoPDADFBLL(SupplyTrackPage.getLoginInfo());
            ShipmentTraficoPDADF ShipmentTraficoPDADF = new ShipmentTraficoPDADF();

            PortEntryBLL PortEntryBLL = new PortEntryBLL(SupplyTrackPage.getLoginInfo());
            PortEntry PortEntryObj = new PortEntry();
            int idInsert = -1;
            cargoOrderObj.IdCargoOrder = IdOrder;
            List<int> DetallesActuales = new List<int>();
            var DetallesSeleccionados = HttpContext.Current.Session["DetallesSeleccionados"] as List<int>;

            foreach (GridViewRow row in grdDetallesEntradas.Rows)
            {
                var chk_check = (CheckBox)row.FindControl("chkSeleccion");
                if (chk_check.Checked)
                {
                    Label lblValues = (Label)row.FindControl("lblIdCargoOrderDetail");
                    cargoOrderObj.IdPortEntryDetail = int.Parse(lblValues.Text);
                    DetallesActuales.Add(cargoOrderObj.IdPortEntryDetail);
                    idInsert = cargoOrderBLL.Insert(cargoOrderObj);
                    PortEntryObj = PortEntryBLL.SelectPortEntryByIdPortEntryDetail(cargoOrderObj.IdPortEntryDetail);
                    if (PortEntryObj != null && PortEntryObj.IdShipmentTrafico.HasValue)
                    {
                        ShipmentTraficoPDADF.IdShipmentTrafico = PortEntryObj.IdShipmentTrafico.Value;
                        ShipmentTraficoPDADF.IdCargoOrderDetail = idInsert;
                        ShipmentTraficoPDADF.IdPortEntryDetail = cargoOrderObj.IdPortEntryDetail;
                        ShipmentTraficoPDADF.ModifiedDate = DateTime.Now;
                        ShipmentTraficoPDADF.CreationDate = DateTime.Now;
                        var idTemporal = ShipmentTraficoPDADFBLL.Insert(ShipmentTraficoPDADF);

                        ShipmentTraficoBLL.AsignarEstatusTrafico(PortEntryObj.IdShipmentTrafico.Value);

                        using (PDDFCreated created = new PDDFCreated())
                        {
                            created.IdShipmentTrafico = PortEntryObj.IdShipmentTrafico.Value;
                            created.idShipmentTraficoPDADF = idTemporal;
                        }

                        PostHeaderUpdate(PortEntryObj.IdShipmentTrafico.Value);
                    }
                }
            }

            // Guarda la selección que se tenia en la ventana popUp
            if (DetallesSeleccionados != null)
            {
                foreach (int idDetalle in DetallesSeleccionados)
                {
                    if (!DetallesActuales.Contains(idDetalle))
                    {
                        cargoOrderObj.IdPortEntryDetail = idDetalle;
                        idInsert = cargoOrderBLL.Insert(cargoOrderObj);
                        PortEntryObj = PortEntryBLL.SelectPortEntryByIdPortEntryDetail(cargoOrderObj.IdPortEntryDetail);
                        if (PortEntryObj != null && PortEntryObj.IdShipmentTrafico.HasValue)
                        {
                            ShipmentTraficoPDADF.IdShipmentTrafico = PortEntryObj.IdShipmentTrafico.Value;
                            ShipmentTraficoPDADF.IdCargoOrderDetail = idInsert;
                            ShipmentTraficoPDADF.IdPortEntryDetail = cargoOrderObj.IdPortEntryDetail;
                            ShipmentTraficoPDADF.ModifiedDate = DateTime.Now;
                            ShipmentTraficoPDADF.CreationDate = DateTime.Now;
                            var idTemporal = ShipmentTraficoPDADFBLL.Insert(ShipmentTraficoPDADF);

                            ShipmentTraficoBLL.AsignarEstatusTrafico(PortEntryObj.IdShipmentTrafico.Value);

                            using (PDDFCreated created = new PDDFCreated())
                            {
                                created.IdShipmentTrafico = PortEntryObj.IdShipmentTrafico.Value;
                                created.idShipmentTraficoPDADF = idTemporal;
                            }
                        }
                    }
                }
            }
            // Cerrar ventana popUp:
            dlgAddEntryDetails.VisibleOnLoad = false;
            // Cargar los detalles de la orden:
            CargarDetallesOrden();
        }

        private void CargarDetallesOrden()
        {
            SqlParameter[] arrParam = new SqlParameter[2];
            arrParam[0] = new SqlParameter("@IdCargoOrder", IdOrder);
            arrParam[1] = new SqlParameter("@OperationType", OperationType[0]);
            DataSet ds = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_SelectCargoOrderDetail", arrParam);
            // Asignamos la información del Grid
            grdDetalles.DataSource = ds;
            grdDetalles.DataBind();
            if (ds.Tables[0].Rows.Count > 0 && IdShipment > 0)
            {
                btnCloseWindow.Visible = false;
            }
        }

        protected void chkSelTodos_CheckedChanged(object sender, EventArgs e)
        {
            // Obtiene el CheckBox que cambió sus valores:
            CheckBox chk = (CheckBox)sender;
            foreach (GridViewRow gvr in grdDetallesEntradas.Rows)
            {
                CheckBox chkBox = (CheckBox)gvr.FindControl("chkSeleccion");
                chkBox.Checked = chk.Checked;
            }
        }

        protected void chkSeleccion_CheckedChanged(object sender, EventArgs e)
        {
            // Obtiene la referencia del control de nombre "chkSelTodos" que esta en la plantilla de columna del encabezado.
            CheckBox chkSelTodos = (CheckBox)grdDetallesEntradas.HeaderRow.FindControl("chkSelTodos");
            CheckBox chkSelActual = (CheckBox)sender;
            if (chkSelTodos.Checked && chkSelActual.Checked == false)
            {
                chkSelTodos.Checked = false;
            }
        }

        protected void btnApplyConfirmDelete_Click(object sender, EventArgs e)
        {
            LoginInfo ObjLogin = getLoginInfo();
            CargoOrderDetailBLL cargDetaBLL = new CargoOrderDetailBLL(ObjLogin);

            int idCargo = int.Parse(hdnIdCargoOrderDetail.Value);

            try
            {
                int idTemporal = cargDetaBLL.SelectIdShipmentTraficoByIdCargoOrderDetail(idCargo);
                cargDetaBLL.PhysicalDelete(idCargo);
                if (idTemporal > 0)
                {
                    ShipmentTraficoBLL.AsignarEstatusTrafico(idTemporal);
                    PostHeaderUpdate(idTemporal);
                }
                CargarDetallesOrden();
            }
            catch (Exception ex)
            {
                lblErrorCO.Text = ex.Message;
            }
        }
        #endregion

        protected void btnComparaDestinoFlete_Click(object sender, EventArgs e)
        {
            var originDestinationBLL = new OriginDestinationBLL(getLoginInfo());
            var originDestinationObj = new OriginDestination();
            originDestinationObj = originDestinationBLL.SelectOrigenDestino(int.Parse(txtIdFleteGuiaPagadoHasta.Value));
            int idCiudadFletePagado = originDestinationObj.IdCiudad;

            CatalogoBLL objCat = new CatalogoBLL(getLoginInfo());
            CatalogoFinder catalogoFinder = new CatalogoFinder();
            Catalogo catalogo = new Catalogo();
            catalogoFinder.IdCatalogo = originDestinationObj.IdCiudad;
            string cityName = objCat.Select(catalogoFinder)[0].Nombre;
            catalogo = objCat.SelectCatalogoByCatalogoXCatalogo(originDestinationObj.IdCiudad)[0];
            string idState = catalogo.Nombre;
            catalogo = objCat.SelectCatalogoByCatalogoXCatalogo(catalogo.IdCatalogo)[0];
            string idCountry = catalogo.Nombre;

            txtFleteGuiaPagadoHasta.Text = cityName + "," + idState + "," + idCountry + "," + originDestinationObj.Locode;

            comparaFletePagadoHasta(idCiudadFletePagado.ToString(), hdnIdCiudadDestino.Value);
        }
        private void comparaFletePagadoHasta(string idCiudadFletePagado, string idCiudadDestinoFinal)
        {
            if (!string.IsNullOrEmpty(idCiudadFletePagado) && !string.IsNullOrEmpty(idCiudadDestinoFinal) && idCiudadFletePagado != "-1" && idCiudadDestinoFinal != "-1")
            {
                if (idCiudadFletePagado != idCiudadDestinoFinal)
                {
                    lblErrorCO.ForeColor = System.Drawing.Color.Orange;
                    lblErrorCO.Text = Resources.SupplyTrack.CheckMsgGuideNumber;
                    lblWarning1.Visible = true;
                    lblWarning2.Visible = true;
                }
                else
                {
                    lblErrorCO.ForeColor = System.Drawing.Color.Black;
                    lblErrorCO.Text = "";
                    lblWarning1.Visible = false;
                    lblWarning2.Visible = false;
                }
            }
        }

        protected void btnCerrar_Click(object sender, EventArgs e)
        {
            CargoOrderBLL _CargoOrderBLL = new CargoOrderBLL(SupplyTrackPage.getLoginInfo());
            IList<int> destFinales = _CargoOrderBLL.ObtieneDestinosFinalesOrden(IdOrder);
            int? fleteGuiaPagadoHasta = _CargoOrderBLL.SelectCargoOrderById(IdOrder).IdFreightPaidTo;
            if (!TransbordoValido())
            {
                dlgAdvertenciaTransbordo.VisibleOnLoad = true;
            }
            else
            {
                if (destFinales.Count > 1)
                {
                    dlgConfirmarCerrar.VisibleOnLoad = true;
                }
                else if (!fleteGuiaPagadoHasta.HasValue && destFinales.Count == 0)
                {
                    CerrarOrden();
                }
                else if (fleteGuiaPagadoHasta.HasValue && destFinales.Count == 1 && destFinales[0] == fleteGuiaPagadoHasta.Value)
                {
                    CerrarOrden();
                }
                else
                {
                    dlgConfirmarCerrar.VisibleOnLoad = true;
                }
            }
        }

        private void CerrarOrden()
        {
            //Cerrar Cargo Order
            CargoOrderBLL _CargoOrderBLL = new CargoOrderBLL(SupplyTrackPage.getLoginInfo());
            _CargoOrderBLL.CloseCargoOrder(int.Parse(hdnIdCargoOrder.Value));

            using (CargoOrderClosed closed = new CargoOrderClosed())
            {
                closed.idCargoOrder = int.Parse(hdnIdCargoOrder.Value);
            }

            if (IdShipment == -1)
            {
                Response.Redirect("~/WEB/Forms/Pag_CargoOrder.aspx?OperationType=" + OperationType + "&Id=" + hdnIdCargoOrder.Value + modePop + ctrlRefresh);
            }
            else
            {
                Response.Redirect("~/WEB/Forms/Pag_CargoOrder.aspx?OperationType=" + OperationType + "&IdShipment=" + IdShipment + "&Id=" + hdnIdCargoOrder.Value + modePop + ctrlRefresh);
            }
        }

        protected void btnAbrir_Click(object sender, EventArgs e)
        {
            CargoOrderBLL _CargoOrderBLL = new CargoOrderBLL(SupplyTrackPage.getLoginInfo());
            _CargoOrderBLL.OpenCargoOrder(int.Parse(hdnIdCargoOrder.Value));

            if (IdShipment == -1)
            {
                Response.Redirect("~/WEB/Forms/Pag_CargoOrder.aspx?OperationType=" + OperationType + "&Id=" + hdnIdCargoOrder.Value + modePop + ctrlRefresh);
            }
            else
            {
                Response.Redirect("~/WEB/Forms/Pag_CargoOrder.aspx?OperationType=" + OperationType + "&IdShipment=" + IdShipment + "&Id=" + hdnIdCargoOrder.Value + modePop + ctrlRefresh);
            }
        }

        private void DeshabilitaCampos()
        {
            txtNumeroOrdenCarga.Enabled = false;
            txtOficina.Enabled = false;
            txtCarrier.Enabled = false;
            txtTransfer.Enabled = false;
            txtFleteGuiaPagadoHasta.Enabled = false;
            txtEquipment.Enabled(false);
            ddlMonedaFlete.Enabled = false;
            ddlTipoFlete.Enabled = false;
            ddlTipoTransporte.Enabled = false;
            txtFecha.Enabled = false;
            calStartDate.Enabled = false;
            txtOperador.Enabled = false;
            txtPlacasVehiculo.Enabled = false;
            txtNumeroEquipo.Enabled = false;
            txtNumeroTalonGuia.Enabled = false;
            txaInstrucciones.Disabled = true;
            btnSellos.Enabled = false;
            rdlListaDestinoFinal.Enabled = false;
            btnAplicarDestinoFinal.Enabled = false;
            btnAddEntryDetail.Enabled = false;
            txtDomicilioEditarDestino.Enabled = false;
            txtCPEditarDestino.Enabled = false;
            txtCiudadEditarDestino.Enabled(false);
            txtEstadoEditarDestino.Enabled(false);
            txtPaisEditarDestino.Enabled(false);
            btnAplicar.Enabled = false;
            rdlEntregarA.Enabled = false;
            rdlFacturarA.Enabled = false;
            rblTransbordo.Enabled = false;
        }

        protected void btnCloseWindow_Click(object sender, EventArgs e)
        {
            try
            {
                ScriptManager.RegisterStartupScript(this.Page, Page.ClientScript.GetType(), "Refresh", "window.close();", true);
            }
            catch (Exception ex)
            {
                lblErrorCO.Text = ex.Message;
            }
        }

        public void ObtenerIdFilter()
        {
            int idOffice = -1;

            if (!string.IsNullOrEmpty(txtIdOficina.Value))
                idOffice = int.Parse(txtIdOficina.Value);

            Dictionary<string, string> DictControls = new Dictionary<string, string>();
            DictControls.Add("OperationType", OperationType);
            DictControls.Add("IdOfficeLocation", idOffice.ToString());
            DictControls.Add("IdCompany", getLoginInfo().IdCompany.ToString());

            txtShipment.KeysValues = DictControls;
        }

        protected void Shipment_Select(object sender, EventArgs e)
        {
            string idShipment = (!string.IsNullOrEmpty(txtShipment.Text) && txtShipment.valueID != "0" && !string.IsNullOrEmpty(txtShipment.valueID)) ? txtShipment.valueID : string.Empty;

            if (idShipment != string.Empty)
            {
                EntryDetailAvailable(int.Parse(idShipment));
            }
        }

        protected void btnCancelClose_Click(object sender, EventArgs e)
        {
            dlgConfirmarCerrar.VisibleOnLoad = false;
        }

        protected void btnContinueClose_Click(object sender, EventArgs e)
        {
            dlgConfirmarCerrar.VisibleOnLoad = false;
            CerrarOrden();
        }

        protected void grdDetallesEntradas_OnPageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                GuardarSeleccion((GridView)sender);

                grdDetallesEntradas.PageIndex = e.NewPageIndex;

                grdDetallesEntradas.DataSource = new DataView(dtDetallesEntradas);
                grdDetallesEntradas.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrorCO.Visible = true;
                lblErrorCO.Text = ex.Message;
            }
        }

        protected void grdDetallesEntradas_OnPageIndexChanged(object sender, EventArgs e)
        {
            RestaurarSeleccion((GridView)sender);
        }

        // Guarda la selección del usuario
        private void GuardarSeleccion(GridView grid)
        {
            var idsCurrent =
                from a in grid.Rows.Cast<GridViewRow>()
                    .Select(item => new { item, check = (CheckBox)item.FindControl("chkSeleccion") })
                    .Where(a => a.check.Checked)
                select Convert.ToInt32(grid.DataKeys[a.item.RowIndex].Value);


            // ids que no están en la página actual pero se habían guardado
            var session = HttpContext.Current.Session["DetallesSeleccionados"] as List<int>;
            if (session == null) session = new List<int>();
            var idsSaved =
                from item in session
                join row in grid.Rows.Cast<GridViewRow>()
                    on item equals Convert.ToInt32(grid.DataKeys[row.RowIndex].Value) into g
                where !g.Any()
                select item;

            var ids = idsSaved.ToList();
            ids.AddRange(idsCurrent);

            HttpContext.Current.Session["DetallesSeleccionados"] = ids;

        }

        // Restaura la selección del usuario
        private void RestaurarSeleccion(GridView grid)
        {
            var ids = HttpContext.Current.Session["DetallesSeleccionados"] as List<int>;
            if (ids == null) return;

            var items =
                from item in grid.Rows.Cast<GridViewRow>()
                join id in ids
                    on Convert.ToInt32(grid.DataKeys[item.RowIndex].Value) equals id into g
                where g.Any()
                select item;

            items.ToList().ForEach(x => ((CheckBox)x.FindControl("chkSeleccion")).Checked = true);
        }

        protected void grdDetalles_RowDataBound(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
        {
            int idDelete = -1;
            if (e.Row.RowType == System.Web.UI.WebControls.DataControlRowType.DataRow)
            {
                HiddenField hdnIdCargoOrderDetail = (HiddenField)e.Row.FindControl("IdCargoOrderDetail");
                if (hdnIdCargoOrderDetail != null)
                {
                    int.TryParse(hdnIdCargoOrderDetail.Value, out idDelete);

                    Button gbtnDelete = (Button)e.Row.FindControl("btnDelete");

                    string tipo = "0";
                    String scriptDelete = String.Format("OpenDialogConfirmDelete({0},{1}); return false", idDelete, tipo);
                    gbtnDelete.OnClientClick = scriptDelete;

                    LoginInfo ObjLogin = LoginInfo.CurrentLoginInfo;
                    CargoOrderDetailBLL _CargoOrderDetailBLL = new CargoOrderDetailBLL(ObjLogin);

                    bool sealNotPermit = false;

                    // Se hace la validacion de que no esten creadas la trayectoria. 
                    sealNotPermit = _CargoOrderDetailBLL.IsBlocked(idDelete);

                    if (sealNotPermit)
                    {
                        gbtnDelete.Visible = false;
                    }
                }
            }
        }

        private bool CalcularTransbordo(IList<PortEntryDetail> lstPortEntryDetils)
        {
            LoginInfo ObjLogin = LoginInfo.CurrentLoginInfo;
            ShipmentEquipmentBLL _ShipmentEquipmentBLL = new ShipmentEquipmentBLL(ObjLogin);
            ShipmentEquipment _ShipmentEquipment = new ShipmentEquipment();
            string lastEquipmentNumber = null;

            foreach (PortEntryDetail _PortEntryDetail in lstPortEntryDetils)
            {
                _ShipmentEquipment = _ShipmentEquipmentBLL.SelectShipmentEquipmentByIdShipmentEquipment(_PortEntryDetail.IdShipmentEquipment.Value);

                if (!string.IsNullOrEmpty(lastEquipmentNumber) && lastEquipmentNumber != _ShipmentEquipment.EquipmentNumber)
                    return true;

                lastEquipmentNumber = _ShipmentEquipment.EquipmentNumber;
            }

            return false;
        }

        protected void dlgBtnAceptar_Click(object sender, EventArgs e)
        {
            rblTransbordo.SelectedValue = "Y";
            rblTransbordo_OnSelectedIndexChanged(rblTransbordo, e);
            txtNumeroEquipo.Focus();
            dlgAdvertenciaTransbordo.VisibleOnLoad = false;
        }

        protected void rblTransbordo_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            LoginInfo ObjLogin = LoginInfo.CurrentLoginInfo;
            ShipmentEquipmentBLL _ShipmentEquipmentBLL = new ShipmentEquipmentBLL(ObjLogin);

            if (rblTransbordo.SelectedValue == "Y")
            {
                txtEquipment.Text = "";
                grdEquipmentPOPD.Visible = false;

                ddlCargoType.Enabled = true;
                txtEquipment.Enabled(true);

                txtNumeroEquipo.Enabled = true;
                ddlBoxType.Enabled = true;
            }
            else
            {
                if (grdEquipmentPOPD.Rows.Count == 0)
                {
                    txtEquipment.Text = "";
                    grdEquipmentPOPD.Visible = false;

                    ddlCargoType.Enabled = true;
                    txtEquipment.Enabled(true);

                    txtNumeroEquipo.Enabled = true;
                    ddlBoxType.Enabled = true;
                }
                else
                {
                    if (grdEquipmentPOPD.Rows.Count == 1)
                    {
                        if (IdShipment > 0)
                        {
                            int idShipmentEquipment = int.Parse(grdEquipmentPOPD.DataKeys[0]["IdShipmentEquipment"].ToString());
                            ShipmentEquipment _ShipmentEquipment = _ShipmentEquipmentBLL.SelectShipmentEquipmentByIdShipmentEquipment(idShipmentEquipment);
                            if (_ShipmentEquipment != null)
                            {
                                hdnIdSTEPOPD.Value = _ShipmentEquipment.IdShipmentEquipment.ToString();
                                ddlBoxType.SelectedValue = _ShipmentEquipment.IdBoxType.HasValue ? _ShipmentEquipment.IdBoxType.Value.ToString() : "-1";
                                ddlCargoType.SelectedValue = _ShipmentEquipment.IdCargoType.HasValue ? _ShipmentEquipment.IdCargoType.Value.ToString() : "-1";
                                txtEquipment.Text = _ShipmentEquipment.EquipmentNumber;
                                txtNumeroEquipo.Text = _ShipmentEquipment.EquipmentNumber;

                                if (_ShipmentEquipment.IdEquipmentType.HasValue)
                                {
                                    CatEquipmentTypeBLL _CatEquipmentTypeBLL = new CatEquipmentTypeBLL(ObjLogin);
                                    CatalogFinder _CatalogFinder = new CatalogFinder();
                                    _CatalogFinder.Culture = ObjLogin.Culture;
                                    _CatalogFinder.IdCatalog = _ShipmentEquipment.IdEquipmentType;
                                    CatEquipmentType _CatEquipmentType = new CatEquipmentType();
                                    _CatEquipmentType = _CatEquipmentTypeBLL.SelectEquipmentById(_CatalogFinder);

                                    txtEquipment.Text = _CatEquipmentType.Description;
                                    txtEquipment.valueID = _CatEquipmentType.IdCatalog.ToString();
                                }
                                else
                                {
                                    txtEquipment.Text = string.Empty;
                                    txtEquipment.valueID = "-1";
                                }
                            }
                        }

                        grdEquipmentPOPD.Visible = false;

                        ddlCargoType.Enabled = false;
                        txtEquipment.Enabled(false);

                        txtNumeroEquipo.Enabled = false;
                        ddlBoxType.Enabled = false;
                    }
                    else
                    {
                        grdEquipmentPOPD.Visible = true;

                        ddlCargoType.Enabled = false;
                        txtEquipment.Enabled(false);


                        txtNumeroEquipo.Enabled = false;
                        ddlBoxType.Enabled = false;
                    }
                }
            }
        }

        private bool TransbordoValido()
        {
            CargoOrderBLL _CargoOrderBLL = new CargoOrderBLL(SupplyTrackPage.getLoginInfo());
            CargoOrder _CargoOrder = new CargoOrder();
            ShipmentEquipment _ShipmentEquipment = new ShipmentEquipment();

            _CargoOrder = _CargoOrderBLL.SelectCargoOrderById(IdOrder);
            PortEntryDetailBLL _PortEntryDetailBLL = new PortEntryDetailBLL(SupplyTrackPage.getLoginInfo());
            IList<PortEntryDetail> lstPortEntryDetils = _PortEntryDetailBLL.SelectPortEntryDetailByIdCargoOrder(_CargoOrder.IdCargoOrder);

            if (lstPortEntryDetils == null)
                return true;

            if (CalcularTransbordo(lstPortEntryDetils))
            {
                if (!_CargoOrder.Transbordo)
                    return false;
            }
            else
            {
                if (!_CargoOrder.Transbordo)
                {
                    if (lstPortEntryDetils.Count != 0)
                    {
                        _ShipmentEquipment = new ShipmentEquipmentBLL(SupplyTrackPage.getLoginInfo()).SelectShipmentEquipmentByIdShipmentEquipment(lstPortEntryDetils[0].IdShipmentEquipment.Value);
                        _CargoOrder.EquipmentNumber = _ShipmentEquipment.EquipmentNumber;
                        _CargoOrder.IdEquipment = _ShipmentEquipment.IdEquipmentType;
                        _CargoOrderBLL.Update(_CargoOrder);
                        using (CargoOrderModified created = new CargoOrderModified())
                        {
                            created.idCargoOrder = _CargoOrder.IdCargoOrder;
                        }
                        CargarOrden();
                    }
                }
            }
            return true;

        }

        private void CargarCargoType()
        {
            LoginInfo ObjLogin = LoginInfo.CurrentLoginInfo;

            ListItem li = new ListItem("(---)", "-1");

            ChargeType _ChargeType = new ChargeType();
            ChargeTypeBLL ChargeTypeManager = new ChargeTypeBLL(ObjLogin);

            _ChargeType.Culture = Session["culture"].ToString();

            ddlCargoType.DataSource = ChargeTypeManager.Select(_ChargeType);
            ddlCargoType.DataTextField = "Description";
            ddlCargoType.DataValueField = "IdChargeType";
            ddlCargoType.DataBind();
            ddlCargoType.Items.Insert(0, li);
        }

        private void CargarBoxType()
        {

            ListItem li = new ListItem("(---)", "-1");
            SqlParameter[] arrParam = new SqlParameter[1];
            arrParam[0] = new SqlParameter("@culture", System.Data.SqlDbType.Char);
            arrParam[0].Value = Session["culture"].ToString();
            ddlBoxType.DataSource = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ConsultarTiposCaja", arrParam);
            ddlBoxType.DataTextField = "Descripcion";
            ddlBoxType.DataValueField = "IdTipoCaja";
            ddlBoxType.DataBind();
            ddlBoxType.Items.Insert(0, li);
        }

        private void AsignarTransbordoDefault()
        {
            CargoOrderBLL _CargoOrderBLL = new CargoOrderBLL(SupplyTrackPage.getLoginInfo());
            CargoOrder _CargoOrder = new CargoOrder();
            ShipmentEquipment _ShipmentEquipment = new ShipmentEquipment();

            _CargoOrder = _CargoOrderBLL.SelectCargoOrderById(IdOrder);
            PortEntryDetailBLL _PortEntryDetailBLL = new PortEntryDetailBLL(SupplyTrackPage.getLoginInfo());
            IList<PortEntryDetail> lstPortEntryDetils = _PortEntryDetailBLL.SelectPortEntryDetailByIdCargoOrder(_CargoOrder.IdCargoOrder);

            if (lstPortEntryDetils == null || lstPortEntryDetils.Count == 0)
                return;

            if (!_CargoOrder.Transbordo)
            {
                _ShipmentEquipment = new ShipmentEquipmentBLL(SupplyTrackPage.getLoginInfo()).SelectShipmentEquipmentByIdShipmentEquipment(lstPortEntryDetils[0].IdShipmentEquipment.Value);
                _CargoOrder.EquipmentNumber = _ShipmentEquipment.EquipmentNumber;
                _CargoOrder.IdEquipment = _ShipmentEquipment.IdEquipmentType;
                _CargoOrderBLL.Update(_CargoOrder);
                using (CargoOrderModified created = new CargoOrderModified())
                {
                    created.idCargoOrder = _CargoOrder.IdCargoOrder;
                }
                CargarOrden();
            }
        }

        /// <summary>
        /// Manejador del evento GridView.RowCommand
        /// </summary>
        protected void grdEquipmentPOPD_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Select")
            {
                int idShipmentEquipment = int.Parse(grdEquipmentPOPD.DataKeys[int.Parse(e.CommandArgument.ToString())].Value.ToString());

                LoginInfo ObjLogin = LoginInfo.CurrentLoginInfo;
                ShipmentEquipmentBLL _ShipmentEquipmentBLL = new ShipmentEquipmentBLL(ObjLogin);

                txtEquipment.Clear();

                ShipmentEquipment _ShipmentEquipment = _ShipmentEquipmentBLL.SelectShipmentEquipmentByIdShipmentEquipment(idShipmentEquipment);
                hdnIdSTEPOPD.Value = _ShipmentEquipment.IdShipmentEquipment.ToString();
                ddlBoxType.SelectedValue = _ShipmentEquipment.IdBoxType.HasValue ? _ShipmentEquipment.IdBoxType.Value.ToString() : "-1";
                ddlCargoType.SelectedValue = _ShipmentEquipment.IdCargoType.HasValue ? _ShipmentEquipment.IdCargoType.Value.ToString() : "-1";
                txtEquipment.Text = _ShipmentEquipment.EquipmentNumber;
                txtNumeroEquipo.Text = _ShipmentEquipment.EquipmentNumber;

                if (_ShipmentEquipment.IdEquipmentType.HasValue)
                {
                    CatEquipmentTypeBLL _CatEquipmentTypeBLL = new CatEquipmentTypeBLL(ObjLogin);
                    CatalogFinder _CatalogFinder = new CatalogFinder();
                    _CatalogFinder.Culture = ObjLogin.Culture;
                    _CatalogFinder.IdCatalog = _ShipmentEquipment.IdEquipmentType;
                    CatEquipmentType _CatEquipmentType = new CatEquipmentType();
                    _CatEquipmentType = _CatEquipmentTypeBLL.SelectEquipmentById(_CatalogFinder);

                    txtEquipment.Text = _CatEquipmentType.Description;
                    txtEquipment.valueID = _CatEquipmentType.IdCatalog.ToString();
                }
                else
                {
                    txtEquipment.Text = string.Empty;
                    txtEquipment.valueID ="-1";
                }

                string idEquipmentType = (!string.IsNullOrEmpty(txtEquipment.Text) && txtEquipment.valueID != "0" && !string.IsNullOrEmpty(txtEquipment.valueID)) ? txtEquipment.valueID : "-1";
                string descEquipmentType = (!string.IsNullOrEmpty(txtEquipment.Text) && txtEquipment.valueID != "0" && !string.IsNullOrEmpty(txtEquipment.valueID)) ? txtEquipment.Text : string.Empty;
            }
        }

        protected void grdEquipmentPOPD_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            LoginInfo ObjLogin = LoginInfo.CurrentLoginInfo;

            ShipmentTraficoPOPDBLL popdBLL = new ShipmentTraficoPOPDBLL(ObjLogin);
            ShipmentTraficoPOPD popdObj = popdBLL.SelectShipmentTraficoPOPDByIdShipmentTrafico(IdShipment);

            ShipmentEquipmentBLL STe = new ShipmentEquipmentBLL(ObjLogin);

            GridViewRow gvr = e.Row;

            if (popdObj != null)
            {
                IList<ShipmentEquipment> cantEquipments = STe.SelectShipmentEquipmentByIdShipmentTraficoPOPD(popdObj.IdShipmentTraficoPOPD);

                if(((e.Row.RowType == DataControlRowType.Header) || (e.Row.RowType == DataControlRowType.DataRow)) && rblTransbordo.SelectedValue == "N" && cantEquipments.Count>0)
                {
                    e.Row.Cells[1].Visible = false;
                }
            }
        }

        /// <summary>
        /// Carga el Grid Anteriormente
        /// </summary>
        public void CargarGrid()
        {
            LoginInfo ObjLogin = LoginInfo.CurrentLoginInfo;
            ShipmentTraficoEquipmentBLL _ShipmentTraficoEquipmentBLL = new ShipmentTraficoEquipmentBLL(ObjLogin);
            DataSet ds = null;

            SqlParameter[] arrParam = new SqlParameter[2];
            arrParam[0] = new SqlParameter("@IdShipmentTrafico", System.Data.SqlDbType.Int);
            arrParam[1] = new SqlParameter("@Culture", System.Data.SqlDbType.Text);

            arrParam[0].Value = IdShipment > 0 ? IdShipment : -1;
            arrParam[1].Value = Session["culture"].ToString();

            grdEquipmentPOPD.DataSource = _ShipmentTraficoEquipmentBLL.SelectShipmentTraficoEquipment(arrParam);

            grdEquipmentPOPD.DataBind();
        }

        public void CargarGridExist(int Id)
        {
            LoginInfo ObjLogin = LoginInfo.CurrentLoginInfo;
            ShipmentTraficoEquipmentBLL _ShipmentTraficoEquipmentBLL = new ShipmentTraficoEquipmentBLL(ObjLogin);
            DataSet ds = null;

            SqlParameter[] arrParam = new SqlParameter[2];
            arrParam[0] = new SqlParameter("@IdShipmentTrafico", System.Data.SqlDbType.Int);
            arrParam[1] = new SqlParameter("@Culture", System.Data.SqlDbType.Text);

            arrParam[0].Value = Id > 0 ? Id : -1;
            arrParam[1].Value = Session["culture"].ToString();

            grdEquipmentPOPD.DataSource = _ShipmentTraficoEquipmentBLL.SelectShipmentTraficoEquipment(arrParam);

            grdEquipmentPOPD.DataBind();

        }

        /// <summary>
        /// Método que se encarga de Mostrar si el campo de Transbordo en Cargo Order debe de estar en Y o N.
        /// </summary>
        public void MostrarTransbordo()
        {
            if (IdShipment > 0)
            {
                LoginInfo ObjLogin = LoginInfo.CurrentLoginInfo;
                ShipmentTraficoPOPDBLL popdBLL = new ShipmentTraficoPOPDBLL(ObjLogin);
                ShipmentTraficoPOPD popdObj = new ShipmentTraficoPOPD();

                popdObj = popdBLL.SelectShipmentTraficoPOPDByIdShipmentTrafico(IdShipment);
                bool estaEnCargoOrder = (IdOrder > 0) ? true : false;
                if (popdObj != null)
                {
                    if (!string.IsNullOrEmpty(popdObj.Linea1))
                    {
                        txtCarrier.Text = popdObj.Linea1.ToString();
                        hdnLineaTransporte.Value = txtCarrier.Text;
                    }

                    if (!string.IsNullOrEmpty(popdObj.Linea2))
                    {
                        txtPlacasVehiculo.Text = popdObj.Linea2.ToString();
                        hdnPlacas.Value = txtPlacasVehiculo.Text;
                    }

                    txtCarrier.Enabled = false;
                    txtPlacasVehiculo.Enabled = false;
                    rblTranshipment.SelectedIndex = 1;
                    ddlTipoTransporte.SelectedValue = popdObj.IdShipmentTransportType.ToString();
                    hdnTransportType.Value = popdObj.IdShipmentTransportType.ToString();

                    int op = Convert.ToInt32(popdObj.IdShipmentTransportType);

                    Page.ClientScript.RegisterStartupScript(GetType(), "keyupdatelabels", "updatelabelss(" + op + ",false);", true);
                }
                else
                {
                    txtCarrier.Text = string.Empty;
                    txtPlacasVehiculo.Text = string.Empty;
                    txtCarrier.Enabled = true;
                    txtPlacasVehiculo.Enabled = true;
                    rblTranshipment.SelectedValue = "Y";
                    hdnLineaTransporte.Value = string.Empty;
                    hdnPlacas.Value = string.Empty;
                    ddlTipoTransporte.SelectedValue = "-1";
                    hdnTransportType.Value = string.Empty;
                }
            }
        }

        /// <summary>
        /// Método que se encarga de Mostrar el cambio de equipo
        /// </summary>
        public void MostrarCambioEquipo()
        {
            LoginInfo ObjLogin = LoginInfo.CurrentLoginInfo;
            ShipmentEquipmentBLL STeBLL = new ShipmentEquipmentBLL(ObjLogin);
            ShipmentTraficoPOPDBLL popdBLL = new ShipmentTraficoPOPDBLL(ObjLogin);
            CargoOrderBLL COBLL = new CargoOrderBLL(ObjLogin);

            ShipmentEquipment _ShipmentEquipment = null;
            if (grdEquipmentPOPD.DataKeys.Count > 0)
            {
                int idShipmentEquipment = int.Parse(grdEquipmentPOPD.DataKeys[0]["IdShipmentEquipment"].ToString());
                _ShipmentEquipment = STeBLL.SelectShipmentEquipmentByIdShipmentEquipment(idShipmentEquipment);
            }

            ShipmentTraficoPOPD popdObj;

            int idShipmentTrafico = 0;

            if (IdShipment > 0)
            {
                popdObj = popdBLL.SelectShipmentTraficoPOPDByIdShipmentTrafico(IdShipment);
            }
            else
            {
                idShipmentTrafico = COBLL.GetIdShipmentTraficoByIdCargoOrder(IdOrder);
                popdObj = popdBLL.SelectShipmentTraficoPOPDByIdShipmentTrafico(idShipmentTrafico);
            }

            bool? transhipment = (IdOrder > 0 && popdObj != null) ? popdObj.Transhipment : false;

            if (!string.IsNullOrEmpty(transhipment.ToString()) && IdShipment > 0)
            {
                if (!transhipment ?? false)
                {
                    rblTransbordo.SelectedValue = "N";
                }
                else
                {
                    rblTransbordo.SelectedValue = "Y";
                }
            }

            if (rblTransbordo.SelectedValue == "Y")
            {
                txtEquipment.Text = "";
                grdEquipmentPOPD.Visible = false;

                ddlCargoType.Enabled = true;
                txtEquipment.Enabled(true);

                txtNumeroEquipo.Enabled = true;
                ddlBoxType.Enabled = true;
            }
            else
            {
                if (grdEquipmentPOPD.Rows.Count == 0)
                {
                    txtEquipment.Text = "";
                    grdEquipmentPOPD.Visible = false;

                    ddlCargoType.Enabled = true;
                    txtEquipment.Enabled(true);

                    txtNumeroEquipo.Enabled = true;
                    ddlBoxType.Enabled = true;
                }
                else
                {
                    if (grdEquipmentPOPD.Rows.Count == 1)
                    {
                        if (IdShipment > 0 || idShipmentTrafico > 0)
                        {
                            rblTransbordo.SelectedValue = "N";
                            if (_ShipmentEquipment != null)
                            {
                                hdnIdSTEPOPD.Value = _ShipmentEquipment.IdShipmentEquipment.ToString();
                                ddlBoxType.SelectedValue = _ShipmentEquipment.IdBoxType.HasValue ? _ShipmentEquipment.IdBoxType.Value.ToString() : "-1";
                                ddlCargoType.SelectedValue = _ShipmentEquipment.IdCargoType.HasValue ? _ShipmentEquipment.IdCargoType.Value.ToString() : "-1";
                                txtEquipment.Text = _ShipmentEquipment.EquipmentNumber;
                                txtNumeroEquipo.Text = _ShipmentEquipment.EquipmentNumber;

                                if (_ShipmentEquipment.IdEquipmentType.HasValue)
                                {
                                    CatEquipmentTypeBLL _CatEquipmentTypeBLL = new CatEquipmentTypeBLL(ObjLogin);
                                    CatalogFinder _CatalogFinder = new CatalogFinder();
                                    _CatalogFinder.Culture = ObjLogin.Culture;
                                    _CatalogFinder.IdCatalog = _ShipmentEquipment.IdEquipmentType;
                                    CatEquipmentType _CatEquipmentType = new CatEquipmentType();
                                    _CatEquipmentType = _CatEquipmentTypeBLL.SelectEquipmentById(_CatalogFinder);

                                    txtEquipment.Text = _CatEquipmentType.Description;
                                    txtEquipment.valueID = _CatEquipmentType.IdCatalog.ToString();
                                }
                                else
                                {
                                    txtEquipment.Text = string.Empty;
                                    txtEquipment.valueID = "-1";
                                }
                            }
                        }
                        grdEquipmentPOPD.Visible = false;
                        ddlCargoType.Enabled = false;
                        txtEquipment.Enabled(false);

                        txtNumeroEquipo.Enabled = false;
                        ddlBoxType.Enabled = false;
                    }
                    else
                    {
                        rblTransbordo.SelectedValue = "N";
                        grdEquipmentPOPD.Visible = true;
                        ddlCargoType.Enabled = false;
                        txtEquipment.Enabled(false);

                        txtNumeroEquipo.Enabled = false;
                        ddlBoxType.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Método que ejecuta para cambiar los labels.
        /// Recibe el parámetro en caso de que se este ejecutando al momento de cargar la página o al hacer
        /// un cambio en dll tipo de transporte.
        /// </summary>
        /// <param name="tipo"></param>
        private void UpdateLabels(bool tipo)
        {
            LoginInfo ObjLogin = LoginInfo.CurrentLoginInfo;
            int op = -1;

            //cargo orders
            if (IdOrder > 0)
            {
                CargoOrderBLL _CargoOrderBLL = new CargoOrderBLL(ObjLogin);
                CargoOrder _CargoOrder = new CargoOrder();

                _CargoOrder = _CargoOrderBLL.SelectCargoOrderById(IdOrder);

                if (!string.IsNullOrEmpty(hdnTransportType.Value))
                {
                    if (!(Convert.ToInt32(_CargoOrder.IdShipmentTransportType) == Convert.ToInt32(hdnTransportType.Value)))
                        op = Convert.ToInt32(_CargoOrder.IdShipmentTransportType);
                    else
                        op = Convert.ToInt32(hdnTransportType.Value);
                }
                else
                {
                    op = Convert.ToInt32(_CargoOrder.IdShipmentTransportType);
                }

                if (tipo)
                {
                    txtCarrier.Text = _CargoOrder.Carrier;
                    txtPlacasVehiculo.Text = _CargoOrder.PlatesVehicle;
                    ddlTipoTransporte.SelectedIndex = string.IsNullOrEmpty(_CargoOrder.IdShipmentTransportType.ToString()) ? -1 : _CargoOrder.IdShipmentTransportType;

                    if (_CargoOrder.Transhipment)
                    {
                        rblTranshipment.SelectedIndex = 0;
                        txtCarrier.Enabled = true;
                        txtPlacasVehiculo.Enabled = true;
                    }
                    else
                    {
                        rblTranshipment.SelectedIndex = 1;
                        txtCarrier.Enabled = false;
                        txtPlacasVehiculo.Enabled = false;
                    }
                    op = Convert.ToInt32(_CargoOrder.IdShipmentTransportType);
                }
            }
            else
            {
                op = !string.IsNullOrEmpty(hdnTransportType.Value) ? Convert.ToInt32(hdnTransportType.Value) : -1;

                rblTranshipment.SelectedIndex = 1;
                txtCarrier.Text = !string.IsNullOrEmpty(hdnLineaTransporte.Value) ? hdnLineaTransporte.Value : null;
                txtPlacasVehiculo.Text = !string.IsNullOrEmpty(hdnPlacas.Value) ? hdnPlacas.Value : null;
                ddlTipoTransporte.SelectedIndex = op;
                txtCarrier.Enabled = false;
                txtPlacasVehiculo.Enabled = false;
            }

            if (op == 1)
            {
                lblTransportista.Attributes.Add("style", "display: block");
                lblPlacasVehiculo.Attributes.Add("style", "display: block");
                txtCarrier.Attributes.Add("style", "display: block");
                txtPlacasVehiculo.Attributes.Add("style", "display: block");
                lblTransportista.Text = Resources.SupplyTrack.CarrierLine;
                lblPlacasVehiculo.Text = Resources.SupplyTrack.PlatesVehicle;
            }
            if (op == 2)
            {
                lblTransportista.Attributes.Add("style", "display: block");
                lblPlacasVehiculo.Attributes.Add("style", "display: block");
                txtCarrier.Attributes.Add("style", "display: block");
                txtPlacasVehiculo.Attributes.Add("style", "display: block");
                lblTransportista.Text = Resources.SupplyTrack.CarrierLine;
                lblPlacasVehiculo.Text = Resources.SupplyTrack.Ship2;
            }
            if (op == 3)
            {
                lblTransportista.Attributes.Add("style", "display: block");
                lblPlacasVehiculo.Attributes.Add("style", "display: block");
                txtCarrier.Attributes.Add("style", "display: block");
                txtPlacasVehiculo.Attributes.Add("style", "display: block");
                lblTransportista.Text = Resources.SupplyTrack.Airline2;
                lblPlacasVehiculo.Text = Resources.SupplyTrack.Plane;
            }
            if (op == 4)
            {
                lblTransportista.Attributes.Add("style", "display: block");
                lblPlacasVehiculo.Attributes.Add("style", "display: block");
                txtCarrier.Attributes.Add("style", "display: block");
                txtPlacasVehiculo.Attributes.Add("style", "display: block");
                lblTransportista.Text = Resources.SupplyTrack.CarrierLine;
                lblPlacasVehiculo.Text = Resources.SupplyTrack.Tractor;
            }
            if (op == 5 || op == 6)
            {
                lblTransportista.Attributes.Add("style", "display: block");
                lblPlacasVehiculo.Attributes.Add("style", "display: block");
                txtCarrier.Attributes.Add("style", "display: block");
                txtPlacasVehiculo.Attributes.Add("style", "display: block");
                lblTransportista.Text = Resources.SupplyTrack.CarrierLine;
                lblPlacasVehiculo.Text = Resources.SupplyTrack.Line;
            }
        }

        [WebMethod]
        public static void SetCountry(string idCountry)
        {
            HttpContext.Current.Session["Country"] = idCountry;
        }

        [WebMethod]
        public static void SetState(string idState)
        {
            HttpContext.Current.Session["State"] = idState;
        }

        [ScriptMethod(ResponseFormat = ResponseFormat.Json), WebMethod]
        public static string ConsultarInfoDestinoFinalEdit(int IdDestinoFinal)
        {
            UbicacionBLL ubicacionBLl = new UbicacionBLL(getLoginInfo());
            Ubicacion ubicacion = new Ubicacion();
            ubicacion.IdUbicacion = IdDestinoFinal;
            CatalogoBLL CataBLL = new CatalogoBLL(SupplyTrackPage.getLoginInfo());
            Ubicacion ubicacionResult = ubicacionBLl.SelectLocationById(ubicacion);
            DestinoFinal destino = new DestinoFinal();
            if (ubicacionResult != null)
            {
                destino.IdUbicacion = IdDestinoFinal.ToString();
                destino.RFCDestino = (new EntidadBLL(getLoginInfo()).Select(ubicacionResult.IdEntidad)).RFC;
                destino.RazonSocialDestino = (new EntidadBLL(getLoginInfo()).Select(ubicacionResult.IdEntidad)).RazonSocial;
                destino.DomicilioDestino = ubicacionResult.Domicilio;
                destino.CPDestino = ubicacionResult.CP;
                destino.IdCiudadDestino = ubicacionResult.IdCiudad.ToString();
                destino.IdEstadoDestino = ubicacionResult.IdEstado.ToString();
                destino.IdPais = ubicacionResult.IdPais.ToString();

                if (getLoginInfo().Culture == "es-MX")
                {
                    destino.CiudadDestino = CataBLL.SelectCatalogoAll(new Catalogo { IdCatalogo = ubicacionResult.IdCiudad })[0].Nombre;
                    destino.PaisDestino = CataBLL.SelectCatalogoAll(new Catalogo { IdCatalogo = ubicacionResult.IdPais })[0].Nombre;
                    destino.EstadoDestino = CataBLL.SelectCatalogoAll(new Catalogo { IdCatalogo = ubicacionResult.IdEstado })[0].Nombre;
                }
                else
                {
                    destino.CiudadDestino = CataBLL.SelectCatalogoAll(new Catalogo { IdCatalogo = ubicacionResult.IdCiudad })[0].Name;
                    destino.PaisDestino = CataBLL.SelectCatalogoAll(new Catalogo { IdCatalogo = ubicacionResult.IdPais })[0].Name;
                    destino.EstadoDestino = CataBLL.SelectCatalogoAll(new Catalogo { IdCatalogo = ubicacionResult.IdEstado })[0].Name;
                }

            }

            return JsonConvert.SerializeObject(destino);
        }
    }

#if false // declared by src/Codigo_Fuente_Jaguar_Modificado/WEB/Forms/DestinoFinal.cs
    [Serializable]
    public class DestinoFinal
    {
        public string IdUbicacion { get; set; }
        public string RFCDestino { get; set; }
        public string RazonSocialDestino { get; set; }
        public string DomicilioDestino { get; set; }
        public string IdCiudadDestino { get; set; }
        public string CiudadDestino { get; set; }
        public string CPDestino { get; set; }
        public string IdEstadoDestino { get; set; }
        public string EstadoDestino { get; set; }
        public string IdPais { get; set; }
        public string PaisDestino { get; set; }
    }
#endif
}
