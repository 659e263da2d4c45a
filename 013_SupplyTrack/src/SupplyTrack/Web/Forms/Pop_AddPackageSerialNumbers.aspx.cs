/*
 * Popup for entering one serial number per package of a packing list, named by the IdPackingList
 * query value. On the first request Page_Load titles the page, shows the equipment number and type
 * of the packing list, and binds the packages that take a serial number into a grid of text boxes.
 * btnApply_Click rebuilds a PackageIdentifier from each grid row and saves it through
 * PackageIdentifierBLL. When no save failed, it reloads the opener window and closes the popup.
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
    public class Pop_AddPackageSerialNumbers : SupplyTrackPage
    {
        /// <summary>
        /// Rebuilt on every request, since the header texts and localized messages are read through
        /// it.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;
        protected HtmlGenericControl lblTitulo;
        protected HtmlInputButton btnClose;
        protected Label lblEquipmentNo;
        protected Label lbl_EquipmentNo;
        protected Label lblEquipment;
        protected Label lbl_Equipment;
        protected HtmlTable SerialNumberTable;
        protected GridView grdSerialNumber;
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
            // Role 1067 alone decides whether the apply button is shown.
            this.btnApply.Visible = slSec.IsInRole("1067");
           
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((String)Session["Culture"]);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((String)Session["Culture"]);
            LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
            // Cleared on every request so that an earlier message does not linger after a
            // postback.
            lblMessage.Text = String.Empty;

            // Postbacks skip loading, so the grid rows and the text typed into them come back
            // through view state for the apply handler.
            if (!IsPostBack)
            {
                loadlabels();
                EquipmentData();
                loadgrid();
            }
        }

        protected void loadlabels()
        {
            lblTitulo.InnerText = LocRM.GetString("Numerosdeseriedeempaques");
            this.btnApply.Text = LocRM.GetString("Aplicar");
            this.lblEquipmentNo.Text = LocRM.GetString("NoEquipo");
            this.lblEquipment.Text = LocRM.GetString("Equipo");
            this.grdSerialNumber.Columns[0].HeaderText = LocRM.GetString("Empaque");
            this.grdSerialNumber.Columns[1].HeaderText = LocRM.GetString("NumeroSerie");
        }
        #endregion

        #region EquipmentData
        /// <summary>
        /// Fills only the equipment labels from the first packing list returned; an empty result
        /// fails on the index, outside the validation catch.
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
                // the catch below does not handle.
                slFinder.IdPackingList = int.Parse(Request.QueryString["IdPackingList"]);
                slFinder.Culture = Session["culture"].ToString();
                slPackingLists = slPackingList.Select(slFinder);
                this.lbl_EquipmentNo.Text = slPackingLists[0].EquipmentNumber;
                this.lbl_Equipment.Text = slPackingLists[0].EquipmentType;
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException Ex)
            {
                this.lblMessage.Text = getSupplyTrackErrorMessage(Ex.Message);
            }
        }
        #endregion

        #region loadgrid
        /// <summary>
        /// Loads the packages of the packing list that carry a serial number and binds one grid row
        /// per package.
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
                slPackageIntentifiers = slPackingList.SelectPackagesWithSerialNumber(int.Parse(Request.QueryString["IdPackingList"]));
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException Ex)
            {
                this.lblMessage.Text = getSupplyTrackErrorMessage(Ex.Message);
            }
            // A failed lookup binds the empty list, which gives no rows and disables apply below.
            this.grdSerialNumber.DataSource = slPackageIntentifiers;
            this.grdSerialNumber.DataBind();
            // Enabled is kept in view state, so the button stays disabled across postbacks.
            if (slPackageIntentifiers.Count == 0) this.btnApply.Enabled = false;
            
        }

        #endregion

        #region btnApply_Click

        protected void btnApply_Click(object sender, EventArgs e)
        {
            SupplyTrack.Objects.LoginInfo slInfo = new SupplyTrack.Objects.LoginInfo();
            slInfo.Culture = Session["culture"].ToString();
            slInfo.Login = Session["Login"].ToString();
            slInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
            int errors = 0;

            SupplyTrack.BLL.PackageIdentifierBLL slPackageIdentifier = new SupplyTrack.BLL.PackageIdentifierBLL(slInfo);
            for (int i = 0; i < grdSerialNumber.Rows.Count; i++)
            {
                // A new object per row carries only FullNumber, SerialNumber and
                // IdPackageIdentifier into Update.
                SupplyTrack.Objects.PackageIdentifier slPackage = new SupplyTrack.Objects.PackageIdentifier();
                // FullNumber is the text of the first cell of the row.
                slPackage.FullNumber = grdSerialNumber.Rows[i].Cells[0].Text;
                TextBox slSerialNumber = grdSerialNumber.Rows[i].FindControl("txtSerialNumber") as TextBox;
                Label slIdPackageIdentifier = grdSerialNumber.Rows[i].FindControl("lblIdPackageIdentifier") as Label;
                slPackage.SerialNumber = slSerialNumber.Text;
                // The label must hold an integer; int.Parse sits outside the try, so a bad value
                // stops the loop before any later row is sent.
                slPackage.IdPackageIdentifier = int.Parse(slIdPackageIdentifier.Text);
                try
                {
                    slPackageIdentifier.Update(slPackage);
                }
                catch (SupplyTrack.Exceptions.SupplyTrackValidationException Ex)
                {
                    // A validation failure shows its message and moves on to the next row; a later
                    // failure overwrites the message.
                    this.lblMessage.Text = getSupplyTrackErrorMessage(Ex.Message);
                    errors++;
                }
                catch (Exception Ex)
                {
                    // Any other exception is rethrown, so the rows after it are never sent to
                    // Update and the popup stays open.
                    errors++;
                    throw Ex;
                }
            }
            // Only when every row saved does the script post back the opener with event target
            // 'Reload' and close the popup.
            if (errors == 0)
            {
                if (!this.ClientScript.IsClientScriptBlockRegistered("onWindowClose"))
                    this.ClientScript.RegisterClientScriptBlock(this.GetType(), "Ejecucion", "window.opener.__doPostBack('Reload', 1 ); window.close();", true);
            }
         
        }

        #endregion btnApply_Click
    }
}
