/*
 * Shows a preview of the packaging to generate for parts passed in the query string. On first
 * load, each id in ListaPLS other than -1 has its previous package settings loaded into a table of
 * levels, stored together with the matching part and quantity as one grid row. The generate button
 * is enabled only when at least one row was built.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using System.Configuration;
using System.Collections;
using System.Data;



namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddPrePackages : SupplyTrackPage
    {
        /// <summary>
        /// Rebuilt on every request from the AppStrings base name; supplies the title, button,
        /// message and header texts.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        protected void Page_Load(object sender, EventArgs e)
        {
            LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

            // Cleared each request so a message only shows for the request that set it.
            lblMessage.Text = string.Empty;

            if (!IsPostBack)
            {
                loadlabels();
                loadgrid();
               
            }
        }

        /// <summary>
        /// Loads the label
        /// </summary>
        protected void loadlabels()
        {
            this.lblTitulo.InnerText = LocRM.GetString("PrePackage");
            this.btnGenPackages.Text = LocRM.GetString("GenEmpaques");
        }

        /// <summary>
        /// Session culture, Login and IdCompania must all be set, since ToString on a missing value
        /// throws.
        /// </summary>
        protected void loadgrid()
        {
            /*Creamos e inicializamos el loginInfo*/
            LoginInfo loginInfo = new LoginInfo()
            {
                Culture = Session["culture"].ToString(),
                Login = Session["Login"].ToString(),
                IdCompany = int.Parse(Session["IdCompania"].ToString())

            };

            PackageSettingsBLL PDACK = new PackageSettingsBLL(loginInfo);
            IList<PackageSettings> listSettingsPack = new List<PackageSettings>();

            // All four values are required and comma-separated, and they are matched by position,
            // so Partes and Qtys need at least as many entries as ListaPLS. Example:
            // ListaPLS=5,-1, Partes=A,B, Qtys=2,3 builds one row for id 5 with part A and quantity
            // 2, and a message for -1.
            string cadenaPLS = Request.QueryString["ListaPLS"];
            string cadenaPID = Request.QueryString["ListaPID"];
            string cadenaQty = Request.QueryString["Qtys"];
            string cadenaPartes = Request.QueryString["Partes"];

            string[] listaPLS = cadenaPLS.Split(',');
            string[] listaPID = cadenaPID.Split(',');
            string[] listaQty = cadenaQty.Split(',');
            string[] listaPartes = cadenaPartes.Split(',');


            string iterador;

            IList<int> listaId = new List<int>();
            IList<int> listaPSac = new List<int>();
            IList<decimal> listaPQty = new List<decimal>();
            IList<string> listaPmodelo = new List<string>();

            // Every entry must parse, so an empty entry such as one after a trailing comma throws
            // FormatException; quantities use the current culture's decimal separator.
            foreach (string s in listaPLS)
            {
                iterador = s;
                listaId.Add(Int32.Parse(iterador));
            }

            foreach (string s in listaPID)
            {
                iterador = s;
                listaPSac.Add(Int32.Parse(iterador));
            }

            foreach (string s in listaQty)
            {
                iterador = s;
                listaPQty.Add(Decimal.Parse(iterador));
            }

            foreach (string s in listaPartes)
            {
                iterador = s;
                listaPmodelo.Add(iterador);
            }
            

            /*Se debe crear una tabla en donde se almacenara la previa del empaquetado
             * que se quiere realizar, para evitar almacenar mucha información en la tabla de sesion
             * del usuario*/
            DataTable packagesushapie = new DataTable();

            // The first column holds a whole DataTable, so the levels of a part travel in the same
            // row as its part number and quantity.
            packagesushapie.Columns.Add(new DataColumn("lstpackagesettings", typeof(DataTable)));
            packagesushapie.Columns.Add(new DataColumn("PartModelNumber", typeof(String)));
            packagesushapie.Columns.Add(new DataColumn("PackQuantity", typeof(Decimal)));

            DataRow rowpack;

            #region anterior
            for (int i = 0; i < listaId.Count; i++)
            {
                rowpack = packagesushapie.NewRow();

                DataTable childTable = new DataTable();

                childTable.Columns.Add(new DataColumn("Level", typeof(String)));
                childTable.Columns.Add(new DataColumn("PackageType", typeof(String)));
                childTable.Columns.Add(new DataColumn("Capacity", typeof(String)));
                childTable.Columns.Add(new DataColumn("Total", typeof(String)));
                childTable.Columns.Add(new DataColumn("CUM", typeof(String)));
                childTable.Columns.Add(new DataColumn("Prefix", typeof(String)));
                childTable.Columns.Add(new DataColumn("StartsIn", typeof(Int32)));
                childTable.Columns.Add(new DataColumn("IdPackageSetting", typeof(Int32)));

                try
                {
                    // An id of -1 gets a message and no row, so the grid can have fewer rows than
                    // ListaPLS has entries.
                    if (listaId[i] != -1)
                        listSettingsPack = PDACK.SelectPreviousSettings(listaId[i]);
                    else
                    {
                        lblMessage.Text = LocRM.GetString("NivelSinSeleccionar"); 
                        continue;
                    }
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                }

                foreach (PackageSettings pks in listSettingsPack)
                {
                    DataRow childRow = childTable.NewRow();
                    // Values must follow the order of the eight child columns; StartsIn and
                    // IdPackageSetting are Int32, the rest strings.
                    childRow[0] = pks.Level;
                    childRow[1] = pks.PackageType;
                    childRow[2] = pks.Capacity;
                    childRow[3] = pks.Total;
                    childRow[4] = pks.CUM;
                    childRow[5] = pks.Prefix;
                    childRow[6] = pks.StartsIn;
                    childRow[7] = pks.IdPackageSetting;
                    childTable.Rows.Add(childRow);
                }

                rowpack[0] = childTable;
                rowpack[1] = listaPmodelo[i];
                rowpack[2] = listaPQty[i];
                    
                packagesushapie.Rows.Add(rowpack);
            } 
            #endregion

            this.grdPackages.DataSource = packagesushapie;
            this.grdPackages.DataBind();

            this.btnGenPackages.Enabled = packagesushapie.Rows.Count > 0;
        }

        #region RowBinding
        /// <summary>
        /// Replaces the header text of the first eight cells with localized labels, using UMC for
        /// both the fourth and the sixth; the header row must have at least eight cells.
        /// </summary>
        protected void GridView2_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                e.Row.Cells[0].Text = LocRM.GetString("Nivel");
                e.Row.Cells[1].Text = LocRM.GetString("Empaque");
                e.Row.Cells[2].Text = LocRM.GetString("CantidadporEmpaque");
                e.Row.Cells[3].Text = LocRM.GetString("UMC");
                e.Row.Cells[4].Text = LocRM.GetString("Total");
                e.Row.Cells[5].Text = LocRM.GetString("UMC");
                e.Row.Cells[6].Text = LocRM.GetString("Prefijo");
                e.Row.Cells[7].Text = LocRM.GetString("IniciarEn");



            }

        }
        #endregion

        protected void btnGenPackages_Click(object sender, EventArgs e)
        {
           
        }
    }
}
