/*
 * Shows an invoice's report in four grids, each filled from a stored procedure that takes the
 * IdInvoice query value as @Param1. The invoice is loaded first to learn whether it is a purchase
 * or a sale. That choice decides both the permission check and the title and column headers of the
 * first grid. The POP query value switches to the popup master page and shows a close button.
 * Click handlers open detail popups built from the public id fields, and a helper builds a
 * stored-procedure command whose parameters are derived from the server.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.Common;
using System.Data.SqlClient;

using SupplyTrack;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
using SupplyTrack.DAL;

namespace SupplyTrack.WEB.Forms
{
    public class Pop_ReportNTRR : SupplyTrackPage
    {
        public string Idfracc;
        public string IdParte;
        public string Idcertificate;
        public string idafi;

        protected HtmlGenericControl lblTitulo;
        protected HtmlInputButton btnClose;
        protected Label lblMessages;
        protected Obout.Grid.Grid GridNTRRDescrip;
        protected Obout.Grid.GridTemplate GridTemplate3;
        protected Obout.Grid.GridTemplate linkFraccion;
        protected HtmlGenericControl lblTitulo2;
        protected Label Label1;
        protected Obout.Grid.Grid GridOrigins;
        protected Obout.Grid.GridTemplate RowPart;
        protected Obout.Grid.GridTemplate GridTemplate2;
        protected Obout.Grid.GridTemplate RowAfidavit;
        protected HtmlGenericControl lblTitulo3;
        protected Label Label2;
        protected Obout.Grid.Grid GridCertificates;
        protected Obout.Grid.GridTemplate RowNumber;
        protected Obout.Grid.GridTemplate GridTemplate1;
        protected Obout.Grid.GridTemplate GridTemplate4;
        protected HtmlGenericControl lbltitulo4;
        protected Label Label3;
        protected Obout.Grid.Grid GridGoodsType;
        protected Obout.Grid.GridTemplate linkFraccion1;
        protected Obout.Grid.GridTemplate GridTemplate5;

        /// <summary>
        /// DeriveParameters needs an open connection, so one is opened only to fill
        /// comm2.Parameters and is then closed. The returned command carries a new, unopened
        /// connection built from the same string, which the caller must open and dispose.
        /// </summary>
        public IDbCommand Comando(String ProcedimientoAlmacenado, String strConection)
        {
            SqlCommand comm2;
            SqlConnection conex = new SqlConnection(strConection);
            conex.Open();
            //Creamos el comando
            comm2 = new SqlCommand(ProcedimientoAlmacenado, conex);
            comm2.CommandType = CommandType.StoredProcedure;
            //Añadimos los parámetros de nuestro SP
            SqlCommandBuilder.DeriveParameters(comm2);
            conex.Close();
            conex.Dispose();
            comm2.Connection = new SqlConnection(strConection);
            return comm2;
           
        }

        /// <summary>
        /// The master page may only be set in PreInit, so the choice is made here before the base
        /// call. Any POP value, even an empty one, picks the popup master.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            if (Request.QueryString["POP"] == null)
            {
                this.MasterPageFile = "~/web/masters/MasterDefault.Master";
            }
            else
            {
                this.MasterPageFile = "~/web/masters/pop_MasterDefault.Master";
            }
            base.OnPreInit(e);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["POP"] != null)
            {
                btnClose.Visible = true;
            }
            // These three headers keep the browser from caching the report, so reopening it
            // reloads current data.
            Response.CacheControl = "no-cache";
            Response.AddHeader("Pragma", "no-cache");
            Response.Expires = -1;
            // Convert.ToInt32 turns a missing IdInvoice into 0, while a non-numeric value throws
            // FormatException.
            Int32 idinvoice = Convert.ToInt32(Request.QueryString["IdInvoice"]);
           


            Factura fInfo = new Factura();
            FacturaDAL fDAL = new FacturaDAL();
            // The lookup result replaces the empty Factura created above; only a null result falls
            // back to a new one.
            fInfo = fDAL.SelectfacturaById(idinvoice);
            // An invoice that is not found is treated as a purchase, so the import-control
            // permission is the one checked.
            if (fInfo == null)
            {
                fInfo = new Factura();
                fInfo.Compra = true;
            }


            // The login info from the static getLoginInfo is handed to whichever BLL class
            // performs the permission check.
            LoginInfo logininfo = SupplyTrackPage.getLoginInfo();
            if (fInfo.Compra)
            {
                FacturaCompraBLL fCompra = new FacturaCompraBLL(logininfo);
                if (!fCompra.CanImportControl())
                {
                    // Redirect ends the response, so a user without the permission never reaches
                    // the grid loading below.
                    this.Response.Redirect("~/formas/noacceso.aspx?OcultarMenu=1");
                }
            }
            else
            {
                FacturaVentaBLL fVenta = new FacturaVentaBLL(logininfo);
                if (!fVenta.CanExportControl())
                {
                    this.Response.Redirect("~/formas/noacceso.aspx?OcultarMenu=1");
                }
            }
            if (fInfo.Compra)
            {
                lblTitulo.InnerText = Resources.SupplyTrack.NTRRTitulo;
                // Columns 4 and 5 of the first grid get purchase or sale headers, so the grid
                // markup must keep those columns at these positions.
                GridNTRRDescrip.Columns[4].HeaderText = Resources.SupplyTrack.NTRR;
                GridNTRRDescrip.Columns[5].HeaderText = Resources.SupplyTrack.NTRRDescription;
            }
            else
            {
                lblTitulo.InnerText = Resources.SupplyTrack.ExportControls;
                GridNTRRDescrip.Columns[4].HeaderText = Resources.SupplyTrack.expcontrol;
                GridNTRRDescrip.Columns[5].HeaderText = Resources.SupplyTrack.expcontrolDecrip;

                
            }
            lblTitulo2.InnerText = Resources.SupplyTrack.Origins;
            lblTitulo3.InnerText = Resources.SupplyTrack.CertificatesOfOrigin;
            lbltitulo4.InnerText = Resources.SupplyTrack.Goodstypes;
            // Each adapter opens and closes its own connection during Fill. The four queries run
            // one after another with the same invoice id, and each result is bound to its own
            // grid.
            SqlDataAdapter sqltbl = new SqlDataAdapter("ST_ReportNTTTDescription", ApplicationSettings.ConnectionString);
            sqltbl.SelectCommand.CommandType = CommandType.StoredProcedure;
            sqltbl.SelectCommand.Parameters.Add("@Param1", SqlDbType.Int).Value = idinvoice;
            
            DataTable dt = new DataTable();
            sqltbl.Fill(dt);

            GridNTRRDescrip.DataSource = dt;
            GridNTRRDescrip.DataBind();

            SqlDataAdapter sqltbl2 = new SqlDataAdapter("ST_ReportNTRRDescriptionGrd2", ApplicationSettings.ConnectionString);
            sqltbl2.SelectCommand.CommandType = CommandType.StoredProcedure;
            sqltbl2.SelectCommand.Parameters.Add("@Param1", SqlDbType.Int).Value = idinvoice;

            DataTable dt2 = new DataTable();
            sqltbl2.Fill(dt2);

            GridOrigins.DataSource = dt2;
            GridOrigins.DataBind();

            SqlDataAdapter sqltbl3 = new SqlDataAdapter("ST_reportNTRRDescriptionGrd3", ApplicationSettings.ConnectionString);
            sqltbl3.SelectCommand.CommandType = CommandType.StoredProcedure;
            sqltbl3.SelectCommand.Parameters.Add("@Param1", SqlDbType.Int).Value = idinvoice;

            DataTable dt3 = new DataTable();
            sqltbl3.Fill(dt3);

            GridCertificates.DataSource = dt3;
            GridCertificates.DataBind();

            SqlDataAdapter sqltbl4 = new SqlDataAdapter("ST_reportNTRRDescriptionGrd4", ApplicationSettings.ConnectionString);
            sqltbl4.SelectCommand.CommandType = CommandType.StoredProcedure;
            sqltbl4.SelectCommand.Parameters.Add("@Param1", SqlDbType.Int).Value = idinvoice;

            DataTable dt4 = new DataTable();
            sqltbl4.Fill(dt4);

            GridGoodsType.DataSource = dt4;
            GridGoodsType.DataBind();
        }

        protected void click_HTScode1(object sender, System.EventArgs e)
        {
            // Idfracc and IdParte use "No" to mean no link, while Idcertificate and idafi use an
            // empty string. Each value is JavaScript-encoded before it is placed in the
            // window.open URL.
            if (Idfracc != "No")
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "HTSPop", "window.open('Pop_Fracciones.aspx?Fraccion=" + HttpUtility.JavaScriptStringEncode(Idfracc) + "','','width=800,height=400,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
            }
        }

        protected void click_HTScode2(object sender, System.EventArgs e)
        {
            if (IdParte != "No")
            {
                // This URL and the two below climb two folder levels from the current page, unlike
                // the Pop_Fracciones link, which is relative to the current folder.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "PartePop", "window.open('../../formas/Partes.aspx?IdParte=" + HttpUtility.JavaScriptStringEncode(IdParte) + "','','width=800,height=400,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
            }
        }

        protected void click_HTScode3(object sender, System.EventArgs e)
        {
            if (Idcertificate != "")
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "CertificadoPop", "window.open('../../formas/CertificadOrigen.aspx?IdCertificadoOrigen=" + HttpUtility.JavaScriptStringEncode(Idcertificate) + "','','width=800,height=400,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
            }
        }

        protected void click_HTScode4(object sender, System.EventArgs e)
        {
            if (idafi != "")
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "AffidavitPop", "window.open('../../formas/AffidavitOrigen.aspx?IdAffidavitOrigen=" + HttpUtility.JavaScriptStringEncode(idafi) + "','','width=800,height=400,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
            }
        }
    }
}
