/*
 * Popup that lists insurances in an Obout grid. On first load it checks role 1169, builds an
 * InsuranceFinder from the query string (company and type), and binds the BLL result to the grid.
 * An optional prefix filter on InsuranceNumber can be added. When controlClientId is given, it
 * also registers a script built by Script.onSelectRecordGridObout from that control id and the
 * IdInsurance field.
 */
using System;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using Obout.Grid;
using SupplyTrack.WEB.Scripts;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchInsurance : SupplyTrackPage
    {
        protected int IdCompany
        {
            get
            {
                string v_IdCompany = Request.QueryString["IdCompany"];
                // Falls back to the logged-in user's company when the query string has no
                // IdCompany. A value that is present but not numeric makes int.Parse throw a
                // FormatException.
                if (v_IdCompany == null)
                {
                    v_IdCompany = getLoginInfo().IdCompany.ToString();
                }
                return int.Parse(v_IdCompany);
            }
        }

        protected string InsuranceType
        {
            get
            {
                // Reads InsuranceType, then Type, and yields an empty string when neither key is
                // present.
                return Request.QueryString["InsuranceType"] ?? Request.QueryString["Type"] ?? string.Empty;
            }
        }

        protected string FilterExpression
        {
            get
            {
                // Builds a prefix match, so a filterParam of abc becomes InsuranceNumber like
                // 'abc%'. Each single quote is doubled, so a value like O'Hara stays inside the
                // literal as O''Hara.
                if (Request.QueryString["filterParam"] == null)
                    return string.Empty;
                else
                    return "InsuranceNumber like '" + Request.QueryString["filterParam"].Replace("'", "''") + "%'";
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every request, postbacks included. The key check registers the block at most
            // once, and only when a target control id is supplied.
            if (!Page.ClientScript.IsClientScriptBlockRegistered("onSelectRecordGridObout")
                && Request.QueryString["controlClientId"] != null)
            {
                Script v_Script = new Script();
                Page.ClientScript.RegisterClientScriptBlock(GetType(), "onSelectRecordGridObout",
                    v_Script.onSelectRecordGridObout(Request.QueryString["controlClientId"].ToString(), "IdInsurance"), true);
            }

            if (!IsPostBack)
            {
                // The role check comes before loading, so a user without role 1169 is redirected
                // before any insurance query runs.
                setSecuritySettings();
                try
                {
                    Title = Resources.SupplyTrack.Search + " " + Resources.SupplyTrack.Insurance;

                    InsuranceBLL v_BLLInsurance = new InsuranceBLL(getLoginInfo());
                    InsuranceFinder v_Filter = new InsuranceFinder();
                    v_Filter.IdCompany = IdCompany;
                    v_Filter.InsuranceType = InsuranceType;

                    var v_Insurances = v_BLLInsurance.Select(v_Filter);

                    gridInsurances.FilterExpression = FilterExpression;
                    gridInsurances.DataSource = v_Insurances;
                    gridInsurances.DataBind();
                }
                catch (Exceptions.SupplyTrackValidationException x)
                {
                    ((System.Web.UI.WebControls.Label)Master.FindControl("lblError")).Text = getSupplyTrackErrorMessage(x.Message);
                }
            }
        }

        private void setSecuritySettings()
        {
            SecurityBLL v_BLLSecurity = new SecurityBLL(getLoginInfo());
            try
            {
                if (!v_BLLSecurity.IsInRole("1169")) Response.Redirect("~/formas/noacceso.aspx", true);
            }
            catch (Exceptions.SupplyTrackValidationException x)
            {
                ((System.Web.UI.WebControls.Label)Master.FindControl("lblError")).Text = getSupplyTrackErrorMessage(x.Message);
            }
        }
    }
}
