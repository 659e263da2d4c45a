/*
 * Builds a zip of CSV exports for the logged-in company. GetSelectedCSV checks each Exporting flag
 * on the A24Export parameter. For each flag that is set, it fetches the matching DataTable through
 * one of the Get methods, writes it to a CSV in the Ruta folder with DataTableCSVFile, and adds
 * that file to the archive. Every Get method first copies the company id from the login info into
 * the parameter, so the filter follows the session rather than the caller. After the zip is saved
 * in Ruta, all eight temporary CSV names are deleted, whether or not they were written.
 */
using System;
using System.IO;
using System.Web;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using Ionic.Zip;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using SupplyTrack.Tools;
using Microsoft.SqlServer.Dts.Runtime;

namespace SupplyTrack.BLL
{
    public class A24ExportBLL : GenericBLL<A24Export, A24ExportDAL, int, A24Export>
    {
        /// <summary>
        /// DAL instance created with this BLL and shared by all the Get methods.
        /// </summary>
        private A24ExportDAL dal = new A24ExportDAL();

        public A24ExportBLL(LoginInfo loginInfo) 
            : base(loginInfo)
        {

        }
        #region Metodos Personalizados

        /// <summary>
        /// Ruta is used as a plain string prefix, so it must end with a path separator. For Rango
        /// "X" each CSV is named resource prefix plus "_a24X.csv". The zip stays on disk in Ruta
        /// and the method returns null.
        /// </summary>
        public Stream GetSelectedCSV(A24Export objParam, string Ruta,string Rango)
        {

            using (ZipFile zip = new ZipFile())
            {
                string EncabezadoPedimentoTemp = Resources.SupplyTrack.A24EncabezadoPedimento + "_a24" + Rango + ".csv";
                string EncabezadoFacturaTemp = Resources.SupplyTrack.A24EncabezadoFactura + "_a24" + Rango + ".csv";
                string DetalleFacturaTemp = Resources.SupplyTrack.A24DetalleFactura + "_a24" + Rango + ".csv";
                string PartidaPedimentoTemp = Resources.SupplyTrack.A24PartidaPedimento + "_a24" + Rango + ".csv";
                string DetallePedimentoTemp = Resources.SupplyTrack.A24DetallePedimento + "_a24" + Rango + ".csv";
                string MaterialesTemp = Resources.SupplyTrack.Materials + "_a24" + Rango + ".csv";
                string EncabezadoCTMTemp = Resources.SupplyTrack.A24EncabezadoCTM + "_a24" + Rango + ".csv";
                string DetalleCTMTemp = Resources.SupplyTrack.A24DetalleCTM + "_a24" + Rango + ".csv";
                // dt is reused for each section. Only flagged sections are queried, written and
                // zipped, so a parameter with every flag false saves an archive with no entries.
                DataTable dt;
                if (objParam.ExportingGALDARIOHeader)
                {
                    dt = GetGALDARIOHeader(objParam);
                    this.DataTableCSVFile(dt, EncabezadoPedimentoTemp, Ruta);
                    // The empty directory name places the entry at the root of the archive.
                    zip.AddFile(Ruta + EncabezadoPedimentoTemp, "");
                }
                if (objParam.ExportingInvoiceHeader)
                {
                    dt = GetInvoiceHeader(objParam);
                    this.DataTableCSVFile(dt, EncabezadoFacturaTemp, Ruta);
                    zip.AddFile(Ruta + EncabezadoFacturaTemp, "");
                }
                if (objParam.ExportingInvoiceDetail)
                {
                    dt = GetInvoiceDetail(objParam);
                    this.DataTableCSVFile(dt, DetalleFacturaTemp, Ruta);
                    zip.AddFile(Ruta + DetalleFacturaTemp, "");
                }
                if (objParam.ExportingPartidas)
                {
                    dt = GetPartidas(objParam);
                    this.DataTableCSVFile(dt, PartidaPedimentoTemp, Ruta);
                    zip.AddFile(Ruta + PartidaPedimentoTemp, "");
                }
                if (objParam.ExportingPedimentoDetail)
                {
                    dt = GetPedimentoDetails(objParam);
                    this.DataTableCSVFile(dt, DetallePedimentoTemp, Ruta);
                    zip.AddFile(Ruta + DetallePedimentoTemp, "");
                }
                if (objParam.ExportingMaterials)
                {
                    dt = GetMaterials(objParam);
                    this.DataTableCSVFile(dt, MaterialesTemp, Ruta);
                    zip.AddFile(Ruta + MaterialesTemp, "");
                }
                if (objParam.ExportingCTMHeader)
                {
                    dt = GetCTMHeader(objParam);
                    this.DataTableCSVFile(dt, EncabezadoCTMTemp, Ruta);
                    zip.AddFile(Ruta + EncabezadoCTMTemp, "");
                }
                if (objParam.ExportingCTMDetail)
                {
                    dt = GetCTMDetails(objParam);
                    this.DataTableCSVFile(dt, DetalleCTMTemp, Ruta);
                    zip.AddFile(Ruta + DetalleCTMTemp, "");
                }

                // The archive name depends only on the Files resource, so every export into the
                // same Ruta writes to the same zip path.
                zip.Save(Ruta + Resources.SupplyTrack.Files + "_A24.zip");

                // The deletes follow Save so the CSVs still exist while the archive is written.
                // File.Delete does not throw for a name that was never written, so unflagged
                // sections need no check here.
                File.Delete(Ruta + EncabezadoPedimentoTemp);
                File.Delete(Ruta + EncabezadoFacturaTemp);
                File.Delete(Ruta + DetalleFacturaTemp);
                File.Delete(Ruta + PartidaPedimentoTemp);
                File.Delete(Ruta + DetallePedimentoTemp);
                File.Delete(Ruta + MaterialesTemp);
                File.Delete(Ruta + EncabezadoCTMTemp);
                File.Delete(Ruta + DetalleCTMTemp);
            }
            return null;
        }

