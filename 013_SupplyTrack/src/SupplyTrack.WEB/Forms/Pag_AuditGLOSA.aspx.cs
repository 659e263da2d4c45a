/*
 * Imports pipe-delimited text files into GLOSA records, with one method per file layout (504, 507
 * and 510), each sending its rows to a different GLOSABLL insert. Each method first registers a
 * load item for the file through GLOSAFilesLoadedBLL, skips the first line, then splits every
 * later line on '|' and truncates or parses each column into a new GLOSA object before inserting
 * it. Failures are logged rather than thrown. A failing column adds an "ErrorField" detail and the
 * record is still inserted, and a failing insert adds an "ErrorRegister" detail before reading
 * moves on to the next line. When the loop ends, the load item is updated with the number of data
 * lines read and the number inserted. The caller supplies an open StreamReader, which these
 * methods read until it returns null but never close.
 */
using System;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.IO;

using Brimelor.Shared.Configuration;
using Brimelor.Shared.Security;
namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AuditGLOSA : SupplyTrackPage
    {
        
        #region proceso de archivos 504, 507 y 510
        /// <summary>
        /// Reads the 504 layout, whose columns are: 0 Patente (4 chars), 1 Pedimento (7), 2
        /// CustomSection (3), 3 ContainerNumber (12), 4 ContainerType (integer) and 5
        /// RealPaymentDate (date). Each row goes to GLOSABLL.InsertContainers.
        /// </summary>
        protected void processingGlosa504(int idfile, StreamReader reader, string identity)
        {

            // Both BLL objects are built from the same login info, so the data inserts and the
            // error log run under one login.
            LoginInfo log = getLoginInfo();
            GLOSABLL bll = new GLOSABLL(log);
            GLOSAFilesLoadedBLL gbll = new GLOSAFilesLoadedBLL(log);

            GLOSAFilesLoadedItem item = new GLOSAFilesLoadedItem();
            // InsertFileItem runs before the try, so an exception here leaves the method with
            // nothing logged. The item it returns supplies the IdFileItem that ties every later
            // detail to this load.
            item = gbll.InsertFileItem(idfile, identity);
            // The outer guard catches anything the per-line handler does not. Examples are a read
            // error from the reader or a failure while logging a detail inside a catch. It logs
            // that failure once, and the final UpdateFileItem is then skipped.
            try
            {
                string line;
                string[] columns;
                int i, errors;

                GLOSA v;
                Exception ex;
                GLOSAFilesLoadedItemDetail detail;

                // The first line is read and discarded as a header. On an empty stream this
                // returns null, the loop below then runs zero times, and the load item is updated
                // with 0 and 0.
                line = reader.ReadLine();
                
                

                // errors is incremented after every data line, whether or not it failed. It
                // therefore holds the zero-based position of the current data line (the file's
                // second line is 0) and ends as the count of data lines read.
                errors = 0;
                // i counts only lines whose insert call returned without throwing. A line with
                // field errors still counts if its insert succeeds.
                i = 0;
                while ((line = reader.ReadLine()) != null)
                {

                    // The per-line guard logs anything that escapes the field blocks or the insert
                    // as an "ErrorRegister" detail for this line, and the loop goes on.
                    try
                    {
                        v = new GLOSA();
                        // Split keeps empty entries, so "a||c" gives three columns with an empty
                        // middle one, and there is no quoting, so a '|' inside a value shifts
                        // every later column. A line with too few columns makes the later index
                        // reads throw IndexOutOfRangeException, which the field blocks catch.
                        columns = line.Split('|');
                        v.IdField = idfile;

                        #region PATENTE
                        try
                        {
                            // Over-long values are cut to the field width instead of being
                            // rejected, so "123456" is stored as "1234". Shorter values are kept
                            // unchanged.
                            if (columns[0].Length > 4) columns[0] = columns[0].Substring(0, 4);
                            v.Patente = columns[0];
                        }
                        catch (Exception err)
                        {
                            // Each field block logs its failure as an "ErrorField" detail with a
                            // field name and a type label. The GLOSA property is left unset, and
                            // the record still reaches the insert below.
                            ex = err;
                            detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Patente Aduanal";
                            detail.FieldType = "CARACTER (4)";
                            // The logged value is capped at 100 characters followed by "...", so a
                            // 150-character value is stored as its first 100 characters plus three
                            // dots.
                            detail.FieldValue = columns[0].Length <= 100 ? columns[0] : columns[0].Substring(0, 100) + "...";
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            // RegisterIndex is the current data-line position, so field and line
                            // details for the same row share one index.
                            detail.RegisterIndex = errors;
                            gbll.InsertFileItemDetail(detail);
                        }
                        #endregion

                        #region PEDIMENTO
                        try
                        {
                            // If the line has no second column, reading columns[1] throws, and the
                            // catch below logs it against "Numero de pedimento".
                            if (columns[1].Length > 7) columns[1] = columns[1].Substring(0, 7);
                            v.Pedimento = columns[1];
                        }
                        catch (Exception err)
                        {
                            ex = err;
                            detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Numero de pedimento";
                            detail.FieldType = "CARACTER (7)";
                            detail.FieldValue = columns[0].Length <= 100 ? columns[0] : columns[0].Substring(0, 100) + "...";
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = errors;
                            gbll.InsertFileItemDetail(detail);
                        }
                        #endregion

                        #region OFICINA DE PEDIMENTO
                        try
                        {
                            // This field is cut to 3 characters, so "4701" becomes "470".
                            if (columns[2].Length > 3) columns[2] = columns[2].Substring(0, 3);
                            v.CustomSection = columns[2];
                        }
                        catch (Exception err)
                        {
                            ex = err;
                            detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de sección aduanera de despacho";
                            detail.FieldType = "CARACTER (3)";
                            detail.FieldValue = columns[0].Length <= 100 ? columns[0] : columns[0].Substring(0, 100) + "...";
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = errors;
                            gbll.InsertFileItemDetail(detail);
                        }
                        #endregion

                        #region CONTAINER NUMBER
                        try
                        {
                            // This field is cut to 12 characters, so a 13-character container
                            // number loses only its last character.
                            if (columns[3].Length > 12) columns[3] = columns[3].Substring(0, 12);
                            v.ContainerNumber = columns[3];
                        }
                        catch (Exception err)
                        {
                            ex = err;
                            detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Numero del contenedor";
                            detail.FieldType = "CARACTER (12)";
                            detail.FieldValue = columns[0].Length <= 100 ? columns[0] : columns[0].Substring(0, 100) + "...";
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = errors;
                            gbll.InsertFileItemDetail(detail);
                        }
                        #endregion

                        #region TIPO DE CONTENEDOR
                        try
                        {
                            // Int32.Parse accepts surrounding whitespace and leading zeros, so "
                            // 07 " gives 7. An empty or non-numeric column raises FormatException,
                            // and a value beyond Int32 raises OverflowException, and both are
                            // logged here. No two-digit range is enforced, so 123 is stored as
                            // given.
                            v.ContainerType = Int32.Parse(columns[4]);
                        }
                        catch (Exception err)
                        {
                            ex = err;
                            detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de tipo de contenedor";
                            detail.FieldType = "ENTERO(2)";
                            detail.FieldValue = columns[0].Length <= 100 ? columns[0] : columns[0].Substring(0, 100) + "...";
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = errors;
                            gbll.InsertFileItemDetail(detail);
                        }
                        #endregion

                        #region FECHA PAGO REAL
                        try
                        {
                            // DateTime.Parse follows the server's current culture, so a day/month
                            // string can be read with day and month in either order depending on
                            // that culture. An unparseable or missing value is logged, and the
                            // date stays unset.
                            v.RealPaymentDate = DateTime.Parse(columns[5]);
                        }
                        catch (Exception err)
                        {
                            ex = err;
                            detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Fecha de pago real";
                            detail.FieldType = "FECHA";
                            detail.FieldValue = columns[0].Length <= 100 ? columns[0] : columns[0].Substring(0, 100) + "...";
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = errors;
                            gbll.InsertFileItemDetail(detail);
                        }
                        #endregion

                        
                        // The insert runs even when some field blocks failed. If it throws, i is
                        // not incremented and the per-line catch records the row.
                        bll.InsertContainers(v);
                        i++;
                    }
                    catch (Exception err)
                    {
                        ex = err;
                        detail = new GLOSAFilesLoadedItemDetail();
                        detail.IdFileItem = item.IdFileItem;
                        detail.DetailTypeCode = "ErrorRegister";
                        detail.ErrorMessage = "Error: " + ex.ToString();
                        detail.RegisterIndex = errors;
                        gbll.InsertFileItemDetail(detail);

                    }
                    // This line sits after both the success path and the catch, so every data line
                    // advances the position exactly once.
                    errors++;
                }


                // Reached only when the loop ends normally. For example, 10 data lines with 2
                // failed inserts records 10 and 8.
                gbll.UpdateFileItem(item, errors, i);
            }
            catch (Exception err)
            {
                // The detail logged here carries no RegisterIndex, and the load item is not
                // updated with counts. If InsertFileItemDetail throws at this point, the exception
                // leaves the method.
                Exception ex = err;
                GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                detail.IdFileItem = item.IdFileItem;
                detail.DetailTypeCode = "ErrorRegister";
                detail.ErrorMessage = "Error: " + ex.ToString();
                gbll.InsertFileItemDetail(detail);
            }


        }

        /// <summary>
        /// Reads the 507 layout. Columns 0 to 2 match the 504 layout, followed by 3 KeyCase (2
        /// chars), 4 CaseIdentifier (20), 5 TypePedimento (integer), 6 optional CaseComplement (30)
        /// and 7 RealPaymentDate. Each row goes to GLOSABLL.InsertPedimentoCases.
        /// </summary>
        protected void processingGlosa507(int idfile, StreamReader reader, string identity)
        {

            LoginInfo log = getLoginInfo();
            GLOSABLL bll = new GLOSABLL(log);
            GLOSAFilesLoadedBLL gbll = new GLOSAFilesLoadedBLL(log);

            GLOSAFilesLoadedItem item = new GLOSAFilesLoadedItem();
            // The load item must exist before the loop, because every detail logged below uses its
            // IdFileItem.
            item = gbll.InsertFileItem(idfile, identity);
            try
            {
                string line;
                string[] columns;
                int i, errors;

                GLOSA v;
                Exception ex;
                GLOSAFilesLoadedItemDetail detail;

                // The header line is skipped here exactly as in the 504 reader, so data rows start
                // on the file's second line.
                line = reader.ReadLine();
                

                errors = 0;
                i = 0;
                // Each iteration builds a fresh GLOSA, so a property left unset by a failed field
                // never carries a value over from the previous row.
                while ((line = reader.ReadLine()) != null)
                {

                    try
                    {
                        v = new GLOSA();
                        columns = line.Split('|');
                        v.IdField = idfile;

                        #region PATENTE
                        try
                        {
                            // Column 0 is always present, because Split returns at least one
                            // element even for an empty line.
                            if (columns[0].Length > 4) columns[0] = columns[0].Substring(0, 4);
                            v.Patente = columns[0];
                        }
                        catch (Exception err)
                        {
                            ex = err;
                            detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Patente Aduanal";
                            detail.FieldType = "CARACTER (4)";
                            detail.FieldValue = columns[0].Length <= 100 ? columns[0] : columns[0].Substring(0, 100) + "...";
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = errors;
                            gbll.InsertFileItemDetail(detail);
                        }
                        #endregion

                        #region PEDIMENTO
                        try
                        {
                            if (columns[1].Length > 7) columns[1] = columns[1].Substring(0, 7);
                            v.Pedimento = columns[1];
                        }
                        catch (Exception err)
                        {
                            ex = err;
                            detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Numero de pedimento";
                            detail.FieldType = "CARACTER (7)";
                            detail.FieldValue = columns[0].Length <= 100 ? columns[0] : columns[0].Substring(0, 100) + "...";
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = errors;
                            gbll.InsertFileItemDetail(detail);
                        }
                        #endregion

                        #region OFICINA DE PEDIMENTO
                        try
                        {
                            if (columns[2].Length > 3) columns[2] = columns[2].Substring(0, 3);
                            v.CustomSection = columns[2];
                        }
                        catch (Exception err)
                        {
                            ex = err;
                            detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de sección aduanera de despacho";
                            detail.FieldType = "CARACTER (3)";
                            detail.FieldValue = columns[0].Length <= 100 ? columns[0] : columns[0].Substring(0, 100) + "...";
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = errors;
                            gbll.InsertFileItemDetail(detail);
                        }
                        #endregion

                        #region CLAVE DE CASO
                        try
                        {
                            // The case key is cut to 2 characters, so "ABC" becomes "AB".
                            if (columns[3].Length > 2) columns[3] = columns[3].Substring(0, 2);
                            v.KeyCase = columns[3];
                        }
                        catch (Exception err)
                        {
                            ex = err;
                            detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de caso";
                            detail.FieldType = "CARACTER (2)";
                            detail.FieldValue = columns[0].Length <= 100 ? columns[0] : columns[0].Substring(0, 100) + "...";
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = errors;
                            gbll.InsertFileItemDetail(detail);
                        }
                        #endregion

                        #region IDENTIFICADOR DE CASO
                        try
                        {
                            // The identifier is cut to 20 characters. Values of 20 characters or
                            // fewer, including an empty one, pass through unchanged.
                            if (columns[4].Length > 20) columns[4] = columns[4].Substring(0, 20);
                            v.CaseIdentifier = columns[4];
                        }
                        catch (Exception err)
                        {
                            ex = err;
                            detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Identificador del caso";
                            detail.FieldType = "CARACTER (20)";
                            detail.FieldValue = columns[0].Length <= 100 ? columns[0] : columns[0].Substring(0, 100) + "...";
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = errors;
                            gbll.InsertFileItemDetail(detail);
                        }
                        #endregion

                        #region TIPO DE PEDIMENTO
                        try
                        {
                            // The pedimento type sits in column 5 in this layout, compared with
                            // column 6 in the 510 layout.
                            v.TypePedimento = Int32.Parse(columns[5]);
                        }
                        catch (Exception err)
                        {
                            ex = err;
                            detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de tipo de pedimento";
                            detail.FieldType = "ENTERO(2)";
                            detail.FieldValue = columns[0].Length <= 100 ? columns[0] : columns[0].Substring(0, 100) + "...";
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = errors;
                            gbll.InsertFileItemDetail(detail);
                        }
                        #endregion

                        #region COMPLEMENTO
                        try
                        {

                            // The complement is optional. An empty column is stored as null
                            // instead of "". If the line lacks a seventh column, the read throws
                            // and is logged, and the property stays unset.
                            if (columns[6].Length > 30) columns[6] = columns[6].Substring(0, 30);
                            v.CaseComplement = columns[6] != "" ? columns[6] : null;
                        }
                        catch (Exception err)
                        {
                            ex = err;
                            detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Complemento del caso";
                            detail.FieldType = "CARACTER (30)";
                            detail.FieldValue = columns[0].Length <= 100 ? columns[0] : columns[0].Substring(0, 100) + "...";
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = errors;
                            gbll.InsertFileItemDetail(detail);
                        }
                        #endregion

                        #region FECHA PAGO REAL
                        try
                        {
                            // The date sits in column 7 here, so a line with only 7 columns fails
                            // this field while its earlier fields still load.
                            v.RealPaymentDate = DateTime.Parse(columns[7]);
                        }
                        catch (Exception err)
                        {
                            ex = err;
                            detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Fecha de validación o pago real";
                            detail.FieldType = "FECHA";
                            detail.FieldValue = columns[0].Length <= 100 ? columns[0] : columns[0].Substring(0, 100) + "...";
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = errors;
                            gbll.InsertFileItemDetail(detail);
                        }
                        #endregion

                        
                        // An exception from InsertPedimentoCases leaves i unchanged, and the row
                        // is logged once as "ErrorRegister".
                        bll.InsertPedimentoCases(v);
                        i++;
                    }
                    catch (Exception err)
                    {
                        ex = err;
                        detail = new GLOSAFilesLoadedItemDetail();
                        detail.IdFileItem = item.IdFileItem;
                        detail.DetailTypeCode = "ErrorRegister";
                        detail.ErrorMessage = "Error: " + ex.ToString();
                        detail.RegisterIndex = errors;
                        gbll.InsertFileItemDetail(detail);

                    }
                    // The line position advances here even when the row was rejected, so the final
                    // total counts every data line.
                    errors++;
                }


                // The counts are written only after the whole stream has been consumed without an
                // exception escaping the loop.
                gbll.UpdateFileItem(item, errors, i);
            }
            catch (Exception err)
            {
                // An escaped exception is logged once without a row index, and this method then
                // returns normally to its caller.
                Exception ex = err;
                GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                detail.IdFileItem = item.IdFileItem;
                detail.DetailTypeCode = "ErrorRegister";
                detail.ErrorMessage = "Error: " + ex.ToString();
                gbll.InsertFileItemDetail(detail);
            }


        }

        /// <summary>
        /// Reads the 510 layout. Columns 0 to 2 match the 504 layout, followed by 3
        /// KeyContributions, 4 MethodPayment and 6 TypePedimento (all integers), 5 Ammount
        /// (decimal) and 7 RealPaymentDate. Each row goes to GLOSABLL.InsertPedimentoContributions.
        /// </summary>
        protected void processingGlosa510(int idfile, StreamReader reader, string identity)
        {

            LoginInfo log = getLoginInfo();
            GLOSABLL bll = new GLOSABLL(log);
            GLOSAFilesLoadedBLL gbll = new GLOSAFilesLoadedBLL(log);

            GLOSAFilesLoadedItem item = new GLOSAFilesLoadedItem();
            // As in the other readers, this call sits outside the try, so a registration failure
            // reaches the caller.
            item = gbll.InsertFileItem(idfile, identity);
            try
            {
                string line;
                string[] columns;
                int i, errors;

                GLOSA v;
                Exception ex;
                GLOSAFilesLoadedItemDetail detail;

                line = reader.ReadLine();

                

                errors = 0;
                i = 0;
                // Reading stops at the first null from ReadLine, so a blank line in the middle is
                // still processed as a row. Its columns after the first then fail and are logged
                // individually.
                while ((line = reader.ReadLine()) != null)
                {

                    try
                    {
                        v = new GLOSA();
                        columns = line.Split('|');
                        v.IdField = idfile;
                        
                        #region PATENTE
                        try
                        {
                            // Patente is cut to 4 characters here too.
                            if (columns[0].Length > 4) columns[0] = columns[0].Substring(0, 4);
                            v.Patente = columns[0];
                        }
                        catch (Exception err)
                        {
                            ex = err;
                            detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Patente Aduanal";
                            detail.FieldType = "CARACTER (4)";
                            detail.FieldValue = columns[0].Length <= 100 ? columns[0] : columns[0].Substring(0, 100) + "...";
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = errors;
                            gbll.InsertFileItemDetail(detail);
                        }
                        #endregion

                        #region PEDIMENTO
                        try
                        {
                            // Pedimento is cut to 7 characters here too.
                            if (columns[1].Length > 7) columns[1] = columns[1].Substring(0, 7);
                            v.Pedimento = columns[1];
                        }
                        catch (Exception err)
                        {
                            ex = err;
                            detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Numero de pedimento";
                            detail.FieldType = "CARACTER (7)";
                            detail.FieldValue = columns[0].Length <= 100 ? columns[0] : columns[0].Substring(0, 100) + "...";
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = errors;
                            gbll.InsertFileItemDetail(detail);
                        }
                        #endregion

                        #region OFICINA DE PEDIMENTO
                        try
                        {
                            // CustomSection is cut to 3 characters here too.
                            if (columns[2].Length > 3) columns[2] = columns[2].Substring(0, 3);
                            v.CustomSection = columns[2];
                        }
                        catch (Exception err)
                        {
                            ex = err;
                            detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de sección aduanera de despacho";
                            detail.FieldType = "CARACTER (3)";
                            detail.FieldValue = columns[0].Length <= 100 ? columns[0] : columns[0].Substring(0, 100) + "...";
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = errors;
                            gbll.InsertFileItemDetail(detail);
                        }
                        #endregion

                        #region CLAVE DE CONTRIBUCION
                        try
                        {
                            // The contribution key must be a whole number, so "1.5" or an empty
                            // column raises FormatException and is logged.
                            v.KeyContributions = Int32.Parse(columns[3]);
                        }
                        catch (Exception err)
                        {
                            ex = err;
                            detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de contribución";
                            detail.FieldType = "ENTERO (2)";
                            detail.FieldValue = columns[0].Length <= 100 ? columns[0] : columns[0].Substring(0, 100) + "...";
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = errors;
                            gbll.InsertFileItemDetail(detail);
                        }
                        #endregion

                        #region CLAVE DE PAGO
                        try
                        {
                            // The payment key is parsed the same way as the contribution key, so "
                            // 3" gives 3.
                            v.MethodPayment = Int32.Parse(columns[4]);
                        }
                        catch (Exception err)
                        {
                            ex = err;
                            detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de forma de pago";
                            detail.FieldType = "ENTERO (2)";
                            detail.FieldValue = columns[0].Length <= 100 ? columns[0] : columns[0].Substring(0, 100) + "...";
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = errors;
                            gbll.InsertFileItemDetail(detail);
                        }
                        #endregion

                        #region IMPORTE
                        try
                        {
                            // decimal.Parse uses the current culture with thousands separators and
                            // a decimal point allowed. Under a culture that uses comma grouping
                            // and a period decimal, "1,250.50" gives 1250.50. A currency symbol or
                            // exponent raises FormatException. Fractional digits are kept even
                            // though the logged type label says (12,0).
                            v.Ammount =decimal.Parse(columns[5]);
                        }
                        catch (Exception err)
                        {
                            ex = err;
                            detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Importe del pago";
                            detail.FieldType = "NUMÉRICO (12,0)";
                            detail.FieldValue = columns[0].Length <= 100 ? columns[0] : columns[0].Substring(0, 100) + "...";
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = errors;
                            gbll.InsertFileItemDetail(detail);
                        }
                        #endregion

                        #region TIPO DE PEDIMENTO
                        try
                        {
                            // The pedimento type is read from column 6 in this layout.
                            v.TypePedimento = Int32.Parse(columns[6]);
                        }
                        catch (Exception err)
                        {
                            ex = err;
                            detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de tipo de pedimento";
                            detail.FieldType = "ENTERO (2)";
                            detail.FieldValue = columns[0].Length <= 100 ? columns[0] : columns[0].Substring(0, 100) + "...";
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = errors;
                            gbll.InsertFileItemDetail(detail);
                        }
                        #endregion

                        #region FECHA PAGO REAL
                        try
                        {
                            // On a non-null string, Convert.ToDateTime parses with the current
                            // culture as DateTime.Parse does. Split never yields null entries, so
                            // an empty column throws FormatException here rather than producing
                            // DateTime.MinValue.
                            v.RealPaymentDate = Convert.ToDateTime(columns[7]);
                        }
                        catch (Exception err)
                        {
                            ex = err;
                            detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Fecha de pago real";
                            detail.FieldType = "FECHA";
                            detail.FieldValue = columns[0].Length <= 100 ? columns[0] : columns[0].Substring(0, 100) + "...";
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = errors;
                            gbll.InsertFileItemDetail(detail);
                        }
                        #endregion

                        
                        // The insert runs with whatever fields parsed. For example, an unparseable
                        // amount leaves Ammount unset, but the row is still sent.
                        bll.InsertPedimentoContributions(v);
                        i++;
                    }
                    catch (Exception err)
                    {
                        ex = err;
                        detail = new GLOSAFilesLoadedItemDetail();
                        detail.IdFileItem = item.IdFileItem;
                        detail.DetailTypeCode = "ErrorRegister";
                        detail.ErrorMessage = "Error: " + ex.ToString();
                        detail.RegisterIndex = errors;
                        gbll.InsertFileItemDetail(detail);

                    }
                    // This increment runs for successful and failed rows alike, so field and line
                    // details keep using the same position.
                    errors++;
                }


                // Records the total of data lines read alongside the number of successful
                // InsertPedimentoContributions calls.
                gbll.UpdateFileItem(item, errors, i);
            }
            catch (Exception err)
            {
                // A failure that stops the loop partway leaves the rows inserted so far in place,
                // with no final counts recorded for the load item.
                Exception ex = err;
                GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                detail.IdFileItem = item.IdFileItem;
                detail.DetailTypeCode = "ErrorRegister";
                detail.ErrorMessage = "Error: " + ex.ToString();
                gbll.InsertFileItemDetail(detail);
            }


        }
        #endregion

    }
}
