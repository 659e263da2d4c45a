/*
 * Provides a filter form for AVC records and lists the matches in an Obout grid. On the first load
 * the grid is set up empty and hidden, and the customs, crossing-mode and ML status drop-downs are
 * filled with a leading (---) item of value -1. The New button is shown only for users who pass a
 * role check. Choosing a customs point refills the patent list; the search handler copies the
 * filled filters into an AVC object, checks that the validity date is not before the issue date,
 * and binds the BLL result. Each bound row then fetches its display texts through further BLL
 * calls, and choosing a record redirects to Pag_AVC.aspx with its id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.BLL.IO.VUCEM;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Resources;
using System.Reflection;
using SupplyTrack.Objects.Others;
using Obout.Grid;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SearchAVC : SupplyTrackPage
    {
        #region Propiedades
        /// <summary>
        /// Created anew on every request in Page_Load from the base name set under the AppStrings
        /// setting, using the executing assembly.
        /// </summary>
        protected ResourceManager LocRM;

        /// <summary>
        /// Member names are used through ToString as keys into each row's hashtable in
        /// grdAVC_OnRowDataBound, so they must match the grid's column names exactly; the members'
        /// numeric values play no part.
        /// </summary>
        enum Enum_grdAVC
        {
            IdAVC,
            NumAVC,
            NumePedimento,
            IdAduana,
            TipoOperacion,
            IdLastStatusANAMAVC,
            IdLastStatusAVCML
        }
        #endregion

        #region Eventos

        protected void Page_Load(object sender, EventArgs e)
        {

            LocRM = new ResourceManager(ConfigurationManager.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

            if (!IsPostBack)
            {
                // FillOboutGrid gets a null source to set up the grid with the session culture
                // before any search; the grid stays hidden until btnSearchAVC_OnClick binds
                // results.
                FillObjects.FillOboutGrid(this.grdAVC, null, Session["culture"].ToString());
                grdAVC.Visible = false;
                FillCustoms();
                FillModalidadCruce();
                FillStatusML();

                #region NEW
                // The role check only decides whether the New button is visible; it sits inside
                // the IsPostBack test, so it runs on the first load only and view state carries
                // the visibility across postbacks.
                SecurityBLL securityBLL;
                securityBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                if (securityBLL.IsInRole("1777"))
                    btnNew.Visible = true;
                else
                    btnNew.Visible = false;
                #endregion
            }
        }

        protected void btnNew_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_AVC.aspx");
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // Redirecting to this same page starts a fresh non-postback request, so all filters,
            // drop-downs and the grid return to their initial state.
            Response.Redirect("Pag_SearchAVC.aspx");
        }

        protected void ClearFilters(object sender, EventArgs e)
        {
            txtNumberAVC.Text = string.Empty;
            // Each drop-down is reset to its placeholder value -1, which the fill methods insert
            // at index 0; rdbOperationType goes back to 1.
            ddlAduanaCruce.SelectedValue = "-1";
            ddlNumPatente.SelectedValue = "-1";
            ddlModalidadCruce.SelectedValue = "-1";
            txtNumeroPedimento.Text = string.Empty;
            rdbOperationType.SelectedValue = "1";
            ddlStatusML.SelectedValue = "-1";
            chkConsolidated.Checked = false;
            txtCartaPorte.Text = string.Empty;
            txtFastID.Text = string.Empty;
            txtGafete.Text = string.Empty;
            txtFechaEmision.Text = string.Empty;
            // new DateTime(0) is zero ticks, the same as DateTime.MinValue, and serves as the
            // cleared calendar value.
            calFechaInicial.SelectedDate = new DateTime(0);
            txtFechaVigencia.Text = string.Empty;
            calFechaVigencia.SelectedDate = new DateTime(0);
            txtTAG.Text = string.Empty;
            lblErrorAVC.Text = string.Empty;
            lblErrorAVC.Visible = false;
            // Update makes the UdpAVC update panel re-render in this partial postback so the
            // cleared values reach the browser.
            UdpAVC.Update();
        }

        protected void ddlAduanaCruce_OnSelectedIndexChanged(Object sender, EventArgs e)
        {
            // The patent list depends on the chosen customs point, so it is rebuilt on every
            // change of that drop-down.
            FillPatentSection();
        }

        protected void btnSearchAVC_OnClick(object sender, EventArgs e)
        {
            AVC avc = new AVC();
            AVCBLL avcBLL = new AVCBLL(getLoginInfo());
            AVCDetalle avcDetalle = new AVCDetalle();
            IList<AVC> lstAVC = new List<AVC>();
            lblErrorAVC.Text = string.Empty;
            lblErrorAVC.Visible = false;
            bool ValidationDates = false;

            // Text filters are set only when non-empty; drop-down filters need both an index above
            // 0, to skip the placeholder, and a value that parses to a positive integer.
            if (txtNumberAVC.Text != "")
            {
                avc.NumeroAVC = txtNumberAVC.Text;
            }

            if ((ddlAduanaCruce != null) && (ddlAduanaCruce.SelectedIndex > 0))
            {
                int intIDAduana;
                if (!int.TryParse(ddlAduanaCruce.SelectedValue, out intIDAduana))
                    intIDAduana = -1;
                if (intIDAduana > 0)
                {
                    avc.IdAduana = intIDAduana;
                    // The patent filter is checked only inside the customs branch, so a patent
                    // choice is ignored unless a valid customs point is also selected.
                    if ((ddlNumPatente != null) && (ddlNumPatente.SelectedIndex > 0))
                    {
                        int intIDPatent;
                        if (!int.TryParse(ddlNumPatente.SelectedValue, out intIDPatent))
                            intIDPatent = -1;
                        if (intIDPatent > 0)
                        {
                            avc.IdPatente = intIDPatent;
                        }
                    }
                }
            }

            // Operation type and the consolidated flag are always sent, so every search filters on
            // them, an unchecked box included.
            avc.TipoOperacion = rdbOperationType.SelectedValue.ToString();
            
            if ((ddlModalidadCruce != null) && (ddlModalidadCruce.SelectedIndex > 0))
            {
                int intModalityCross;
                if (!int.TryParse(ddlModalidadCruce.SelectedValue, out intModalityCross))
                    intModalityCross = -1;
                if (intModalityCross > 0)
                {
                    avc.IdModalidadCruce = intModalityCross;
                }
            }

            if (txtNumeroPedimento.Text != "")
            {
                // The pedimento number must parse as a positive int: 0012345 becomes 12345 and is
                // sent as "12345" without leading zeros, while text that fails to parse, or is
                // zero or negative, sets no filter.
                string strPedKey = txtNumeroPedimento.Text;
                int intNumPed;
                if (!int.TryParse(strPedKey, out intNumPed))
                    intNumPed = -1;
                if (intNumPed > 0)
                {
                    avc.NumeroPedimento = intNumPed.ToString();
                }
            }

            if ((ddlStatusML != null) && (ddlStatusML.SelectedIndex > 0))
            {
                int intStatusML;
                if (!int.TryParse(ddlStatusML.SelectedValue, out intStatusML))
                    intStatusML = -1;
                if (intStatusML > 0)
                {
                    avc.IdLastStatusAVCML = intStatusML;
                }
            }

            avc.Consolidated = chkConsolidated.Checked;
            
            if (txtCartaPorte.Text != "")
            {
                avc.CartaPorte = txtCartaPorte.Text;
            }

            if (txtFastID.Text != "")
            {
                avc.FastID = txtFastID.Text;
            }

            if (txtGafete.Text != "")
            {
                avc.NumeroGafete = txtGafete.Text;
            }

            // Convert.ToDateTime parses with the current thread culture; an empty field sets the
            // date filter to null.
            if (txtFechaEmision.Text != "")
            {
                avc.FechaEmision = Convert.ToDateTime(txtFechaEmision.Text);
            }
            else
            {
                avc.FechaEmision = null;
            }

            // When both dates are given, a validity date earlier than the issue date shows the
            // resource error and sets ValidationDates, which blocks the search below; equal dates
            // are accepted.
            if (txtFechaVigencia.Text != "")
            {
                avc.FechaVigencia = Convert.ToDateTime(txtFechaVigencia.Text);
                if (txtFechaEmision.Text != "")
                {
                    DateTime fechaEmision = Convert.ToDateTime(txtFechaEmision.Text);
                    DateTime fechaVigencia = Convert.ToDateTime(txtFechaVigencia.Text);
                    if (fechaVigencia < fechaEmision)
                    {
                        lblErrorAVC.Text = Resources.Errors.ValidateDateAVC;
                        lblErrorAVC.Visible = true;
                        ValidationDates = true;
                    }
                }
            }
            else
            {
                avc.FechaVigencia = null;
            }

            // The company comes from the login only when login info exists; otherwise the filter
            // keeps its default.
            if (getLoginInfo() != null)
            {
                avc.IdCompañia = getLoginInfo().IdCompany;
            }

            if (txtTAG.Text != "")
            {
                avc.TAG = txtTAG.Text;
            }
            else
            {
                avc.TAG = null;
            }

            // When date validation fails, the grid keeps what it showed before and only the error
            // label changes.
            if (!ValidationDates)
            {
                lstAVC = avcBLL.SearchAVCbyFilter(avc);
                FillObjects.FillOboutGrid(this.grdAVC, lstAVC, Session["culture"].ToString());
                grdAVC.Visible = true;
            }
        }
        /// <summary>
        /// Runs once per bound row and, for data rows only, replaces ids from the row data with
        /// display texts. Each row makes several BLL lookups: the AVC number, the customs name and
        /// number, both statuses, and one lookup for each linked pedimento.
        /// </summary>
        protected void grdAVC_OnRowDataBound(Object sender, GridRowEventArgs e)
        {
            // Any exception while filling a row is caught and discarded, so a failed parse or
            // lookup leaves that row's remaining labels at their template values while binding
            // goes on with the next row.
            try
            {
                switch (e.Row.RowType)
                {
                    case GridRowType.DataRow:
                        // ToHashtable gives the row's values keyed by column name, which are read
                        // through the Enum_grdAVC names.
                        var dtRow = e.Row.ToHashtable();

                        string strIDAVC = dtRow[Enum_grdAVC.IdAVC.ToString()].ToString();
                        int intIDAVC = int.Parse(strIDAVC);

                        string strIDAduana = dtRow[Enum_grdAVC.IdAduana.ToString()].ToString();
                        int intIDAduana = int.Parse(strIDAduana);

                        string strTipoOperacion = dtRow[Enum_grdAVC.TipoOperacion.ToString()].ToString();

                        string strIdLastStatusANAMAVC = dtRow[Enum_grdAVC.IdLastStatusANAMAVC.ToString()].ToString();
                        string strIdLastStatusAVCML = dtRow[Enum_grdAVC.IdLastStatusAVCML.ToString()].ToString();

                        AVCBLL objAVCBLL = new AVCBLL(getLoginInfo());

                        //Número de AVC
                        string strNumAVC = string.Empty;
                        strNumAVC = objAVCBLL.SelectAVCNumberByIDAVC(intIDAVC);

                        string strIdioma = Session["culture"].ToString();
                        string strAduanaByID = string.Empty;
                        // Session culture en-US selects the US name of the customs point, and any
                        // other culture selects the MX name; the label then reads number / name.
                        if (strIdioma == "en-US")
                        {
                            strAduanaByID = objAVCBLL.SelectAduanaUSAByID(intIDAduana);
                        }
                        else
                        {
                            strAduanaByID = objAVCBLL.SelectAduanaMXByID(intIDAduana);
                        }
                        string strPuertoFronterizo = objAVCBLL.SelectAduanaNumberByID(intIDAduana);

                        // Cells are addressed by fixed position, so reordering the grid columns
                        // means changing these indexes too; a null AVC number leaves the link text
                        // as the template rendered it.
                        if (strNumAVC != null)
                        {
                            ((LinkButton)e.Row.Cells[1].FindControl("lnkNumAVC")).Text = strNumAVC;
                        }

                        ((Label)e.Row.Cells[3].FindControl("lblAduana")).Text = strPuertoFronterizo + " / " + strAduanaByID;

                        // Only the values 1 and 2 are translated; any other operation type leaves
                        // the label as the template rendered it.
                        if (strTipoOperacion == "1")
                        {
                            ((Label)e.Row.Cells[4].FindControl("lblTipoOperacion")).Text = string.Format(Resources.SupplyTrack.Import);
                        }
                        else if (strTipoOperacion == "2")
                        {
                            ((Label)e.Row.Cells[4].FindControl("lblTipoOperacion")).Text = string.Format(Resources.SupplyTrack.Export);
                        }

                        StatusANAMAVCBLL statusANAMAVCBLL = new StatusANAMAVCBLL(getLoginInfo());
                        AVCStatusANAM objAVCStatusANAM = new AVCStatusANAM();
                        // int.Parse throws on an empty status id, which the outer catch absorbs
                        // and which leaves the rest of the row unfilled; a missing status record
                        // instead shows the NoSelectedCombo text.
                        objAVCStatusANAM = statusANAMAVCBLL.SelectStatusANAMAVC(int.Parse(strIdLastStatusANAMAVC));
                        if (objAVCStatusANAM != null)
                        {
                            ((Label)e.Row.Cells[5].FindControl("lblStatusANAM")).Text = objAVCStatusANAM.Status;
                        }
                        else
                        {
                            ((Label)e.Row.Cells[5].FindControl("lblStatusANAM")).Text = string.Format(Resources.SupplyTrack.NoSelectedCombo);
                        }

                        StatusAVCMLBLL statusAVCMLBLL = new StatusAVCMLBLL(getLoginInfo());
                        StatusAVCML objAVCStatusML = new StatusAVCML();
                        objAVCStatusML = statusAVCMLBLL.SelectStatusAVCML(int.Parse(strIdLastStatusAVCML));
                        if (objAVCStatusML != null)
                        {
                            ((Label)e.Row.Cells[6].FindControl("lblStatusML")).Text = objAVCStatusML.Description;
                        }
                        else
                        {
                            ((Label)e.Row.Cells[6].FindControl("lblStatusML")).Text = string.Format(Resources.SupplyTrack.NoSelectedCombo);
                        }

                        // Pedimento numbers are joined with a comma and a space, so ids resolving
                        // to A, B and C give "A, B, C"; with no linked pedimentos the
                        // NoSelectedCombo text is shown.
                        IList<int> lstIDPedimentos = new List<int>();
                        lstIDPedimentos = objAVCBLL.SelectIdPedimentosByIdAVC(intIDAVC);
                        string strChainPedimentoNumber = "";
                        bool blnFirst = true;
                        foreach (int pedimentoID in lstIDPedimentos)
                        {
                            string strPedimentoByID = objAVCBLL.SelectPedimentoNumero(pedimentoID);
                            if (blnFirst)
                            {
                                strChainPedimentoNumber = strPedimentoByID;
                                blnFirst = false;
                            }
                            else
                            {
                                strChainPedimentoNumber = strChainPedimentoNumber + ", " + strPedimentoByID;
                            }
                        }
                        if (strChainPedimentoNumber != "")
                        {
                            ((Label)e.Row.Cells[2].FindControl("lblNumePedimento")).Text = strChainPedimentoNumber;
                        }
                        else
                        {
                            ((Label)e.Row.Cells[2].FindControl("lblNumePedimento")).Text = string.Format(Resources.SupplyTrack.NoSelectedCombo);
                        }
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        protected void btnSelectedRecord_OnClick(object sender, EventArgs e)
        {
            // hdnIdAVC must hold the chosen record's id when this button posts back; parsing it as
            // int makes a non-numeric value throw before the redirect, so only an integer reaches
            // the query string.
            int intIDAVC = int.Parse(hdnIdAVC.Value);
            Response.Redirect("Pag_AVC.aspx?IdAVC=" + intIDAVC);
        }

        #endregion Eventos

        #region Metodos

        private void FillCustoms()
        {
            CatalogoFinder catFinder = new CatalogoFinder();
            CatalogoBLL catBLL = new CatalogoBLL(getLoginInfo());
            // Each customs item is relabeled as StringVar1 / name, taking Name when the login
            // culture is en-US and Nombre otherwise; this method reads the culture from the login,
            // while the others here read Session culture.
            catFinder.IdDominio = 44;
            IList<Catalogo> lstAduanas = new List<Catalogo>();
            lstAduanas = catBLL.Select(catFinder);
            foreach (Catalogo lstAduana in lstAduanas)
            {
                if (getLoginInfo().Culture.Equals("en-US"))
                {
                    lstAduana.Name = lstAduana.StringVar1 + " / " + lstAduana.Name;
                }
                else
                {
                    lstAduana.Name = lstAduana.StringVar1 + " / " + lstAduana.Nombre;
                }
            }
            // The (---) placeholder with id -1 goes at index 0; the SelectedIndex > 0 checks in
            // the search skip it, and ClearFilters selects it again by value.
            lstAduanas.Insert(0, new Catalogo { IdCatalogo = -1, Name = "(---)" });
            ddlAduanaCruce.DataSource = lstAduanas;
            ddlAduanaCruce.DataTextField = "Name";
            ddlAduanaCruce.DataValueField = "IdCatalogo";
            ddlAduanaCruce.DataBind();
        }

        protected void FillPatentSection()
        {
            int intIDAduana;
            // hdnAduana is updated only for a positive id; choosing the placeholder leaves its
            // previous value in place.
            if (!int.TryParse(ddlAduanaCruce.SelectedValue, out intIDAduana))
                intIDAduana = -1;
            if (intIDAduana > 0)
            {
                hdnAduana.Value = intIDAduana.ToString();
            }
            ddlNumPatente.DataSource = null;
            PatentXEntityBLL patentEntBLL = new PatentXEntityBLL(getLoginInfo());
            IList<PatentXEntity> lstPatent = new List<PatentXEntity>();
            // Session Tipo decides the patent query: A limits it to the session IdEntidad, C
            // passes null for the entity, and any other value leaves only the placeholder in the
            // list. The placeholder customs value -1 is passed to the BLL as is.
            if (Session["Tipo"].ToString() == "A")
            {
                int int_IDCompany = int.Parse(Session["IdEntidad"].ToString());
                lstPatent = patentEntBLL.SelectPatenteXAduana(int.Parse(ddlAduanaCruce.SelectedValue), int_IDCompany);
            }
            else if (Session["Tipo"].ToString() == "C")
            {
                lstPatent = patentEntBLL.SelectPatenteXAduana(int.Parse(ddlAduanaCruce.SelectedValue), null);
            }

            foreach (PatentXEntity patent in lstPatent)
            {
                // Each patent label reads number / name / company name.
                patent.Name = patent.Number + " / " + patent.Name + " / " + patent.CompanyName;
            }
            lstPatent.Insert(0, new PatentXEntity { Name = "(---)", IdPatent = -1 });
            ddlNumPatente.DataSource = lstPatent;
            ddlNumPatente.DataTextField = "Name";
            ddlNumPatente.DataValueField = "IdPatent";
            ddlNumPatente.DataBind();
        }

        private void FillModalidadCruce()
        {
            AVCBLL avcBLL = new AVCBLL(getLoginInfo());
            IList<AVC> lstAVC = new List<AVC>();
            string language = Session["culture"].ToString();
            // Crossing-mode descriptions are requested in the session culture's language.
            lstAVC = avcBLL.SelectModalidadCruce(language);
            lstAVC.Insert(0, new AVC { IdModalidadCruce = -1, Description = "(---)" });
            ddlModalidadCruce.DataSource = lstAVC;
            ddlModalidadCruce.DataTextField = "Description";
            ddlModalidadCruce.DataValueField = "IdModalidadCruce";
            ddlModalidadCruce.DataBind();
        }

        private void FillStatusML()
        {
            StatusAVCMLBLL statusMLBLL = new StatusAVCMLBLL(getLoginInfo());
            IList<StatusAVCML> lstStatusML = new List<StatusAVCML>();
            // Only the status records selected with the active flag set to true are offered as
            // filters.
            lstStatusML = statusMLBLL.SelectActiveStatusAVCML(true);
            lstStatusML.Insert(0, new StatusAVCML{ IdStatusAVCML = -1, Description = "(---)" });
            ddlStatusML.DataSource = lstStatusML;
            ddlStatusML.DataTextField = "Description";
            ddlStatusML.DataValueField = "IdStatusAVCML";
            ddlStatusML.DataBind();
        }

        #endregion Metodos
    }
}
