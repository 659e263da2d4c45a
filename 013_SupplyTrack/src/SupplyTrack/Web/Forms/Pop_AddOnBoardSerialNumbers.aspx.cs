/*
 * Popup for entering the serial numbers of the parts and models in one packing list, named by the
 * IdPackingList query value. On the first request Page_Load titles the page. It fills the
 * equipment labels and the transport document id from the packing list, then binds one outer grid
 * row per package identifier, each holding an inner grid of serial number text boxes.
 * btnApplicar_Click walks every inner row and saves each serial through PackageIdentifierBLL with
 * the stored transport document id. When no save failed, it reloads the opener window and closes
 * the popup. A hidden field carries that id from the first request to the apply postback.
 */
using System;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Microsoft.SqlServer.Server;
using System.Collections;
using System.Collections.Generic;

namespace SupplyTrack.WEB.Forms
{
    public class Pop_AddOnBoardSerialNumbers : SupplyTrackPage
    {
        /// <summary>
        /// Rebuilt on every request, postbacks included, because the apply handler reads resource
        /// strings through it for error messages.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;
        protected HtmlGenericControl lblTitulo;
        /// <summary>
        /// Holds the IdBL of the packing list between requests; it starts at -1 and keeps that
        /// value if the packing list lookup fails with a validation error.
        /// </summary>
        protected HiddenField idTransportDocument;
        protected HtmlInputButton btnClose;
        protected Label lblEquipmentNo;
        protected Label lbl_EquipmentNo;
        protected Label lblEquipment;
        protected Label lbl_Equipment;
        protected HtmlTable BoardTable;
        protected GridView grdBoard;
        protected Label lblMessage;
        protected Button btnApply;

        #region Page_Load

        protected void Page_Load(object sender, EventArgs e)
        {
            SupplyTrack.BLL.SecurityBLL slSec = new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]);
            // Entry needs role 895 or 1086; a user holding neither is redirected, and the response
            // ends.
            if (!slSec.IsInRole("895") && !slSec.IsInRole("1086"))
            {
                Response.Redirect("~/formas/noacceso.aspx?OcultarMenu=1");
            }
            // Role 1067 alone decides whether the apply button is shown, so a user may view the
            // serials without being able to save them.
            this.btnApply.Visible = slSec.IsInRole("1067");
           
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((String)Session["Culture"]);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((String)Session["Culture"]);
            LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
            // Cleared on every request so that a message from an earlier postback does not linger.
            this.lblMessage.Text = String.Empty;

