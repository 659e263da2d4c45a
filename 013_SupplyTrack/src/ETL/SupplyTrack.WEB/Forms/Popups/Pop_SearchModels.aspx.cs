/*
 * Model search popup with three panels, First, Second and Third, each holding one grid; the query
 * string chooses which panel is shown and which business call fills it. Inspection loads
 * model-customer relations for a location into grdModelCustomers. Otherwise CompanyOrSupplier
 * loads the models for the sales-invoice customer into grdModels, and with neither present,
 * catalog models filtered by supplier, customer, location and material go into grdModels2. A
 * filterParam value becomes a prefix filter on the grid that is shown. When controlClientId is
 * given, client script blocks built from it are registered, and the grid select handlers refer to
 * them by name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using Obout.Grid;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects.Others;
using System.Collections;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchModels : SupplyTrackPage
    {
        protected System.Resources.ResourceManager LocRM;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The key check keeps postbacks from registering the same block twice; the control id
            // is JavaScript-string-encoded before it is embedded in the script, and IdCatalog is
            // the field handed to the script builder.
            if (!ClientScript.IsClientScriptBlockRegistered("onSelectRecordGridObout"))
            {
                if (Request.QueryString["controlClientId"] != null)
                {
                    WEB.Scripts.Script onSelectRecordGridObout = new WEB.Scripts.Script();
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "onSelectRecordGridObout",
                        onSelectRecordGridObout.onSelectRecordGridObout(HttpUtility.JavaScriptStringEncode(Request.QueryString["controlClientId"].ToString()), "IdCatalog"), true);
                }
            }

            // This second block gets the IdModel and IdCustomer field names.
            if (!ClientScript.IsClientScriptBlockRegistered("onSelectedRecord"))
            {
                if (Request.QueryString["controlClientId"] != null)
                {
                    WEB.Scripts.Script onSelectedRecord = new WEB.Scripts.Script();
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "onSelectedRecord",
                        onSelectedRecord.onSelectedRecord(HttpUtility.JavaScriptStringEncode(Request.QueryString["controlClientId"].ToString()), "IdModel", "IdCustomer"), true);
                }
            }

            // Culture, LocRM and all data loading are set up only on the first request, so LocRM
            // remains null during postbacks.
            if (!IsPostBack)
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);
                this.LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
                this.Title = this.LocRM.GetString("Modelos");
                lblTitulo.InnerText = this.LocRM.GetString("Modelos");

                // grdModels2 has the same data fields as grdModels, so this column and the one
                // below receive the same header text.
                Column colNumeroCompania = this.grdModels2.Columns.GetColumnByDataField("NumeroCompania");

                ((DataControlField)this.grdModels.Columns.GetColumnByDataField("NumeroCompania")).HeaderText = this.LocRM.GetString("Numero");
                ((DataControlField)colNumeroCompania).HeaderText = this.LocRM.GetString("Numero");
                ((DataControlField)this.grdModels.Columns.GetColumnByDataField("NumeroModeloCliente")).HeaderText = this.LocRM.GetString("NumeroModeloCliente");

                ((DataControlField)this.grdModels2.Columns.GetColumnByDataField("FraccionMX")).HeaderText = Resources.SupplyTrack.FraccionMX;

                Column colDescription = this.grdModels2.Columns.GetColumnByDataField("Description");

                ((DataControlField)this.grdModels.Columns.GetColumnByDataField("Description")).HeaderText = this.LocRM.GetString("Descripcion");
                ((DataControlField)colDescription).HeaderText = this.LocRM.GetString("Descripcion");

                ((DataControlField)this.grdModels2.Columns.GetColumnByDataField("proveedor")).HeaderText = this.LocRM.GetString("Supplier");
                ((DataControlField)this.grdModels2.Columns.GetColumnByDataField("numeroModeloCliente")).HeaderText = Resources.SupplyTrack.SupplierModel;


                ((DataControlField)this.grdModelCustomers.Columns[2]).HeaderText = this.LocRM.GetString("Modelo");
                ((DataControlField)this.grdModelCustomers.Columns[3]).HeaderText = this.LocRM.GetString("Descripcion");
                ((DataControlField)this.grdModelCustomers.Columns[4]).HeaderText = this.LocRM.GetString("Cliente");
                ((DataControlField)this.grdModelCustomers.Columns[5]).HeaderText = this.LocRM.GetString("Nombre");

                // This login info serves the catalog and relation branches; the sales-invoice
                // branch uses getLoginInfo() instead.
                LoginInfo LoggedInfo = new LoginInfo();
                LoggedInfo.Culture = Session["culture"].ToString();
                LoggedInfo.Login = Session["Login"].ToString();
                LoggedInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());

                // Any value of Inspection, even an empty one, selects the location relation
                // branch.
                if (Request.QueryString["Inspection"] == null)
                {
                    try
                    {
                        if (Request.QueryString["CompanyOrSupplier"] != null)
                        {
                            First.Visible = true;
                            Second.Visible = false;
                            Third.Visible = false;

                            ParteModeloFinder finder = new ParteModeloFinder();
                            finder.IdCompania = int.Parse(Session["IdCompania"].ToString());
                            // WithCustomerSupplier is always true in this branch, unlike the
                            // catalog branch, which derives it from the ids.
                            finder.WithCustomerSupplier = true;

                            FacturaVentaBLL salesInvoiceBll = new FacturaVentaBLL(getLoginInfo());
                            IList<Modelo> tmpModel = new List<Modelo>();
                            // Convert.ToInt32 yields 0 when the session key is missing, where
                            // int.Parse would throw.
                            int idCustomer = Convert.ToInt32(Session["tmpSalesIdCustomer"]);

                            tmpModel = salesInvoiceBll.SelectModels(idCustomer, finder);

                            //Cambiar el header de las variables
                            ((DataControlField)this.grdModels.Columns.GetColumnByDataField("NumeroCompania")).HeaderText = Resources.SupplyTrack.ModelCompany;
                            ((DataControlField)this.grdModels.Columns.GetColumnByDataField("NumeroModeloCliente")).HeaderText = Resources.SupplyTrack.ModelClient;
                            ((DataControlField)this.grdModels.Columns.GetColumnByDataField("Description")).HeaderText = this.LocRM.GetString("Descripcion");
                            // This names the function registered above, which exists only when
                            // controlClientId was supplied.
                            this.grdModels.ClientSideEvents.OnClientSelect = "onSelectRecordGridObout";

                            // The exact value "C" shows the company model number and filters on
                            // it; any other value shows the customer model number instead.
                            if (Request.QueryString["CompanyOrSupplier"].ToString() == "C")
                            {
                                ((DataControlField)this.grdModels.Columns.GetColumnByDataField("NumeroCompania")).Visible = true;
                                ((DataControlField)this.grdModels.Columns.GetColumnByDataField("NumeroModeloCliente")).Visible = false;

                                // Single quotes are doubled to keep the value inside the literal;
                                // for example filterParam AB'1 gives NumeroCompania like 'AB''1%',
                                // a prefix match.
                                if (Request.QueryString["filterParam"] != null)
                                    this.grdModels.FilterExpression = "NumeroCompania like '" + Request.QueryString["filterParam"].Replace("'", "''") + "%'";
                            }
                            else
                            {
                                ((DataControlField)this.grdModels.Columns.GetColumnByDataField("NumeroModeloCliente")).Visible = true;
                                ((DataControlField)this.grdModels.Columns.GetColumnByDataField("NumeroCompania")).Visible = false;

                                if (Request.QueryString["filterParam"] != null)
                                    this.grdModels.FilterExpression = "NumeroModeloCliente like '" + Request.QueryString["filterParam"].Replace("'", "''") + "%'";
                            }

                            // The filter expression is set before binding so the first render is
                            // already filtered.
                            FillObjects.FillOboutGrid(this.grdModels, tmpModel, Session["culture"].ToString());

                        }
                        else
                        {
                            IList<Modelo> tmpModelos = new List<Modelo>();
                            ModeloBLL modeloBLL = new ModeloBLL(LoggedInfo);
                            ParteModeloFinder finder = new ParteModeloFinder();
                            finder.Culture = LoggedInfo.Culture;
                            finder.IdCompania = Int32.Parse(Session["IdCompania"].ToString());

                            // The first present key among IdProveedor, val, Param2 and IdSupplier
                            // wins, and -1 means no supplier; for example ?val=12&IdSupplier=9
                            // gives 12.
                            finder.IdProveedor = int.Parse(Request.QueryString["IdProveedor"] ?? Request.QueryString["val"] ?? Request.QueryString["Param2"] ?? Request.QueryString["IdSupplier"] ?? "-1");
                            // When no supplier was passed and the session Tipo is "P", the
                            // supplier id is looked up from the login instead.
                            if (finder.IdProveedor == -1 && Session["Tipo"].ToString() == "P")
                            {
                                finder.IdProveedor = GetIdSupplier(LoggedInfo);
                            }
                            finder.IdCliente = int.Parse(Request.QueryString["IdCliente"] ?? Request.QueryString["IdCustomer"] ?? "-1");
                            // True if either id is positive; for example IdCliente=5 with no
                            // supplier gives -1 > 0 false or 5 > 0 true, so true.
                            finder.WithCustomerSupplier = finder.IdProveedor > 0 || finder.IdCliente > 0;
                            finder.IdDestinationLocation = Int32.Parse(Request.QueryString["idLocation"] ?? "-1");
                            // Only the presence of WMS matters, not its value.
                            finder.PendingForWMS = Request.QueryString["WMS"] != null;

                            if (Request.QueryString["IdTipoMaterial"] != null)
                            {
                                finder.IdTipoMaterial = int.Parse(Request.QueryString["IdTipoMaterial"].ToString());
                            }

                            try
                            {
                                // WMS selects the Select call and switches grdModels2 to a
                                // different client select handler in a wider table; without WMS,
                                // SelectModels is used.
                                tmpModelos = Request.QueryString["WMS"] != null ? modeloBLL.Select(finder) : modeloBLL.SelectModels(finder);
                                if (Request.QueryString["WMS"] != null)
                                {
                                    this.grdModels2.ClientSideEvents.OnClientSelect = "onSelectRecordGridOboutReturnFunction";
                                    this.tblModels.Width = "572px";
                                }
                            }
                            catch (SupplyTrackValidationException ex)
                            {                 
                                // On a validation error, tmpModelos stays the empty list created
                                // above, so an empty grid is still bound and shown with the
                                // message.
                                this.lblMessages.Text = this.getSupplyTrackErrorMessage(ex.Message);
                            }

                            if (Request.QueryString["filterParam"] != null)
                            {
                                // The prefix filter is built the same way as in the branch above,
                                // quotes doubled, here on grdModels2.
                                this.grdModels2.FilterExpression = "NumeroCompania like '" + Request.QueryString["filterParam"].Replace("'", "''") + "%'";
                            }
                            FillObjects.FillOboutGrid(this.grdModels2, tmpModelos, Session["culture"].ToString());
                            Third.Visible = true;
                            // Third is made visible even when the query failed, so the message and
                            // the empty grid appear together.
                            Second.Visible = First.Visible = false;
                        }
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        ((Label)Master.FindControl("lblError")).Text = this.getSupplyTrackErrorMessage(ex.Message);
                    }
                }
                else
                {
                    RelPartModelLocationFinder tmpFinderRelPartModelLoca = new RelPartModelLocationFinder();
                    // The Inspection branch needs a numeric idLocation; int.Parse throws if it is
                    // missing or not a number.
                    tmpFinderRelPartModelLoca.IdLocation = (int.Parse(Request.QueryString["idLocation"]));
                    tmpFinderRelPartModelLoca.Culture = Session["culture"].ToString();
                    tmpFinderRelPartModelLoca.IdCompania = (int.Parse(Session["IdCompania"].ToString()));

                    RelModelCustomerBLL tmpRelPartModelLoca = new RelModelCustomerBLL(LoggedInfo);
                    IList<RelModelCustomer> tmpModelCustomers = new List<RelModelCustomer>();

                    try
                    {
                        // Relations for the given location, in the session culture and company.
                        tmpModelCustomers = tmpRelPartModelLoca.Select(tmpFinderRelPartModelLoca);

                        if (Request.QueryString["filterParam"] != null)
                        {
                            this.grdModelCustomers.FilterExpression = "NumberModel like '" + Request.QueryString["filterParam"].Replace("'", "''") + "%'";
                            // The table is widened only when a filter is applied.
                            this.tblModels.Width = "644px";
                        }
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        this.lblMessages.Text = this.getSupplyTrackErrorMessage(ex.Message);
                    }

                    // Second is shown only if at least one relation came back; otherwise the panel
                    // visibility set in markup is left as is.
                    if (tmpModelCustomers.Count > 0)
                    {
                        FillObjects.FillOboutGrid(this.grdModelCustomers, tmpModelCustomers, Session["culture"].ToString());
                        Second.Visible = true;
                        First.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the IdEntidad of the first group the user belongs to; the cast requires a
        /// List&lt;EntidadFinder&gt;, and an empty list makes the indexing throw.
        /// </summary>
        private int GetIdGroup(LoginInfo Li)
        {
            List<EntidadFinder> result = new List<EntidadFinder>();

            UserBLL bll = new UserBLL(Li);
            result = (List<EntidadFinder>)bll.UserBelongsToGroup();

            return result[0].IdEntidad;
        }

        /// <summary>
        /// Looks up entities by login and returns the first match's IdEntidad; the caller uses this
        /// as the supplier id when none came in the query string.
        /// </summary>
        private int GetIdSupplier(LoginInfo Li)
        {
            int idEntity = 0;
            EntidadFinder finder = new EntidadFinder();

            EntidadBLL entBll = new EntidadBLL(Li);

            finder.Login = Li.Login;
            // If no entity matches the login, indexing the empty result throws.
            idEntity = entBll.Select(finder)[0].IdEntidad;

            return idEntity;
        }
    }
}
