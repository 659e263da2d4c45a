/*
 * Exports mass-loading results for the session chosen in ddl_Session as a downloadable Excel
 * workbook, in three parallel flows for identifiers, norms and materials by partition. Each click
 * handler loads rows from DataMassLoadingBLL and keeps only those where some text field contains
 * the search box text, ignoring case. It then passes the list to its exportarXLS method. That
 * method copies a template workbook and takes an output path from Render.CreaRuta. It fills a
 * worksheet through Excel interop from row 4 down, saves it and streams the file back as an
 * attachment. Each filter runs over its *ToSearch field, which is filled from the query whenever
 * it is null or empty.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.BLL;
using SupplyTrack.BLL.Interfaces;
using SupplyTrack.DAL;
using SupplyTrack.DAL.Interfaces;
using SupplyTrack.Tools;
using SupplyTrack.Clases;
using System.IO;
using System.Collections.Generic;
using SupplyTrack.Objects;
using System.Data.SqlClient;
using Brimelor.Shared.DataAccess;
using Microsoft.ApplicationBlocks.Data;
using System.Reflection;
using SupplyTrack.Exceptions;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_DataMassLoading : SupplyTrackPage
    {
       #region Metodos

        /// <summary>
        /// Rows the identifier filter runs over. When it is null or empty at export time, the
        /// handler replaces it with the full result for the selected session; otherwise the rows
        /// already held here are filtered instead.
        /// </summary>
        public List<SupplyTrack.Objects.DataMassLoading_IdentificadoresXFraccion> IdentifiersToSearch;
         /// <summary>
         /// Same role as IdentifiersToSearch, for the norms export.
         /// </summary>
         public List<SupplyTrack.Objects.DataMassLoading_NormasXFraccion> NormsToSearch;
        /// <summary>
        /// Same role as IdentifiersToSearch, for the materials export.
        /// </summary>
        public List<SupplyTrack.Objects.DataMassLoading_FraccionesxMateriales> MaterialsToSearch;

        /// <summary>
        /// Click handler for the identifiers export: it gathers and filters the data, then leaves
        /// all file work to exportarXLS_IdentificadoresXFraccion.
        /// </summary>
        protected void Export_IdentificadoresXFraccion(object sender, EventArgs e)
        {
            // The search text is compared as a substring after both sides are upper-cased, so
            // "abc" matches an identifier key "XABC1".
            String search = this.txtSearchIdentifiers.Text;

            String archivo = Request.MapPath("..\\Documentos\\" + this.hfUserName.Value + "_IdentifiersXFraccion.xls");
            DataMassLoadingBLL dmlBLL = new DataMassLoadingBLL(getLoginInfo());
            // The session id comes from the dropdown's selected value; Int32.Parse throws if it is
            // empty or not numeric, before any file is touched.
            List<SupplyTrack.Objects.DataMassLoading_IdentificadoresXFraccion> Identifiers = dmlBLL.findIdentifiersByPartition(Int32.Parse(this.ddl_Session.SelectedValue)).ToList();

            if (IdentifiersToSearch == null || IdentifiersToSearch.Count() < 1) IdentifiersToSearch = Identifiers;

            // A row passes if any of its five text fields contains the search text, and null
            // fields are skipped rather than failing. An empty search box matches every row with
            // at least one non-null field, since Contains("") is true.
            List<SupplyTrack.Objects.DataMassLoading_IdentificadoresXFraccion> _filterIdentifiers = 
                IdentifiersToSearch.Where(c => 
                (c.ClaveIdentificador != null && c.ClaveIdentificador.ToUpper().Contains(search.ToUpper()))
                ||
                (c.Fraccion != null && c.Fraccion.ToUpper().Contains(search.ToUpper()))
                ||
                (c.ClavePedimento != null && c.ClavePedimento.ToUpper().Contains(search.ToUpper()))
                ||
                (c.TipoOperacion != null && c.TipoOperacion.ToUpper().Contains(search.ToUpper()))
                ||
                (c.LogMessage != null && c.LogMessage.ToUpper().Contains(search.ToUpper()))
               ).ToList();

            // The filtered list may be empty; an empty list still produces a workbook holding only
            // the two title rows.
            exportarXLS_IdentificadoresXFraccion(_filterIdentifiers);
        }

        /// <summary>
        /// Builds and sends the identifiers workbook. Nothing is generated or written to the
        /// response unless Render.CreaRuta reports success, and the download is sent only if the
        /// file exists at the user's mapped ..\Documentos path.
        /// </summary>
        private void exportarXLS_IdentificadoresXFraccion(List<SupplyTrack.Objects.DataMassLoading_IdentificadoresXFraccion> Identifiers)
        {
            Microsoft.Office.Interop.Excel.Application _excel = null;
            Microsoft.Office.Interop.Excel.Workbook _workBook = null;
            Object _missValue = System.Reflection.Missing.Value;
            Microsoft.Office.Interop.Excel.Worksheet _workSheet1;
            string _fileName;
            // The file name is prefixed with hfUserName, so each user gets a separate output file
            // in the Documentos folder.
            String archivo = Request.MapPath("..\\Documentos\\" + this.hfUserName.Value + "_IdentifiersXFraccion.xls");
            String archivoUrl = "../Documentos/" + this.hfUserName.Value + "_IdentifiersXFraccion.xls";
            TablasGenericasBLL tablasGenericasBLL = new TablasGenericasBLL(getLoginInfo());
            GenericResult TablaBd;
            string nombreArchivo = this.hfUserName.Value + "_IdentifiersXFraccion.xls";
            string clientTypeComa = tablasGenericasBLL.existeCampo(this.rutaSistemaClientes.Value + this.tenant.Value + "port.config", "tipocarga_id", "ultima_carga", "SQLServerConnection");
           
            #region Copiar Archivos

            // Se copia el archivo al los documentos del usuario
            TablaBd = Render.CreaRuta(nombreArchivo);
            // CreaRuta returns the path in the Mensaje field of its result, and that path serves
            // as both the copy target and the SaveAs target.
            string ruta1 = TablaBd.Mensaje;

            // The template is copied to ruta1 before Result is checked, so the copy happens even
            // when generation is then skipped.
            CopyFile(ruta1, "CargaMasiva_XFracciones.xls");

            if (TablaBd.Result)
            {
                _fileName = ruta1;

                // Starts an Excel instance through COM interop on the server; the workbook is
                // created new with Workbooks.Add, not opened from the copied template.
                _excel = new Microsoft.Office.Interop.Excel.Application();
                _workBook = (Microsoft.Office.Interop.Excel.Workbook)(_excel.Workbooks.Add(_missValue));
                // Interop cell indexes are 1-based as [row, column].
                _workSheet1 = (Microsoft.Office.Interop.Excel.Worksheet)_workBook.GetOrCreateWorksheet("Identificadores");

                // Data starts at row 4, because row 2 holds the title and row 3 the subtitle,
                // while row 1 stays blank.
                int idx = 4;
                _workSheet1.Cells[2, 1] = "Data Mass Loading";
                _workSheet1.get_Range("A2", "A2").Font.Size = 20;
                _workSheet1.get_Range("A2", "A2").Font.Bold = true;


                _workSheet1.Cells[3, 1] = "Identifiers x Partition";
                _workSheet1.get_Range("A3", "A3").Font.Size = 16;
                // The bold range A3:D4 also covers columns A to D of row 4, which is the first
                // data row.
                _workSheet1.get_Range("A3", "D4").Font.Bold = true;

                // One sheet row per identifier, so three items fill rows 4, 5 and 6. Columns A to
                // E hold key, fraction, pedimento key, operation type and log message.
                foreach (var i in Identifiers)
                {
                    _workSheet1.Cells[idx, 1] = i.ClaveIdentificador;
                    _workSheet1.Cells[idx, 2] = i.Fraccion;
                    _workSheet1.Cells[idx, 3] = i.ClavePedimento;
                    _workSheet1.Cells[idx, 4] = i.TipoOperacion;
                    _workSheet1.Cells[idx, 5] = i.LogMessage;
                    idx++;
                }

                // Saved in the xlExcel7 format that goes with the .xls extension, using exclusive
                // access mode.
                _workBook.SaveAs(_fileName, Microsoft.Office.Interop.Excel.XlFileFormat.xlExcel7, _missValue, _missValue, _missValue, _missValue, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive, _missValue, _missValue, _missValue, _missValue, _missValue);

                // The workbook is closed with SaveChanges true, then every workbook of the Excel
                // instance is closed.
                _workBook.Close(true, _missValue, _missValue);
                _excel.Application.Workbooks.Close();


                // Verificar si el archivo existe
                if (File.Exists(archivo))
                {
                    // Octet-stream plus an attachment disposition makes the browser download the
                    // file under nombreArchivo instead of showing it.
                    Response.ContentType = "Application/octet-stream";
                    Response.AppendHeader("Content-Disposition", "attachment; filename=" + nombreArchivo);
                    Response.TransmitFile(archivo);
                    Response.End();
                    DeleteTempFile(_fileName);
                }
            }
            #endregion
        }

        /// <summary>
        /// Norms counterpart of Export_IdentificadoresXFraccion; it reads txtSearchNorms and
        /// filters over six fields, including ClavePermiso.
        /// </summary>
        protected void Export_NormasXFraccion(object sender, EventArgs e)
        {
            String search = this.txtSearchNorms.Text;

            String archivo = Request.MapPath("..\\Documentos\\" + this.hfUserName.Value + "_NormasXFraccion.xls");
            DataMassLoadingBLL dmlBLL = new DataMassLoadingBLL(getLoginInfo());
            // The session id is parsed the same way, so a non-numeric selection throws here.
            List<SupplyTrack.Objects.DataMassLoading_NormasXFraccion> Norms = dmlBLL.findNormsByPartition(Int32.Parse(this.ddl_Session.SelectedValue)).ToList();

            // Falls back to the full query result when NormsToSearch holds nothing.
            if (NormsToSearch == null || NormsToSearch.Count() < 1) NormsToSearch = Norms;

            // Case-insensitive substring match over six nullable fields, so a search of "nom"
            // matches a ClavePermiso of "NOM-050".
            List<SupplyTrack.Objects.DataMassLoading_NormasXFraccion> _filterNorms =
                NormsToSearch.Where(c => 
                (c.ClavePermiso  != null && c.ClavePermiso.ToUpper().Contains(search.ToUpper()))
                ||
                (c.ClaveIdentificador != null && c.ClaveIdentificador.ToUpper().Contains(search.ToUpper()))
                ||
                (c.Fraccion != null && c.Fraccion.ToUpper().Contains(search.ToUpper()))
                ||
                (c.ClavePedimento != null && c.ClavePedimento.ToUpper().Contains(search.ToUpper()))
                ||
                (c.TipoOperacion != null && c.TipoOperacion.ToUpper().Contains(search.ToUpper()))
                ||
                (c.LogMessage != null && c.LogMessage.ToUpper().Contains(search.ToUpper()))
               ).ToList();

            exportarXLS_NormasXFraccion(_filterNorms);
        }

        /// <summary>
        /// Follows the same generation steps as the identifiers export, using the XNormas template
        /// and a sheet named "Normas".
        /// </summary>
        private void exportarXLS_NormasXFraccion(List<SupplyTrack.Objects.DataMassLoading_NormasXFraccion> Norms)
        {
            Microsoft.Office.Interop.Excel.Application _excel = null;
            Microsoft.Office.Interop.Excel.Workbook _workBook = null;
            Object _missValue = System.Reflection.Missing.Value;
            Microsoft.Office.Interop.Excel.Worksheet _workSheet1;
            string _fileName;
            String archivo = Request.MapPath("..\\Documentos\\" + this.hfUserName.Value + "_NormasXFraccion.xls");
            String archivoUrl = "../Documentos/" + this.hfUserName.Value + "_NormasXFraccion.xls";
            TablasGenericasBLL tablasGenericasBLL = new TablasGenericasBLL(getLoginInfo());
            GenericResult TablaBd;
            string nombreArchivo = this.hfUserName.Value + "_NormasXFraccion.xls";
            string clientTypeComa = tablasGenericasBLL.existeCampo(this.rutaSistemaClientes.Value + this.tenant.Value + "port.config", "tipocarga_id", "ultima_carga", "SQLServerConnection");
            
            #region Copiar Archivos

            // Se copia el archivo al los documentos del usuario
            TablaBd = Render.CreaRuta(nombreArchivo);
            string ruta1 = TablaBd.Mensaje;
            
            // As in the other exports, the template is copied before the CreaRuta result is
            // checked.
            CopyFile(ruta1, "CargaMasiva_XNormas.xls");

            if (TablaBd.Result)
            {
                _fileName = ruta1;

                _excel = new Microsoft.Office.Interop.Excel.Application();
                _workBook = (Microsoft.Office.Interop.Excel.Workbook)(_excel.Workbooks.Add(_missValue));
                _workSheet1 = (Microsoft.Office.Interop.Excel.Worksheet)_workBook.GetOrCreateWorksheet("Normas");

                int idx = 4;
                _workSheet1.Cells[2, 1] = "Data Mass Loading";
                _workSheet1.get_Range("A2", "A2").Font.Size = 20;
                _workSheet1.get_Range("A2", "A2").Font.Bold = true;


                _workSheet1.Cells[3, 1] = "Norms x Partition";
                _workSheet1.get_Range("A3", "A3").Font.Size = 16;
                // As in the identifiers sheet, this bold range reaches into the first data row,
                // though norms fill six columns.
                _workSheet1.get_Range("A3", "D4").Font.Bold = true;

                // Columns A to F hold permit key, identifier key, fraction, pedimento key,
                // operation type and log message, starting at row 4.
                foreach (var i in Norms)
                {
                    _workSheet1.Cells[idx, 1] = i.ClavePermiso;
                    _workSheet1.Cells[idx, 2] = i.ClaveIdentificador;
                    _workSheet1.Cells[idx, 3] = i.Fraccion;
                    _workSheet1.Cells[idx, 4] = i.ClavePedimento;
                    _workSheet1.Cells[idx, 5] = i.TipoOperacion;
                    _workSheet1.Cells[idx, 6] = i.LogMessage;
                    idx++;
                }

                // Same .xls format and exclusive access mode as the other two exports.
                _workBook.SaveAs(_fileName, Microsoft.Office.Interop.Excel.XlFileFormat.xlExcel7, _missValue, _missValue, _missValue, _missValue, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive, _missValue, _missValue, _missValue, _missValue, _missValue);

                _workBook.Close(true, _missValue, _missValue);
                _excel.Application.Workbooks.Close();


                // Verificar si el archivo existe
                if (File.Exists(archivo))
                {
                    // Sent as an attachment download named after nombreArchivo.
                    Response.ContentType = "Application/octet-stream";
                    Response.AppendHeader("Content-Disposition", "attachment; filename=" + nombreArchivo);
                    Response.TransmitFile(archivo);
                    Response.End();
                    DeleteTempFile(_fileName);
                }
            }
            #endregion
        }

        /// <summary>
        /// Materials counterpart; it reads txtSearchMaterials and loads fractions by material for
        /// the selected session.
        /// </summary>
        protected void Export_FraccionesXMateriales(object sender, EventArgs e)
        {
            String search = this.txtSearchMaterials.Text;

            String archivo = Request.MapPath("..\\Documentos\\" + this.hfUserName.Value + "_FraccionesXMateriales.xls");
            DataMassLoadingBLL dmlBLL = new DataMassLoadingBLL(getLoginInfo());
            List<SupplyTrack.Objects.DataMassLoading_FraccionesxMateriales> Materials = dmlBLL.findFractionByMaterialsByPartition(Int32.Parse(this.ddl_Session.SelectedValue)).ToList();

            // Falls back to the full query result when MaterialsToSearch holds nothing.
            if (MaterialsToSearch == null || MaterialsToSearch.Count() < 1) MaterialsToSearch = Materials;

            // Matches on material number, type, HTS, country or log message. The local is named
            // _filterIdentifiers but holds materials.
            List<SupplyTrack.Objects.DataMassLoading_FraccionesxMateriales> _filterIdentifiers =
                MaterialsToSearch.Where(c =>
                (c.MaterialNumber != null && c.MaterialNumber.ToUpper().Contains(search.ToUpper()))
                ||
                (c.Type != null && c.Type.ToUpper().Contains(search.ToUpper()))
                ||
                (c.HTS != null && c.HTS.ToUpper().Contains(search.ToUpper()))
                ||
                (c.Country != null && c.Country.ToUpper().Contains(search.ToUpper()))
                ||
                (c.LogMessage != null && c.LogMessage.ToUpper().Contains(search.ToUpper()))
               ).ToList();
            exportarXLS_FraccionesXMateriales(_filterIdentifiers);
        }

        /// <summary>
        /// Follows the same steps as the identifiers export, using the XMateriales template and a
        /// sheet named "Materiales".
        /// </summary>
        private void exportarXLS_FraccionesXMateriales(List<SupplyTrack.Objects.DataMassLoading_FraccionesxMateriales> Materials)
        {
            Microsoft.Office.Interop.Excel.Application _excel = null;
            Microsoft.Office.Interop.Excel.Workbook _workBook = null;
            Object _missValue = System.Reflection.Missing.Value;
            Microsoft.Office.Interop.Excel.Worksheet _workSheet1;
            string _fileName;
            String archivo = Request.MapPath("..\\Documentos\\" + this.hfUserName.Value + "_FraccionesXMateriales.xls");
            String archivoUrl = "../Documentos/" + this.hfUserName.Value + "_FraccionesXMateriales.xls";
            TablasGenericasBLL tablasGenericasBLL = new TablasGenericasBLL(getLoginInfo());
            GenericResult TablaBd;
            string nombreArchivo = this.hfUserName.Value + "_FraccionesXMateriales.xls";
            string clientTypeComa = tablasGenericasBLL.existeCampo(this.rutaSistemaClientes.Value + this.tenant.Value + "port.config", "tipocarga_id", "ultima_carga", "SQLServerConnection");
           
            #region Copiar Archivos

            // Se copia el archivo al los documentos del usuario
            TablaBd = Render.CreaRuta(nombreArchivo);
            string ruta1 = TablaBd.Mensaje;
           
            // The template is copied before the CreaRuta result is checked.
            CopyFile(ruta1, "CargaMasiva_XMateriales.xls");

            if (TablaBd.Result)
            {
                _fileName = ruta1;

                _excel = new Microsoft.Office.Interop.Excel.Application();
                _workBook = (Microsoft.Office.Interop.Excel.Workbook)(_excel.Workbooks.Add(_missValue));
                _workSheet1 = (Microsoft.Office.Interop.Excel.Worksheet)_workBook.GetOrCreateWorksheet("Materiales");

                int idx = 4;
                _workSheet1.Cells[2, 1] = "Data Mass Loading";
                _workSheet1.get_Range("A2", "A2").Font.Size = 20;
                _workSheet1.get_Range("A2", "A2").Font.Bold = true;


                _workSheet1.Cells[3, 1] = "Materials x Partition";
                _workSheet1.get_Range("A3", "A3").Font.Size = 16;
                _workSheet1.get_Range("A3", "D4").Font.Bold = true;

                foreach (var i in Materials)
                {
                    // Columns A to E hold material number, type, HTS, country and log message,
                    // from row 4 down.
                    _workSheet1.Cells[idx, 1] = i.MaterialNumber;
                    _workSheet1.Cells[idx, 2] = i.Type;
                    _workSheet1.Cells[idx, 3] = i.HTS;
                    _workSheet1.Cells[idx, 4] = i.Country;
                    _workSheet1.Cells[idx, 5] = i.LogMessage;
                    idx++;
                }

                // Same .xls format and exclusive access mode as the other exports.
                _workBook.SaveAs(_fileName, Microsoft.Office.Interop.Excel.XlFileFormat.xlExcel7, _missValue, _missValue, _missValue, _missValue, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive, _missValue, _missValue, _missValue, _missValue, _missValue);

                _workBook.Close(true, _missValue, _missValue);
                _excel.Application.Workbooks.Close();


                // Verificar si el archivo existe
                if (File.Exists(archivo))
                {
                    // The browser downloads the file under nombreArchivo instead of showing it.
                    Response.ContentType = "Application/octet-stream";
                    Response.AppendHeader("Content-Disposition", "attachment; filename=" + nombreArchivo);
                    Response.TransmitFile(archivo);
                    Response.End();
                    DeleteTempFile(_fileName);
                }
            }
            #endregion
        }

        #endregion
    }
}