            if (!IsPostBack)
            {
                loadlabels();
                // Set before EquipmentData so that a failed lookup leaves -1, a value int.Parse
                // accepts on apply, instead of an empty field.
                idTransportDocument.Value = "-1";
                EquipmentData();
                loadgrid();
            }
        }

        protected void loadlabels()
        {
            lblTitulo.InnerText = LocRM.GetString("Numerosseserieembarcados");
            this.btnApply.Text = LocRM.GetString("Aplicar");
            this.lblEquipmentNo.Text = LocRM.GetString("NoEquipo");
            this.lblEquipment.Text = LocRM.GetString("Equipo");
            this.grdBoard.Columns[0].HeaderText = LocRM.GetString("Empaque");
            this.grdBoard.Columns[1].HeaderText = LocRM.GetString("NumeroFactura");
            this.grdBoard.Columns[2].HeaderText = LocRM.GetString("Item");
            // Column 3 joins the two resource strings with " / ".
            this.grdBoard.Columns[3].HeaderText = LocRM.GetString("Parte") + " / " + LocRM.GetString("Modelo");
            this.grdBoard.Columns[4].HeaderText = LocRM.GetString("Descripcion");
            this.grdBoard.Columns[5].HeaderText = LocRM.GetString("Quantity");
            this.grdBoard.Columns[6].HeaderText = LocRM.GetString("UMC");
            this.grdBoard.Columns[7].HeaderText = LocRM.GetString("NumeroSerie");
        }
        #endregion

        #region EquipmentData
        /// <summary>
        /// Reads the packing list by IdPackingList and uses the first result for the transport
        /// document id and both equipment labels.
        /// </summary>
        protected void EquipmentData()
        {
            SupplyTrack.Objects.LoginInfo slInfo = new SupplyTrack.Objects.LoginInfo()
            {
                Culture = Session["culture"].ToString(),
                Login = Session["Login"].ToString(),
                IdCompany = int.Parse(Session["IdCompania"].ToString())
            };
            SupplyTrack.BLL.PackingListBLL slPackingList = new SupplyTrack.BLL.PackingListBLL(slInfo);
            try
            {
                System.Collections.Generic.IList<SupplyTrack.Objects.PackingList> slPackingLists = new System.Collections.Generic.List<SupplyTrack.Objects.PackingList>();
                SupplyTrack.Objects.PackingListFinder slFinder = new SupplyTrack.Objects.PackingListFinder();
                // A missing or non-numeric IdPackingList makes int.Parse throw an exception that
                // the validation catch below does not handle.
                slFinder.IdPackingList = int.Parse(Request.QueryString["IdPackingList"]);
                slFinder.Culture = Session["culture"].ToString();
                slPackingLists = slPackingList.Select(slFinder);
                // Only the first returned packing list is used; an empty result fails on the
                // index, outside the validation catch.
                this.idTransportDocument.Value = slPackingLists[0].IdBL.ToString();
                this.lbl_EquipmentNo.Text = slPackingLists[0].EquipmentNumber;
                this.lbl_Equipment.Text = slPackingLists[0].EquipmentType;
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException Ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(Ex.Message);
            }
        
        }
        #endregion

        #region loadgrid
        /// <summary>
        /// Loads the part and model serial numbers of the packing list and binds them to the outer
        /// grid; if the lookup fails with a validation error, the empty list is bound instead.
        /// </summary>
        protected void loadgrid()
        {
            
            SupplyTrack.Objects.LoginInfo slInfo = new SupplyTrack.Objects.LoginInfo()
            {
                Culture = Session["culture"].ToString(),
                Login = Session["Login"].ToString(),
                IdCompany = int.Parse(Session["IdCompania"].ToString())
            };
            SupplyTrack.BLL.PackingListBLL slPackingList = new SupplyTrack.BLL.PackingListBLL(slInfo);
            System.Collections.Generic.IList<SupplyTrack.Objects.PackageIdentifier> slPackageIntentifiers = new System.Collections.Generic.List<SupplyTrack.Objects.PackageIdentifier>();
            try
            {
                slPackageIntentifiers = slPackingList.SelectPartModelSerialNumbers(int.Parse(Request.QueryString["IdPackingList"]));
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException Ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(Ex.Message);
            }
            this.grdBoard.DataSource = slPackageIntentifiers;
            this.grdBoard.DataBind();
            // With no rows there is nothing to save, so apply is disabled; Enabled is kept in view
            // state across postbacks.
            if (slPackageIntentifiers.Count == 0) this.btnApply.Enabled = false;
            
        }

        #endregion

        #region btnApplicar_Click

        protected void btnApplicar_Click(object sender, EventArgs e)
        {
            SupplyTrack.Objects.LoginInfo slInfo = new SupplyTrack.Objects.LoginInfo();
            slInfo.Culture = Session["culture"].ToString();
            slInfo.Login = Session["Login"].ToString();
            slInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());

            int errors = 0;
            SupplyTrack.BLL.PackageIdentifierBLL slPackageIdentifier = new SupplyTrack.BLL.PackageIdentifierBLL(slInfo);
            // Each outer row holds an inner grid named grdSerialNumber; each inner row pairs the
            // id label lblSerialNumber with the editable txtSerialNumber.
            for (int i = 0; i < grdBoard.Rows.Count; i++) // loop through all rows of the gridview
            {
                GridView slGrdSerialNumber = grdBoard.Rows[i].FindControl("grdSerialNumber") as GridView;
                // One object per outer row is overwritten for each inner row before it is passed
                // to UpdatePartModelSerialNumber.
                SupplyTrack.Objects.RelPackageIdentifierSerialNumber slSerialNumbers = new SupplyTrack.Objects.RelPackageIdentifierSerialNumber();

                for (int x = 0; x < slGrdSerialNumber.Rows.Count; x++)
                {
                    TextBox slSerialNumber = slGrdSerialNumber.Rows[x].FindControl("txtSerialNumber") as TextBox;
                    Label slIdSerialNumber = slGrdSerialNumber.Rows[x].FindControl("lblSerialNumber") as Label;
                    // The label text must be an integer id; int.Parse sits outside the try, so a
                    // bad value stops the whole loop.
                    slSerialNumbers.IdSerialNumber = int.Parse(slIdSerialNumber.Text);
                    slSerialNumbers.SerialNumber = slSerialNumber.Text;
                    try
                    {
                        // Each serial is saved with the transport document id kept in the hidden
                        // field since the first request.
                        slPackageIdentifier.UpdatePartModelSerialNumber(slSerialNumbers, int.Parse(idTransportDocument.Value));
                    }
                    catch (Exception Ex)
                    {
                        // A message starting with "1" is used as a resource key, so a message such
                        // as "1001" shows that localized string; any other message is shown raw
                        // after a location prefix. Either way the loop continues, and only the
                        // last error stays on the label.
                        if (Ex.Message.StartsWith("1"))
                            this.lblMessage.Text = LocRM.GetString(Ex.Message);
                        else
                            this.lblMessage.Text = "Error - Tier:BLL; Location:Pop_AddOnBoardSerialNumbers.aspx.cs; Method:PackageIdentifierBLL.UpdatePartModelSerialNumber;\n" + Ex.Message;
                        errors++;
                    }
                }
            }
            // Only when every save succeeded does the script post back the opener with event
            // target 'Reload' and close the popup; any error keeps the popup open with its
            // message.
            if (errors == 0)
            {
                if (!this.ClientScript.IsClientScriptBlockRegistered("onWindowClose"))
                    this.ClientScript.RegisterClientScriptBlock(this.GetType(), "Ejecucion", "window.opener.__doPostBack('Reload', 1 ); window.close();", true);
            }
        }

        #endregion btnApplicar_Click
    }
}
