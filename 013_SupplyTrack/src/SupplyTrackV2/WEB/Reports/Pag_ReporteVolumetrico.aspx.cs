/*
 * Shows a yearly volume-of-operations report for the logged-in company. The filter supplies year,
 * patent, transport type, a paid flag, customs office and a related-invoices flag. GetFieldValues
 * puts these in a dictionary, and GenerateDataSource sends them with the user's culture and
 * company to the pedimento query. ConfigureScreenReport binds the first two result tables to grids
 * and the last two to bar charts of import and export by month. The ViewState flags "bandera" and
 * "clearFields" are reset on each load and tell ConfigureScreenReport whether to re-apply values
 * to the filter and whether to null the optional filters. GenerateParameters turns the same
 * dictionary into label texts.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using SupplyTrack.Controls;
using BLLPed = SupplyTrack.BLL.PedimentoBLL;

namespace SupplyTrack.WEB.Reports
{
    public partial class Pag_ReporteVolumetrico : ReportPage
    {
        private static SupplyTrack.Objects.LoginInfo li = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;

        /// <summary>
        /// The role check comes before anything else. Response.Redirect with a single argument ends
        /// the response, so users without role "1664" never reach the report code.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

            SupplyTrack.Objects.LoginInfo li = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
            BLL.SecurityBLL sbSeguridad = new BLL.SecurityBLL(li);

            if (!sbSeguridad.IsInRole("1664"))
            {
                Response.Redirect("~/Formas/noacceso.aspx");
            }

            // These flags are reset on every request, so a true value set by ClearFields or by a
            // first load does not carry over into the next postback.
            ViewState["bandera"] = false;
            ViewState["limpiarControles"] = false;
            ViewState["clearFields"] = false;

            //if page is loaded first time and no parameters are used
            if (!IsPostBack && Request.QueryString["format"] == null)
            {
                // Setting bandera to true makes ConfigureScreenReport skip re-selecting the filter
                // values, because CargarCampos(true) has just filled the filter with its defaults.
                ViewState["bandera"] = true;
                this.RVFilter.CargarCampos(true);
                this.ConfigureScreenReport(GetFieldValues(Tools.ReportFormat.PantallaReporte));
                ViewState["banderaGenerarReporteDefault"] = true;
                bool i = Convert.ToBoolean(ViewState["banderaGenerarReporteDefault"]);
            }
        }

        #region ImplementPageReportMethods
        /// <summary>
        /// Resets the filter, then sets clearFields so the following ConfigureScreenReport forces
        /// the optional filters to null before querying. Year is not among the keys it nulls.
        /// </summary>
        public override void ClearFields()
        {
            this.RVFilter.ClearFields();
            ViewState["clearFields"] = true;
            this.ConfigureScreenReport(GetFieldValues(Tools.ReportFormat.PantallaReporte));
        }

        /// <summary>
        /// These keys are the ones GenerateDataSource and GenerateParameters index directly, so
        /// every key must be present even when its value is null.
        /// </summary>
        public override Dictionary<string, object> GetFieldValues(Tools.ReportFormat format)
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            this.RVFilter.GetFields();
            dic.Add("Year", RVFilter.Year);
            dic.Add("Patent", RVFilter.Patente);
            dic.Add("TransportType", RVFilter.TransportType);
            dic.Add("PayedPedimentos", RVFilter.PayedPedimentos);
            dic.Add("Aduana", RVFilter.Aduana);
            dic.Add("RelatedInvoices", RVFilter.RelatedInvoices);
            dic.Add("FlagToPrintInScreen", this.AbstractReport1.SelectedFormat);
            return dic;
        }

        public static string GetReportTitle()
        {
            return Resources.SupplyTrack.MetricaVolumen;
        }

        public static string GetReportVirtualPath()
        {
            return "~/WEB/Reports/ReporteVolumetrico.rdlc";
        }

        public static Tools.ReportFormat[] GetAvailableFormats()
        {
            return new Tools.ReportFormat[] {Tools.ReportFormat.Image, Tools.ReportFormat.PantallaReporte};
        }

        public static Tools.ReportFormat GetDefaultFormat()
        {
            return Tools.ReportFormat.PantallaReporte;
        }

        public static DataSet GenerateDataSource(Dictionary<string, object> dic)
        {
            BLLPed oBLLPed = new BLLPed(getLoginInfo());
            SqlParameter[] prm = new SqlParameter[8];
            prm[0] = new SqlParameter("@Year", SqlDbType.VarChar);
            prm[1] = new SqlParameter("@Payed", SqlDbType.Int);
            prm[2] = new SqlParameter("@IdPatente", SqlDbType.Int);
            prm[3] = new SqlParameter("@IdCustom", SqlDbType.Int);
            prm[4] = new SqlParameter("@IdTransportType", SqlDbType.Int);
            prm[5] = new SqlParameter("@RelatedInvoices", SqlDbType.Int);
            prm[6] = new SqlParameter("@Culture", SqlDbType.VarChar);
            prm[7] = new SqlParameter("@IdCompany", SqlDbType.Int);

            prm[0].Value = dic["Year"];
            prm[1].Value = dic["PayedPedimentos"];
            prm[2].Value = dic["Patent"];
            prm[3].Value = dic["Aduana"];
            prm[4].Value = dic["TransportType"];
            prm[5].Value = dic["RelatedInvoices"];
            prm[6].Value = getLoginInfo().Culture;
            prm[7].Value = getLoginInfo().IdCompany;

            DataSet ds = oBLLPed.GetVolumeOfOperations(prm);

            ds.Tables[0].TableName = "DataSet1";
            ds.Tables[1].TableName = "DataSet2";
            return ds;
        }

        /// <summary>
        /// Builds caption and value texts for the exported report. The company text is the entity's
        /// RFC, then " / ", then its NombreCorto. Year must be non-null, because
        /// dic["Year"].ToString() would throw.
        /// </summary>
        public static Dictionary<string, object> GenerateParameters(Dictionary<string, object> dic)
        {
            SupplyTrack.Objects.LoginInfo li = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
            SupplyTrack.BLL.EntidadBLL oBLL = new BLL.EntidadBLL(li);
            Dictionary<string, object> dicParameters = new Dictionary<string, object>();
            string year = dic["Year"].ToString();
            string company = oBLL.Select(li.IdCompany).RFC + " / " + oBLL.Select(li.IdCompany).NombreCorto;
            int custom = 0;
            // A value of 0 means no customs office or transport type was chosen. In that case the
            // catalog is not queried and the name stays empty.
            if (dic["Aduana"] != null)
            {
                custom = Convert.ToInt32(dic["Aduana"]);
            }

            int transportType = 0;
            if (dic["TransportType"] != null)
            {
                transportType = int.Parse(dic["TransportType"].ToString());
            }

            SupplyTrack.BLL.CatalogoBLL oBLLCatalogo = new BLL.CatalogoBLL(li);
            string nameCustom = custom > 0 ? oBLLCatalogo.Select(custom).StringVar1 : "";
            string nameTransportType = "";

            // An exact "en-US" culture takes the catalog's Name; any other culture takes Nombre.
            if (transportType > 0)
            { 
                if (li.Culture.Equals("en-US"))
                {
                    nameTransportType = oBLLCatalogo.Select(transportType).Name;
                }
                else
                {
                    nameTransportType = oBLLCatalogo.Select(transportType).Nombre;
                }
            }

            string payedPedimentos = "";
            // The flag has three states. Null yields the Both text, "0" yields the literal "No",
            // and any other value, such as "1", yields the Yes resource. RelatedInvoices below
            // follows the same rule.
            if (dic["PayedPedimentos"] == null) {
                payedPedimentos = Resources.SupplyTrack.Both;
            }
            else if (dic["PayedPedimentos"].ToString() == "0")
            {
                payedPedimentos="No";
            }
            else 
            {
                payedPedimentos=Resources.SupplyTrack.Yes;
            }

            string relatedInvoices = "";
            if (dic["RelatedInvoices"] == null)
            {
                relatedInvoices = Resources.SupplyTrack.Both;
            }
            else if (dic["RelatedInvoices"].ToString() == "0")
            {
                relatedInvoices = "No";
            }
            else
            {
                relatedInvoices = Resources.SupplyTrack.Yes;
            }

            // Each caption key is paired with a matching "...Value" key holding the selected
            // value's text.
            dicParameters.Add("lblCompania", Resources.SupplyTrack.Company);
            dicParameters.Add("lblCompaniaValue", company);

            dicParameters.Add("lblCustom", Resources.SupplyTrack.Custom);
            dicParameters.Add("lblCustomValue", nameCustom);

            dicParameters.Add("lblTransportType", Resources.SupplyTrack.TransportType);
            dicParameters.Add("lblTransportTypeValue", nameTransportType);

            dicParameters.Add("lblPayedPedimentos", Resources.SupplyTrack.PayedPedimentos);
            dicParameters.Add("lblPayedPedimentosValue", payedPedimentos);

            dicParameters.Add("lblInvoicesWithPedimento", Resources.SupplyTrack.InvoicesWithPedimento);
            dicParameters.Add("lblInvoicesWithPedimentoValue", relatedInvoices);

            dicParameters.Add("lblQuantityOfOperations", Resources.SupplyTrack.QuantityOfOperations);
            dicParameters.Add("lblValueOfOperations", Resources.SupplyTrack.ValueOperations);

            dicParameters.Add("lblYear", Resources.SupplyTrack.Year);
            dicParameters.Add("lblYearValue", year);

            // Month and total captions are fixed texts; they do not depend on the data.
            dicParameters.Add("lblJanuary", Resources.SupplyTrack.January);
            dicParameters.Add("lblFebruary", Resources.SupplyTrack.February);
            dicParameters.Add("lblMarch", Resources.SupplyTrack.March);
            dicParameters.Add("lblApril", Resources.SupplyTrack.April);
            dicParameters.Add("lblMay", Resources.SupplyTrack.May);
            dicParameters.Add("lblJune", Resources.SupplyTrack.June);
            dicParameters.Add("lblJuly", Resources.SupplyTrack.July);
            dicParameters.Add("lblAugust", Resources.SupplyTrack.August);
            dicParameters.Add("lblSeptember", Resources.SupplyTrack.September);
            dicParameters.Add("lblOctober", Resources.SupplyTrack.October);
            dicParameters.Add("lblNovember", Resources.SupplyTrack.November);
            dicParameters.Add("lblDecember", Resources.SupplyTrack.December);
            dicParameters.Add("lblTotal", Resources.SupplyTrack.Total);

            return dicParameters;
        }

        /// <summary>
        /// When bandera is false, which covers postbacks and ClearFields, the filter is reloaded
        /// and each stored value is re-selected. Year and the two radio values are applied even
        /// when null, because Convert.ToString(null) yields an empty string. Patent, TransportType
        /// and Aduana are applied only when non-null.
        /// </summary>
        public override void ConfigureScreenReport(Dictionary<string, object> fields)
        {
            if (!Convert.ToBoolean(ViewState["bandera"]))
            {
                this.RVFilter.CargarCampos(Convert.ToBoolean(ViewState["bandera"]));
                foreach (KeyValuePair<string, object> pareja in fields)
                {
                    if (pareja.Key == "Year")
                    {
                        RVFilter.ddlAñoSelectedValue(Convert.ToString(pareja.Value));
                        break;
                    }
                }

                foreach (KeyValuePair<string, object> pareja in fields)
                {
                    if (pareja.Key == "Patent" && pareja.Value != null)
                    {
                        RVFilter.ddlPatenteSelectedValue(Convert.ToString(pareja.Value));
                        break;
                    }
                }

                foreach (KeyValuePair<string, object> pareja in fields)
                {
                    if (pareja.Key == "TransportType" && pareja.Value != null)
                    {
                        RVFilter.ddlTransporteSelectedValue(Convert.ToString(pareja.Value));
                        break;
                    }
                }

                foreach (KeyValuePair<string, object> pareja in fields)
                {
                    if (pareja.Key == "PayedPedimentos")
                    {
                        RVFilter.rbPayedPedimentosSelectedValue(Convert.ToString(pareja.Value));
                        break;
                    }
                }

                foreach (KeyValuePair<string, object> pareja in fields)
                {
                    if (pareja.Key == "Aduana" && pareja.Value != null)
                    {
                        RVFilter.ddlAduanaSelectedValue(Convert.ToString(pareja.Value));
                        break;
                    }
                }

                foreach (KeyValuePair<string, object> pareja in fields)
                {
                    if (pareja.Key == "RelatedInvoices")
                    {
                        RVFilter.rbRelatedInvoicesSelectedValue(Convert.ToString(pareja.Value));
                        break;
                    }
                }
            }


            // Each key is removed before it is re-added as null, because Dictionary.Add throws on
            // a key that already exists, while Remove on an absent key does nothing. This changes
            // the caller's dictionary.
            if (Convert.ToBoolean(ViewState["clearFields"]))
            {
                fields.Remove("Patent");
                fields.Remove("TransportType");
                fields.Remove("PayedPedimentos");
                fields.Remove("Aduana");
                fields.Remove("RelatedInvoices");
                fields.Add("Patent", null);
                fields.Add("TransportType", null);
                fields.Add("PayedPedimentos", null);
                fields.Add("Aduana", null);
                fields.Add("RelatedInvoices", null);
            }

            // Table 0 holds operation counts and table 1 holds operation values. Each grid's first
            // column header becomes the Year caption, ": ", then the year value.
            DataSet ds = GenerateDataSource(fields);
            grdCantidadOperaciones.DataSource = ds.Tables[0];
            grdCantidadOperaciones.Columns[0].HeaderText = Resources.SupplyTrack.Year + ": " + fields["Year"].ToString();
            grdCantidadOperaciones.Columns[0].SortExpression = Resources.SupplyTrack.Year + ": " + fields["Year"].ToString();
            grdCantidadOperaciones.DataBind();

            grdValoresOperaciones.DataSource = ds.Tables[1];
            grdValoresOperaciones.Columns[0].HeaderText = Resources.SupplyTrack.Year + ": " + fields["Year"].ToString();
            grdValoresOperaciones.Columns[0].SortExpression = Resources.SupplyTrack.Year + ": " + fields["Year"].ToString();
            grdValoresOperaciones.DataBind();

            //Graficadora
            DataTable dtCantidad = ds.Tables[2];
            // Table 2 feeds Chart1 and table 3 feeds Chart2. Both tables need Month, Import and
            // Export columns for the point bindings below.
            DataTable dtValores = ds.Tables[3];

            Dundas.Charting.WebControl.Series seriesS1;
            Dundas.Charting.WebControl.Series seriesS2;
            Dundas.Charting.WebControl.Series seriesS12;
            Dundas.Charting.WebControl.Series seriesS21;



            Dundas.Charting.WebControl.SeriesChartType ChartSerie;

            ChartSerie = new Dundas.Charting.WebControl.SeriesChartType();
            ChartSerie = Dundas.Charting.WebControl.SeriesChartType.Bar;

            // Each series takes its X values from "Month" and its Y values from "Import" or
            // "Export". Import is blue and export is red in both charts, so their legends read the
            // same way.
            seriesS1 = new Dundas.Charting.WebControl.Series();
            seriesS1.Type = ChartSerie;
            seriesS1.CustomAttributes = "DrawingStyle=LightToDark";
            seriesS1.ChartArea = "Default";
            seriesS1.Legend = "Default";
            seriesS1.Name = Resources.SupplyTrack.Import;
            seriesS1.BorderColor = System.Drawing.Color.DarkSlateGray;
            seriesS1.Color = System.Drawing.Color.Blue;
            seriesS1.Points.DataBind(dtCantidad.Rows, "Month", "Import", null);

            seriesS2 = new Dundas.Charting.WebControl.Series();
            seriesS2.Type = ChartSerie;
            seriesS2.CustomAttributes = "DrawingStyle=LightToDark";
            seriesS2.ChartArea = "Default";
            seriesS2.Legend = "Default";
            seriesS2.Name = Resources.SupplyTrack.Export;
            seriesS2.BorderColor = System.Drawing.Color.DarkSlateGray;
            seriesS2.Color = System.Drawing.Color.Red;
            seriesS2.Points.DataBind(dtCantidad.Rows, "Month", "Export", null);
             
            // Existing series are cleared first so that the chart holds exactly these two series,
            // even when this method runs more than once in a request.
            Chart1.Series.Clear();
            Chart1.Series.Add(seriesS1);
            Chart1.Series.Add(seriesS2);
   
            ChartSerie = new Dundas.Charting.WebControl.SeriesChartType();
            ChartSerie = Dundas.Charting.WebControl.SeriesChartType.Bar;

            seriesS12 = new Dundas.Charting.WebControl.Series();
            seriesS12.Type = ChartSerie;
            seriesS12.CustomAttributes = "DrawingStyle=LightToDark";
            seriesS12.ChartArea = "Default";
            seriesS12.Legend = "Default";
            seriesS12.Name = Resources.SupplyTrack.Import;
            seriesS12.BorderColor = System.Drawing.Color.DarkSlateGray;
            seriesS12.Color = System.Drawing.Color.Blue;
            seriesS12.Points.DataBind(dtValores.Rows, "Month", "Import", null);
            

            seriesS21 = new Dundas.Charting.WebControl.Series();
            seriesS21.Type = ChartSerie;
            seriesS21.CustomAttributes = "DrawingStyle=LightToDark";
            seriesS21.ChartArea = "Default";
            seriesS21.Legend = "Default";
            seriesS21.Name = Resources.SupplyTrack.Export;
            seriesS21.BorderColor = System.Drawing.Color.DarkSlateGray;
            seriesS21.Color = System.Drawing.Color.Red;
            seriesS21.Points.DataBind(dtValores.Rows, "Month", "Export", null);
            
            // Chart2 repeats the same two-series setup with the value table instead of the count
            // table.
            Chart2.Series.Clear();
            Chart2.Series.Add(seriesS12);
            Chart2.Series.Add(seriesS21);

        }

        #endregion


        /// <summary>
        /// Reads the login object from session under "objLoginInfo". GenerateDataSource calls this
        /// method three times, while GenerateParameters uses CurrentLoginInfo instead.
        /// </summary>
        public static SupplyTrack.Objects.LoginInfo getLoginInfo()
        {
            SupplyTrack.Objects.LoginInfo li = (SupplyTrack.Objects.LoginInfo)HttpContext.Current.Session["objLoginInfo"];
            return li;
        }
    }
}
