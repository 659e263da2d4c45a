/*
 * Popup page that lists the HTS code history of one part, filtered by country. On first load it
 * fills the country dropdown from the catalog with a selected "-1" placeholder and sets the
 * heading from the part's company number. On every request, postbacks included, it reloads the
 * grid using the query-string part id and the selected country.
 */
#region Directivas
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Resources;
using System.Data.SqlClient;
using SupplyTrack.Tools;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.DAL;
#endregion

namespace SupplyTrack.WEB.Forms
{
    public class Pop_HistoricHTS : SupplyTrackPage
    {
        #region Variables

        protected HtmlGenericControl h1T;
        protected HtmlInputButton btnClose;
        protected DropDownList ddlCountry;
        protected GridView grdHTSHistoric;
        protected ResourceManager LocRM;

        /// <summary>
        /// A missing IdPart value becomes -1; a non-numeric value makes int.Parse throw.
        /// </summary>
        protected int IdPart { get { return int.Parse(Request.QueryString["IdPart"] ?? "-1"); } }

        #endregion

        #region Eventos

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Session["culture"] must be set, or ToString on null throws.
                DataTable tblCountry = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString,int.MinValue,1,true,Session["culture"].ToString()).Tables[0];
                LlenarCombo(this.ddlCountry, tblCountry, "Nombre", "IdCatalogo", true);

                ParteModelo partObj = new ParteModelo();
                ParteModeloDAL daoPar = new ParteModeloDAL();
                partObj = daoPar.Select(IdPart);

                h1T.InnerText = Resources.SupplyTrack.HistoricHTSPlant.Replace("{0}",partObj.NumeroCompania);
            }
            // Runs after the first-load block, so the dropdown already has a selected value; on
            // postback the posted selection drives the filter.
            LoadHistoric();                    
        }
        #endregion

        #region Metodos

        protected void LoadHistoric()
        {

            LoginInfo sLogin = getLoginInfo();
            RelMaterialHTSCodeBLL BLL = new RelMaterialHTSCodeBLL(sLogin);
            IList<RelMaterialHTSCode> lstHTS = new List<RelMaterialHTSCode>();

            // With the placeholder selected, -1 is passed as the country.
            lstHTS = BLL.GetByPart(IdPart, int.Parse(ddlCountry.SelectedValue),sLogin.Culture);
            grdHTSHistoric.DataSource = lstHTS;
            grdHTSHistoric.DataBind();
        }

        private void LlenarCombo(DropDownList Combo, DataTable tblTabla, string strTexto, string strValor,
            bool AgregarItem)
        {
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            Combo.DataSource = tblTabla;
            Combo.DataBind();
            if (AgregarItem)
            {
                string strItem = "(------)";
                // An empty table swaps the dashes for the localized NoRegistros text in
                // parentheses.
                if (tblTabla.Rows.Count == 0) strItem = "(" + LocRM.GetString("NoRegistros") + ")";
                Combo.Items.Add(strItem);
                // Items.Add(string) uses the text as value, so the value is overwritten afterwards
                // to make "-1" selectable.
                Combo.Items[Combo.Items.Count - 1].Value = "-1";
                Combo.SelectedValue = "-1";
            }
        }
        #endregion
    }
}
