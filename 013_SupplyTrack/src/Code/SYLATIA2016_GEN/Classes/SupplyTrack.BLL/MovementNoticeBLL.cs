/*
 * Builds and processes movement notice files. Each notice becomes pipe-delimited records tagged
 * 2101, 2102, 2110 and 2198, and one 2199 trailer closes the file; the 2198 record carries a
 * signature made with the FIEL registered for the notice's patente. Helpers name the file and move
 * streams to and from a validator over FTP or SFTP. A background poll fetches the response file,
 * attaches it to the notices and writes back acknowledgement codes. Other methods load report data
 * with a barcode image, classify a notice's operation type from its locations, and forward calls
 * to MovementNoticeDAL through a fresh DAL each time, sharing only the login info.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using SupplyTrack.Tools;
using SupplyTrack.Objects;
using Brimelor.DataAccess.DataMapper;
using SupplyTrack.DAL;
using SupplyTrack.BLL;
using System.Resources;
using System.IO;
using System.Web.Services.Protocols;
using System.Security;
using CrystalDecisions.CrystalReports.Engine;
using System.Text;
using Ionic.Zip;
using ZXing;
using ZXing.QrCode;
using System.Web;
using BrimelorD.Logic.AVD.DocMovCR.Response;
using System.Configuration;
using System.Net;
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Generic CRUD comes from GenericBLL keyed by int. The login info li, passed to the base
    /// constructor, supplies the company and culture used below and is handed to every other BLL
    /// this class creates.
    /// </summary>
    public class MovementNoticeBLL : GenericBLL<MovementNotice, MovementNoticeDAL, int, MovementNotice>
    {
        private string Movimiento = string.Empty;

        public MovementNoticeBLL(LoginInfo li) : base(li) { }

        public IList<MovementNotice> SearchMovementNotice(MovementNotice obj)
        {
            MovementNoticeDAL DAL = new MovementNoticeDAL();

            return DAL.SearchMovementNotice(obj);
        }

        public IList<MovementNotice> SelectAllMovementNotice(int IdCompany)
        {
            MovementNoticeDAL DAL = new MovementNoticeDAL();

            return DAL.SelectAllMovementNotice(IdCompany);
        }

        /// <summary>
        /// ActualizaAcuseDeValidacion relies on this lookup and acts only when it returns exactly
        /// one notice for an RFC and folio pair.
        /// </summary>
        public IList<MovementNotice> SelectMovementNoticeByFolioAndRFC(MovementNotice obj)
        {
            MovementNoticeDAL DAL = new MovementNoticeDAL();

            return DAL.SelectMovementNoticeByFolioAndRFC(obj);
        }

        /// <summary>
        /// Stores the signature and certificate serial produced in GetDataForRegister2198. The
        /// values are saved as given, not trimmed; trimming is only used to test for blank input.
        /// </summary>
        public void UpdateFirmaElectronicaSerie(int idMovementNotice, string firmaElectronica, string numeroSerie)
        {
            MovementNoticeDAL DAL = new MovementNoticeDAL();
            // A blank signature or serial, or a non-positive id, skips the write without any
            // error. A null string throws on Trim before the check can reject it.
            if (idMovementNotice > 0 && !string.IsNullOrEmpty(firmaElectronica.Trim()) && !string.IsNullOrEmpty(numeroSerie.Trim()))
            {
                MovementNotice mn = new MovementNotice()
                {
                    IdMovementNotice = idMovementNotice,
                    FirmaElectronica = firmaElectronica,
                    NumeroSerie = numeroSerie
                };
                DAL.UpdateFirmaElectronicaSerie(mn);
            }
        }

        /// <summary>
        /// Writes only the acknowledgement code onto the notice. A non-positive id or a blank code
        /// is ignored silently, and a null code throws on Trim.
        /// </summary>
        public void UpdateAcknowledgement(int idMovementNotice, string acknowledgement)
        { 
             MovementNoticeDAL DAL = new MovementNoticeDAL();
            if (idMovementNotice > 0 && !string.IsNullOrEmpty(acknowledgement.Trim()))
            {
                MovementNotice mn = new MovementNotice()
                {
                    IdMovementNotice = idMovementNotice,
                    Acknowledgement = acknowledgement
                };
                DAL.UpdateAcknowledgement(mn);
            }
        }



        /// <summary>
        /// Both ids must be positive or nothing is written; no error is reported for rejected
        /// input.
        /// </summary>
        public void UpdateMovementType(int idMovementNotice, int idMovementType)
        {
            if (idMovementType > 0 && idMovementNotice > 0)
            {
                MovementNotice mn = new MovementNotice()
                {
                    IdMovementNotice = idMovementNotice,
                    IdMovementType = idMovementType
                };
                MovementNoticeDAL DAL = new MovementNoticeDAL();
                DAL.UpdateMovementType(mn);
            }
        }



        /// <summary>
        /// Returns null when the company has no active number pattern. Otherwise it loads the
        /// active pattern, asks the pattern BLL for the next number and formats that number with
        /// the pattern's own GenerateNumber.
        /// </summary>
        public string GetMovementNoticeFolio(int idCompany)
        {
            string s = null;
            MovementNoticeNumberPatternBLL mnnpBLL = new MovementNoticeNumberPatternBLL(li);
            MovementNoticeNumberPattern mnpn = new MovementNoticeNumberPattern() { IdCompany = idCompany, Active = true  };
            if (mnnpBLL.ExistMovementNumberCompany(mnpn))
            {                
                mnpn = mnnpBLL.SelectMovemenNoticePatterNumber(mnpn);
                long nextNumber = mnnpBLL.NextMovementNoticeNumberPattern(mnpn);
                s = mnpn.GenerateNumber(nextNumber);                
            }
            return s;
        }

        /// <summary>
        /// Produces the full file text. For each notice it writes a 2101 line, a 2102 line, one
        /// 2110 line per detail and a signed 2198 line, then adds one 2199 trailer. Every record
        /// except the trailer passes through RemoveSpecialCharactersFor551. Example: two notices,
        /// the first with three details and the second a Baja, give (2+3+1)+(2+0+1)=9 records and
        /// the trailer "2199|2|9|".
        /// </summary>
        public string GenetateFileMovementNotice(IList<int> LstIdMovementNotice)
        {
            int TotalDeAvisoDeTraslado = 0;
            int numeroRegistros = 0;
            IList<MovementNoticeDetail> avisoDetalles;
            MovementNoticeDetailBLL mndBLL = new MovementNoticeDetailBLL(li);
            StringBuilder sb = new StringBuilder();
            MovementNoticeDetail mnd = new MovementNoticeDetail();
            try
            {
                // An empty list returns an empty string, with no trailer at all.
                if (LstIdMovementNotice.Count > 0)
                {
                    bool Baja;
                    foreach (int idMovementNotice in LstIdMovementNotice)
                    {
                        // Non-positive ids are skipped entirely, so they add nothing to either
                        // count.
                        if (idMovementNotice > 0)
                        {
                            sb.Append(ClassTools.RemoveSpecialCharactersFor551(GetDataForRegister2101(idMovementNotice, out Baja), false, false));
                            sb.AppendLine();
                            numeroRegistros++;
                            sb.Append(ClassTools.RemoveSpecialCharactersFor551(GetDataForRegister2102(idMovementNotice), false, false));
                            sb.AppendLine();
                            numeroRegistros++;
                            //Agregar aqui todos los registros 2110
                            if (!Baja)
                            {
                                // Reached only for notices that are not a Baja; a Baja notice gets
                                // no 2110 lines. The single detail filter object is reused, with
                                // only its notice id changed per notice.
                                mnd.IdMovementNotice = idMovementNotice;
                                avisoDetalles = mndBLL.Select(mnd);
                                foreach (MovementNoticeDetail md in avisoDetalles)
                                {
                                    sb.Append(ClassTools.RemoveSpecialCharactersFor551(mndBLL.GetDataForRegister2110(md.IdMovementNoticeDetail), false, false));
                                    sb.AppendLine();
                                    numeroRegistros++;
                                }
                            }

                            // GetDataForRegister2198 signs the builder's whole current text. The
                            // first notice's signature therefore covers its own 2101, 2102 and
                            // 2110 lines. A later notice's signature also covers every record
                            // written before it, including earlier 2198 lines. The call also saves
                            // the signature on the notice.
                            sb.Append(ClassTools.RemoveSpecialCharactersFor551(GetDataForRegister2198(idMovementNotice, sb), false, false));
                            sb.AppendLine();
                            numeroRegistros++;
                            TotalDeAvisoDeTraslado++;
                        }
                    }
                    // The record count excludes the trailer itself. The trailer is appended
                    // without the character cleaning used for the other records.
                    sb.Append(GetDataForRegister2199(TotalDeAvisoDeTraslado, numeroRegistros));
                    sb.AppendLine();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds the same 2101, 2102 and 2110 lines as GenetateFileMovementNotice, with no 2198 or
        /// 2199 records. For a one-notice list, the result equals the text that the file generator
        /// signs for that notice.
        /// </summary>
        public StringBuilder GenerarCadenaOriginalAvisosTraslado(IList<int> LstIdMovementNotice)
        {
            int TotalDeAvisoDeTraslado = 0;
            int numeroRegistros = 0;
            IList<MovementNoticeDetail> avisoDetalles;
            MovementNoticeDetailBLL mndBLL = new MovementNoticeDetailBLL(li);
            StringBuilder sb = new StringBuilder();
            MovementNoticeDetail mnd = new MovementNoticeDetail();
            try
            {
                if (LstIdMovementNotice.Count > 0)
                {
                    bool Baja;
                    foreach (int idMovementNotice in LstIdMovementNotice)
                    {
                        if (idMovementNotice > 0)
                        {
                            sb.Append(ClassTools.RemoveSpecialCharactersFor551(GetDataForRegister2101(idMovementNotice, out Baja), false, false));
                            sb.AppendLine();
                            numeroRegistros++;
                            sb.Append(ClassTools.RemoveSpecialCharactersFor551(GetDataForRegister2102(idMovementNotice), false, false));
                            sb.AppendLine();
                            numeroRegistros++;
                            //Agregar aqui todos los registros 2110
                            if (!Baja)
                            {
                                mnd.IdMovementNotice = idMovementNotice;
                                avisoDetalles = mndBLL.Select(mnd);
                                foreach (MovementNoticeDetail md in avisoDetalles)
                                {
                                    sb.Append(ClassTools.RemoveSpecialCharactersFor551(mndBLL.GetDataForRegister2110(md.IdMovementNoticeDetail), false, false));
                                    sb.AppendLine();
                                    numeroRegistros++;
                                }
                            }
                            TotalDeAvisoDeTraslado++;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return sb;
        }

        #region create Avisos traslados

        /// <summary>
        /// Returns "2101|RFC|Folio|TipoMovimiento|" with a trailing pipe. It sets Baja so callers
        /// know whether to omit detail lines. When the notice is not found, it returns an empty
        /// string with Baja false. RFCOrigen and TipoMovimiento must be non-null, because their
        /// lengths are read unconditionally.
        /// </summary>
        public string GetDataForRegister2101(int idMovementNotice, out bool Baja)
        {
            StringBuilder sb = new StringBuilder();
            MovementNoticeDAL mnd = new MovementNoticeDAL();
            MovementNotice mn = mnd.SelectMovementForFile(idMovementNotice);
            Baja = false;
            if (mn != null)
            {
                sb.Append("2101").Append("|");

                // Fields are cut to their maximum width before trimming. Example: a 15-character
                // RFC keeps its first 13 characters.
                if (mn.RFCOrigen.Length > 13) mn.RFCOrigen = mn.RFCOrigen.Substring(0, 13);
                if (mn.TipoMovimiento.Length > 2) mn.TipoMovimiento = mn.TipoMovimiento.Substring(0, 2);
                // Baja is flagged only when the possibly truncated movement type is exactly "B".
                // Any other value, including "b" or "BA", counts as not Baja.
                if (mn.TipoMovimiento == "B")//  Baja
                {
                    Baja = true;
                }

                // Folio goes through ToString before trimming, so it is written in whatever string
                // form the object gives.
                sb.Append(mn.RFCOrigen.Trim()).Append("|");
                sb.Append(mn.Folio.ToString().Trim()).Append("|");
                sb.Append(mn.TipoMovimiento.Trim()).Append("|");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Writes the transfer record. Its fields are origin RFC, folio, operation type, transfer
        /// type, an origin marker, origin program number, origin location, destination RFC, a
        /// destination marker, destination program number, destination location and a date, each
        /// followed by a pipe. It returns an empty string when the notice is not found.
        /// </summary>
        public string GetDataForRegister2102(int idMovementNotice)
        {
            StringBuilder sb = new StringBuilder();
            MovementNoticeDAL mnd = new MovementNoticeDAL();
            MovementNotice mn = mnd.SelectMovementForFile(idMovementNotice);
            if (mn != null)
            {
                sb.Append("2102").Append("|");

                if (mn.RFCOrigen.Length > 13) mn.RFCOrigen = mn.RFCOrigen.Substring(0, 13);
                if (mn.TipoOperacion.Length > 1) mn.TipoOperacion = mn.TipoOperacion.Substring(0, 1);
                if (mn.TipoTraslado.Length > 1) mn.TipoTraslado = mn.TipoTraslado.Substring(0, 1);
                // The program numbers may be null or empty at the truncation step. Every appended
                // field is trimmed later, though, so each must be non-null by the time it is
                // written.
                if (!String.IsNullOrEmpty(mn.NumeroProgramaOrigen) && mn.NumeroProgramaOrigen.Length > 10) mn.NumeroProgramaOrigen = mn.NumeroProgramaOrigen.Substring(0, 10);
                if (mn.UbicacionOrigen != null)
                {
                    if (mn.UbicacionOrigen.Length > 4) mn.UbicacionOrigen = mn.UbicacionOrigen.Substring(0, 4);
                }
                if (mn.RFCDestino.Length > 13) mn.RFCDestino = mn.RFCDestino.Substring(0, 13);
                if (!String.IsNullOrEmpty(mn.NumeroProgramaDestino) && mn.NumeroProgramaDestino.Length > 10) mn.NumeroProgramaDestino = mn.NumeroProgramaDestino.Substring(0, 10);
                if (mn.UbicacionDestino != null)
                {
                    if (mn.UbicacionDestino.Length > 4) mn.UbicacionDestino = mn.UbicacionDestino.Substring(0, 4);
                }

                sb.Append(mn.RFCOrigen.Trim()).Append("|");
                sb.Append(mn.Folio.ToString().Trim()).Append("|");
                sb.Append(mn.TipoOperacion.Trim()).Append("|");
                sb.Append(mn.TipoTraslado.Trim()).Append("|");
                // The marker field is "IM" when the matching program number is non-blank after
                // trimming, and empty otherwise. The destination marker follows the same rule.
                string s = string.IsNullOrEmpty(mn.NumeroProgramaOrigen.Trim()) ? string.Empty : "IM";
                sb.Append(s.Trim()).Append("|");
                sb.Append(mn.NumeroProgramaOrigen.Trim()).Append("|");
                sb.Append(mn.UbicacionOrigen.Trim()).Append("|");
                string s2 = string.IsNullOrEmpty(mn.NumeroProgramaDestino.Trim()) ? string.Empty : "IM";
                sb.Append(mn.RFCDestino.Trim()).Append("|");
                sb.Append(s2.Trim()).Append("|");
                sb.Append(mn.NumeroProgramaDestino.Trim()).Append("|");
                sb.Append(mn.UbicacionDestino.Trim()).Append("|");
                // Baja notices leave the date field empty. Other notices get the server's current
                // date as two-digit day, two-digit month and four-digit year with no separators.
                string s3 = mn.TipoMovimiento.Equals("B") ? string.Empty : DateTime.Today.ToString("ddMMyyyy");
                sb.Append(s3.Trim()).Append("|");
            }
            return sb.ToString();
        }


        /// <summary>
        /// Writes the signature record: origin RFC, folio, patente (4 characters), CURP (18
        /// characters), the signature and the certificate serial. CadenaOriginal is the text being
        /// signed. It must already hold the records the signature has to cover, so this call comes
        /// after those records are appended.
        /// </summary>
        public string GetDataForRegister2198(int idMovementNotice, StringBuilder CadenaOriginal)
        {
            StringBuilder sb = new StringBuilder();
            MovementNoticeDAL mnd = new MovementNoticeDAL();
            MovementNotice mn = mnd.SelectMovementForFile(idMovementNotice);
            if (mn != null)
            {
                sb.Append("2198").Append("|");

                if (mn.RFCOrigen.Length > 13) mn.RFCOrigen = mn.RFCOrigen.Substring(0, 13);
                if (mn.Patente.Length > 4) mn.Patente = mn.Patente.Substring(0, 4);
                if (mn.CURP.Length > 18) mn.CURP = mn.CURP.Substring(0, 18);

                sb.Append(mn.RFCOrigen.Trim()).Append("|");
                sb.Append(mn.Folio.ToString().Trim()).Append("|");
                sb.Append(mn.Patente.Trim()).Append("|");
                sb.Append(mn.CURP.Trim()).Append("|");
                string firmaElectronica = string.Empty;
                string numeroSerie = string.Empty;
                try
                {
                    // Signing comes before the database update, so a signing failure leaves the
                    // stored signature and serial unchanged. The exception propagates and the
                    // whole file generation stops.
                    CreateFirmaElectronica(mn.Patente, out firmaElectronica, out numeroSerie, CadenaOriginal);
                    UpdateFirmaElectronicaSerie(idMovementNotice, firmaElectronica, numeroSerie);
                    sb.Append(firmaElectronica.Trim()).Append("|");
                    sb.Append(numeroSerie.Trim()).Append("|");
                }
                catch (Exception)
                {
                    throw;
                }

            }
            return sb.ToString();
        }

        /// <summary>
        /// Counts are written in plain decimal. Example: 3 notices and 14 records give
        /// "2199|3|14|".
        /// </summary>
        public string GetDataForRegister2199(int TotalDeAvisoDeTraslado, int numeroRegistros)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("2199").Append("|");
            sb.Append(TotalDeAvisoDeTraslado.ToString().Trim()).Append("|");
            sb.Append(numeroRegistros.ToString().Trim()).Append("|");
            return sb.ToString();
        }

        /// <summary>
        /// Signs CadenaOriginal with the first active FIEL matching the patente and the login's
        /// company. It returns the signature and the certificate serial reported by the Key helper.
        /// </summary>
        public void CreateFirmaElectronica(string NumeroPatente, out string firmaElectronica, out string numeroSerie, StringBuilder CadenaOriginal)
        {
            firmaElectronica = null;
            numeroSerie = null;
            try
            {
                Key k = new Key();
                // An empty or null patente skips the lookup and the signing. Both outputs stay
                // null and no exception is raised.
                if (!String.IsNullOrEmpty(NumeroPatente))
                {
                    FielBLL FbLL = new FielBLL(li);
                    FIELFinder FielFinder = new FIELFinder();
                    FielFinder.Active = true;
                    FielFinder.NumeroPatente = NumeroPatente;
                    FielFinder.IdCompany = li.IdCompany;
                    IList<FIEL> FielIList = FbLL.SelectFielByNumPatente(FielFinder);
                    if (FielIList.Count > 0 && FielIList != null)
                    {
                        // Only the first matching FIEL is used when several exist.
                        FIEL Fiel = FielIList[0];
                        firmaElectronica = k.GenerarDigitalSingnatureNumeroSerie(CadenaOriginal.ToString(), Fiel.KeyFile, Fiel.KeyFileName, Fiel.Password, Fiel.CertificateFile, out numeroSerie);
                    }
                    // An empty result is turned into an exception. This covers both a missing FIEL
                    // and a signer that returned nothing, so they surface like any other signing
                    // failure.
                    if (String.IsNullOrEmpty(firmaElectronica))
                    {
                        throw new Exception();
                    }
                }
            }
            catch (Exception)
            {
                // Every failure in the block is replaced by one localized CannotCreateESignature
                // message, and the original exception is discarded.
                throw new Exception(Resources.SupplyTrack.CannotCreateESignature);
            }
        }

        /// <summary>
        /// The file name is "EB", then the patente, then a three-digit consecutive for that
        /// patente, then a three-digit day number from JulianCalendarTool. Example: patente "1234",
        /// consecutive 7 and day 45 give "EB1234007045". When the notice is not found, the result
        /// is just "EB".
        /// </summary>
        public string GenerateNameForMovementNoticeFile(int idMovementNotice)
        {
            StringBuilder sb = new StringBuilder();
            MovementNoticeDAL mnd = new MovementNoticeDAL();
            MovementNotice mn = mnd.SelectMovementForFile(idMovementNotice);
            sb.Append("E");
            sb.Append("B");
            if (mn != null)
            {
                string s = mn.Patente;
                sb.Append(mn.Patente);
                int iPatenteTemp = -1;
                // TryParse writes 0 on failure, so a non-numeric patente asks for the consecutive
                // of patente 0 rather than -1.
                int.TryParse(s, out iPatenteTemp);
                ConsecutiveNumberXMovementNoticeBLL cnm_BLL = new ConsecutiveNumberXMovementNoticeBLL(li);
                // The "000" format pads to at least three digits; a consecutive of 1000 or more
                // widens the name.
                sb.Append(cnm_BLL.GetConsecutiveNumber(iPatenteTemp).ToString("000"));
                int day = SupplyTrack.Tools.JulianCalendarTool.GetDayOfYear(DateTime.Now);
                sb.Append(day.ToString("000"));
            }
            return sb.ToString();
        }
        
        /// <summary>
        /// The list is passed by reference, so the DAL may fill or replace the caller's list.
        /// </summary>
        public void CreaAvisoTraslado(ref List<MovementNotice> avisos)
        {
            try
            {
                MovementNoticeDAL DAL = new MovementNoticeDAL();
                DAL.CreaAvisoTraslado(ref avisos);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// Finds the files attached to document id under document type "ATR" and deletes their
        /// stored binaries. When aviso is true, it deletes every file except acknowledgements; when
        /// false, it deletes only acknowledgements. A file counts as an acknowledgement when its
        /// description contains "acuse" or "acknowledgment", in any letter case.
        /// </summary>
        public void eliminaAnteriorAvisoTrasladoUbicacion(int id, bool aviso = true)
        {
            AttachedFileFinder afAF = new AttachedFileFinder();
            AttachedFileBLL afBLL = new AttachedFileBLL(li);
            IList<AttachedFile> attachedFiles = new List<AttachedFile>();
            DocumentTypeBLL dtBLL = new DocumentTypeBLL(li);
            MLDDocumentType mldDT = new MLDDocumentType();
            mldDT.Code = "ATR";
            mldDT.Culture = li.Culture;
            MLDDocumentType rs = dtBLL.SelectDocumentType(mldDT);
            BinaryFileBLL bfBLL = new BinaryFileBLL(li);
            // If the "ATR" document type is not found for this culture, the finder keeps its
            // default document type id and relies on the other filters.
            if (rs != null)
                afAF.IdDocumentType = rs.IdDocumentType;
            afAF.DocumentID = id;
            afAF.Culture = li.Culture;
            Brimelor.Shared.Enums.DocumentGeneralType dType = SupplyTrack.Objects.Document.GetEnum("ATR");
            afAF.DocumentType = dType;
            afAF.documentType_String = "ATR";
            attachedFiles = afBLL.SelectAttachedFilesDocument(afAF);
            BinaryFile bf = new BinaryFile();
            try
            {
                foreach (AttachedFile af in attachedFiles)
                {
                    // One BinaryFile instance is reused. Only its FileGUID changes per attachment,
                    // and that GUID alone identifies what DeleteBinaryFile removes.
                    bf.FileGUID = af.FileGUID;
                    if (aviso)
                    {
                        if (!af.Description.ToLower().Contains("acuse") && !af.Description.ToLower().Contains("acknowledgment"))
                            bfBLL.DeleteBinaryFile(bf);
                    }
                    else
                    {
                        if (af.Description.ToLower().Contains("acuse") || af.Description.ToLower().Contains("acknowledgment"))
                            bfBLL.DeleteBinaryFile(bf);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// Uploads the stream as a binary file, then links the returned GUID to the notice as a
        /// MovementNotice document. The attachment type is looked up by _Key, which defaults to
        /// "Movement Notice"; the acknowledgement path passes "Movement Notice Acknowledgment".
        /// </summary>
        public void AttachedFileToMovementNotice(int IdMovementNotice, MemoryStream inputMemoryStream, string fileName, string ContentType, string _Key = "Movement Notice")
        {
            try
            {
                AttachedFileBLL attachedFileBLL = new AttachedFileBLL(li);
                SupplyTrack.DAL.AttachmentTypeDAL attachmentTypeDAL = new DAL.AttachmentTypeDAL();
                AttachmentType attachmentType = attachmentTypeDAL.SelectAttachmentTypeByKey(new AttachmentTypeFinder() { Key = _Key });
                BinaryFileBLL binaryFileBLL = new BinaryFileBLL(li);

                Guid GUIDResult = binaryFileBLL.UploadFile(inputMemoryStream, fileName, ContentType);
                AttachedFile attachedFile = new AttachedFile();
                attachedFile.gFileGuid = GUIDResult;
                attachedFile.DocumentID = IdMovementNotice;
                attachedFile.FileName = fileName;
                attachedFileBLL.AttachFile(Brimelor.Shared.Enums.DocumentGeneralType.MovementNotice, attachmentType, attachedFile);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //SFTPValidatorUpload_UseFTP
        public void UploadStreamToFTP(MemoryStream inputMemoryStream, string nameOfFile)
        {
            // When the "SFTPValidatorUpload_UseFTP" setting is true, the upload uses SFTP, despite
            // the setting's name; otherwise it uses FTP. The URL comes from
            // "FTPValidatorURL_Upload", and the user and password are shared with downloads.
            SettingsBLL setBLL = new SettingsBLL(li);
            Settings sMovementNoticeAddress = new Settings();
            sMovementNoticeAddress = setBLL.SelectColumnValueFromSettinsByColumnNameBool("SFTPValidatorUpload_UseFTP");
            ProtocoloToUse pu = ProtocoloToUse.FTP;
            if (sMovementNoticeAddress.BoolResult)
            {
                pu = ProtocoloToUse.SFTP;
            }
                FTPClass ftp = new FTPClass(
                    new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("FTPValidatorURL_Upload").StringResult,
                    new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("FTPUser_Prevalidator").StringResult,
                    new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("FTPPassword_Prevalidator").StringResult,
                    pu
                );
                ftp.UploadFile(inputMemoryStream, nameOfFile);
        }

        /// <summary>
        /// Mirrors the upload. Here "SFTPValidatorDownload_UseFTP" true selects SFTP, and the URL
        /// comes from "FTPValidatorURL_Download" with the same prevalidator credentials. The
        /// returned stream belongs to the caller.
        /// </summary>
        public Stream DownloadFileFromFTP(string fileNameToDownload)
        {
            SettingsBLL setBLL = new SettingsBLL(li);
            Settings sMovementNoticeAddress = new Settings();
            sMovementNoticeAddress = setBLL.SelectColumnValueFromSettinsByColumnNameBool("SFTPValidatorDownload_UseFTP");
            ProtocoloToUse pu = ProtocoloToUse.FTP;
            if (sMovementNoticeAddress.BoolResult)
            {
                pu = ProtocoloToUse.SFTP;
            }
                FTPClass ftp = new FTPClass(
                    new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("FTPValidatorURL_Download").StringResult,
                    new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("FTPUser_Prevalidator").StringResult,
                    new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("FTPPassword_Prevalidator").StringResult,
                    pu
                    );
                return ftp.DownloadFile(fileNameToDownload);
        }

        /// <summary>
        /// Logs the validation request against the notice id, with 0 as the first argument of
        /// InsertLogAction.
        /// </summary>
        public void InsertLogAction_RequestValidationMovementNotice(int idMovementNotice)
        {
            LogActionBLL logBLL = new LogActionBLL(li);
            logBLL.InsertLogAction(0, "Request validate MovementNotice file", idMovementNotice);
        }

        /// <summary>
        /// Parses a validator response file line by line on '|' separators. The acknowledgement
        /// code from each "2100" line is stored on its notice, and the dictionary maps folio to
        /// code. Lines with at least eight fields whose error code is found in the catalog are
        /// gathered into an exception message. Other lines are ignored.
        /// </summary>
        public void ActualizaAcuseDeValidacion(StreamReader reader, ref Dictionary<string, string> dictionary)
        {
            // The caller's dictionary is always replaced with a new one, so earlier entries are
            // never kept.
            dictionary = new Dictionary<string, string>();
            string line;
            string[] values;

            string RFCQuienEnvia;
            string FolioDeAviso;
            string CodigoDeRespuesta;
            StringBuilder sbResult = new StringBuilder();
            StringBuilder sbFinalResult = new StringBuilder();
            string sErrorCatalogGeneralRes = string.Empty;
            string sErrorCatalogRes = string.Empty;
            StringBuilder sBErrores = new StringBuilder();
            ErrorCatalogMovementNotice errCat = new ErrorCatalogMovementNotice();
            ErrorCatalogMovementNoticeBLL errCat_BLL = new ErrorCatalogMovementNoticeBLL(li);
            IList<MovementNotice> movN;
            List<MovementNotice> Dummy = new List<MovementNotice>();

            try
            {
                #region xwhile
                while ((line = reader.ReadLine()) != null)
                {
                    values = line.Split('|');
                    //ciclo while para ir leyendo los acuses 
                    switch (values[0])
                    {
                        // Fields after the tag are the sender's RFC, the folio and the response
                        // code. A "2100" line with fewer than four fields throws
                        // IndexOutOfRangeException.
                        case "2100":
                            RFCQuienEnvia = values[1].Trim();
                            FolioDeAviso = values[2].Trim();
                            CodigoDeRespuesta = values[3].Trim();

                            movN = SelectMovementNoticeByFolioAndRFC(new MovementNotice() { RFCOrigen = RFCQuienEnvia, Folio = FolioDeAviso });
                            // Only an exact single match is updated. Zero or several notices for
                            // the RFC and folio leave that line without effect.
                            if (movN.Count == 1)
                            {
                                movN[0].Acknowledgement = CodigoDeRespuesta;
                                // For a repeated folio the dictionary keeps the first code. The
                                // notice is still added again, so the last code read is the one
                                // stored.
                                if (!dictionary.ContainsKey(FolioDeAviso))
                                {
                                    dictionary.Add(FolioDeAviso, CodigoDeRespuesta);
                                }
                                Dummy.Add(movN[0]);
                            }
                            else if (movN.Count == 0)
                            {
                                //si no hay ninguno
                            }
                            else
                            {
                                //si hay mas de 1
                            }
                            // The continue keeps "2100" lines out of the error handling below,
                            // even when they have eight or more fields.
                            continue;
                        default:
                            break;
                    }
                    // The sixth field must parse as an int or a FormatException ends the whole
                    // parse. Example: an eight-field line whose sixth field is 12 searches the
                    // catalog for ErrorType 12 and the eighth field as ErrorCode.
                    if (values.Length >= 8)
                    {
                        //2110|FolioDeError|ComplementoDeFolio|CamposConError|ErrorEnCampoRellenoDeCeros|TipoDeError|RFC emisor de aviso|Aviso del traslado|Codigo de texto regreso
                        //ComplementoDeFolio en nuestro caso es el consecutivo del detalle del Aviso del traslado por el momento siempre empieza en 1
                        //CamposConError es el numero de campo que esta en el XML
                        //ErrorEnCampoRellenoDeCeros si solo se tiene que insertar un 0 en ese lugar representa el numero de posiciones que tiene que adquirir el campo insertando ceros a la izquierda
                        //TipoDeError aqui es casi lo mismo que FolioDeError

                        errCat.ErrorType = int.Parse(values[5]);
                        errCat.ErrorCode = values[7];
                        // errCat is replaced by the catalog result, so the next error line reuses
                        // and overwrites that returned object.
                        errCat = errCat_BLL.SelectErrorCatalogMovementNotice(errCat);
                        if (errCat != null)
                        {
                            sErrorCatalogRes = errCat.ErrorDescription;
                            sbResult.Append(values[0].Trim()).Append("|");
                            sbResult.Append(values[1].Trim()).Append("|");
                            sbResult.Append(values[2].Trim()).Append("|");
                            sbResult.Append(values[3].Trim()).Append("|");
                            sbResult.Append(values[4].Trim()).Append("|");
                            sbResult.Append(values[5].Trim()).Append("|");
                            sbResult.Append(values[6].Trim()).Append("|");
                            sbResult.Append(values[7].Trim()).Append("|");
                            sbResult.Append(sErrorCatalogRes).Append("|");
                            sbFinalResult.AppendLine(sbResult.ToString());
                            sBErrores.Append(sbResult.ToString());
                            sbResult.Clear();
                        }
                        else
                        {
                            // A line with no catalog entry is dropped from the report. A fresh
                            // object replaces the null so the next line can set its fields.
                            errCat = new ErrorCatalogMovementNotice();
                        }
                    }
                }
                #endregion
                // Acknowledgements are saved before the error check below, so matched notices are
                // updated even when the method then throws.
                MovementNoticeDAL DAL = new MovementNoticeDAL();
                DAL.ActualizaAcuses(Dummy);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // The exception message is every reported error line, one per line. Each shows its
            // eight trimmed fields and the catalog description.
            if (!string.IsNullOrEmpty(sBErrores.ToString()))
            {
                throw new Exception(sbFinalResult.ToString());
            }
        }

        /// <summary>
        /// Runs the stored procedure "ST_MovementNoticeReport" for one notice. It expects at least
        /// two result tables and one header row, and renames them "Header" and "Details" for the
        /// report.
        /// </summary>
        public DataSet Report(string cNet, int idMovementNotice)
        {
            DataSet ds = null;
            BarcodeWriter bw = new BarcodeWriter();
            IList<int> LstIdMovementNotice = new List<int>();
            LstIdMovementNotice.Add(idMovementNotice);
            try
            {
                SqlParameter[] ps = new SqlParameter[1];
                ps[0] = new SqlParameter("@IdMovementNotice", idMovementNotice);
                ds = DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_MovementNoticeReport", ps);
                
                ds.Tables[0].TableName = "Header";
                ds.Tables[1].TableName = "Details";
                DataRow HeaderRow = ds.Tables[0].Rows[0];
                string TipoOperacion = HeaderRow["TipoOperacion"] as string;
                // A one-byte placeholder fills the Barcode column, so operation types 3 and 4,
                // which get no barcode, still have a non-null value.
                HeaderRow["Barcode"] = new byte[1];

                // For other operation types, the barcode text joins the header's folio, origin RFC
                // and acknowledgement with line breaks.
                if (!TipoOperacion.Equals("3") && !TipoOperacion.Equals("4"))
                {
                    string barCodeString = HeaderRow["Folio"] as string + Environment.NewLine + HeaderRow["RFCEntidadOrigen"] + Environment.NewLine + HeaderRow["Acknowledgement"] + Environment.NewLine;
                    WebClient wc = new WebClient();
                    // The image comes from the site's own BarCode.ashx handler, at the "DirSitio"
                    // base address, in PDF_417 format. The downloaded bytes replace the
                    // placeholder.
                    string WSBarCode = ConfigurationSettings.AppSettings["DirSitio"] + "/Servicios/BarCode.ashx?c=" + barCodeString + "&f=PDF_417";
                    byte[] result = wc.DownloadData(WSBarCode);
                    HeaderRow["Barcode"] = result;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ds;
        }
        
        /// <summary>
        /// Starts a separate thread and returns at once; nothing waits for or reports the outcome.
        /// Copying the request's HttpContext into the new thread lets the code it calls still read
        /// HttpContext.Current.
        /// </summary>
        public void RunThread(string fileName, List<int> ids, HttpContext context)
        {
            new System.Threading.Thread(() =>
            {
                HttpContext.Current = context;
                CheckResponse(new object[] { fileName, ids });
            }
            ).Start();
        }

        /// <summary>
        /// Polls for the validator's response until one is processed or the time limit passes.
        /// Example: a 30-second response time and 10 repeats give 30000 ms between tries and a
        /// 300000 ms limit, so about ten attempts. The first attempt runs immediately.
        /// </summary>
        public void CheckResponse(object[] parameters)
        {
            Stopwatch stopWatch = new Stopwatch();
            int MAXTime = SupplyTrack.Tools.ApplicationSettings.ResponseTimeOfValidation * 1000 * SupplyTrack.Tools.ApplicationSettings.NumberOfTimesOfResponse;
            int ms = SupplyTrack.Tools.ApplicationSettings.ResponseTimeOfValidation * 1000;
            string fileName = parameters[0] as string;
            List<int> ids = parameters[1] as List<int>;
            bool AcuseObtenido = false;
            stopWatch.Start();
            while (!AcuseObtenido && stopWatch.ElapsedMilliseconds < MAXTime)
            {
                try
                {
                    AcuseObtenido = consultResponseFromValidadorMovementNotice(fileName, ids);
                }
                catch (Exception)
                {
                    // Any exception, including the error-line exception from
                    // ActualizaAcuseDeValidacion, ends the polling as if a response had been
                    // obtained.
                    AcuseObtenido = true;
                }
                // Sleeps only after an unsuccessful attempt, so a successful first try returns
                // without waiting.
                if(!AcuseObtenido) System.Threading.Thread.Sleep(ms);
            }
            stopWatch.Stop();
        }
        
        /// <summary>
        /// Returns true once the response file has been downloaded, attached and parsed. It returns
        /// false when the file cannot be downloaded yet, which lets CheckResponse try again.
        /// </summary>
        private bool consultResponseFromValidadorMovementNotice(string fileName, List<int> ids)
        {
            bool result = false;
            try
            {
                StringBuilder acuseName = new StringBuilder();
                // The response name replaces the first character of the sent name with "R".
                // Example: "EB1234007045" becomes "RB1234007045". fileName must hold at least one
                // character, or Substring throws.
                acuseName.Append("R").Append(fileName.Substring(1, fileName.Length - 1));
                string nameTP = "R" + fileName.Substring(1, fileName.Length - 1);
                Stream AcuseSR = null;
                try
                {
                    // Download errors are swallowed, so a file not yet present just leaves the
                    // stream null and counts as no response.
                    AcuseSR = DownloadFileFromFTP(nameTP);
                }
                catch (Exception ex)
                {
                }
                if (AcuseSR != null)
                {
                    using (Stream sr = AcuseSR)
                    {
                        using (MemoryStream inputMemoryStream = new MemoryStream())
                        {
                            sr.CopyTo(inputMemoryStream);
                            //Guardar el archivo:
                            foreach (int idTemp in ids)
                            {
                                // The same response stream is attached to every notice id in the
                                // batch, as an acknowledgement attachment with content type
                                // text/plain.
                                AttachedFileToMovementNotice(idTemp, inputMemoryStream, acuseName.ToString(), "text/plain", "Movement Notice Acknowledgment");
                            }

                            Dictionary<string, string> dictionary = null;

                            // CopyTo leaves the memory stream positioned at its end. Without
                            // rewinding, the reader would see an empty file and no acknowledgement
                            // would be applied.
                            inputMemoryStream.Position = 0;
                            ActualizaAcuseDeValidacion(new System.IO.StreamReader(inputMemoryStream), ref dictionary);
                            // Reached only if parsing did not throw. A response with catalogued
                            // errors therefore propagates as an exception instead of returning
                            // true.
                            result = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }


        public MovementNotice SelectMovementNoticeCURPByPatente(int idPatente)
        {
            MovementNoticeDAL DAL = new MovementNoticeDAL();
            return DAL.SelectMovementNoticeCURPByPatente(idPatente);
        }

        public MovementNotice SelectMovementNoticeById(int IdMovementNotice)
        {
            MovementNoticeDAL DAL = new MovementNoticeDAL();

            return DAL.SelectMovementNoticeById(IdMovementNotice);
        }


        public IList<MovementNotice> SelectMovementNoticeByControlNumber(MovementNotice objMovementNotice)
        {
            MovementNoticeDAL DAL = new MovementNoticeDAL();

            return DAL.SelectMovementNoticeByControlNumber(objMovementNotice);
        }

       
        public IList<MovementNotice> SelectMovementNoticeByFolio(MovementNotice objMovementNotice)
        {
            MovementNoticeDAL DAL = new MovementNoticeDAL();

            return DAL.SelectMovementNoticeByFolio(objMovementNotice);
        }
        public string SelectCostoEstandarByNumeroParte(string numeroParte)
        {
            MovementNoticeDAL DAL = new MovementNoticeDAL();

            return DAL.SelectCostoEstandarByNumeroParte(numeroParte);
        }

        /// <summary>
        /// Copies both locations' data onto the notice. It then returns the id of the localized
        /// "TipoOperacion" entry whose sequence is 1 to 4, chosen from the program numbers, the
        /// countries and whether the destination is a fiscal precinct. It returns null when either
        /// location id is not positive or no rule matches.
        /// </summary>
        public Nullable<int> CalculateMovementNoticeOperationType(ref MovementNotice objMovementNotice)
        {
            if (objMovementNotice.IdOriginLocation > 0
             && objMovementNotice.IdDestinationLocation > 0
               )
            {
                Ubicacion Ori = new Ubicacion();
                Ubicacion Des = new Ubicacion();

                UbicacionBLL UBO = new UbicacionBLL(li);
                string NumPrgOrigen = "";
                string NumPrgDestino = "";
                Ori = UBO.Select(objMovementNotice.IdOriginLocation);
                Des = UBO.Select(objMovementNotice.IdDestinationLocation);

                // The program number of each side is the "Autorizacion" of its entity's customs
                // profile named "IMMEX". If several such rows exist, the last one wins; with none,
                // it stays an empty string.
                DataTable dtOrigen = clsEntidad.ConsultarPerfilesAduanerosXFiltros(SupplyTrack.Tools.ApplicationSettings.ConnectionString, Ori.IdEntidad, li.Culture, -1, "", DateTime.MinValue).Tables[0];
                DataTable dtDestino = clsEntidad.ConsultarPerfilesAduanerosXFiltros(SupplyTrack.Tools.ApplicationSettings.ConnectionString, Des.IdEntidad, li.Culture, -1, "", DateTime.MinValue).Tables[0];

                foreach (DataRow dr in dtOrigen.Rows)
                {
                    if (dr["NombrePerfil"].ToString() == "IMMEX")
                    {
                        NumPrgOrigen = dr["Autorizacion"].ToString();
                    }
                }

                foreach (DataRow dr in dtDestino.Rows)
                {
                    if (dr["NombrePerfil"].ToString() == "IMMEX")
                    {
                        NumPrgDestino = dr["Autorizacion"].ToString();
                    }
                }

                UbicacionFinder UbFOri = new UbicacionFinder();
                UbicacionFinder UbFDes = new UbicacionFinder();

                UbFOri.IdUbicacion = objMovementNotice.IdOriginLocation;
                UbFDes.IdUbicacion = objMovementNotice.IdDestinationLocation;
                // Each finder lookup must return at least one location, because the first result
                // supplies the entity number, RFC and company name.
                IList<Ubicacion> UbRsOrigen = UBO.Select(UbFOri);
                IList<Ubicacion> UbRsDestino = UBO.Select(UbFDes);
                objMovementNotice.OriginLocationNumeroUbicacion = Ori.NumeroUbicacion;
                objMovementNotice.OriginLocationNumeroEntidad = UbRsOrigen[0].NumeroEntidad;
                objMovementNotice.OriginLocationRFC = UbRsOrigen[0].RFC;
                objMovementNotice.OriginLocationProgramNumber = NumPrgOrigen;
                objMovementNotice.OriginLocationRazonSocial = UbRsOrigen[0].RazonSocial;
                objMovementNotice.OriginLocationDomicilio = Ori.Domicilio;
                objMovementNotice.OriginLocationIdCiudad = Ori.IdCiudad;
                objMovementNotice.OriginLocationIdEstado = Ori.IdEstado;
                objMovementNotice.OriginLocationIdPais = Ori.IdPais;
                objMovementNotice.OriginLocationCP = Ori.CP;

                objMovementNotice.DestinationLocationNumeroUbicacion = Des.NumeroUbicacion;
                objMovementNotice.DestinationLocationNumeroEntidad = UbRsDestino[0].NumeroEntidad;
                objMovementNotice.DestinationLocationRFC = UbRsDestino[0].RFC;
                objMovementNotice.DestinationLocationProgramNumber = NumPrgDestino;
                objMovementNotice.DestinationLocationRazonSocial = UbRsDestino[0].RazonSocial;
                objMovementNotice.DestinationLocationDomicilio = Des.Domicilio;
                objMovementNotice.DestinationLocationIdCiudad = Des.IdCiudad;
                objMovementNotice.DestinationLocationIdEstado = Des.IdEstado;
                objMovementNotice.DestinationLocationIdPais = Des.IdPais;
                objMovementNotice.DestinationLocationCP = Des.CP;

                int AlertId = -1;
                // Sequence 1 means both sides have the same non-empty program number, both are in
                // the same country, and the destination is not a fiscal precinct.
                if (!String.IsNullOrEmpty(NumPrgOrigen)
                    && !String.IsNullOrEmpty(NumPrgDestino)
                    && NumPrgOrigen == NumPrgDestino
                    && Ori.IdPais == Des.IdPais
                    && !Des.IsRecintoFiscal
                    )
                {
                    MovementNoticeLngBLL mnlBLL = new MovementNoticeLngBLL(li);
                    // The first active entry for the culture is used; a missing entry throws on
                    // the index.
                    AlertId = mnlBLL.Select(new MovementNoticeLng() { Type = "M", Category = "TipoOperacion", Sequence = "1", Culture = li.Culture, Active = true })[0].IdMovementNoticeLng;
                    return AlertId;

                }
                else if (!String.IsNullOrEmpty(NumPrgOrigen)
                           && NumPrgOrigen != NumPrgDestino
                           && Ori.IdPais == Des.IdPais
                           && !Des.IsRecintoFiscal
                           )
                {
                    // Sequence 2 means the origin has a program number that differs from the
                    // destination's, which may be empty, in the same country with a destination
                    // that is not a fiscal precinct. Example: origin "123" and destination "" land
                    // here.
                    MovementNoticeLngBLL mnlBLL = new MovementNoticeLngBLL(li);
                    AlertId = mnlBLL.Select(new MovementNoticeLng() { Type = "M", Category = "TipoOperacion", Sequence = "2", Culture = li.Culture, Active = true })[0].IdMovementNoticeLng;
                    return AlertId;
                }
                else if (Des.IsRecintoFiscal
                         && Ori.IdPais == Des.IdPais
                           )
                {
                    // Sequence 3 means the destination is a fiscal precinct in the same country,
                    // whatever the program numbers.
                    MovementNoticeLngBLL mnlBLL = new MovementNoticeLngBLL(li);
                    AlertId = mnlBLL.Select(new MovementNoticeLng() { Type = "M", Category = "TipoOperacion", Sequence = "3", Culture = li.Culture, Active = true })[0].IdMovementNoticeLng;
                    return AlertId;
                }
                else if (Ori.IdPais != Des.IdPais)
                {
                    // Sequence 4 means the two locations are in different countries. That check
                    // comes last, so the same-country tests above take precedence.
                    MovementNoticeLngBLL mnlBLL = new MovementNoticeLngBLL(li);
                    AlertId = mnlBLL.Select(new MovementNoticeLng() { Type = "M", Category = "TipoOperacion", Sequence = "4", Culture = li.Culture, Active = true })[0].IdMovementNoticeLng;
                    return AlertId;
                }

                // Left for same-country moves to a non-precinct destination when the origin has no
                // program number.
                return null;
            }
            return null;
        }

        public bool IsMovementNoticeModulated(int IdMovementNotice)
        {
            MovementNoticeDAL DAL = new MovementNoticeDAL();

            return DAL.IsMovementNoticeModulated(IdMovementNotice);
        }

        public void LiberarMercanciaMovementNotice(MovementNotice objMovementNotice)
        {
            MovementNoticeDAL DAL = new MovementNoticeDAL();

            DAL.LiberarMercanciaMovementNotice(objMovementNotice);
        }

        /// <summary>
        /// Joins the ids into one comma-separated string for the DAL. Example: [4, 9, 12] becomes
        /// "4,9,12", and an empty list sends an empty string. aux only marks whether an id has been
        /// written yet.
        /// </summary>
        public void updateMovementNoticeDate(IList<int> LstIdMovementNotice)
        {
            MovementNoticeDAL DAL = new MovementNoticeDAL();
            string Ids = string.Empty;
            int aux = 0;
            foreach (int id in LstIdMovementNotice)
            {
                if (aux > 0)
                    Ids = Ids + "," + id;
                else
                    Ids = Ids + id;
                aux++;
            }
            DAL.updateMovementNoticeDate(Ids); 
        }

        /// <summary>
        /// A negative prefix returns -1 without touching the database; zero and positive prefixes
        /// go to the DAL.
        /// </summary>
        public int SelectMaxFolioConsecutiveByIdCompanyPrefix(MovementNoticeNumberPattern param)
        {
            if (param.Prefix < 0)
                return -1;
            else
            {
                MovementNoticeDAL DAL = new MovementNoticeDAL();
                return DAL.SelectMaxFolioConsecutiveByIdCompanyPrefix(param);
            }
        }
    }
}
