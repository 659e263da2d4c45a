/*
 * Supplies the filters for the buyers report and turns them into the report's data and labels. On
 * first load it fills the package-type dropdown. GenerateDataSource maps every filter to a
 * parameter of ST_GetBuyersReport, sending null for blank ones, and GenerateParameters reads
 * localized labels from an XML file chosen by the session culture. The public format field is sent
 * to the procedure and, when it equals "pantalla", the Formato column is removed from the result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;
using System.Xml.Linq;
using MELTEMEX.SupplyTrack.Clases;
using System.Configuration;

namespace SupplyTrack.WEB.Controls
{
    public partial class ReportBuyers : ReportControl
    {
        public string format = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Package types are loaded under a login obtained with the WebServiceCN_User and
                // WebServiceCN_Password app settings, not the session's login.
                LoginInfo login = WebServiceClass.GetLoginInfo(ConfigurationSettings.AppSettings["WebServiceCN_User"], ConfigurationSettings.AppSettings["WebServiceCN_Password"]);

                #region Package Type

                PackageTypeBLL typeClass = new PackageTypeBLL(login);

                IList<PackageType> lstPackageTypes;

                lstPackageTypes = typeClass.Select(new PackageType()
                {
                    Culture = login.Culture
                });

                // The empty PackageType at index 0 acts as the blank choice: GenerateDataSource
                // treats SelectedIndex 0 as no type filter, and ClearFields resets to it.
                lstPackageTypes.Insert(0, new PackageType());

                ddlPackageType.DataSource = lstPackageTypes;
                ddlPackageType.DataTextField = "Description";
                ddlPackageType.DataValueField = "IdPackageType";
                ddlPackageType.DataBind();

                #endregion
            }
        }

        #region Methods

        public override DataSet GenerateDataSource()
        {
            LoginInfo login = LoginInfo.CurrentLoginInfo;

            DataSet ds = null;

            string idProject = staProject.valueID;

            // Blank filters become null, which ADO.NET treats as a parameter not supplied. For
            // tracking number, FTN and project the typed text is sent. For carrier, supplier, part
            // number and PO the text only decides emptiness, and the selected valueID is sent.
            // @Type receives the dropdown's selected value, which is IdPackageType.
            var parameters = new SqlParameter[]
            { 
               new SqlParameter("@TrackingNumber",staTrackingNumber.Text.Trim() != string.Empty?staTrackingNumber.Text.Trim():null ),
               new SqlParameter("@FTN",staFTN.Text.Trim() != string.Empty? staFTN.Text.Trim():null),
               new SqlParameter("@Type",ddlPackageType.SelectedIndex > 0?ddlPackageType.Text.Trim():null),
               new SqlParameter("@Carrier",staCarrier.Text.Trim()!= string.Empty? staCarrier.valueID:null),
               new SqlParameter("@Supplier",staSupplier.Text.Trim() !=  string.Empty? staSupplier.valueID:null),
               new SqlParameter("@PartNumber",staPartNumber.Text.Trim() != string.Empty?staPartNumber.valueID:null),
               new SqlParameter("@PO",staPurchaseOrder.Text.Trim() != string.Empty? staPurchaseOrder.valueID:null),
               new SqlParameter("@Project",staProject.Text.Trim() != string.Empty? staProject.Text.Trim():null),
               new SqlParameter("@Culture", login.Culture),
               new SqlParameter("@Formato",format),
               new SqlParameter("@ImpDateFrom",txtFromBuyersReport.Text.Trim() !=string.Empty?string.Format("{0:MM-dd-yyyy}",Convert.ToDateTime(txtFromBuyersReport.Text.Trim())):null),
               new SqlParameter("@ImpDateTo", txtToBuyersReport.Text.Trim() != string.Empty ? string.Format("{0:MM-dd-yyyy}",Convert.ToDateTime(txtToBuyersReport.Text.Trim())) : null)
            };

            ds = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, System.Data.CommandType.StoredProcedure, "ST_GetBuyersReport", parameters);

            // Only the first table is renamed, to BuyersReportData.
            ds.Tables[0].TableName = "BuyersReportData";

            if (format == "pantalla")
            {
                ds.Tables[0].Columns.Remove("Formato");
            }

            return ds;
        }

        public override IDictionary<string, object> GenerateParameters()
        {
            IDictionary<string, object>pms = new Dictionary<string, object>();
            
            clsObtenDS obtenDs = new clsObtenDS();
            // en-US and es-MX select the English and Spanish label files; any other culture
            // produces an empty path.
            string path = Session["culture"].ToString()=="en-US"?"../Recursos/XmlEtiquetasReportesEn.xml":Session["culture"].ToString()=="es-MX"?"../Recursos/XmlEtiquetasReportesEs.xml":string.Empty;
            DataSet etiquetas = obtenDs.LeerXMLEnDataSet(Server.MapPath(path));

            // In a DataTable filter, * is the wildcard and _ is a literal, so "Title" is kept and
            // "Col_Name" is excluded.
            DataRow[] etiqueta = etiquetas.Tables[0].Select("IdReporte='86' AND Parametro NOT LIKE '*_*'");

            if (etiqueta.Length > 0)
            {
                foreach (DataRow et in etiqueta)
                {
                    // Dictionary.Add throws if two rows carry the same Parametro.
                    pms.Add(et["Parametro"].ToString(), et["Descripcion"].ToString());
                }
            }

            return pms;
        }
        #endregion

        #region Properties

        public override string ReportVirtualPath
        {
            get { return "../Reportes/BuyersReport.rpt"; }
        }
        public override string ReportTitle
        {
            get { return "BuyersReport"; }
        }
        public override void ClearFields()
        {
            staTrackingNumber.Text = "";
            staFTN.Text = "";
            staCarrier.Text = "";
            staSupplier.Text = "";
            staProject.Text = "";
            staPartNumber.Text = "";
            staPurchaseOrder.Text = "";
            ddlPackageType.SelectedIndex = 0;

            txtFromBuyersReport.Text = string.Empty;
            txtToBuyersReport.Text = string.Empty;

            calToBuyersReport.SelectedDate = DateTime.MinValue;
            calFromBuyersReport.SelectedDate = DateTime.MinValue;
        }
        public bool HasAccess
        {
            get
            {
                // Builds a new SecurityBLL from the current login on every read and checks role
                // "1464".
                return new SecurityBLL(LoginInfo.CurrentLoginInfo).IsInRole("1464");
            }
        }

        public override ReportModule Module
        {
            get { return ReportModule.Administrator; }
        }
        #endregion
    }
}
