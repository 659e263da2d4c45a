/*
 * Reads a pipe-delimited text stream of invoice rows, skips its first line, and turns each
 * following line into a GLOSA object that GLOSABLL stores through InsertInvoices.
 * GLOSAFilesLoadedBLL keeps a load record for the file alongside this work. That record is created
 * before any row is read, gets detail entries for fields and rows that fail, and is finally
 * updated with the row and success counts. Each field is converted in its own try/catch, so one
 * bad column is logged and left unset while the rest of the row is still stored. Field and row
 * error entries carry the zero-based data row index c.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.BLL;
using SupplyTrack.DTOs;
using Obout.Grid;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using System.Security.Cryptography;
using Brimelor.Shared.Exceptions;
using SupplyTrack.Objects.ManageGuides;
using SupplyTrack.BLL.ManageGuides;
using Brimelor.Shared.DataAccess;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AuditGLOSA : SupplyTrackPage
    {
        #region Common

        /// <summary>
        /// Processes one uploaded stream. idFile is copied onto each GLOSA row built, and identity
        /// is used only when InsertFileItem creates the load record. The reader should sit at the
        /// start of the file, because the first line read is discarded as a header. Errors inside
        /// the loops are logged rather than thrown. A failure in getLoginInfo, in the BLL
        /// constructors, in InsertFileItem, or in the logging inside the outer catch reaches the
        /// caller, since none of these is covered by a catch that logs it.
        /// </summary>
        protected void processingGLOSA505(int idFile, StreamReader reader, string identity)
        {
            // The same LoginInfo is handed to both business objects, so invoice inserts and
            // load-tracking writes run with one login context.
            SupplyTrack.Objects.LoginInfo li = getLoginInfo();

            // GLOSABLL receives the parsed rows; GLOSAFilesLoadedBLL receives the load record and
            // its error details.
            SupplyTrack.BLL.GLOSABLL bll = new SupplyTrack.BLL.GLOSABLL(li);
            SupplyTrack.BLL.GLOSAFilesLoadedBLL flbll = new SupplyTrack.BLL.GLOSAFilesLoadedBLL(li);
            SupplyTrack.Objects.GLOSAFilesLoadedItem flItem = new GLOSAFilesLoadedItem();

            // The load record is created first because its IdFileItem is the key every detail
            // entry below points to. The placeholder object built on the line above is replaced by
            // the one returned here.
            flItem = flbll.InsertFileItem(idFile, identity);

            SupplyTrack.Objects.GLOSA o;
            SupplyTrack.Objects.GLOSAFilesLoadedItemDetail flDet;
            string line;
            string[] values;
            // c counts the data lines handled, header excluded, and also serves as the zero-based
            // RegisterIndex of the current line. loaded counts only rows whose InsertInvoices call
            // returned without throwing. A row with field errors but a successful insert still
            // counts as loaded.
            int c = 0, loaded = 0;

            // The outer try covers reading the stream. If ReadLine throws, or a row's error
            // logging throws twice, the loop stops and UpdateFileItem is skipped, leaving the load
            // record without its final counts.
            try
            {
                // Discards the header line. On an empty stream this returns null and the next
                // ReadLine in the while condition returns null too, so the loop never runs and the
                // record is updated with 0 and 0.
                line = reader.ReadLine();

                while ((line = reader.ReadLine()) != null)
                {

                    // A new object per line keeps values from the previous row out of fields that
                    // fail to convert in this one; a failed field keeps whatever a new GLOSA
                    // holds.
                    o = new SupplyTrack.Objects.GLOSA();
                    // Fields are positional, and only indexes 0 to 18 are read, so anything after
                    // index 18 is ignored. On a line with fewer parts, each missing index throws
                    // IndexOutOfRangeException, which that field's catch logs. A short line
                    // therefore still reaches InsertInvoices with its trailing fields unset. No
                    // quoting is handled, so a '|' inside a value shifts every later field.
                    values = line.Split('|');
                    try
                    {
                        // Set before any parsing, so even a row whose other fields all fail is
                        // still linked to the file.
                        o.IdField = idFile;

                        try
                        {
                            // Text fields are cut to their column width instead of being rejected,
                            // and the cut logs no error. For example, a 6-character value here
                            // keeps only its first 4 characters.
                            if (values[0].Length > 4) values[0] = values[0].Substring(0, 4);
                            o.Patente = values[0];
                        }
                        catch (Exception ex)
                        {
                            // Field-level failure: this logs an ErrorField detail naming the
                            // column and its declared type, tied to this load record and to row c,
                            // and then parsing moves on to the next field. If InsertFileItemDetail
                            // itself throws here, the exception moves up to the row catch below.
                            flDet = new SupplyTrack.Objects.GLOSAFilesLoadedItemDetail();
                            flDet.IdFileItem = flItem.IdFileItem;
                            flDet.DetailTypeCode = "ErrorField";
                            flDet.FieldName = "Patente Aduanal";
                            flDet.FieldType = "CARACTER (4)";
                            // The logged text is capped at 100 characters plus an ellipsis: a
                            // 150-character value becomes its first 100 characters followed by
                            // "...", 103 characters in all.
                            flDet.FieldValue = (values[0].Length <= 100) ? values[0] : values[0].Substring(0, 100) + "...";
                            // ex.ToString() puts the exception type, message and stack trace into
                            // the stored message, not just the message text.
                            flDet.ErrorMessage = "Error: " + ex.ToString();
                            flDet.RegisterIndex = c;
                            flbll.InsertFileItemDetail(flDet);
                        }

                        try
                        {
                            if (values[1].Length > 7) values[1] = values[1].Substring(0, 7);
                            o.Pedimento = values[1];
                        }
                        catch (Exception ex)
                        {
                            flDet = new SupplyTrack.Objects.GLOSAFilesLoadedItemDetail();
                            flDet.IdFileItem = flItem.IdFileItem;
                            flDet.DetailTypeCode = "ErrorField";
                            flDet.FieldName = "Numero de pedimento";
                            flDet.FieldType = "CARACTER (7)";
                            flDet.FieldValue = (values[0].Length <= 100) ? values[0] : values[0].Substring(0, 100) + "...";
                            flDet.ErrorMessage = "Error: " + ex.ToString();
                            flDet.RegisterIndex = c;
                            flbll.InsertFileItemDetail(flDet);
                        }

                        try
                        {
                            if (values[2].Length > 3) values[2] = values[2].Substring(0, 3);
                            o.CustomSection = values[2];
                        }
                        catch (Exception ex)
                        {
                            flDet = new SupplyTrack.Objects.GLOSAFilesLoadedItemDetail();
                            flDet.IdFileItem = flItem.IdFileItem;
                            flDet.DetailTypeCode = "ErrorField";
                            flDet.FieldName = "Clave de sección aduanera de despacho";
                            flDet.FieldType = "CARACTER (3)";
                            flDet.FieldValue = (values[0].Length <= 100) ? values[0] : values[0].Substring(0, 100) + "...";
                            flDet.ErrorMessage = "Error: " + ex.ToString();
                            flDet.RegisterIndex = c;
                            flbll.InsertFileItemDetail(flDet);
                        }

                        try
                        {
                            // An empty date becomes null instead of an error. Non-empty text must
                            // parse with DateTime.Parse, which follows the current culture, so the
                            // same file can parse differently under a different server culture.
                            o.InvoiceDate = (values[3].Length > 0) ? DateTime.Parse(values[3]) as DateTime? : null;
                        }
                        catch (Exception ex)
                        {
                            flDet = new SupplyTrack.Objects.GLOSAFilesLoadedItemDetail();
                            flDet.IdFileItem = flItem.IdFileItem;
                            flDet.DetailTypeCode = "ErrorField";
                            flDet.FieldName = "Fecha de Facturación";
                            flDet.FieldType = "FECHA";
                            flDet.FieldValue = (values[0].Length <= 100) ? values[0] : values[0].Substring(0, 100) + "...";
                            flDet.ErrorMessage = "Error: " + ex.ToString();
                            flDet.RegisterIndex = c;
                            flbll.InsertFileItemDetail(flDet);
                        }

                        try
                        {
                            if (values[4].Length > 15) values[4] = values[4].Substring(0, 15);
                            o.InvoiceNumber = values[4];
                        }
                        catch (Exception ex)
                        {
                            flDet = new SupplyTrack.Objects.GLOSAFilesLoadedItemDetail();
                            flDet.IdFileItem = flItem.IdFileItem;
                            flDet.DetailTypeCode = "ErrorField";
                            flDet.FieldName = "Numero de la Factura";
                            flDet.FieldType = "CARACTER (15)";
                            flDet.FieldValue = (values[0].Length <= 100) ? values[0] : values[0].Substring(0, 100) + "...";
                            flDet.ErrorMessage = "Error: " + ex.ToString();
                            flDet.RegisterIndex = c;
                            flbll.InsertFileItemDetail(flDet);
                        }

                        try
                        {
                            if (values[5].Length > 3) values[5] = values[5].Substring(0, 3);
                            o.KeyInvoice = values[5];
                        }
                        catch (Exception ex)
                        {
                            flDet = new SupplyTrack.Objects.GLOSAFilesLoadedItemDetail();
                            flDet.IdFileItem = flItem.IdFileItem;
                            flDet.DetailTypeCode = "ErrorField";
                            flDet.FieldName = "Clave de termino de la facturación";
                            flDet.FieldType = "CARACTER (3)";
                            flDet.FieldValue = (values[0].Length <= 100) ? values[0] : values[0].Substring(0, 100) + "...";
                            flDet.ErrorMessage = "Error: " + ex.ToString();
                            flDet.RegisterIndex = c;
                            flbll.InsertFileItemDetail(flDet);
                        }

                        try
                        {
                            if (values[6].Length > 3) values[6] = values[6].Substring(0, 3);
                            o.Currency = values[6];
                        }
                        catch (Exception ex)
                        {
                            flDet = new SupplyTrack.Objects.GLOSAFilesLoadedItemDetail();
                            flDet.IdFileItem = flItem.IdFileItem;
                            flDet.DetailTypeCode = "ErrorField";
                            flDet.FieldName = "Clave de moneda de facturación";
                            flDet.FieldType = "CARACTER (3)";
                            flDet.FieldValue = (values[0].Length <= 100) ? values[0] : values[0].Substring(0, 100) + "...";
                            flDet.ErrorMessage = "Error: " + ex.ToString();
                            flDet.RegisterIndex = c;
                            flbll.InsertFileItemDetail(flDet);
                        }

                        try
                        {
                            // Unlike the invoice date there is no empty-string check, so an empty
                            // or non-numeric column logs an ErrorField and leaves DollarValue as a
                            // new GLOSA holds it. Parsing follows the current culture's decimal
                            // separator.
                            o.DollarValue = decimal.Parse(values[7]);
                        }
                        catch (Exception ex)
                        {
                            flDet = new SupplyTrack.Objects.GLOSAFilesLoadedItemDetail();
                            flDet.IdFileItem = flItem.IdFileItem;
                            flDet.DetailTypeCode = "ErrorField";
                            flDet.FieldName = "Valor en dólares";
                            flDet.FieldType = "NUMÉRICO (14,2)";
                            flDet.FieldValue = (values[0].Length <= 100) ? values[0] : values[0].Substring(0, 100) + "...";
                            flDet.ErrorMessage = "Error: " + ex.ToString();
                            flDet.RegisterIndex = c;
                            flbll.InsertFileItemDetail(flDet);
                        }

                        try
                        {
                            // The same rule as the dollar value applies: empty or non-numeric text
                            // is logged, and the property is not assigned.
                            o.ForeignCurrencyValue = decimal.Parse(values[8]);
                        }
                        catch (Exception ex)
                        {
                            flDet = new SupplyTrack.Objects.GLOSAFilesLoadedItemDetail();
                            flDet.IdFileItem = flItem.IdFileItem;
                            flDet.DetailTypeCode = "ErrorField";
                            flDet.FieldName = "Valor en moneda extranjera";
                            flDet.FieldType = "NUMÉRICO (14,2)";
                            flDet.FieldValue = (values[0].Length <= 100) ? values[0] : values[0].Substring(0, 100) + "...";
                            flDet.ErrorMessage = "Error: " + ex.ToString();
                            flDet.RegisterIndex = c;
                            flbll.InsertFileItemDetail(flDet);
                        }


                        try
                        {
                            if (values[9].Length > 3) values[9] = values[9].Substring(0, 3);
                            o.InvoiceCountry = values[9];
                        }
                        catch (Exception ex)
                        {
                            flDet = new SupplyTrack.Objects.GLOSAFilesLoadedItemDetail();
                            flDet.IdFileItem = flItem.IdFileItem;
                            flDet.DetailTypeCode = "ErrorField";
                            flDet.FieldName = "Clave de país de facturación";
                            flDet.FieldType = "CARACTER (3)";
                            flDet.FieldValue = (values[0].Length <= 100) ? values[0] : values[0].Substring(0, 100) + "...";
                            flDet.ErrorMessage = "Error: " + ex.ToString();
                            flDet.RegisterIndex = c;
                            flbll.InsertFileItemDetail(flDet);
                        }

                        try
                        {
                            if (values[10].Length > 3) values[10] = values[10].Substring(0, 3);
                            // Truncation happens before the empty check, so a stored value is at
                            // most 3 characters. This column, like the street, interior number,
                            // postal code and city columns, stores null for an empty value, while
                            // the other text columns store an empty string.
                            o.InvoiceState = (!String.IsNullOrEmpty(values[10])) ? values[10] : null;
                        }
                        catch (Exception ex)
                        {
                            flDet = new SupplyTrack.Objects.GLOSAFilesLoadedItemDetail();
                            flDet.IdFileItem = flItem.IdFileItem;
                            flDet.DetailTypeCode = "ErrorField";
                            flDet.FieldName = "Clave de entidad federativa de la facturación";
                            flDet.FieldType = "CARACTER (3)";
                            flDet.FieldValue = (values[0].Length <= 100) ? values[0] : values[0].Substring(0, 100) + "...";
                            flDet.ErrorMessage = "Error: " + ex.ToString();
                            flDet.RegisterIndex = c;
                            flbll.InsertFileItemDetail(flDet);
                        }

                        try
                        {
                            // A tax identifier longer than 17 characters is stored cut short, with
                            // no error entry to show it was changed.
                            if (values[11].Length > 17) values[11] = values[11].Substring(0, 17);
                            o.SupplierRFC = values[11];
                        }
                        catch (Exception ex)
                        {
                            flDet = new SupplyTrack.Objects.GLOSAFilesLoadedItemDetail();
                            flDet.IdFileItem = flItem.IdFileItem;
                            flDet.DetailTypeCode = "ErrorField";
                            flDet.FieldName = "Identificación fiscal del proveedor";
                            flDet.FieldType = "CARACTER (17)";
                            flDet.FieldValue = (values[0].Length <= 100) ? values[0] : values[0].Substring(0, 100) + "...";
                            flDet.ErrorMessage = "Error: " + ex.ToString();
                            flDet.RegisterIndex = c;
                            flbll.InsertFileItemDetail(flDet);
                        }

                        try
                        {
                            if (values[12].Length > 120) values[12] = values[12].Substring(0, 120);
                            o.Supplier = values[12];
                        }
                        catch (Exception ex)
                        {
                            flDet = new SupplyTrack.Objects.GLOSAFilesLoadedItemDetail();
                            flDet.IdFileItem = flItem.IdFileItem;
                            flDet.DetailTypeCode = "ErrorField";
                            flDet.FieldName = "Proveedor de la mercancía";
                            flDet.FieldType = "CARACTER (120)";
                            flDet.FieldValue = (values[0].Length <= 100) ? values[0] : values[0].Substring(0, 100) + "...";
                            flDet.ErrorMessage = "Error: " + ex.ToString();
                            flDet.RegisterIndex = c;
                            flbll.InsertFileItemDetail(flDet);
                        }


                        try
                        {
                            if (values[13].Length > 80) values[13] = values[13].Substring(0, 80);
                            o.SupplierStreet = (!String.IsNullOrEmpty(values[13])) ? values[13] : null;
                        }
                        catch (Exception ex)
                        {
                            flDet = new SupplyTrack.Objects.GLOSAFilesLoadedItemDetail();
                            flDet.IdFileItem = flItem.IdFileItem;
                            flDet.DetailTypeCode = "ErrorField";
                            flDet.FieldName = "Calle del domicilio del proveedor";
                            flDet.FieldType = "CARACTER (80)";
                            flDet.FieldValue = (values[0].Length <= 100) ? values[0] : values[0].Substring(0, 100) + "...";
                            flDet.ErrorMessage = "Error: " + ex.ToString();
                            flDet.RegisterIndex = c;
                            flbll.InsertFileItemDetail(flDet);
                        }

                        try
                        {
                            if (values[14].Length > 10) values[14] = values[14].Substring(0, 10);
                            o.SupplierNumInt = (!String.IsNullOrEmpty(values[14])) ? values[14] : null;
                        }
                        catch (Exception ex)
                        {
                            flDet = new SupplyTrack.Objects.GLOSAFilesLoadedItemDetail();
                            flDet.IdFileItem = flItem.IdFileItem;
                            flDet.DetailTypeCode = "ErrorField";
                            flDet.FieldName = "Numero interior del domicilio del proveedor";
                            flDet.FieldType = "CARACTER (10)";
                            flDet.FieldValue = (values[0].Length <= 100) ? values[0] : values[0].Substring(0, 100) + "...";
                            flDet.ErrorMessage = "Error: " + ex.ToString();
                            flDet.RegisterIndex = c;
                            flbll.InsertFileItemDetail(flDet);
                        }

                        try
                        {
                            if (values[15].Length > 10) values[15] = values[15].Substring(0, 10);
                            // Unlike the interior number just above, an empty exterior number is
                            // kept as an empty string rather than null.
                            o.SupplierNumExt = values[15];
                        }
                        catch (Exception ex)
                        {
                            flDet = new SupplyTrack.Objects.GLOSAFilesLoadedItemDetail();
                            flDet.IdFileItem = flItem.IdFileItem;
                            flDet.DetailTypeCode = "ErrorField";
                            flDet.FieldName = "Numero exterior del domicilio del proveedor";
                            flDet.FieldType = "CARACTER (10)";
                            flDet.FieldValue = (values[0].Length <= 100) ? values[0] : values[0].Substring(0, 100) + "...";
                            flDet.ErrorMessage = "Error: " + ex.ToString();
                            flDet.RegisterIndex = c;
                            flbll.InsertFileItemDetail(flDet);
                        }

                        try
                        {
                            if (values[16].Length > 10) values[16] = values[16].Substring(0, 10);
                            o.SupplierCP = (!String.IsNullOrEmpty(values[16])) ? values[16] : null;
                        }
                        catch (Exception ex)
                        {
                            flDet = new SupplyTrack.Objects.GLOSAFilesLoadedItemDetail();
                            flDet.IdFileItem = flItem.IdFileItem;
                            flDet.DetailTypeCode = "ErrorField";
                            flDet.FieldName = "Código postal del domicilio del proveedor";
                            flDet.FieldType = "CARACTER (10)";
                            flDet.FieldValue = (values[0].Length <= 100) ? values[0] : values[0].Substring(0, 100) + "...";
                            flDet.ErrorMessage = "Error: " + ex.ToString();
                            flDet.RegisterIndex = c;
                            flbll.InsertFileItemDetail(flDet);
                        }

                        try
                        {
                            if (values[17].Length > 80) values[17] = values[17].Substring(0, 80);
                            o.SupplierCity = (!String.IsNullOrEmpty(values[17])) ? values[17] : null;
                        }
                        catch (Exception ex)
                        {
                            flDet = new SupplyTrack.Objects.GLOSAFilesLoadedItemDetail();
                            flDet.IdFileItem = flItem.IdFileItem;
                            flDet.DetailTypeCode = "ErrorField";
                            flDet.FieldName = "Municipio/ Ciudad del domicilio del proveedor";
                            flDet.FieldType = "CARACTER (80)";
                            flDet.FieldValue = (values[0].Length <= 100) ? values[0] : values[0].Substring(0, 100) + "...";
                            flDet.ErrorMessage = "Error: " + ex.ToString();
                            flDet.RegisterIndex = c;
                            flbll.InsertFileItemDetail(flDet);
                        }

                        try
                        {
                            // Unlike the invoice date, this column has no empty check, so an empty
                            // value makes DateTime.Parse throw and is logged as an ErrorField.
                            o.RealPaymentDate = DateTime.Parse(values[18]);
                        }
                        catch (Exception ex)
                        {
                            flDet = new SupplyTrack.Objects.GLOSAFilesLoadedItemDetail();
                            flDet.IdFileItem = flItem.IdFileItem;
                            flDet.DetailTypeCode = "ErrorField";
                            flDet.FieldName = "Fecha de pago real";
                            flDet.FieldType = "FECHA";
                            flDet.FieldValue = (values[0].Length <= 100) ? values[0] : values[0].Substring(0, 100) + "...";
                            flDet.ErrorMessage = "Error: " + ex.ToString();
                            flDet.RegisterIndex = c;
                            flbll.InsertFileItemDetail(flDet);
                        }

                        // The row is inserted even when some fields logged errors above, so a
                        // stored row may lack those columns. loaded++ is skipped only when
                        // InsertInvoices throws, or when field logging throws and jumps to the row
                        // catch.
                        bll.InsertInvoices(o);
                        loaded++;
                    }
                    catch (Exception ex)
                    {
                        // Row-level failure: this logs an ErrorRegister detail with no field name,
                        // keyed to row c. The loop then goes on to the next line instead of
                        // stopping.
                        flDet = new SupplyTrack.Objects.GLOSAFilesLoadedItemDetail();
                        flDet.IdFileItem = flItem.IdFileItem;
                        flDet.DetailTypeCode = "ErrorRegister";
                        flDet.ErrorMessage = "Error: " + ex.ToString();
                        flDet.RegisterIndex = c;
                        flbll.InsertFileItemDetail(flDet);
                    }
                    // c advances after the row is either stored or rejected, so RegisterIndex 0 is
                    // the first line after the header. The file's third line, for example, is
                    // index 1.
                    c++;
                }

                // Reached only when the whole stream was read. This records the total data lines
                // and the successful inserts: 10 lines with 2 rows rejected outright gives c = 10
                // and loaded = 8.
                flbll.UpdateFileItem(flItem, c, loaded);
            }
            catch (Exception ex)
            {
                // Stream-level failure: this logs one ErrorRegister detail without a
                // RegisterIndex, so it is not tied to any row. The counts are never written in
                // this case.
                flDet = new SupplyTrack.Objects.GLOSAFilesLoadedItemDetail();
                flDet.IdFileItem = flItem.IdFileItem;
                flDet.DetailTypeCode = "ErrorRegister";
                flDet.ErrorMessage = "Error: " + ex.ToString();
                flbll.InsertFileItemDetail(flDet);
            }
        }

        #endregion
    }
}
