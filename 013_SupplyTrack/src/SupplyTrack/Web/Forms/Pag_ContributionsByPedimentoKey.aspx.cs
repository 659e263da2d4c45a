/*
 * Code-behind for a page that links contribution items to a chosen pedimento key. On first load it
 * fills a drop-down with the keys and a checkbox list with all contributions. Picking a key checks
 * only the contributions already stored for that key. Apply replaces the stored set for the
 * selected key with whatever is checked. Each handler builds its own business-layer object from
 * the current login, because a fresh page instance handles every request and these fields start
 * out null on postbacks.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_ContributionsByPedimentoKey : SupplyTrackPage
    {
        /// <summary>
        /// Business-layer object for the key/contribution links; assigned in the first-load path
        /// and again in each handler before use.
        /// </summary>
        private ContribucionesXClavePedimentoBLL contribucionesXClavePedientoBLL;
        private ContribucionesXClavePedimento objContribucionesXClavePedimento;
        private IList<ContribucionesXClavePedimento> ltsContribuionesXClavePedimento;

        /// <summary>
        /// Lists are bound only on the first request; on postbacks the drop-down and checkbox list
        /// get their items back from view state.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                contribucionesXClavePedientoBLL = new ContribucionesXClavePedimentoBLL(getLoginInfo());
                cargaListas();
            }
        }

        /// <summary>
        /// Needs the business-layer field to be assigned first; Page_Load assigns it just before
        /// calling this.
        /// </summary>
        public void cargaListas()
        {     
            ddlPedimentosCodes.DataSource=contribucionesXClavePedientoBLL.GetClavesPedimento();
            ddlPedimentosCodes.DataBind();

            chkLstContributions.DataSource=contribucionesXClavePedientoBLL.GetHeaderContributions();
            chkLstContributions.DataBind();
        }

        /// <summary>
        /// Shows the stored contributions for the newly selected key: every box is cleared first,
        /// so checks left over from the previous key disappear.
        /// </summary>
        protected void ddlPedimentosCodes_SelectedIndexChanged(object sender, EventArgs e)
        {
            contribucionesXClavePedientoBLL = new ContribucionesXClavePedimentoBLL(getLoginInfo());
            objContribucionesXClavePedimento = new ContribucionesXClavePedimento();
            ltsContribuionesXClavePedimento = new List<ContribucionesXClavePedimento>();

            // The drop-down value is the key id, so it is converted to an int for the lookup.
            objContribucionesXClavePedimento.IdClavePedimento=Convert.ToInt32(ddlPedimentosCodes.SelectedValue);

            ltsContribuionesXClavePedimento =  contribucionesXClavePedientoBLL.GetContribucionsByIdClaveAndIdCompany(objContribucionesXClavePedimento);

            foreach (ListItem item in chkLstContributions.Items)
            {
                item.Selected = false;
            }

            // Each stored contribution is found by matching its IdContribucion, as text, against
            // the checkbox item values.
            foreach (ContribucionesXClavePedimento item in ltsContribuionesXClavePedimento)
            {
                ListItem chk=chkLstContributions.Items.FindByValue(item.IdContribucion.ToString());
                chk.Selected = true;
            }
       }

        /// <summary>
        /// Saves the checked contributions for the selected key as a full replacement.
        /// </summary>
        protected void btnAplicar_Click(object sender, EventArgs e)
        {
            contribucionesXClavePedientoBLL = new ContribucionesXClavePedimentoBLL(getLoginInfo());
            objContribucionesXClavePedimento = new ContribucionesXClavePedimento();
            List<int> lstSelectedIds = new List<int>();

            // Collects the integer values of checked items only; with nothing checked the list is
            // empty.
            foreach (ListItem item in chkLstContributions.Items)
            {
                if(item.Selected)
                   lstSelectedIds.Add(Convert.ToInt32(item.Value));
            }
           
            objContribucionesXClavePedimento.IdClavePedimento = Convert.ToInt32(ddlPedimentosCodes.SelectedValue);

            // The delete runs before the insert so the stored set ends up equal to the checked set
            // instead of growing. With two links stored and three boxes checked, the two are
            // removed and three are inserted.
            contribucionesXClavePedientoBLL.DeleteByIdClavePedimentoAndIdCompany(objContribucionesXClavePedimento);
            contribucionesXClavePedientoBLL.InsertarContribucionPorClave(lstSelectedIds, objContribucionesXClavePedimento);
        }
    }
}
