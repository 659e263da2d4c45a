/*
 * Shows, for a chosen supplier, the first three firm detail dates and quantities of each of its
 * releases in a grid. Page_Load sets the culture from the session and checks the user's roles for
 * the release type. It redirects to the no-access page when the base role is missing, and it locks
 * the supplier selector to the user's own supplier when applicable. On the first request
 * CreateColumns appends date and quantity columns. After the supplier validates, btnShowEvents
 * loads releases through ReleaseBLL, and grdNextEvents_RowDataBound writes each release's event
 * values into those appended cells.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.WEB.UserControls;

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Página de consulta de los próximos eventos de las Liberaciones de Entrega
    /// </summary>
    public partial class Pag_NextReleaseEvent : SupplyTrackPage
    {
        #region Propiedades

        /// <summary>
        /// Obtiene el tipo de Liberación a Crear: Proveedor, Sistema, Cliente
        /// </summary>
        protected char ReleaseType
        {
            get
            {
                // A missing or empty "Tipo" query value is treated as "P".
                string type = Request.QueryString["Tipo"];
                // Only the first character after trimming is used, so "S" or "Sistema" both give
                // 'S', and "x" gives 'x' before the switch below.
                char releaseType = (string.IsNullOrEmpty(type) ? "P" : type).Trim()[0];
                // Any character other than P, S or R falls back to 'P', so callers only ever see
                // these three.
                switch (releaseType)
                {
                    case 'P':
                    case 'S':
                    case 'R':
                        return releaseType;
                    default:
                        return 'P';
                }
            }
        }

        /// <summary>
        /// Drives both the number of appended column pairs in CreateColumns and the cell loop in
        /// RowDataBound, so the two stay aligned: 3 events means 6 extra columns.
        /// </summary>
        private int NEvents
        {
            get
            {
                return 3;
            }
        }

        #endregion Propiedades

        #region Eventos Página

        /// <summary>
        /// Evento Page_Load de la página. Onbtiene el nivel de acceso del usuario.
        /// </summary>
        /// <param name="sender">Objeto sender</param>
        /// <param name="e">Evento e</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Both the formatting culture and the resource culture come from the session's
                // "culture" value.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);
                lblErrors.Text = string.Empty;
                SecurityBLL objSecurityBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                // setSecuritySettings returns false when the user lacks the base role for
                // ReleaseType; the redirect adds OcultarMenu=1 when PopUp is true.
                if (!setSecuritySettings())
                    Response.Redirect($"~/Formas/noacceso.aspx{(PopUp?"?OcultarMenu=1":string.Empty)}");
                // Restricts the search control to supplier entities.
                sseSupplier.Type = SupplyTrackEntityType.Supplier;

                // Opción: Liberaciones de Entrega
                LoginInfo objLoginInfo = getLoginInfo();
                // The supplier is preset only when the session type is "P" or "2" and the page is
                // showing supplier releases.
                if ((Session["Tipo"].ToString() == "P" || Session["Tipo"].ToString() == "2")&& ReleaseType =='P')
                {
                    EntidadFinder finder = new EntidadFinder();
                    ProveedorBLL proveedorBLL = new ProveedorBLL(objLoginInfo);


                    IList<Proveedor> proveedorList = null;
                    finder.Login = objLoginInfo.Login;
                    // Looks up the suppliers linked to the current user's login.
                    proveedorList = proveedorBLL.SelectSupplierByUser(finder);

                    // With one or more matches the first supplier is filled in and the control is
                    // disabled; with none the user can still search freely.
                    if (proveedorList.Count > 0)
                    {
                        sseSupplier.ReferenceNumber = proveedorList[0].NumeroEntidad;
                        sseSupplier.ValidateAndFill(proveedorList[0].IdEntidad);
                        sseSupplier.Enabled = false;
                    }
                }

                // Columns are appended only on the first request, so postbacks do not add another
                // set.
                if (!IsPostBack)
                {
                    CreateColumns();
                }

                pnlGrid.Height = grdNextEvents.Height;
            }
            catch (SupplyTrackValidationException exSupplyTrack)
            {
                // Only validation exceptions are turned into a message here; any other exception
                // propagates.
                lblErrors.Text = getSupplyTrackErrorMessage(exSupplyTrack.Message);
            }
        }

        /// <summary>
        /// Appends template columns that have no templates, so their cell text is written directly
        /// in grdNextEvents_RowDataBound.
        /// </summary>
        private void CreateColumns()
        {
            grdNextEvents.DataSource = new List<Release>();
            grdNextEvents.DataBind();
            for (int i = 1; i <= NEvents; ++i)
            {
                TemplateField column1 = new TemplateField();
                // With NEvents at 3 the headers run Date 1, Quantity 1, Date 2, Quantity 2, Date
                // 3, Quantity 3, taken from the resource strings.
                column1.HeaderText = Resources.SupplyTrack.Date + " " + i.ToString();
                grdNextEvents.Columns.Add(column1);

                TemplateField column2 = new TemplateField();
                column2.HeaderText = Resources.SupplyTrack.Quantity + " " + i.ToString();
                grdNextEvents.Columns.Add(column2);
            }
        }

        /// <summary>
        /// Método que llena el grid con los próximos eventos de las liberaciones del proveedor
        /// </summary>
        private void FillGridReleases()
        {
            LoginInfo objLoginInfo = (LoginInfo)Session["objLoginInfo"];

            ReleaseBLL releaseBLL = new ReleaseBLL(objLoginInfo);
            ReleaseFinder finder = new ReleaseFinder();

            IList<Release> releaseList = new List<Release>();

            // Loads the releases for the supplier id currently held by sseSupplier; binding raises
            // grdNextEvents_RowDataBound once per row.
            releaseList = releaseBLL.SelectForNextEventsRelease(sseSupplier.ObjectId);
            grdNextEvents.DataSource = releaseList;
            grdNextEvents.DataBind();
        }

        /// <summary>
        /// Evento RowDataBound de grdNextEvents
        /// </summary>
        /// <param name="sender">Objeto que envía el evento</param>
        /// <param name="e">Información del evento</param>
        protected void grdNextEvents_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;
            // The cast runs for every row type, but header and footer rows have a null DataItem,
            // which is only used inside the data-row branch below.
            Release objRelease = (Release)row.DataItem;
            LoginInfo objLoginInfo = new LoginInfo();

            if (row.RowType == DataControlRowType.DataRow)
            {
                string ruteToNewPage = "Pag_AddRelease.aspx?Tipo= P&PopUp=1&IdRelease=" + objRelease.IdRelease.ToString();
                // The link's client click calls OpenRelease with the release id.
                string OpenNewPage = "OpenRelease(" + objRelease.IdRelease + ")";
                LinkButton lkbReleaseNumber = (LinkButton)row.FindControl("lkbReleaseNumber");
                lkbReleaseNumber.OnClientClick = OpenNewPage;
                
                row.CssClass = "labelCentered";

                // Dates below are formatted with the DateFormat resource pattern in this culture.
                System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo(objLoginInfo.Culture);
                // Firm details are read in list order, and only the first NEvents are shown.
                IList<ReleaseDetail>releaseDetailList = objRelease.LstFirmDetails;
                // Each event fills two consecutive cells, date then quantity, starting at index 4;
                // with 3 events cells 4 to 9 are written.
                int cell = 4;
                for (int i=0;i < NEvents;++i)
                {
                    // A release with fewer details gets "---" in both cells of the remaining
                    // events, e.g. one detail fills cells 4 and 5 and sets 6 to 9 to "---".
                    if (i < releaseDetailList.Count)
                    {
                        // A missing confirmed date shows "---", but the quantity is still written
                        // in the next cell.
                        if (releaseDetailList[i].ConfirmedDate.HasValue)
                        {
                            row.Cells[cell++].Text = releaseDetailList[i].ConfirmedDate.Value.ToString(Resources.SupplyTrack.DateFormat, culture);
                        }
                        else row.Cells[cell++].Text = "---";
                        // The index is not advanced here, so the style and the text below go to
                        // the same quantity cell.
                        row.Cells[cell].CssClass = "labelQuantity";
                        // "F3" gives three decimals in the thread culture set in Page_Load, e.g.
                        // 12.5 becomes 12.500 with a period separator.
                        row.Cells[cell++].Text = releaseDetailList[i].ConfirmedQuantity.ToString("F3");
                    }
                    else
                    {
                        row.Cells[cell++].Text = "---";
                        row.Cells[cell++].Text = "---";
                    }
                }                
            }                       
        }

        #endregion
        #region "Eventos Controles"


        /// <summary>
        /// Handles the Click event of the btnShowEvents control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnShowEvents_Click(object sender, EventArgs e)
        {           
            try
            {
                FillGridReleases();
            }
            catch (SupplyTrackValidationException exSupplyTrack)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(exSupplyTrack.Message);
            }
            catch (Exception ex)
            { 
                throw ex;
            }
        }

        /// <summary>
        /// Evento Click de btnClearFields
        /// </summary>
        /// <param name="sender">Objeto que envía el evento</param>
        /// <param name="e">Información del evento</param>
        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the supplier and binds an empty list, so the grid shows no rows while the
                // appended columns stay.
                sseSupplier.Clear();
                grdNextEvents.DataSource = new List<Release>();
                grdNextEvents.DataBind();
            }
            catch (SupplyTrackValidationException exSupplyTrack)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(exSupplyTrack.Message);
            }
        }

        /// <summary>
        /// Evento Load de udpPrincipal
        /// </summary>
        /// <param name="sender">Objeto que envía el evento</param>
        /// <param name="e">Información del evento</param>
        protected void udpPrincipal_Load(object sender, EventArgs e)
        {
            try
            {
                if (IsPostBack)
                {
                    
                }
            }
            catch (SupplyTrackValidationException exSupplyTrack)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(exSupplyTrack.Message);
            }
        }

        /// <summary>
        /// Evento Validated de sseSupplier
        /// </summary>
        /// <param name="sender">Objeto que envía el evento</param>
        /// <param name="e">Información del evento</param>
        protected void seSupplier_Validated(object sender, SupplyTrackSearchControlEventArgs<Entidad> e)
        {
            try
            {
                // An exception message takes precedence over the not-found message.
                if (e.Exception != null || !e.ObjectFound)
                {
                    if (e.Exception != null)
                        lblErrors.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        lblErrors.Text = Resources.Errors.SupplierNotFound;
                }
                else
                {                    
                    // The button is enabled only after a successful validation; this handler does
                    // not disable it on failure.
                    btnShowEvents.Enabled = true;
                }
            }
            catch (SupplyTrackValidationException exSupplyTrack)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(exSupplyTrack.Message);
            }
        }
        #endregion;
        #region "Métodos"

        /// <summary>
        /// Filtro de acceso de página de acuerdo con el tipo de la liberación
        /// </summary>
        private bool setSecuritySettings()
        {
            // For each release type one base role gates access, and two further roles set the
            // confirm and authorize flags.
            SecurityBLL objSecurityBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);

            // ReleaseType only yields P, S or R, so one of these cases runs and no default branch
            // is reached.
            switch (ReleaseType)
            {
                case 'P':
                    // Returning here leaves both flags at their false defaults.
                    if (!objSecurityBLL.IsInRole("1189"))
                        return false;
                    UserCanConfirm = objSecurityBLL.IsInRole("1190");
                    UserCanAuthorize = objSecurityBLL.IsInRole("1191");
                    break;
                case 'S':
                    if (!objSecurityBLL.IsInRole("1192"))
                        return false;
                    UserCanConfirm = objSecurityBLL.IsInRole("1193");
                    UserCanAuthorize = objSecurityBLL.IsInRole("1194");
                    break;
                case 'R':
                    if (!objSecurityBLL.IsInRole("1195"))
                        return false;
                    UserCanConfirm = objSecurityBLL.IsInRole("1196");
                    UserCanAuthorize = objSecurityBLL.IsInRole("1197");
                    break;
            }
            return true;

        }
        #endregion;
        /// <summary>
        /// Assigned by setSecuritySettings during Page_Load and false until then.
        /// </summary>
        private bool UserCanConfirm = false;
        private bool UserCanAuthorize = false;
}
}
