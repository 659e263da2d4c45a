// Written for the build: the popup that ~/WEB/Forms/Pop_AddPedimentosFromSAT.aspx answers and no first-commit file holds.
// The SAT pedimento audit (Pag_SATPedimentoAudit) opens it from its summary's "create the missing documents" link with
// the filters of its search (Patente, Numero, Aduana, DataSource, FechaPagoInicial, FechaPagoFinal, ClaveDocumento,
// ClaveTipoOperacion, ReferenceGLOSADataStage). It lists the SAT's pedimentos of that search that SupplyTrack lacks
// (SATPedimentoBLL.GenerateSATAuditFinder and GetPedimentos_SAT_ML, as the audit does) and its Create makes each from the
// SAT's data (SATPedimentoBLL.CreatePedimentoBrimelorD, for the signed-in company), showing the status each got.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using Brimelor.Shared.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddPedimentosFromSAT : SupplyTrackPage
    {
        protected GridView grdPedimentos;
        protected Button btnCreate;
        protected Label lblResult;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                btnCreate.Text = Resources.SupplyTrack.Create;
                grdPedimentos.Columns[0].HeaderText = Resources.SupplyTrack.ImportExportForms;
                BindPedimentos();
            }
        }

        // The SAT's pedimentos of the audit's search that SupplyTrack does not hold.
        private IList<SATPedimento> MissingPedimentos()
        {
            LoginInfo li = getLoginInfo();
            SATPedimentoBLL bll = new SATPedimentoBLL(li);
            Entidad company = new EntidadBLL(li).Select(li.IdCompany);
            ResultMessages errors = new ResultMessages();
            SATPedimentoFinder finder = bll.GenerateSATAuditFinder(errors, Request.QueryString["Patente"], Request.QueryString["Numero"],
                Request.QueryString["Aduana"], Request.QueryString["DataSource"], Request.QueryString["FechaPagoInicial"],
                Request.QueryString["FechaPagoFinal"], Request.QueryString["ClaveDocumento"], Request.QueryString["ClaveTipoOperacion"],
                Request.QueryString["ReferenceGLOSADataStage"], company != null ? company.RFC : null, li.IdCompany);
            if (errors.HasErrors)
            {
                lblResult.Text = errors.ToSimpleList("<br/>", ResultType.Error);
                return new List<SATPedimento>();
            }
            return bll.GetPedimentos_SAT_ML(finder).Where(p => p.LeftValue != null && p.RightValue == null).Select(p => p.LeftValue).ToList();
        }

        private void BindPedimentos()
        {
            grdPedimentos.DataSource = MissingPedimentos();
            grdPedimentos.DataBind();
        }

        protected void btnCreate_Click(object sender, EventArgs e)
        {
            LoginInfo li = getLoginInfo();
            SATPedimentoBLL bll = new SATPedimentoBLL(li);
            List<string> results = new List<string>();
            foreach (SATPedimento pedimento in MissingPedimentos())
            {
                SATPedimentoProperties created = bll.CreatePedimentoBrimelorD(pedimento, li.IdCompany, 0, false, 0);
                results.Add(pedimento.NumeroPedimentoCompleto + ": " + (created != null ? created.PedimentoStatus + " " + created.ErrorMsg : string.Empty));
            }
            lblResult.Text = string.Join("<br/>", results.ToArray());
            BindPedimentos();
        }
    }
}
