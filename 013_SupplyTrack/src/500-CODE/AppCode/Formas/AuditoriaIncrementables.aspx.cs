/*
 * Shows an audit page that compares the incrementable cost amounts of one prepedimento, chosen by
 * the IdPrepedimento query value. It compares the ST-suffixed and unsuffixed columns of the same
 * row. Page_Load sets the culture from the session, loads localized strings and reads the first
 * table returned by clsPrepedimento.ConsultarPrepedimento. For each of six column pairs it fills
 * two labels and lets AuditarCantidades mark a third label as accepted or rejected. Validation
 * messages go to the custError validator.
 */
#region

using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Globalization;
using System.Configuration;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;

#endregion

namespace SupplyTrack.Formas
{
    public class AuditoriaIncrementables : SupplyTrackPage
    {
        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The culture must be set before any float.Parse below, because parsing follows
                // CurrentCulture, so the decimal separator in the database text has to match the
                // session culture. Session["culture"] must hold a culture name.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                // The UI culture decides which localized resources LocRM.GetString returns, so it
                // is set before any string is fetched.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);

                // The resource base name comes from the AppStrings app setting. The manager is
                // built anew on each request and must exist before AuditarCantidades runs, because
                // that method reads it.
                LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                // A missing id stops the page before any query, with the message placed on
                // custError and every label left unfilled.
                if (Request.QueryString["IdPrepedimento"] == null)
                {
                    this.custError.ErrorMessage = LocRM.GetString("NoExIdPrepedimento");        
                    return;
                }

                string DSN = ApplicationSettings.ConnectionString;
                // int.Parse throws FormatException for a non-numeric id. Only
                // SupplyTrackValidationException is caught below, so that exception leaves
                // Page_Load.
                DataSet ds = clsPrepedimento.ConsultarPrepedimento(DSN, int.Parse(Request.QueryString["IdPrepedimento"].ToString()), Session["culture"].ToString());

                DataTable dt = ds.Tables[0];

                // When no row exists for the id, the validator is marked invalid and the labels
                // keep their markup defaults.
                if(dt.Rows.Count == 0)
                {
                    this.custError.ErrorMessage = LocRM.GetString("PrepedimentoNoEx");
                    this.custError.IsValid = false;
                    
                    return;
                }
                
                // Each block copies one column pair from the first row. A NULL column becomes an
                // empty string, which is replaced by "0" so that AuditarCantidades gets parseable
                // text. For example, SegurosST 12.5 with Seguros NULL compares as 12.5 - 0 = 12.5
                // and is rejected.
                lblSegurosST.Text = dt.Rows[0]["SegurosST"].ToString();
                lblSegurosM3.Text = dt.Rows[0]["Seguros"].ToString();
                lblSegurosST.Text = lblSegurosST.Text == string.Empty ? "0" : lblSegurosST.Text;
                lblSegurosM3.Text = lblSegurosM3.Text == string.Empty ? "0" : lblSegurosM3.Text;
                // The audit reads the label text after the empty-to-zero replacement, so the two
                // assignments above must come first.
                AuditarCantidades(lblSegurosST.Text, lblSegurosM3.Text, lblSegurosOK);

                lblFletesST.Text = dt.Rows[0]["FletesST"].ToString();
                lblFletesM3.Text = dt.Rows[0]["Fletes"].ToString();
                lblFletesST.Text = lblFletesST.Text == string.Empty ? "0" : lblFletesST.Text;
                lblFletesM3.Text = lblFletesM3.Text == string.Empty ? "0" : lblFletesM3.Text;
                AuditarCantidades(lblFletesST.Text, lblFletesM3.Text, lblFletesOK);

                lblEmbalajesST.Text = dt.Rows[0]["EmbalajesST"].ToString();
                lblEmbalajesM3.Text = dt.Rows[0]["Embalajes"].ToString();
                lblEmbalajesST.Text = lblEmbalajesST.Text == string.Empty ? "0" : lblEmbalajesST.Text;
                lblEmbalajesM3.Text = lblEmbalajesM3.Text == string.Empty ? "0" : lblEmbalajesM3.Text;
                AuditarCantidades(lblEmbalajesST.Text, lblEmbalajesM3.Text, lblEmbalajesOK);

                lblOtrosIncST.Text = dt.Rows[0]["OtrosIncrementablesST"].ToString();
                lblOtrosIncM3.Text = dt.Rows[0]["OtrosIncrementables"].ToString();
                lblOtrosIncST.Text = lblOtrosIncST.Text == string.Empty ? "0" : lblOtrosIncST.Text;
                lblOtrosIncM3.Text = lblOtrosIncM3.Text == string.Empty ? "0" : lblOtrosIncM3.Text;
                AuditarCantidades(lblOtrosIncST.Text, lblOtrosIncM3.Text, lblOtrosIncOK);

