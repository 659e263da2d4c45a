/*
 * Code-behind for a popup that lists the FIEL entries of one company in a paged grid, filtered by
 * code, RFC and an active flag. The company comes from the IdEntidad query string. Every search,
 * clear or page change rebinds the grid by querying again with the current filter values.
 */
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_CompanyFiel : SupplyTrackPage
    {

        #region Properties

        /// <summary>
        /// Read from the query string on each access. A missing value gives -1, and a non-numeric
        /// value makes int.Parse throw FormatException.
        /// </summary>
        private int IdEntidad
        {
            get
            {
                if (Request.QueryString["IdEntidad"] != null)
                {
                    return int.Parse(Request.QueryString["IdEntidad"].ToString());
                }
                else
                {
                    return -1;
                }
            }
        }
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            // Binds only on the first request; on postback the button and paging handlers do the
            // rebinding.
            if (!IsPostBack)
            {
                BindData_RFC();
            }
            LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
        }

        protected void BindData_RFC()
        {
            FielBLL dir = new FielBLL(LoginInfo.CurrentLoginInfo);
            FIEL finderParam = new FIEL();
            finderParam.Active = chbActivo.Checked;
            // Blank text boxes become null in the filter rather than empty strings.
            finderParam.Code = string.IsNullOrEmpty(txtClave.Text) ? null : txtClave.Text;
            finderParam.RFC = string.IsNullOrEmpty(txtRFC.Text) ? null : txtRFC.Text;
            finderParam.IdCompany = IdEntidad;

            IList<FIEL> rfc = dir.SelectFielesByIdCompany(finderParam);
            gvFieles.DataSource = rfc;
            gvFieles.DataBind();
        }

        protected void gvFieles_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The new page index is set before rebinding, so the grid shows that page of the fresh
            // query.
            gvFieles.PageIndex = e.NewPageIndex;
            BindData_RFC();
        }

        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            txtClave.Text = "";
            txtRFC.Text = "";
            // Clearing leaves the checkbox checked, not unchecked, before the fresh search.
            chbActivo.Checked = true;
            BindData_RFC();
        }

        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            BindData_RFC();
        }

    }
}
