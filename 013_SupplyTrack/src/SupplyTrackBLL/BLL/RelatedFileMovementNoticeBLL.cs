/*
 * Stores generated file records for movement notices and turns a stored validator response into a
 * flat list of ValidatorResponse entries. GenerateRelatedFileMovementNotice clears a notice's
 * earlier file rows through the DAL, then inserts a new row and returns its id.
 * GetResponsesFromValidadorMovementNotice loads the notice's file rows and takes the last one. It
 * reports that row's file name and send date through ref parameters and screens each line of its
 * XmlValidatorResponse with ConverterRowMovementResponseObject. The kept lines go to
 * GetListValidatorResponse, which deserializes them as a PedimentoValidatorResponse and flattens
 * every error group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Data;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.IO;
using System.Xml;
using Brimelor.Shared;

namespace SupplyTrack.BLL
{
    public class RelatedFileMovementNoticeBLL : GenericBLL<RelatedFileMovementNotice, RelatedFileMovementNoticeDAL, int, RelatedFileMovementNotice>
    {
        public RelatedFileMovementNoticeBLL(LoginInfo li)
            : base(li)
        {
        }

        /// <summary>
        /// SendDate is the local server time and Error starts as false. The returned id is read
        /// back from the same object after Insert, not taken from a return value.
        /// </summary>
        public int GenerateRelatedFileMovementNotice(int IdMovementNotice, string fileName)
        {
            RelatedFileMovementNotice objRelatedFileMovementNotice = new RelatedFileMovementNotice();
            objRelatedFileMovementNotice.IdMovementNotice = IdMovementNotice;
            objRelatedFileMovementNotice.FileNameGenerated = fileName;
            objRelatedFileMovementNotice.SendDate = DateTime.Now;
            objRelatedFileMovementNotice.Error = false;
            RelatedFileMovementNoticeDAL relatedFileDAL = new RelatedFileMovementNoticeDAL();
            // The delete must run before Insert; in the reverse order the row about to be inserted
            // would be removed with the old ones.
            relatedFileDAL.DeleteAllRelatedFileMovementNoticeByIdMovementNotice(IdMovementNotice);
            this.Insert(objRelatedFileMovementNotice);

            return objRelatedFileMovementNotice.IdRelatedFileMovementNotice;
        }

        /// <summary>
        /// Uses a RelatedFileMovementNotice with only IdMovementNotice set as the Select filter and
        /// physically deletes each matching row one by one. When nothing matches, nothing is
        /// deleted.
        /// </summary>
        public void DeleteRelatedFileMovementNotice(int IdMovementNotice)
        {
            RelatedFileMovementNotice objRelatedFileMovementNotice = new RelatedFileMovementNotice();
            objRelatedFileMovementNotice.IdMovementNotice = IdMovementNotice;

            IList<RelatedFileMovementNotice> relatedFileMovementNotices = Select(objRelatedFileMovementNotice);

            foreach (RelatedFileMovementNotice tblRelatedFiles in relatedFileMovementNotices)
            {
                PhysicalDelete(tblRelatedFiles.IdRelatedFileMovementNotice);
            }
        }

        /// <summary>
        /// Exceptions raised inside the try are not propagated; each becomes an entry with Severity
        /// 'E' and the exception message, added after the entries already collected. nomArchivo and
        /// fechaEnvio are written only when at least one file row exists; otherwise the caller's
        /// values stay as they were. An empty list means there was no file row, its stored response
        /// was empty, or the response yielded no entries.
        /// </summary>
        public List<ValidatorResponse> GetResponsesFromValidadorMovementNotice(int IdMovementNotice, ref string nomArchivo, ref string fechaEnvio)
        {
            List<ValidatorResponse> errorList = new List<ValidatorResponse>();

            try
            {

                RelatedFileMovementNoticeBLL relatedFileBLL = new RelatedFileMovementNoticeBLL(li);
                RelatedFileMovementNotice relatedFileMovementNotice = new RelatedFileMovementNotice();
                relatedFileMovementNotice.IdMovementNotice = IdMovementNotice;
                IList<RelatedFileMovementNotice> relatedFileMovementNoticeList = relatedFileBLL.Select(relatedFileMovementNotice);
                StringBuilder sbTotalResponse = new StringBuilder();
                MovementNoticeBLL MovementNoticeBLL = new MovementNoticeBLL(li);
                if (relatedFileMovementNoticeList.Count > 0)
                {
                    // Takes the last row in the order Select returns them.
                    RelatedFileMovementNotice fileMovementNotice = relatedFileMovementNoticeList.LastOrDefault();
                    string fileName = fileMovementNotice.FileNameGenerated;
                    // The reported name is the stored name with .cla appended, so a stored P0001
                    // is reported as P0001.cla. fechaEnvio comes from ToShortDateString, so its
                    // format follows the current culture.
                    nomArchivo = fileName + ".cla";
                    fechaEnvio = fileMovementNotice.SendDate.ToShortDateString();
                    string nameFileClaves = fileName + ".cla";

                    // At this stage the stored response is read as plain text, line by line, from
                    // a UTF-8 stream over the string, not parsed as XML.
                    if (!string.IsNullOrEmpty(fileMovementNotice.XmlValidatorResponse))
                    {
                        byte[] byteArray = Encoding.UTF8.GetBytes(fileMovementNotice.XmlValidatorResponse);
                        MemoryStream stream = new MemoryStream(byteArray);
                        StringBuilder sb = new StringBuilder();

                        using (StreamReader nominaFile = new StreamReader(stream))
                        {
                            ValidatorResponse response = null;
                            // Peek returns -1 only at end of stream, so every line is read,
                            // including a last line without a trailing newline.
                            while (nominaFile.Peek() > -1)
                            {
                                string line = nominaFile.ReadLine();
                                // response is set to a new object before each parse. If
                                // ConverterRowMovementResponseObject throws, response stays
                                // non-null, so the line is still kept below, and an 'E' entry with
                                // the exception message is added as well.
                                response = new ValidatorResponse();
                                try
                                {
                                    // Only the null result matters here; the parsed fields are
                                    // discarded. The converter returns null only for an empty
                                    // line, so blank lines are dropped and every other line is
                                    // kept, whether or not it has the 20-character layout.
                                    response = ConverterRowMovementResponseObject(line);
                                }
                                catch (Exception ex)
                                {
                                    errorList.Add(new ValidatorResponse() { Severity = 'E', ErrorDescription = ex.Message});
                                }
                                

                                if (response != null)
                                {
                                    // Kept lines are joined with AppendLine into the text that
                                    // GetListValidatorResponse then parses as XML.
                                    sb.AppendLine(line);
                                }
                            }
                        }

                        // Entries from the XML follow any conversion errors collected during the
                        // line pass. If deserialization fails, the outer catch adds one more 'E'
                        // entry, and the list keeps whatever was added before the failure.
                        foreach (var item in relatedFileBLL.GetListValidatorResponse(IdMovementNotice, sb.ToString()))
                            errorList.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                // This catch covers the DAL lookup, the stream reading and the XML
                // deserialization. XmlSerializer wraps parse failures in
                // InvalidOperationException, so the message recorded is that wrapper's message,
                // not the inner parser detail.
                errorList.Add(new ValidatorResponse() { Severity = 'E', ErrorDescription = ex.Message });
            }
            return errorList;
        }

        /// <summary>
        /// Parses a fixed-width validator line of exactly 20 characters by index: 0 severity, 1-7
        /// pedimento, 8-10 register, 11-14 line, 15 error type, 16-17 field, 18-19 code. For
        /// example, E1234567001000120305 gives Severity E, PedimentoNumber 1234567, RegisterNumber
        /// 001, LineNumber 0001, ErrorType 2, RegisterField 03 and ErrorCode 05. The description
        /// then comes from the error catalog lookup below.
        /// </summary>
        public ValidatorResponse ConverterRowMovementResponseObject(string line)
        {
            ValidatorResponse response = new ValidatorResponse();
            ValidatorErrorCatalogBLL valiBLL = new ValidatorErrorCatalogBLL(li);
            // The length must be exactly 20 and the first character an uppercase A or E. A 19- or
            // 21-character line, or one starting with a lowercase a, falls to the else branch.
            if (!string.IsNullOrEmpty(line) && (line[0] == 'A' || line[0] == 'E') && line.Length == 20)
            {
                response.Severity = line[0];
                response.PedimentoNumber = line.Substring(1, 7);
                response.RegisterNumber = line.Substring(8, 3);
                response.LineNumber = line.Substring(11, 4);
                // Throws FormatException if the character at index 15 is not a digit; nothing here
                // catches it, so it reaches the caller.
                response.ErrorType = Convert.ToInt32(line.Substring(15, 1));
                response.RegisterField = line.Substring(16, 2);
                response.ErrorCode = line.Substring(18, 2);

                ValidatorErrorCatalog validator = new ValidatorErrorCatalog();
                validator.ErrorCode = response.ErrorCode;
                validator.RegisterField = response.RegisterField;
                validator.RegisterNumber = response.RegisterNumber;
                validator.ErrorType = response.ErrorType;
                // The catalog is matched on code, field, register and type. When
                // GetErrorDescription returns null, ErrorDescription stays unset while the parsed
                // fields are kept.
                validator = valiBLL.GetErrorDescription(validator);
                if (validator != null)
                    response.ErrorDescription = validator.ErrorDescription;
            }
            else
            {
                // Any other non-empty line becomes an error whose description is the raw line. A
                // null or empty line gives a null result, which
                // GetResponsesFromValidadorMovementNotice uses to drop the line.
                if (!string.IsNullOrEmpty(line))
                {
                    response.ErrorDescription = line;
                    response.Severity = 'E';
                }
                else
                {
                    response = null;
                }
            }

            return response;
        }

        /// <summary>
        /// Método que obtiene una lista de ValidatorResponse a partir del XML de respuesta del validador
        /// </summary>
        /// <param name="IdMovementNotice">Id del aviso de movimiento</param>
        /// <param name="XmlValidatorResponse">XML de respuesta del validador</param>
        /// <returns>Lista de ValidatorResponse</returns>
        public List<ValidatorResponse> GetListValidatorResponse(int IdMovementNotice, string XmlValidatorResponse)
        {
            RelatedFileMovementNoticeBLL relatedFileBLL = new RelatedFileMovementNoticeBLL(li);
            RelatedFileMovementNotice relatedFileMovementNotice = new RelatedFileMovementNotice();
            relatedFileMovementNotice.IdMovementNotice = IdMovementNotice;
            IList<RelatedFileMovementNotice> relatedFileMovementNoticeList = relatedFileBLL.Select(relatedFileMovementNotice);
            MovementNoticeBLL MovementNoticeBLL = new MovementNoticeBLL(li);
            List<ValidatorResponse> errorList = new List<ValidatorResponse>();

            // A null or empty string returns an empty list without parsing. Otherwise the text
            // must be a single PedimentoValidatorResponse XML document, and a parse failure leaves
            // Deserialize as an InvalidOperationException that this method does not catch.
            if (!string.IsNullOrEmpty(XmlValidatorResponse))
            {
                ValidatorResponse response = new ValidatorResponse();
                XmlSerializer srlzr = new XmlSerializer(typeof(PedimentoValidatorResponse));
                string xmlError = XmlValidatorResponse;
                byte[] byteArray = Encoding.UTF8.GetBytes(xmlError);
                MemoryStream stream = new MemoryStream(byteArray);
                // DtdProcessing.Prohibit makes a document with a DOCTYPE fail to read, and the
                // null XmlResolver keeps external resources from being fetched.
                XmlReader reader = new XmlTextReader(stream) { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };

                PedimentoValidatorResponse pedimento = new PedimentoValidatorResponse();
                pedimento = (PedimentoValidatorResponse)srlzr.Deserialize(reader);
                // Groups are flattened in a fixed order: catalog, central (ErrorCentral, then
                // ErrorFatal, then nested ErrorDeArchivo), top-level file, field, tax, line,
                // legal, then SinError. Entries keep document order only within each group.
                if (pedimento != null)
                {
                    // Obtenemos los errores de catalogo
                    if (pedimento.ErroresDeCatalogo != null)
                    {
                        foreach (ErroresDeCatalogo errorCatalogo in pedimento.ErroresDeCatalogo)
                        {
                            if (errorCatalogo.ErrorDeCatalogo != null)
                            {
                                foreach (ErrorDeCatalogo error in errorCatalogo.ErrorDeCatalogo)
                                {
                                    // Catalog entries are skipped only when Value is null, so an
                                    // empty description still produces an entry. Most other groups
                                    // below also skip empty descriptions.
                                    if (error.Value != null)
                                    {
                                        response = new ValidatorResponse();
                                        response.ErrorDescription = error.Value;
                                        // Numeric attributes of 0 or below are treated as absent,
                                        // leaving ErrorCode or LineNumber unset instead of writing
                                        // 0.
                                        if (error.NoErrCin > 0)
                                            response.ErrorCode = error.NoErrCin.ToString();
                                        if (!string.IsNullOrEmpty(error.NoDePedimento))
                                            response.PedimentoNumber = error.NoDePedimento;
                                        if (error.NoDeLinea > 0)
                                            response.LineNumber = error.NoDeLinea.ToString();
                                        // tipo is compared case-sensitively: Error gives 'E',
                                        // Advertencia gives 'A', and any other value, or none,
                                        // leaves Severity unassigned.
                                        if (error.tipo != null)
                                        {
                                            if (error.tipo.Equals("Error"))
                                                response.Severity = 'E';
                                            else if (error.tipo.Equals("Advertencia"))
                                                response.Severity = 'A';
                                        }
                                        errorList.Add(response);
                                    }
                                }
                            }
                        }
                    }

                    // Obtenemos los errores centrales
                    if (pedimento.ErroresCentrales != null)
                    {
                        foreach (ErroresCentrales errorCentral in pedimento.ErroresCentrales)
                        {
                            if (errorCentral.ErrorCentral != null)
                            {
                                foreach (ErrorCentral error in errorCentral.ErrorCentral)
                                {
                                    if (!string.IsNullOrEmpty(error.Value))
                                    {
                                        response = new ValidatorResponse();
                                        response.ErrorDescription = error.Value;
                                        // Central errors carry NoErrCin and Pedimento as strings,
                                        // so they are copied when non-empty instead of being
                                        // checked for a value above 0.
                                        if (!string.IsNullOrEmpty(error.NoErrCin))
                                            response.ErrorCode = error.NoErrCin;
                                        if (!string.IsNullOrEmpty(error.Pedimento))
                                            response.PedimentoNumber = error.Pedimento;
                                        if (error.tipo != null)
                                        {
                                            if (error.tipo.Equals("Error"))
                                                response.Severity = 'E';
                                            else if (error.tipo.Equals("Advertencia"))
                                                response.Severity = 'A';
                                        }
                                        errorList.Add(response);
                                    }
                                }
                            }
                        }

                        // Fatal errors are collected in a second pass over the same central
                        // groups, so every ErrorCentral entry from all groups comes before any
                        // fatal one. Each fatal string is added with 'E', and empty text is not
                        // checked.
                        foreach (ErroresCentrales errorCentral in pedimento.ErroresCentrales)
                        {
                            if (errorCentral.ErrorFatal != null)
                            {
                                foreach (string error in errorCentral.ErrorFatal)
                                {
                                    response = new ValidatorResponse();
                                    response.ErrorDescription = error;
                                    response.Severity = 'E';
                                    errorList.Add(response);
                                }
                            }
                        }

                        // A third pass adds the file errors nested inside central groups, kept
                        // apart from the top-level ErroresDeArchivo handled next.
                        foreach (ErroresCentrales errorCentral in pedimento.ErroresCentrales)
                        {
                            if (errorCentral.ErrorDeArchivo != null)
                            {
                                foreach (ErrorDeArchivo error in errorCentral.ErrorDeArchivo)
                                {
                                    if (!string.IsNullOrEmpty(error.Value))
                                    {
                                        response = new ValidatorResponse();
                                        response.ErrorDescription = error.Value;
                                        if (error.NoErrCin > 0)
                                            response.ErrorCode = error.NoErrCin.ToString();
                                        if (!string.IsNullOrEmpty(error.NoDePedimento))
                                            response.PedimentoNumber = error.NoDePedimento;
                                        if (error.NoLinea > 0)
                                            response.LineNumber = error.NoLinea.ToString();
                                        if (error.tipo != null)
                                        {
                                            if (error.tipo.Equals("Error"))
                                                response.Severity = 'E';
                                            else if (error.tipo.Equals("Advertencia"))
                                                response.Severity = 'A';
                                        }
                                        errorList.Add(response);
                                    }
                                }
                            }
                        }
                    }

                    // Obtenemos los errores de archivo
                    if (pedimento.ErroresDeArchivo != null)
                    {
                        // Top-level file errors use the same field mapping as the file errors
                        // nested in central groups.
                        foreach (ErroresDeArchivo errorArchivo in pedimento.ErroresDeArchivo)
                        {
                            if (errorArchivo.ErrorDeArchivo != null)
                            {
                                foreach (ErrorDeArchivo error in errorArchivo.ErrorDeArchivo)
                                {
                                    if (!string.IsNullOrEmpty(error.Value))
                                    {
                                        response = new ValidatorResponse();
                                        response.ErrorDescription = error.Value;
                                        if (error.NoErrCin > 0)
                                            response.ErrorCode = error.NoErrCin.ToString();
                                        if (!string.IsNullOrEmpty(error.NoDePedimento))
                                            response.PedimentoNumber = error.NoDePedimento;
                                        if (error.NoLinea > 0)
                                            response.LineNumber = error.NoLinea.ToString();
                                        if (error.tipo != null)
                                        {
                                            if (error.tipo.Equals("Error"))
                                                response.Severity = 'E';
                                            else if (error.tipo.Equals("Advertencia"))
                                                response.Severity = 'A';
                                        }

                                        errorList.Add(response);
                                    }
                                }
                            }
                        }
                    }

                    // Obtenemos los errores de campo
                    if (pedimento.ErroresDeCampo != null)
                    {
                        foreach (ErroresDeCampo errorCampo in pedimento.ErroresDeCampo)
                        {
                            if (errorCampo.ErrorDeCampo != null)
                            {
                                foreach (ErrorDeCampo error in errorCampo.ErrorDeCampo)
                                {
                                    if (!string.IsNullOrEmpty(error.Value))
                                    {
                                        response = new ValidatorResponse();
                                        response.ErrorDescription = error.Value;
                                        if (error.NoErrCin > 0)
                                            response.ErrorCode = error.NoErrCin.ToString();
                                        if (!string.IsNullOrEmpty(error.NoDePedimento))
                                            response.PedimentoNumber = error.NoDePedimento;
                                        if (error.NoDeLinea > 0)
                                            response.LineNumber = error.NoDeLinea.ToString();
                                        // Campo is numeric here and is written to RegisterField as
                                        // text only when it is positive.
                                        if (error.Campo > 0)
                                            response.RegisterField = error.Campo.ToString();
                                        if (error.tipo != null)
                                        {
                                            if (error.tipo.Equals("Error"))
                                                response.Severity = 'E';
                                            else if (error.tipo.Equals("Advertencia"))
                                                response.Severity = 'A';
                                        }
                                        errorList.Add(response);
                                    }
                                }
                            }
                        }
                    }

                    // Obtenemos los errores de impuestos
                    if (pedimento.ErroresDeImpuestos != null)
                    {
                        // Tax errors map code, pedimento and line the same way, skipping entries
                        // with an empty description.
                        foreach (ErroresDeImpuestos errorImpuesto in pedimento.ErroresDeImpuestos)
                        {
                            if (errorImpuesto.ErrorImpuestos != null)
                            {
                                foreach (ErrorImpuestos error in errorImpuesto.ErrorImpuestos)
                                {
                                    if (!string.IsNullOrEmpty(error.Value))
                                    {
                                        response = new ValidatorResponse();
                                        response.ErrorDescription = error.Value;
                                        if (error.NoErrCin > 0)
                                            response.ErrorCode = error.NoErrCin.ToString();
                                        if (!string.IsNullOrEmpty(error.NoDePedimento))
                                            response.PedimentoNumber = error.NoDePedimento;
                                        if (error.NoDeLinea > 0)
                                            response.LineNumber = error.NoDeLinea.ToString();
                                        if (error.tipo != null)
                                        {
                                            if (error.tipo.Equals("Error"))
                                                response.Severity = 'E';
                                            else if (error.tipo.Equals("Advertencia"))
                                                response.Severity = 'A';
                                        }
                                        errorList.Add(response);
                                    }
                                }
                            }
                        }
                    }

                    // Obtenemos los errores de linea
                    if (pedimento.ErroresDeLinea != null)
                    {
                        foreach (ErroresDeLinea errorDeLinea in pedimento.ErroresDeLinea)
                        {
                            if (errorDeLinea.ErrorDeLinea != null)
                            {
                                // Line errors are added even without a description, with whatever
                                // code and line number they carry. A non-empty Value first sets
                                // Severity to 'E', and a recognized tipo then overrides it, so a
                                // Value with tipo Advertencia ends as 'A'.
                                foreach (ErrorDeLinea error in errorDeLinea.ErrorDeLinea)
                                {
                                    response = new ValidatorResponse();
                                    if (error.NoErrCin > 0)
                                        response.ErrorCode = error.NoErrCin.ToString();
                                    if (error.NoDeLinea > 0)
                                        response.LineNumber = error.NoDeLinea.ToString();

                                    if (!string.IsNullOrEmpty(error.Value))
                                    {
                                        response.ErrorDescription = error.Value;
                                        response.Severity = 'E';
                                    }
                                    if (!string.IsNullOrEmpty(error.tipo))
                                    {
                                        if (error.tipo != null)
                                        {
                                            if (error.tipo.Equals("Error"))
                                                response.Severity = 'E';
                                            else if (error.tipo.Equals("Advertencia"))
                                                response.Severity = 'A';
                                        }
                                    }

                                    errorList.Add(response);
                                }
                            }
                        }
                    }

                    // Obtenemos los errores legales
                    if (pedimento.ErroresLegales != null)
                    {
                        foreach (ErroresLegales errorLegal in pedimento.ErroresLegales)
                        {
                            if (errorLegal.ErrorLegal != null)
                            {
                                foreach (ErrorLegal error in errorLegal.ErrorLegal)
                                {
                                    if (!string.IsNullOrEmpty(error.Value))
                                    {
                                        response = new ValidatorResponse();
                                        response.ErrorDescription = error.Value;
                                        if (error.NoErrCin > 0)
                                            response.ErrorCode = error.NoErrCin.ToString();
                                        if (!string.IsNullOrEmpty(error.NoDePedimento))
                                            response.PedimentoNumber = error.NoDePedimento;
                                        if (error.NoDeLinea > 0)
                                            response.LineNumber = error.NoDeLinea.ToString();
                                        // Legal errors are the only group that fills
                                        // RegisterNumber; their NoDeCampo is already text and is
                                        // copied when non-empty.
                                        if (error.NodeRegistro > 0)
                                            response.RegisterNumber = error.NodeRegistro.ToString();
                                        if (!string.IsNullOrEmpty(error.NoDeCampo))
                                            response.RegisterField = error.NoDeCampo;
                                        if (error.tipo != null)
                                        {
                                            if (error.tipo.Equals("Error"))
                                                response.Severity = 'E';
                                            else if (error.tipo.Equals("Advertencia"))
                                                response.Severity = 'A';
                                        }
                                        errorList.Add(response);
                                    }
                                }
                            }
                        }
                    }

                    // Obtenemos los mensajes sin error
                    if (pedimento.SinError != null)
                    {
                        // Messages reported without error are each added as an 'A' entry, so a
                        // response containing them still yields a non-empty list.
                        foreach (string error in pedimento.SinError)
                        {
                            response = new ValidatorResponse();
                            response.ErrorDescription = error;
                            response.Severity = 'A';
                            errorList.Add(response);
                        }
                    }
                }
            }
            return errorList;
        }

        /// <summary>
        /// Removes the notice's file rows with a single DAL call, whereas
        /// DeleteRelatedFileMovementNotice selects the rows and deletes them one at a time.
        /// </summary>
        public void DeleteAllRelatedFileMovementNoticeByIdMovementNotice(int idMovementNotice)
        {
            RelatedFileMovementNoticeDAL relatedFileMovementNoticeDAL = new RelatedFileMovementNoticeDAL();
            relatedFileMovementNoticeDAL.DeleteAllRelatedFileMovementNoticeByIdMovementNotice(idMovementNotice);
        }        
    }
}
