/*
 * Report output is built here. A Crystal Reports template is loaded, filled from a DataSet and
 * given optional name/value parameters plus a company-logo URL parameter, then exported either to
 * a byte array or straight to a disk path. Each CrearArchivo overload calls
 * IncludeDefaultParameters last. That method builds the logo URL from a session value decrypted by
 * Decrypt, or from a configured default identifier when that fails. ConcatenarPDF separately
 * merges several PDF files page by page into a temporary file and returns that file's bytes.
 */
using System;
using System.Text;
using System.IO;

using System.Web;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

using iTextSharp.text;
using iTextSharp.text.pdf;

using System.Security.Cryptography;

using System.Data;

namespace MELTEMEX.SupplyTrack.Clases
{
    public partial class clsImpresionDocumentos
    {
        public clsImpresionDocumentos()
        {
        }

        /// <summary>
        /// Returns the exported report in memory. The template path is loaded first, so the DataSet
        /// and parameters are applied to that loaded report.
        /// </summary>
        public static byte[] CrearArchivo(string reporte, System.Data.DataSet ds, CrystalDecisions.Shared.ExportFormatType formato)
        {
            ReportDocument cr = null;
            try
            {
                cr = new ReportDocument();
                cr.PrintOptions.PaperSize = PaperSize.PaperLetter;

                cr.Load(reporte);
                cr.SetDataSource(ds);
                // The logo parameter is applied after the data source, once the report definition
                // is present.
                clsImpresionDocumentos.IncludeDefaultParameters(cr);
                MemoryStream ms = new MemoryStream();
                ms = (MemoryStream)cr.ExportToStream(formato);
                // ToArray copies the whole stream content regardless of the stream's current
                // position, so the caller gets the complete export.
                return ms.ToArray();

            }
            catch (CrystalDecisions.CrystalReports.Engine.DataSourceException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on success and on failure, so the report engine's resources are released
                // even when loading or exporting throws.
                if (cr != null)
                {
                    cr.Close();
                    cr.Dispose();
                }
            }
        }

        public static byte[] CrearArchivo(string reporte, System.Data.DataSet ds, string[, ] parametros, CrystalDecisions.Shared.ExportFormatType formato)
        {
            ReportDocument cr = null;
            try
            {
                cr = new ReportDocument();
                cr.PrintOptions.PaperSize = PaperSize.PaperLetter;
                cr.Load(reporte);
                cr.SetDataSource(ds);
                // Each row of parametros is one pair: column 0 is the parameter name and column 1
                // its value. With 3 rows GetUpperBound(0) is 2, so i runs 0, 1, 2. With 0 rows it
                // is -1 and the loop is skipped.
                for (int i = 0; i <= parametros.GetUpperBound(0); i++)
                {
                    cr.SetParameterValue(parametros[i, 0].ToString(), parametros[i, 1].ToString());
                }
                // Because this runs after the caller's pairs, a COMPANY_LOGO_URL supplied in
                // parametros is replaced whenever the default assignment succeeds.
                clsImpresionDocumentos.IncludeDefaultParameters(cr);
                MemoryStream ms = new MemoryStream();
                ms = (MemoryStream)cr.ExportToStream(formato);
                return ms.ToArray();
            }
            catch (CrystalDecisions.CrystalReports.Engine.DataSourceException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (cr != null)
                {
                    cr.Close();
                    cr.Dispose();
                }
            }
        }

        public static void CrearArchivo(string reporte, System.Data.DataSet ds, CrystalDecisions.Shared.ExportFormatType formato, string archivo)
        {
            ReportDocument cr = null;
            try
            {
                cr = new ReportDocument();
                cr.PrintOptions.PaperSize = PaperSize.PaperLetter;
                cr.Load(reporte);
                cr.SetDataSource(ds);
                clsImpresionDocumentos.IncludeDefaultParameters(cr);
                // Writes the export directly to the path in archivo instead of returning bytes.
                cr.ExportToDisk(formato, archivo);
            }
            catch (CrystalDecisions.CrystalReports.Engine.DataSourceException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (cr != null)
                {
                    cr.Close();
                    cr.Dispose();
                }
            }
        }

