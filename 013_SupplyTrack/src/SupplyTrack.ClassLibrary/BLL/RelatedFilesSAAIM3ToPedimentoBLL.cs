/*
 * Turns customs validator output for a prepedimento into a list of ValidatorResponse rows, and
 * applies uploaded SAAIM3 response files to pedimento records.
 * GenerateRelatedFilesSAAIM3ToPedimento keeps one tracking record per IdPrepedimento.
 * GetListValidatorResponse reads that record and, when its stored text is empty, downloads the
 * matching .err and .cla files over FTP and writes their text back into it.
 * ConverterRowSAAIM3ToValidatorResponseObject decodes one fixed-width row and is shared by both
 * readers. ProcesarArchivoERR walks a response file line by line, updating signatures, capture
 * lines and status. IsValidDeleteFile and IsValidDesistFile pre-screen such files.
 */
using Brimelor.Shared;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Business layer over the RelatedFilesSAAIM3ToPedimento entity, closed over its DAL with an
    /// int key. The Select, Insert, Update and PhysicalDelete calls used below are not defined in
    /// this class and come through the base type, bound to the LoginInfo given at construction.
    /// </summary>
    public class RelatedFilesSAAIM3ToPedimentoBLL : GenericBLL<RelatedFilesSAAIM3ToPedimento, RelatedFilesSAAIM3ToPedimentoDAL, int, RelatedFilesSAAIM3ToPedimento>
    {
        /// <summary>
        /// The LoginInfo goes to the base class and is read back as li whenever this class builds
        /// another BLL, so every helper created below works under the same login.
        /// </summary>
        public RelatedFilesSAAIM3ToPedimentoBLL (SupplyTrack.Objects.LoginInfo li) : base(li)
        {

        }

        /// <summary>
        /// Registers fileName as the SAAIM3 file sent for IdPrepedimento and returns the new
        /// record's key. GetListValidatorResponse later derives the .err and .cla names from
        /// FileNameGenerated and formats SendDate for display, so both must be set here.
        /// </summary>
        public int GenerateRelatedFilesSAAIM3ToPedimento(int IdPrepedimento, string fileName)
        {
            PedimentoBLL pedimentoBLL = new PedimentoBLL(li);
            Pedimento ped = pedimentoBLL.Select(IdPrepedimento);

            // The record starts with Error = false and no stored responses;
            // GetListValidatorResponse sets Error to true once it downloads a response file for
            // it.
            RelatedFilesSAAIM3ToPedimento relatedFile = new RelatedFilesSAAIM3ToPedimento();
            relatedFile.IdPrepedimento = IdPrepedimento;
            relatedFile.FileNameGenerated = fileName;
            // DateTime.Now is local time, and it is shown later without any time-zone conversion.
            relatedFile.SendDate = System.DateTime.Now;
            relatedFile.Error = false;

            // Deleting first means a resent file replaces the earlier record instead of adding a
            // second one. GetListValidatorResponse reads results only when its lookup finds
            // exactly one record, so without this step a resend would leave it returning an empty
            // list.
            DeleteAllRelatedFilesSAAIM3ToPedimento(IdPrepedimento);
            this.Insert(relatedFile);

            // The key is read from the same object after Insert, so the value returned is whatever
            // Insert left in IdRelatedFilesSAAIM3ToPedimento.
            return relatedFile.IdRelatedFilesSAAIM3ToPedimento;
        }
        /// <summary>
        /// Removes every record that Select returns for a filter whose only set field is
        /// IdPrepedimento, one PhysicalDelete call per record. An empty result deletes nothing and
        /// raises no error.
        /// </summary>
        public void DeleteAllRelatedFilesSAAIM3ToPedimento(int IdPrepedimento)
        {
            RelatedFilesSAAIM3ToPedimento filter = new RelatedFilesSAAIM3ToPedimento();
            filter.IdPrepedimento = IdPrepedimento;
            IList<RelatedFilesSAAIM3ToPedimento> Consolidados = Select(filter);
            foreach (RelatedFilesSAAIM3ToPedimento item in Consolidados)
            {
                PhysicalDelete(item.IdRelatedFilesSAAIM3ToPedimento);
            }
        }

        /// <summary>
        /// Builds the validator messages for one prepedimento from its single tracking record. Flat
        /// SAAIM3 results come from SATResponse, or from the .err file on FTP when that is empty.
        /// XML results come from XmlValidatorResponse, or from the .cla file when that is empty.
        /// nomArchivo and fechaEnvio are written only when a file is downloaded, so otherwise
        /// callers keep their own values.
        /// </summary>
        public List<ValidatorResponse> GetListValidatorResponse(int IdPrepedimento, ref string nomArchivo, ref string fechaEnvio)
        {
            IList<RelatedFilesSAAIM3ToPedimento> lstSAAIM3File = new List<RelatedFilesSAAIM3ToPedimento>();
            RelatedFilesSAAIM3ToPedimento saaim3File_X = new RelatedFilesSAAIM3ToPedimento();
            List<ValidatorResponse> lstValidatorResponse = new List<ValidatorResponse>();
            // blk serves both the FTP download and the acknowledgement updates in the .err branch
            // and the download in the .cla branch.
            PedimentoBLL blk = new PedimentoBLL(li);

            saaim3File_X.IdPrepedimento = IdPrepedimento;
            // The filter carries only IdPrepedimento, the same lookup
            // DeleteAllRelatedFilesSAAIM3ToPedimento uses.
            lstSAAIM3File = Select(saaim3File_X);

            // Zero or several matching records skip all processing, so the method returns an empty
            // list and leaves the ref arguments untouched.
            if (lstSAAIM3File.Count == 1)
            {
                // A non-empty SATResponse is parsed line by line without contacting FTP. The .err
                // download below leaves exactly such a value behind, so later calls land here.
                if (!string.IsNullOrEmpty(lstSAAIM3File[0].SATResponse))
                {
                    using (System.IO.StringReader reader = new System.IO.StringReader(lstSAAIM3File[0].SATResponse))
                    {
                        // Peek returns -1 only at the end of the text, so each pass consumes one
                        // line, including a last line with no trailing newline.
                        while (reader.Peek() > -1)
                        {
                            ValidatorResponse validatorResp = new ValidatorResponse();
                            // The converter returns null for empty rows and for rows starting with
                            // C or L, so those add nothing to the list.
                            validatorResp = ConverterRowSAAIM3ToValidatorResponseObject(reader.ReadLine());
                            if (validatorResp != null)
                            {
                                lstValidatorResponse.Add(validatorResp);
                            }
                        }
                    }
                }
                else
                {
                    // No stored flat response: the .err file is fetched, its rows are mapped, and
                    // its text is saved back into the record.
                    StringBuilder sbFTPResponse = new StringBuilder();
                    string fileName = lstSAAIM3File[0].FileNameGenerated;
                    // The last three characters of the stored name are replaced, so sample.txt
                    // becomes sample.err. The result is both the file downloaded and the name
                    // reported through nomArchivo. A name shorter than three characters makes
                    // Substring throw here, before the try block.
                    nomArchivo = fileName = fileName.Substring(0, fileName.Length - 3) + "err";
                    // In this custom format the slash is the current culture's date separator, and
                    // HH gives a 24-hour hour, so 2 pm appears as 14.
                    fechaEnvio = lstSAAIM3File[0].SendDate.ToString("yyyy/MM/dd HH:mm:ss");
                    try
                    {
                        // DownloadFileFromFTP is asked for the derived name with an empty second
                        // argument. Any exception from it or from the reading below lands in the
                        // catch at the end of this branch.
                        using (Stream fileStream = blk.DownloadFileFromFTP(fileName.ToString(), ""))
                        {
                            using (System.IO.StreamReader reader = new System.IO.StreamReader(fileStream))
                            {
                                while (reader.Peek() > -1)
                                {
                                    // Every raw row is appended to sbFTPResponse, so the whole
                                    // file can be stored in SATResponse after the loop.
                                    string row = reader.ReadLine();
                                    sbFTPResponse.AppendLine(row);
                                    ValidatorResponse validatorResp = new ValidatorResponse();
                                    // The row is converted before the F test. An F row is neither
                                    // A nor E, so it converts into an 'E' response whose
                                    // description is the raw row, and that response is added as
                                    // well.
                                    validatorResp = ConverterRowSAAIM3ToValidatorResponseObject(row);
                                    if (row.StartsWith("F"))
                                    {
                                        // An F row carries the electronic acknowledgement in the
                                        // ten characters starting at index 8. For example,
                                        // F1234567 followed by ABCDEFGHIJ yields ABCDEFGHIJ. An F
                                        // row shorter than 18 characters makes Substring throw,
                                        // which ends the loop and is reported by the catch.
                                        string Ack = row.Substring(8, 10);
                                        // IsConsolidatedOpen picks the field: an open consolidated
                                        // pedimento gets ElectronicAcknowledge, and any other gets
                                        // ElectronicAcknowledgePedComplete. Each update sends a
                                        // new Pedimento holding only the id and that one field.
                                        if (blk.IsConsolidatedOpen(IdPrepedimento))
                                        {
                                            blk.UpdateElectronicAcknowledge(new Pedimento { IdPrepedimento = IdPrepedimento, ElectronicAcknowledge = Ack.ToString() });
                                        }
                                        else
                                        {
                                            blk.UpdateElectronicAcknowledgePedComplete(new Pedimento { IdPrepedimento = IdPrepedimento, ElectronicAcknowledgePedComplete = Ack.ToString() });
                                        }
                                    }
                                    if (validatorResp != null)
                                        lstValidatorResponse.Add(validatorResp);
                                }

                                // After the whole file is read, Error becomes true and the text is
                                // saved as SATResponse, so the next call takes the stored branch
                                // above instead of downloading again. An empty file stores an
                                // empty string, which sends the next call back to FTP.
                                lstSAAIM3File[0].Error = true;
                                lstSAAIM3File[0].SATResponse = sbFTPResponse.ToString();
                                RelatedFilesSAAIM3ToPedimentoBLL relatedFilesBLL = new RelatedFilesSAAIM3ToPedimentoBLL(li);
                                relatedFilesBLL.Update(lstSAAIM3File[0]);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception from the download, the reading or the update becomes one
                        // 'E' response carrying the exception message. Responses already added
                        // before the failure stay in the list.
                        lstValidatorResponse.Add(new ValidatorResponse { Severity = 'E', ErrorDescription = ex.Message });
                    }
                }

                // XML results: a stored XmlValidatorResponse is deserialized directly, and
                // otherwise the else branch fetches the .cla file. Unlike the download branches,
                // this deserialization is not inside a try, so its exceptions reach the caller.
                if (!string.IsNullOrEmpty(lstSAAIM3File[0].XmlValidatorResponse))
                {
                    ValidatorResponse resp = new ValidatorResponse();
                    XmlSerializer reader2 = new XmlSerializer(typeof(PedimentoValidatorResponse));
                    var buffer = lstSAAIM3File[0].XmlValidatorResponse;
                    // The stored text is encoded as UTF-8 and wrapped in a MemoryStream, so the
                    // serializer reads it through an XmlTextReader.
                    Byte[] byteArray = Encoding.UTF8.GetBytes(buffer);
                    MemoryStream stream = new MemoryStream(byteArray);
                    // With XmlResolver null, the reader does not fetch external entities or DTDs
                    // referenced by the stored text.
                    XmlReader reader = new XmlTextReader(stream) { XmlResolver = null };
                    PedimentoValidatorResponse pedResult = new PedimentoValidatorResponse();
                    // Each error group on the result is a possibly null array of containers, and
                    // each container holds a possibly null array of entries, so both levels are
                    // null-checked below before iterating.
                    pedResult = (PedimentoValidatorResponse)reader2.Deserialize(reader);
                    if (pedResult != null)
                    {
                        // Catalog errors: in this branch an entry is kept whenever Value is not
                        // null, so an empty description still produces a response. The .cla branch
                        // below skips empty ones instead.
                        if (pedResult.ErroresDeCatalogo != null)
                        {
                            foreach (ErroresDeCatalogo catalogoError in pedResult.ErroresDeCatalogo)
                            {
                                if (catalogoError.ErrorDeCatalogo != null)
                                {
                                    foreach (ErrorDeCatalogo error in catalogoError.ErrorDeCatalogo)
                                    {
                                        if (error.Value != null)
                                        {
                                            resp = new ValidatorResponse();
                                            resp.ErrorDescription = error.Value;
                                            // Numeric attributes are copied only when positive, so
                                            // a 0, the default of a numeric member, leaves the
                                            // matching field unset. For example, NoErrCin 0 gives
                                            // no ErrorCode, while 12 gives ErrorCode "12".
                                            if (error.NoErrCin > 0)
                                            {
                                                resp.ErrorCode = error.NoErrCin.ToString();
                                            }
                                            if (!string.IsNullOrEmpty(error.NoDePedimento))
                                            {
                                                resp.PedimentoNumber = error.NoDePedimento;
                                            }
                                            if (error.NoDeLinea > 0)
                                            {
                                                resp.LineNumber = error.NoDeLinea.ToString();
                                            }
                                            // tipo is compared case-sensitively. 'Error' gives
                                            // severity 'E', 'Advertencia' gives 'A', and any other
                                            // value, or a null tipo, leaves Severity as a fresh
                                            // ValidatorResponse has it.
                                            if (error.tipo != null)
                                            {
                                                if (error.tipo.Equals("Error"))
                                                {
                                                    resp.Severity = 'E';
                                                }
                                                else if (error.tipo.Equals("Advertencia"))
                                                {
                                                    resp.Severity = 'A';
                                                }
                                            }
                                            // resp is reassigned for each entry before it is
                                            // added, so every list item is a separate object even
                                            // though the variable is shared.
                                            lstValidatorResponse.Add(resp);
                                        }
                                    }
                                }
                            }
                        }
                        // The ErroresCentrales containers are walked three times: first for
                        // ErrorCentral, then ErrorFatal, then ErrorDeArchivo. The output therefore
                        // groups all entries of one kind together instead of keeping each
                        // container's entries adjacent.
                        if (pedResult.ErroresCentrales != null)
                        {
                            foreach (ErroresCentrales erroresCentrales in pedResult.ErroresCentrales)
                            {
                                if (erroresCentrales.ErrorCentral != null)
                                {
                                    foreach (ErrorCentral error in erroresCentrales.ErrorCentral)
                                    {
                                        if (!string.IsNullOrEmpty(error.Value))
                                        {
                                            resp = new ValidatorResponse();
                                            resp.ErrorDescription = error.Value;
                                            // In ErrorCentral, NoErrCin and Pedimento are strings,
                                            // so emptiness rather than a positive value decides
                                            // whether they are copied. These entries carry no line
                                            // number.
                                            if (!string.IsNullOrEmpty(error.NoErrCin))
                                            {
                                                resp.ErrorCode = error.NoErrCin;
                                            }
                                            if (!string.IsNullOrEmpty(error.Pedimento))
                                            {
                                                resp.PedimentoNumber = error.Pedimento;
                                            }
                                            if (error.tipo != null)
                                            {
                                                if (error.tipo.Equals("Error"))
                                                {
                                                    resp.Severity = 'E';
                                                }
                                                else if (error.tipo.Equals("Advertencia"))
                                                {
                                                    resp.Severity = 'A';
                                                }
                                            }
                                            lstValidatorResponse.Add(resp);
                                        }
                                    }
                                }
                            }
                            foreach (ErroresCentrales erroresCentrales in pedResult.ErroresCentrales)
                            {
                                if (erroresCentrales.ErrorFatal != null)
                                {
                                    // Fatal errors are plain strings with no attributes. Each one
                                    // becomes an 'E' response, and empty strings are not filtered
                                    // out.
                                    foreach (string error in erroresCentrales.ErrorFatal)
                                    {
                                        resp = new ValidatorResponse();
                                        resp.ErrorDescription = error;
                                        resp.Severity = 'E';
                                        lstValidatorResponse.Add(resp);
                                    }
                                }
                            }
                            foreach (ErroresCentrales erroresCentrales in pedResult.ErroresCentrales)
                            {
                                if (erroresCentrales.ErrorDeArchivo != null)
                                {
                                    // File errors nested under ErroresCentrales use the same
                                    // mapping as the top-level ErroresDeArchivo group below, with
                                    // NoLinea as the line number.
                                    foreach (ErrorDeArchivo error in erroresCentrales.ErrorDeArchivo)
                                    {
                                        if (!string.IsNullOrEmpty(error.Value))
                                        {
                                            resp = new ValidatorResponse();
                                            resp.ErrorDescription = error.Value;
                                            if (error.NoErrCin > 0)
                                            {
                                                resp.ErrorCode = error.NoErrCin.ToString();
                                            }
                                            if (!string.IsNullOrEmpty(error.NoDePedimento))
                                            {
                                                resp.PedimentoNumber = error.NoDePedimento;
                                            }
                                            if (error.NoLinea > 0)
                                            {
                                                resp.LineNumber = error.NoLinea.ToString();
                                            }
                                            if (error.tipo != null)
                                            {
                                                if (error.tipo.Equals("Error"))
                                                {
                                                    resp.Severity = 'E';
                                                }
                                                else if (error.tipo.Equals("Advertencia"))
                                                {
                                                    resp.Severity = 'A';
                                                }
                                            }
                                            lstValidatorResponse.Add(resp);
                                        }
                                    }
                                }
                            }
                        }
                        // Top-level file errors: entries with an empty Value are skipped, and the
                        // numeric fields follow the positive-only rule.
                        if (pedResult.ErroresDeArchivo != null)
                        {
                            foreach (ErroresDeArchivo erroresCentrales in pedResult.ErroresDeArchivo)
                            {
                                if (erroresCentrales.ErrorDeArchivo != null)
                                {
                                    foreach (ErrorDeArchivo error in erroresCentrales.ErrorDeArchivo)
                                    {
                                        if (!string.IsNullOrEmpty(error.Value))
                                        {
                                            resp = new ValidatorResponse();
                                            resp.ErrorDescription = error.Value;
                                            if (error.NoErrCin > 0)
                                            {
                                                resp.ErrorCode = error.NoErrCin.ToString();
                                            }
                                            if (!string.IsNullOrEmpty(error.NoDePedimento))
                                            {
                                                resp.PedimentoNumber = error.NoDePedimento;
                                            }
                                            if (error.NoLinea > 0)
                                            {
                                                resp.LineNumber = error.NoLinea.ToString();
                                            }
                                            if (error.tipo != null)
                                            {
                                                if (error.tipo.Equals("Error"))
                                                {
                                                    resp.Severity = 'E';
                                                }
                                                else if (error.tipo.Equals("Advertencia"))
                                                {
                                                    resp.Severity = 'A';
                                                }
                                            }
                                            lstValidatorResponse.Add(resp);
                                        }
                                    }
                                }
                            }
                        }
                        // Field errors also carry Campo, which is copied into RegisterField as
                        // text when positive.
                        if (pedResult.ErroresDeCampo != null)
                        {
                            foreach (ErroresDeCampo erroresCentrales in pedResult.ErroresDeCampo)
                            {
                                if (erroresCentrales.ErrorDeCampo != null)
                                {
                                    foreach (ErrorDeCampo error in erroresCentrales.ErrorDeCampo)
                                    {
                                        if (!string.IsNullOrEmpty(error.Value))
                                        {
                                            resp = new ValidatorResponse();
                                            resp.ErrorDescription = error.Value;
                                            if (error.NoErrCin > 0)
                                            {
                                                resp.ErrorCode = error.NoErrCin.ToString();
                                            }
                                            if (!string.IsNullOrEmpty(error.NoDePedimento))
                                            {
                                                resp.PedimentoNumber = error.NoDePedimento;
                                            }
                                            if (error.NoDeLinea > 0)
                                            {
                                                resp.LineNumber = error.NoDeLinea.ToString();
                                            }
                                            if (error.Campo > 0)
                                            {
                                                resp.RegisterField = error.Campo.ToString();
                                            }
                                            if (error.tipo != null)
                                            {
                                                if (error.tipo.Equals("Error"))
                                                {
                                                    resp.Severity = 'E';
                                                }
                                                else if (error.tipo.Equals("Advertencia"))
                                                {
                                                    resp.Severity = 'A';
                                                }
                                            }
                                            lstValidatorResponse.Add(resp);
                                        }
                                    }
                                }
                            }
                        }
                        // Tax errors map like catalog errors: code, pedimento number, line number
                        // and tipo.
                        if (pedResult.ErroresDeImpuestos != null)
                        {
                            foreach (ErroresDeImpuestos erroresCentrales in pedResult.ErroresDeImpuestos)
                            {
                                if (erroresCentrales.ErrorImpuestos != null)
                                {
                                    foreach (ErrorImpuestos error in erroresCentrales.ErrorImpuestos)
                                    {
                                        if (!string.IsNullOrEmpty(error.Value))
                                        {
                                            resp = new ValidatorResponse();
                                            resp.ErrorDescription = error.Value;
                                            if (error.NoErrCin > 0)
                                            {
                                                resp.ErrorCode = error.NoErrCin.ToString();
                                            }
                                            if (!string.IsNullOrEmpty(error.NoDePedimento))
                                            {
                                                resp.PedimentoNumber = error.NoDePedimento;
                                            }
                                            if (error.NoDeLinea > 0)
                                            {
                                                resp.LineNumber = error.NoDeLinea.ToString();
                                            }
                                            if (error.tipo != null)
                                            {
                                                if (error.tipo.Equals("Error"))
                                                {
                                                    resp.Severity = 'E';
                                                }
                                                else if (error.tipo.Equals("Advertencia"))
                                                {
                                                    resp.Severity = 'A';
                                                }
                                            }
                                            lstValidatorResponse.Add(resp);
                                        }
                                    }
                                }
                            }
                        }
                        // Line errors keep only their text and always get severity 'E', whatever
                        // else the entry holds.
                        if (pedResult.ErroresDeLinea != null)
                        {
                            foreach (ErroresDeLinea erroresCentrales in pedResult.ErroresDeLinea)
                            {
                                if (erroresCentrales.ErrorDeLinea != null)
                                {
                                    foreach (ErrorDeLinea error in erroresCentrales.ErrorDeLinea)
                                    {
                                        if (!string.IsNullOrEmpty(error.Value))
                                        {
                                            resp = new ValidatorResponse();
                                            resp.ErrorDescription = error.Value;
                                            resp.Severity = 'E';
                                            lstValidatorResponse.Add(resp);
                                        }
                                    }
                                }
                            }
                        }
                        // Legal errors carry the most attributes. NodeRegistro goes to
                        // RegisterNumber when positive, and the string NoDeCampo goes to
                        // RegisterField when not empty.
                        if (pedResult.ErroresLegales != null)
                        {
                            foreach (ErroresLegales erroresCentrales in pedResult.ErroresLegales)
                            {
                                if (erroresCentrales.ErrorLegal != null)
                                {
                                    foreach (ErrorLegal error in erroresCentrales.ErrorLegal)
                                    {
                                        if (!string.IsNullOrEmpty(error.Value))
                                        {
                                            resp = new ValidatorResponse();
                                            resp.ErrorDescription = error.Value;
                                            if (error.NoErrCin > 0)
                                            {
                                                resp.ErrorCode = error.NoErrCin.ToString();
                                            }
                                            if (!string.IsNullOrEmpty(error.NoDePedimento))
                                            {
                                                resp.PedimentoNumber = error.NoDePedimento;
                                            }
                                            if (error.NoDeLinea > 0)
                                            {
                                                resp.LineNumber = error.NoDeLinea.ToString();
                                            }
                                            if (error.NodeRegistro > 0)
                                            {
                                                resp.RegisterNumber = error.NodeRegistro.ToString();
                                            }
                                            if (!string.IsNullOrEmpty(error.NoDeCampo))
                                            {
                                                resp.RegisterField = error.NoDeCampo;
                                            }
                                            if (error.tipo != null)
                                            {
                                                if (error.tipo.Equals("Error"))
                                                {
                                                    resp.Severity = 'E';
                                                }
                                                else if (error.tipo.Equals("Advertencia"))
                                                {
                                                    resp.Severity = 'A';
                                                }
                                            }
                                            lstValidatorResponse.Add(resp);
                                        }
                                    }
                                }
                            }
                        }
                        // Each SinError string becomes a row with severity 'A' and no code,
                        // pedimento or line. Empty strings are not filtered out.
                        if (pedResult.SinError != null)
                        {
                            foreach (string error in pedResult.SinError)
                            {
                                resp = new ValidatorResponse();
                                resp.ErrorDescription = error;
                                resp.Severity = 'A';
                                lstValidatorResponse.Add(resp);
                            }
                        }
                    }
                }
                else
                {
                    // No stored XML: the .cla file is fetched, its text is saved into
                    // XmlValidatorResponse, and the result is then deserialized from that field.
                    StringBuilder sbFTPResponse = new StringBuilder();
                    string fileName = lstSAAIM3File[0].FileNameGenerated;
                    // Same naming rule as the .err file, so sample.txt becomes sample.cla.
                    // nomArchivo and fechaEnvio are overwritten here even if the .err branch
                    // already set them, so the caller sees the .cla name.
                    nomArchivo = fileName = fileName.Substring(0, fileName.Length - 3) + "cla";
                    fechaEnvio = lstSAAIM3File[0].SendDate.ToString("yyyy/MM/dd HH:mm:ss");
                    try
                    {
                        using (Stream fileStream = blk.DownloadFileFromFTP(fileName.ToString(), ""))
                        {
                            using (System.IO.StreamReader reader = new System.IO.StreamReader(fileStream))
                            {
                                while (reader.Peek() > -1)
                                {
                                    string row = reader.ReadLine();
                                    sbFTPResponse.AppendLine(row);
                                    ValidatorResponse validatorResp = new ValidatorResponse();
                                    // The record is updated after every line with the text read so
                                    // far. The stored XmlValidatorResponse therefore grows line by
                                    // line, and the final update holds the whole file. Error is
                                    // already true after the first line.
                                    lstSAAIM3File[0].Error = true;
                                    lstSAAIM3File[0].XmlValidatorResponse = sbFTPResponse.ToString();
                                    RelatedFilesSAAIM3ToPedimentoBLL relatedFilesBLL = new RelatedFilesSAAIM3ToPedimentoBLL(li);
                                    relatedFilesBLL.Update(lstSAAIM3File[0]);
                                }

                                ValidatorResponse resp = new ValidatorResponse();
                                XmlSerializer reader2 = new XmlSerializer(typeof(PedimentoValidatorResponse));
                                // Deserialization reads back the field just filled. If the file
                                // had no lines, the field keeps its earlier null or empty value,
                                // encoding or deserializing it throws, and the catch reports that
                                // as an 'E' response.
                                var buffer = lstSAAIM3File[0].XmlValidatorResponse;
                                Byte[] byteArray = Encoding.UTF8.GetBytes(buffer);
                                MemoryStream stream = new MemoryStream(byteArray);
                                // As in the stored branch, the null resolver keeps external
                                // references in the downloaded XML from being fetched.
                                XmlReader xmlReader = new XmlTextReader(stream) { XmlResolver = null };
                                PedimentoValidatorResponse pedResult = new PedimentoValidatorResponse();
                                pedResult = (PedimentoValidatorResponse)reader2.Deserialize(xmlReader);
                                if (pedResult != null)
                                {
                                    if (pedResult.ErroresDeCatalogo != null)
                                    {
                                        foreach (ErroresDeCatalogo catalogoError in pedResult.ErroresDeCatalogo)
                                        {
                                            if (catalogoError.ErrorDeCatalogo != null)
                                            {
                                                foreach (ErrorDeCatalogo error in catalogoError.ErrorDeCatalogo)
                                                {
                                                    // Unlike the stored branch, catalog entries here
                                                    // need a non-empty Value to produce a response.
                                                    if (!string.IsNullOrEmpty(error.Value))
                                                    {
                                                        resp = new ValidatorResponse();
                                                        resp.ErrorDescription = error.Value;
                                                        if (error.NoDeLinea > 0)
                                                        {
                                                            resp.LineNumber = error.NoDeLinea.ToString();
                                                        }
                                                        if (!string.IsNullOrEmpty(error.NoDePedimento))
                                                        {
                                                            resp.PedimentoNumber = error.NoDePedimento;
                                                        }
                                                        if (error.NoErrCin > 0)
                                                        {
                                                            resp.ErrorCode = error.NoErrCin.ToString();
                                                        }
                                                        if (error.tipo != null)
                                                        {
                                                            if (error.tipo.Equals("Error"))
                                                            {
                                                                resp.Severity = 'E';
                                                            }
                                                            else if (error.tipo.Equals("Advertencia"))
                                                            {
                                                                resp.Severity = 'A';
                                                            }
                                                        }
                                                        lstValidatorResponse.Add(resp);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Central errors follow the same three-pass order as in the
                                    // stored branch, so both sources list rows in the same
                                    // sequence.
                                    if (pedResult.ErroresCentrales != null)
                                    {
                                        foreach (ErroresCentrales erroresCentrales in pedResult.ErroresCentrales)
                                        {
                                            if (erroresCentrales.ErrorCentral != null)
                                            {
                                                foreach (ErrorCentral error in erroresCentrales.ErrorCentral)
                                                {
                                                    if (!string.IsNullOrEmpty(error.Value))
                                                    {
                                                        resp = new ValidatorResponse();
                                                        resp.ErrorDescription = error.Value;
                                                        if (!string.IsNullOrEmpty(error.NoErrCin))
                                                        {
                                                            resp.ErrorCode = error.NoErrCin;
                                                        }
                                                        if (!string.IsNullOrEmpty(error.Pedimento))
                                                        {
                                                            resp.PedimentoNumber = error.Pedimento;
                                                        }
                                                        if (error.tipo != null)
                                                        {
                                                            if (error.tipo.Equals("Error"))
                                                            {
                                                                resp.Severity = 'E';
                                                            }
                                                            else if (error.tipo.Equals("Advertencia"))
                                                            {
                                                                resp.Severity = 'A';
                                                            }
                                                        }
                                                        lstValidatorResponse.Add(resp);
                                                    }
                                                }
                                            }
                                        }
                                        // Fatal strings become 'E' rows with only a description,
                                        // empty strings included.
                                        foreach (ErroresCentrales erroresCentrales in pedResult.ErroresCentrales)
                                        {
                                            if (erroresCentrales.ErrorFatal != null)
                                            {
                                                foreach (string error in erroresCentrales.ErrorFatal)
                                                {
                                                    resp = new ValidatorResponse();
                                                    resp.ErrorDescription = error;
                                                    resp.Severity = 'E';
                                                    lstValidatorResponse.Add(resp);
                                                }
                                            }
                                        }
                                        // Nested file errors: same mapping as the top-level
                                        // ErroresDeArchivo group.
                                        foreach (ErroresCentrales erroresCentrales in pedResult.ErroresCentrales)
                                        {
                                            if (erroresCentrales.ErrorDeArchivo != null)
                                            {
                                                foreach (ErrorDeArchivo error in erroresCentrales.ErrorDeArchivo)
                                                {
                                                    if (!string.IsNullOrEmpty(error.Value))
                                                    {
                                                        resp = new ValidatorResponse();
                                                        resp.ErrorDescription = error.Value;
                                                        if (error.NoErrCin > 0)
                                                        {
                                                            resp.ErrorCode = error.NoErrCin.ToString();
                                                        }
                                                        if (!string.IsNullOrEmpty(error.NoDePedimento))
                                                        {
                                                            resp.PedimentoNumber = error.NoDePedimento;
                                                        }
                                                        if (error.NoLinea > 0)
                                                        {
                                                            resp.LineNumber = error.NoLinea.ToString();
                                                        }
                                                        if (error.tipo != null)
                                                        {
                                                            if (error.tipo.Equals("Error"))
                                                            {
                                                                resp.Severity = 'E';
                                                            }
                                                            else if (error.tipo.Equals("Advertencia"))
                                                            {
                                                                resp.Severity = 'A';
                                                            }
                                                        }
                                                        lstValidatorResponse.Add(resp);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Top-level file errors, mapped the same way as in the stored
                                    // branch.
                                    if (pedResult.ErroresDeArchivo != null)
                                    {
                                        foreach (ErroresDeArchivo erroresCentrales in pedResult.ErroresDeArchivo)
                                        {
                                            if (erroresCentrales.ErrorDeArchivo != null)
                                            {
                                                foreach (ErrorDeArchivo error in erroresCentrales.ErrorDeArchivo)
                                                {
                                                    if (!string.IsNullOrEmpty(error.Value))
                                                    {
                                                        resp = new ValidatorResponse();
                                                        resp.ErrorDescription = error.Value;
                                                        if (error.NoErrCin > 0)
                                                        {
                                                            resp.ErrorCode = error.NoErrCin.ToString();
                                                        }
                                                        if (!string.IsNullOrEmpty(error.NoDePedimento))
                                                        {
                                                            resp.PedimentoNumber = error.NoDePedimento;
                                                        }
                                                        if (error.NoLinea > 0)
                                                        {
                                                            resp.LineNumber = error.NoLinea.ToString();
                                                        }
                                                        if (error.tipo != null)
                                                        {
                                                            if (error.tipo.Equals("Error"))
                                                            {
                                                                resp.Severity = 'E';
                                                            }
                                                            else if (error.tipo.Equals("Advertencia"))
                                                            {
                                                                resp.Severity = 'A';
                                                            }
                                                        }
                                                        lstValidatorResponse.Add(resp);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Field errors: Campo fills RegisterField when positive.
                                    if (pedResult.ErroresDeCampo != null)
                                    {
                                        foreach (ErroresDeCampo erroresCentrales in pedResult.ErroresDeCampo)
                                        {
                                            if (erroresCentrales.ErrorDeCampo != null)
                                            {
                                                foreach (ErrorDeCampo error in erroresCentrales.ErrorDeCampo)
                                                {
                                                    if (!string.IsNullOrEmpty(error.Value))
                                                    {
                                                        resp = new ValidatorResponse();
                                                        resp.ErrorDescription = error.Value;
                                                        if (error.NoErrCin > 0)
                                                        {
                                                            resp.ErrorCode = error.NoErrCin.ToString();
                                                        }
                                                        if (!string.IsNullOrEmpty(error.NoDePedimento))
                                                        {
                                                            resp.PedimentoNumber = error.NoDePedimento;
                                                        }
                                                        if (error.NoDeLinea > 0)
                                                        {
                                                            resp.LineNumber = error.NoDeLinea.ToString();
                                                        }
                                                        if (error.Campo > 0)
                                                        {
                                                            resp.RegisterField = error.Campo.ToString();
                                                        }
                                                        if (error.tipo != null)
                                                        {
                                                            if (error.tipo.Equals("Error"))
                                                            {
                                                                resp.Severity = 'E';
                                                            }
                                                            else if (error.tipo.Equals("Advertencia"))
                                                            {
                                                                resp.Severity = 'A';
                                                            }
                                                        }
                                                        lstValidatorResponse.Add(resp);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Tax errors carry code, pedimento number, line and tipo.
                                    if (pedResult.ErroresDeImpuestos != null)
                                    {
                                        foreach (ErroresDeImpuestos erroresCentrales in pedResult.ErroresDeImpuestos)
                                        {
                                            if (erroresCentrales.ErrorImpuestos != null)
                                            {
                                                foreach (ErrorImpuestos error in erroresCentrales.ErrorImpuestos)
                                                {
                                                    if (!string.IsNullOrEmpty(error.Value))
                                                    {
                                                        resp = new ValidatorResponse();
                                                        resp.ErrorDescription = error.Value;
                                                        if (error.NoErrCin > 0)
                                                        {
                                                            resp.ErrorCode = error.NoErrCin.ToString();
                                                        }
                                                        if (!string.IsNullOrEmpty(error.NoDePedimento))
                                                        {
                                                            resp.PedimentoNumber = error.NoDePedimento;
                                                        }
                                                        if (error.NoDeLinea > 0)
                                                        {
                                                            resp.LineNumber = error.NoDeLinea.ToString();
                                                        }
                                                        if (error.tipo != null)
                                                        {
                                                            if (error.tipo.Equals("Error"))
                                                            {
                                                                resp.Severity = 'E';
                                                            }
                                                            else if (error.tipo.Equals("Advertencia"))
                                                            {
                                                                resp.Severity = 'A';
                                                            }
                                                        }
                                                        lstValidatorResponse.Add(resp);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Line errors are text-only and always 'E'.
                                    if (pedResult.ErroresDeLinea != null)
                                    {
                                        foreach (ErroresDeLinea erroresCentrales in pedResult.ErroresDeLinea)
                                        {
                                            if (erroresCentrales.ErrorDeLinea != null)
                                            {
                                                foreach (ErrorDeLinea error in erroresCentrales.ErrorDeLinea)
                                                {
                                                    if (!string.IsNullOrEmpty(error.Value))
                                                    {
                                                        resp = new ValidatorResponse();
                                                        resp.ErrorDescription = error.Value;
                                                        resp.Severity = 'E';
                                                        lstValidatorResponse.Add(resp);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Legal errors also fill RegisterNumber and RegisterField.
                                    if (pedResult.ErroresLegales != null)
                                    {
                                        foreach (ErroresLegales erroresCentrales in pedResult.ErroresLegales)
                                        {
                                            if (erroresCentrales.ErrorLegal != null)
                                            {
                                                foreach (ErrorLegal error in erroresCentrales.ErrorLegal)
                                                {
                                                    if (!string.IsNullOrEmpty(error.Value))
                                                    {
                                                        resp = new ValidatorResponse();
                                                        resp.ErrorDescription = error.Value;
                                                        if (error.NoErrCin > 0)
                                                        {
                                                            resp.ErrorCode = error.NoErrCin.ToString();
                                                        }
                                                        if (!string.IsNullOrEmpty(error.NoDePedimento))
                                                        {
                                                            resp.PedimentoNumber = error.NoDePedimento;
                                                        }
                                                        if (error.NoDeLinea > 0)
                                                        {
                                                            resp.LineNumber = error.NoDeLinea.ToString();
                                                        }
                                                        if (error.NodeRegistro > 0)
                                                        {
                                                            resp.RegisterNumber = error.NodeRegistro.ToString();
                                                        }
                                                        if (!string.IsNullOrEmpty(error.NoDeCampo))
                                                        {
                                                            resp.RegisterField = error.NoDeCampo;
                                                        }
                                                        if (error.tipo != null)
                                                        {
                                                            if (error.tipo.Equals("Error"))
                                                            {
                                                                resp.Severity = 'E';
                                                            }
                                                            else if (error.tipo.Equals("Advertencia"))
                                                            {
                                                                resp.Severity = 'A';
                                                            }
                                                        }
                                                        lstValidatorResponse.Add(resp);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // SinError strings become 'A' rows, as in the stored branch.
                                    if (pedResult.SinError != null)
                                    {
                                        foreach (string error in pedResult.SinError)
                                        {
                                            resp = new ValidatorResponse();
                                            resp.ErrorDescription = error;
                                            resp.Severity = 'A';
                                            lstValidatorResponse.Add(resp);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Download, reading, update and XML errors of this branch all become one
                        // 'E' response. Rows mapped before the failure are kept.
                        lstValidatorResponse.Add(new ValidatorResponse { ErrorDescription = ex.Message, Severity = 'E' });
                    }
                }
            }
            // The list holds the flat SAAIM3 rows first, then the XML rows in group order:
            // catalog, central, fatal, nested file, file, field, tax, line, legal, and finally
            // SinError.
            return lstValidatorResponse;
        }

        /// <summary>
        /// Decodes one fixed-width SAAIM3 row. A 20-character row starting with A or E is split by
        /// position. Any other non-empty row that does not start with C or L becomes an 'E'
        /// response whose description is the raw row. Empty rows and C or L rows return null, which
        /// callers skip.
        /// </summary>
        public ValidatorResponse ConverterRowSAAIM3ToValidatorResponseObject(string rowSAAIM3)
        {
            ValidatorResponse resp = new ValidatorResponse();
            // A catalog BLL is created on every call, so reading a file costs one catalog lookup
            // per decoded row.
            ValidatorErrorCatalogBLL validatorErrorCatalogBLL = new ValidatorErrorCatalogBLL(li);

            // The length must be exactly 20. An A or E row of any other length falls through to
            // the raw-text case.
            if (!string.IsNullOrEmpty(rowSAAIM3) && (rowSAAIM3[0] == 'A' || rowSAAIM3[0] == 'E') && rowSAAIM3.Length == 20)
            {
                // Worked example: E1234567001000520305 gives Severity 'E', PedimentoNumber
                // 1234567, RegisterNumber 001, LineNumber 0005, ErrorType 2, RegisterField 03 and
                // ErrorCode 05. Leading zeros are kept because every part except ErrorType stays a
                // string.
                resp.Severity = rowSAAIM3[0];
                resp.PedimentoNumber = rowSAAIM3.Substring(1, 7);
                resp.RegisterNumber = rowSAAIM3.Substring(8, 3);
                resp.LineNumber = rowSAAIM3.Substring(11, 4);
                // ErrorType is parsed from a single character with int.Parse, so a non-digit at
                // index 15 throws FormatException to the caller.
                resp.ErrorType = int.Parse(rowSAAIM3.Substring(15, 1));
                resp.RegisterField = rowSAAIM3.Substring(16, 2);
                resp.ErrorCode = rowSAAIM3.Substring(18, 2);

                // The description is looked up by the same four decoded values. When
                // GetErrorDescription returns null, the response is returned without a
                // description.
                ValidatorErrorCatalog vec = new ValidatorErrorCatalog();
                vec.ErrorCode = resp.ErrorCode;
                vec.RegisterField = resp.RegisterField;
                vec.RegisterNumber = resp.RegisterNumber;
                vec.ErrorType = resp.ErrorType;
                vec = validatorErrorCatalogBLL.GetErrorDescription(vec);
                if (vec != null)
                    resp.ErrorDescription = vec.ErrorDescription;
            }
            else
            {
                // Rows starting with C or L produce no response here. ProcesarArchivoERR handles L
                // rows itself.
                if (!string.IsNullOrEmpty(rowSAAIM3) && rowSAAIM3[0] != 'C' && rowSAAIM3[0] != 'L')
                {
                    resp.ErrorDescription = rowSAAIM3;
                    resp.Severity = 'E';
                }
                else
                {
                    // Null also covers empty or null input, so callers must check the result
                    // before adding it.
                    resp = null;
                }
            }

            return resp;
        }

        #region SAAIM3 electronic sign process

        /// <summary>
        /// Reads the whole stream as text, trying encodings until the first '|' sits at index 3, as
        /// in ABC|X. The order is the reader's default, UTF-16 little-endian, UTF-8, then UTF-16
        /// big-endian, rewinding before each retry. If none fits, it returns an empty string. Each
        /// line gets CRLF, and the final null from ReadLine adds one more, so ABC|X comes back as
        /// ABC|X followed by two CRLFs.
        /// </summary>
        private string GetSAAIM3String(System.IO.Stream SAAIM3)
        {
            // Without an explicit encoding, StreamReader uses UTF-8 and still honours a byte order
            // mark, so a BOM in the data can decide the decoding on any attempt.
            System.IO.StreamReader reader = new System.IO.StreamReader(SAAIM3);

            string file = String.Empty, strFinal = String.Empty;
            while (file != null)
            {
                file = reader.ReadLine();
                strFinal += (file ?? "") + "\r\n";
            }
            // IndexOf returns -1 when there is no '|' at all, which also counts as a failed
            // decode.
            if (strFinal.IndexOf("|", 0) != 3)
            {
                file = String.Empty;
                strFinal = String.Empty;
                // Rewinding requires a seekable stream. The earlier reader is never disposed, so
                // the stream is still open for this attempt.
                SAAIM3.Position = 0;
                System.IO.StreamReader reader2
                = new System.IO.StreamReader(SAAIM3, Encoding.Unicode);
                while (file != null)
                {
                    file = reader2.ReadLine();
                    strFinal += (file ?? "") + "\r\n";
                }
                if (strFinal.IndexOf("|", 0) != 3)
                {
                    file = String.Empty;
                    strFinal = String.Empty;
                    SAAIM3.Position = 0;
                    System.IO.StreamReader reader3
                    = new System.IO.StreamReader(SAAIM3, Encoding.UTF8);
                    while (file != null)
                    {
                        file = reader3.ReadLine();
                        strFinal += (file ?? "") + "\r\n";
                    }
                    if (strFinal.IndexOf("|", 0) != 3)
                    {
                        file = String.Empty;
                        strFinal = String.Empty;
                        SAAIM3.Position = 0;
                        System.IO.StreamReader reader4
                        = new System.IO.StreamReader(SAAIM3, Encoding.BigEndianUnicode);
                        while (file != null)
                        {
                            file = reader4.ReadLine();
                            strFinal += (file ?? "") + "\r\n";
                        }
                        if (strFinal.IndexOf("|", 0) != 3)
                        {
                            // All four decodings failed the check, so an empty string is returned
                            // instead of misdecoded text.
                            strFinal = String.Empty;
                        }
                    }
                }
            }
            return strFinal;
        }

        /// <summary>
        /// Applies an uploaded SAAIM3 response file to pedimentos looked up by number within
        /// idPatente and idAduana. It returns up to two responses per non-blank line. F rows set or
        /// clear the electronic acknowledgement or record a desist, L rows store the capture line
        /// and payment amount, and other rows go through
        /// ConverterRowSAAIM3ToValidatorResponseObject. If any F row updated a pedimento, the file
        /// text is uploaded and attached to the last matched prepedimento.
        /// </summary>
        public List<ValidatorResponse> ProcesarArchivoERR(Stream stream, int idPatente, int idAduana, 
            string nomArchivo, string extension, int ddlAttachmentType)
        {
            // The reader is disposed by the using block below, which also closes stream when the
            // method returns.
            StreamReader streamRead = new StreamReader(stream);
            // Set only after a successful F update or desist. It gates the upload of the file at
            // the end.
            bool actualizarUnaVez = false;

            // Stays null until the first non-blank line. The upload block reads it only after an F
            // update, which implies at least one line was appended.
            StringBuilder sb = null;
            PedimentoBLL ped = new PedimentoBLL(li);
            BinaryFileBLL blkFile = new BinaryFileBLL(li);
            string Pedimento = string.Empty;
            IList<Pedimento> lsPed;
            List<ValidatorResponse> lst = new List<ValidatorResponse>();
            // One-based counter of non-blank lines, used as LineNumber. Blank lines are skipped
            // before it is incremented, so they don't shift the numbering.
            int contador = 1;
            string error;
            // True from a successful F update until the end of that record group. At that point
            // the status step below runs once and clears it.
            bool actualizandoEstatusPrepedimento = false;
            bool isDesisted = false;
            // Stays -1 until an F row matches a pedimento. The last matched id then stays in place
            // for later lines, the status update and the attachment.
            int idPrepedimento = -1;
            // Set when PECE is active and an AP identifier with Complemento1 '1' exists. It is
            // never cleared during the loop, so once set it applies to every later status step in
            // the file.
            bool _ElectronicAcknowledgePedComplete = false;
            string PedimentoElectronicAcknowledgePedComplete = String.Empty;
            // Signature values captured from the pedimento before an F row changes them. The L
            // branch writes PedimentoElectronicAcknowledge back on consolidated pedimentos, and
            // the desist log quotes PedimentoElectronicAcknowledgePedComplete.
            string PedimentoElectronicAcknowledge = null;
            using (streamRead)
            {
                // The loop ends on Peek, so it stops as soon as no character remains to read.
                while (streamRead.Peek() > -1)
                {
                    Boolean isValid = true;
                    error = streamRead.ReadLine();
                    if (error == null)
                        continue;       //es la ultima linea regresa null, debemos saltarla
                    // Lines are trimmed before any length check, so surrounding spaces don't
                    // change the fixed lengths tested below. The copy kept in sb is the trimmed
                    // text.
                    error = error.Trim();
                    if (string.IsNullOrWhiteSpace(error))
                        continue;
                    else
                    {
                        // Each kept line is stored with CRLF, so the uploaded copy uses CRLF line
                        // endings whatever the original file used.
                        sb = sb ?? new StringBuilder();
                        sb.Append(error);
                        sb.Append("\r\n");
                    }

                    ValidatorResponse fileResponse = new ValidatorResponse();
                    ValidatorResponse lineResponse = null;
                    // Every line is converted first. F rows then replace this with their own
                    // response, L rows convert to null and use lineResponse, and 20-character A or
                    // E rows keep the catalog-based response.
                    fileResponse = ConverterRowSAAIM3ToValidatorResponseObject(error);
                    if (error.StartsWith("F"))
                    {
                        // Accepted F lengths: 16 is F, a seven-character pedimento and an
                        // eight-character signature; 15 is F, the pedimento and seven characters
                        // that must read BORRADO; 8 is F and the pedimento alone. Any other length
                        // is reported as an invalid record.
                        if (error.Length == 16 || error.Length == 15 || error.Length == 8)		//el mas corto es F+pedimento
                        {
                            Pedimento = error.Substring(1, 7);				//guardamos el numero de pedimento
                            PedimentoFinder pedFinder = new PedimentoFinder();
                            pedFinder.NumeroPedimento = Pedimento;
                            pedFinder.IdPatente = idPatente; //La patente extraida del archivo .ini del Agente Aduanal
                            pedFinder.IdAduanaDespacho = idAduana; // La aduana extraida del archivo .ini del Agente Aduanal
                            // The lookup is scoped by patente and aduana, so the same number under
                            // another combination is not matched. Only the first result is used
                            // below.
                            lsPed = ped.SelectPedimentoByIdPatenteIdAduana(pedFinder);

                            String ack = null;
                            // Example: F1234567ABCDEFGH gives Pedimento 1234567 and ack ABCDEFGH.
                            if (error.Length == 16)
                                ack = error.Substring(8, 8);				//guardamos la firma electronica Ack
                            else if (error.Length == 15)
                            {
                                string temp = error.Substring(8, 7);
                                // Only BORRADO or borrado keeps ack null, which clears the
                                // signature. Any other seven characters mark the row invalid, and
                                // it is then reported with the not-found message.
                                if (temp.Equals("BORRADO") || temp.Equals("borrado"))
                                    ack = null;
                                else
                                    isValid = false;
                            }
                            if (lsPed.Count > 0 && isValid)					//si existe lo actualizamos
                            {
                                // These values are read before any update below, so they hold the
                                // pedimento's state as it was before this F row.
                                idPrepedimento = lsPed[0].IdPrepedimento;
                                PedimentoElectronicAcknowledgePedComplete = lsPed[0].ElectronicAcknowledgePedComplete;
                                PedimentoElectronicAcknowledge = lsPed[0].ElectronicAcknowledge;
                                //validar que no se actualice un pedimento que este pagado
                                if (lsPed[0].Estatus != 'C' || ((ack != null) && ack.ToUpper().Equals("DESISTIO")))
                                {
                                    // A null ack, as on a BORRADO row, also clears LineaCaptura
                                    // and ImportePagoPECE.
                                    if (ack == null)
                                    {
                                        ped.UpdateLineaCaptura(new Pedimento() { IdPrepedimento = lsPed[0].IdPrepedimento, LineaCaptura = null, ImportePagoPECE = null });
                                    }
                                    //Si la firma es igual a la palabra Borrado puede ser un concentrado o pedimento sencillo
                                    if (ack == null && (error.Substring(8, 7).Equals("BORRADO") || error.Substring(8, 7).Equals("borrado")))
                                    {
                                        // For a deletion the field is chosen by
                                        // IsConsolidatedOpen, and only that one acknowledgement
                                        // field is set to null.
                                        if (ped.IsConsolidatedOpen(lsPed[0].IdPrepedimento)) // Concentrado
                                        {
                                            // ack is null on this path, so ElectronicAcknowledge
                                            // is cleared.
                                            ped.UpdateElectronicAcknowledge(new Pedimento() { IdPrepedimento = lsPed[0].IdPrepedimento, ElectronicAcknowledge = ack });
                                        }
                                        else // Sencillo 
                                        {
                                            ped.UpdateElectronicAcknowledgePedComplete(new Pedimento() { IdPrepedimento = lsPed[0].IdPrepedimento, ElectronicAcknowledgePedComplete = ack });
                                        }

                                    }
                                    else
                                    {
                                        // For a signature the field is chosen by the Consolidated
                                        // flag of the loaded pedimento, not by IsConsolidatedOpen.
                                        if (lsPed[0].Consolidated) //Si Consolidado acknowledge del concentrado
                                        {
                                            ped.UpdateElectronicAcknowledge(new Pedimento() { IdPrepedimento = lsPed[0].IdPrepedimento, ElectronicAcknowledge = ack });
                                        }
                                        else //Si no acknowledge de pedimento sencillo
                                        {
                                            ped.UpdateElectronicAcknowledgePedComplete(new Pedimento() { IdPrepedimento = lsPed[0].IdPrepedimento, ElectronicAcknowledgePedComplete = ack });
                                        }
                                    }

                                    // Realizar proceso de desistir
                                    if (ack != null && ack.ToUpper().Equals("DESISTIO"))
                                    {
                                        // A DESISTIO signature, in any case, is a desist. It is
                                        // allowed even when Estatus is 'C', sets isDesisted so the
                                        // later paid-status message is skipped, and is written to
                                        // the action log.
                                        fileResponse = new ValidatorResponse();
                                        fileResponse.ErrorDescription = string.Format("El Pedimento '{0}' se desistió correctamente. ", Pedimento);
                                        fileResponse.LineNumber = contador.ToString();
                                        isDesisted = true;
                                        actualizarUnaVez = true;

                                        LogActionBLL logActionBLL = new LogActionBLL(this.li);
                                        // The log text quotes the signature captured before this
                                        // row and the uploaded file name, and is tied to
                                        // idPrepedimento.
                                        logActionBLL.InsertLogAction((int)Enums.LogActionType.Desistimiento, 
                                            string.Format("El Pedimento '{0}' con firma '{1}' se desistió correctamente, con el archivo '{2}'.",
                                            Pedimento,
                                            PedimentoElectronicAcknowledgePedComplete,
                                            nomArchivo),
                                            idPrepedimento);
                                    }
                                    else
                                    {
                                        // Normal signature update. The message shows the new ack,
                                        // which prints as empty text when ack is null.
                                        fileResponse = new ValidatorResponse();
                                        fileResponse.ErrorDescription = string.Format("Pedimento '{0}' actualizado con firma '{1}'. ", Pedimento, ack);
                                        fileResponse.LineNumber = contador.ToString();
                                        actualizarUnaVez = true;
                                    }

                                    SettingsBLL settingsBLL = new SettingsBLL(li);
                                    int idCompania = -1;
                                    if (lsPed.Count > 0)
                                    {
                                        Pedimento dr_p = lsPed[0];
                                        idCompania = dr_p.IdEntidadOperacion;
                                        idPrepedimento = dr_p.IdPrepedimento;
                                    }
                                    // PECE activation is read per company, using
                                    // IdEntidadOperacion of the matched pedimento.
                                    bool isPECEactiveeeee = settingsBLL.SelectIsPECEactiveByIdCompany(idCompania);

                                    // proceso para verificar si todos los identificadores tienen pagos
                                    IdentificadoresXPedimentoBLL blkid = new IdentificadoresXPedimentoBLL(li);
                                    IList<IdentificadoresPedimento> lstidentificadores = new List<IdentificadoresPedimento>();
                                    // Identifiers are fetched by pedimento number only, without
                                    // the patente or aduana used in the lookup above.
                                    lstidentificadores = blkid.SelectListadeIdentificadoresXNumPedimento(Pedimento);
                                    if (lstidentificadores != null)
                                    {
                                        foreach (IdentificadoresPedimento item in lstidentificadores)
                                        {
                                            // Validacion para saber si ya se quita o no la restriccion de prepedimentos contifas.
                                            if (isPECEactiveeeee && item.Identificador == "AP" && item.Complemento1 == "1" && ack != null && (!ack.ToUpper().Equals("DESISTIO")))
                                            {
                                                // Set only for a real signature, neither null nor
                                                // DESISTIO, on a PECE-enabled company whose
                                                // pedimento has an AP identifier with Complemento1
                                                // equal to '1'.
                                                _ElectronicAcknowledgePedComplete = true;
                                            }
                                        }
                                    }
                                    // Arms the end-of-group status step below.
                                    actualizandoEstatusPrepedimento = true; // bandera para recibido o pagado
                                }
                                else
                                {
                                    // Estatus 'C' without a desist: nothing is changed, and the
                                    // PedimentoPagadoFirma resource message is returned with no
                                    // severity set.
                                    fileResponse = new ValidatorResponse();
                                    fileResponse.ErrorDescription = string.Format(Resources.SupplyTrack.PedimentoPagadoFirma, Pedimento);
                                    fileResponse.LineNumber = contador.ToString();
                                }
                            }
                            else
                            {
                                // Reached when no pedimento matched, or when a 15-character row
                                // did not read BORRADO.
                                fileResponse = new ValidatorResponse();
                                fileResponse.ErrorDescription = string.Format("El Pedimento '{0}' no existe en la BD de Brimelor.", Pedimento);
                                fileResponse.LineNumber = contador.ToString();
                                fileResponse.Severity = 'E';
                            }
                        }
                        else
                        {
                            // F rows of an unsupported length are reported with the raw text and
                            // severity 'E'.
                            fileResponse = new ValidatorResponse();
                            fileResponse.ErrorDescription = string.Format("Registro inválido: '{0}'", error ?? string.Empty);
                            fileResponse.LineNumber = contador.ToString();
                            fileResponse.Severity = 'E';
                        }
                    }
                    // L rows carry the capture line. They look the pedimento up again by their own
                    // number, independent of the last F row.
                    if (error.StartsWith("L"))
                    {
                        // L rows shorter than 29 characters produce no response at all, since the
                        // converter already returned null for them.
                        if (error.Length >= 29)
                        {
                            Pedimento = error.Substring(1, 7);
                            PedimentoFinder pedFinder = new PedimentoFinder();
                            pedFinder.NumeroPedimento = Pedimento;
                            pedFinder.IdPatente = idPatente; //La patente extraida del archivo .ini del Agente Aduanal
                            pedFinder.IdAduanaDespacho = idAduana; // La aduana extraida del archivo .ini del Agente Aduanal
                            lsPed = ped.SelectPedimentoByIdPatenteIdAduana(pedFinder);

                            // Zero or several matches are both reported as errors, and nothing is
                            // updated.
                            if (lsPed.Count == 0)
                            {
                                lineResponse = new ValidatorResponse();
                                lineResponse.ErrorDescription = string.Format(Resources.SupplyTrack.PedimentoNotExists, Pedimento);
                                lineResponse.LineNumber = contador.ToString();
                                lineResponse.Severity = 'E';
                            }
                            else if (lsPed.Count > 1)
                            {
                                lineResponse = new ValidatorResponse();
                                lineResponse.ErrorDescription = string.Format(Resources.SupplyTrack.PedimentosMultiples, Pedimento);
                                lineResponse.LineNumber = contador.ToString();
                                lineResponse.Severity = 'E';
                            }
                            else if (lsPed.Count == 1) // solo podemos guardar la linea si es pedimento unico no repetido
                            {
                                // For consolidated pedimentos, the current ElectronicAcknowledge
                                // is copied into ElectronicAcknowledgePedComplete, and
                                // ElectronicAcknowledge is reset to the value captured before the
                                // last F row. With no earlier F row that value is null. This runs
                                // before the paid check, so it also happens for a pedimento
                                // already in status 'C'.
                                if (lsPed[0].Consolidated)
                                {
                                    ped.UpdateElectronicAcknowledgePedComplete(new Pedimento() { IdPrepedimento = lsPed[0].IdPrepedimento, ElectronicAcknowledgePedComplete = lsPed[0].ElectronicAcknowledge });
                                    ped.UpdateElectronicAcknowledge(new Pedimento() { IdPrepedimento = lsPed[0].IdPrepedimento, ElectronicAcknowledge = PedimentoElectronicAcknowledge });
                                }
                                // A pedimento in status 'C' gets no capture line, and the row is
                                // reported with severity 'E'.
                                if (lsPed[0].Estatus == 'C') //Si el pedimento ya tiene estatus pagado no se puede pagar de nuevo
                                {
                                    lineResponse = new ValidatorResponse();
                                    lineResponse.ErrorDescription = string.Format(Resources.SupplyTrack.PedimentoPagadoLinea, Pedimento);
                                    lineResponse.LineNumber = contador.ToString();
                                    lineResponse.Severity = 'E';
                                }
                                else
                                {
                                    Pedimento updatePed = new Pedimento();
                                    updatePed.IdPrepedimento = lsPed[0].IdPrepedimento;
                                    // Example: L1234567, then a 20-character capture line, then
                                    // 1500.00, gives LineaCaptura from indexes 8 to 27 and the
                                    // amount from index 28 to the end.
                                    updatePed.LineaCaptura = error.Substring(8, 20);

                                    decimal _pago;
                                    // decimal.TryParse uses the current culture, so the amount's
                                    // decimal separator must match it.
                                    if (decimal.TryParse(error.Substring(28), out _pago))
                                    {
                                        updatePed.ImportePagoPECE = _pago;
                                    }
                                    else
                                    {
                                        updatePed.ImportePagoPECE = null;
                                    }

                                    // A failed parse is reported as InvalidImportePago, and
                                    // nothing is written.
                                    if (updatePed.ImportePagoPECE == null)
                                    {
                                        lineResponse = new ValidatorResponse();
                                        lineResponse.ErrorDescription = string.Format(Resources.SupplyTrack.InvalidImportePago, Pedimento);
                                        lineResponse.LineNumber = contador.ToString();
                                        lineResponse.Severity = 'E';
                                    }
                                    else
                                    {
                                        // LineaCaptura and ImportePagoPECE are written together in
                                        // one call.
                                        ped.UpdateLineaCaptura(updatePed);

                                        lineResponse = new ValidatorResponse();
                                        lineResponse.ErrorDescription = string.Format(Resources.SupplyTrack.LineaCapturaExitosa, Pedimento, updatePed.LineaCaptura, updatePed.ImportePagoPECE);
                                        lineResponse.LineNumber = contador.ToString();
                                    }
                                }
                            }
                            else
                            {
                                lineResponse = new ValidatorResponse();
                                lineResponse.ErrorDescription = string.Format(Resources.SupplyTrack.BadLineL, error);
                                lineResponse.LineNumber = contador.ToString();
                                lineResponse.Severity = 'E';
                            }
                        }
                    }
                    //termino el archivo cambiamos status? o la linea no fue de detalle y cambiamos el status
                    if ((streamRead.Peek() == -1 || streamRead.Peek() == (int)'C') && actualizandoEstatusPrepedimento)
                    {
                        // The enclosing test runs after the current line, when the next character
                        // is the end of file or a C, which ends the F record group, and only after
                        // an F update armed it. Clearing the flag first makes the step run once
                        // per group.
                        actualizandoEstatusPrepedimento = false;
                        // Status 'C' is set only when the PECE/AP flag is on and the current line
                        // is not an L row. Otherwise PaidPedimentoFail is appended, unless the
                        // group was a desist.
                        if (_ElectronicAcknowledgePedComplete && !error.StartsWith("L"))
                        {
                            // The status change goes through the static clsPrepedimento call with
                            // the application connection string, the last matched idPrepedimento
                            // and the current login.
                            MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ActualizarEstatusPrepedimento(SupplyTrack.Tools.ApplicationSettings.ConnectionString, idPrepedimento, "C", li.Login);
                            if (fileResponse != null)
                            {
                                // The response is rebuilt with the appended resource message and
                                // the current line number. Severity and the other fields of the
                                // earlier object are not carried over.
                                fileResponse = new ValidatorResponse() { ErrorDescription = fileResponse.ErrorDescription + string.Format(Resources.SupplyTrack.PaidPedimentoOk, Pedimento), LineNumber = contador.ToString() };
                            }
                            else
                            {
                                lineResponse = new ValidatorResponse() { ErrorDescription = lineResponse.ErrorDescription + "   " + string.Format(Resources.SupplyTrack.PaidPedimentoOk, Pedimento), LineNumber = contador.ToString() };
                            }
                        }
                        else
                        {
                            // A desist in this file suppresses the fail message for this group and
                            // for every later group, since isDesisted is never reset.
                            if (!isDesisted)
                            {
                                if (fileResponse != null)
                                {
                                    fileResponse = new ValidatorResponse() { ErrorDescription = fileResponse.ErrorDescription + string.Format(Resources.SupplyTrack.PaidPedimentoFail, Pedimento), LineNumber = contador.ToString() };
                                }
                                else
                                {
                                    lineResponse = new ValidatorResponse() { ErrorDescription = lineResponse.ErrorDescription + "   " + string.Format(Resources.SupplyTrack.PaidPedimentoFail, Pedimento), LineNumber = contador.ToString() };
                                }
                            }
                        }

                    }

                    // Either response may be null. Both are added when present, the file response
                    // first.
                    if (fileResponse != null)
                    {
                        lst.Add(fileResponse);
                    }
                    if (lineResponse != null)
                    {
                        lst.Add(lineResponse);
                    }
                    // Incremented only for non-blank lines, which keeps LineNumber aligned with
                    // the lines stored in sb.
                    contador++;
                }

                // guardar el archivo en BinaryFile
                if (actualizarUnaVez)
                {
                    // Propiedades para tabla
                    AttachmentTypeBLL attachmentBLL = new AttachmentTypeBLL(li);
                    // Runs after the loop, and only when some F row updated or desisted a
                    // pedimento.
                    AttachedFileBLL blkAttached = new AttachedFileBLL(li);

                    // Proceso para guardar el archivo
                    byte[] fileBuffer = streamRead.CurrentEncoding.GetBytes(sb.ToString());

                    // The uploaded bytes are sb re-encoded with the reader's CurrentEncoding. They
                    // hold the trimmed, non-blank lines joined by CRLF, not the original bytes.
                    Guid idFile = blkFile.UploadFile(fileBuffer, nomArchivo, extension);
                    // The file is attached to idPrepedimento as it stands after the loop, that is,
                    // the last pedimento matched by an F row.
                    AttachedFile file = new AttachedFile() { gFileGuid = idFile, DocumentID = idPrepedimento };
                    // ddlAttachmentType is used as the key to load the AttachmentType passed to
                    // AttachFile.
                    AttachmentType Type = attachmentBLL.Select(ddlAttachmentType);
                    blkAttached.AttachFile(Brimelor.Shared.Enums.DocumentGeneralType.Prepedimentos , Type, file);
                }
                return lst;
            }
        }

        /// <summary>
        /// Returns true only when the file has at least one 15-character F row whose signature part
        /// reads BORRADO or borrado, and no row starting with L. The stream is rewound before
        /// reading, which requires a seekable stream, and it is closed afterwards.
        /// </summary>
        public bool IsValidDeleteFile(Stream Archivo)
        {
            StreamReader readStrem = new StreamReader(Archivo);
            PedimentoBLL ped = new PedimentoBLL(this.li);
            Archivo.Position = 0;
            // haveL starts true and is cleared by any L row, so it means no L row has been seen.
            bool haveF = false, haveL = true;
            using (StreamReader reader = readStrem)
            {
                while (reader.Peek() > -1)
                {
                    string linea = reader.ReadLine();
                    linea.Trim();
                    if (linea.StartsWith("F"))
                    {
                        // Example: F1234567BORRADO has length 15, and characters 8 to 14 read
                        // BORRADO.
                        if (linea.Length == 15)
                        {
                            string firma = linea.Substring(8, 7);
                            if (firma.Equals("BORRADO") || firma.Equals("borrado"))
                            {
                                haveF = true;
                            }
                        }
                    }
                    if (linea.StartsWith("L"))
                    {
                        // A single L row anywhere makes the result false, even after a matching F
                        // row.
                        haveL = false;
                    }
                }
            }
            // The caller's stream is closed here whatever the result, so it cannot be read again
            // afterwards.
            Archivo.Close();
            if (haveF && haveL)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same screening for a desist file: at least one 16-character F row whose last eight
        /// characters read DESISTIO or desistio, and no L row. Mixed case such as Desistio is
        /// rejected here, although ProcesarArchivoERR compares the signature without regard to
        /// case.
        /// </summary>
        public bool IsValidDesistFile(Stream Archivo)
        {
            StreamReader readStrem = new StreamReader(Archivo);
            PedimentoBLL ped = new PedimentoBLL(this.li);
            Archivo.Position = 0;
            bool haveF = false, haveL = true;
            using (StreamReader reader = readStrem)
            {
                while (reader.Peek() > -1)
                {
                    string linea = reader.ReadLine();
                    linea.Trim();
                    if (linea.StartsWith("F"))
                    {
                        if (linea.Length == 16)
                        {
                            // Example: F1234567DESISTIO has length 16, with DESISTIO starting at
                            // index 8.
                            string firma = linea.Substring(8, 8);
                            if (firma.Equals("DESISTIO") || firma.Equals("desistio"))
                            {
                                haveF = true;
                            }
                        }
                    }
                    if (linea.StartsWith("L"))
                    {
                        haveL = false;
                    }
                }
            }
            // As in IsValidDeleteFile, the caller's stream is closed once the check is done.
            Archivo.Close();
            if (haveF && haveL)
            {
                return true;
            }
            return false;
        }
        #endregion        
    }
}
