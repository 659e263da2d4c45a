/*
 * Records a part rejection either from WMS, when the WMS query value is "1", or from a production
 * line otherwise. The query string chooses the master page and can supply the part, order and
 * reception detail. Page_Load adds a numeric keypress filter, in WMS mode hides the line section
 * and loads rejection locations and part labels, and on the first request fills the cost center,
 * line, local and observation lists; cost center and sub-account changes refill the dependent
 * account lists. btnApply_Click builds a WMSRejection, inserts it as type W or L, for W also
 * records storage and collects role emails, then sends a notification and shows an alert.
 */
#region Librerias
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
#endregion


namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Clase para el manejo de los rechazos (de linea o WMS)
    /// </summary>
    public class Pop_WmsRejection : SupplyTrackPage
    {
        protected ScriptManager ScriptManager1;
        protected Label lblRejectionLine;
        protected Label lblRejectionWMS;
        protected SupplyTrack.WEB.UserControls.SupplyTrackSearchPartModel CtrlSearchPartModel;
        protected Label lblDate;
        protected TextBox txtDate;
        protected DrameTec.Calendar2.Calendar CalendarDate;
        protected Label lblPart;
        protected Label lblPartDesc;
        protected Label lbl_Qty;
        protected TextBox txt_Qty;
        protected RequiredFieldValidator requiredQty;
        protected Label lblDescription;
        protected Label lblDescDesc;
        protected Label lblLocationRej;
        protected DropDownList ddlLocation;
        protected RadioButton rbPlant;
        protected RadioButton rbReturn;
        protected HtmlGenericControl dvLine;
        protected Label lblLine;
        protected DropDownList ddlLine;
        protected SupplyTrack.WEB.UserControls.SupplyTrackSearchLocation CtrlSearchLocation;
        protected Label lblLocal;
        protected DropDownList ddlLocal;
        protected Label lblOrder;
        protected TextBox txtOrder;
        protected Label lblObservations;
        protected DropDownList ddlObservations;
        protected UpdatePanel UpdatePanel1;
        protected Label Label1;
        protected DropDownList ddlCostCenter;
        protected Label Label2;
        protected DropDownList ddlSubAccount;
        protected Label Label3;
        protected DropDownList ddlAccount;
        protected HtmlGenericControl lblComments;
        protected TextBox txtComment;
        protected Label lblMessages;
        protected Button btnApply;

        #region PreInit
        /// <summary>
        /// Funcion para seleccionar la pagina maestra (popup o normal)
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            // A WMS value of "1" picks the popup master and any other value the default master;
            // with no WMS value MasterPageFile keeps what it already holds.
            if (Request.QueryString["WMS"] != null)
            {
                switch (Request.QueryString["WMS"].ToString())
                {
                    case "1":
                        MasterPageFile = "~/web/masters/pop_MasterDefault.Master";
                        break;

                    default:
                        MasterPageFile = "~/web/masters/MasterDefault.Master";
                        break;
                }
            }

            // MasterPageFile can only be assigned during PreInit, so the choice above must stay
            // before the base call and no later.
            base.OnPreInit(e);
        }
        #endregion

        #region Propiedades

        public bool WMS
        {
            // True only for the exact value "1"; "0", other values or none mean a line rejection.
            get { return  Request.QueryString["WMS"] != null && Request.QueryString["WMS"].ToString() == "1"; }
        }

        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            //Evento para validar que en el control txt_qty ingrese digitos numericos
            txt_Qty.Attributes.Add("onkeypress", "javascript:return ValidNum(event);");

            if (WMS)
            {
                dvLine.Visible = false; lblRejectionLine.Visible = false; lblRejectionWMS.Visible = true;

                // Convert.ToInt32 turns a missing IdParte into 0, which skips loadLocations; a
                // non-numeric value throws.
                Int32 iclienteID = Convert.ToInt32(HttpContext.Current.Request.QueryString["IdParte"]);

                if (iclienteID > 0)
                {
                    //Carga las ubicaciones de rechazo en WMS
                    loadLocations();
                }
            }
            
            // Later postbacks keep the list items from ViewState instead of reloading them.
            if (!IsPostBack)
            {
                loadDropDowns();
            }
        }

        #region Metodos

        /// <summary>
        /// Evento de botón que guarda en la base de datos los datos del rechazo
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();
            string StringMail = String.Empty;  
            WMSRejectionBLL bllWMSRejection = new WMSRejectionBLL(loginInfo);
            WMSRejection objWMSRejection = new WMSRejection();

            lblMessages.Text = String.Empty;

            try
            {
                objWMSRejection.IdCompany = loginInfo.IdCompany;

                // ObjectId of -1 means nothing was picked in the part search, so the part falls
                // back to IdParte from the query string.
                if (CtrlSearchPartModel.ObjectId != -1)
                {
                    objWMSRejection.IdPart = CtrlSearchPartModel.ObjectId;
                }

                else
                {
                    if (HttpContext.Current.Request.QueryString["IdParte"] == null)
                    {
                        lblMessages.Text = Resources.SupplyTrack.InvalidPart;
                        // Leaving here saves nothing and sends no notification.
                        return;
                    }
                     
                    objWMSRejection.IdPart = Convert.ToInt32(HttpContext.Current.Request.QueryString["IdParte"]); 
                }

                objWMSRejection.Quantity = int.Parse(txt_Qty.Text);
                objWMSRejection.Date = CalendarDate.SelectedDate;
                objWMSRejection.Login = loginInfo.Login;
                objWMSRejection.Comments = txtComment.Text;
                objWMSRejection.Plant = rbPlant.Checked;
                objWMSRejection.Returned = rbReturn.Checked;
                Int32 IdRejection;

                // An IdOrder in the query string takes priority; otherwise the order is looked up
                // by the number typed in txtOrder.
                if (Request.QueryString["IdOrder"] != null)
                {
                    objWMSRejection.IdOrder = int.Parse(HttpContext.Current.Request.QueryString["IdOrder"]);
                }

                else
                {
                    OrdenBLL OrdenBLL = new OrdenBLL(loginInfo);
                    OrdenFinder ordenFinder = new OrdenCompraFinder();

                    ordenFinder.NumeroOrden = txtOrder.Text;
                    IList<Orden> listOrden = OrdenBLL.Select(ordenFinder);
                    
                    // The first matching order is used; no match shows InvalidOrder and stops
                    // before any insert.
                    if (listOrden.Count > 0)
                        objWMSRejection.IdOrder = listOrden[0].IdOrden;
                    else
                    {
                        lblMessages.Text = Resources.SupplyTrack.InvalidOrder;
                        return;
                    }
                }
                // WMS rejections use the rejection location and also record storage, while line
                // rejections use the line, local, observation and account lists.
                if (WMS)
                {
                    objWMSRejection.Type = 'W';
                    objWMSRejection.Location = Convert.ToInt32(ddlLocation.SelectedValue);
                    IdRejection = bllWMSRejection.InsertWMSRejection(objWMSRejection);
                    // Runs after the rejection insert; its result is a comma-separated email list,
                    // possibly empty.
                    StringMail = insertStorageWMS();
                }
                else
                {
                    objWMSRejection.Type = 'L';
                    objWMSRejection.Line = int.Parse(ddlLine.SelectedValue);
                    objWMSRejection.Local = int.Parse(ddlLocal.SelectedValue);
                    objWMSRejection.Order = txtOrder.Text;
                    objWMSRejection.Observations = int.Parse(ddlObservations.SelectedValue);
                    // If the placeholder item is selected, its value "-1" is parsed and stored as
                    // the id.
                    objWMSRejection.IdAccount = int.Parse(ddlAccount.SelectedValue);
                    objWMSRejection.IdSubAccount = int.Parse(ddlSubAccount.SelectedValue);
                    objWMSRejection.IdCostCenter = int.Parse(ddlCostCenter.SelectedValue);
                    IdRejection = bllWMSRejection.InsertLineRejection(objWMSRejection);
                }

                // The new id and culture are set on the object before it is handed to the
                // notification.
                objWMSRejection.IdRejection = IdRejection;
                objWMSRejection.Culture = loginInfo.Culture;

                bool result;
                    
                // Line rejections always take the one-argument overload because StringMail stays
                // empty for them.
                if (StringMail != String.Empty)
                {
                    result = sendNotification(objWMSRejection, StringMail);
                }
                else
                {
                    result = sendNotification(objWMSRejection);
                }
                // On success the WMS popup alerts and closes itself, while the full page only
                // alerts.
                if (result)
                {
                    if (Request.QueryString["WMS"] != null && Request.QueryString["WMS"].ToString() == "1") 
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(),
                                "myscript", "alert('" + Resources.SupplyTrack.NotificationSent + "'); window.close();", true);
                    else
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(),
                                "myscript", "alert('" + Resources.SupplyTrack.NotificationSent + "');", true);
                }
            }
            catch (SupplyTrackValidationException validationException)
            {
                // Validation errors from the inserts or lookups land here; other exceptions
                // propagate.
                lblMessages.Text = getSupplyTrackErrorMessage(validationException.Message);
            }

        }
        /// <summary>
        /// Metodo para mandar notificacion en caso de un rechazo
        /// </summary>
        protected bool sendNotification(WMSRejection objWMSRejection)
        {
            LoginInfo loginInfo = getLoginInfo();
            WMSRejectionBLL bllWMSRejection = new WMSRejectionBLL(loginInfo);

            try
            {
                // Problems the business layer records in MessageExeption and CorreosExeption are
                // shown in the label, but the method still returns true, so the success alert also
                // appears.
                bllWMSRejection.SendNotification(objWMSRejection);

                if (bllWMSRejection.MessageExeption != String.Empty)
                {
                    if (bllWMSRejection.CorreosExeption == String.Empty)
                        lblMessages.Text = bllWMSRejection.MessageExeption;
                    else
                        lblMessages.Text = bllWMSRejection.MessageExeption + bllWMSRejection.CorreosExeption;
                }

                return true;            
            }
            
            catch (SupplyTrackValidationException validationException)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(validationException.Message);
                // Only a validation exception gives false, which suppresses the success alert in
                // btnApply_Click.
                return false;
            }
        }
        /// <summary>
        /// Metodo para mandar notificacion en caso de un rechazo
        /// </summary>
        protected bool sendNotification(WMSRejection objWMSRejection, String StringMail)
        {
            LoginInfo loginInfo = getLoginInfo();
            WMSRejectionBLL bllWMSRejection = new WMSRejectionBLL(loginInfo);

            try
            {
                // Same flow as the one-argument overload, with StringMail as extra recipients from
                // insertStorageWMS.
                bllWMSRejection.SendNotification(objWMSRejection, StringMail);

                if (bllWMSRejection.MessageExeption != String.Empty)
                {
                    if (bllWMSRejection.CorreosExeption == String.Empty)
                        lblMessages.Text = bllWMSRejection.MessageExeption;
                    else
                        lblMessages.Text = bllWMSRejection.MessageExeption + bllWMSRejection.CorreosExeption;
                }

                return true;
            }

            catch (SupplyTrackValidationException validationException)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(validationException.Message);
                return false;
            }
        }

        /// <summary>
        /// Evento de CheckedChanged de rbPlant
        /// </summary>
        protected void rbPlantChanged(object sender, EventArgs e)
        {
            // Clearing the other button keeps at most one of rbPlant and rbReturn checked; both
            // may still be unchecked, giving Plant and Returned both false.
            this.rbReturn.Checked = false;
        }
        /// <summary>
        /// Evento de CheckedChanged de rbReturn
        /// </summary>
        protected void rbReturnChanged(object sender, EventArgs e)
        {
            this.rbPlant.Checked = false;
        }
        /// <summary>
        /// Funcion para cargar los datos del combo CostCenter
        /// </summary>
        protected void loadCostCenter()
        {
            LoginInfo loginInfo = getLoginInfo();
            WMSRejectionBLL bllWMSRejection = new WMSRejectionBLL(loginInfo);
            IList<WMSRejection> listCostCenter = new List<WMSRejection>();

            // Cost centers are filtered by the user's company.
            listCostCenter = bllWMSRejection.selectCostCenter(loginInfo.IdCompany);
            ddlCostCenter.DataSource = listCostCenter;
            ddlCostCenter.DataBind();
        }

        /// <summary>
        /// Funcion para cargar los datos del combo SubAccount
        /// </summary>
        protected void ddlCostCenter_Changed(object sender, EventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();
            WMSRejectionBLL bllWMSRejection = new WMSRejectionBLL(loginInfo);
            WMSRejection objWMSRejection = new WMSRejection();
            IList<WMSRejection> listSubAccount = new List<WMSRejection>();

            // The sub-accounts depend on the selected cost center and the user's company.
            objWMSRejection.IdCostCenter = int.Parse(ddlCostCenter.SelectedValue);
            objWMSRejection.IdCompany = loginInfo.IdCompany;

            listSubAccount = bllWMSRejection.selectSubAccount(objWMSRejection);

            ddlSubAccount.Items.Clear();
            // The placeholder has value "-1"; whether it survives the DataBind below depends on
            // the list's AppendDataBoundItems setting.
            ddlSubAccount.Items.Insert(0, new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));

            ddlSubAccount.DataSource = listSubAccount;
            ddlSubAccount.DataBind();

            IList<WMSRejection> listAccount = new List<WMSRejection>();
            listAccount = null;

            // The accounts depend on the sub-account, which was just reset, so the account list is
            // emptied down to its placeholder rather than left with the previous cost center's
            // accounts.
            ddlAccount.Items.Clear();
            ddlAccount.Items.Insert(0, new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
            ddlAccount.DataSource = listAccount;
            ddlAccount.DataBind();
        }

        /// <summary>
        /// Funcion para cargar los datos del combo Account
        /// </summary>
        protected void ddlSubAccount_Changed(object sender, EventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();
            WMSRejectionBLL bllWMSRejection = new WMSRejectionBLL(loginInfo);
            WMSRejection objWMSRejection = new WMSRejection();
            IList<WMSRejection> listAccount = new List<WMSRejection>();

            objWMSRejection.IdCompany = loginInfo.IdCompany;
            // Accounts need both the sub-account and the cost center, so both lists must hold
            // numeric values here or int.Parse throws.
            objWMSRejection.IdSubAccount = int.Parse(ddlSubAccount.SelectedValue);
            objWMSRejection.IdCostCenter = int.Parse(ddlCostCenter.SelectedValue);

            listAccount = bllWMSRejection.selectAccount(objWMSRejection);

            ddlAccount.Items.Clear();
            ddlAccount.Items.Insert(0, new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));

            ddlAccount.DataSource = listAccount;
            ddlAccount.DataBind();
        }

        /// <summary>
        /// Funcion para cargar los datos del combo Line
        /// </summary>
        protected void loadLine()
        {
            LoginInfo loginInfo = getLoginInfo();
            WMSRejectionBLL bllWMSRejection = new WMSRejectionBLL(loginInfo);
            IList<WMSRejection> listLine = new List<WMSRejection>();

            listLine = bllWMSRejection.selectLine(loginInfo.IdCompany);
            ddlLine.DataSource = listLine;
            ddlLine.DataBind();
        }

        /// <summary>
        /// Funcion para cargar los datos del combo Local
        /// </summary>
        protected void loadLocal()
        {
            LoginInfo loginInfo = getLoginInfo();
            WMSRejectionBLL bllWMSRejection = new WMSRejectionBLL(loginInfo);
            IList<WMSRejection> listLocal = new List<WMSRejection>();

            // Unlike lines and cost centers, locals are loaded with no company filter.
            listLocal = bllWMSRejection.selectLocal();
            ddlLocal.DataSource = listLocal;
            ddlLocal.DataBind();
        }

        /// <summary>
        /// Funcion para cargar los datos del combo Observations
        /// </summary>
        protected void loadObservations()
        {
            LoginInfo loginInfo = getLoginInfo();
            WMSRejectionBLL bllWMSRejection = new WMSRejectionBLL(loginInfo);
            IList<WMSRejection> listLocal = new List<WMSRejection>();

            listLocal = bllWMSRejection.selectObservations();
            ddlObservations.DataSource = listLocal;
            ddlObservations.DataBind();
        }

        /// <summary>
        /// Funcion para cargar los datos del combo Locations (de rechazo de WMS)
        /// </summary>
        protected void loadLocations()
        {
            LoginInfo loginInfo = getLoginInfo();
            WMSLocationBLL bllWMSLocation = new WMSLocationBLL(loginInfo);
            // Only WMS locations marked as rejection locations are offered.
            IList<WMSLocation> listLocation = bllWMSLocation.SelectWMSRejected();

            ddlLocation.DataSource = listLocation;
            ddlLocation.DataBind();
            ddlLocation.Visible = true;
            lblLocationRej.Visible = true;
           
            // In WMS mode the part is fixed by IdParte, so the search control is hidden and the
            // part number and description are shown as labels.
            CtrlSearchPartModel.Visible = false;
            lblPart.Visible = true;
            lblDescription.Visible = true;
            int iPartID = Convert.ToInt32(HttpContext.Current.Request.QueryString["IdParte"]);

            ParteModelo objParteModelo = new ParteModelo();
            objParteModelo.IdParte = iPartID;
            ParteModeloBLL bllParteModelo = new ParteModeloBLL(loginInfo);
            objParteModelo = bllParteModelo.SelectParteById(objParteModelo);

            // Only en-US and es-MX fill the labels, with the English or Spanish description; any
            // other culture leaves them as they were.
            if (Session["Culture"].ToString() == "en-US")
            {
                lblDescDesc.Text = objParteModelo.DescParteIngles;
                lblDescDesc.Visible = true;
                lblPartDesc.Text = objParteModelo.NumeroCompania;
                lblPartDesc.Visible = true;
            }
            else
            {
                if (Session["Culture"].ToString() == "es-MX")
                {
                    lblDescDesc.Text = objParteModelo.DescParte;
                    lblDescDesc.Visible = true;
                    lblPartDesc.Text = objParteModelo.NumeroCompania;
                    lblPartDesc.Visible = true;
                }
            }
            
        }
        /// <summary>
        ///  Funcion para cargar datos de los combos
        /// </summary>
        protected void loadDropDowns()
        {
            // Fills the four lists that do not depend on another selection; sub-accounts and
            // accounts are filled by the change handlers.
            loadCostCenter();
            loadLine();
            loadLocal();
            loadObservations();
        }
        /// <summary>
        /// Registra el almacenamiento del rechazo de WMS y regresa los correos a notificar
        /// </summary>
        /// <returns></returns>
        protected String insertStorageWMS()
        {
            StorageWMS objStorageWMS = new StorageWMS();
            Int32 iEntidad = 0;
            ReceptionDetailFinder finderReceptionDetail = new ReceptionDetailFinder();
            StorageWMSBLL bllStorageWMS = new StorageWMSBLL(getLoginInfo());
            ReceptionDetailBLL bllReceptionDetail = new ReceptionDetailBLL(getLoginInfo());
            EntidadBLL bllEntidad = new EntidadBLL(getLoginInfo());
            // The entity from the session supplies the default location used as the storage
            // location.
            iEntidad = Convert.ToInt32(Session["IdEntidad"]);
            SupplyTrack.Objects.Entidad objEntidad = bllEntidad.Select(iEntidad);

            finderReceptionDetail.IdReceptionDetail = Convert.ToInt32(Request.QueryString["IdReceptionDetail"]);
            // Recuperar el detalle de recepción del Rechazo de WMS
            SupplyTrack.Objects.ReceptionDetail objReceptionDetail =  bllReceptionDetail.SelectReceptionDetailAll(finderReceptionDetail);

            // The storage fields are filled only when the reception detail is found; the insert
            // below runs either way.
            if (objReceptionDetail != null)
            {
                objStorageWMS.IdPackingListDetail = objReceptionDetail.IdPackingListDetail;
                // The quantity is read again from the textbox, so it matches the quantity given to
                // the rejection.
                objStorageWMS.Quantity = Convert.ToInt32(txt_Qty.Text);
                objStorageWMS.IdLocation = objEntidad.IdDefaultLocation;
                objStorageWMS.Date = DateTime.Now;
                objStorageWMS.Login = Convert.ToString(Session["Login"]);
                objStorageWMS.IdWMSLocation = Convert.ToInt32(ddlLocation.SelectedValue);
                objStorageWMS.IdStatusWMS = objReceptionDetail.IdStatusWMS;
                objStorageWMS.IdReceptionDetail = objReceptionDetail.IdReceptionDetail;
            }

            bllStorageWMS.Insert(objStorageWMS);

            String NuevosCorreos = String.Empty;

            #region Correos por Rol
           
            WMSRejectionBLL bllWMSRejection = new WMSRejectionBLL(getLoginInfo());

            // Emails come from users holding the "Rechazar" role on the reception of this detail.
            System.Data.DataTable dtUsuariosRoles = bllWMSRejection.GetUserMailActors(objReceptionDetail.IdReception , "Rechazar");

            if (dtUsuariosRoles != null)
            {
                if (dtUsuariosRoles.Rows.Count > 0)
                {
                    // Rows are joined with commas, so emails a, b and c give "a,b,c"; a null table
                    // or no rows leave an empty string, and the caller then uses the one-argument
                    // notification.
                    NuevosCorreos = dtUsuariosRoles.Rows[0]["Email"].ToString();  
                    for (int i = 1; i <dtUsuariosRoles.Rows.Count; i++)
                    {
                         NuevosCorreos += "," + dtUsuariosRoles.Rows[i]["Email"].ToString(); 
                    }
                }
            }

            #endregion

            return NuevosCorreos;
        }


        #endregion
    }
}