        /// <summary>
        /// Combines the caller's parameters with file output; otherwise the steps match the other
        /// overloads.
        /// </summary>
        public static void CrearArchivo(string reporte, System.Data.DataSet ds, string[,] parametros, CrystalDecisions.Shared.ExportFormatType formato, string archivo)
        {
            ReportDocument cr = null;
            try
            {
                cr = new ReportDocument();
                cr.PrintOptions.PaperSize = PaperSize.PaperLetter;
                cr.Load(reporte);
                cr.SetDataSource(ds);
                for (int i = 0; i <= parametros.GetUpperBound(0); i++)
                {
                    cr.SetParameterValue(parametros[i, 0].ToString(), parametros[i, 1].ToString());
                }
                clsImpresionDocumentos.IncludeDefaultParameters(cr);
                cr.ExportToDisk(formato, archivo);

            }
            catch (CrystalDecisions.CrystalReports.Engine.DataSourceException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (cr != null)
                {
                    cr.Close();
                    cr.Dispose();
                }
            }
        }
        /// <summary>
        /// Merges the PDFs in archivos in array order into archivoTemporal, then reads that file
        /// back and returns its bytes.
        /// </summary>
        public static byte[] ConcatenarPDF(string archivoTemporal, string[] archivos)
        {
            try
            {
                int i = 0;
                // The first file is opened before the loop, so an empty archivos array throws here
                // and the exception is rethrown.
                PdfReader reader1 = new PdfReader(archivos[i]);
                int n = reader1.NumberOfPages;
                // The output document starts with the size of the first page of the first file;
                // each later page sets its own size before it is created.
                iTextSharp.text.Document document = new Document(reader1.GetPageSizeWithRotation(1));
                System.IO.FileStream output = new System.IO.FileStream(archivoTemporal, System.IO.FileMode.Create);
                PdfWriter writer = PdfWriter.GetInstance(document, output);
                document.Open();
                PdfContentByte cb = writer.DirectContent;
                PdfImportedPage page;
                int rotation;
                while (i < archivos.Length)
                {
                    int p = 0;
                    // iText page numbers start at 1, so p is incremented before use, giving pages
                    // 1 through n.
                    while (p < n)
                    {
                        p++;
                        // SetPageSize must come before NewPage, because the new page takes the
                        // size set at that moment.
                        document.SetPageSize(reader1.GetPageSizeWithRotation(p));
                        document.NewPage();
                        page = writer.GetImportedPage(reader1, p);
                        rotation = reader1.GetPageRotation(p);
                        // Pages rotated by 90 or 270 degrees are placed with a rotation matrix and
                        // shifted up by the rotated height. For example, a 612x792 page with
                        // rotation 90 reports 792x612, so it is translated by 612.
                        if (rotation == 90 || rotation == 270)
                        {
                            cb.AddTemplate(page, 0, -1f, 1f, 0, 0, reader1.GetPageSizeWithRotation(p).Height);
                        }
                        else
                        {
                            cb.AddTemplate(page, 1f, 0, 0, 1f, 0, 0);
                        }
                    }
                    i++;
                    // The next reader is opened only while files remain; the loop then ends when i
                    // reaches archivos.Length.
                    if (i < archivos.Length)
                    {
                        reader1 = new PdfReader(archivos[i]);
                        n = reader1.NumberOfPages;
                    }
                }
                // The document is closed before the stream, so the finished PDF is written out
                // before the file is reopened for reading.
                document.Close();
                output.Close();


                System.IO.FileStream fs = new System.IO.FileStream(archivoTemporal, System.IO.FileMode.Open);
                Byte[] myData = new Byte[fs.Length];
                fs.Read(myData, 0, Convert.ToInt32(fs.Length));
                fs.Close();

                return myData;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Any exception while setting the logo parameter is ignored, so the report still exports
        /// without it.
        /// </summary>
        public static void IncludeDefaultParameters(ReportDocument report)
        {
            try
            {
                //current logo company
                report.SetParameterValue("COMPANY_LOGO_URL", clsImpresionDocumentos.GetCurrentCompanyLogoURL());
            }
            catch (Exception ex)
            {

            }
        }

        public static string GetCurrentCompanyLogoURL()
        {
            string logoId = "";

            try
            {
                // Falls back to the configured default logo identifier when there is no session
                // value. The catch below covers the same fallback if the lookup or decryption
                // throws, including when there is no current HTTP context.
                if (HttpContext.Current.Session["CompanyLOGO"] != null)
                {
                    string s = HttpContext.Current.Session["CompanyLOGO"].ToString();
                    logoId = Decrypt(HttpContext.Current.Session["CompanyLOGO"].ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
                }
                else
                {
                    logoId = System.Configuration.ConfigurationSettings.AppSettings["GuidLogoCompanyDefault"].ToString();
                }
            }
            catch (Exception ex)
            {
                logoId = System.Configuration.ConfigurationSettings.AppSettings["GuidLogoCompanyDefault"].ToString();
            }

            // Builds the avatar page URL from the configured site base plus the identifier, with a
            // fixed 180x60 size.
            return System.Configuration.ConfigurationSettings.AppSettings["BRIMELORSite"] + "/CMSModules/Avatars/CMSPages/GetAvatar.aspx?avatarguid=" + logoId + "&width=180&height=60";
        }

        private static string Decrypt(string stringToDecrypt, string sEncryptionKey)
        {
            byte[] key;
            byte[] IV = { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };
            byte[] inputByteArray;

            try
            {
                // Restores '+' characters that turn into spaces when Base64 text passes through
                // URL decoding; without this, FromBase64String would reject or misread the input.
                stringToDecrypt = stringToDecrypt.Replace(' ', '+');
                // DES needs an 8-byte key, so only the first 8 characters of the setting are used.
                // A setting shorter than 8 characters makes Substring throw.
                key = System.Text.Encoding.UTF8.GetBytes(sEncryptionKey.Substring(0, 8));
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                inputByteArray = Convert.FromBase64String(stringToDecrypt);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(key, IV), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                // FlushFinalBlock processes the last block and removes padding; ms holds the full
                // plaintext only after this call.
                cs.FlushFinalBlock();
                Encoding encoding = Encoding.UTF8;
                return encoding.GetString(ms.ToArray());
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }



    }
}
