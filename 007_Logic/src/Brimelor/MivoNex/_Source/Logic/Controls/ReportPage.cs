using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using Brimelor.Shared.Reporting;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Controls
{

    /// <summary>
    /// Provides generic capabilities for generating reports
    /// </summary>
    public abstract class ReportPage : Page
    {
        public class PageHelper : Page
        {
            public void AddSession(string key, object value)
            {
                Page page = (Page)HttpContext.Current.Handler;
                page.Session.Add(key, value);
            }

            public void SetRegisterStartupScript(string script)
            {
                Page page = (Page)HttpContext.Current.Handler;
                Context.Response.Write(script);
            }
        }

        /// <summary>
        /// Describes a report page through the static members it declares
        /// </summary>
        public class ReportInfo
        {
            public readonly string ReportTitle;
            public readonly string ReportVirtualPath;
            public readonly ReportFormat[] AvailableFormats;
            public readonly ReportFormat DefaultFormat;
            public TextPreparedReport CustomTextPreparedReport;

            private readonly MethodInfo generateDataSourceMethod;
            private readonly MethodInfo generateParametersMethod;
            private readonly MethodInfo customTextPreparedReportMethod;

            /// <summary>
            /// Initializes a new class from the report page type
            /// </summary>
            public ReportInfo(Type me)
            {
                MethodInfo titleMethod = ReflectionTool.EnsureStaticMethod(me, "GetReportTitle", typeof(string), Type.EmptyTypes);
                MethodInfo virtualPathMethod = ReflectionTool.EnsureStaticMethod(me, "GetReportVirtualPath", typeof(string), Type.EmptyTypes);
                MethodInfo availableFormatsMethod = ReflectionTool.EnsureStaticMethod(me, "GetAvailableFormats", typeof(ReportFormat[]), Type.EmptyTypes);
                MethodInfo defaultFormatMethod = ReflectionTool.EnsureStaticMethod(me, "GetDefaultFormat", typeof(ReportFormat), Type.EmptyTypes);

                ReportTitle = Convert.ToString(titleMethod.Invoke(null, null));
                ReportVirtualPath = Convert.ToString(virtualPathMethod.Invoke(null, null));
                AvailableFormats = (ReportFormat[])availableFormatsMethod.Invoke(null, null);
                DefaultFormat = (ReportFormat)defaultFormatMethod.Invoke(null, null);

                generateDataSourceMethod = ReflectionTool.EnsureStaticMethod(me, "GenerateDataSource", typeof(DataSet), new Type[] { typeof(Dictionary<string, object>) });
                generateParametersMethod = ReflectionTool.EnsureStaticMethod(me, "GenerateParameters", typeof(Dictionary<string, object>), new Type[] { typeof(Dictionary<string, object>) });
                customTextPreparedReportMethod = ReflectionTool.GetMethodInfo(me, "CustomTextPreparedReport", typeof(TextPreparedReport), new Type[] { typeof(DataSet) });
            }

            /// <summary>
            /// Generates the data source and the parameters of the report
            /// </summary>
            public void GenerateReportData(Dictionary<string, object> fields, out DataSet dataSet, out Dictionary<string, object> parameters)
            {
                try
                {
                    dataSet = (DataSet)generateDataSourceMethod.Invoke(null, new object[] { fields });
                    parameters = (Dictionary<string, object>)generateParametersMethod.Invoke(null, new object[] { fields });
                    if (customTextPreparedReportMethod != null)
                    {
                        CustomTextPreparedReport = (TextPreparedReport)customTextPreparedReportMethod.Invoke(null, new object[] { dataSet });
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException ?? ex;
                }
            }

            /// <summary>
            /// Generates the data source of the report
            /// </summary>
            public DataSet GenerateDataSource(Dictionary<string, object> fields)
            {
                try
                {
                    DataSet dataSet = (DataSet)generateDataSourceMethod.Invoke(null, new object[] { fields });
                    return dataSet;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException ?? ex;
                }
            }
        }

        // report information
        public readonly ReportInfo Information;

        /// <summary>
        /// Initializes a new class
        /// </summary>
        public ReportPage()
        {
            Information = new ReportInfo(GetType());
        }

        /// <summary>
        /// Clears the 'input' fields of the report form
        /// </summary>
        public abstract void ClearFields();

        /// <summary>
        /// Gathers the field (or parameters) values from the user
        /// </summary>
        public abstract Dictionary<string, object> GetFieldValues(ReportFormat format);

        /// <summary>
        /// Initializes the culture of the currently executing thread
        /// </summary>
        protected override void InitializeCulture()
        {
            base.InitializeCulture();

            // get the assigned culture
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);
        }

        /// <summary>
        /// Initializes the current page by generating a report
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            LoginInfo iLoginInfo = new LoginInfo();
            iLoginInfo.Login = Session["Login"].ToString();

            // check if we have to send a report
            string rawFormat = Request.QueryString["format"];
            string rawFields = Request.QueryString["fields"];
            if (rawFormat != null && rawFields != null)
            {
                try
                {
                    ReportFormat format;
                    if (Enum.TryParse<ReportFormat>(rawFormat, out format))
                    {
                        // get the fields
                        byte[] serializedFieldsBinaryGZip = MachineKey.Decode(rawFields, MachineKeyProtection.All);
                        byte[] serializedFields = CompressTool.DecompressGZip(serializedFieldsBinaryGZip);
                        Dictionary<string, object> fieldValues = SerializationTool.DeserializeBinary<Dictionary<string, object>>(serializedFields);
                        fieldValues.Add("IdCompania", int.Parse(Session["IdCompania"].ToString()));
                        if (!CheckIfIsFlagToPrintInScreen(fieldValues))
                        {
                            // generate the report
                            PreparedReport preparedReport = GenerateReport(Information, fieldValues, format);
                            if (preparedReport != null)   //Si preparedReport es igual a 'null', se trata de un reporte a pantalla
                            {
                                // send the report to the browser
                                ReportTool.Send(Response, preparedReport, false);
                            }
                            Context.ApplicationInstance.CompleteRequest();
                        }
                        else
                        {
                            ConfigureScreenReport(fieldValues);
                        }
                    }
                    else
                    {
                        throw new Exception(string.Format("The report format '{0}' is not available.", rawFormat));
                    }
                }
                catch (System.Threading.ThreadAbortException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    // redirect the browser to the same page with the error in the page parameters
                    string url = Request.Url.AbsolutePath + "?error=" + Uri.EscapeDataString(GetCompleteMessage(ex));
                    Context.Response.Redirect(url, false);
                    Context.ApplicationInstance.CompleteRequest();

                    // log the error
                    ErrorLogBLL.InsertErrorLog(ex, iLoginInfo);
                }
            }
        }

        /// <summary>
        /// Gets the complete message of an exception, including inner exception(s) message(s)
        /// </summary>
        private string GetCompleteMessage(Exception ex)
        {
            StringBuilder builder = new StringBuilder();
            while (ex != null)
            {
                if (!string.IsNullOrEmpty(ex.Message))
                {
                    builder.AppendLine(ex.Message);
                }
                else
                {
                    builder.AppendLine(ex.ToString());
                }
                builder.Append(" ");
                ex = ex.InnerException;
            }

            return builder.ToString();
        }

        /// <summary>
        /// Requests the report in its preferred format
        /// </summary>
        public void PrintReport(ReportFormat format)
        {
            // get the field values
            Dictionary<string, object> fieldValues = GetFieldValues(format);

            // serialize the field values
            byte[] serializedFieldsBinary = SerializationTool.SerializeBinary(fieldValues);
            byte[] serializedFieldsBinaryGZip = CompressTool.CompressGZip(serializedFieldsBinary);
            string encodedFields = MachineKey.Encode(serializedFieldsBinaryGZip, MachineKeyProtection.All);
            
            // redirect the browser to the same page with the info in the URL
            string url = Request.Url.AbsolutePath + "?format=" + format + "&fields=" + Uri.EscapeDataString(encodedFields);
            Context.Response.Redirect(url, false);
            Context.ApplicationInstance.CompleteRequest();
        }

        /// <summary>
        /// Generates the report
        /// </summary>
        private static PreparedReport GenerateReport(ReportInfo info, Dictionary<string, object> fields, ReportFormat format)
        {
            if (!String.IsNullOrEmpty(info.ReportVirtualPath))
            {
                if (info.ReportVirtualPath.EndsWith(".rpt", StringComparison.OrdinalIgnoreCase))
                {
                    // reportes en crystal
                    return GenerateCrystalReport(info, fields, format);
                }
                else if (info.ReportVirtualPath.EndsWith(".rdlc", StringComparison.OrdinalIgnoreCase))
                {
                    // reportes en Reporting Services
                    return GenerateReportDefinition(info, fields, format);
                }
                else
                {
                    throw new Exception(string.Format("Unknown report file: {0}", info.ReportVirtualPath));
                }
            }
            else
            {
                switch (format)
                {
                    case ReportFormat.Text:
                        // generar reporte en formato de texto
                        return GenerateTextReport(info, fields, format);

                    case ReportFormat.XLS:
                        // generar reporte en formato de Excel
                        return GenerateExcelReport(info, fields, format);

                    default:
                        throw new Exception(string.Format("The report format '{0}' is not available.", format));
                }
            }   
        }

        /// <summary>
        /// Generates the report with Crystal Reports
        /// </summary>
        private static CrystalPreparedReport GenerateCrystalReport(ReportInfo info, Dictionary<string, object> fields, ReportFormat format)
        {
            // generate the fields
            System.Data.DataSet dataSet;
            Dictionary<string, object> parameters;
            info.GenerateReportData(fields, out dataSet, out parameters);

            // generate the report
            return new CrystalPreparedReport(info.ReportTitle, dataSet)
            {
                Format = format,
                Parameters = parameters,
                ReportVirtualPath = info.ReportVirtualPath,
                ReportTitle = info.ReportTitle,
                ReportFormat = format.ToString()
            };
        }

        /// <summary>
        /// Generates the report from a report definition file
        /// </summary>
        private static DefinitionPreparedReport GenerateReportDefinition(ReportInfo info, Dictionary<string, object> fields, ReportFormat format)
        {
            // get the report path
            if (string.IsNullOrEmpty(info.ReportVirtualPath))
            {
                throw new Exception("Expected a virtual path for the report file");
            }
            string reportPhysicalPath = HttpContext.Current.Server.MapPath(info.ReportVirtualPath);
            if (!File.Exists(reportPhysicalPath))
            {
                throw new Exception(string.Format("The report file '{0}' is not available.", info.ReportVirtualPath));
            }

            // check the prefered format
            string reportFormat;
            switch (format)
            {
                case ReportFormat.DOC: case ReportFormat.Word: reportFormat = "WORD"; break;
                case ReportFormat.XLS: case ReportFormat.Excel: reportFormat = "Excel"; break;
                case ReportFormat.PDF: case ReportFormat.Pdf: reportFormat = "PDF"; break;
                case ReportFormat.Screen: reportFormat = "PNG"; break;
                case ReportFormat.XLSX: case ReportFormat.ExcelOpenXml: reportFormat = "EXCELOPENXML"; break; // Reporte en formado excel de SQL reporting services
                case ReportFormat.DOCX: case ReportFormat.WordOpenXml: reportFormat = "WORDOPENXML"; break; // Reporte en formado word de SQL reporting services
                default: throw new Exception(string.Format("The report format '{0}' is not available.", format));
            }

            //Se determina previamente, si la generación de reporte es a pantalla, para no trabajar el datasource
            if (format == ReportFormat.Screen)
            {
                GenerateReportScreen(info, fields);
                return null; //Solo se regresa NULL, para que el código no siga con el resto de la función, y asi no interrumpa el flujo en la pagina
            }

            // get the data source and parameters
            DataSet iDataSet;
            Dictionary<string, object> parameters;
            info.GenerateReportData(fields, out iDataSet, out parameters);

            // generate the report
            DefinitionPreparedReport report = new DefinitionPreparedReport(reportPhysicalPath);
            report.ReportFormat = reportFormat;
            report.ReportTitle = info.ReportTitle;
            foreach (KeyValuePair<string, object> parameterPair in parameters)
            {
                report.SetParameter(parameterPair.Key, parameterPair.Value);
            }

            report.SetDataSource(iDataSet);

            return report;
        }

        /// <summary>
        /// Generates the report as an Excel book
        /// </summary>
        private static ExcelPreparedReport GenerateExcelReport(ReportInfo info, Dictionary<string, object> fields, ReportFormat format)
        {
            // generate the fields
            System.Data.DataSet dataSet;
            Dictionary<string, object> parameters;
            info.GenerateReportData(fields, out dataSet, out parameters);

            // generate the report
            return new ExcelPreparedReport(info.ReportTitle, dataSet)
            {
                ReportTitle = info.ReportTitle,
                Format = Brimelor.Shared.Tools.ExcelBookFormat.Xlsx
            };
        }

        protected static TextPreparedReport GenerateTextReport(ReportInfo info, Dictionary<string, object> fields, ReportFormat format)
        {
            // generate the fields
            System.Data.DataSet dataSet;
            Dictionary<string, object> parameters;
            info.GenerateReportData(fields, out dataSet, out parameters);

            TextPreparedReport report = null;
            // generate the report
            if (info.CustomTextPreparedReport == null)
            {
                report = new TextPreparedReport(info.ReportTitle, dataSet);
                report.ReportTitle = info.ReportTitle;
                report.IncludeHeaders = true;
            }
            else
            {
                report = info.CustomTextPreparedReport;

                string fileName = fields["DischargeType"].ToString() + "_report_" + String.Format("{0:00}", int.Parse(fields["IdDischargePeriod"].ToString())) + fields["YearOfPayment"];

                fileName = fileName.ToLower();
                fileName = fileName.Replace(" ", "");

                report.ReportTitle = fileName;
                report.IncludeHeaders = info.CustomTextPreparedReport.IncludeHeaders;
            }
            return report;
        }

        /// <summary>
        /// Gets the datetime field (which must exist)
        /// </summary>
        protected static DateTime GetDateTime(Dictionary<string, object> fields, string fieldName)
        {
            object valueObj = fields[fieldName];
            if (valueObj == null)
            {
                throw new Exception(string.Format("Missing field value: {0}", fieldName));
            }

            return Convert.ToDateTime(valueObj);
        }

        /// <summary>
        /// Gets the datetime field (which may be missing)
        /// </summary>
        protected static DateTime? GetDateTimeNull(Dictionary<string, object> fields, string fieldName)
        {
            object valueObj = fields[fieldName];
            if (valueObj == null) return null;

            return Convert.ToDateTime(valueObj);
        }


        /// <summary>
        /// Gets the 32-bit integer field (which must exist)
        /// </summary>
        protected static int GetInt32(Dictionary<string, object> fields, string fieldName)
        {
            object valueObj = fields[fieldName];
            if (valueObj == null)
            {
                throw new Exception(string.Format("Missing field value: {0}", fieldName));
            }

            return Convert.ToInt32(valueObj);
        }

        /// <summary>
        /// Gets the 32-bit integer field (which may be missing)
        /// </summary>
        protected static int? GetInt32Null(Dictionary<string, object> fields, string fieldName)
        {
            object valueObj = fields[fieldName];
            if (valueObj == null) return null;

            return Convert.ToInt32(valueObj);
        }

        /// <summary>
        /// Gets the floating point field (which may be missing)
        /// </summary>
        protected static double? GetFloat(Dictionary<string, object> fields, string fieldName)
        {
            object valueObj = fields[fieldName];
            if (valueObj == null) return null;

            return Convert.ToDouble(valueObj);
        }

        /// <summary>
        /// Gets the boolean field (which must exist)
        /// </summary>
        protected static bool GetBoolean(Dictionary<string, object> fields, string fieldName)
        {
            object valueObj = fields[fieldName];
            if (valueObj == null)
            {
                throw new Exception(string.Format("Missing field value: {0}", fieldName));
            }

            return Convert.ToBoolean(valueObj);
        }

        /// <summary>
        /// Gets the boolean field (which may be missing)
        /// </summary>
        protected static bool? GetBooleanNull(Dictionary<string, object> fields, string fieldName)
        {
            object valueObj = fields[fieldName];
            if (valueObj == null) return null;

            return Convert.ToBoolean(valueObj);
        }

        /// <summary>
        /// Gets the string field (which may be missing)
        /// </summary>
        protected static string GetString(Dictionary<string, object> fields, string fieldName)
        {
            object valueObj = fields[fieldName];
            if (valueObj == null) return null;

            return Convert.ToString(valueObj);
        }

        /// <summary>
        /// Gets the field as an object (which may be missing)
        /// </summary>
        protected static object GetObject(Dictionary<string, object> fields, string fieldName)
        {
            object valueObj = fields[fieldName];
            if (valueObj == null) return null;

            return valueObj;
        }

        /// <summary>
        /// Genera un reporte para mostrar s pantalla
        /// </summary>
        protected static void GenerateReportScreen(ReportInfo info, Dictionary<string, object> fields)
        {
            DataSet ds = info.GenerateDataSource(fields); //Se genera resultado

            if (ds != null) //Si Dataset es diferente de null, hay resultados para mostrar
            {
                string js = string.Empty;
                string disposition = "'width=990,height=600,top=250,left=50,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes'";
                PageHelper helper = new PageHelper();
                helper.AddSession("consulta", ds);

                //En el caso de que el flujo del sistema pase por la página del "DataCaptureReport.aspx",
                //guardar en sesión el 'id' del reporte que se está ejecutando
                if (helper.Session["idReporte"] == null || string.IsNullOrEmpty(helper.Session["idReporte"].ToString()))
                {
                    helper.AddSession("idReporte", "0");
                }

                js = "<script language=javascript>window.open('../../Formas/Pag_ScreenReport.aspx','screenReport'," + disposition + ")</script>";
                helper.SetRegisterStartupScript(js);
            }
        }


        public virtual void ConfigureScreenReport(Dictionary<string, object> fields)
        {

        }

        public bool CheckIfIsFlagToPrintInScreen(Dictionary<string, object> fieldValues)
        {
            bool isFlag = false;

            //Si el field que llega, es para mostrar reporte en pantalla, regresar bandera en 'true'
            foreach (KeyValuePair<string, object> field in fieldValues)
            {

                if (field.Key == "FlagToPrintInScreen" && (ReportFormat)field.Value == ReportFormat.Screen)
                {
                    isFlag = true;
                }
            }

            return isFlag;
        }
    }
}
