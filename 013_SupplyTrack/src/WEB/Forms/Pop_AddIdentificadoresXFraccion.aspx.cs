/*
 * Shows, in a popup, the identifiers linked to each Fraccion of the pedimento named by the
 * IdPrepedimento query value, and lets the user tick rows, type up to three complements and apply
 * them. Page_Load sets the thread cultures from the session on every request and binds the grid
 * only on the first load. On Apply, each ticked row's Fraccion is resolved to the matching
 * partidas, and an IdentificadoresPedimento record is inserted for each partida that lacks one.
 * The grid is then rebound, which clears the ticks.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Configuration;
using System.Globalization;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddIdentificadoresXFraccion : SupplyTrackPage
    {
        #region Properties
        /// <summary>
        /// Resource manager
        /// </summary>
        protected ResourceManager LocRM;

        /// <summary>
        /// LoginInfo
        /// </summary>
        private LoginInfo li
        {
            // Every BLL object on this page is built with this login; inside methods that declare
            // a local named li, it is reached as this.li.
            get { return Objects.LoginInfo.CurrentLoginInfo; }
        }

        /// <summary>
        /// Current Pedimento
        /// </summary>
        public int IdPrepedimento
        {
            get
            {
                // Stays -1 when the query value is absent, so no pedimento is found and the grid
                // binds an empty list; a value that is not an integer makes int.Parse throw.
                int IdPrepedimento = -1;
                if (Request.QueryString["IdPrepedimento"] != null)
                {
                    IdPrepedimento = int.Parse(Request.QueryString["IdPrepedimento"].ToString());
                }
                return IdPrepedimento;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Page load
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            Cultura();
            // Binding only on the first load lets the postback restore the ticked boxes and typed
            // complements before btnApply_Click reads them, because Page_Load runs before the
            // click handler and rebinding here would replace that input.
            if (!IsPostBack)
            {
                FillGrdIdentifiersXFraccion();
            }
        }

        /// <summary>
        /// Cultura
        /// </summary>
        private void Cultura()
        {
            // For "en" the formatting culture becomes the specific en-US, while the UI culture
            // below keeps the neutral session value; any other value is used as is for both.
            if (Session["culture"].ToString() == "en")
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(Session["culture"].ToString() + "-" + "US");
            else
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(Session["culture"].ToString());

            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Session["culture"].ToString());
            // The resource base name comes from the AppStrings setting and is looked up in the
            // executing assembly.
            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
        }

        #endregion

        #region Methods

        /// <summary>
        /// fill GridView
        /// </summary>        
        private void FillGrdIdentifiersXFraccion()
        {
            BLL.IdentificadoresXFraccionBLL ixfBLL = new BLL.IdentificadoresXFraccionBLL(this.li);
            IdentificadoresXFraccion parameters = new IdentificadoresXFraccion();
            // Starts empty so the grid still binds, with no rows, when the pedimento lookup
            // returns null.
            IList<IdentificadoresXFraccion> li = new List<IdentificadoresXFraccion>();

            BLL.PedimentoBLL pedimentoBLL = new BLL.PedimentoBLL(this.li);
            Pedimento pedimento = pedimentoBLL.Select(this.IdPrepedimento);

            if (pedimento != null)
            {
                parameters.IdPrepedimento = this.IdPrepedimento;
                parameters.IdClavePedimento = pedimento.IdClavePedimento;
                // The pedimento's key, operation type and id together select the identifiers
                // listed for its fracciones.
                parameters.TipoOperacion = pedimento.TipoOperacion.ToString();
                li = ixfBLL.GetIdentificadoresXFraccion(parameters);                
            }

            grdIdentifiersXFraccion.DataSource = li;
            grdIdentifiersXFraccion.DataBind();

            // Pushes the rebound grid through the update panel so an asynchronous postback shows
            // the new rows.
            upGrdIdentificadoresXFraccion.Update();
        }

        /// <summary>
        /// GridView RowDataBound
        /// </summary>
        protected void grdIdentifiersXFraccion_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                CheckBox chb = (CheckBox)e.Row.FindControl("grdChbAll");
                // The header box runs the client script that ticks or clears every row box.
                chb.Attributes.Add("onclick", "SelectAllCheckboxes(this)"); 
            }
            else if (e.Row.RowType == DataControlRowType.DataRow)
            {
                CheckBox chb = (CheckBox)e.Row.FindControl("grdChbItem");
                TextBox txt1 = (TextBox)e.Row.FindControl("grdTxtComplemento1");
                TextBox txt2 = (TextBox)e.Row.FindControl("grdTxtComplemento2");
                TextBox txt3 = (TextBox)e.Row.FindControl("grdTxtComplemento3");
                // Ticking a row enables its complement boxes on the client, and the server sets
                // their initial Enabled state to match the box when the row is bound.
                chb.Attributes.Add("onclick", "EnableDisableTextBoxes(this);IsAllChecked(this)");
                txt1.Enabled = chb.Checked;
                txt2.Enabled = chb.Checked;
                txt3.Enabled = chb.Checked;
                HyperLink link = (HyperLink)e.Row.FindControl("Fraccion");
                if (link != null)
                {
                    string fraccion = link.Text;
                    // The link text is placed in the query string of a Pop_Fracciones.aspx window
                    // opened at 800 by 600 pixels.
                    link.NavigateUrl = "javascript:var w =window.open('Pop_Fracciones.aspx?Fraccion=" + fraccion + "','','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')";
                }
            }
        }

        #endregion        

        protected void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                bool existChecks = false;
                foreach (GridViewRow r in grdIdentifiersXFraccion.Rows)
                {
                    if (r.RowType == DataControlRowType.DataRow)
                    {
                        CheckBox chbItemGrd = (CheckBox)r.FindControl("grdChbItem");
                        if (chbItemGrd != null && chbItemGrd.Checked)
                        {
                            existChecks = true;
                            IdentificadoresPedimento identificadores = new IdentificadoresPedimento();
                            BLL.IdentificadoresXPedimentoBLL ixpBLL = new BLL.IdentificadoresXPedimentoBLL(this.li);
                            BLL.IdentificadoresXFraccionBLL ixfBLL = new BLL.IdentificadoresXFraccionBLL(this.li);                            
                            HyperLink link = (HyperLink)r.FindControl("Fraccion");
                            string fraccion = string.Empty;
                            if (link != null)
                            {
                                string fraccionLink = link.Text;
                                fraccion = fraccionLink;
                            }
                            identificadores.IdPrepedimento = this.IdPrepedimento;
                            // Reads the key by the row's index, so the grid's DataKeyNames must
                            // include IdIdentificador.
                            identificadores.IdIdentificador = Convert.ToInt32(grdIdentifiersXFraccion.DataKeys[r.RowIndex].Values["IdIdentificador"]);
                            // The identifier text is taken from the second cell of the row.
                            identificadores.Identificador = r.Cells[1].Text;
                            identificadores.Origen = 'P';
                            TextBox grdTxtComplemento1 = (TextBox)r.FindControl("grdTxtComplemento1");
                            if (grdTxtComplemento1 != null)
                            {
                                identificadores.Complemento1 = grdTxtComplemento1.Text;
                            }
                            TextBox grdTxtComplemento2 = (TextBox)r.FindControl("grdTxtComplemento2");
                            if (grdTxtComplemento2 != null)
                            {
                                identificadores.Complemento2 = grdTxtComplemento2.Text;
                            }
                            
                            TextBox grdTxtComplemento3 = (TextBox)r.FindControl("grdTxtComplemento3");
                            if (grdTxtComplemento3 != null)
                            {
                                identificadores.Complemento3 = grdTxtComplemento3.Text;
                            }

                            // A ticked row can stand for several partidas of this pedimento that
                            // share the Fraccion; when the row has no Fraccion link, the lookup
                            // uses an empty string.
                            IList<int> listIdPartida = ixfBLL.GetListIdPartidaByFraccionNumber(new IdentificadoresXFraccion()
                            {
                                IdPrepedimento = this.IdPrepedimento,
                                Fraccion = fraccion
                            });

                            // One object is reused and only IdPartida changes, so every partida
                            // gets the same identifier and complements. Inserting only when
                            // ValidateIXPExist returns nothing prevents duplicates: if partidas 3
                            // and 7 match and 3 already has the record, only 7 is inserted.
                            foreach (int IdPartida in listIdPartida)
                            {
                                identificadores.IdPartida = IdPartida;
                                IList<SupplyTrack.Objects.IdentificadoresPedimento> li = ixpBLL.ValidateIXPExist(identificadores);
                                if (li.Count == 0)
                                {
                                    ixpBLL.InsertIdentificadoresXPedimento(identificadores);
                                }                                
                            }
                        }
                    }
                }
                // The saved message is shown whenever any row was ticked, even if every matching
                // partida already had the record.
                if (existChecks)
                {
                    lblMessage.Text = Resources.SupplyTrack.CambiosGuardados;
                    lblMessage.Visible = true;
                }                
                else
                {
                    lblMessage.Text = Resources.SupplyTrack.SelectRecord;
                    lblMessage.Visible = true;
                }
                // Rebinding reloads the rows, so the ticks and typed complements are cleared after
                // a successful apply.
                FillGrdIdentifiersXFraccion();
            }
            catch (Exception exc)
            {
                // Records inserted before the exception are not removed by this handler; only the
                // exception text is shown.
                lblMessage.Text = exc.Message;
                lblMessage.Visible = true;
                // The grid is not rebound on this path, so the panel is refreshed here just to
                // show the message.
                upGrdIdentificadoresXFraccion.Update();
            }
        }
    }
}
