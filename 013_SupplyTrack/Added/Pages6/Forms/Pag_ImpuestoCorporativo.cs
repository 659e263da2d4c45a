// Written for the build: no first-commit file holds the page class Pag_ImpuestoCorporativo, the corporate-tax report
// (module 19, menu "Corporate tax", right 11908). Its parts are the first commit's: ImpuestoCorporativoBLL gathers a
// period's pedimentos and their IVA, and ImpresionDocumentos' case "IC" prints the data set the page leaves in
// Session["ImporteCorp"] (../Reportes/ImpuestoCorporativo.rpt). Search takes the finder's filters (the payment period, and
// the aduana and section selectPedimentoWeb also reads) and chains the BLL's methods: the GLOSA data stage's pedimentos
// with their general data (GetDataGeneral, with the company's alternative addresses), the rectifications and the SAT web's
// pedimentos with their IVA (AddIVAPedimento), the IVA of the period on the web and in SupplyTrack (selectSumIVAGLOSAWeb,
// selectSumIVAML) and the totals (GetTableTotales); Print leaves them as a data set and opens ImpresionDocumentos.aspx?Tipo=IC.
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_ImpuestoCorporativo : SupplyTrackPage
    {
        protected Label lblTitle;
        protected Label lblDateFrom;
        protected TextBox txtDateFrom;
        protected Label lblDateTo;
        protected TextBox txtDateTo;
        protected Label lblAduana;
        protected TextBox txtAduana;
        protected Label lblSeccion;
        protected TextBox txtSeccion;
        protected Button btnSearch;
        protected Button btnPrint;
        protected Label lblMessage;
        protected GridView grdPedimentos;
        protected GridView grdRectificaciones;
        protected Label lblSumIVAGLOSAWeb;
        protected Label lblSumIVAML;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                lblTitle.Text = Resources.SupplyTrack.Period;
                lblDateFrom.Text = Resources.SupplyTrack.FromDate;
                lblDateTo.Text = Resources.SupplyTrack.ToDate;
                lblAduana.Text = Resources.SupplyTrack.Customs;
                lblSeccion.Text = Resources.SupplyTrack.Section;
                btnSearch.Text = Resources.SupplyTrack.Search;
                btnPrint.Text = Resources.SupplyTrack.btnPrint;
                string[] headers = { Resources.SupplyTrack.CompanyKey, Resources.SupplyTrack.Patent, Resources.SupplyTrack.Pediment,
                    Resources.SupplyTrack.Customs, Resources.SupplyTrack.Section, Resources.SupplyTrack.FechaPago, Resources.SupplyTrack.CustomValue,
                    Resources.SupplyTrack.IGIWeb, Resources.SupplyTrack.DTA, Resources.SupplyTrack.IVA, Resources.SupplyTrack.WebIVA,
                    Resources.SupplyTrack.BrimelorIVA, Resources.SupplyTrack.Total, Resources.SupplyTrack.Supplier };
                for (int i = 0; i < headers.Length; i++)
                    grdPedimentos.Columns[i].HeaderText = headers[i];
                headers = new string[] { Resources.SupplyTrack.Patent, Resources.SupplyTrack.Pediment, Resources.SupplyTrack.Customs,
                    Resources.SupplyTrack.PatentOriginal, Resources.SupplyTrack.OriginalPedimento, Resources.SupplyTrack.OriginalCustoms,
                    Resources.SupplyTrack.FechaPago, Resources.SupplyTrack.IVA };
                for (int i = 0; i < headers.Length; i++)
                    grdRectificaciones.Columns[i].HeaderText = headers[i];
                grdRectificaciones.Caption = Resources.SupplyTrack.Rectificaciones;
            }
        }

        /// <summary>The finder of the filters typed: null (and the message shown) when a date of the period is not valid.</summary>
        private ImpuestoCorporativoFinder GetFinder()
        {
            DateTime dateFrom, dateTo;
            if (!DateTime.TryParse(txtDateFrom.Text, out dateFrom) || !DateTime.TryParse(txtDateTo.Text, out dateTo))
            {
                lblMessage.Text = Resources.SupplyTrack.InvalidDate;
                return null;
            }
            ImpuestoCorporativoFinder finder = new ImpuestoCorporativoFinder();
            finder.PaymentDateFrom = dateFrom;
            finder.PaymnetDateTo = dateTo;
            finder.Aduana = txtAduana.Text.Trim();
            finder.Seccion = txtSeccion.Text.Trim();
            return finder;
        }

        /// <summary>The period's pedimentos as the BLL chains them: the data set ImpresionDocumentos prints (the general
        /// list, the rectifications and the totals), or null when the period holds no pedimento.</summary>
        public static DataSet GetImpuestoCorporativo(LoginInfo li, ImpuestoCorporativoFinder finder, out decimal? sumIVAGLOSAWeb, out decimal? sumIVAML)
        {
            ImpuestoCorporativoBLL bll = new ImpuestoCorporativoBLL(li);
            DateTime dateFrom = finder.PaymentDateFrom.Value, dateTo = finder.PaymnetDateTo.Value;
            IList<AlternativeAddress> alternativeAddresses = new EntidadBLL(li).SelectCompanyAlternativeAddresses();

            IList<ImpuestoCorporativo> general = bll.GetDataGeneral(bll.selectPedimentoGLOSAData(finder), dateFrom, dateTo, alternativeAddresses);
            IList<ImpuestoCorporativo> rectificaciones = bll.AddIVAPedimento(bll.selectRectificacionesGLOSA(finder), dateFrom, dateTo);
            IList<ImpuestoCorporativo> web = bll.AddIVAPedimento(bll.selectPedimentoWeb(finder), dateFrom, dateTo);
            sumIVAGLOSAWeb = bll.selectSumIVAGLOSAWeb(finder);
            sumIVAML = bll.selectSumIVAML(finder);
            if (general.Count == 0 && rectificaciones.Count == 0 && web.Count == 0)
                return null;

            IList<ImpuestoCorporativo> faltantes = bll.RemoveDuplicates(bll.GetFaltanteWeb(web), rectificaciones);
            IList<ImpuestoCorporativo> glosaWeb = bll.GetGLOSAWeb(web);
            DataSet ds = new DataSet();
            DataTable table = bll.ConvertListToDatatable(general);
            table.TableName = "ImpuestoCorporativo";
            ds.Tables.Add(table);
            table = bll.ConvertListToDatatable(rectificaciones);
            table.TableName = "Rectificaciones";
            ds.Tables.Add(table);
            table = bll.GetTableTotales(general, rectificaciones, faltantes, glosaWeb, finder);
            table.TableName = "Totales";
            ds.Tables.Add(table);
            return ds;
        }

        private DataSet Search()
        {
            lblMessage.Text = string.Empty;
            lblSumIVAGLOSAWeb.Text = string.Empty;
            lblSumIVAML.Text = string.Empty;
            grdPedimentos.DataSource = null;
            grdRectificaciones.DataSource = null;
            ImpuestoCorporativoFinder finder = GetFinder();
            DataSet ds = null;
            if (finder != null)
            {
                decimal? sumIVAGLOSAWeb, sumIVAML;
                ds = GetImpuestoCorporativo(getLoginInfo(), finder, out sumIVAGLOSAWeb, out sumIVAML);
                if (ds == null)
                    lblMessage.Text = Resources.SupplyTrack.NoResults;
                else
                {
                    grdPedimentos.DataSource = ds.Tables["ImpuestoCorporativo"];
                    grdRectificaciones.DataSource = ds.Tables["Rectificaciones"];
                    lblSumIVAGLOSAWeb.Text = Resources.SupplyTrack.WebIVA + ": " + (sumIVAGLOSAWeb ?? 0).ToString("N2");
                    lblSumIVAML.Text = Resources.SupplyTrack.BrimelorIVA + ": " + (sumIVAML ?? 0).ToString("N2");
                }
            }
            grdPedimentos.DataBind();
            grdRectificaciones.DataBind();
            return ds;
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Search();
        }

        protected void btnPrint_Click(object sender, EventArgs e)
        {
            DataSet ds = Search();
            if (ds == null)
                return;
            Session["ImporteCorp"] = ds;
            string period = txtDateFrom.Text.Trim() + " - " + txtDateTo.Text.Trim();
            ClientScript.RegisterStartupScript(GetType(), "printIC", "window.open('../../Formas/ImpresionDocumentos.aspx?Tipo=IC&Format=1&Period="
                + Uri.EscapeDataString(period) + "','IC','location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
        }
    }
}
