// Written for the build: the crossing notice (AVC) form that ~/WEB/Forms/Pag_AVC.aspx answers and no first-commit file
// holds. Pag_SearchAVC's New opens it with no query string (a new notice) and a row of its grid by IdAVC. It shows the
// fields of the AVC that AVCBLL's InsertarAvisoCruce and UpdateAVC store: the aduana of crossing (domain 44, as the
// search lists it) and its customs broker's patents (with the two of a consolidated load), the FIEL that signs before
// ANAM (as Pag_TokenANAM lists them), the operation, document and crossing types, TAG, badge, FAST ID, carta porte,
// pedimento and additional data; ANAM's answer gives the notice its number, its emission and validity dates and the
// agency's validation (UpdateAVCResponse), which the form shows. A new notice is "new, not sent" (NEWNS), one
// sent and saved again "modified, not sent" (MODNS), as the DODA form marks its own.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AVC : SupplyTrackPage
    {
        protected Label lblTitle, lblMessages, lblNumeroAVC, lblNumeroAVCValue, lblFechaEmisionValue, lblFechaVigenciaValue,
            lblValidacionAgencia, lblValidacionAgenciaValue, lblAduana, lblPatente, lblPatente2, lblPatente3,
            lblRFCFirma, lblTipoOperacion, lblTipoDocumento, lblModalidadCruce, lblTAG, lblNumeroGafete, lblFastID, lblCartaPorte,
            lblNumeroPedimento, lblFechaEmision, lblFechaVigencia, lblConsolidated, lblDatosAdicionales;
        protected DropDownList ddlAduana, ddlPatente, ddlPatente2, ddlPatente3, ddlRFCFirma, ddlTipoDocumento, ddlModalidadCruce;
        protected RadioButtonList rdbTipoOperacion;
        protected TextBox txtTAG, txtNumeroGafete, txtFastID, txtCartaPorte, txtNumeroPedimento, txtDatosAdicionales;
        protected CheckBox chkConsolidated;
        protected Button btnSave, btnBack;
        protected ResourceManager LocRM;

        protected int IdAVC
        {
            get { return int.Parse(Request.QueryString["IdAVC"] ?? "-1"); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["culture"].ToString());
            LocRM = new ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            if (!IsPostBack)
            {
                rdbTipoOperacion.Items[0].Text = Resources.SupplyTrack.Import;
                rdbTipoOperacion.Items[1].Text = Resources.SupplyTrack.Export;
                btnSave.Text = LocRM.GetString("Aplicar");
                btnBack.Text = LocRM.GetString("Regresar");
                try
                {
                    LoginInfo v_LoginInfo = getLoginInfo();
                    AVCBLL v_BLL = new AVCBLL(v_LoginInfo);
                    FillCustoms();
                    FillRFC();
                    Fill(ddlModalidadCruce, v_BLL.SelectModalidadCruce(v_LoginInfo.Culture), "Description", "IdModalidadCruce");
                    if (IdAVC > 0)
                        Show(v_BLL.SelectAVCbyIdAVC(IdAVC));
                    else
                        FillPatents();
                }
                catch (Exceptions.SupplyTrackValidationException x)
                {
                    lblMessages.Text = getSupplyTrackErrorMessage(x.Message);
                }
            }
        }

        private static void Fill(DropDownList p_List, object p_Items, string p_Text, string p_Value)
        {
            p_List.Items.Clear();
            p_List.DataSource = p_Items;
            p_List.DataTextField = p_Text;
            p_List.DataValueField = p_Value;
            p_List.DataBind();
            p_List.Items.Insert(0, new ListItem("(---)", "-1"));
        }

        private static void Select(ListControl p_List, object p_Value)
        {
            if (p_Value != null && p_List.Items.FindByValue(p_Value.ToString()) != null)
                p_List.SelectedValue = p_Value.ToString();
        }

        // the aduanas of crossing (catalogue domain 44: number / name), as Pag_SearchAVC lists them
        private void FillCustoms()
        {
            CatalogoFinder v_Finder = new CatalogoFinder();
            v_Finder.IdDominio = 44;
            IList<Catalogo> v_Customs = new CatalogoBLL(getLoginInfo()).Select(v_Finder);
            foreach (Catalogo v_Customs1 in v_Customs)
                v_Customs1.Name = v_Customs1.StringVar1 + " / " + (getLoginInfo().Culture.Equals("en-US") ? v_Customs1.Name : v_Customs1.Nombre);
            Fill(ddlAduana, v_Customs, "Name", "IdCatalogo");
        }

        // the patents of the aduana picked (a customs broker's session: its own), as Pag_SearchAVC lists them
        private void FillPatents()
        {
            IList<PatentXEntity> v_Patents = new List<PatentXEntity>();
            if (ddlAduana.SelectedIndex > 0)
            {
                PatentXEntityBLL v_BLL = new PatentXEntityBLL(getLoginInfo());
                v_Patents = v_BLL.SelectPatenteXAduana(int.Parse(ddlAduana.SelectedValue),
                    Session["Tipo"].ToString() == "A" ? int.Parse(Session["IdEntidad"].ToString()) : (int?)null);
                foreach (PatentXEntity v_Patent in v_Patents)
                    v_Patent.Name = v_Patent.Number + " / " + v_Patent.Name + " / " + v_Patent.CompanyName;
            }
            Fill(ddlPatente, v_Patents, "Name", "IdPatent");
            Fill(ddlPatente2, v_Patents, "Name", "IdPatent");
            Fill(ddlPatente3, v_Patents, "Name", "IdPatent");
        }

        // the FIELs that sign before ANAM, as Pag_TokenANAM lists them
        private void FillRFC()
        {
            FIELFinder v_Finder = new FIELFinder();
            FielBLL v_BLL = new FielBLL(getLoginInfo());
            v_Finder.Active = true;
            v_Finder.IdCompany = getLoginInfo().IdCompany;
            IList<FIEL> v_FIELs = new List<FIEL>();
            if (Session["Tipo"].ToString() == "A")
            {
                v_Finder.IdEntidad = int.Parse(Session["IdEntidad"].ToString());
                v_FIELs = v_BLL.SeleccionarFielPorIdentidadAVC(v_Finder);
            }
            else if (Session["Tipo"].ToString() == "C")
                v_FIELs = v_BLL.SelectFIELAVC(v_Finder);
            Fill(ddlRFCFirma, v_FIELs, "RFC", "IdFIEL");
        }

        private void Show(AVC p_AVC)
        {
            if (p_AVC == null)
                return;
            lblNumeroAVCValue.Text = p_AVC.NumeroAVC;
            lblFechaEmisionValue.Text = p_AVC.FechaEmision.HasValue ? p_AVC.FechaEmision.Value.ToString() : string.Empty;
            lblFechaVigenciaValue.Text = p_AVC.FechaVigencia.HasValue ? p_AVC.FechaVigencia.Value.ToShortDateString() : string.Empty;
            lblValidacionAgenciaValue.Text = p_AVC.ValidacionAgencia;
            Select(ddlAduana, p_AVC.IdAduana);
            FillPatents();
            Select(ddlPatente, p_AVC.IdPatente);
            Select(ddlPatente2, p_AVC.IdPatente2);
            Select(ddlPatente3, p_AVC.IdPatente3);
            Select(ddlRFCFirma, p_AVC.IdRFCFirma);
            Select(rdbTipoOperacion, p_AVC.TipoOperacion);
            Select(ddlTipoDocumento, p_AVC.IdTipoDocumento);
            Select(ddlModalidadCruce, p_AVC.IdModalidadCruce);
            txtTAG.Text = p_AVC.TAG;
            txtNumeroGafete.Text = p_AVC.NumeroGafete;
            txtFastID.Text = p_AVC.FastID;
            txtCartaPorte.Text = p_AVC.CartaPorte;
            txtNumeroPedimento.Text = p_AVC.NumeroPedimento;
            chkConsolidated.Checked = p_AVC.Consolidated;
            txtDatosAdicionales.Text = p_AVC.DatosAdicionales;
        }

        protected void ddlAduana_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillPatents();
        }

        private static string Text(TextBox p_Box)
        {
            return p_Box.Text.Trim() == string.Empty ? null : p_Box.Text.Trim();
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            LoginInfo v_LoginInfo = getLoginInfo();
            AVC v_AVC = new AVC();
            v_AVC.IdAVC = IdAVC;
            v_AVC.IdCompañia = v_LoginInfo.IdCompany;
            v_AVC.IdAduana = int.Parse(ddlAduana.SelectedValue);
            v_AVC.IdPatente = int.Parse(ddlPatente.SelectedValue == string.Empty ? "-1" : ddlPatente.SelectedValue);
            v_AVC.IdPatente2 = int.Parse(ddlPatente2.SelectedValue == string.Empty ? "-1" : ddlPatente2.SelectedValue);
            v_AVC.IdPatente3 = int.Parse(ddlPatente3.SelectedValue == string.Empty ? "-1" : ddlPatente3.SelectedValue);
            v_AVC.IdRFCFirma = int.Parse(ddlRFCFirma.SelectedValue);
            v_AVC.TipoOperacion = rdbTipoOperacion.SelectedValue;
            v_AVC.IdTipoDocumento = int.Parse(ddlTipoDocumento.SelectedValue);
            v_AVC.IdModalidadCruce = int.Parse(ddlModalidadCruce.SelectedValue);
            v_AVC.TAG = Text(txtTAG);
            v_AVC.NumeroGafete = Text(txtNumeroGafete);
            v_AVC.FastID = Text(txtFastID);
            v_AVC.CartaPorte = Text(txtCartaPorte);
            v_AVC.NumeroPedimento = Text(txtNumeroPedimento);
            v_AVC.Consolidated = chkConsolidated.Checked;
            v_AVC.DatosAdicionales = Text(txtDatosAdicionales);
            v_AVC.ModifiedDate = DateTime.Now;
            v_AVC.ModifiedStatusML = DateTime.Now;
            try
            {
                AVCBLL v_BLL = new AVCBLL(v_LoginInfo);
                StatusAVCMLBLL v_StatusBLL = new StatusAVCMLBLL(v_LoginInfo);
                if (v_AVC.IdAVC > 0)
                {
                    // a notice never sent (NEWNS) stays new: ANAM has given it no number to update
                    int v_New = v_StatusBLL.SelectStatusAVCMLByCode("NEWNS").IdStatusAVCML;
                    v_AVC.IdLastStatusAVCML = v_BLL.SelectAVCbyIdAVC(v_AVC.IdAVC).IdLastStatusAVCML == v_New ? v_New : v_StatusBLL.SelectStatusAVCMLByCode("MODNS").IdStatusAVCML;
                    v_BLL.UpdateAVC(v_AVC);
                }
                else
                {
                    v_AVC.IdLastStatusAVCML = v_StatusBLL.SelectStatusAVCMLByCode("NEWNS").IdStatusAVCML;
                    v_AVC.IdAVC = v_BLL.InsertarAvisoCruce(v_AVC);
                }
                // the pedimento typed is the notice's line (AVCDetalle), which Pag_SearchAVC lists and ANAM is sent
                if (v_AVC.NumeroPedimento != null)
                    v_BLL.InsertAVCPedimento(new AVCDetalle { IdAVC = v_AVC.IdAVC, NumPedimento = v_AVC.NumeroPedimento, IdTypePedimentoAVC = 1, Consecutivo = 1, Action = 'N', ModifiedDate = DateTime.Now });
                Response.Redirect("Pag_AVC.aspx?IdAVC=" + v_AVC.IdAVC, false);
            }
            catch (Exceptions.SupplyTrackValidationException x)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(x.Message);
            }
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_SearchAVC.aspx");
        }
    }
}
