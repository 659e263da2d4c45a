/*
 * Builds one report from a query-style string and delivers it as an on-screen popup, an Excel
 * download, a PDF or Word download, or a PDF file saved on the server. CargaReporte splits the
 * string on '&', reads the report id and its arguments, looks the id up in an XML catalog to find
 * the stored procedure, table names and Crystal template, and fetches the data. The output mode
 * comes from rblFormatos unless a temp file is requested, and it is also driven by the page's
 * cultura, parameterImage and ScreenReportEnabled values and the label XML files. TruncateDecimal
 * trims gross weights for report "74".
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.Security;
using MELTEMEX.SupplyTrack.Clases;
using System.Web.UI;
using System.Web.UI.WebControls;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data.SqlClient;
using System.Resources;
using System.Collections.Generic;

namespace SupplyTrack.Formas
{
    public partial class Reportes : SupplyTrackPage
    {
        #region CargaReporte
        /// <summary>
        /// Segment [1] of url carries the report id after its last '='. Every later segment is an
        /// argument: segments starting with 'r' become positional Crystal parameters, and the rest
        /// become stored procedure arguments in url order. When GenerateTempFile is true, the
        /// format list is ignored, the PDF defaults apply and the file is written to disk instead
        /// of the response. ReportNameIdentifier is placed just before the extension of the file
        /// name. The returned stream holds bytes only when a Crystal export ran and the response
        /// was not ended.
        /// </summary>
        private System.IO.MemoryStream CargaReporte(String url, Boolean GenerateTempFile, string ReportNameIdentifier)
        {
            //pantalla, xls, doc, pdf
            ExportFormatType formatoExportar = ExportFormatType.PortableDocFormat;
            // These PDF defaults are the ones used on the temp-file path, because the format
            // switch below is skipped there.
            string tipoContenido = "application/pdf";
            string parametroTitulo = "";
            string parametro = "";
            string tipoParametro = "";
            string parametroCodigo = "";
            string parametroOrientacion = "";
            string nombreReporte = "", TamanoPapel = "";
            string tipoReporte = "", Error = "", tituloTabla = "";
            // Separates option "3", which goes through clsExcel.GenerarHtml, from option "1",
            // which goes through clsExcel.Generar. This only matters for Excel reports outside the
            // Crystal list.
            Boolean xls = false;
            // Stored procedure arguments, passed positionally in the order they appear in url.
            ArrayList listaParametros = new ArrayList();
            // Values from 'r' segments, later assigned to Crystal parameters by index 0..n-1.
            ArrayList titulosexcel = new ArrayList();

            string[] arrayParametros = url.Split('&');

            System.IO.MemoryStream reportMemoryStream = new System.IO.MemoryStream();
            ReportDocument reportDocument = new ReportDocument();

            // Serves as both the download extension and a mode flag; the value "pantalla" selects
            // the on-screen popup path.
            string archivoDestino = ".pdf";

            MELTEMEX.SupplyTrack.Clases.clsObtenDS oXML = new clsObtenDS();

            String rutaRpt = url;
            Boolean includeData = true;
            String titleE = String.Empty;

            if (!GenerateTempFile)
            {
                // Option "4" only switches to screen mode and leaves the export format at its PDF
                // default.
                switch (rblFormatos.SelectedValue)
                {
                    case "0": { formatoExportar = ExportFormatType.PortableDocFormat; tipoContenido = "application/pdf"; archivoDestino = ".pdf"; break; }
                    case "3": { formatoExportar = ExportFormatType.Excel; tipoContenido = "application/ms_excel"; archivoDestino = ".xls"; xls = true; break; }
                    case "1": { formatoExportar = ExportFormatType.Excel; tipoContenido = "application/ms_excel"; archivoDestino = ".xls"; xls = false; break; }
                    case "2": { formatoExportar = ExportFormatType.WordForWindows; tipoContenido = "application/msword"; archivoDestino = ".doc"; break; }
                    case "4": { archivoDestino = "pantalla"; break; }
                    default: { formatoExportar = ExportFormatType.PortableDocFormat; tipoContenido = "application/pdf"; archivoDestino = ".pdf"; break; }
                }
            }

            // Keeps the text after the last '=', so "IdReporte=62" gives "62". A segment with no
            // '=' gives LastIndexOf -1, so Remove(0,0) keeps the whole segment.
            tipoReporte = arrayParametros[1].Remove(0, arrayParametros[1].LastIndexOf("=") + 1);

            if (arrayParametros.Length > 2)
            {
                for (int x = 2; x < arrayParametros.Length; x++)
                {
                    // This Remove keeps the '=' itself (there is no +1), and the Replace on the
                    // next line strips it. For example, "p1= abc" becomes "= abc", then "=abc"
                    // after Trim, then "abc".
                    parametro = arrayParametros[x].Remove(0, arrayParametros[x].LastIndexOf("=")).Trim();
                    parametro = parametro.Replace("=", "");
                    // The first character of the whole segment decides its use, so "r1=Title"
                    // becomes a title and "p1=5" becomes an argument.
                    tipoParametro = arrayParametros[x].Substring(0, 1);

                    if (tipoParametro == "r")
                        titulosexcel.Add(parametro);
                    else
                        listaParametros.Add(parametro);
                }
            }

            // The catalog XML is read again on every call. The DataView filter keeps the row whose
            // Id equals the report id, and indexing [0] throws if no row matches.
            DataSet oDSReportes = oXML.LeerXMLEnDataSet(Server.MapPath("~/Recursos/xmlReportes.xml"));
            DataView oDVReportes = new DataView(oDSReportes.Tables[0], "Id='" + tipoReporte + "'", "", DataViewRowState.CurrentRows);

            string idreport = oDVReportes[0]["Id"].ToString().Trim();
            string StoredProc = "";
            // For these four ids in screen mode, the catalog's StoredProcedureScreen column is
            // used instead of StoredProcedure.
            if ((idreport.Equals("36") && rblFormatos.SelectedValue.Equals("4"))
                || (idreport.Equals("52") && rblFormatos.SelectedValue.Equals("4"))
                || (idreport.Equals("29") && rblFormatos.SelectedValue.Equals("4"))
                || (idreport.Equals("50") && rblFormatos.SelectedValue.Equals("4")))
            {
                StoredProc = oDVReportes[0]["StoredProcedureScreen"].ToString().Trim();
            }
            else
            {
                StoredProc = oDVReportes[0]["StoredProcedure"].ToString().Trim();
            }
            // A value such as "spA|spB" gives spA for PDF, Word or screen output and spB for the
            // Excel options "1" and "3".
            if (StoredProc.Contains("|"))
            {
                string[] StoredProcArray = StoredProc.Split('|');
                if (rblFormatos.SelectedValue == "3" || rblFormatos.SelectedValue == "1")
                    StoredProc = StoredProcArray[1];
                else
                    StoredProc = StoredProcArray[0];
            }

            DataSet oDS = new DataSet();

            switch (idreport)
            {
                // Report "75" does not use the catalog procedure. It reads fixed url positions 2,
                // 4, 5, 6 and 7 by splitting on '='. An empty value in position 6 or 7 leaves that
                // filter null, and any other value must parse as a bool.
                case "75":
                    {
                        SupplyTrack.BLL.ParteModeloBLL bll = new SupplyTrack.BLL.ParteModeloBLL(SupplyTrackPage.getLoginInfo());
                        int IdAlmacen = int.Parse(arrayParametros[2].Split('=')[1]);
                        string Desde = arrayParametros[4].Split('=')[1];
                        string Hasta = arrayParametros[5].Split('=')[1];
                        bool? FiltroFechas = null;
                        if (!string.IsNullOrEmpty(arrayParametros[6].Split('=')[1]))
                            FiltroFechas = bool.Parse(arrayParametros[6].Split('=')[1]);
                        bool? ConfirmacionEnvioExportacion = null;
                        if (!string.IsNullOrEmpty(arrayParametros[7].Split('=')[1]))
                            ConfirmacionEnvioExportacion = bool.Parse(arrayParametros[7].Split('=')[1]);
                        oDS =  bll.GeneratePartsReport(IdAlmacen, Desde, Hasta, FiltroFechas, ConfirmacionEnvioExportacion);
                        break;
                    }
                default: {
                  // All non-'r' arguments go to the procedure positionally, as an object array.
                  oDS = oXML.LeerSPEnDataSet(
                    StoredProc, 
                    SupplyTrack.Tools.ApplicationSettings.ConnectionString, (object[])listaParametros.ToArray(typeof(object)));
                  break;                  
                  }
            }

            // Only three ids take NombreXsdScreen here. For report "50" in screen mode, the data
            // comes from the screen procedure while the table names come from NombreXsd.
            if ((idreport.Equals("36") && rblFormatos.SelectedValue.Equals("4"))
                || (idreport.Equals("52") && rblFormatos.SelectedValue.Equals("4"))
                || (idreport.Equals("29") && rblFormatos.SelectedValue.Equals("4")))
            {
                nombreReporte = oDVReportes[0]["NombreXsdScreen"].ToString().Trim();
            }
            else
            {
                nombreReporte = oDVReportes[0]["NombreXsd"].ToString().Trim();
            }

            // A false value keeps the last table in the Excel path below, where it is otherwise
            // removed when ScreenReportEnabled is set.
            if (idreport == "50" || idreport == "33" || idreport == "63")
            {
                includeData = false;
            }

            // NombreXsd is a comma-separated list that names the returned tables in order. It
            // needs at least one name per table, or the loop index runs past the array; the
            // multi-table Crystal binding later looks tables up by these names.
            string[] arregloNombres = nombreReporte.Split(',');

            for (int i = 0; i < oDS.Tables.Count; i++)
            {
                oDS.Tables[i].TableName = arregloNombres[i].Trim();
            }

            #region Barcode
            // For report "74", each row gets derived barcode URL columns from their source
            // columns, plus cleanup of NumeroCodigo and PesoBruto.
            if (idreport == "74")
            {
                foreach (System.Data.DataTable table in oDS.Tables)
                {
                    foreach (System.Data.DataRow row in table.Rows)
                    {
                        // Edit the rows you are interested in. For example, using a column name:
                        foreach (System.Data.DataColumn column in table.Columns)
                        {
                            if (column.ColumnName == "BarCODEURL")
                            {
                                // The "as string" cast turns DBNull or non-string values into
                                // null, which becomes "" for the URL builder.
                                string data = row["BarCODE"] as string;
                                row[column] = Tools.Urls.BarcodePDF417(data ?? "");
                            }
                            if (column.ColumnName == "NumeroCodigo")
                            {
                                string numeroCodigo = row[column].ToString();
                                // The row is cleared when the text before the first '.' is empty,
                                // as in "" or ".5".
                                string[] arrayNC = numeroCodigo.Split('.');
                                if (arrayNC[0].Equals(String.Empty))
                                {
                                    row[column] = null;
                                }
                            }

                            if (column.ColumnName == "BarCodeLineaCapturaURL")
                            {
                                string data = row["BarCodeLineaCaptura"] as string;
                                row[column] = Tools.Urls.BarcodeLineaCaptura(data ?? "");
                            }
                            if (column.ColumnName == "UrlQRPedimento")
                            {
                                string data = row["UrlQRPedimento"] as string;
                                // Appends fixed image-size and document query arguments (170 by
                                // 170) to the QR URL.
                                row[column] = Tools.Urls.BarcodeQR(data ?? "") + "&iw=170&ih=170&Doc=P";
                            }
                            // An empty weight counts as 0; otherwise it is parsed with the current
                            // culture and cut to 3 decimals, so 12.34567 becomes 12.345.
                            if (column.ColumnName == "PesoBruto")
                            {
                                decimal valor;
                                if (!string.IsNullOrEmpty(row[column].ToString()))
                                {
                                    valor = decimal.Parse(row[column].ToString());
                                }
                                else
                                {
                                    valor = 0;
                                }
                                row[column] = TruncateDecimal(valor, 3);
                            }
                        }
                    }
                }
            }
            #endregion

            // Every output path requires at least one row in the first table; otherwise only the
            // "no results" message is set.
            if (oDS.Tables.Count > 0 && oDS.Tables[0].Rows.Count > 0)
            {
                try
                {
                    // The label file is chosen by the suffix in url segment 3, so a value "En"
                    // reads XmlEtiquetasReportesEn.xml. Report "79" always uses the Es file. The
                    // catch only covers building the path (such as a missing segment 3), not
                    // reading the file.
                    if (idreport == "79")
                        parametroTitulo = "~/Recursos/XmlEtiquetasReportesEs.xml";
                    else
                    {
                        parametroTitulo = "~/Recursos/XmlEtiquetasReportes" + arrayParametros[3].Remove(0, arrayParametros[3].LastIndexOf("=") + 1) + ".xml";
                    }
                }
                catch
                {
                    parametroTitulo = "~/Recursos/XmlEtiquetasReportesEs.xml";
                }
                clsObtenDS oXMLEtiquetasXML = new clsObtenDS();
                DataSet oDSConfiguracionReportes = oXMLEtiquetasXML.LeerXMLEnDataSet(Server.MapPath(parametroTitulo));
                // In DataTable filter expressions only '*' and '%' are wildcards, so '*_*' matches
                // a literal underscore. This excludes label rows whose Parametro contains '_'.
                DataRow[] configReportes = oDSConfiguracionReportes.Tables[0].Select("IdReporte='" + tipoReporte.ToString() + "' AND Parametro NOT LIKE '*_*'");
                string rutaReporte = oDVReportes[0]["Nombre"].ToString().Trim();

                    // The template path becomes the download name. "~\Reportes\Foo.rpt" (18 chars)
                    // becomes "Reportes_Foo.rpt", and Substring(0, 18-6) gives "Reportes_Foo". The
                    // 6 covers "~\" plus ".rpt"; the 7 in the other branch covers "..\" plus
                    // ".rpt". The identifier and extension are then appended.
                    if (rutaReporte[0] == '~')
                        nombreReporte = (rutaReporte.Replace("~\\", "").Replace("\\", "_").Substring(0, rutaReporte.Length - 6) + ReportNameIdentifier + archivoDestino);
                    else
                        nombreReporte = (rutaReporte.Replace("..\\", "").Replace("\\", "_").Substring(0, rutaReporte.Length - 7) + ReportNameIdentifier + archivoDestino);

                switch (idreport)
                {
                    case "75":
                        {
                            // The file name for report "75" drops the text "PartsModels".
                            nombreReporte = nombreReporte.Replace("PartsModels", "");
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }

                // Screen mode stores titles, the report id, the full DataSet and the graph type in
                // session, then opens Pag_ScreenReport.aspx in a popup through a startup script.
                if (archivoDestino.Equals("pantalla"))
                {
                    // If cultura is neither "es" nor "en", no title entries are added to session.
                    switch (cultura)
                    {
                        case "es":
                            {
                                parametroTitulo = oDVReportes[0]["Descripciones"].ToString().Trim();
                                Session.Add("nombreReporte", parametroTitulo);
                                tituloTabla = oDVReportes[0]["TitleTableEs"].ToString().Trim();
                                Session.Add("titleTable", tituloTabla);
                                parametroCodigo = oDVReportes[0]["TitleChartEs"].ToString().Trim();
                                Session.Add("titleGraph", parametroCodigo);
                                break;
                            }
                        case "en":
                            {
                                parametroTitulo = oDVReportes[0]["Descripcionen"].ToString().Trim();
                                Session.Add("nombreReporte", parametroTitulo);
                                tituloTabla = oDVReportes[0]["TitleTableEn"].ToString().Trim();
                                Session.Add("titleTable", tituloTabla);
                                parametroCodigo = oDVReportes[0]["TitleChartEn"].ToString().Trim();
                                Session.Add("titleGraph", parametroCodigo);
                                break;
                            }
                    }

                    // Report "62" also passes url segments 5 and 6 as StartDate and EndDate, using
                    // the same after-last-'=' extraction as the argument loop.
                    if (tipoReporte == "62")
                    {
                        parametro = arrayParametros[5].Remove(0, arrayParametros[5].LastIndexOf("=")).Trim();
                        parametro = parametro.Replace("=", "");
                        Session.Add("StartDate", parametro);
                        parametro = arrayParametros[6].Remove(0, arrayParametros[6].LastIndexOf("=")).Trim();
                        parametro = parametro.Replace("=", "");
                        Session.Add("EndDate", parametro);
                    }

                    // Report "69" copies header fields from the first data row into session.
                    if (tipoReporte == "69")
                    {
                        if (oDS.Tables.Count > 0)
                        {
                            if (oDS.Tables[0].Rows.Count > 0)
                            {
                                Session.Add("AgenteAduanal", oDS.Tables[0].Rows[0]["RazonSocial"].ToString());
                                Session.Add("NumeroCuenta", oDS.Tables[0].Rows[0]["NumeroCuenta"].ToString());
                                Session.Add("Banco", oDS.Tables[0].Rows[0]["Banco"].ToString());
                                Session.Add("Sucursal", oDS.Tables[0].Rows[0]["Sucursal"].ToString());
                                Session.Add("Moneda", oDS.Tables[0].Rows[0]["Moneda"].ToString());
                                Session.Add("SaldoInicial", oDS.Tables[0].Rows[0]["SaldoInicial"].ToString());
                                Session.Add("SaldoFinal", oDS.Tables[0].Rows[0]["SaldoFinal"].ToString());
                            }
                        }
                    }

                    Session.Add("idReporte", tipoReporte);
                    Session.Add("consulta", oDS);

                    parametroOrientacion = oDVReportes[0]["GraphType"].ToString().Trim();
                    Session.Add("graphType", parametroOrientacion);

                    string parametros2 = "'width=990,height=700,top=250,left=50,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes'";

                    string script = string.Empty;

                    // A positive parameterImage is passed to the popup page as its Parameter query
                    // value.
                    if (parameterImage > 0)
                    {
                        script = "<script language=javascript>window.open('Pag_ScreenReport.aspx?Parameter=" + parameterImage + "','screenReport'," + parametros2 + ")</script>";
                    }
                    else
                    {
                        script = "<script language=javascript>window.open('Pag_ScreenReport.aspx','screenReport'," + parametros2 + ")</script>";
                    }

                    // The script is registered under the key "Startup" and runs in the browser
                    // when the response loads.
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Startup", script, false);
                }
                else
                {
                    if (archivoDestino.Equals(".xls"))
                    {
                        // Report ids in this list export to Excel through their Crystal template;
                        // any other id falls to the default branch, which builds the file with
                        // clsExcel.
                        switch (tipoReporte)
                        {
                            case "20":
                            case "22":
                            case "23":
                            case "24":
                            case "26":
                            case "29":
                            case "30":
                            case "32":
                            case "34":
                            case "35":
                            case "36":
                            case "42":
                            case "43":
                            case "45":
                            case "46":
                            case "48":
                            case "49":
                            case "51":
                            case "52":
                            case "53":
                            case "61":
                            case "62":
                            case "64":
                            case "65":
                            case "58":
                            case "59":
                            case "69":
                            case "72":
                            case "76":
                            case "73":
                            case "75":
                            case "77":
                                parametroOrientacion = oDVReportes[0]["Orientacion"].ToString().Trim();
                                TamanoPapel = oDVReportes[0]["Tamano"].ToString().Trim();

                                // rutaReporte is the catalog's Nombre path, mapped to a physical
                                // file.
                                reportDocument.Load(Server.MapPath(rutaReporte));

                                // A single table is bound directly; several tables are bound as a
                                // DataSet, so their names from NombreXsd must match the template.
                                if (oDS.Tables.Count == 1)
                                {
                                    reportDocument.SetDataSource(oDS.Tables[0]);
                                }
                                else
                                {
                                    reportDocument.SetDataSource(oDS);
                                }

                                // Each label row sets the Crystal parameter named by Parametro to
                                // the text in Descripcion.
                                if (configReportes.Length > 0)
                                {
                                    foreach (DataRow dr in configReportes)
                                    {
                                        DataRow dr2 = dr;

                                        reportDocument.SetParameterValue(dr2["Parametro"].ToString(), dr2["Descripcion"].ToString());
                                    }
                                }

                                // Report "75" gets IncludeDefaultParameters here, and again below
                                // like every report in this list.
                                if (tipoReporte == "75")
                                    clsImpresionDocumentos.IncludeDefaultParameters(reportDocument);

                                int numeroParams = reportDocument.ParameterFields.Count;
                                string numeroParametrosexcel = numeroParams.ToString();

                                reportDocument.ReportOptions.EnableSavePreviewPicture = false;

                                // Tamano codes: "c" gives letter, "o" gives legal, "x" gives A3
                                // only for report "77" and letter otherwise, and any other value
                                // gives letter.
                                switch (TamanoPapel)
                                {
                                    case "c":
                                        {
                                            reportDocument.PrintOptions.PaperSize = PaperSize.PaperLetter;
                                            break;
                                        }
                                    case "o":
                                        {
                                            reportDocument.PrintOptions.PaperSize = PaperSize.PaperLegal;
                                            break;
                                        }
                                    case "x":
                                        {
                                            reportDocument.PrintOptions.PaperSize = (tipoReporte == "77") ? PaperSize.PaperA3 : PaperSize.PaperLetter;
                                            break;
                                        }
                                    default:
                                        {
                                            //carta
                                            reportDocument.PrintOptions.PaperSize = PaperSize.PaperLetter;
                                            break;
                                        }
                                }

                                // Only "l" gives landscape; any other value, including empty,
                                // gives portrait.
                                reportDocument.PrintOptions.PaperOrientation = (parametroOrientacion == "l") ? PaperOrientation.Landscape : PaperOrientation.Portrait;

                                object[] excelArray = (object[])titulosexcel.ToArray(typeof(object));
                                if (excelArray.Length > 0)
                                {
                                    // The 'r' values are set by parameter index after the
                                    // name-based labels, so they overwrite any label already set
                                    // on parameters 0..n-1.
                                    for (int i = 0; i < excelArray.Length; i++)
                                    {
                                        reportDocument.SetParameterValue(i, excelArray[i].ToString());
                                    }
                                }

                                clsImpresionDocumentos.IncludeDefaultParameters(reportDocument);

                                // The Crystal export stream is cast to MemoryStream so its bytes
                                // can be written with ToArray.
                                reportMemoryStream = (System.IO.MemoryStream)reportDocument.ExportToStream(formatoExportar);

                                Response.ClearContent();
                                Response.ClearHeaders();
                                Response.Buffer = true;
                                Response.ContentType = tipoContenido;
                                Response.AddHeader("Content-Disposition", "attachment;filename=" + nombreReporte);
                                Response.BinaryWrite(reportMemoryStream.ToArray());
                                // Response.End stops the request by throwing ThreadAbortException,
                                // so nothing after it in this method runs on this path, including
                                // the Close and Dispose below.
                                Response.End();

                                break;
                            default:
                                // Reports outside the Crystal list get their column names from
                                // SetColumnNames when the report list's selected value is "18".
                                // Otherwise, label rows rename matching columns in every table,
                                // and a row whose third column starts with "Tit" supplies the
                                // table title (the last match wins).
                                if (cmbReportes.SelectedValue == "18")
                                {
                                    SetColumnNames(oDS.Tables[0]);
                                }
                                else
                                {
                                    if (configReportes.Length > 0)
                                    {
                                        for (int j = 0; j < oDS.Tables.Count; j++)
                                        {
                                            foreach (DataRow dr in configReportes)
                                            {
                                                DataRow dr2 = dr;
                                                if (oDS.Tables[j].Columns[dr2["Parametro"].ToString()] != null)
                                                {
                                                    oDS.Tables[j].Columns[dr2["Parametro"].ToString()].ColumnName = dr2["Descripcion"].ToString();
                                                }

                                                if (dr2[2].ToString().StartsWith("Tit"))
                                                {
                                                    tituloTabla = dr2["Descripcion"].ToString();
                                                }
                                            }
                                        }
                                    }
                                }

                                // When screen reports are enabled, the last table is dropped
                                // before export, except for reports "50", "33" and "63".
                                if (ScreenReportEnabled && includeData)
                                    oDS.Tables.RemoveAt(oDS.Tables.Count - 1);

                                //Se agrega -por si es necesario-
                                byte[] documentoexportado;
                                if (xls)
                                {
                                    // Option "3" produces the Excel download through GenerarHtml,
                                    // using the target path under ../Reportes/ and the table
                                    // title.
                                    documentoexportado = clsExcel.GenerarHtml(Server.MapPath("../Reportes/" + nombreReporte), oDS, tituloTabla);
                                }
                                else
                                {
                                    // Option "1" also passes this report's rows from
                                    // XmlConfiguracionReportes.xml, matched on IdReport, to
                                    // clsExcel.Generar.
                                    String rutaref = "~/Recursos/XmlConfiguracionReportes.xml";
                                    clsObtenDS oXMLRef = new clsObtenDS();
                                    DataSet oDSRef = oXMLRef.LeerXMLEnDataSet(Server.MapPath(rutaref));
                                    DataRow[] drRef = oDSRef.Tables[0].Select("IdReport='" + tipoReporte + "'");

                                    documentoexportado = clsExcel.Generar(Server.MapPath("../Reportes/" + nombreReporte), oDS, tituloTabla, drRef);
                                }

                                Response.ClearContent();
                                Response.ClearHeaders();
                                Response.Buffer = true;
                                Response.ContentType = tipoContenido;
                                Response.AddHeader("Content-Disposition", "attachment;filename=" + nombreReporte);
                                Response.BinaryWrite(documentoexportado);
                                Response.End();
                                break;
                        }
                    }
                    else
                    {
                        // This branch covers PDF, Word and the temp-file path.
                        parametroOrientacion = oDVReportes[0]["Orientacion"].ToString().Trim();
                        TamanoPapel = oDVReportes[0]["Tamano"].ToString().Trim();

                        // If the catalog template fails to load, a fixed pedimento template is
                        // loaded in its place.
                        try
                        {
                            reportDocument.Load(Server.MapPath(rutaReporte));
                            
                        }
                        catch
                        {
                            reportDocument.Load(Server.MapPath("~/Reportes/Pedimentos/PedimentoFormatoAgenteAduanal1.rpt"));
                        }
                        

                        if (oDS.Tables.Count == 1)
                        {
                            reportDocument.SetDataSource(oDS.Tables[0]);
                        }
                        else
                        {
                            // With several tables, each Crystal table is bound to the DataSet
                            // table of the same name, which is why the NombreXsd renaming above
                            // must match the template's table names.
                            for (int i = 0; i < reportDocument.Database.Tables.Count; i++)
                            {
                                reportDocument.Database.Tables[i].SetDataSource(oDS.Tables[reportDocument.Database.Tables[i].Name]);
                            }
                            if (tipoReporte == "74")
                            {
                                // For report "74", extra configuration runs on the already-bound
                                // document.
                                this.ConfigureReport_PedimentoFormatoAgenteAduanal(reportDocument, oDS);
                            }
                        }

                        if (configReportes.Length > 0)
                        {
                            foreach (DataRow dr in configReportes)
                            {
                                DataRow dr2 = dr;
                                reportDocument.SetParameterValue(dr2["Parametro"].ToString(), dr2["Descripcion"].ToString());
                            }
                        }

                        reportDocument.ReportOptions.EnableSavePreviewPicture = false;

                        // Unlike the Excel path, "x" has no case here and falls to letter size.
                        switch (TamanoPapel)
                        {
                            case "c":
                                {
                                    reportDocument.PrintOptions.PaperSize = PaperSize.PaperLetter;
                                    break;
                                }
                            case "o":
                                {
                                    reportDocument.PrintOptions.PaperSize = PaperSize.PaperLegal;
                                    break;
                                }
                            default:
                                {
                                    //carta
                                    reportDocument.PrintOptions.PaperSize = PaperSize.PaperLetter;
                                    break;
                                }
                        }

                        reportDocument.PrintOptions.PaperOrientation = (parametroOrientacion == "l") ? PaperOrientation.Landscape : PaperOrientation.Portrait;

                        // The 'r' values are again applied positionally after the label
                        // parameters.
                        object[] pdfArray = (object[])titulosexcel.ToArray(typeof(object));
                        if (pdfArray.Length > 0)
                        {
                            for (int i = 0; i < pdfArray.Length; i++)
                            {
                                reportDocument.SetParameterValue(i, pdfArray[i].ToString());
                            }
                        }

                        clsImpresionDocumentos.IncludeDefaultParameters(reportDocument);

                        //-----REPORTE PEDIMENTO-----
                        if (tipoReporte == "74")
                        {
                            // The character at index 1 of url segment 2 (for example "1" in
                            // "t1=...") chooses which settings value fills TipoLeyenda. Values "0"
                            // to "3" map to named settings, and anything else uses
                            // BorradorSinValidezOficial.
                            switch (arrayParametros[2].Substring(1,1))
                            {   
                                case "0":
                                    reportDocument.SetParameterValue("TipoLeyenda", new SupplyTrack.BLL.SettingsBLL(SupplyTrackPage.getLoginInfo()).SelectColumnValueFromSettinsByColumnNameString("AgenteAduanal").StringResult);
                                    break;
                                case "1":
                                    reportDocument.SetParameterValue("TipoLeyenda", new SupplyTrack.BLL.SettingsBLL(SupplyTrackPage.getLoginInfo()).SelectColumnValueFromSettinsByColumnNameString("ImportacionExportacion").StringResult);
                                    break;
                                case "2":
                                    reportDocument.SetParameterValue("TipoLeyenda", new SupplyTrack.BLL.SettingsBLL(SupplyTrackPage.getLoginInfo()).SelectColumnValueFromSettinsByColumnNameString("Transportista").StringResult);
                                    break;
                                case "3":
                                    reportDocument.SetParameterValue("TipoLeyenda", new SupplyTrack.BLL.SettingsBLL(SupplyTrackPage.getLoginInfo()).SelectColumnValueFromSettinsByColumnNameString("Proforma").StringResult);
                                    break;
                                default:    //Se asigna el valor del borrador si no coincide con e resto
                                    reportDocument.SetParameterValue("TipoLeyenda", new SupplyTrack.BLL.SettingsBLL(SupplyTrackPage.getLoginInfo()).SelectColumnValueFromSettinsByColumnNameString("BorradorSinValidezOficial").StringResult);
                                    break;
                            }

                            SupplyTrack.BLL.PedimentoBLL objPedBLL = new SupplyTrack.BLL.PedimentoBLL(SupplyTrackPage.getLoginInfo());
                            // LoginActual is filled from PedimentoBLL for the current login.
                            reportDocument.SetParameterValue("LoginActual", objPedBLL.getLoginDateAndHour(SupplyTrack.Objects.LoginInfo.CurrentLoginInfo.Login));
                            reportDocument.SetParameterValue("Subdivision", "SUBD." );
                        }

                        //end - Reporte Pedimento

                        reportMemoryStream = (System.IO.MemoryStream)reportDocument.ExportToStream(formatoExportar);

                        // Interactive requests download the file and end the response. The
                        // temp-file path writes the bytes to the AppSettings ReportPath value
                        // concatenated directly with the name, so that value needs its own
                        // trailing separator.
                        if (!GenerateTempFile)
                        {
                            Response.ClearContent();
                            Response.ClearHeaders();
                            Response.Buffer = true;
                            Response.ContentType = tipoContenido;
                            Response.AddHeader("Content-Disposition", "attachment;filename=" + nombreReporte);
                            Response.BinaryWrite(reportMemoryStream.ToArray());
                            Response.End();
                        }
                        else
                        {
                            try
                            {
                                DateTime current = DateTime.Today;
                                SupplyTrack.Objects.LoginInfo info = SupplyTrackPage.getLoginInfo();
                                // The carrier notification report gets the login and the current
                                // date (ddMMyyyy) added to its name, so different users and days
                                // do not share one file.
                                if (nombreReporte == "Reportes_CarrierAndTrafficNotification.pdf")
                                    nombreReporte = "Reportes_CarrierAndTrafficNotification" + '_' + info.Login + '_' + current.ToString("ddMMyyyy") + ".pdf";
                                System.IO.File.WriteAllBytes(System.Configuration.ConfigurationSettings.AppSettings["ReportPath"] + nombreReporte, reportMemoryStream.ToArray());
                            }
                            catch (Exception ex)
                            {
                                // A failed write is only kept in Error; the caller still gets the
                                // stream.
                                Error = ex.Message;
                            }
                        }

                    }

                    // These calls release the Crystal document, and they are reached only when the
                    // response was not ended, which is the temp-file path.
                    reportDocument.Close();
                    reportDocument.Dispose();
                }
            }
            else
            {
                // With no rows, the message is set only for interactive calls. Only the branch
                // with an IdReporte query value makes the label visible.
                if (!GenerateTempFile)
                    if (Request.QueryString["IdReporte"] != null)
                    {
                        lblMensajes.Text = LocRM.GetString("BusquedaNula");
                        lblMensajes.Visible = true;
                    }
                    else
                        lblMensajes.Text = LocRM.GetString("BusquedaNula");
            }

            // On the screen and no-data paths, this stream is the empty one created at the start.
            return reportMemoryStream;
        }


        /// <summary>
        /// Truncates the decimal.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="precision">The precision.</param>
        /// <returns></returns>
        public decimal TruncateDecimal(decimal value, int precision)
        {
            // The method multiplies by 10^precision, truncates toward zero and divides back. For
            // 12.34567 with precision 3, 12345.67 becomes 12345 and then 12.345; -1.2349 gives
            // -1.234. A very large value can overflow the decimal multiplication and throw.
            decimal step = (decimal)Math.Pow(10, precision);
            decimal tmp = Math.Truncate(step * value);
            return tmp / step;
        }
        #endregion
    }
}
