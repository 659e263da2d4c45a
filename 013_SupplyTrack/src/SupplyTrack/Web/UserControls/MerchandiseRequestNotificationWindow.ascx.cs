/*
 * Shows a popup window listing inventory items whose stock is under their configured minimum, and
 * lets the user act on the rows they tick. bindAndShow loads the rows through getInventoryData,
 * binds the grid and opens the window with a startup script. The two buttons then walk the grid
 * rows. btnSendNotification_Click collects event ids from each ticked row's dropdown for
 * sendNotifications. btnCreateNewRequest_Click builds Inventory objects from ticked rows for
 * createNewMerchandiseRequests. Business-layer messages and errors are written to lblMessages, and
 * success is reported with a client alert.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Text;
using SupplyTrack.Resources;

namespace SupplyTrack.WEB.UserControls
{
    public class MerchandiseRequestNotificationWindow : System.Web.UI.UserControl
    {
        protected DrameTec.Window.Window wdwStocksUnderMinimum;
        protected UpdatePanel udpMessages;
        protected Label lblMessages;
        protected UpdatePanel udpStocksUnderMinimum;
        protected GridView grdStocksUnderMinimum;
        protected UpdatePanel udpCommands;
        protected Button btnCreateNewRequest;
        protected Button btnSendNotification;
        protected HtmlInputButton btnClose;

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // The emitted function is the client-side twin of
            // cuvMerchandiseRequest_ServerValidate. It climbs from the validator through its cell
            // to its table row and takes the first child of the eighth cell as the select
            // checkbox. It fails only when that box is ticked and the value is not above zero. For
            // example, ticked with 0 is invalid and unticked with 0 is valid.
            if (!Page.ClientScript.IsClientScriptBlockRegistered("validateRecordsSendNotification"))
            {
                StringBuilder strBuilder = new StringBuilder();
                strBuilder.AppendLine("function validateRecordsSendNotification(source, clientside_arguments){");
                strBuilder.AppendLine("var ckbSelect = source.parentNode.parentNode.cells[7].firstChild;");
                strBuilder.AppendLine("if(!ckbSelect.checked || clientside_arguments.Value > 0){");
                strBuilder.AppendLine("clientside_arguments.IsValid = true;");
                strBuilder.AppendLine("}else{");
                strBuilder.AppendLine("clientside_arguments.IsValid = false;");
                strBuilder.AppendLine("}");
                strBuilder.AppendLine("}");
                Page.ClientScript.RegisterClientScriptBlock(typeof(MerchandiseRequestNotificationWindow), "validateRecordsSendNotification", strBuilder.ToString(), true);
            }
        }

        #region Eventos
        /// <summary>
        /// Evento para validar los campos cuando se va a solicitar el movimiento
        /// </summary>
        protected void cuvMerchandiseRequest_ServerValidate(object sender, ServerValidateEventArgs e)
        {
            // The validator's naming container is its grid row, so the row's checkbox is found by
            // ID. A row passes when it is unticked or when the validated value parses to a number
            // above zero. int.Parse throws on non-integer text.
            GridViewRow row = ((sender as CustomValidator).NamingContainer as GridViewRow);
            CheckBox ckbSelect = (row.FindControl("ckbSelect") as CheckBox);
            e.IsValid = (!ckbSelect.Checked || int.Parse(e.Value) > 0);
        }

        /// <summary>
        /// Evento _Click para el botón de enviar notificación
        /// </summary>
        protected void btnSendNotification_Click(object sender, EventArgs e)
        {
            // Page.IsValid includes the per-row custom validators, so one ticked row with a zero
            // selection blocks the whole send.
            if (!Page.IsValid)
                return;

            List<int> lstIdMaxMinEvents = new List<int>();
            int idMaxMinEvents;
            foreach (GridViewRow row in grdStocksUnderMinimum.Rows)
            {
                // The dropdown is parsed for every row, but only ticked rows with a positive id
                // are kept. For example, rows selecting 12 (ticked), 0 (ticked) and 7 (unticked)
                // yield [12].
                idMaxMinEvents = int.Parse((row.FindControl("ddlCurrentMerchandiseRequests") as DropDownList).SelectedValue);
                if ((row.FindControl("ckbSelect") as CheckBox).Checked && idMaxMinEvents > 0)
                    lstIdMaxMinEvents.Add(idMaxMinEvents);
            }
            // When no row qualifies, nothing is sent and no alert is shown. The alert appears only
            // when sendNotifications returns true.
            if (lstIdMaxMinEvents.Count > 0)
            {
                if (sendNotifications(lstIdMaxMinEvents))
                    ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), DateTime.Now.ToString(), "alert('" + Resources.SupplyTrack.NotificationSent + "');", true);
            }
        }

        /// <summary>
        /// Evento _Click para el botón de crear solicitud de movimiento
        /// </summary>
        protected void btnCreateNewRequest_Click(object sender, EventArgs e)
        {
            SupplyTrack.Objects.LoginInfo _login = SupplyTrackPage.getLoginInfo();
            IList<SupplyTrack.Objects.Inventory> lstInventories = new List<SupplyTrack.Objects.Inventory>();
            SupplyTrack.Objects.Inventory _inventory;
            foreach (GridViewRow _row in grdStocksUnderMinimum.Rows)
            {
                if ((_row.FindControl("ckbSelect") as CheckBox).Checked)
                {
                    _inventory = new global::SupplyTrack.Objects.Inventory();
                    _inventory.IdRelMaxMinConfigLocation = int.Parse((_row.FindControl("hdnIdRelMaxMinConfigLocation") as HiddenField).Value);
                    // The stock comes from the third cell's text, HTML-decoded and trimmed before
                    // decimal.Parse, which uses the current culture. Empty or non-numeric text
                    // throws.
                    _inventory.Stock = decimal.Parse(Server.HtmlDecode(_row.Cells[2].Text).Trim());
                    lstInventories.Add(_inventory);
                }
            }

            // Requests are created only when at least one row is ticked. The DirSitio app setting
            // is passed through as the site argument.
            if (lstInventories.Count > 0)
                if (createNewMerchandiseRequests(lstInventories, _login.Culture, _login.Login, _login.IdCompany, System.Configuration.ConfigurationSettings.AppSettings["DirSitio"]))
                    ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), DateTime.Now.ToString(), "alert('" + Resources.SupplyTrack.NotificationSent + "');", true);
        }
        #endregion

        #region Metodos públicos
        /// <summary>
        /// Bindea los datos al grid de la ventana emergente y la muestra
        /// </summary>
        public void bindAndShow(IEnumerable<int> inventoryIds)
        {
            // Appends each id plus a comma, then drops the final comma. For example, 4 and 9 give
            // "4,9," and then "4,9". With no ids the string stays empty.
            string _lstInventoryIds = string.Empty;
            foreach (int _id in inventoryIds)
            {
                _lstInventoryIds += _id +",";
            }
            if (_lstInventoryIds.EndsWith(","))
                _lstInventoryIds = _lstInventoryIds.Substring(0, _lstInventoryIds.Length - 1);

            this.grdStocksUnderMinimum.DataSource = this.getInventoryData(_lstInventoryIds);
            this.grdStocksUnderMinimum.DataBind();
            // Update pushes the rebound grid back during an async postback. The startup script
            // then opens the window on the client.
            this.udpStocksUnderMinimum.Update();

            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), DateTime.Now.ToString(), "wdwStocksUnderMinimum.Open();", true);
        }
        #endregion

        #region Metodos privados
        /// <summary>
        /// Funcón para obtener lostados de inventario
        /// </summary>
        private IList<SupplyTrack.Objects.Inventory> getInventoryData(string lstIdInventory)
        {
            SupplyTrack.Objects.LoginInfo _login = SupplyTrackPage.getLoginInfo();
            SupplyTrack.BLL.InventoryBLL _bll = new global::SupplyTrack.BLL.InventoryBLL(_login);
            SupplyTrack.Objects.InventoryFinder _finder = new global::SupplyTrack.Objects.InventoryFinder();
            IList<SupplyTrack.Objects.Inventory> _lstInventories = null;
            try
            {
                _finder.LstIdInventory = lstIdInventory;
                _finder.MaxMin = true;
                _finder.Culture = _login.Culture;
                // If the lookup throws, its message goes to lblMessages. The ?? below then returns
                // an empty list, so the grid binds with no rows.
                _lstInventories = _bll.SelectWithActiveMaxMinEvents(_finder);
            }
            catch (Exception _ex)
            {
                lblMessages.Text = SupplyTrackPage.getSupplyTrackErrorMessageWebMethod(_ex.Message);
            }
            return _lstInventories ?? new List<SupplyTrack.Objects.Inventory>();
        }

        /// <summary>
        /// Función para crear las solicitdes de movimiento
        /// </summary>
        private bool createNewMerchandiseRequests(IList<SupplyTrack.Objects.Inventory> lstInventories, string culture, string login, int compania, string site)
        {
            global::SupplyTrack.BLL.InventoryBLL _inventoryBLL = new global::SupplyTrack.BLL.InventoryBLL(SupplyTrackPage.getLoginInfo());

            try
            {
                _inventoryBLL.CreateMerchandiseRequests(lstInventories, culture, login, compania, site);
                // A non-empty MessageExeption is shown, followed by CorreosExeption when that is
                // also non-empty, and the method still returns true. Only an exception returns
                // false.
                if (_inventoryBLL.MessageExeption != string.Empty)
                    if (_inventoryBLL.CorreosExeption == string.Empty)
                        this.lblMessages.Text = _inventoryBLL.MessageExeption;
                    else
                        this.lblMessages.Text = _inventoryBLL.MessageExeption + _inventoryBLL.CorreosExeption;
            }
            catch (Exception ex)
            {
                this.lblMessages.Text = SupplyTrackPage.getSupplyTrackErrorMessageWebMethod(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Función para mandar notificaciones cuando se requiera
        /// </summary>
        private bool sendNotifications(List<int> lstIdMaxMinEvents)
        {
            global::SupplyTrack.BLL.MaxMinEventBLL _maxminBLL = new global::SupplyTrack.BLL.MaxMinEventBLL(SupplyTrackPage.getLoginInfo());
            SupplyTrack.Objects.LoginInfo _login = SupplyTrackPage.getLoginInfo();

            try
            {
                // Each id gets its own SendNotification call with the "Generar" action. Messages
                // are read only when that call returns true, and lblMessages is overwritten per
                // id, so only the last message remains. An exception stops the loop, so later ids
                // go unsent, and the method returns false even if earlier ids were sent.
                foreach (int idMaxMinEvents in lstIdMaxMinEvents)
                {
                    if (_maxminBLL.SendNotification(idMaxMinEvents, "Generar", _login.Culture, _login.Login, _login.IdCompany, System.Configuration.ConfigurationSettings.AppSettings["DirSitio"]))
                        if (_maxminBLL.MessageExeption != string.Empty)
                            if(_maxminBLL.CorreosExeption == string.Empty)
                                this.lblMessages.Text = _maxminBLL.MessageExeption;
                            else
                                this.lblMessages.Text = _maxminBLL.MessageExeption + _maxminBLL.CorreosExeption;
                }
            }
            catch (Exception ex)
            {
                lblMessages.Text = SupplyTrackPage.getSupplyTrackErrorMessageWebMethod(ex.Message);
                return false;
            }
            return true;
        }
        #endregion
    }
}
