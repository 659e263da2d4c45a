/*
 * Test page whose button loads the current company's keys. When at least one exists, it passes the
 * first key and the Aduana, Patente and Pedimento text box values to
 * VucemBLL.TransferPedimentoCompleto.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Brimelor.Shared.Tools;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.Test
{
    public partial class TransferPedimentoCompleto : TestPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            VucemBLL blVucem = new VucemBLL(CurrentLoginInfo);

            CompanyKeyDAL cmDAL = new CompanyKeyDAL();

            CompanyKeyFinder cd = new CompanyKeyFinder();
            cd.IdCompany = CurrentLoginInfo.IdCompany;
            IList<CompanyKey> result = cmDAL.SelectAllCompanyKey(cd);
            // When the company has no key, the click does nothing.
            if (result.Count > 0)
            {
                CompanyKey objData = result[0];

                ResultMessages resultado = new ResultMessages();

                blVucem.TransferPedimentoCompleto(objData, Aduana.Text, Patente.Text, Pedimento.Text, resultado);
            }
        }
    }
}
