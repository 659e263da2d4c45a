/*
 * Shows and edits the US border records (PedimentoUSA) attached to one DODA, whose id and
 * operation type come from the query string. On the first request the type drop-down is filled
 * from PedimentoTypeBLL, then ConditionPage narrows or locks it based on the records already
 * stored, and ValuesDefault sets up the single value field (label, visibility, max length,
 * validation) for the chosen type. Saving checks the value with validations() and inserts through
 * PedimentoUSABLL, and deleting removes a row physically; both then rebind the grid. When the DODA
 * id is positive and the DODA is modulated, every request disables editing. A static page method
 * returns the record count for a DODA to client script.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;
using SupplyTrack.WEB.Forms;
using System.Text.RegularExpressions;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_PedimentosUSA : SupplyTrackPage
    {
        /// <summary>
        /// Read from the "idDoda" query key on every access. A missing key gives -1, and
        /// non-numeric text makes int.Parse throw FormatException, which the handlers'
        /// SupplyTrackValidationException catches do not handle.
        /// </summary>
        public int IdDoda
        {
            get
            {
                return int.Parse(Request.QueryString["idDoda"] ?? "-1");
            }
        }

        /// <summary>
        /// Parsed the same way as IdDoda. Any value other than TypeOperation.Importacion or
        /// Exportacion leaves both branches untaken in ConditionPage, ValuesDefault and
        /// btnSave_OnClick.
        /// </summary>
        private int OperationType //1=Importacion, 2=Exportacion
        {
            get
            {
                return int.Parse(Request.QueryString["OperationType"] ?? "-1");
            }
        }

        public string CtlID
        {
            get
            {
                return Request.QueryString["CtlID"];
            }
        }                
        /// <summary>
        /// Public field holding the absolute address of a SelectPedimentoCountWS page method, built
        /// once per page instance from ApplicationSettings.SiteAddress.
        /// </summary>
        public string SelectPedimentoCount = ApplicationSettings.SiteAddress +
                                            "/WEB/Forms/Pop_PedimentosUSA.aspx/SelectPedimentoCountWS";

        #region Events

        /// <summary>
        /// Only the first request fills and conditions the drop-down, because postbacks keep it
        /// through view state. The modulated check sits outside both the IsPostBack guard and the
        /// try, so it runs on every request before any click handler, and its exceptions are not
        /// shown through cusError.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!IsPostBack)
                {
                    // Filling the list here gives it items even when OperationType matches neither
                    // branch of ConditionPage, since that case never reloads the list.
                    LoadOperationType();
                    ConditionPage();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // Validation exceptions are shown as the custom validator's message rather than
                // ending the request.
                cusError.IsValid = false;
                cusError.ErrorMessage = ex.Message;               
            }


            //Validamos si DODA esta modulada
            DODABLL DodaBLL = new DODABLL(getLoginInfo());
            //DODA modulada
            if(IdDoda >0)
            {
               // Guarded by IdDoda > 0, so the default -1 from a missing query key never reaches
               // IsDODAModulated.
               if(DodaBLL.IsDODAModulated(IdDoda))
                   //Bloqueamos campos si la DODA esta modulada
                   BloquearCamposMercanciaLiberada();
            }

          

        }

        /// <summary>
        /// Sets the page title from the operation type and sets up the drop-down from the records
        /// stored for IdDoda, then rebinds the grid. It is also called after a delete, so it
        /// rebuilds the list from the database each time.
        /// </summary>
        protected void ConditionPage()
        {
            LoginInfo oLoginInfo = getLoginInfo();
            PedimentoUSABLL oPedUSABLL = new PedimentoUSABLL(oLoginInfo);
            IList<PedimentoUSA> listPedUSA = new List<PedimentoUSA>();
            listPedUSA = oPedUSABLL.SelectPedimentosbyDODAId(IdDoda);
            if (OperationType == (int)TypeOperation.Importacion)
            {
                lblTitle.Text = Resources.SupplyTrack.ImpoFormUSA;
                // With no stored records the drop-down stays open on the "(---)" placeholder, and
                // ValuesDefault(-1) falls into the default case, which hides the value field.
                if (listPedUSA == null || listPedUSA.Count == 0)
                {
                    ddlOperationTypeUSA.Enabled = true;
                    LoadOperationType();
                    ddlOperationTypeUSA.SelectedValue = "-1";
                    ValuesDefault(-1);
                }
                else if (listPedUSA != null || listPedUSA.Count != 0)
                {                    
                    // Each iteration starts with LoadOperationType, which clears and rebinds the
                    // list. A removal made for an earlier record is therefore undone, and only the
                    // last record decides which items remain. For records typed [5, 2], the list
                    // ends with every type plus "(---)".
                    foreach (PedimentoUSA ped in listPedUSA)
                    {
                        if (ped.IdPedimentoType == 2)
                        {
                            LoadOperationType();
                            ddlOperationTypeUSA.Enabled = false;
                            btnSave.CausesValidation = false;
                        }
                        else if (!(ped.IdPedimentoType == 2))
                        {
                            LoadOperationType();
                            ddlOperationTypeUSA.Items.RemoveAt(1);
                        }
                        
                    }
                     // The first stored record's type becomes the shown selection and decides how
                     // the value field is set up, whatever the other records hold.
                     int idPedimentoType = listPedUSA[0].IdPedimentoType;
                    ddlOperationTypeUSA.SelectedValue = idPedimentoType.ToString();
                    ddlOperationTypeUSA.Enabled = false;
                    ValuesDefault(idPedimentoType);
                }
            }
            else if (OperationType == (int)TypeOperation.Exportacion)
            {
                lblTitle.Text = Resources.SupplyTrack.ExpoFormUSA;
                if (listPedUSA == null || listPedUSA.Count == 0)
                {
                    // Unlike the import branch, nothing resets the selection and ValuesDefault is
                    // not called, so the value field keeps its state from markup or view state.
                    ddlOperationTypeUSA.Enabled = true;
                    LoadOperationType();
                }
                else if (listPedUSA != null)
                {
                    // Clearing the items does not reset Enabled, so any record of type 8 leaves
                    // the drop-down locked. The last record alone decides whether the item at
                    // index 2 is removed.
                    foreach (PedimentoUSA ped in listPedUSA)
                    {
                        if (ped.IdPedimentoType == 8)
                        {
                            LoadOperationType();
                            ddlOperationTypeUSA.Enabled = false;
                        }
                        else if (!(ped.IdPedimentoType == 8))
                        {
                            LoadOperationType();
                            ddlOperationTypeUSA.Items.RemoveAt(2);
                        }       
                    }
                }
            }
            // Runs its own query, so the grid reflects the database even though listPedUSA was
            // just read.
            LoadGridView(IdDoda);
            
        }

        /// <summary>
        /// Queries the records again on each call and binds the full list. The GridView pages it
        /// using its current PageIndex.
        /// </summary>
        protected void LoadGridView(int idDoda)
        {
            LoginInfo oLoginInfo = getLoginInfo();
            PedimentoUSABLL oPedUSABLL = new PedimentoUSABLL(oLoginInfo);
            IList<PedimentoUSA> listPedUSA = new List<PedimentoUSA>();
            listPedUSA = oPedUSABLL.SelectPedimentosbyDODAId(idDoda);
            grdPedimentosUSA.DataSource = listPedUSA;
            grdPedimentosUSA.DataBind();                 
        }

        /// <summary>
        /// The data source is not kept between requests, so the new page index only takes effect
        /// after rebinding.
        /// </summary>
        protected void grdPedimentosUSA_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grdPedimentosUSA.PageIndex = e.NewPageIndex;
            LoadGridView(IdDoda);
        }

        protected void grdPedimentosUSA_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow Row = e.Row;
            if (Row.RowType == DataControlRowType.DataRow)
            {
                Button btnDelete = Row.FindControl("btnDelete") as Button;
                // Adds a browser confirm prompt to each row's delete button. Answering no returns
                // false, which cancels the postback that would run btnDelete_Click.
                btnDelete.OnClientClick = "javascript:Respuesta = confirm('" + Resources.SupplyTrack.DeleteCurrentRegister + "');if(!Respuesta) return false;";
            }
        }

        /// <summary>
        /// Rebinds the drop-down with the types that PedimentoTypeBLL returns for OperationType.
        /// Description is the text and Code is the value, and "(---)" is appended last. The
        /// RemoveAt(1) and RemoveAt(2) calls elsewhere therefore count positions among the bound
        /// types in the order the BLL returns them.
        /// </summary>
        protected void LoadOperationType()
        {
            LoginInfo oLoginInfo = getLoginInfo();
            PedimentoTypeBLL oPedTypeBLL = new PedimentoTypeBLL(oLoginInfo);            
            IList<PedimentoType> listPedType = new List<PedimentoType>();            
            listPedType = oPedTypeBLL.SelectByOperationType(OperationType);
            // The old selection is cleared before binding so that a stale SelectedValue is not
            // matched against the new items.
            ddlOperationTypeUSA.Items.Clear();
            ddlOperationTypeUSA.SelectedIndex = -1;
            ddlOperationTypeUSA.SelectedValue = null;
            ddlOperationTypeUSA.ClearSelection();
            ddlOperationTypeUSA.DataSource = listPedType;
            ddlOperationTypeUSA.DataTextField = "Description";
            ddlOperationTypeUSA.DataValueField = "Code";
            ddlOperationTypeUSA.DataBind();
            // Items.Add(string) uses the same text for the value, so the next line changes the
            // value to "-1". That value matches the SelectedValue "-1" and the ValuesDefault(-1)
            // calls in ConditionPage.
            ddlOperationTypeUSA.Items.Add("(---)");
            ddlOperationTypeUSA.Items[ddlOperationTypeUSA.Items.Count - 1].Value = "-1";    
        }

        /// <summary>
        /// Resets the text, the error label and save validation, then sets the label, visibility
        /// and MaxLength of the value field for the type code in opcion. The label text set here is
        /// what validations() compares against, so the two methods must use the same resource
        /// strings.
        /// </summary>
        protected void ValuesDefault(int opcion)
        {
            txtValue.Text = null;
            btnSave.CausesValidation = true;
            lblError.Visible = false;
            if (OperationType == (int)TypeOperation.Importacion)
            {
                switch (opcion)
                {
                    case (int)TypePedimento.PreviaImpo:
                        lblValue.Text = Resources.SupplyTrack.ITN;
                        lblValue.Visible = true;
                        // A limit of 15 matches the upper length bound that validations() accepts
                        // for this type.
                        txtValue.MaxLength = 15;
                        txtValue.Visible = true;
                        break;
                    case (int)TypePedimento.COFEPRI:
                        btnSave.CausesValidation = false;
                        lblValue.Visible = false;                       
                        txtValue.Visible = false;
                        break;
                    case (int)TypePedimento.PEE:
                        lblValue.Text = Resources.SupplyTrack.OrderDetailsGridColumn9;
                        lblValue.Visible = true;                       
                        // No MaxLength is set here, so the box keeps the limit left by whichever
                        // case ran before it in the same view state.
                        txtValue.Visible = true;
                        break;
                    case (int)TypePedimento.Opcion4:
                        lblValue.Text = Resources.SupplyTrack.Option4;
                        lblValue.Visible = true;
                        txtValue.MaxLength = 30;
                        txtValue.Visible = true;
                        break;
                    case (int)TypePedimento.Inbond:
                        lblValue.Text = Resources.SupplyTrack.Inbond;
                        lblValue.Visible = true;
                        // A limit of 11 matches the longest Inbond format that validations()
                        // accepts (V plus two characters plus eight digits).
                        txtValue.MaxLength = 11;
                        txtValue.Visible = true;
                        break;
                    default:
                        lblValue.Visible = false;
                        txtValue.Visible = false;
                        break;
                }
            }
            else if (OperationType == (int)TypeOperation.Exportacion)
            {
                switch (opcion)
                {
                    case (int)TypePedimento.DefinitivoCompleto:                        
                        lblValue.Text = Resources.SupplyTrack.NumberPedimento;
                        lblValue.Visible = true;
                        txtValue.MaxLength = 16;
                        txtValue.Visible = true;
                        break;
                    case (int)TypePedimento.DefinitivoConsolidado:
                        lblValue.Text = Resources.SupplyTrack.ShipmentValue;                        
                        txtValue.MaxLength = 30;
                        lblValue.Visible = true;                        
                        txtValue.Visible = true;
                        break;
                    case (int)TypePedimento.Opcion4_exp:
                        btnSave.CausesValidation = false;
                        lblValue.Visible = false;
                        txtValue.Visible = false;
                        break;
                    default:
                        // On export, unknown types and the placeholder turn off save validation,
                        // while on import the default case leaves it on.
                        btnSave.CausesValidation = false;
                        lblValue.Visible = false;                        
                        txtValue.Visible = false;
                        break;
                }
            }
            
        }

        protected void ddlOperationType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try{
                // Selecting "(---)" gives -1 and falls into the default case. A non-numeric Code
                // would throw FormatException, which this catch does not handle.
                int valueDDL =int.Parse(ddlOperationTypeUSA.SelectedItem.Value);
                ValuesDefault(valueDDL);
            }
            catch (SupplyTrackValidationException ex)
            {
                cusError.IsValid = false;
                cusError.ErrorMessage = ex.Message;
            }
        }

        protected void btnSave_OnClick(object sender, EventArgs e)
        {
            //Se guarda la informacion del Pedimento capturado
            try
            {
                // Acts as a 0/1 flag showing whether the stored records allow another insert.
                int valid = 0;              

                //Creamos instancia a LoginInfo
                LoginInfo oLoginInfo = getLoginInfo();
                //Creamos una instancia de PedimentoUSABLL
                PedimentoUSABLL oPedUSABLL = new PedimentoUSABLL(oLoginInfo);
                //Creamos una instancia de IList y PedimentoUSA
                IList<PedimentoUSA> listPed = new List<PedimentoUSA>();
                // The record is built from the current selection and text before any check. It is
                // inserted only on the branches below that call Insert.
                PedimentoUSA newPed = new PedimentoUSA();

                //Asignamos informacion de la lista al objeto 
                newPed.IdDODA = IdDoda;
                newPed.IdPedimentoType = int.Parse(ddlOperationTypeUSA.SelectedItem.Value);                
                newPed.Value = txtValue.Text;
                newPed.Active = true;

                //Obtenemos lista de pedimentos frontera de acuerdo al IdDODA
                listPed = oPedUSABLL.SelectPedimentosbyDODAId(IdDoda);

                if (OperationType == (int)TypeOperation.Importacion)
                {
                    int valor = validations();
                    if (valor == 1)
                    {
                        if (listPed.Count == 0)
                        {
                            // For the first record, the chosen type decides how the drop-down is
                            // left: COFEPRI only locks it, and any other type reloads it without
                            // the second bound type and then locks it.
                            if (int.Parse(ddlOperationTypeUSA.SelectedItem.Value) == (int)TypePedimento.COFEPRI)
                            {
                                ddlOperationTypeUSA.Enabled = false;
                            }
                            else
                            {
                                LoadOperationType();//Se carga el ddl                            
                                ddlOperationTypeUSA.Items.RemoveAt(1);//Se eliminan las opciones ya utilizadas
                                ddlOperationTypeUSA.Enabled = false;//Se deshabilita el ddl
                                int IdPedType = newPed.IdPedimentoType;
                                // Reselecting after the reload keeps the saved type shown.
                                // ValuesDefault then reconfigures the value field for it and
                                // clears the text.
                                ddlOperationTypeUSA.SelectedValue = IdPedType.ToString();
                                ValuesDefault(IdPedType);
                            }
                            oPedUSABLL.Insert(newPed);
                            txtValue.Text = null;                            
                        }
                        else if (listPed.Count != 0)
                        {
                            // Stops at the first stored record that is not COFEPRI. If every
                            // stored record is COFEPRI, no insert happens and the value box is
                            // disabled instead.
                            foreach (PedimentoUSA ped in listPed)
                            {
                                if (!(ped.IdPedimentoType == (int)TypePedimento.COFEPRI))
                                {
                                    valid = 1;
                                   
                                    break;
                                }                                
                            }
                            if (valid == 1)
                            {
                                oPedUSABLL.Insert(newPed);
                                txtValue.Text = null;
                                lblError.Visible = false;
                                LoadOperationType();
                                ddlOperationTypeUSA.Items.RemoveAt(1);
                                // The selection shown is the first stored record's type, not the
                                // type just inserted.
                                ddlOperationTypeUSA.SelectedValue = listPed[0].IdPedimentoType.ToString();                                
                            }
                            else
                            {
                                txtValue.Enabled = false;
                            }
                        }
                    }                                        
                }
                else if (OperationType == (int)TypeOperation.Exportacion)
                {
                    int valor = validations();
                    if (valor == 1)
                    {
                        if (listPed.Count == 0)
                        {
                            // On export, the first record of type Opcion4_exp locks the drop-down.
                            // Any other type removes the third bound type from the list.
                            if (int.Parse(ddlOperationTypeUSA.SelectedItem.Value) == (int)TypePedimento.Opcion4_exp)
                            {
                                LoadOperationType();
                                ddlOperationTypeUSA.Enabled = false;
                            }
                            else
                            {
                                LoadOperationType();
                                ddlOperationTypeUSA.Items.RemoveAt(2);
                            }
                            oPedUSABLL.Insert(newPed);
                            txtValue.Text = null;
                            lblError.Visible = false;
                            txtValue.Visible = false;
                            lblValue.Visible = false;
                        }
                        else
                        {
                            // There is no break, but the flag can only change from 0 to 1, so it
                            // ends as 1 when any stored record is not Opcion4_exp.
                            foreach (PedimentoUSA ped in listPed)
                            {
                                if (!(ped.IdPedimentoType == (int)TypePedimento.Opcion4_exp))
                                {
                                    valid = 1;
                                }
                            }
                            if (valid == 1)
                            {
                                oPedUSABLL.Insert(newPed);
                                txtValue.Visible = false;
                                lblValue.Visible = false;
                                txtValue.Text = null;
                                lblError.Visible = false;
                                LoadOperationType();
                                ddlOperationTypeUSA.Items.RemoveAt(2);
                                
                            }
                            else
                            {
                                // Reached only when every stored record is Opcion4_exp. The list
                                // is reloaded in full and locked, and nothing is inserted.
                                LoadOperationType();
                                ddlOperationTypeUSA.Enabled = false;
                            }
                        }
                    }
                }
                // Runs on every path that does not throw, including failed validation, so the grid
                // always shows the stored records.
                LoadGridView(IdDoda);                    
            }
            catch (SupplyTrackValidationException ex)
            {
                cusError.IsValid = false;
                cusError.ErrorMessage = ex.Message;
            }
        }

        /// <summary>
        /// Picks a rule by matching both lblValue.Text, which ValuesDefault set, and the selected
        /// type code. It returns 1 on success, or 0 after showing lblError. Any other combination
        /// passes through the final else.
        /// </summary>
        private int validations()
        {
            int valor=0;
            //Validacion para Previa Impo
            if (lblValue.Text == Resources.SupplyTrack.ITN && int.Parse(ddlOperationTypeUSA.SelectedItem.Value) == (int)TypePedimento.PreviaImpo)
            {
                //Obtenemos la fecha actual
                DateTime fechaAct = DateTime.Now;
                int anoAct = fechaAct.Year;
                // Writes today as yyyyMMdd digits in one integer, so dates in that layout compare
                // numerically in calendar order.
                int fechaActual = int.Parse(fechaAct.ToString("yyyyMMdd"));
                string subFecha = txtValue.Text;

                // Requires 10 to 15 characters: an X, a year starting 19 or 20, a month and day of
                // one or two digits each, and a trailing run of one to six digits across the
                // alternatives.
                if ((txtValue.Text.Length >= 10 && txtValue.Text.Length <= 15) &&
                    ((Regex.IsMatch(txtValue.Text, "^X{1}((?:19|20)[0-9]{2})((?:0?[1-9])|(?:1[0-2]))((?:0?[1-9])|(?:[12][0-9])|(?:3[01]))([0-9]{1,6})$")) ||
                    (Regex.IsMatch(txtValue.Text, "^X{1}((?:19|20)[0-9]{2})((?:0?[1-9])|(?:1[0-2]))((?:0?[1-9])|(?:[12][0-9])|(?:3[01]))([0-9]{1,5})$")) ||
                    (Regex.IsMatch(txtValue.Text, "^X{1}((?:19|20)[0-9]{2})((?:0?[1-9])|(?:1[0-2]))((?:0?[1-9])|(?:[12][0-9])|(?:3[01]))([0-9]{1,4})$")) ||
                    (Regex.IsMatch(txtValue.Text, "^X{1}((?:19|20)[0-9]{2})((?:0?[1-9])|(?:1[0-2]))((?:0?[1-9])|(?:[12][0-9])|(?:3[01]))([0-9]{1,3})$")) ||
                    (Regex.IsMatch(txtValue.Text, "^X{1}((?:19|20)[0-9]{2})((?:0?[1-9])|(?:1[0-2]))((?:0?[1-9])|(?:[12][0-9])|(?:3[01]))([0-9]{1,2})$")) ||
                    (Regex.IsMatch(txtValue.Text, "^X{1}((?:19|20)[0-9]{2})((?:0?[1-9])|(?:1[0-2]))((?:0?[1-9])|(?:[12][0-9])|(?:3[01]))([0-9]{1})$"))))
                {                                       
                    // Takes characters 1–4 as the year, which must be after 1999 and no later than
                    // the current year. Characters 1–8 are read as yyyyMMdd and must not be after
                    // today; they are taken as they stand, even where the month or day has one
                    // digit.
                    if ((int.Parse(subFecha.Substring(1, 4))) > 1999 && (int.Parse(subFecha.Substring(1, 4))) <= anoAct
                        && int.Parse(subFecha.Substring(1, 8)) <= fechaActual)
                        valor = 1;
                    else
                    {
                        lblError.Visible = true;
                        lblError.Text = Resources.LogMessages.IncorrectFormat; //Formato incorrecto;
                    }
                }
                else
                {
                    lblError.Visible = true;
                    lblError.Text = Resources.LogMessages.IncorrectFormat; //Formato incorrecto
                }
            }
            //Validacion para PEE
            else if (lblValue.Text == Resources.SupplyTrack.OrderDetailsGridColumn9 && int.Parse(ddlOperationTypeUSA.SelectedItem.Value) == (int)TypePedimento.PEE)
            {
                // The dot is unescaped, so the pattern accepts up to four digits, any one
                // character, then up to four digits. For example, "1200.50" passes and parses to
                // 1200.5, which is under the 2500 limit.
                if (Regex.IsMatch(txtValue.Text, "^[0-9]{0,4}.[0-9]{0,4}$") == true)
                {
                    double usd = double.Parse(txtValue.Text);
                    if (usd <= 2500)
                    {
                        valor = 1;
                    }
                    else
                    {
                        lblError.Visible = true;
                        lblError.Text = Resources.LogMessages.WSInvalidQuantity;
                    }
                }
                else
                {
                    lblError.Visible = true;
                    lblError.Text = Resources.Errors.NumericValuesOnly;
                }                                                        
            }
            //Validacion para opcio4
            else if (lblValue.Text == Resources.SupplyTrack.Option4 && int.Parse(ddlOperationTypeUSA.SelectedItem.Value) == (int)TypePedimento.Opcion4)
            {
                // Needs at least three characters. The first and last must be letters or digits,
                // and the middle may also contain underscores and hyphens: "AB-1" passes, while
                // "-AB1" and "AB" fail.
                if (Regex.IsMatch(txtValue.Text, "^([a-zA-Z0-9])([a-zA-Z0-9_-]+[a-zA-Z0-9]$)") == true)
                    valor= 1;
                else
                {
                    lblError.Visible = true;
                    lblError.Text = Resources.LogMessages.IncorrectFormat;
                }
            }
            //Validacion para Inbond
            else if (lblValue.Text == Resources.SupplyTrack.Inbond && int.Parse(ddlOperationTypeUSA.SelectedItem.Value) == (int)TypePedimento.Inbond)
            {
                // Only two lengths are accepted: 9 characters, all digits, or 11 characters as V,
                // then two characters from A–Z, digits or a literal comma, then eight digits. Any
                // other length fails.
                switch(txtValue.Text.Length)
                {
                    case 9:
                        if (Regex.IsMatch(txtValue.Text, "^[0-9]+$") == true)
                            valor = 1;
                        else
                        {
                            lblError.Visible = true;
                            lblError.Text = Resources.Errors.OnlyNumbers;
                        }
                        break;
                    case 11:
                        if (Regex.IsMatch(txtValue.Text, "^V{1}[A-Z,0-9]{1}[A-Z,0-9]{1}[0-9]{8}$") == true)
                            valor = 1;
                        else
                        {
                            lblError.Visible = true;
                            lblError.Text = Resources.LogMessages.IncorrectFormat;
                        }
                        break;
                    default:
                        lblError.Visible = true;
                        lblError.Text = Resources.LogMessages.IncorrectFormat;
                        break;                    
                }                              
            }
            //Validacion para el pedimento Exportacion completo
            else if (lblValue.Text == Resources.SupplyTrack.NumberPedimento && int.Parse(ddlOperationTypeUSA.SelectedItem.Value) == (int)TypePedimento.DefinitivoCompleto)
            {
                //Obtenemos los 3 primeros digitos del pedimento
                string subnumber = txtValue.Text.Length >= 3 ? txtValue.Text.Substring(0, 3) : txtValue.Text;
                // A value shorter than three characters is compared whole, so it is never equal to
                // "000" and goes on to the length checks.
                if (subnumber != "000")
                {
                    // Accepts 9 digits, or 11 to 16 letters and digits. A length of 10 or more
                    // than 16 fails; for example, "ABC12345678" passes.
                    if (txtValue.Text.Length == 9)
                    {
                        if (Regex.IsMatch(txtValue.Text, "^[0-9]+$") == true)
                            valor = 1;
                        else
                        {
                            lblError.Visible = true;
                            lblError.Text = Resources.Errors.OnlyNumbers;
                        }
                    }
                    else if (txtValue.Text.Length >= 11 && txtValue.Text.Length <= 16)
                    {
                        if (Regex.IsMatch(txtValue.Text, "^([a-zA-Z0-9]+$)") == true)
                            valor = 1;
                        else
                        {
                            lblError.Visible = true;
                            lblError.Text = Resources.LogMessages.IncorrectFormat;
                        }
                    }
                    else
                    {
                        lblError.Visible = true;
                        lblError.Text = Resources.LogMessages.IncorrectFormat;
                    }
                }
                else
                {
                    lblError.Visible = true;
                    lblError.Text = Resources.LogMessages.IncorrectFormat;
                }
            }
            else
                valor = 1;
            // The result stays 0 on every failing branch, and each of them has set lblError.
            return valor;
        }
        
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo oLoginInfo = getLoginInfo();
                Button btn = (Button)sender;
                // The row's record id comes from the button's CommandArgument, which is set in the
                // grid markup. Non-numeric text throws FormatException, which the catch does not
                // handle.
                int IdPedUSA = int.Parse(btn.CommandArgument.ToString());
                PedimentoUSABLL oPedUSABLL = new PedimentoUSABLL(oLoginInfo);
                oPedUSABLL.PhysicalDelete(IdPedUSA);                
                // ConditionPage rebuilds the drop-down and the grid from the remaining records, so
                // options hidden because of the deleted record can reappear.
                ConditionPage();
            }
            catch (SupplyTrackValidationException ex)
            {
                cusError.IsValid = false;
                cusError.ErrorMessage = ex.Message;
            }
        }

        #endregion
      
        #region Web Methods

        /// <summary>
        /// A static page method has no page instance or controls. EnableSession lets the static
        /// getLoginInfo reach the session.
        /// </summary>
        [System.Web.Services.WebMethod(EnableSession = true)]
        public static int SelectPedimentoCountWS(string param)
        {
            // param is JSON text for a single integer: "42" gives 42.
            int idDoda = Newtonsoft.Json.JsonConvert.DeserializeObject<int>(param);
            PedimentoUSABLL oPedBLL = new PedimentoUSABLL(getLoginInfo());
            IList<PedimentoUSA> listPed = new List<PedimentoUSA>();
            listPed = oPedBLL.SelectPedimentosbyDODAId(idDoda);
            return listPed.Count;
        }

        #endregion

        /// <summary>
        /// Disables the type list, the save button and the grid, including its delete buttons and
        /// paging. The value text box stays enabled.
        /// </summary>
        public void BloquearCamposMercanciaLiberada()
        {
            ddlOperationTypeUSA.Enabled = false;
            btnSave.Enabled = false;
            grdPedimentosUSA.Enabled = false;
        }

    }
}
