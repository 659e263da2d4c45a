/*
 * Opens a popup that shows value-declaration invoice data from one stored-procedure call in one of
 * two Obout grids. Page_Load does all the work on the first request only: it formats both grids
 * with the session culture, then sends either a single IdMV record id or a period filter built
 * from the query-string properties (fI, fF, Regimen, Proveedor, Patente) to
 * ConsultarManifestacionValorXPeriodo. It binds the first returned table to one grid. Mode picks
 * the grid and the title: 1 shows the invoice grid, and any other value, including the -1 for a
 * missing Mode, shows the totals grid. Postbacks skip the query entirely.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Data;

using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.Forms
{
    public class Pop_FacturasManifestacionValor : System.Web.UI.Page
    {
        protected ScriptManager ScriptManager1;
        protected Label lblTitle;
        protected Obout.Grid.Grid grdDatosFacturas;
        protected Obout.Grid.Grid grdTotales;

        /// <summary>
        /// Reads "fI" with a strict pattern: day and month must have two digits and the year four,
        /// so a single-digit day such as "1" throws FormatException instead of falling back. The
        /// null provider means the current culture is used, and "/" in the pattern stands for that
        /// culture's date separator. A missing key yields DateTime.MinValue.
        /// </summary>
        protected DateTime FechaInicial
        {
            get
            {
                if (Request.QueryString["fI"] != null)
                {
                    DateTime dt;
                    string s = Request.QueryString["fI"].ToString();

                    dt = DateTime.ParseExact(s, "dd/MM/yyyy", null);

                    return dt;
                }
                else
                    return DateTime.MinValue;
            }
        }
        /// <summary>
        /// Same parsing rules as FechaInicial, applied to the "fF" key.
        /// </summary>
        protected DateTime FechaFinal
        {
            get
            {
                if (Request.QueryString["fF"] != null)
                {
                    DateTime dt;
                    string s = Request.QueryString["fF"].ToString();

                    dt = DateTime.ParseExact(s, "dd/MM/yyyy", null);

                    return dt;
                }
                else
                    return DateTime.MinValue;
            }
        }
        /// <summary>
        /// Returns -1 when "Regimen" is missing or not an integer. Page_Load passes that -1 to the
        /// procedure unchanged, as it does for the other id properties.
        /// </summary>
        protected int IdRegimen
        {
            get
            {
                if (Request.QueryString["Regimen"] != null)
                {
                    int val;

                    if (int.TryParse(Request.QueryString["Regimen"].ToString(), out val))
                    {
                        return val;
                    }
                }

                return -1;
            }
        }
        protected int IdProveedor
        {
            get
            {
                if (Request.QueryString["Proveedor"] != null)
                {
                    int val;

                    if (int.TryParse(Request.QueryString["Proveedor"].ToString(), out val))
                    {
                        return val;
                    }
                }

                return -1;
            }
        }
        /// <summary>
        /// A missing or non-numeric "Mode" yields -1. Page_Load treats every value other than 1 as
        /// the totals view.
        /// </summary>
        protected int Mode
        {
            get
            {
                if (Request.QueryString["Mode"] != null)
                {
                    int val;

                    if (int.TryParse(Request.QueryString["Mode"].ToString(), out val))
                    {
                        return val;
                    }
                }

                return -1;
            }

        }

        protected int IdPatente
        {
            get
            {
                if (Request.QueryString["Patente"] != null)
                {
                    int val;

                    if (int.TryParse(Request.QueryString["Patente"].ToString(), out val))
                    {
                        return val;
                    }
                }

                return -1;
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // The query and binding happen only on the first load; this page has no postback
            // handlers.
            if (!this.Page.IsPostBack)
            {
                SqlParameter[] param;
                DataSet dsMV;

                //Viene de cambio de manifestación de valor por periodo
                if (Request.QueryString["IdMV"] != null)
                {
                    // Both grids are formatted before any data is bound, so whichever grid is made
                    // visible afterwards already carries the culture setup. Session["culture"]
                    // must already hold a value, or ToString throws.
                    Objects.Others.FillObjects.FillOboutGrid(grdDatosFacturas, null, Session["culture"].ToString());
                    Objects.Others.FillObjects.FillOboutGrid(grdTotales, null, Session["culture"].ToString());

                    param = new SqlParameter[2];
                    param[0] = new SqlParameter("@IdCompany",LoginInfo.CurrentLoginInfo.IdCompany);
                    // In this branch the procedure receives only the company and the raw IdMV
                    // text; the date, regime, supplier and patent filters are not sent.
                    param[1] = new SqlParameter("@IdManifestacionValorXPeriodo", Request.QueryString["IdMV"]);

                    dsMV = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ConsultarManifestacionValorXPeriodo(ApplicationSettings.ConnectionString, param); 
                    if (dsMV != null)
                    {
                        // The code assumes a non-null DataSet has at least one table. An empty
                        // first table only re-formats the invoice grid, leaving it with no rows.
                        if (dsMV.Tables[0].Rows.Count > 0)
                        {
                            // Only one grid is visible at a time. The other one is hidden, not
                            // unbound, so it keeps the empty formatting from above.
                            if (Mode == 1)
                            {
                                lblTitle.Text = "Datos de facturas";
                                grdDatosFacturas.Visible = true;
                                grdTotales.Visible = false;

                                grdDatosFacturas.DataSource = dsMV.Tables[0];
                                grdDatosFacturas.DataBind();
                            }
                            else
                            {
                                lblTitle.Text = "Precio pagado en moneda de facturación, con número y letra";
                                grdTotales.Visible = true;
                                grdDatosFacturas.Visible = false;

                                grdTotales.DataSource = dsMV.Tables[0];
                                grdTotales.DataBind();
                            }
                        }
                        else
                            Objects.Others.FillObjects.FillOboutGrid(grdDatosFacturas, null, Session["culture"].ToString());
                    }
                 
                }
                else
                {
                    Objects.Others.FillObjects.FillOboutGrid(grdDatosFacturas, null, Session["culture"].ToString());
                    Objects.Others.FillObjects.FillOboutGrid(grdTotales, null, Session["culture"].ToString());

                    // The period branch sends all seven filters. Missing ids go as -1 and missing
                    // dates as DateTime.MinValue, and @PopUp is always true from this page.
                    param = new SqlParameter[7];
                    param[0] = new SqlParameter("@IdCompany", LoginInfo.CurrentLoginInfo.IdCompany);
                    param[1] = new SqlParameter("@FechaInicial", FechaInicial);
                    param[2] = new SqlParameter("@FechaFinal", FechaFinal);
                    param[3] = new SqlParameter("@IdRegimen", IdRegimen);
                    param[4] = new SqlParameter("@IdProveedor", IdProveedor);
                    param[5] = new SqlParameter("@PopUp", true);
                    param[6] = new SqlParameter("@IdPatente", IdPatente);

                    dsMV = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ConsultarManifestacionValorXPeriodo(ApplicationSettings.ConnectionString, param);

                    if (dsMV != null)
                    {
                        if (dsMV.Tables[0].Rows.Count > 0)
                        {
                            // Same mode switch as the IdMV branch: 1 selects the invoice grid and
                            // anything else selects the totals grid.
                            if (Mode == 1)
                            {
                                lblTitle.Text = "Datos de facturas";
                                grdDatosFacturas.Visible = true;
                                grdTotales.Visible = false;

                                grdDatosFacturas.DataSource = dsMV.Tables[0];
                                grdDatosFacturas.DataBind();
                            }
                            else
                            {
                                lblTitle.Text = "Precio pagado en moneda de facturación, con número y letra";
                                grdTotales.Visible = true;
                                grdDatosFacturas.Visible = false;

                                grdTotales.DataSource = dsMV.Tables[0];
                                grdTotales.DataBind();
                            }
                        }
                        else
                            Objects.Others.FillObjects.FillOboutGrid(grdDatosFacturas, null, Session["culture"].ToString());
                    }
                    else
                        Objects.Others.FillObjects.FillOboutGrid(grdDatosFacturas, null, Session["culture"].ToString());
                }

            }
        }
    }
}
