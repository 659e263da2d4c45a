/*
 * Code-behind for a popup page that lists equipment available for cross-docking at one location
 * and lets the user choose a destination. Page_Load sets the thread culture from the session and
 * creates the resource manager. On the first request it localizes headers and labels, then
 * loadGrid and loadDestiny fill the grid and the destination list using ids from the query string.
 * Each data row gets client script that ties its checkbox to its equipment number box and payment
 * type list. The static Apply page method receives the selected rows as one delimited string and
 * calls AddCrossDocking once per row; the server-side button only reloads the lists.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using Resources;
using SupplyTrack.Objects.Others;
using System.Web.UI.WebControls;
using System.Globalization;
using System.Threading;
using System.Data;
using System.Resources;
using System.Reflection;
using System.Configuration;
using System.Web.Services;
using Obout.Grid;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddCrossDocking : SupplyTrackPage
    {
        /// <summary>
        /// Created on every request in Page_Load, postbacks included, because
        /// grdCrossDocking_RowDataBound reads it whenever the grid rebinds; the static Apply method
        /// cannot reach it and builds its own.
        /// </summary>
        protected ResourceManager LocRM;

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Session["culture"] must be set before this page is requested; without it
                // ToString throws a NullReferenceException, which the catch below does not handle.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["culture"].ToString());

                // Strings are looked up under the base name held in the AppStrings app setting, in
                // the executing assembly.
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                // Cleared at the start of every request, so a message from an earlier postback
                // does not linger.
                lblMessage.Text = string.Empty;

                if (!IsPostBack)
                {
                    lblTitulo.InnerText = LocRM.GetString("AvailableEquipmentCrossDocking");
                    // Headers are set by column position, so these indexes must follow the column
                    // order in the grid markup. Columns 3 and 8 take their text from the
                    // Resources.SupplyTrack class instead of LocRM.
                    grdCrossDocking.Columns[0].HeaderText = LocRM.GetString("NoEquipo");
                    grdCrossDocking.Columns[1].HeaderText = LocRM.GetString("Tipo");
                    grdCrossDocking.Columns[2].HeaderText = LocRM.GetString("Guia");
                    grdCrossDocking.Columns[3].HeaderText = Resources.SupplyTrack.BLMaster;
                    grdCrossDocking.Columns[4].HeaderText = LocRM.GetString("Transportista");
                    grdCrossDocking.Columns[5].HeaderText = LocRM.GetString("YMSLocation");
                    grdCrossDocking.Columns[6].HeaderText = LocRM.GetString("COrigen");
                    grdCrossDocking.Columns[7].HeaderText = LocRM.GetString("Destino");
                    grdCrossDocking.Columns[8].HeaderText = Resources.SupplyTrack.ImportExportForm;
                    grdCrossDocking.Columns[9].HeaderText = LocRM.GetString("NumeroEquipoNuevo");
                    grdCrossDocking.Columns[10].HeaderText = LocRM.GetString("Add");

                    lblDestiny.Text = LocRM.GetString("Destino");
                    cvDestiny.ToolTip = LocRM.GetString("SeleccionaOpcion");
                    btnApply.Text = LocRM.GetString("Aplicar");


                    loadGrid();
                    loadDestiny();
                } 
            }
            catch (SupplyTrackValidationException ex)
            {
                // Only validation exceptions become a page message; any other exception
                // propagates.
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Loads the equipment for the IdLocation query-string value. A non-integer value throws a
        /// FormatException that is not caught here.
        /// </summary>
        protected void loadGrid()
        {
            PackingListBLL packingListBLL = new PackingListBLL(getLoginInfo());

            IList<PackingList> lstPackingLists = new List<PackingList>();

            try
            {
                lstPackingLists = packingListBLL.SelectEquipmentForCrossDocking(int.Parse(Request.QueryString["IdLocation"]));
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }

            // Runs even after a validation error, binding the empty list so rows from an earlier
            // load are cleared.
            FillObjects.FillOboutGrid(grdCrossDocking, lstPackingLists, Session["culture"].ToString());
        }

        /// <summary>
        /// Fills the destination list with the locations returned for the IdCargoRelease
        /// query-string value, showing Descripcion and using IdUbicacion as the value. As in
        /// loadGrid, a validation error still binds the empty list.
        /// </summary>
        protected void loadDestiny()
        {
            UbicacionBLL ubicacionBLL = new UbicacionBLL(getLoginInfo());

            UbicacionFinder ubicacionFinder = new UbicacionFinder();

            ubicacionFinder.IdCargoRelease = int.Parse(Request.QueryString["IdCargoRelease"]);
            ubicacionFinder.Culture = (String)Session["culture"];


            IList<Ubicacion> lstUbicacion = new List<Ubicacion>();
            try
            {
                lstUbicacion = ubicacionBLL.Select(ubicacionFinder);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }

            ddlDestiny.Fill(lstUbicacion, "Descripcion", "IdUbicacion", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }

        /// <summary>
        /// Saves nothing. It reloads the grid and the destinations, which rebinds the rows and
        /// reruns grdCrossDocking_RowDataBound.
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            loadGrid();
            loadDestiny();
        }

        /// <summary>
        /// Static page method, so there is no page instance; culture, login and company come from
        /// HttpContext.Current.Session. PackingListIds is a comma-separated list, and each entry is
        /// split on ';' into an integer id, a value passed as is, a trimmed value and a trimmed
        /// integer. For "12;A1; X ;5," the entries are "12;A1; X ;5" and an empty string; the empty
        /// one is skipped, and AddCrossDocking receives 12, "A1", "X" and 5.
        /// </summary>
        [WebMethod]
        public static void Apply(int IdCargoRelease, string PackingListIds, int IdDestinationLocation)
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(HttpContext.Current.Session["culture"].ToString());
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(HttpContext.Current.Session["culture"].ToString());
            ResourceManager LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

            string[] lstPackingLists = PackingListIds.Split(',');
            foreach (string packingList in lstPackingLists)
            {
                // An empty entry, such as the one produced by a trailing comma, is skipped. A
                // non-empty entry needs at least four ';' parts with integers in the first and
                // fourth, or indexing or parsing throws.
                if (packingList != string.Empty)
                {
                    try
                    {
                        string[] paramPackingList = packingList.Split(';');
                        int idPackingList = int.Parse(paramPackingList[0]);

                        // A new LoginInfo and CargoReleaseBLL are built for each entry from
                        // session values; Session["IdCompania"] must hold an integer string.
                        LoginInfo loginInfo = new LoginInfo();
                        loginInfo.Culture = HttpContext.Current.Session["culture"].ToString();
                        loginInfo.Login = HttpContext.Current.Session["Login"].ToString();
                        loginInfo.IdCompany = int.Parse(HttpContext.Current.Session["IdCompania"].ToString());

                        CargoReleaseBLL cargoReleaseBLL = new CargoReleaseBLL(loginInfo);

                        // Entries are handled in order and one at a time. When one throws, the
                        // loop stops; earlier entries have already gone to AddCrossDocking and
                        // nothing here reverts them.
                        cargoReleaseBLL.AddCrossDocking(IdCargoRelease, idPackingList, IdDestinationLocation, paramPackingList[1], paramPackingList[2].Trim(), int.Parse(paramPackingList[3].Trim()));
                    }
                    catch (SupplyTrackValidationException vex)
                    {
                        throw vex;
                    }
                }
            }
        }

        /// <summary>
        /// Runs for every bound row; only data rows hold the template controls looked up here.
        /// </summary>
        protected void grdCrossDocking_RowDataBound(object sender, GridRowEventArgs e)
        {
            try
            {
                // The checkbox in column 10 gets an onclick script that uses the ClientIDs of the
                // column 9 controls. Checking the box enables txtNewEquipmentNumber and
                // ddlPaymentType, and clearing it disables them, so a row's inputs are editable
                // only while that row is selected.
                if (e.Row.RowType == GridRowType.DataRow)
                {
                    (e.Row.Cells[10].FindControl("ckbAdd") as CheckBox).Attributes.Add("onclick", e.Row.Cells[9].FindControl("txtNewEquipmentNumber").ClientID + ".disabled = !this.checked;"
                                                                                                + e.Row.Cells[9].FindControl("ddlPaymentType").ClientID + ".disabled = !this.checked;");
                    
                    // The list is filled on each binding, with P and C as values and localized
                    // text from LocRM.
                    DropDownList ddlPaymentType = (e.Row.Cells[9].FindControl("ddlPaymentType") as DropDownList);
                    ddlPaymentType.Items.Add(new ListItem(LocRM.GetString("Prepagado"), "P"));
                    ddlPaymentType.Items.Add(new ListItem(LocRM.GetString("PorCobrar"), "C"));

                    // The data item is cast to DataRowView, so the grid must be bound to rows of
                    // that type. A null or non-string PaymentType becomes an empty string, and
                    // padding is trimmed, so "P " selects the P item.
                    ddlPaymentType.SelectedValue = (((DataRowView)e.Row.DataItem)["PaymentType"] as string ?? string.Empty).Trim();
                }       
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
    }

}
