// Written for the build: the entity search popup that ~/WEB/Forms/Pop_SearchEntity.aspx answers and no first-commit file
// holds. Its openers (the SupplyTrackSearchEntity control, Pag_SearchCargoRelease, Pop_SearchNotShippedMerchandise,
// Pop_SearchMerchandiseWWithdrawal and the like) pass controlClientId, the entity type (Param, or SelectType from the
// control: C, P, L, T, A, M, S, AS, AEC, SS; X is every type) and filterParam (the number typed so far); the chosen row
// hands back its IdEntidad to the opener, which posts back with it (onSelectRecordGridObout), as Pop_SearchInsurance does.
using System;
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.WEB.Scripts;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchEntity : SupplyTrackPage
    {
        protected System.Web.UI.WebControls.Label lblMessages;
        protected Obout.Grid.Grid grdEntities;

        protected string EntityType
        {
            get
            {
                string v_Type = Request.QueryString["Param"] ?? Request.QueryString["SelectType"] ?? string.Empty;
                return v_Type == "X" ? string.Empty : v_Type;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!ClientScript.IsClientScriptBlockRegistered("onSelectRecordGridObout")
                && Request.QueryString["controlClientId"] != null)
                ClientScript.RegisterClientScriptBlock(GetType(), "onSelectRecordGridObout",
                    new Script().onSelectRecordGridObout(Request.QueryString["controlClientId"].ToString(), "IdEntidad"), true);

            if (!IsPostBack)
            {
                try
                {
                    LoginInfo v_LoginInfo = getLoginInfo();
                    EntidadFinder v_Finder = new EntidadFinder();
                    v_Finder.IdCompania = v_LoginInfo.IdCompany;
                    v_Finder.Culture = v_LoginInfo.Culture;
                    v_Finder.TipoEntidad = EntityType;

                    IList<Entidad> v_Entities = new EntidadBLL(v_LoginInfo).Select(v_Finder);

                    if (Request.QueryString["filterParam"] != null)
                        grdEntities.FilterExpression = "NumeroEntidad like '" + Request.QueryString["filterParam"].Replace("'", "''") + "%'";
                    grdEntities.DataSource = v_Entities;
                    grdEntities.DataBind();
                }
                catch (Exceptions.SupplyTrackValidationException x)
                {
                    ((System.Web.UI.WebControls.Label)Master.FindControl("lblError")).Text = getSupplyTrackErrorMessage(x.Message);
                }
            }
        }
    }
}