        /// <summary>
        /// Overwrites IdCompany on the caller's object, which leaves the session company stamped on
        /// the parameter after the call. Each Get method below does the same before calling its DAL
        /// query.
        /// </summary>
        public DataTable GetGALDARIOHeader(A24Export objParam)
        {
            objParam.IdCompany = this.li.IdCompany;
            return dal.GetGALDARIOHeader(objParam);
        }

        public DataTable GetInvoiceHeader(A24Export objParam)
        {
            objParam.IdCompany = this.li.IdCompany;
            return dal.GetInvoiceHeader(objParam);
        }
        public DataTable GetInvoiceDetail(A24Export objParam)
        {
            objParam.IdCompany = this.li.IdCompany;
            return dal.GetInvoiceDetail(objParam);
        }
        public DataTable GetPartidas(A24Export objParam)
        {
            objParam.IdCompany = this.li.IdCompany;
            return dal.GetPartidas(objParam);
        }
        public DataTable GetPedimentoDetails(A24Export objParam)
        {
            objParam.IdCompany = this.li.IdCompany;
            return dal.GetPedimentoDetails(objParam);
        }
        public DataTable GetMaterials(A24Export objParam)
        {
            objParam.IdCompany = this.li.IdCompany;
            return dal.GetMaterials(objParam);
        }
        public DataTable GetCTMHeader(A24Export objParam)
        {
            objParam.IdCompany = this.li.IdCompany;
            return dal.GetCTMHeader(objParam);
        }
        public DataTable GetCTMDetails(A24Export objParam)
        {
            objParam.IdCompany = this.li.IdCompany;
            return dal.GetCTMDetails(objParam);
        }
        #region Funciones privadas

        /// <summary>
        /// Writes dt as comma-separated text: a header line from the columns, then one line per
        /// row, all with the same column count.
        /// </summary>
        public void DataTableCSVFile(DataTable dt, string sfilename, string strFilePath)
        {
            // Passing false for append overwrites an existing file of that name. Encoding.UTF8
            // writes a byte order mark at the start of the file.
            StreamWriter sw = new StreamWriter(strFilePath + sfilename, false, System.Text.Encoding.UTF8);

            int iColCount = dt.Columns.Count;
            for (int i = 0; i < iColCount; i++)
            {
                // The header uses each DataColumn's string form, separated by commas, with no
                // comma after the last column.
                sw.Write(dt.Columns[i]);
                if (i < iColCount - 1)
                {
                    sw.Write(",");
                }
            }
            sw.Write(sw.NewLine);
            foreach (DataRow dr in dt.Rows)
            {
                for (int i = 0; i < iColCount; i++)
                {
                    // DBNull becomes an empty field, and other values are written unquoted via
                    // ToString. For columns A,B and a row (5, DBNull) the line is "5,".
                    if (!Convert.IsDBNull(dr[i]))
                    {
                        sw.Write(dr[i].ToString());
                    }
                    if (i < iColCount - 1)
                    {
                        sw.Write(",");
                    }
                }
                sw.Write(sw.NewLine);
            }
            // Close flushes the buffered text; the CSV is complete on disk only after this call.
            sw.Close();
        }

        #endregion
        #endregion
    }
}
