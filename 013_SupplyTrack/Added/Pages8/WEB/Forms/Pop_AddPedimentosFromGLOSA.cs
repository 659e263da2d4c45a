// Written for the build: the popup that ~/WEB/Forms/Pop_AddPedimentosFromGLOSA.aspx answers and no first-commit file
// holds. The GLOSA audit (Pag_AuditGLOSA) opens it from its summary's "create the missing documents" link with the load
// (IdFile) or the payment dates searched (DateIni, DateEnd), and the pedimento layout upload (Pag_UploadPedimentoFromLayout)
// with the pedimentos it read (Values: patent, customs office and section, number, each ended by "|"). It lists those
// pedimentos (GLOSABLL.SelectGLOSAPedimentos, GetPedimentosByDate) and its Create hands them to
// GLOSABLL.CreatePedimentoAutomatically, which creates from the loaded data the ones SupplyTrack lacks; the counts it
// gives back are shown, and each pedimento's status (ST_SelectPedimentoFromGLOSA: G in SupplyTrack, R not).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddPedimentosFromGLOSA : SupplyTrackPage
    {
        protected GridView grdPedimentos;
        protected Button btnCreate;
        protected Label lblResult;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                btnCreate.Text = Resources.SupplyTrack.Create;
                grdPedimentos.Columns[0].HeaderText = Resources.SupplyTrack.Patente;
                grdPedimentos.Columns[1].HeaderText = Resources.SupplyTrack.Aduana;
                grdPedimentos.Columns[2].HeaderText = Resources.SupplyTrack.ImportExportForms;
                grdPedimentos.Columns[4].HeaderText = Resources.SupplyTrack.Status;
                BindPedimentos(LoadedPedimentos());
            }
        }

        // The pedimentos the opener names, as CreatePedimentoAutomatically takes them (the load's data and its contributor).
        private IList<GLOSAFinder> LoadedPedimentos()
        {
            GLOSABLL bll = new GLOSABLL(getLoginInfo());
            IList<GLOSA> rows = new List<GLOSA>();
            int idFile;
            DateTime dateIni, dateEnd;
            if (int.TryParse(Request.QueryString["IdFile"], out idFile))
                rows = bll.SelectGLOSAPedimentos(new GLOSAFinder { IdFileLoaded = idFile });
            else if (DateTime.TryParse(Request.QueryString["DateIni"], out dateIni) && DateTime.TryParse(Request.QueryString["DateEnd"], out dateEnd))
                rows = bll.GetPedimentosByDate(dateIni, dateEnd);
            else
                foreach (string value in (Request.QueryString["Values"] ?? string.Empty).Split('|'))
                    if (value.Length >= 14)
                        rows.Add(new GLOSA { Patente = value.Substring(0, 4), CustomSection = value.Substring(4, 3), Pedimento = value.Substring(7) });

            return (rows ?? new List<GLOSA>()).Select(r => new GLOSAFinder
            {
                IdField = idFile > 0 ? idFile : r.IdField,
                Patente = r.Patente,
                CustomSection = r.CustomSection,
                Pedimento = r.Pedimento,
                RFC = r.RFC,
                ContributorName = r.ContributorName,
                ContributorCP = r.ContributorCP,
                ContributorStreet = r.ContributorStreet,
                CommitChanges = true
            }).ToList();
        }

        private void BindPedimentos(IList<GLOSAFinder> pedimentos)
        {
            GLOSABLL bll = new GLOSABLL(getLoginInfo());
            grdPedimentos.DataSource = pedimentos.Select(p =>
            {
                GLOSAPedimentoProperties status = p.IdField > 0 ? bll.ST_SelectPedimentoFromGLOSA(p) : null;
                return new { p.Patente, p.CustomSection, p.Pedimento, p.RFC, Status = status != null ? status.PedimentoStatus : string.Empty };
            }).ToList();
            grdPedimentos.DataBind();
        }

        protected void btnCreate_Click(object sender, EventArgs e)
        {
            IList<GLOSAFinder> pedimentos = LoadedPedimentos();
            int[] status = new GLOSABLL(getLoginInfo()).CreatePedimentoAutomatically(pedimentos);
            lblResult.Text = status[0] + " " + Resources.SupplyTrack.PedimentosCreados + ", " + status[1] + " " + Resources.SupplyTrack.PedimentosNoCreados
                + ", " + status[2] + " " + Resources.SupplyTrack.PedimentosIncompletosDatos;
            BindPedimentos(pedimentos);
        }
    }
}
