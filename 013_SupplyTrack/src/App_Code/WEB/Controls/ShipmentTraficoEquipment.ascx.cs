/*
 * Manages the equipment records attached to one shipment traffic record: it lists them in a grid,
 * edits them through a small form, and deletes them after a confirmation dialog. Per-request state
 * lives in ViewState (IdShipmentTrafico, and the pending delete id under "EliminarEquipment") and
 * in two hidden fields. hdnIdSTE decides whether Apply inserts or updates, and hdnAltura holds the
 * image viewer height. The public methods LlenarDDLEquipment, MostarOcultarTransbordo and
 * CargarGrid fill the lists, set what is shown and load the grid. The transbordo radio list
 * decides whether equipment is entered here or copied from the POPD entries of the same shipment.
 * After an insert, a confirmed delete or a transbordo change, the control raises
 * STLlenarDDLEquipment so subscribers can refresh.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Drawing;
using SupplyTrack.Objects;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace SupplyTrack.WEB.Controls
{
    public partial class ShipmentTraficoEquipment : System.Web.UI.UserControl
    {
        /// <summary>
        /// Rebuilt on every Page_Load from the resource base name in the "AppStrings" app setting,
        /// looked up in the executing assembly.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        /// <summary>
        /// Raised with this control as sender after an equipment insert, a confirmed delete and
        /// every transbordo change; the update path in btnApplyEquipment_OnClick does not raise it.
        /// </summary>
        public event EventHandler STLlenarDDLEquipment;

        #region Propiedades


        /// <summary>
        /// Propiedad que almacena el id de Shipment Trafico
        /// </summary>
        public int IdShipmentTrafico
        {
            get
            {
                // A missing entry maps to -1, so every "> 0" check in this control treats an unset
                // id as having no shipment.
                if (this.ViewState["IdShipmentTrafico"] == null)
                    return -1;

                return (int)this.ViewState["IdShipmentTrafico"];
            }
            set
            {
                this.ViewState["IdShipmentTrafico"] = value;
            }
        }
        /// <summary>
        /// Evaluated on every read: it builds a new SecurityBLL for the current login and checks
        /// role "1788". It gates the delete dialog and the grid's delete buttons.
        /// </summary>
        public bool pAplicar
        {
            get
            {
                Objects.LoginInfo logInfo = Objects.LoginInfo.CurrentLoginInfo;
                BLL.SecurityBLL sBLL = new BLL.SecurityBLL(logInfo);
                return sBLL.IsInRole("1788");
            }
        }
        #endregion

        #region Eventos
        protected void Page_Load(object sender, EventArgs e)
        {
            // The base name comes from configuration, so a missing "AppStrings" key gives a null
            // base name to the ResourceManager constructor.
            LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"],
                System.Reflection.Assembly.GetExecutingAssembly());  

            ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
            // btnImage sits inside an update panel; registering it as a postback control makes its
            // clicks do a full page postback instead of a partial one.
            scriptManager.RegisterPostBackControl(btnImage);

            if (!this.Page.IsPostBack)
            {
                // Sets up the viewer with id -1 for the "CAT" document type, an empty description,
                // width 370 and the height held in hdnAltura. hdnAltura must hold an integer, or
                // int.Parse throws.
                ImageViewerEquipment.properties(-1, "CAT", "", false, 370, int.Parse(hdnAltura.Value), "galleryLeft");
                ImageViewerEquipment.Height = 150;
                MostarOcultarTransbordo();
                btnImage.Visible = false;
            }

            //Habilitar y deshabilitar la seccion de shipmentTraficoEquipment cuando este todo completo
            if (IdShipmentTrafico > 0)
            {
                // Runs on every request, after the first-load setup, so it replaces any Enabled
                // value that MostarOcultarTransbordo just set. Postback event handlers run after
                // Page_Load and can still change it.
                btnApplyEquipment.Enabled = true;
            } 
            else
            {
                btnApplyEquipment.Enabled = false;
            }

            //Se recarga el grid despues de eliminar un popuEquipment
            string eventTarget = Request.Params["__EVENTTARGET"];
            if (eventTarget != null)
            {
                // Client script can post back with this event target; the grid is then reloaded
                // and the delete confirmation dialog is hidden without running any handler.
                if (eventTarget == "closeDlgConfirmarEliminar")
                {
                    CargarGrid();
                    dlgConfirmarEliminar.VisibleOnLoad = false;
                }
            }

        }

        /// <summary>
        /// Does nothing unless IdShipmentTrafico &gt; 0. It always sets the viewer height to 115
        /// and stores it in hdnAltura. The transbordo row is shown only when a POPD exists and has
        /// equipment. In that case the form and Apply button are shown only if SelectTransbordo is
        /// true; in every other case the form is shown and Apply is enabled.
        /// </summary>
        public void MostarOcultarTransbordo()
        {
            if (IdShipmentTrafico > 0)
            {
                Objects.LoginInfo log = LoginInfo.CurrentLoginInfo;

                BLL.ShipmentEquipmentBLL steBLL = new BLL.ShipmentEquipmentBLL(log);
                Objects.ShipmentEquipment ste = new Objects.ShipmentEquipment();

                BLL.ShipmentTraficoPOPDBLL stpBLL = new BLL.ShipmentTraficoPOPDBLL(log);
                Objects.ShipmentTraficoPOPD stp = new Objects.ShipmentTraficoPOPD();

                //Muestra el transbordo por defecto
                trTransbordoEquipment.Attributes.Remove("style");

                //Obtengo el popd
                stp = stpBLL.SelectShipmentTraficoPOPDByIdShipmentTrafico(IdShipmentTrafico);

                //Oculto El transbordo si existe un popd
                if (stp != null)
                {
                    // A count of zero or less means the POPD has no equipment, so there is nothing
                    // to transfer and the transbordo choice is hidden.
                    if (steBLL.SelectCountPOPD(stp.IdShipmentTraficoPOPD) <= 0)
                    {
                        trTransbordoEquipment.Attributes.Add("style", "display: none");
                        ImageViewerEquipment.SetAltura("115");
                        hdnAltura.Value = "115";
                        btnApplyEquipment.Enabled = true;
                        ShowHiddenEquip(true);
                        ImageViewerEquipment.LoadImages();
                    }
                    else
                    {
                        // POPD equipment exists, so the transbordo row stays visible and the
                        // stored transbordo flag decides whether equipment can be entered here.
                        ImageViewerEquipment.SetAltura("115");
                        hdnAltura.Value = "115";
                        ImageViewerEquipment.LoadImages();
                        BLL.ShipmentTraficoEquipmentBLL steBLL2 = new BLL.ShipmentTraficoEquipmentBLL(log);
                        if (!steBLL2.SelectTransbordo(IdShipmentTrafico))
                        {
                            btnApplyEquipment.Enabled = false;
                            ShowHiddenEquip(false);
                        }
                        else
                        {
                            btnApplyEquipment.Enabled = true;
                            ShowHiddenEquip(true);
                        }
                    }
                }
                else
                {
                    // No POPD for this shipment: transbordo does not apply, so the row is hidden
                    // and direct entry is allowed.
                    ImageViewerEquipment.SetAltura("115");
                    hdnAltura.Value = "115";
                    trTransbordoEquipment.Attributes.Add("style", "display: none");
                    btnApplyEquipment.Enabled = true;
                    ShowHiddenEquip(true);
                    ImageViewerEquipment.LoadImages();
                }
            }
        }

        /// <summary>
        /// Resets the form to "new entry" mode. Clearing hdnIdSTE makes the next Apply insert
        /// instead of update. Setting both dropdowns to "-1" relies on the "(---)" placeholder that
        /// the loaders insert.
        /// </summary>
        public void ClearEquipment()
        {
            //Limpiar todos los input para agregar un nuevo catalogo de shipping info
            ddlCargoType.SelectedValue = "-1";
            ddlBoxType.SelectedValue = "-1";
            txtEquipmentType.Clear();
            hdnIdSTE.Value = string.Empty;
            txtEquipmentNumber.Text = string.Empty;
            lblErrorEquipment.Text = string.Empty;
            // Reinitialises the viewer with id -1, so no equipment-type images are shown until a
            // type is chosen again.
            ImageViewerEquipment.properties(-1, "CAT", "", false, 370, int.Parse(hdnAltura.Value), "galleryLeft");
            btnImage.Attributes.Remove("onclick");
            btnImage.Visible = false;
            ImageViewerEquipment.LoadImages();
        }

        /// <summary>
        /// Loads the transbordo choice first, because CargarTransbordo may hide the form. It then
        /// binds box types and cargo types; each binding adds a "(---)" item with value "-1" at
        /// index 0.
        /// </summary>
        public void LlenarDDLEquipment()
        {
            CargarTransbordo();
            CargarBoxType(); 
            CargarCargoType();
            
         }


        /// <summary>
        /// Método encargado de cargar el dropdownlist del transbordo
        /// </summary>
        private void CargarTransbordo()
        {
            // With no shipment id the radio list keeps its current selection and the form
            // visibility is left unchanged.
            if(IdShipmentTrafico > 0)
            {
                //obtengo el login info
                Objects.LoginInfo logInfo = LoginInfo.CurrentLoginInfo;
                
                //Creo el objeto del shipment Info
                BLL.ShipmentTraficoEquipmentBLL steBLL = new BLL.ShipmentTraficoEquipmentBLL(logInfo);

                bool transbordo = steBLL.SelectTransbordo(IdShipmentTrafico);
                
                if (transbordo)
                {
                    rblTransbordoEquipment.SelectedValue = "Y";
                }
                else
                {
                    // "N" blocks direct entry: Apply is disabled and the equipment form is hidden.
                    // "Y" changes neither setting.
                    rblTransbordoEquipment.SelectedValue = "N";
                    btnApplyEquipment.Enabled = false;
                    ShowHiddenEquip(false);
                }
            }
            
        }

        /// <summary>
        /// Método encargado de cargar el ddlCargo Type
        /// </summary>
        private void CargarCargoType()
        {
            //obtengo el login info
            Objects.LoginInfo logInfo = LoginInfo.CurrentLoginInfo;

            //Creo un item aux para agregar con valor -1
            ListItem itemAux = new ListItem("(---)", "-1");
            
            //Cargo el charge type en el ddlCargoType
            Objects.ChargeType ct = new Objects.ChargeType();
            BLL.ChargeTypeBLL ctBLL = new BLL.ChargeTypeBLL(logInfo);

            // Requires Session["culture"] to be set; a missing entry throws NullReferenceException
            // on ToString. CargarBoxType and CargarGrid have the same requirement.
            ct.Culture = Session["culture"].ToString();

            ddlCargoType.DataSource = ctBLL.Select(ct);
            ddlCargoType.DataTextField = "Description";
            ddlCargoType.DataValueField = "IdChargeType";
            ddlCargoType.DataBind();
            // The placeholder is inserted after DataBind, because binding replaces the item list.
            // Value "-1" later maps to a null IdCargoType in LlenaShipmentTraficoEquipment.
            ddlCargoType.Items.Insert(0, itemAux);
        }

        /// <summary>
        /// Método encargado de cargar el ddlBoxType
        /// </summary>
        private void CargarBoxType()
        {
            //Creo un item aux para agregar con valor -1
            ListItem itemAux = new ListItem("(---)", "-1");

            //Cargo el tipo de caja en el ddl
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@culture", SqlDbType.Char);
            param[0].Value = Session["culture"].ToString();

            // Box types come directly from the "ST_ConsultarTiposCaja" stored procedure via
            // SqlHelper, not through a BLL class. The result must expose "Descripcion" and
            // "IdTipoCaja" columns.
            ddlBoxType.DataSource = SqlHelper.ExecuteDataset(Tools.ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ConsultarTiposCaja", param);
            ddlBoxType.DataTextField = "Descripcion";
            ddlBoxType.DataValueField = "IdTipoCaja";
            ddlBoxType.DataBind();
            ddlBoxType.Items.Insert(0, itemAux);
        }

        /// <summary>
        /// Points the image viewer and the image button at the chosen equipment type. The type id
        /// is used only when the autocomplete has both text and a non-empty valueID other than "0".
        /// For example, text "X" with valueID "12" gives id "12"; empty text with valueID "12"
        /// gives "-1" and an empty description.
        /// </summary>
        protected void ddlEquipmentType_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            //Si los valores no havia sido seteados por el autocomplete le asignamos uno
            string id = (!string.IsNullOrEmpty(txtEquipmentType.Text) && txtEquipmentType.valueID != "0" && !string.IsNullOrEmpty(txtEquipmentType.valueID)) ? txtEquipmentType.valueID : "-1";
            string descrip = (!string.IsNullOrEmpty(txtEquipmentType.Text) && txtEquipmentType.valueID != "0" && !string.IsNullOrEmpty(txtEquipmentType.valueID)) ? txtEquipmentType.Text : string.Empty;

            // int.Parse(id) throws if the autocomplete holds a non-numeric valueID.
            ImageViewerEquipment.properties(int.Parse(id), "CAT", descrip, true, 370, int.Parse(hdnAltura.Value), "galleryLeft");

            btnImage.Attributes.Remove("onclick");
            // The old onclick is removed first so the button carries only the script for the
            // current id. With id -1 the URL ends in "Id=-1".
            btnImage.Attributes.Add("onclick", "OpenImageVisor('Pag_AttachFile.aspx?Image=1&DocType=CAT&Id=" + int.Parse(id) + "');");
            btnImage.Visible = true;
            ImageViewerEquipment.LoadImages();
        }

        /// <summary>
        /// Binds the grid to the equipment of the current shipment and refreshes updEquipment so
        /// the new rows reach the browser on partial postbacks.
        /// </summary>
        public void CargarGrid()
        {
            //Obtengo el log info
            Objects.LoginInfo log = Objects.LoginInfo.CurrentLoginInfo;

            //Instancios el BLL del ShipmentTrafico Bl
            BLL.ShipmentTraficoEquipmentBLL tiBLL = new BLL.ShipmentTraficoEquipmentBLL(log);

            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@IdShipmentTrafico", SqlDbType.Int);
            param[1] = new SqlParameter("@Culture", SqlDbType.Text);
            // Ids of zero or below are sent as -1, so an unset shipment asks for the equipment of
            // id -1.
            param[0].Value = IdShipmentTrafico > 0 ? IdShipmentTrafico : -1;
            param[1].Value = Session["culture"].ToString();

            grdEquipment.DataSource = tiBLL.SelectShipmentTraficoEquipment(param);
            grdEquipment.DataBind();

            updEquipment.Update();
        }

        /// <summary>
        /// Evento encargado de aplicar el equipment
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnApplyEquipment_OnClick(object sender, EventArgs e)
        {

            // Any exception in either path, including int.Parse failures in
            // LlenaShipmentTraficoEquipment, ends in the red message below instead of propagating.
            try
            {
                //Obtengo el loginInfo
                Objects.LoginInfo log = Objects.LoginInfo.CurrentLoginInfo;

                //Creo el objeto de shipment Equipment
                BLL.ShipmentTraficoEquipmentBLL steBLL = new BLL.ShipmentTraficoEquipmentBLL(log);

                //Creo el objeto de shipment Equipment
                BLL.ShipmentEquipmentBLL sBLL = new BLL.ShipmentEquipmentBLL(log);

                //Obtengo los valor de este control
                Objects.ShipmentEquipment s = LlenaShipmentTraficoEquipment();

                //Nueva entrada
                if (string.IsNullOrEmpty(hdnIdSTE.Value))
                {
                    //Valido si existe el Equipment Number
                    if (sBLL.ExistsShipmentEquipmentByEquipmentNumberForEquipment(s) > 0)
                    {
                        // A positive existence count blocks the insert. The message is orange to
                        // set it apart from the red exception messages.
                        lblErrorEquipment.Text = Resources.SupplyTrack.BLEquipmentNumber;
                        lblErrorEquipment.ForeColor = System.Drawing.Color.Orange;
                    }
                    else
                    {
                        // Directly entered equipment belongs to neither PEPO nor POPD; it is tied
                        // only to the shipment's equipment header, found through
                        // IdShipmentTrafico.
                        s.IdShipmentTraficoPEPO = null;
                        s.IdShipmentTraficoPOPD = null;
                        s.IdShipmentTraficoEquipment = steBLL.SelectShipmentTraficoEquipmentByIdShipmentTrafico(IdShipmentTrafico).IdShipmentTraficoEquipment;
                        s.ModifiedDate = DateTime.Now;
                        s.CreationDate = DateTime.Now;
                        int idE;
                        // Insert returns the new ShipmentEquipment id, which is passed on as
                        // idShipmentTraficoEquipment.
                        idE = sBLL.Insert(s);
                        // Aviso de equipo adedo
                        using (SupplyTrack.Events.EquipmentAdded aux = new SupplyTrack.Events.EquipmentAdded())
                        {
                            // The event objects are only created, given ids and disposed at the
                            // end of the using block; nothing else is done with them here.
                            aux.IdShipmentTrafico = IdShipmentTrafico;
                            aux.idShipmentTraficoEquipment = idE;
                        }

                        // Fire event generico ShipmentCreatedHeader
                        using (var ShipmentCreatedHeader = new SupplyTrack.Events.ShipmentCreatedHeader())
                        {
                            ShipmentCreatedHeader.IdShipmentTrafico = IdShipmentTrafico;
                        }

                        // The order matters: the grid reloads first, then ClearEquipment empties
                        // the form and hdnIdSTE, so the next Apply starts a new entry.
                        CargarGrid();
                        ClearEquipment();
                        lblErrorEquipment.Text = string.Empty;

                        //Invoco evento para actualizar el items de shipment info
                        STLlenarDDLEquipment(this, new EventArgs());
                    }
                }
                else
                {
                    // hdnIdSTE holds the ShipmentEquipment id set by grid selection; int.Parse
                    // throws if it is not numeric.
                    Objects.ShipmentEquipment s2 =sBLL.SelectShipmentEquipmentByIdShipmentEquipment(int.Parse(hdnIdSTE.Value));
                    // The update goes ahead when the equipment number is unchanged or the
                    // existence check returns a negative value. Otherwise the same orange message
                    // as the insert path is shown.
                    if (s2.EquipmentNumber == s.EquipmentNumber || sBLL.ExistsShipmentEquipmentByEquipmentNumberForEquipment(s) < 0)
                    {
                        s.IdShipmentEquipment = int.Parse(hdnIdSTE.Value);
                        s.ModifiedDate = DateTime.Now;
                        // The updated object is built from the form: CreationDate,
                        // IdShipmentTraficoPEPO, IdShipmentTraficoPOPD and
                        // IdShipmentTraficoEquipment are not set on it here.
                        sBLL.Update(s);

                        // Fire event Equipment Modified
                        using (var equipmentModified = new SupplyTrack.Events.EquipmentModified())
                        {
                            equipmentModified.IdShipmentTrafico = IdShipmentTrafico;
                            equipmentModified.idShipmentTraficoEquipment = int.Parse(hdnIdSTE.Value);
                        }

                        
                        // Fire event generico ShipmentCreatedHeader
                        using (var ShipmentCreatedHeader = new SupplyTrack.Events.ShipmentCreatedHeader())
                        {
                            ShipmentCreatedHeader.IdShipmentTrafico = IdShipmentTrafico;
                        }

                        // Clearing hdnIdSTE here and again in ClearEquipment leaves the form in
                        // insert mode.
                        hdnIdSTE.Value = string.Empty;
                        CargarGrid();
                        ClearEquipment();
                        lblErrorEquipment.Text = string.Empty;
                    }
                    else
                    {
                        lblErrorEquipment.Text = Resources.SupplyTrack.BLEquipmentNumber;
                        lblErrorEquipment.ForeColor = System.Drawing.Color.Orange;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exception messages are shown in red and replace any earlier message.
                lblErrorEquipment.ForeColor = System.Drawing.Color.Red;
                lblErrorEquipment.Text = ex.Message;
            }
        }

        /// <summary>
        /// Metodo encargado de llenar los datos en ShipmentTraficoEquipment
        /// </summary>
        /// <returns></returns>
        private Objects.ShipmentEquipment LlenaShipmentTraficoEquipment()
        {
            // Maps the form to a new ShipmentEquipment. The autocomplete rule is the same as in
            // ddlEquipmentType_OnSelectedIndexChanged. Values of zero or below become null: the
            // "(---)" item "-1" gives null, while "7" gives 7.
            Objects.ShipmentEquipment s = new Objects.ShipmentEquipment();
            string idEquipmentType = (!string.IsNullOrEmpty(txtEquipmentType.Text) && txtEquipmentType.valueID != "0" && !string.IsNullOrEmpty(txtEquipmentType.valueID)) ? txtEquipmentType.valueID : "-1";

            s.IdCargoType = int.Parse(ddlCargoType.SelectedValue) > 0 ? (int?)int.Parse(ddlCargoType.SelectedValue) : null;
            s.IdEquipmentType = int.Parse(idEquipmentType) > 0 ? (int?)int.Parse(idEquipmentType) : null;
            s.EquipmentNumber = txtEquipmentNumber.Text;
            s.IdBoxType = int.Parse(ddlBoxType.SelectedValue) > 0 ? (int?)int.Parse(ddlBoxType.SelectedValue) : null;
            // Copies the ViewState id as is, so an unset shipment gives -1 here.
            s.IdShipmentTrafico = IdShipmentTrafico;

            return s;
        }

        protected void grdEquipment_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {

        }

        /// <summary>
        /// Saves the transbordo flag and deletes the equipment currently under the shipment's
        /// equipment header. "Y" then opens direct entry. "N" copies each POPD equipment under the
        /// header and locks direct entry if any were copied. The grid reload and the
        /// STLlenarDDLEquipment event happen even when there is no shipment id.
        /// </summary>
        protected void rblTransbordoEquipment_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (IdShipmentTrafico > 0)
            {
                Objects.LoginInfo log = LoginInfo.CurrentLoginInfo;

                BLL.ShipmentTraficoEquipmentBLL steBLL = new BLL.ShipmentTraficoEquipmentBLL(log);
                BLL.ShipmentEquipmentBLL sBLL = new BLL.ShipmentEquipmentBLL(log);
                BLL.ShipmentTraficoPOPDBLL stpBLL = new BLL.ShipmentTraficoPOPDBLL(log);

                //Se actualiza el valor del transbordo
                int idEquipment = steBLL.SelectShipmentTraficoEquipmentByIdShipmentTrafico(IdShipmentTrafico).IdShipmentTraficoEquipment;
                // Both branches delete the existing equipment, so any switch discards what was
                // entered under the header before.
                if (rblTransbordoEquipment.SelectedValue == "Y")
                {
                    steBLL.UpdateTraslado(idEquipment, true);
                    EliminarEquipos(idEquipment);
                    btnApplyEquipment.Enabled = true;
                    ShowHiddenEquip(true);
                }
                else
                {
                    steBLL.UpdateTraslado(idEquipment, false);
                    // Delete failures inside EliminarEquipos only set the error label; the code
                    // below still runs.
                    EliminarEquipos(idEquipment);
                    //Se verifica si existe equipment con idPOPD
                    Objects.ShipmentTraficoPOPD stp = stpBLL.SelectShipmentTraficoPOPDByIdShipmentTrafico(IdShipmentTrafico);

                    //Ya es noPOPD
                    if (stp != null)
                    {
                        //Lista de shipment Equipmente relacionados con un transbordo
                        IList<Objects.ShipmentEquipment> l = sBLL.SelectShipmentEquipmentByIdShipmentTraficoPOPD(stp.IdShipmentTraficoPOPD);

                        //recorrer la lista y ponar id shipmentEquipment y en null el otro id
                        foreach (Objects.ShipmentEquipment ax in l)
                        {
                            // Each POPD row is inserted again with a null POPD id and the header
                            // id. Insert adds a new record; the POPD record itself is not updated
                            // here.
                            ax.IdShipmentTraficoPOPD = null;
                            ax.IdShipmentTraficoEquipment = idEquipment;
                            ax.CreationDate = DateTime.Now;
                            ax.ModifiedDate = DateTime.Now;
                            
                         
                            int idE;
                            idE = sBLL.Insert(ax);
                            // Aviso de equipo adedo
                            using (SupplyTrack.Events.EquipmentAdded aux = new SupplyTrack.Events.EquipmentAdded())
                            {
                                aux.IdShipmentTrafico = IdShipmentTrafico;
                                aux.idShipmentTraficoEquipment = idE;
                            }

                            // Fire event generico ShipmentCreatedHeader
                            using (var ShipmentCreatedHeader = new SupplyTrack.Events.ShipmentCreatedHeader())
                            {
                                ShipmentCreatedHeader.IdShipmentTrafico = IdShipmentTrafico;
                            }
                        }

                        //Se activa los botones de agregar y se desactiva el transbordo
                        if (l.Count > 0)
                        {
                            // Copied POPD equipment stands in for direct entry, so the form is
                            // hidden. With an empty list, direct entry stays open.
                            btnApplyEquipment.Enabled = false;
                            ShowHiddenEquip(false);
                        }
                        else
                        {
                            btnApplyEquipment.Enabled = true;
                            ShowHiddenEquip(true);
                        }
                    }
                    else
                    {
                        btnApplyEquipment.Enabled = true;
                        ShowHiddenEquip(true);
                    }                  
                }
            }

            // The grid is reloaded after the changes above, so it shows either the emptied list or
            // the copied POPD equipment.
            CargarGrid();
            updEquipment.Update();
            STLlenarDDLEquipment(this, new EventArgs());
        }

        /// <summary>
        /// Deletes every ShipmentEquipment under the header idSTE, one at a time. A failed delete
        /// puts the EquipoConEntrada message on the label and moves on, so some rows can remain
        /// while the others are gone. Several failures still show only one message.
        /// </summary>
        private void EliminarEquipos(int idSTE)
        {
            Objects.LoginInfo log = LoginInfo.CurrentLoginInfo;
            BLL.ShipmentEquipmentBLL sBLL = new BLL.ShipmentEquipmentBLL(log);

            IList<int> l = sBLL.SelectIdsShipmentEquipmentByShipmentTraficoEquipment(idSTE);
            foreach (int id in l)
            {
                try
                {
                    sBLL.PhysicalDelete(id);
                }
                catch (Exception)
                {
                    lblErrorEquipment.ForeColor = Color.Red;
                    lblErrorEquipment.Text = Resources.SupplyTrack.EquipoConEntrada;
                    continue;
                }
            }

        }

        /// <summary>
        /// "Select" loads the chosen row into the form for editing. "ParaEliminar" stores the id to
        /// delete for btnContinue_Click.
        /// </summary>
        protected void grdEquipment_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Select")
            {
                // For "Select", CommandArgument is a row index, and the record id is read from the
                // grid's DataKeys at that index.
                int ID = int.Parse(grdEquipment.DataKeys[int.Parse(e.CommandArgument.ToString())].Value.ToString());

                //Obtengo el log info
                Objects.LoginInfo logInfo = Objects.LoginInfo.CurrentLoginInfo;

                //Objeto del BL
                BLL.ShipmentEquipmentBLL sBLL = new BLL.ShipmentEquipmentBLL(logInfo);

                //Limpiar todos los input para agregar un nuevo catalogo de shipping info
                txtEquipmentType.Clear();

                Objects.ShipmentEquipment s = sBLL.SelectShipmentEquipmentByIdShipmentEquipment(ID);

                //Le doy el valor al id de YRD para cuando se actualice se mande este 
                hdnIdSTE.Value = s.IdShipmentEquipment.ToString();

                // Null ids map to the "-1" placeholder, so the matching item must exist in the
                // already bound lists.
                ddlBoxType.SelectedValue = s.IdBoxType.HasValue ? s.IdBoxType.Value.ToString() : "-1";
                ddlCargoType.SelectedValue = s.IdCargoType.HasValue ? s.IdCargoType.Value.ToString() : "-1";
                txtEquipmentNumber.Text = s.EquipmentNumber;

                // The equipment type description is looked up in the catalog using the login's
                // culture, not Session["culture"] as the loaders use.
                if (s.IdEquipmentType.HasValue)
                {
                    BLL.CatEquipmentTypeBLL ctBll = new BLL.CatEquipmentTypeBLL(logInfo);
                    Objects.CatalogFinder f = new Objects.CatalogFinder();
                    f.Culture = logInfo.Culture;
                    f.IdCatalog = s.IdEquipmentType;

                    Objects.CatEquipmentType cat = new Objects.CatEquipmentType();
                    cat = ctBll.SelectEquipmentById(f);
                    txtEquipmentType.Text = cat.Description;
                    txtEquipmentType.valueID = cat.IdCatalog.ToString();
                }
                else
                {
                    txtEquipmentType.Text = string.Empty;
                    // With no type, valueID "-1" and empty text make the id below "-1", the same
                    // as a new entry.
                    txtEquipmentType.valueID = "-1";
                }

                //Si los valores no havia sido seteados por el autocomplete le asignamos uno
                string id = (!string.IsNullOrEmpty(txtEquipmentType.Text) && txtEquipmentType.valueID != "0" && !string.IsNullOrEmpty(txtEquipmentType.valueID)) ? txtEquipmentType.valueID : "-1";
                string descrip = (!string.IsNullOrEmpty(txtEquipmentType.Text) && txtEquipmentType.valueID != "0" && !string.IsNullOrEmpty(txtEquipmentType.valueID)) ? txtEquipmentType.Text : string.Empty;

                // Repeats the viewer and image-button setup of
                // ddlEquipmentType_OnSelectedIndexChanged for the loaded type.
                ImageViewerEquipment.properties(int.Parse(id), "CAT", descrip, true, 370, int.Parse(hdnAltura.Value), "galleryLeft");
                ImageViewerEquipment.LoadImages();

                btnImage.Attributes.Remove("onclick");
                btnImage.Attributes.Add("onclick", "OpenImageVisor('Pag_AttachFile.aspx?Image=1&DocType=CAT&Id=" + int.Parse(id) + "');");
                btnImage.Visible = true;

                //Actualizando los paneles de update para poder vizualizar los cambios
                updEquipment.Update();
            }
            // Here CommandArgument is read as the record id itself, not a row index:
            // btnContinue_Click passes it straight to PhysicalDelete.
            if (e.CommandName == "ParaEliminar")
            {
                //Quiere decir que es el evento para eliminar popuEquipment
                this.ViewState["EliminarEquipment"] = int.Parse(e.CommandArgument.ToString());
            }
        }

        protected void btnDeleteEquipment_Click(object sender, EventArgs e)
        {
            // Without the permission nothing happens. With it, the confirmation dialog opens, and
            // the id stored by RowCommand is deleted only after Continue.
            if (!pAplicar) { }
            else dlgConfirmarEliminar.VisibleOnLoad = true;
        }

        protected void btnContinue_Click(object sender, EventArgs e)
        {
            // The unboxing cast throws if no "ParaEliminar" command has stored an id in this
            // ViewState.
            int popuEquipment_ID = (int)this.ViewState["EliminarEquipment"];
            Objects.LoginInfo log = LoginInfo.CurrentLoginInfo;
            BLL.ShipmentEquipmentBLL sBLL = new BLL.ShipmentEquipmentBLL(log);

            try
            {
                sBLL.PhysicalDelete(popuEquipment_ID);
                CargarGrid();

                // If the deleted row is the one being edited, the form is cleared so hdnIdSTE no
                // longer points at it. For example, hdnIdSTE "42" and deleted id 42 lead to
                // ClearEquipment.
                if (!string.IsNullOrEmpty(hdnIdSTE.Value) && int.Parse(hdnIdSTE.Value) == popuEquipment_ID)
                {
                    ClearEquipment();
                }
                lblErrorEquipment.Text = string.Empty;

                //Invoco evento para actualizar el items de shipment info
                STLlenarDDLEquipment(this, new EventArgs());
            }
            catch (Exception ex)
            {
                // The foreground colour is not set here, so the message keeps whatever colour the
                // label last had.
                lblErrorEquipment.Text = ex.Message;
            }
            
            // The dialog is hidden on both success and failure.
            dlgConfirmarEliminar.VisibleOnLoad = false;
        }

        /// <summary>
        /// Reloading the grid on cancel restores its rows after the postback; the stored delete id
        /// stays in ViewState.
        /// </summary>
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            CargarGrid();
            dlgConfirmarEliminar.VisibleOnLoad = false;
        }

        /// <summary>
        /// Shows or hides the equipment form, the Apply table, the image viewer row and the line
        /// break together. Removing "style" drops the whole inline style attribute, not just the
        /// display rule.
        /// </summary>
        private void ShowHiddenEquip(bool show)
        {
            if(show)
            {
                tblApplyEquip.Attributes.Remove("style");
                tblEquipment.Attributes.Remove("style");
                trImageViewerE.Attributes.Remove("style");
                br1E.Attributes.Remove("style");
            }
            else
            {
                tblApplyEquip.Attributes.Add("style", "display: none");
                tblEquipment.Attributes.Add("style", "display: none");
                trImageViewerE.Attributes.Add("style", "display: none");
                br1E.Attributes.Add("style", "display: none");
            }
        }

        /// <summary>
        /// Runs for every grid row, including the header and footer, and queries the POPD and its
        /// equipment again for each one.
        /// </summary>
        protected void grdEquipment_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            Objects.LoginInfo log = LoginInfo.CurrentLoginInfo;

            BLL.ShipmentTraficoPOPDBLL stpBLL = new BLL.ShipmentTraficoPOPDBLL(log);
            Objects.ShipmentTraficoPOPD stp = stpBLL.SelectShipmentTraficoPOPDByIdShipmentTrafico(IdShipmentTrafico);

            BLL.ShipmentEquipmentBLL sBLL = new BLL.ShipmentEquipmentBLL(log);

            if (stp != null)
            {
                IList<Objects.ShipmentEquipment> l = sBLL.SelectShipmentEquipmentByIdShipmentTraficoPOPD(stp.IdShipmentTraficoPOPD);

                //Se esconde el boton para que no permita el batcheo de popd con shipmentTraficoSTel
                if (e.Row.RowType == DataControlRowType.Header || e.Row.RowType == DataControlRowType.DataRow)
                {
                    // With transbordo "N" and POPD equipment present, column 1 is hidden in the
                    // header and in every data row, so the columns stay aligned.
                    if (rblTransbordoEquipment.SelectedValue == "N" && l.Count > 0)
                    {
                        e.Row.Cells[1].Visible = false;
                    }
                }
            }

            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // pAplicar does a role check for each data row.
                if (!pAplicar)
                {
                    // The row template must contain a Button with id "btnDeleteEquipment"; if it
                    // is missing, FindControl returns null and setting Enabled throws.
                    Button btnDelete1 = (Button)e.Row.FindControl("btnDeleteEquipment");
                    btnDelete1.Enabled = false;
                }
            }
        }
        #endregion
    }
}