                // The totals and factors come straight from their own columns and are checked with
                // the same ±2 tolerance; nothing here sums the rows above.
                lblTotalIncST.Text = dt.Rows[0]["IncrementablesST"].ToString();
                lblTotalIncM3.Text = dt.Rows[0]["Incrementables"].ToString();
                lblTotalIncST.Text = lblTotalIncST.Text == string.Empty ? "0" : lblTotalIncST.Text;
                lblTotalIncM3.Text = lblTotalIncM3.Text == string.Empty ? "0" : lblTotalIncM3.Text;
                AuditarCantidades(lblTotalIncST.Text, lblTotalIncM3.Text, lblTotalIncOK);

                lblFactorIncST.Text = dt.Rows[0]["FactorIncrementablesST"].ToString();
                lblFactorIncM3.Text = dt.Rows[0]["FactorIncrementables"].ToString();
                lblFactorIncST.Text = lblFactorIncST.Text == string.Empty ? "0" : lblFactorIncST.Text;
                lblFactorIncM3.Text = lblFactorIncM3.Text == string.Empty ? "0" : lblFactorIncM3.Text;
                AuditarCantidades(lblFactorIncST.Text, lblFactorIncM3.Text, lblFactorIncOK);
            }
            catch (SupplyTrackValidationException stex)
            {
                this.custError.ErrorMessage = stex.Message;
                this.custError.IsValid = false;
            }
        }

        /// <summary>
        /// Parses both texts as float under the current culture and accepts the pair when A - B
        /// lies between -2 and 2. For example, "105.5" and "104" give 1.5 and show the Aceptar
        /// string, while "100" and "97" give 3 and show the No string in red. The red mark is raw
        /// HTML, which the Label writes without encoding.
        /// </summary>
        private void AuditarCantidades(string A, string B, Label lblEtiquetaOK)
        {
            try
            {
                // float.Parse raises FormatException on non-numeric text, and neither this catch
                // nor the one in Page_Load handles it.
                float cantidadA = float.Parse(A.Trim());
                float cantidadB = float.Parse(B.Trim());

                float resultado = cantidadA - cantidadB;

                // Both bounds are inclusive, so a difference of exactly 2 or -2 still counts as
                // accepted.
                if (resultado <= 2 && resultado >= -2)
                    lblEtiquetaOK.Text = LocRM.GetString("Aceptar");
                else
                    lblEtiquetaOK.Text = "<font color='red'>" + LocRM.GetString("No") + "</font>";
            }
            catch (SupplyTrackValidationException stex)
            {
                this.custError.ErrorMessage = stex.Message;
                this.custError.IsValid = false;
            }
        }

        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            // InitializeComponent runs before base.OnInit, so anything it wires up is in place
            // when the Init event is raised.
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }

        #region Declaración de controles

        protected System.Web.UI.HtmlControls.HtmlTable Table2;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnClose;
        protected System.Web.UI.WebControls.Label lblSegurosM3;
        protected System.Web.UI.WebControls.Label lblSegurosST;
        protected System.Web.UI.WebControls.Label lblSegurosOK;
        protected System.Web.UI.WebControls.Label lblFletesM3;
        protected System.Web.UI.WebControls.Label lblFletesST;
        protected System.Web.UI.WebControls.Label lblFletesOK;
        protected System.Web.UI.WebControls.Label lblEmbalajesM3;
        protected System.Web.UI.WebControls.Label lblEmbalajesST;
        protected System.Web.UI.WebControls.Label lblEmbalajesOK;
        protected System.Web.UI.WebControls.Label lblOtrosIncM3;
        protected System.Web.UI.WebControls.Label lblOtrosIncST;
        protected System.Web.UI.WebControls.Label lblOtrosIncOK;
        protected System.Web.UI.WebControls.Label lblAuditoriaIncM3;
        protected System.Web.UI.WebControls.Label lblAuditoriaIncST;
        protected System.Web.UI.WebControls.Label lblAuditroriaIncOK;
        protected System.Web.UI.WebControls.Label lblTotalIncM3;
        protected System.Web.UI.WebControls.Label lblTotalIncST;
        protected System.Web.UI.WebControls.Label lblTotalIncOK;
        protected System.Web.UI.WebControls.Label lblFactorIncM3;
        protected System.Web.UI.WebControls.Label lblFactorIncST;
        protected System.Web.UI.WebControls.Label lblFactorIncOK;

        /// <summary>
        /// Carries the error messages that Page_Load and AuditarCantidades write.
        /// </summary>
        protected System.Web.UI.WebControls.CustomValidator custError;
        /// <summary>
        /// Assigned in Page_Load and null until then, so AuditarCantidades can only run after that
        /// assignment.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        #endregion
    }
}
