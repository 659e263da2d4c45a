/*
 * Handles files attached to documents. It checks uploads against per-attachment-type rules, stores
 * the bytes through BinaryFileBLL, links the stored GUID to a document through AttachedFileDAL
 * records, and renders many document PDFs on request. An upload goes through these steps in order:
 * the bytes are loaded, images may be re-encoded, CanAttachFile checks the count limit and the
 * file-name pattern, invoice CFDI XML or payment files get an extra check, the binary is uploaded,
 * and an AttachFile overload resolves the document and attachment type ids and inserts the record.
 * The report methods map report files through HttpContext.Current.Server.MapPath, so they need a
 * live ASP.NET request.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using Brimelor.Shared.Enums;
using SupplyTrack.Tools;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.DAL;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data.SqlClient;
using System.IO;
using System.Data;
using SupplyTrack.FileFormats;
using System.Xml;
using SupplyTrack.WEB.Controls;
using SupplyTrack.WEB.UserControls;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using SupplyTrack.Clases;
using System.Web;
using System.Web.UI;
using System.Text.RegularExpressions;
using System.Text;
using SupplyTrack.Enums;
using System.Data.Common;

#endregion

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Every method builds its own DAL and BLL helpers for each call, and no fields are declared
    /// here. The li used throughout is the login info handed to the base constructor, and it
    /// supplies the culture, company id and login name for the lookups and inserts below.
    /// </summary>
    public class AttachedFileBLL : GenericBLL<AttachedFile, AttachedFileDAL, int, AttachedFileFinder>
    {
        /// <summary>
        /// The LoginInfo passed here goes to the base class and comes back as li whenever this
        /// class creates another BLL object, so every helper built later works for the same user,
        /// company and culture.
        /// </summary>
        public AttachedFileBLL(LoginInfo li)
            : base(li)
        {
            
        }

        /// <summary>
        /// Check if this doc can attach a file, checking the constraints (at this moment the upper limit of files that can be attached to this doc).
        /// The validation returns a boolean value
        /// </summary>
        /// <param name="docType"></param>
        /// <param name="docID"></param>
        /// <param name="attachType"></param>
        /// <returns></returns>
        public bool CanAttachFile(DocumentGeneralType docType, int docID, AttachmentTypeKey attachType, string fileName)
        {
            bool _bValidRegExFile = true;
            var atFinder = new AttachmentType();
            var atDAL = new AttachmentTypeDAL();
            var afFinder = new AttachedFile();
            var afDAL = new AttachedFileDAL();
            // docID is used directly as IdDocumentReference here. The int and AttachmentType
            // overloads instead translate (docType, docID) through
            // DocumentReferenceBLL.EnsureReference before counting, so the ids these overloads
            // expect differ.
            afFinder.IdDocumentReference = docID;
            afFinder.AttachedType_String = AttachmentTypeDocument.GetCode(attachType);
            afFinder.DocumentString = docType.ToString();
            // The count covers the files already attached for this reference, attachment type code
            // and document type name. The limit below compares against it.
            int attachedFiles = afDAL.SelectCurrentQtyFilesAttached(afFinder);
            atFinder.Type = AttachmentTypeDocument.GetCode(attachType);
            // atFinder is replaced by the row that holds the maximum count and the name pattern
            // for this type code. A null result means no rule applies, and the method returns true
            // without further checks.
            atFinder = atDAL.SelectAttachmentRegexMaximum(atFinder);
            if (atFinder != null)
            {
                // Reaching the limit returns false instead of throwing. With MaximumCount 3 and
                // three files already attached, 3 >= 3 gives false. With two files attached the
                // check passes. A null MaximumCount switches the limit off.
                if (atFinder.MaximumCount != null && attachedFiles >= atFinder.MaximumCount)
                    return _bValidRegExFile = false;
                if (atFinder.ValidationRegex != null)
                {
                    // A name that fails the stored pattern throws SupplyTrackValidationException
                    // with ValidationMessage exactly as stored. This overload has no fallback text
                    // when that message is empty.
                    Match oMatch = atFinder.ValidationRegex.Match(fileName);
                    if (!oMatch.Success)
                        throw new SupplyTrackValidationException(atFinder.ValidationMessage);
                }
            }
            return _bValidRegExFile;
        }

        /// <summary>
        /// Takes the numeric attachment type id. It maps the document to its reference through
        /// EnsureReference, counts that reference's files of this type, loads the type's rules by
        /// id, and applies the same false-at-limit and throw-on-pattern-mismatch behaviour as the
        /// key overload.
        /// </summary>
        public bool CanAttachFile(DocumentGeneralType docType, int docID, int attachType, string fileName)
        {
            bool _bValidRegExFile = true;
            var atFinder = new AttachmentType();
            var atDAL = new AttachmentTypeDAL();
            var afFinder = new AttachedFile();
            var afDAL = new AttachedFileDAL();
            DocumentReferenceBLL docRDAL = new DocumentReferenceBLL(li);
            DocumentReference docReference = new DocumentReference();

            // The count query is keyed by the reference id that EnsureReference returns, not by
            // docID itself.
            docReference = docRDAL.EnsureReference(docType, docID);
            afFinder.IdDocumentReference = docReference.IdDocumentReference;
            afFinder.IdAttachmentType = attachType;
            afFinder.DocumentString = ((DocumentGeneralType)docType).ToString();
            int attachedFiles = afDAL.SelectCurrentQtyFilesAttached(afFinder);
            atFinder.IdAttachmentType = attachType;
            atFinder = atDAL.SelectAttachmentRegexMaximum(atFinder);

            if (atFinder != null)
            {
                // Same limit rule as the key overload: false at or above MaximumCount, and no
                // limit when MaximumCount is null.
                if (atFinder.MaximumCount != null && attachedFiles >= atFinder.MaximumCount)
                    return _bValidRegExFile = false;
                if (atFinder.ValidationRegex != null)
                {
                    Match oMatch = atFinder.ValidationRegex.Match(fileName);
                    if (!oMatch.Success)
                    {
                        // When the type has a pattern but no message, the generic
                        // Message_validation resource becomes the exception text, so the user sees
                        // a generic text rather than an empty one.
                        if (string.IsNullOrEmpty(atFinder.ValidationMessage))
                        {
                            throw new SupplyTrackValidationException(Resources.LogMessages.Message_validation);
                        }
                        else
                        {
                            throw new SupplyTrackValidationException(atFinder.ValidationMessage);
                        }
                    }
                }
            }
            return _bValidRegExFile;
        }

        /// <summary>
        /// Check if this doc can attach a file, checking the constraints (at this moment the upper limit of files that can be attached to this doc).
        /// The validation returns a boolean value
        /// </summary>
        /// <param name="docType"></param>
        /// <param name="docID"></param>
        /// <param name="attachType"></param>
        /// <returns></returns>
        public bool CanAttachFile(DocumentGeneralType docType, int docID, AttachmentType attachType, string fileName)
        {
            // The upload paths use this overload. The AttachmentType object already carries its
            // pattern and message, so no attachment-type row is loaded and no maximum is compared.
            // Only a pattern mismatch stops the attach, and it does so by throwing.
            bool _bValidRegExFile = true;
            DocumentReferenceBLL docRDAL = new DocumentReferenceBLL(li);
            var afFinder = new AttachedFile();
            var afDAL = new AttachedFileDAL();
            afFinder.DocumentID = docID;
            afFinder.AttachedType_String = attachType.TypeKey_String;
            afFinder.DocumentString = docType.ToString();
            // As in the int overload, the reference id comes from EnsureReference. DocumentID and
            // the type key string are also filled on the finder before the count query runs.
            afFinder.IdDocumentReference = docRDAL.EnsureReference(docType, docID).IdDocumentReference;
            int attachedFiles = afDAL.SelectCurrentQtyFilesAttached(afFinder);
            if (attachType != null)
            {
                // A type without a pattern accepts every name. The method returns true whenever it
                // does not throw, so callers that ignore the result still get the pattern check
                // through the exception.
                if (attachType.ValidationRegex != null)
                {
                    Match oMatch = attachType.ValidationRegex.Match(fileName);
                    if (!oMatch.Success)
                    {
                        if (string.IsNullOrEmpty(attachType.ValidationMessage))
                        {
                            throw new SupplyTrackValidationException(Resources.LogMessages.Message_validation);
                        }
                        else
                        {
                            throw new SupplyTrackValidationException(attachType.ValidationMessage);
                        }
                    }
                }
            }
            return _bValidRegExFile;
        }

        /// <summary>
        /// Atacha un archivo a un documento y valida la cantidad máxima de archivos para un mismo atipo
        /// </summary>
        /// <param name="_DocType"></param>
        /// <param name="_IdDoc"></param>
        /// <param name="_AttachType"></param>
        /// <param name="_File"></param>
        /// <param name="_Description"></param>
        /// <returns></returns>
        public bool AttachFile(DocumentGeneralType _DocType, int _IdDoc, AttachmentType _AttachType, HttpPostedFile _File, string _Description)
        {
            // fileData ends up holding the bytes that are checked and stored. The image branches
            // below may replace it with re-encoded bytes before anything is uploaded.
            byte[] fileData = null;

            // Load file binary data
            using (var _br = new BinaryReader(_File.InputStream))
            {
                // The reader takes exactly ContentLength bytes. Disposing it also closes the
                // request's InputStream, so the upload cannot be read again after this block.
                fileData = _br.ReadBytes(_File.ContentLength);
            }

            // ext is the extension without its dot, and its case is kept. "photo.JPG" gives "JPG",
            // which skips both image branches, and an extensionless name gives the empty string.
            string ext = Path.GetExtension(_File.FileName).Replace(".", "");

            // JPEG and BMP uploads are re-encoded as JPEG by CreateThumbnail, with LargestSide set
            // to the image's own larger side, so the pixel size stays the same. A 4000x3000 photo
            // gets LargestSide 4000 and comes back 4000x3000. BMP bytes therefore end up stored as
            // JPEG data under the original name.
            if (ext == "jpeg" || ext == "jpg" || ext == "bmp")
            {
                MemoryStream SourceMemoryStream = new MemoryStream(fileData);
                // This bitmap only supplies Width and Height for the call. CreateThumbnail decodes
                // the bytes again from its own stream.
                Bitmap SourceBitMap = new Bitmap(SourceMemoryStream);
                fileData = CreateThumbnail(fileData, SourceBitMap.Width > SourceBitMap.Height ? SourceBitMap.Width : SourceBitMap.Height);

            }
            else if (ext == "png")
            {
                // PNG uploads become JPEG bytes at quality 80. fileName keeps its .png extension,
                // and the content type from the request is stored unchanged.
                fileData = CreateThumbnailPng(fileData);
            }

            var binaryFileBll = new BinaryFileBLL(li);
            var afinfo = new AttachedFile();

            // Only the last segment of the name the client sent is kept. That same name is checked
            // against the type's pattern, stored on the record and passed to every upload below.
            string fileName = Path.GetFileName(_File.FileName);
            // Every upload in this method reads from this one stream over the final bytes,
            // including the copies made for related pedimentos.
            MemoryStream _File_To_Saved = new MemoryStream(fileData);

            // Check if this doc can attach a file, checking the constraints (for this moment the upper limit of files that can be attached to this doc)
            CanAttachFile(_DocType, _IdDoc, _AttachType, fileName);
            
            // CanAttachFile has already run by this point, before anything is stored. Only its
            // exception matters here, because the boolean it returns is not kept, so reaching the
            // file limit does not stop this upload.
            Guid InsertedFile;
            //Valida que invoice venga en el documento 

            
            InvoiceCFDBLL XmlCFdi = new InvoiceCFDBLL(li);
            Guid fGuid;
            List<string> lstErrors = new List<string>();
            // For invoice documents whose attachment type is CFDI, the XML must pass ValidateCFDI
            // for this invoice. It is parsed from a separate stream over the same bytes, which
            // leaves the upload stream's position untouched.
            if (Document.isInvoice(_DocType) && _AttachType.IsCFDI)
            {
                MemoryStream _File_To_Saved_Temp = new MemoryStream(fileData);
                XmlDocument xmlC = new XmlDocument();
                // With XmlResolver cleared, the parser does not fetch external DTDs or entities
                // that the uploaded XML refers to.
                xmlC.XmlResolver = null;
                // A file that is not well-formed XML makes Load throw XmlException before
                // ValidateCFDI runs, and that exception leaves this method as is.
                xmlC.Load(_File_To_Saved_Temp);
                // On success, InsertCFDITemp stores the CFDI for li's company, and the new id is
                // linked to this invoice. Both writes happen before the file itself is uploaded.
                if (XmlCFdi.ValidateCFDI(_IdDoc, xmlC, lstErrors))
                {
                    InvoiceCFDBLL cfbc = new InvoiceCFDBLL(li);
                    int idInvoiceCFD = cfbc.InsertCFDITemp(xmlC, li.IdCompany);
                    cfbc.UpdateInvoiceCFDDEtailLinkedInvoice(idInvoiceCFD, _IdDoc);           
                }
                else
                {
                    // Each collected message is followed by "<br>", so errors "A" and "B" become
                    // "A<br>B<br>" in the exception text, which is meant for HTML display.
                    string errors = string.Empty;
                    foreach (string error in lstErrors)
                    {
                        errors += error +"<br>";
                    }
                    throw new SupplyTrackValidationException(errors);
                }               
            }
            else if (Document.GetCode(_DocType) == "GALDARIO" && _AttachType.IsPaymentFile)
            {
                var idEntityToFind = new EntidadFinder
                {
                    IdEntidad = li.IdCompany
                };
                var entityBll = new EntidadBLL(li);
                var entities = entityBll.SelectentityById(idEntityToFind);

                if (entities != null)
                {
                    var streamToSaveTemp = new MemoryStream(fileData);
                    var streamReaderTemp = new StreamReader(streamToSaveTemp);

                    var _settingsbll = new SettingsBLL(li);
                    bool cecpActive = _settingsbll.SelectIsPECEactiveByIdCompany(li.IdCompany);

                    // PaymentFile gets the full client file name, not the trimmed fileName, plus a
                    // reader over its own copy of the bytes. It also gets the company's PECE
                    // setting as its last argument.
                    var payFile = new PaymentFile(_File.FileName, streamReaderTemp, new Brimelor.Shared.Tools.ResultMessages(), cecpActive);
                    // The file must name exactly one RFC, and it must equal the RFC of the first
                    // entity returned. Zero or several RFCs fail too. A failure first calls
                    // PedimentoBLL.InvalidPaymentFileException with li.Login and this document id,
                    // then throws the PaymentInvalid text.
                    var rfcs = payFile.GetRFCs();
                    string errors = string.Empty;

                    //Validate if RFC is valid
                    if (rfcs.Count != 1 || rfcs[0] != entities[0].RFC)
                    {
                        PedimentoBLL pedimento = new PedimentoBLL(li);
                        pedimento.InvalidPaymentFileException(li.Login, _IdDoc);

                        errors = Resources.SupplyTrack.PaymentInvalid;
                        throw new SupplyTrackValidationException(errors);
                    }

                    //Relate the file with every other pedimento named in the payment file
                    var pedimentoFinder = new PedimentoFinder();
                    // Every request and every response line is looked up by pedimento number,
                    // patente and aduana. Each matching pedimento other than the current document
                    // gets the file uploaded again through getFileGUID and linked through Attach.
                    AttachmentType paymentAttachType = _AttachType;
                    PedimentoDAL pedimentoDal = new PedimentoDAL();
                    foreach (PaymentFileRequest request in payFile.Requests)
                    {
                        // The single finder is reused across iterations. All three search fields
                        // are overwritten before each query, so no value carries over from the
                        // previous line.
                        pedimentoFinder.NumeroPedimento = request.NumeroDocumento;
                        pedimentoFinder.Patente = request.PatenteAduanal;
                        pedimentoFinder.Aduana = request.Aduana;

                        foreach (Pedimento pedimentoFound in pedimentoDal.SelectPedimentoByNumeroPatenteAduana(pedimentoFinder))
                        {
                            int idPedimentoFound = pedimentoFound.IdPrepedimento;
                            // The current document is skipped here because it gets its own record
                            // after both loops, through the main upload.
                            if (idPedimentoFound != _IdDoc)
                            {
                                fGuid = getFileGUID(_File_To_Saved, fileName, _File.ContentType);
                                Attach(fGuid, _Description, idPedimentoFound, fileName, _DocType, paymentAttachType);
                            }
                        }
                    }

                    // Responses are handled exactly like requests. A pedimento named in both lists
                    // goes through both loops, and the duplicate check inside AttachFile decides
                    // whether the second record is inserted.
                    foreach (PaymentFileResponse response in payFile.Responses)
                    {
                        pedimentoFinder.NumeroPedimento = response.NumeroDocumento;
                        pedimentoFinder.Patente = response.PatenteAduanal;
                        pedimentoFinder.Aduana = response.Aduana;

                        foreach (Pedimento pedimentoFound in pedimentoDal.SelectPedimentoByNumeroPatenteAduana(pedimentoFinder))
                        {
                            int idPedimentoFound = pedimentoFound.IdPrepedimento;
                            if (idPedimentoFound != _IdDoc)
                            {
                                fGuid = getFileGUID(_File_To_Saved, fileName, _File.ContentType);
                                Attach(fGuid, _Description, idPedimentoFound, fileName, _DocType, paymentAttachType);
                            }
                        }
                    }
                }
            }

            //Guarda el Binary File 
            InsertedFile = binaryFileBll.UploadFile(_File_To_Saved, fileName, _File.ContentType);

            // The main upload's GUID is linked to _IdDoc through DocumentID. The related
            // pedimentos above were linked through IdDocumentReference by Attach.
            afinfo.gFileGuid = InsertedFile;
            afinfo.Description = _Description;
            afinfo.DocumentID = _IdDoc;
            // The method returns the AttachFile result. It is false when the duplicate query finds
            // an existing record, which happens after the binary has already been uploaded, and
            // true after an insert.
            afinfo.FileName = fileName;

            // Save the file and attach it to the corresponding order
            return AttachFile(_DocType, _AttachType, afinfo);
        }

        /// <summary>
        /// Re-encodes any image that GDI+ can read as JPEG at quality 80, without resizing. The
        /// JPEG codec is found by matching its format GUID, and First throws
        /// InvalidOperationException if nothing matches. JPEG has no alpha channel, so transparency
        /// is not kept.
        /// </summary>
        public byte[] CreateThumbnailPng(byte[] inputBytes)
        {
            byte[] returnValue;
            // Encoder.Quality takes values from 0 to 100, and 80 is passed as the single encoder
            // parameter.
            int quality = 80;

            using (var inputStream = new MemoryStream(inputBytes))
            {
                // Image.FromStream needs its source stream to stay open while the image is used.
                // The outer using block keeps inputStream alive until the save has finished.
                var png = Image.FromStream(inputStream);
                var encoder = ImageCodecInfo.GetImageDecoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
                var encParams = new EncoderParameters(1);
                encParams.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);

                using (var ms = new MemoryStream())
                {
                    png.Save(ms, encoder, encParams);
                    returnValue = ms.ToArray();
                }
            }

            return returnValue;
        }


        /// <summary>
        /// Scales an image so its longer side equals LargestSide, keeping the aspect ratio, and
        /// returns it as JPEG bytes with default encoder settings. For example, 1200x800 with
        /// LargestSide 600 takes the width branch with ratio 0.5 and gives 600x400. 800x1200 gives
        /// 400x600.
        /// </summary>
        public byte[] CreateThumbnail(byte[] PassedImage, int LargestSide)
        {
            byte[] returnedThumbnail;

            using (MemoryStream startMemoryStream = new MemoryStream(), newMemoryStream = new MemoryStream())
            {
                // Write the starting Content.Length bytes of the image to the memory stream to get 
                // the image as a stream. 
                startMemoryStream.Write(PassedImage, 0, PassedImage.Length);

                // Create the image off of the memory stream holding the bytes of the image. 
                Bitmap newBitmap = new Bitmap(startMemoryStream);

                // Set the new height and width; does not allow for 0 value 
                int newHeight, newWidth;

                // A square image takes the else branch, so both sides become LargestSide. The int
                // cast truncates the shorter side: 1000x333 at 100 gives 33.3, which is stored as
                // 33.
                if (newBitmap.Height > newBitmap.Width) //Alto
                {
                    newHeight = LargestSide;

                    double ratio = LargestSide / (double)newBitmap.Height;
                    newWidth = (int)(ratio * newBitmap.Width);
                }
                else //Ancho
                {
                    newWidth = LargestSide;

                    double ratio = LargestSide / (double)newBitmap.Width;
                    // A very thin image can truncate to zero. For example, 3000x2 at 100 gives a
                    // height of 0, and the Bitmap constructor then throws ArgumentException.
                    newHeight = (int)(ratio * newBitmap.Height);
                }

                // Create a new bitmap based on the new height and width for 
                // the resized thumbnail. 
                Bitmap newThumbnailBitmap = new Bitmap(newWidth, newHeight);
                newThumbnailBitmap = ResizeImage(newBitmap, newWidth, newHeight);

                // Save the Bitmap as a jpeg to the newMemoryStream, get the binary array, and 
                // return the binary array for processing. 
                newThumbnailBitmap.Save(newMemoryStream, System.Drawing.Imaging.ImageFormat.Jpeg);
                returnedThumbnail = newMemoryStream.ToArray();
            }

            // Return the binary array for the thumbnail. 
            return returnedThumbnail;
        }

        /// <summary>
        /// Creates a new bitmap with the new information inside it.
        /// </summary>
        /// <param name="image">The original image.</param>
        /// <param name="width">The width of the new image.</param>
        /// <param name="height">The height of the new image.</param>
        /// <returns>The new image as a bitmap.</returns>
        private Bitmap ResizeImage(Bitmap image, int width, int height)
        {
            // DrawImage maps the whole source rectangle onto the target rectangle, so the scaling
            // uses the Graphics object's default interpolation. The new bitmap uses the default
            // 32-bit ARGB pixel format.
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.DrawImage(image, new Rectangle(0, 0, width, height),
                    new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
            }

            return bitmap;
        }

        //Insert archivo al binary file y obtiene el Guid
        public Guid getFileGUID(MemoryStream _File_To_Saved, string fileName, string ContentType)
        {
            // Each call runs a fresh UploadFile on the given stream. The payment-file loops call
            // it once for each related pedimento found.
            BinaryFileBLL binaryFileBll = new BinaryFileBLL(li);

            return binaryFileBll.UploadFile(_File_To_Saved, fileName, ContentType);
        }

        /// <summary>
        /// Byte-array version of the HttpPostedFile upload. It has the same pattern check, CFDI and
        /// payment-file handling and final link, but no image re-encoding. It returns the GUID of
        /// the main upload rather than whether the link was inserted.
        /// </summary>
        public Guid AttachFile(DocumentGeneralType _DocType, int _IdDoc, AttachmentType _AttachType, byte[] fileData, string _Description, string FileName, string ContentType)
        {
            BinaryFileBLL binaryFileBll = new BinaryFileBLL(li);
            var afinfo = new AttachedFile();

            // FileName may include a path. Only its last segment is checked and stored, while
            // PaymentFile below gets FileName as given.
            string fileName = Path.GetFileName(FileName);
            MemoryStream _File_To_Saved = new MemoryStream(fileData);

            // Check if this doc can attach a file, checking the constraints (for this moment the upper limit of files that can be attached to this doc)
            CanAttachFile(_DocType, _IdDoc, _AttachType, fileName);

            Guid fGuid;
            InvoiceCFDBLL XmlCFdi = new InvoiceCFDBLL(li);

            List<string> lstErrors = new List<string>();
            if (Document.isInvoice(_DocType) && _AttachType.IsCFDI)
            {
                MemoryStream _File_To_Saved_Temp = new MemoryStream(fileData);
                XmlDocument xmlC = new XmlDocument();
                xmlC.XmlResolver = null;
                // XML that is not well-formed throws XmlException here, before ValidateCFDI, and
                // nothing has been stored at that point.
                xmlC.Load(_File_To_Saved_Temp);
                // When validation succeeds, the CFDI is inserted for li's company and linked to
                // this invoice, as in the HttpPostedFile overload. When it fails, the joined
                // "<br>" messages are thrown.
                if (XmlCFdi.ValidateCFDI(_IdDoc, xmlC, lstErrors))
                { 
                    InvoiceCFDBLL cfbc = new InvoiceCFDBLL(li);
                    int idInvoiceCFD = cfbc.InsertCFDITemp(xmlC, li.IdCompany);
                    cfbc.UpdateInvoiceCFDDEtailLinkedInvoice(idInvoiceCFD, _IdDoc);
                }
                else
                {
                    string errors = string.Empty;
                    foreach (string error in lstErrors)
                    {
                        errors += error +"<br>";
                    }
                    throw new SupplyTrackValidationException(errors);
                }
            }
            else if (Document.GetCode(_DocType) == "GALDARIO" && _AttachType.IsPaymentFile)
            {
                // The company entity for li.IdCompany drives the RFC check. When no entity is
                // returned, payment-file checks and related links are skipped entirely.
                var idEntityToFind = new EntidadFinder
                {
                    IdEntidad = li.IdCompany
                };
                var entityBll = new EntidadBLL(li);
                var entities = entityBll.SelectentityById(idEntityToFind);

                if (entities != null)
                {
                    var _stream = new MemoryStream(fileData);
                    var reader = new StreamReader(_stream);

                    var _settingsbll = new SettingsBLL(li);
                    bool cecpActive = _settingsbll.SelectIsPECEactiveByIdCompany(li.IdCompany);

                    var payFile = new PaymentFile(FileName, reader, new Brimelor.Shared.Tools.ResultMessages(), cecpActive);

                    var rfcs = payFile.GetRFCs();

                    string errors = string.Empty;
                    // The file must yield exactly one RFC, and it must equal the first entity's
                    // RFC. Otherwise the invalid payment file is recorded for this document and
                    // PaymentInvalid is thrown.
                    if (rfcs.Count != 1 || rfcs[0] != entities[0].RFC)
                    {
                        PedimentoBLL pedimento = new PedimentoBLL(li);
                        pedimento.InvalidPaymentFileException(li.Login, _IdDoc);

                        errors = string.Empty;
                        errors = Resources.SupplyTrack.PaymentInvalid;
                        throw new SupplyTrackValidationException(errors);
                    }

                    //Search any possible pedimentos using the FINDER without Culture (returns 1 pedimento)
                    var Finderobj = new PedimentoFinder();
                    // The loops below repeat the related-pedimento linking of the HttpPostedFile
                    // overload. One finder serves both requests and responses, and the current
                    // document is skipped.
                    AttachmentType _AttachType2 = _AttachType;
                    PedimentoDAL dal = new PedimentoDAL();
                    foreach (PaymentFileRequest req in payFile.Requests)
                    {
                        //Load fields on the finder
                        Finderobj.NumeroPedimento = req.NumeroDocumento;
                        Finderobj.Patente = req.PatenteAduanal;
                        Finderobj.Aduana = req.Aduana;

                        //Search
                        foreach (Pedimento item in dal.SelectPedimentoByNumeroPatenteAduana(Finderobj))
                        {
                            int IdDocument = item.IdPrepedimento;
                            if(IdDocument != _IdDoc)
                            {
                                fGuid = getFileGUID(_File_To_Saved, fileName, ContentType);
                                Attach(fGuid ,_Description, IdDocument, fileName, _DocType, _AttachType2);
                            }
                        }
                    }

                    foreach (PaymentFileResponse req in payFile.Responses)
                    {
                        //Load fields on the finder
                        Finderobj.NumeroPedimento = req.NumeroDocumento;
                        Finderobj.Patente = req.PatenteAduanal;
                        Finderobj.Aduana = req.Aduana;

                        //Search
                        foreach (Pedimento item in dal.SelectPedimentoByNumeroPatenteAduana(Finderobj))
                        {
                            int IdDocument = item.IdPrepedimento;
                            if (IdDocument != _IdDoc)
                            {
                                fGuid = getFileGUID(_File_To_Saved, fileName, ContentType);
                                Attach(fGuid, _Description, IdDocument, fileName, _DocType, _AttachType2);
                            }
                        }
                    }
                }
            }

            // The main upload happens after all checks and related links. The boolean from
            // AttachFile is ignored, so the new GUID is returned even when the duplicate check
            // prevented the insert.
            Guid fileGUID = binaryFileBll.UploadFile(_File_To_Saved, fileName, ContentType);
            afinfo.gFileGuid = fileGUID;
            afinfo.Description = _Description;
            afinfo.DocumentID = _IdDoc;
            afinfo.FileName = fileName;
            AttachFile(_DocType, _AttachType, afinfo);

            return fileGUID;
        }

        /// <summary>
        /// Builds the record for a related document and links it through IdDocumentReference rather
        /// than DocumentID. It then passes the record to the AttachmentType overload of AttachFile,
        /// which sets the remaining ids and applies the duplicate check.
        /// </summary>
        public void Attach(Guid fileGid, string _Description, int _IdDoc, string fileName, DocumentGeneralType _DocType, AttachmentType _AttachType)
        {
            var afinfo = new AttachedFile();
            afinfo.gFileGuid = fileGid;
            afinfo.Description = _Description;
            afinfo.IdDocumentReference = _IdDoc;
            afinfo.FileName = fileName;

            AttachFile(_DocType, _AttachType, afinfo);
        }

        /// <summary>
        /// Associates a file to a particular fileentity
        /// </summary>
        /// <param name="docType"></param>
        /// <param name="attachType"></param>
        /// <param name="objAttachedFile"></param>
        public bool AttachFile(DocumentGeneralType docType, AttachmentType attachType, AttachedFile objAttachedFile)
        {
            // Completes and inserts an attachment record. The document type is found by the enum
            // name and li.Culture, and the attachment type id comes from the passed object. The
            // record is marked active, and the binary database name is copied from the application
            // settings. A null documentType makes the IdDocumentType assignment throw
            // NullReferenceException.
            var afDAL = new AttachedFileDAL();
            var dtBLL = new DocumentTypeBLL(li);
            var docType_mlo = new MLDDocumentType();
            var atFinder = new AttachmentTypeFinder();
            var atDAL = new AttachmentTypeDAL();
            docType_mlo.Code = docType.ToString();
            docType_mlo.Culture = li.Culture;
            var documentType = dtBLL.SelectDocumentType(docType_mlo);

            objAttachedFile.IdAttachmentType = attachType.IdAttachmentType;
            objAttachedFile.IdDocumentType = documentType.IdDocumentType;
            objAttachedFile.Active = true;
            AppSettingsBLL asbll = new AppSettingsBLL(li);
            // DatabaseBinaryFileName is set on the record before the record reaches both the
            // duplicate query and the insert.
            objAttachedFile.DatabaseBinaryFileName = asbll.GetValueString("DatabaseBinaryFileName");

            // The record is inserted only when SelectAttachedFileRepeatXIdDocument finds no match.
            // True means a row was written. False means a match already existed and nothing
            // changed.
            if (afDAL.SelectAttachedFileRepeatXIdDocument(objAttachedFile) == null)
            {
                afDAL.InsertAttachedFile(objAttachedFile);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// The binary database name is copied onto the caller's object before the DAL delete runs,
        /// so the argument comes back changed.
        /// </summary>
        public void DeleteAllAttachedFile(AttachedFile objAttachedFile)
        {
            var afDAL = new AttachedFileDAL();
            AppSettingsBLL asbll = new AppSettingsBLL(li);
            objAttachedFile.DatabaseBinaryFileName =  asbll.GetValueString("DatabaseBinaryFileName");
            afDAL.DeleteAllAttachedFile(objAttachedFile);
        }

        /// <summary>
        /// Associates a file to a particular fileentity
        /// </summary>
        /// <param name="docType"></param>
        /// <param name="attachType"></param>
        /// <param name="objAttachedFile"></param>
        public void AttachFile(DocumentGeneralType docType, AttachmentTypeKey attachType, AttachedFile objAttachedFile)
        {
            // Key-based variant. The attachment type is found by the enum name used as its key,
            // and the record is inserted with no duplicate check and without setting
            // DatabaseBinaryFileName. A key or document code without a row makes the id
            // assignments throw NullReferenceException.
            var afDAL = new AttachedFileDAL();
            var dtBLL = new DocumentTypeBLL(li);
            var docType_mlo = new MLDDocumentType();
            AttachmentTypeFinder _Finder = new AttachmentTypeFinder();
            AttachmentTypeDAL atType = new AttachmentTypeDAL();

            docType_mlo.Code = docType.ToString();
            docType_mlo.Culture = li.Culture;
            var documentType = dtBLL.SelectDocumentType(docType_mlo);
            _Finder.Key = attachType.ToString();
            var _AttachmentType = atType.SelectAttachmentTypeByKey(_Finder);


            objAttachedFile.IdAttachmentType = _AttachmentType.IdAttachmentType;
            objAttachedFile.IdDocumentType = documentType.IdDocumentType;
            objAttachedFile.Active = true;

            afDAL.InsertAttachedFile(objAttachedFile);
        }

        /// <summary>
        /// Associates a file to a particular fileentity
        /// </summary>
        /// <param name="docType"></param>
        /// <param name="attachType"></param>
        /// <param name="objAttachedFile"></param>
        public void AttachFile(string docType, string attachType, AttachedFile objAttachedFile)
        {
            // String-based variant used by the web-service import. When either the document type
            // lookup or the attachment type lookup returns null, nothing is inserted and no error
            // is raised, and the void result does not show whether a row was written.
            var afDAL = new AttachedFileDAL();
            var dtBLL = new DocumentTypeBLL(li);
            var docType_mlo = new MLDDocumentType();
            AttachmentTypeFinder _Finder = new AttachmentTypeFinder();
            AttachmentTypeDAL atType = new AttachmentTypeDAL();
            docType_mlo.Code = docType;
            docType_mlo.Culture = li.Culture;
            var documentType = dtBLL.SelectDocumentType(docType_mlo);
            _Finder.Key = attachType;
            var _AttachmentType = atType.SelectAttachmentTypeByKey(_Finder);


            if (documentType != null && _AttachmentType != null)
            {
                objAttachedFile.IdAttachmentType = _AttachmentType.IdAttachmentType;
                objAttachedFile.IdDocumentType = documentType.IdDocumentType;
                objAttachedFile.Active = true;
                afDAL.InsertAttachedFile(objAttachedFile);
            }
        }

        public void TryAttachFile(DocumentGeneralType docType, int docID, AttachmentTypeKey attachType, int fileID)
        {
        }

        public void TryAttachFile(string docType, int docID, string attachType, int fileID)
        {
        }

        public bool HasFullDocumentation(DocumentGeneralType docType, int docID)
        {
            bool info = true;
            return info;
        }

        public bool HasFullDocumentation(string docType, int docID)
        {
            bool info = true;
            return info;
        }

        /// <summary>
        /// retrieves a list of all the attached files to a specific doc
        /// </summary>
        /// <param name="Finder"></param>
        /// <returns></returns>
        public IList<AttachedFile> SelectAttachedFilesDocument(AttachedFileFinder Finder)
        {
            // The finder is changed in place. Its DatabaseBinaryFileName is overwritten with the
            // application setting before the DAL query sees it.
            var afDAL = new AttachedFileDAL();
            AppSettingsBLL asbll = new AppSettingsBLL(li);
            Finder.DatabaseBinaryFileName = asbll.GetValueString("DatabaseBinaryFileName");
            return afDAL.SelectAttachedFilesDocument(Finder);
        }

        /// <summary>
        /// Follows the same pattern as SelectAttachedFilesDocument: the setting is copied onto the
        /// finder, then the DAL query runs.
        /// </summary>
        public IList<AttachedFile> SelecteDocumentManifestacionValor(AttachedFileFinder Finder)
        {
            var afDAL = new AttachedFileDAL();
            AppSettingsBLL asbll = new AppSettingsBLL(li);

            Finder.DatabaseBinaryFileName = asbll.GetValueString("DatabaseBinaryFileName");

            return afDAL.SelecteDocumentManifestacionValor(Finder);
        }

        /// <summary>
        /// retrieves a list of all the attached files to a specific invoice
        /// </summary>
        /// <param name="Finder"></param>
        /// <returns></returns>
        public IList<AttachedFile> SelectAttachedFilesDocumentByInvoice(AttachedFileFinder Finder)
        {
            // Unlike the sibling queries, this one passes the finder on without setting
            // DatabaseBinaryFileName, so the DAL sees whatever value the caller left there.
            var afDAL = new AttachedFileDAL();
            AppSettingsBLL asbll = new AppSettingsBLL(li);
            return afDAL.SelectAttachedFilesDocumentByInvoice(Finder);
        }

        /// <summary>
        /// retrieves a list of all the attached files to a specific eventMAnagemen
        /// </summary>  
        public IList<AttachedFile> SelectDocsFromEvents(IList<EventManagement> p_lstEvents)
        {
            // Collects the files of every document an event refers to. Each id above zero triggers
            // one SelectAttachedFilesDocument query, in the order order, invoice, BL, cargo
            // release, YMS, WMS, prepedimento. Results are appended per event without removing
            // duplicates. An empty event list returns an empty list.
            IList<AttachedFile> infoDoc = new List<AttachedFile>();
            IList<AttachedFile> listDocumentos;
            AttachedFileFinder obFind;
            MLDDocumentType mtpDocType;
            string codeDoctype = string.Empty;
            foreach (EventManagement item in p_lstEvents)
            {
                // For orders and invoices, typeOrderInvoice picks the document code from the
                // stored record. The other kinds use a fixed DocumentGeneralType name.
                codeDoctype = string.Empty;
                //Order
                if (item.IdOrder > 0)
                {
                    listDocumentos = new List<AttachedFile>();
                    obFind = new AttachedFileFinder();
                    mtpDocType = new MLDDocumentType();
                    codeDoctype = typeOrderInvoice(item.IdOrder, "Order");
                    mtpDocType = GetTypeDoc(codeDoctype);
                    // When the code resolves to no document type, IdDocumentType keeps the
                    // finder's default, and the query still runs with the document id, culture and
                    // code string.
                    if (mtpDocType != null)
                        obFind.IdDocumentType = mtpDocType.IdDocumentType;
                    obFind.Culture = li.Culture;
                    obFind.DocumentID = item.IdOrder;
                    obFind.documentType_String = codeDoctype;
                    listDocumentos = SelectAttachedFilesDocument(obFind);
                    foreach (AttachedFile item2 in listDocumentos)
                    {
                        infoDoc.Add(item2);
                    }
                }
                //Invoice
                if (item.IdInvoice > 0)
                {
                    listDocumentos = new List<AttachedFile>();
                    obFind = new AttachedFileFinder();
                    mtpDocType = new MLDDocumentType();
                    codeDoctype = typeOrderInvoice(item.IdInvoice, "Invoice");
                    mtpDocType = GetTypeDoc(codeDoctype);
                    if (mtpDocType != null)
                        obFind.IdDocumentType = mtpDocType.IdDocumentType;
                    obFind.Culture = li.Culture;
                    obFind.DocumentID = item.IdInvoice;
                    obFind.documentType_String = codeDoctype;
                    listDocumentos = SelectAttachedFilesDocument(obFind);
                    foreach (AttachedFile item2 in listDocumentos)
                    {
                        infoDoc.Add(item2);
                    }
                }

                //BL
                if (item.IdBL > 0)
                {
                    listDocumentos = new List<AttachedFile>();
                    obFind = new AttachedFileFinder();
                    mtpDocType = new MLDDocumentType();
                    // The BillOfLanding enum name is the document code here. The blocks for cargo
                    // release, YMS, WMS and prepedimento below follow the same pattern with their
                    // own enum names.
                    codeDoctype = DocumentGeneralType.BillOfLanding.ToString();
                    mtpDocType = GetTypeDoc(codeDoctype);
                    if (mtpDocType != null)
                        obFind.IdDocumentType = mtpDocType.IdDocumentType;
                    obFind.Culture = li.Culture;
                    obFind.DocumentID = item.IdBL;
                    obFind.documentType_String = codeDoctype;
                    listDocumentos = SelectAttachedFilesDocument(obFind);
                    foreach (AttachedFile item2 in listDocumentos)
                    {
                        infoDoc.Add(item2);
                    }
                }

                //CargoR
                if (item.IdCargoRelease > 0)
                {
                    listDocumentos = new List<AttachedFile>();
                    obFind = new AttachedFileFinder();
                    mtpDocType = new MLDDocumentType();
                    codeDoctype = DocumentGeneralType.CargoRelease.ToString();
                    mtpDocType = GetTypeDoc(codeDoctype);
                    if (mtpDocType != null)
                        obFind.IdDocumentType = mtpDocType.IdDocumentType;
                    obFind.Culture = li.Culture;
                    obFind.DocumentID = item.IdCargoRelease;
                    obFind.documentType_String = codeDoctype;
                    listDocumentos = SelectAttachedFilesDocument(obFind);
                    foreach (AttachedFile item2 in listDocumentos)
                    {
                        infoDoc.Add(item2);
                    }
                }

                //YMS
                if (item.IdYMS > 0)
                {
                    listDocumentos = new List<AttachedFile>();
                    obFind = new AttachedFileFinder();
                    mtpDocType = new MLDDocumentType();
                    codeDoctype = DocumentGeneralType.YMSMovement.ToString();
                    mtpDocType = GetTypeDoc(codeDoctype);
                    if (mtpDocType != null)
                        obFind.IdDocumentType = mtpDocType.IdDocumentType;
                    obFind.Culture = li.Culture;
                    obFind.DocumentID = item.IdYMS;
                    obFind.documentType_String = codeDoctype;
                    listDocumentos = SelectAttachedFilesDocument(obFind);
                    foreach (AttachedFile item2 in listDocumentos)
                    {
                        infoDoc.Add(item2);
                    }
                }

                //WMS
                if (item.IdWMS > 0)
                {
                    listDocumentos = new List<AttachedFile>();
                    obFind = new AttachedFileFinder();
                    mtpDocType = new MLDDocumentType();
                    codeDoctype = DocumentGeneralType.WarehouseEntry.ToString();
                    mtpDocType = GetTypeDoc(codeDoctype);
                    if (mtpDocType != null)
                        obFind.IdDocumentType = mtpDocType.IdDocumentType;
                    obFind.Culture = li.Culture;
                    obFind.DocumentID = item.IdWMS;
                    obFind.documentType_String = codeDoctype;
                    listDocumentos = SelectAttachedFilesDocument(obFind);
                    foreach (AttachedFile item2 in listDocumentos)
                    {
                        infoDoc.Add(item2);
                    }
                }

                //Prepediment
                if (item.IdPrepediment > 0)
                {
                    listDocumentos = new List<AttachedFile>();
                    obFind = new AttachedFileFinder();
                    mtpDocType = new MLDDocumentType();
                    codeDoctype = DocumentGeneralType.Pedimento.ToString();
                    mtpDocType = GetTypeDoc(codeDoctype);
                    if (mtpDocType != null)
                        obFind.IdDocumentType = mtpDocType.IdDocumentType;
                    obFind.Culture = li.Culture;
                    obFind.DocumentID = item.IdPrepediment;
                    obFind.documentType_String = codeDoctype;
                    listDocumentos = SelectAttachedFilesDocument(obFind);
                    foreach (AttachedFile item2 in listDocumentos)
                    {
                        infoDoc.Add(item2);
                    }
                }
            }
            return infoDoc;
        }

        /// <summary>
        /// Returns type order or invoice  
        /// </summary>
        /// <param name="idDocument"></param>
        /// <returns></returns>
        public string typeOrderInvoice(int idDocument, string document)
        {
            // Maps a stored order or invoice to its document type code. An unknown document word,
            // or a record that is not found, returns the empty string.
            string type = string.Empty;
            //Order 
            if (document == "Order")
            {
                OrdenFinder finder = new OrdenFinder();
                OrdenDAL dao = new OrdenDAL();
                finder.IdOrden = idDocument;
                Orden ord = dao.SelectInfoOrderType(finder);
                if (ord != null)
                {
                    // For orders, a purchase with Service gives "LPO", a purchase without Service
                    // gives "POR", and any order that is not a purchase gives "SOR".
                    if (ord.Compra)
                    {
                        if (ord.Service)
                            type = "LPO";
                        else
                            type = "POR";
                    }
                    else
                    {
                        type = "SOR";
                    }
                }
            }
            else if (document == "Invoice")
            {
                FacturaDAL dao = new FacturaDAL();
                Factura inv = dao.Select(idDocument);
                if (inv != null)
                {
                    // For invoices, a purchase whose Tipo is not 'S' gives "PIN". A purchase with
                    // Tipo 'S' gives "LBE" when ExtraCharges is set and "LBI" otherwise. Any
                    // invoice that is not a purchase gives "SEI".
                    if (inv.Compra)
                    {
                        //Compra
                        if (!inv.Tipo.Equals('S'))
                            type = "PIN";
                        else
                        {
                            if (inv.ExtraCharges)
                                type = "LBE";
                            else
                                type = "LBI";
                        }
                    }
                    else
                    {
                        //Venta
                        type = "SEI";
                    }
                }
            }
            return type;
        }

        /// <summary>
        /// retrieves MLDdocType   
        /// </summary>
        protected MLDDocumentType GetTypeDoc(string docCode)
        {
            // Looks up the document type by code in li's culture. The result can be null, and
            // SelectDocsFromEvents checks for that before reading IdDocumentType.
            DocumentTypeBLL dttBLL = new DocumentTypeBLL(li);
            MLDDocumentType docType_mlo = new MLDDocumentType();
            docType_mlo.Code = docCode;
            docType_mlo.Culture = li.Culture;
            MLDDocumentType documentType = dttBLL.SelectDocumentType(docType_mlo);
            return documentType;
        }

        /// <summary>
        /// Web-service import of attached documents. The XML is parsed again into the generated
        /// Attached_Documents classes, and each AttachedDocument under the first AttachedDocuments
        /// element goes through loadAttachedDocument. A result line is written into that document's
        /// Log element and into the web-service log. The returned ResultObjects holds a new
        /// XmlDocument loaded from the root node's inner XML, including the added log lines.
        /// </summary>
        public SupplyTrack.Objects.ResultObjects LoadXML(System.Xml.XmlDocument xmlDoc, LoginInfo objLoginInfo, int idLogWebService, WSTransferParam objWSTransferParam)
        {
            try
            {
                XmlV2Class.Attached_Documents.Attached_Documents2 objXmlV2ClassAD = XmlV2Class.Attached_Documents.Attached_Documents2.LoadFromString(xmlDoc.InnerXml);
                XmlV2Class.Attached_Documents.AttachedDocumentsType objAttachedDocumentsType = objXmlV2ClassAD.AttachedDocuments.First;
                XmlV2Class.Attached_Documents.AttachedDocumentsType objAttachedDocumentsDetail = objAttachedDocumentsType;

                XmlV2Class.Attached_Documents.AttachedDocumentsType.MemberElement_AttachedDocument2 objAttachedDocument2 = objAttachedDocumentsDetail.AttachedDocument2;

                bool bolErrorFlagFile = false;

                // loadAttachedDocument reports problems only by setting objWSTransferParam's error
                // flag and string, so the flag is read right after each call.
                foreach (XmlV2Class.Attached_Documents.AttachedDocument objAttachedDocument in objAttachedDocument2)
                {
                    loadAttachedDocument(objAttachedDocument.Node, objLoginInfo, idLogWebService, objWSTransferParam);

                    XmlV2Class.Attached_Documents.Log objLog;

                    // The first existing Log element is reused. If there is none, a new one is
                    // appended, so each processed document gets its result line.
                    if (objAttachedDocument.Log2.Exists)
                    {
                        objLog = objAttachedDocument.Log2.First;
                    }
                    else
                    {
                        objLog = objAttachedDocument.Log2.Append();
                    }

                    if (objWSTransferParam.ErrorFlag)
                    {
                        objLog.LogText.Append().Value = objWSTransferParam.ErrorString;

                        // The failure is stored in bolErrorFlagFile, and the shared flag is
                        // cleared so the next document starts clean. bolErrorFlagFile is never set
                        // back to false, so one failure marks the whole batch.
                        bolErrorFlagFile = objWSTransferParam.ErrorFlag;
                        objWSTransferParam.ErrorFlagFalse();

                        SupplyTrack.Objects.WebServiceClass.RegisterLog(li, idLogWebService, objXmlV2ClassAD.Node, objWSTransferParam.ErrorString, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.AttachedDocuments, xmlDoc));
                    }
                    else
                    {
                        // A success writes the upper-cased LoadedC resource both into the XML log
                        // and into the web-service log.
                        objLog.LogText.Append().Value = Resources.SupplyTrack.LoadedC.ToUpper();

                        SupplyTrack.Objects.WebServiceClass.RegisterLog(li, idLogWebService, objXmlV2ClassAD.Node, Resources.SupplyTrack.LoadedC.ToUpper(), SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.AttachedDocuments, xmlDoc));
                    }
                }

                // After the loop, the shared flag shows whether any document failed. Three
                // documents with only the second failing leave it true.
                objWSTransferParam.ErrorFlag = bolErrorFlagFile;

                SupplyTrack.Objects.ResultObjects ro = new SupplyTrack.Objects.ResultObjects();

                System.Xml.XmlDocument NewXMLDoc = new System.Xml.XmlDocument();

                NewXMLDoc.LoadXml(objXmlV2ClassAD.Node.InnerXml);

                ro.XMLDoc = NewXMLDoc;

                return ro;
            }
            catch (Exception e)
            {
                // Any exception is wrapped in SupplyTrackUnhandledException. The inner message is
                // appended after a newline only for validation exceptions. The wrapper is logged
                // through ErrorLogBLL with objLoginInfo and then thrown.
                Exceptions.SupplyTrackUnhandledException ex = new Exceptions.SupplyTrackUnhandledException(Resources.LogMessages.WS_UnhandledExceptionAttachedDocuments + (e is Exceptions.SupplyTrackValidationException ? "\n" + e.Message : string.Empty), e);

                ErrorLogBLL.InsertErrorLog(ex, objLoginInfo);

                throw ex;
            }
        }

        /// <summary>
        /// Loads one attachment described in XML once for each entity with Tipo 'C' whose number
        /// matches the Company element. If no entity matches, nothing is stored and no error is
        /// flagged. When several entities fail, each failure overwrites ErrorString, so the last
        /// message is the one kept.
        /// </summary>
        public void loadAttachedDocument(System.Xml.XmlNode nodeAttachedDocument, LoginInfo objLoginInfo, int idLogWebService, WSTransferParam objWSTransferParam)
        {
            XmlV2Class.Attached_Documents.AttachedDocument objAttachedDocument = new XmlV2Class.Attached_Documents.AttachedDocument(nodeAttachedDocument);

            var entityBLL = new EntidadBLL(li);
            var entities = entityBLL.SelectEntities(new EntidadFinder { NumeroEntidad = objAttachedDocument.Company.First.CompanyNumber.Value, Tipo = 'C' });

            foreach (Entidad entity in entities)
            {
                AttachedFile afinfo = new AttachedFile();

                if (objAttachedDocument.Description.Exists)
                {
                    afinfo.Description = objAttachedDocument.Description.First.Value;
                }

                // The DocumentType text is used three ways below: converted to the document enum,
                // as the document code, and as the attachment type key.
                afinfo.DocumentString = objAttachedDocument.DocumentType2.First.Value;

                DocumentGeneralType _DocType = Document.GetEnum(afinfo.DocumentString);

                DocumentBLL DocumentBLL_Obj = new DocumentBLL(li);
                // The document id is resolved from the document number, the type and the entity. A
                // result of zero or less reports the document as missing instead of throwing.
                afinfo.DocumentID = DocumentBLL_Obj.GetDocumentID(objAttachedDocument.DocumentNumber.First.Value, _DocType.ToString(), entity.IdEntidad);

                if (afinfo.DocumentID > 0)
                {
                    BinaryFileBLL binaryFile_BLL_Obj = new BinaryFileBLL(li);
                    BinaryFile binaryFile_Obj = new BinaryFile();

                    binaryFile_Obj.FileData = objAttachedDocument.DocumentFile.First.Value;
                    binaryFile_Obj.FileType = objAttachedDocument.DocumentFileExt.First.Value;

                    string strFileName = objAttachedDocument.FileName.Value;

                    // The name is accepted only when it is not empty and contains none of
                    // Path.GetInvalidFileNameChars. The stored name is the name, a dot and the
                    // lower-cased extension, so "INV01" with "PDF" becomes "INV01.pdf".
                    if (!string.IsNullOrEmpty(strFileName) && strFileName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0)
                    {
                        binaryFile_Obj.FileName = objAttachedDocument.FileName.Value + "." + objAttachedDocument.DocumentFileExt.First.Value.ToLower();

                        AttachmentTypeKey atk = AttachmentTypeDocument.GetEnum(afinfo.DocumentString);

                        MemoryStream ms = new MemoryStream(binaryFile_Obj.FileData);
                        // The file bytes from the XML go to BinaryFileBLL, and the returned GUID
                        // is linked through the string AttachFile overload, which skips unknown
                        // codes silently.
                        afinfo.gFileGuid = binaryFile_BLL_Obj.UploadFile(ms, binaryFile_Obj.FileName, binaryFile_Obj.FileType);

                        this.AttachFile(afinfo.DocumentString, afinfo.DocumentString, afinfo);
                    }
                    else
                    {
                        objWSTransferParam.ErrorFlagTrue();

                        // The message quotes the first invalid character. "inv/01" has '/' at
                        // index 3, so the text shows "( / )". An empty name has no character to
                        // quote and shows "(  )".
                        string invalid = new String(Path.GetInvalidFileNameChars());
                        int intPos = string.IsNullOrEmpty(strFileName) ? -1 : strFileName.IndexOfAny(Path.GetInvalidFileNameChars());
                        string CharErrorValue = intPos >= 0 ? strFileName[intPos].ToString() : string.Empty;

                        objWSTransferParam.ErrorString = Resources.Errors.FileNameError + " ( " + CharErrorValue + " ) " + Resources.SupplyTrack.AttachedFile + objAttachedDocument.FileName.Value;
                    }
                }
                else
                {
                    // #NUMBER# in the DocumentNotExists text is replaced by the document number.
                    // The full message also names the file from the XML.
                    string messageC = Resources.SupplyTrack.DocumentNotExists.Replace("#NUMBER#", objAttachedDocument.DocumentNumber.First.Value);

                    objWSTransferParam.ErrorFlagTrue();
                    objWSTransferParam.ErrorString = Resources.LogMessages.FileInsertedError + " " + objAttachedDocument.DocumentNumber.First.Value + " - " + Resources.SupplyTrack.AttachedFile + objAttachedDocument.FileName.Value + "\n" + messageC;
                }
            }
        }

        /// <summary>
        /// Stream-based upload. The bytes come from streamFile, while the name and content type
        /// come from _File. It does no image re-encoding. For payment files it only checks the RFC
        /// and does not link related pedimentos.
        /// </summary>
        public void AttachFile(DocumentGeneralType _DocType, int _IdDoc, AttachmentType _AttachType, Stream streamFile, string _Description, HttpPostedFile _File)
        {
            byte[] fileData = null;

            // Load file binary data
            BinaryReader _br = new BinaryReader(streamFile);
            // The reader is not disposed, so streamFile stays open for the reset at the end. If
            // the stream holds fewer bytes than ContentLength, ReadBytes returns a shorter array.
            fileData = _br.ReadBytes(_File.ContentLength);

            var binaryFileBll = new BinaryFileBLL(li);
            var afinfo = new AttachedFile();

            string fileName = Path.GetFileName(_File.FileName);
            MemoryStream _File_To_Saved = new MemoryStream(fileData);

            // Check if this doc can attach a file, checking the constraints (for this moment the upper limit of files that can be attached to this doc)
            CanAttachFile(_DocType, _IdDoc, _AttachType, fileName);

            //Valida que invoice venga en el documento 

            InvoiceCFDBLL XmlCFdi = new InvoiceCFDBLL(li);

            List<string> lstErrors = new List<string>();
            // Same CFDI handling as the other upload overloads: parse without a resolver,
            // validate, then insert and link, or throw the "<br>"-joined errors.
            if (Document.isInvoice(_DocType) && _AttachType.IsCFDI)
            {
                MemoryStream _File_To_Saved_Temp = new MemoryStream(fileData);
                XmlDocument xmlC = new XmlDocument();
                xmlC.XmlResolver = null;
                xmlC.Load(_File_To_Saved_Temp);
                if(XmlCFdi.ValidateCFDI(_IdDoc, xmlC, lstErrors))
                {                   
                        InvoiceCFDBLL cfbc = new InvoiceCFDBLL(li);
                        int idInvoiceCFD = cfbc.InsertCFDITemp(xmlC, li.IdCompany);

                        cfbc.UpdateInvoiceCFDDEtailLinkedInvoice(idInvoiceCFD, _IdDoc);                          
                }
                else
                {
                    string errors = string.Empty;

                    foreach (string error in lstErrors)
                    {
                        errors += error +"<br>";
                    }
                    throw new SupplyTrackValidationException(errors);
                }                
            }
            else if (Document.GetCode(_DocType) == "GALDARIO" && _AttachType.IsPaymentFile)
            {
                // The payment-file branch here stops after the RFC check. A valid file is attached
                // only to this document.
                var idEntityToFind = new EntidadFinder
                {
                    IdEntidad = li.IdCompany
                };
                var entityBll = new EntidadBLL(li);
                var entities = entityBll.SelectentityById(idEntityToFind);

                if (entities != null)
                {
                    var streamToSaveTemp = new MemoryStream(fileData);
                    var streamReaderTemp = new StreamReader(streamToSaveTemp);

                    var _settingsbll = new SettingsBLL(li);
                    bool cecpActive = _settingsbll.SelectIsPECEactiveByIdCompany(li.IdCompany);

                    var payFile = new PaymentFile(_File.FileName, streamReaderTemp, new Brimelor.Shared.Tools.ResultMessages(), cecpActive);
                    var rfcs = payFile.GetRFCs();
                    string errors = string.Empty;

                    //Validate if RFC is valid
                    if (rfcs.Count != 1 || rfcs[0] != entities[0].RFC)
                    {
                        PedimentoBLL pedimento = new PedimentoBLL(li);
                        pedimento.InvalidPaymentFileException(li.Login, _IdDoc);


                        errors = string.Empty;
                        errors = Resources.SupplyTrack.PaymentInvalid;
                        throw new SupplyTrackValidationException(errors);
                    }
                }
            }

            var newFileGUID = binaryFileBll.UploadFile(_File_To_Saved, fileName, _File.ContentType);
            
            // The chained assignment sets _File_To_Saved.Position to 0 and then sets
            // streamFile.Position to the same 0, so the caller can read streamFile again. A stream
            // that cannot seek makes this throw NotSupportedException.
            streamFile.Position = _File_To_Saved.Position = 0;

            afinfo.gFileGuid = newFileGUID;
            afinfo.Description = _Description;
            afinfo.DocumentID = _IdDoc;
            afinfo.FileName = fileName;

            // Save the file and attach it to the corresponding order
            AttachFile(_DocType, _AttachType, afinfo);
        }

        /// <summary>
        /// Wrapper over AttachmentTypeDAL.SelectAttachmentTypeByKey, the same lookup that the
        /// key-based AttachFile overloads use.
        /// </summary>
        public AttachmentType SelectAttachmentTypeByKey(AttachmentTypeFinder param)
        {
            var dal = new AttachmentTypeDAL();
            AttachmentType ob = dal.SelectAttachmentTypeByKey(param);
            return ob;
        }

        /// <summary>
        /// This update, and UpdateAttachmentEDocument below, pass the record straight to the DAL
        /// without setting any application value.
        /// </summary>
        public void UpdateAttachmentNumeroOperacion(AttachedFile file)
        {
            AttachedFileDAL dao = new AttachedFileDAL();
            dao.UpdateAttachmentNumeroOperacion(file);
        }

        public void UpdateAttachmentEDocument(AttachedFile file)
        {
            AttachedFileDAL dao = new AttachedFileDAL();
            dao.UpdateAttachmentEDocument(file);
        }

        /// <summary>
        /// Builds the simplified pedimento PDF. A stored procedure fills the main DataSet, and an
        /// identifiers table is filtered and appended. The tables are renamed by position to match
        /// the report's table names, selected columns are rewritten, and each report table is bound
        /// by name before export.
        /// </summary>
        public byte[] GetPedimentoSimplified(int idPedimento)
        {
            //EXPORTACION DE REPORTE
            ReportDocument _rptDocument = null;
            byte[] PackingList = null;
            int _prepedimento = idPedimento;
            _rptDocument = new ReportDocument();
            MemoryStream _outputStream = new MemoryStream();

            ExportFormatType exportFormat = ExportFormatType.PortableDocFormat;
            string tableNamePedimento = "Pedimento";
            string tableNameContribuciones0 = "contribuciones0";
            string tableNameContribuciones2 = "contribuciones2";
            string tableNameDiferenciaContribuciones = "DiferenciasContribuciones";
            string tableNameNumerosDeCove = "NumerosDeCove";
            string tableNameEDocument = "EDocument";
            string tableNameTransportista = "Transportista";
            string tableNameGuias = "Guias";

            // Donde Nececito calcula el PATH del XML
            FileStream _reportFile
                = new FileStream(HttpContext.Current.Server.MapPath(@"~/Recursos/xmlReportes.xml"),
                                                        FileMode.Open, FileAccess.Read);
            StreamReader _xmlData = new StreamReader(_reportFile);

            DataSet mainDataSet = new DataSet();

            // Se consultan los datos para el reporte del pedimento
            SqlParameter[] sqlParameters = new SqlParameter[2];
            sqlParameters[0] = new SqlParameter("@Param1", _prepedimento);
            // The procedure's login parameter comes from the static LoginInfo.CurrentLoginInfo,
            // while the identifiers query below uses this.li.Culture.
            sqlParameters[1] = new SqlParameter("@LoginActual", SupplyTrack.Objects.LoginInfo.CurrentLoginInfo.Login.ToString());
            mainDataSet = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ReportePedimentoSimplificado", sqlParameters);

            sqlParameters[0] = new SqlParameter("@idPrepedimento", _prepedimento);
            sqlParameters[1] = new SqlParameter("@culture", SupplyTrack.Objects.LoginInfo.CurrentLoginInfo.Culture.ToString());
            // The filters below read the identifiers by column position. Column 5 is compared with
            // the codes "PD" and "CR", and column 10 with "0" and "1".
            DataTable identifiers = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ConsultarIdentificadoresXPedimentoSAAIM3(ApplicationSettings.ConnectionString, _prepedimento, this.li.Culture).Tables[0];
            identifiers.TableName = "Identificadores";

            List<string> permitedNames = new List<string>();
            permitedNames.Add("PD");
            permitedNames.Add("CR");

            List<string> permitedNames2 = new List<string>();
            permitedNames2.Add("PD");

            // Rows are collected into lists and removed afterwards, because removing from Rows
            // while a foreach walks it throws InvalidOperationException.
            List<DataRow> rowsToDeleteFirst = new List<DataRow>();
            List<DataRow> rowsToDeleteSecond = new List<DataRow>();
            List<int> listOfIndex = new List<int>();

            // flagFirst becomes true when any row has code PD. flagSecond starts true and turns
            // false when a PD row has flag "0".
            bool flagFirst = false;
            bool flagSecond = true;

            DataRow dRow;

            foreach (var item in identifiers.Rows)
            {
                dRow = (DataRow)item;

                if (permitedNames2.Contains(dRow[5].ToString()))
                {
                    flagFirst = true;
                }
            }

            // When a PD row exists, only rows coded PD or CR are kept. When none exists, every row
            // is removed, and the later passes see an empty table.
            if (flagFirst)
            {
                foreach (var item in identifiers.Rows)
                {
                    dRow = (DataRow)item;

                    if (!permitedNames.Contains(dRow[5].ToString()) || !permitedNames.Contains(dRow[5].ToString()))
                    {
                        rowsToDeleteFirst.Add(dRow);
                    }
                }

                foreach (var item in rowsToDeleteFirst)
                {
                    dRow = (DataRow)item;
                    identifiers.Rows.Remove(dRow);
                }
            }
            else
            {
                foreach (var item in identifiers.Rows)
                {
                    dRow = (DataRow)item;
                    rowsToDeleteFirst.Add(dRow);
                }

                foreach (var item in rowsToDeleteFirst)
                {
                    dRow = (DataRow)item;
                    identifiers.Rows.Remove(dRow);
                }
            }

            // Second pass: when no PD row has flag "0", every row with flag "0" is removed. When
            // one does, they all stay.
            foreach (var item in identifiers.Rows)
            {
                dRow = (DataRow)item;
                if (permitedNames2.Contains(dRow[5].ToString()) && dRow[10].ToString() == "0")
                {
                    flagSecond = false;
                }
            }

            if (flagSecond)
            {
                foreach (var item in identifiers.Rows)
                {
                    dRow = (DataRow)item;
                    if (dRow[10].ToString() == "0")
                        rowsToDeleteSecond.Add(dRow);
                }

                foreach (var item in rowsToDeleteSecond)
                {
                    dRow = (DataRow)item;
                    identifiers.Rows.Remove(dRow);
                }
            }

            // Third pass: every row with flag "1" is removed unconditionally. Trace for
            // (PD,0),(CR,1),(XX,0): the first pass drops XX, the second keeps the rest because a
            // PD row has "0", and this pass drops CR, leaving (PD,0).
            flagSecond = true;
            rowsToDeleteSecond = new List<DataRow>();

            foreach (var item in identifiers.Rows)
            {
                dRow = (DataRow)item;
                if (dRow[10].ToString() == "1")
                    rowsToDeleteSecond.Add(dRow);
            }

            foreach (var item in rowsToDeleteSecond)
            {
                dRow = (DataRow)item;
                identifiers.Rows.Remove(dRow);
            }
            
            // AcceptChanges marks the remaining rows as unchanged. A copy of the table is then
            // appended to the main DataSet.
            identifiers.AcceptChanges();

            mainDataSet.Tables.Add(identifiers.Copy());

            // Renaming by index needs at least eight tables in this order, otherwise the indexer
            // throws. The identifiers copy comes after the procedure's tables, so it keeps its
            // name only when it lands past index 7.
            mainDataSet.Tables[0].TableName = tableNamePedimento.Trim();
            mainDataSet.Tables[1].TableName = tableNameContribuciones0.Trim();
            mainDataSet.Tables[2].TableName = tableNameContribuciones2.Trim();
            mainDataSet.Tables[3].TableName = tableNameDiferenciaContribuciones.Trim();
            mainDataSet.Tables[4].TableName = tableNameNumerosDeCove.Trim();
            mainDataSet.Tables[5].TableName = tableNameEDocument.Trim();
            mainDataSet.Tables[6].TableName = tableNameTransportista.Trim();
            mainDataSet.Tables[7].TableName = tableNameGuias.Trim();

            // Every cell of every table is visited. Four column names trigger rewrites, and all
            // other columns are left as returned.
            foreach (var itemTable in mainDataSet.Tables)
            {
                foreach (var itemRow in ((DataTable)itemTable).Rows)
                {
                    dRow = (DataRow)itemRow;
                    foreach (var itemColumn in ((DataTable)itemTable).Columns)
                    {
                        // BarCODEURL is filled with a PDF417 URL built from the same row's BarCODE
                        // text. The empty string is used when that cell is null or not a string.
                        if (((DataColumn)itemColumn).ColumnName == "BarCODEURL")
                        {
                            var value = dRow["BarCODE"] as string;
                            dRow[((DataColumn)itemColumn)] = Urls.BarcodePDF417(value ?? "");
                        }
                        // NumeroCodigo is cleared when the text before the first '.' is empty, as
                        // for "" or ".5". Any other value is written back unchanged.
                        if (((DataColumn)itemColumn).ColumnName == "NumeroCodigo")
                        {
                            string value = dRow[((DataColumn)itemColumn)].ToString();
                            string[] ints = value.Split('.');

                            if (ints[0].Equals(string.Empty))
                            {
                                dRow[((DataColumn)itemColumn)] = null;
                            }
                            else
                            { dRow[((DataColumn)itemColumn)] = value; }
                        }

                        // UrlQRPedimento is replaced by a QR URL built from its own value, with
                        // "&iw=160&ih=160&Doc=P" appended.
                        if (((DataColumn)itemColumn).ColumnName == "UrlQRPedimento")
                        {
                            var value = dRow["UrlQRPedimento"] as string;
                            dRow[((DataColumn)itemColumn)] = Urls.BarcodeQR(value ?? "") + "&iw=160&ih=160&Doc=P";
                        }

                        // PesoBruto is parsed with decimal.Parse under the current culture, and an
                        // empty value becomes 0. The result is cut to three decimals, so 12.34567
                        // becomes 12.345. Text that does not parse throws FormatException.
                        if (((DataColumn)itemColumn).ColumnName == "PesoBruto")
                        {
                            decimal value2 = string.IsNullOrEmpty(dRow[((DataColumn)itemColumn)].ToString()) ? 0 : decimal.Parse(dRow[((DataColumn)itemColumn)].ToString());
                            dRow[((DataColumn)itemColumn)] = TruncateDecimal(value2, 3);
                        }


                    }
                }
            }

            // Each table in the report file is bound to the DataSet table with the same name, so
            // the names set above must match the report's own table names.
            string archivo = HttpContext.Current.Server.MapPath(@"~/Reportes/PedimentoSimplificado.rpt");
            _rptDocument.Load(archivo);

            for (int i = 0; i < _rptDocument.Database.Tables.Count; i++)
            {
                _rptDocument.Database.Tables[i].SetDataSource((DataTable)mainDataSet.Tables[_rptDocument.Database.Tables[i].Name]);
            }

            _rptDocument.ReportOptions.EnableSavePreviewPicture = false;

            SettingsBLL asBll = new SettingsBLL(li);

            // Parameter 0 is set by position to the company's import/export legend. The shared
            // default parameters are added after it.
            _rptDocument.SetParameterValue(0, asBll.SelectImportExportLegend(li.IdCompany));

            MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.IncludeDefaultParameters(_rptDocument); //parametros

            // The ExportToStream result is cast to MemoryStream to copy its bytes. The report is
            // then closed and disposed.
            PackingList = ((MemoryStream)_rptDocument.ExportToStream(exportFormat)).ToArray();

            if (_rptDocument != null)
            {
                _rptDocument.Close();
                _rptDocument.Dispose();
                _rptDocument = null;
            }
            return PackingList;
        }

        /// <summary>
        /// Cuts a value to the given number of decimals without rounding: it scales up, truncates
        /// toward zero and scales back. 1.23456 at precision 3 gives 1234.56, then 1234, then
        /// 1.234, and -1.23456 gives -1.234. A value whose product with 10^precision exceeds
        /// decimal's range throws OverflowException.
        /// </summary>
        public decimal TruncateDecimal(decimal value, int precision)
        {
            decimal step = (decimal)Math.Pow(10, precision);
            decimal tmp = Math.Truncate(step * value);
            return tmp / step;
        }

        /// <summary>
        /// The ReportRelacionDocumentos object supplies the report path, the data for idPedimento
        /// and the named parameters. Parameters are set after the data source, then the report is
        /// exported to PDF bytes and disposed.
        /// </summary>
        public byte[] GetListOfDocuments(int idPedimento)
        {
            byte[] returnValue = null;

            ReportDocument reportDoc = new ReportDocument();
            ReportRelacionDocumentos report = new ReportRelacionDocumentos();

            String file = report.ReportVirtualPath;
            DataSet data = report.GenerateDataSource(idPedimento);

            reportDoc.Load(System.Web.HttpContext.Current.Server.MapPath(file));

            reportDoc.SetDataSource(data);

            var parameters = report.GenerateParameters();

            foreach (String key in parameters.Keys)
            {
                reportDoc.SetParameterValue(key, parameters[key]); 
            }

            returnValue = ((MemoryStream)reportDoc.ExportToStream(ExportFormatType.PortableDocFormat)).ToArray();

            if (reportDoc != null)
            {
                reportDoc.Close();
                reportDoc.Dispose();
                reportDoc = null;
            }

            return returnValue;
        }


        /// <summary>
        /// Same flow as GetListOfDocuments, using ReportRemesa. IdRemesa is set before
        /// GenerateDataSource, which takes no id argument of its own.
        /// </summary>
        public byte[] GetAvisoConsolidado(int idRemesa)
        {

            byte[] returnValue = null;

            ReportDocument reportDoc = new ReportDocument();

            string file = string.Empty;
            DataSet data = null;

            ReportRemesa report = new ReportRemesa();
            report.IdRemesa = idRemesa;
            file = report.ReportVirtualPath;
            data = report.GenerateDataSource();

            reportDoc.Load(System.Web.HttpContext.Current.Server.MapPath(file));

            reportDoc.SetDataSource(data);

            var parameters = report.GenerateParameters();

            foreach (String key in parameters.Keys)
            {
                reportDoc.SetParameterValue(key, parameters[key]);
            }

            returnValue = ((MemoryStream)reportDoc.ExportToStream(ExportFormatType.PortableDocFormat)).ToArray();

            if (reportDoc != null)
            {
                reportDoc.Close();
                reportDoc.Dispose();
                reportDoc = null;
            }

            return returnValue;
        }

        /// <summary>
        /// The Spanish layout is used only when li.Culture equals "es-MX" exactly. Any other
        /// culture, "es-ES" included, gets the English file.
        /// </summary>
        public byte[] GetOrden(int idOrden)
        {
            byte[] _documento = null;
            string rutaArchivo = string.Empty;
            DataSet ds = null;

            if (li.Culture == "es-MX")
                rutaArchivo = "~/Reportes/Orden_es.rpt";
            else
                rutaArchivo = "~/Reportes/Orden_en.rpt";

            ds = MELTEMEX.SupplyTrack.Clases.clsOrdenesCompra.ConsultarDatosImpresion(ApplicationSettings.ConnectionString, idOrden, li.Culture);

            // Only the first row's Tipo is translated: "A" becomes the Abierta resource, "C"
            // becomes Cerrada, and anything else becomes empty. An empty first table skips this
            // step.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow _dr = ds.Tables[0].Rows[0];
                switch (_dr["Tipo"].ToString())
                {
                    case "A":
                        _dr["Tipo"] = Resources.SupplyTrack.Abierta;
                        break;
                    case "C":
                        _dr["Tipo"] = Resources.SupplyTrack.Cerrada;
                        break;
                    default:
                        _dr["Tipo"] = string.Empty;
                        break;
                }
            }

            // The print counter goes up before the PDF is built, so it also counts a generation
            // that throws afterwards.
            var ordenCompraBll = new OrdenCompraBLL(li);
            ordenCompraBll.UpdateNumberOfPrints(idOrden);

            //Aseigna a un árreglo de bytes el documento que regresa la función
            _documento = MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.CrearArchivo(HttpContext.Current.Server.MapPath(rutaArchivo), ds, ExportFormatType.PortableDocFormat);

            return _documento;
        }


        /// <summary>
        /// Uses the same culture rule as GetOrden: "es-MX" selects the Spanish cargo release
        /// layout, and any other culture selects the English one.
        /// </summary>
        public byte[] GetCargoRelease(int idCargoRelease)
        {
            byte[] _documento = null;
            string rutaArchivo = string.Empty;
            DataSet ds = null;

            if (li.Culture == "es-MX")
                rutaArchivo = "~/Reportes/CargoRelease_es.rpt";
            else
                rutaArchivo = "~/Reportes/CargoRelease_en.rpt";

            ds = MELTEMEX.SupplyTrack.Clases.clsCargoRelease.ConsultarDatosImpresionCargoRelase(ApplicationSettings.ConnectionString, idCargoRelease, li.Culture);

            //Aseigna a un árreglo de bytes el documento que regresa la función
            _documento = MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.CrearArchivo(HttpContext.Current.Server.MapPath(rutaArchivo), ds, ExportFormatType.PortableDocFormat);

            return _documento;
        }

        public byte[] GetPedimentoComplete(int idPedimento)
        {
            byte[] _PedimentoComplete = null;
            string rutaArchivo = string.Empty;
            string estatus = string.Empty;
            string connectionString = ApplicationSettings.ConnectionString;
            DataSet ds = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ConsultarPrepedimento(connectionString, idPedimento, li.Culture);
            DataTable dt = ds.Tables[0];
            string selectionFormula = string.Empty;

            // Status "P" maps to "3", "C" maps to "1", and any other status to empty text. A
            // pedimento with no row makes Rows[0] throw IndexOutOfRangeException.
            switch (dt.Rows[0]["Estatus"].ToString().Trim())
            {
                case "P":
                    estatus = "3";
                    break;
                case "C":
                    estatus = "1";
                    break;
            }

            // For id 42 with status P, the formula becomes
            // "tipo=0&Reporte=74&c3IdPrepedimento=42". With an unknown status the "c" is directly
            // followed by "IdPrepedimento".
            selectionFormula = "tipo=" + "0" + "&Reporte=" + "74" + "&c" + estatus + "" + "IdPrepedimento=" + idPedimento;

            //paranemtro tipo indica si es PDF o EXCEL
            SupplyTrack.Formas.Reportes pedimentoCompleto = new SupplyTrack.Formas.Reportes();
            _PedimentoComplete = pedimentoCompleto.LoadReport(selectionFormula, true, string.Empty).ToArray();
            return _PedimentoComplete;
        }

        /// <summary>
        /// Binds the PermisosPartidas table, when present, to the SectionPermisosPartidas.rpt
        /// subreport. The loop stops at the first table with that name and leaves the other tables
        /// alone.
        /// </summary>
        private void ConfigureReport_PedimentoFormatoAgenteAduanal(ReportDocument reportDocument, DataSet ds)
        {
            if (ds.Tables.Count > 0)
            {
                foreach (DataTable innerTable in ds.Tables)
                {
                    if (innerTable.TableName == "PermisosPartidas")
                    {
                        ReportDocument subReportDocument = reportDocument.OpenSubreport("SectionPermisosPartidas.rpt");
                        if (subReportDocument != null)
                        {
                            subReportDocument.SetDataSource(innerTable);
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Metodo que retorna un pdf de manera local sin salvarlo a la base de datos
        /// </summary>
        /// <param name="idInvoice"></param>
        /// <returns></returns>
        public byte[] GetInvoiceFullFormat(int idInvoice)
        {
            // Produces four copies of the invoice from the same data, differing only in the
            // TipoLeyenda parameter. Each copy is written to a fixed temporary PDF, the copies are
            // concatenated, and the temporaries are deleted. The invoice is loaded with a new
            // LoginInfo rather than li. A missing invoice makes objFactura.Compra throw
            // NullReferenceException.
            byte[] _documento = null;

            FacturaBLL facturaBLL_Obj = new FacturaBLL(new LoginInfo());
            Factura objFactura = facturaBLL_Obj.Select(idInvoice);

            string rutaArchivo = string.Empty;
            string viewPDFTempMerge = "";

            DataSet ds = new DataSet();

            //Determina los parámetros por default del reporte.

            if (objFactura.Compra)
            {
                // Purchase invoices use the import layout and the PurchaseInvoiceFull merge name.
                // Sales use the other layout and SaleInvoiceFull.
                rutaArchivo = "~/Reportes/Facturas/SalesInvoiceBrazilImport.rpt";
                viewPDFTempMerge = "PurchaseInvoiceFull";
            }
            else
            {
                rutaArchivo = "~/Reportes/Facturas/SalesInvoiceBrazil.rpt";
                viewPDFTempMerge = "SaleInvoiceFull";

            }

            string pathOrigin = HttpContext.Current.Server.MapPath("~/Reportes/Temp/FacturaVentaOriginal.pdf");
            string pathCarrier = HttpContext.Current.Server.MapPath("~/Reportes/Temp/FacturaVentaTransportista.pdf");
            string pathFile = HttpContext.Current.Server.MapPath("~/Reportes/Temp/FacturaVentaArchivo.pdf");
            string pathAduana = HttpContext.Current.Server.MapPath("~/Reportes/Temp/FacturaVentaAduana.pdf");

            string[] paths = { pathOrigin, pathCarrier, pathFile, pathAduana };

            // Leftover files are deleted first because FileMode.CreateNew below throws IOException
            // when the file exists. File.Delete does nothing for a file that is missing.
            System.IO.File.Delete(HttpContext.Current.Server.MapPath("~/Reportes/Temp/" + viewPDFTempMerge));
            System.IO.File.Delete(paths[0]);
            System.IO.File.Delete(paths[1]);
            System.IO.File.Delete(paths[2]);
            System.IO.File.Delete(paths[3]);

            // The data query here passes "es" whatever li.Culture is.
            ds = MELTEMEX.SupplyTrack.Clases.clsFacturas.ConsultarFacturaVentaBrasil(ApplicationSettings.ConnectionString, idInvoice, "es", string.Empty);

            for (int i = 0; i < 4; i++)
            {
                // Copy i gets the label for index i from getParametersFullInvoice, so paths[i] and
                // its label line up. Index 1 is the Carrier / Transportista copy, written to
                // FacturaVentaTransportista.pdf.
                string[,] parameters = getParametersFullInvoice(objFactura, i);
                _documento = MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.CrearArchivo(HttpContext.Current.Server.MapPath(rutaArchivo), ds, parameters, ExportFormatType.PortableDocFormat);
                System.IO.FileStream fs = new System.IO.FileStream(paths[i], System.IO.FileMode.CreateNew);
                System.IO.BinaryWriter bw = new System.IO.BinaryWriter(fs);
                bw.Write(_documento);
                // The writer and the stream are closed before the merge, so the full PDF is on
                // disk and the file handle is released before ConcatenarPDF opens it.
                bw.Close();
                fs.Close();
            }

            //Merge both archives
            byte[] _documentofinal = MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.ConcatenarPDF(HttpContext.Current.Server.MapPath("~/Reportes/Temp/"
                                                                                                         + viewPDFTempMerge), paths);

            //delete temporaries
            System.IO.File.Delete(HttpContext.Current.Server.MapPath("~/Reportes/Temp/" + viewPDFTempMerge));
            // After ConcatenarPDF has returned the merged bytes, the merged file and all four
            // copies are removed.
            System.IO.File.Delete(paths[0]);
            System.IO.File.Delete(paths[1]);
            System.IO.File.Delete(paths[2]);
            System.IO.File.Delete(paths[3]);

            rutaArchivo = "";

            return _documentofinal;
        }

        /// <summary>
        /// Metodo que retorna un pdf de manera local sin salvarlo a la base de datos
        /// </summary>
        /// <param name="idInvoice"></param>
        /// <returns></returns>
        public byte[] GetInvoiceFullFormatUS(int idInvoice)
        {
            // Same four-copy flow as GetInvoiceFullFormat, but it uses the US report files and
            // passes "us" to the data query. The temporary file names are identical to that
            // method's.
            byte[] _documento = null;

            FacturaBLL facturaBLL_Obj = new FacturaBLL(new LoginInfo());
            Factura objFactura = facturaBLL_Obj.Select(idInvoice);

            string rutaArchivo = string.Empty;
            string viewPDFTempMerge = "";

            DataSet ds = new DataSet();

            //Determina los parámetros por default del reporte.

            if (objFactura.Compra)
            {
                rutaArchivo = "~/Reportes/Facturas/SalesInvoiceBrazilImportUS.rpt";
                viewPDFTempMerge = "PurchaseInvoiceFull";
            }
            else
            {
                rutaArchivo = "~/Reportes/Facturas/SalesInvoiceBrazilUS.rpt";
                viewPDFTempMerge = "SaleInvoiceFull";

            }

            string pathOrigin = HttpContext.Current.Server.MapPath("~/Reportes/Temp/FacturaVentaOriginal.pdf");
            string pathCarrier = HttpContext.Current.Server.MapPath("~/Reportes/Temp/FacturaVentaTransportista.pdf");
            string pathFile = HttpContext.Current.Server.MapPath("~/Reportes/Temp/FacturaVentaArchivo.pdf");
            string pathAduana = HttpContext.Current.Server.MapPath("~/Reportes/Temp/FacturaVentaAduana.pdf");

            string[] paths = { pathOrigin, pathCarrier, pathFile, pathAduana };

            System.IO.File.Delete(HttpContext.Current.Server.MapPath("~/Reportes/Temp/" + viewPDFTempMerge));
            System.IO.File.Delete(paths[0]);
            System.IO.File.Delete(paths[1]);
            System.IO.File.Delete(paths[2]);
            System.IO.File.Delete(paths[3]);

            ds = MELTEMEX.SupplyTrack.Clases.clsFacturas.ConsultarFacturaVentaBrasil(ApplicationSettings.ConnectionString, idInvoice, "us", string.Empty);

            for (int i = 0; i < 4; i++)
            {
                string[,] parameters = getParametersFullInvoice(objFactura, i);
                _documento = MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.CrearArchivo(HttpContext.Current.Server.MapPath(rutaArchivo), ds, parameters, ExportFormatType.PortableDocFormat);
                System.IO.FileStream fs = new System.IO.FileStream(paths[i], System.IO.FileMode.CreateNew);
                System.IO.BinaryWriter bw = new System.IO.BinaryWriter(fs);
                bw.Write(_documento);
                bw.Close();
                fs.Close();
            }

            //Merge both archives
            byte[] _documentofinal = MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.ConcatenarPDF(HttpContext.Current.Server.MapPath("~/Reportes/Temp/"
                                                                                                         + viewPDFTempMerge), paths);

            //delete temporaries
            System.IO.File.Delete(HttpContext.Current.Server.MapPath("~/Reportes/Temp/" + viewPDFTempMerge));
            System.IO.File.Delete(paths[0]);
            System.IO.File.Delete(paths[1]);
            System.IO.File.Delete(paths[2]);
            System.IO.File.Delete(paths[3]);

            rutaArchivo = "";

            return _documentofinal;
        }

        /// <summary>
        /// Returns four name/value rows for the invoice report. They hold the upper-cased title
        /// (the ImportInvoice resource for purchases, Export for sales), the Spanish and English
        /// legends, and the copy label chosen by Index. Indexes 0 to 3 map to Original, Carrier,
        /// File and Customs, and any other index gives an empty label.
        /// </summary>
        public string[,] getParametersFullInvoice(Factura invoice, int Index)
        {
            string leyenda_es = "";
            string leyenda_en = "";
            string task_type = "";

            switch (Index)
            {
                case 0:
                    task_type = "Original / Original";
                    break;
                case 1:
                    task_type = "Carrier / Transportista";
                    break;
                case 2:
                    task_type = "File / Archivo";
                    break;
                case 3:
                    task_type = "Customs Adminstration / Administracion General de aduanas";
                    break;
                default:
                    task_type = "";
                    break;
            }

            // The legends come from the invoice number pattern for the invoice's material type,
            // operation type ('1' for purchase, '2' for sale) and li's company. When no pattern is
            // found, or a legend is null, it stays empty.
            InvoiceNumberPatternBLL bll = new InvoiceNumberPatternBLL(li);
            SupplyTrack.Objects.InvoiceNumberPattern filter = new SupplyTrack.Objects.InvoiceNumberPattern();
            filter.IdMaterialType = invoice.IdTipoMaterial;
            filter.OperationType = invoice.Compra ? '1' : '2';
            filter.IdCompany = li.IdCompany;
            filter = bll.SelectInvoiceNumberPatternByUniqueKey(filter);
            if (filter != null)
            {
                if (filter.LeyendaAmericana != null)
                    leyenda_en = filter.LeyendaAmericana;
                if (filter.LeyendaMexicana != null)
                    leyenda_es = filter.LeyendaMexicana;
            }

            string[,] values;

            string[,] temp = new string[4, 2] {   { "tituloDocumento",    (invoice.Compra ? Resources.SupplyTrack.ImportInvoice :  Resources.SupplyTrack.Export).ToUpper() },
                                                   { "leyendaEs",        leyenda_es },
                                                   { "leyendaEn",       leyenda_en},
                                                 { "TipoLeyenda",   task_type}
                                               };
            values = temp;
            return values;
        }

        /// <summary>
        /// The first shipper row and the first receiver row each supply an IdUbicacion for the
        /// print query. An empty result makes Rows[0] throw, and a value that is not a boxed int
        /// makes the cast throw InvalidCastException.
        /// </summary>
        public byte[] GetDocumentoTransporte(int idDocumentoTransporte)
        {
            byte[] _documento = null;
            string rutaArchivo = string.Empty;
            DataTable _dt = null;

            _dt = MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.ConsultarEmbarcadores(ApplicationSettings.ConnectionString, idDocumentoTransporte);
            DataRow _dr = _dt.Rows[0];
            int _idUbicacionEmisor = (int)_dr["IdUbicacion"];

            _dt = MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.ConsultarReceptores(ApplicationSettings.ConnectionString, idDocumentoTransporte);
            _dr = _dt.Rows[0];
            int _idUbicacionReceptor = (int)_dr["IdUbicacion"];

            DataSet ds = MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.ConsultarDatosImpresion(ApplicationSettings.ConnectionString, idDocumentoTransporte, _idUbicacionEmisor, _idUbicacionReceptor, li.Culture);

            // The report file name is read from the first row of the Reporte table and appended to
            // the ~/Reportes/Guias/ folder.
            rutaArchivo = "~/Reportes/Guias/" + ds.Tables["Reporte"].Rows[0]["Reporte"].ToString();

            if (rutaArchivo != string.Empty)
            {
                //Aseigna a un árreglo de bytes el documento que regresa la función
                _documento = MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.CrearArchivo(HttpContext.Current.Server.MapPath(rutaArchivo), ds, ExportFormatType.PortableDocFormat);
            }

            return _documento;
        }

        public IList<string> SelectInvoiceRelatedToDocType(string Finder)
        {
            // The methods from here to DeleteAttachedFileFromGUID pass their argument straight to
            // AttachedFileDAL without adding settings or checks.
            var afDAL = new AttachedFileDAL();
            return afDAL.SelectInvoiceRelatedToDocType(Finder);
        }

        public void InsertAttFileInvoice(AttachedFileInvoice Finder)
        {
            var afDAL = new AttachedFileDAL();
            afDAL.InsertAttFileInvoice(Finder);
        }

        public AttachedFile SelectObjectAttachedFileByGUID(string param)
        {
            var afDAL = new AttachedFileDAL();
            return afDAL.SelectObjectAttachedFileByGUID(param);
        }

        public AttachedFile SelectDocTypeAttachedFileByGUID(string param)
        {
            var afDAL = new AttachedFileDAL();
            return afDAL.SelectDocTypeAttachedFileByGUID(param);
        }

        public void DeleteRelAttachedFileInvoice(string param)
        {
            var afDAL = new AttachedFileDAL();
            afDAL.DeleteRelAttachedFileInvoice(param);
        }

        /// <summary>
        /// Obtener todas las relaciones de algun archivo x el guid
        /// </summary>
        /// <param name="param"></param>
        public IList<int> SelectRelInvAF(string param)
        {
            var afDAL = new AttachedFileDAL();
            return afDAL.SelectRelInvAF(param);
        }

        /// <summary>
        /// Select archivos adjuntos de la factura por fecha
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<int> SelectRelInvAFFecha(AttachedFileInvoice param)
        {
            var afDAL = new AttachedFileDAL();
            return afDAL.SelectRelInvAFFecha(param);
        }

        public void DeleteAttachedFileFromGUID(AttachedFile file)
        {
            AttachedFileDAL dao = new AttachedFileDAL();
            dao.DeleteAttachedFileFromGUID(file);
        }

        public void DeleteCOVEXMLFromInvoice(AttachedFile objAttachedFile)
        {
            var afDAL = new AttachedFileDAL();
            AppSettingsBLL asbll = new AppSettingsBLL(li);
            // Like DeleteAllAttachedFile, each COVE helper below writes DatabaseBinaryFileName
            // onto its argument, which changes the caller's object, before it calls the DAL.
            objAttachedFile.DatabaseBinaryFileName = asbll.GetValueString("DatabaseBinaryFileName");
            afDAL.DeleteCOVEXMLFromInvoice(objAttachedFile);
        }

        public void DeleteAcuseCOVEAttached(AttachedFile objAttachedFile)
        {
            var afDAL = new AttachedFileDAL();
            AppSettingsBLL asbll = new AppSettingsBLL(li);
            objAttachedFile.DatabaseBinaryFileName = asbll.GetValueString("DatabaseBinaryFileName");
            afDAL.DeleteAcuseCOVEAttached(objAttachedFile);
        }

        public AttachedFile SelectAttachFileAcuseCOVE(AttachedFile param)
        {
            var afDAL = new AttachedFileDAL();
            AppSettingsBLL asbll = new AppSettingsBLL(li);
            param.DatabaseBinaryFileName = asbll.GetValueString("DatabaseBinaryFileName");

            return afDAL.SelectAttachFileAcuseCOVE(param);
        }

        public void DeleteCOVEInfoAttached(AttachedFile objAttachedFile)
        {
            var afDAL = new AttachedFileDAL();
            AppSettingsBLL asbll = new AppSettingsBLL(li);
            objAttachedFile.DatabaseBinaryFileName = asbll.GetValueString("DatabaseBinaryFileName");
            afDAL.DeleteCOVEInfoAttached(objAttachedFile);
        }

        public AttachedFile SelectAttachFileCOVEInfo(AttachedFile param)
        {
            var afDAL = new AttachedFileDAL();
            AppSettingsBLL asbll = new AppSettingsBLL(li);
            param.DatabaseBinaryFileName = asbll.GetValueString("DatabaseBinaryFileName");

            return afDAL.SelectAttachFileCOVEInfo(param);
        }

        /// <summary>
        /// Obtiene el ID de los archivos en los documentos relacionados al Pedimento
        /// </summary>
        /// <param name="IdPrepedimento"></param>
        /// <returns></returns>
        public IList<string> GetFileGUIDByIdPedimento(int IdPrepedimento)
        {
            var afDAL = new AttachedFileDAL();
            return afDAL.GetFileGUIDByIdPedimento(IdPrepedimento);
        }

        /// <summary>
        /// Obtiene el archivo por Id, CodeEnumerated,  IdDocument  
        /// </summary>
        /// <param name="objAttachedFile"></param>
        /// <returns></returns>
        public AttachedFile SelectAttachedFileByIdPedimentoCodeEnumeratedKey(AttachedFile objAttachedFile)
        {
            var afDAL = new AttachedFileDAL();
            try
            {
                return afDAL.SelectAttachedFileByIdPedimentoCodeEnumeratedKey(objAttachedFile);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public AttachedFile SelectAttachedFileByFileGUID(Guid guidAttachedFile)
        {
            var afDAL = new AttachedFileDAL();
            try
            {
                return afDAL.SelectAttachedFileByFileGUID(guidAttachedFile);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Makes sure a HojaCalculo record exists for the pedimento, then fills and exports the
        /// HojaCalculoValorAduana report. The lookup uses the pedimento, li's company and the
        /// regimen, which is IdRegimen or IdRegimenReal when IdRegimen is negative.
        /// </summary>
        public byte[] GetHojaCalculo(SupplyTrack.Objects.Pedimento objPedimento)
        {
            byte[] _documento = null;
            DataSet ds = null;

            SettingsBLL classSettingsBLL = new SettingsBLL(li);
            string strLegalRepresentative = classSettingsBLL.SelectLegalRepresentative(li.IdCompany);
            DateTime dtmYesterday = DateTime.Now;

            HojaCalculoBLL objHojaCalculoBLL = new HojaCalculoBLL(li);
            HojaCalculo objHC_Finder = new HojaCalculo();
            objHC_Finder.IdPrepedimento = objPedimento.IdPrepedimento;
            objHC_Finder.IdCompany = li.IdCompany;
            int IdRegimen_Temp = -1;

            if (objPedimento.IdRegimen < 0)
                IdRegimen_Temp = objPedimento.IdRegimenReal;
            else
                IdRegimen_Temp = objPedimento.IdRegimen;

            objHC_Finder.IdRegimen = IdRegimen_Temp;

            HojaCalculo objHojaCalculoInsert = new HojaCalculo();
            HojaCalculoBLL objHojaCalculo = new HojaCalculoBLL(li);
            HojaCalculo objHojaCalculoSelect = objHojaCalculoBLL.SelectHojaCalculo(objHC_Finder);

            // There are three outcomes. A found row with no IdPrepedimento is copied into a new
            // row for this pedimento, with regimen and company cleared and IsTemplate false. A
            // found row that already has IdPrepedimento is used as it is. When no row is found, a
            // blank record is inserted with empty texts, zero amounts and IsNationalTrading true.
            if (objHojaCalculoSelect != null)
            {
                if (objHojaCalculoSelect.IdPrepedimento == null)
                {
                    // objHojaCalculoInsert refers to the same object as the selected row, so the
                    // changes are made on that object before InsertHojaCalculo receives it.
                    objHojaCalculoInsert = objHojaCalculoSelect;
                    objHojaCalculoInsert.IdRegimen = null;
                    objHojaCalculoInsert.IdCompany = null;
                    objHojaCalculoInsert.IsTemplate = false;
                    objHojaCalculoInsert.IdPrepedimento = objPedimento.IdPrepedimento;
                    objHojaCalculoInsert.ReviewedDate = DateTime.Now;
                    objHojaCalculoInsert.ReviewedBy = li.Login;
                    objHojaCalculo.InsertHojaCalculo(objHojaCalculoInsert);
                }
            }
            else
            {
                objHojaCalculoInsert.IdRegimen = null;
                objHojaCalculoInsert.IdPrepedimento = objPedimento.IdPrepedimento;
                objHojaCalculoInsert.IdCompany = null;
                objHojaCalculoInsert.ImporterName = string.Empty;
                objHojaCalculoInsert.ImporterLastName = string.Empty;
                objHojaCalculoInsert.ImporterMothersLastName = string.Empty;
                objHojaCalculoInsert.ImporterCompanyName = string.Empty;
                objHojaCalculoInsert.ImporterStreet = string.Empty;
                objHojaCalculoInsert.ImporterExtNumber = string.Empty;
                objHojaCalculoInsert.ImporterIntNumber = string.Empty;
                objHojaCalculoInsert.ImporterRFC = string.Empty;
                objHojaCalculoInsert.ImporterZipCode = string.Empty;
                objHojaCalculoInsert.ImporterLocation = string.Empty;
                objHojaCalculoInsert.IsNationalTrading = true;
                objHojaCalculoInsert.IsLinkagePrice = false;
                objHojaCalculoInsert.IsRestricted = false;
                objHojaCalculoInsert.IsConsideration = false;
                objHojaCalculoInsert.IsRoyalty = false;
                objHojaCalculoInsert.NoRelatedExpenses = 0;
                objHojaCalculoInsert.Freight = 0;
                objHojaCalculoInsert.BuildingExpenses = 0;
                objHojaCalculoInsert.Contributions = 0;
                objHojaCalculoInsert.Dividends = 0;
                objHojaCalculoInsert.IsNotTrading = false;
                objHojaCalculoInsert.IsNotNationalDestiny = false;
                objHojaCalculoInsert.ExistsLinkage = false;
                objHojaCalculoInsert.ExistsRestriction = false;
                objHojaCalculoInsert.ExistsConsideration = false;
                objHojaCalculoInsert.IsIdenticalMethod = false;
                objHojaCalculoInsert.IsSimilarMethod = false;
                objHojaCalculoInsert.IsUnitaryPriceMethod = false;
                objHojaCalculoInsert.IsRebuiltMethod = false;
                objHojaCalculoInsert.IsLawMethod = false;
                objHojaCalculoInsert.RepresentativeName = string.Empty;
                objHojaCalculoInsert.RepresentativeRFC = string.Empty;
                objHojaCalculoInsert.ReviewedBy = li.Login;
                objHojaCalculoInsert.ReviewedDate = DateTime.Now;
                objHojaCalculoInsert.IsTemplate = false;
                objHojaCalculo.InsertHojaCalculo(objHojaCalculoInsert);
            }


            // The date argument is DateTime.Now formatted as yyyyMMdd. The legal representative
            // comes from the company's settings.
            ds = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ConsultarHojaCalculoValorAduana(ApplicationSettings.ConnectionString,
                                                                                        objPedimento.IdPrepedimento, Convert.ToDateTime(dtmYesterday).ToString("yyyyMMdd"), strLegalRepresentative);

            // When a header row exists, the first Mercancia, Facturas and Proveedores rows are
            // copied into header columns and removed from their tables. The report's detail
            // sections then hold only the rows that remain.
            if (ds.Tables["Encabezado"].Rows.Count > 0)
            {
                DataRow _dr_Encabezado = ds.Tables["Encabezado"].Rows[0];

                if (ds.Tables["Mercancia"].Rows.Count > 0)
                {
                    DataRow _dr_Mercancia = ds.Tables["Mercancia"].Rows[0];
                    _dr_Encabezado["Descripcion"] = _dr_Mercancia["Descripcion"];
                    _dr_Encabezado["Fraccion"] = _dr_Mercancia["Fraccion"];
                    _dr_Encabezado["CantidadUMC"] = _dr_Mercancia["CantidadUMC"];
                    _dr_Encabezado["UMC"] = _dr_Mercancia["UMC"];
                    _dr_Encabezado["PaisOrigen"] = _dr_Mercancia["PaisOrigen"];
                    _dr_Encabezado["PaisVendedor"] = _dr_Mercancia["PaisVendedor"];
                    _dr_Encabezado["PaisOrigenFull"] = _dr_Mercancia["PaisOrigenFull"];
                    _dr_Encabezado["PaisVendedorFull"] = _dr_Mercancia["PaisVendedorFull"];
                    _dr_Encabezado["NumeroPartida"] = _dr_Mercancia["NumeroPartida"];
                    ds.Tables["Mercancia"].Rows.RemoveAt(0);
                }

                if (ds.Tables["Facturas"].Rows.Count > 0)
                {
                    DataRow _dr_Factura = ds.Tables["Facturas"].Rows[0];
                    _dr_Encabezado["NumeroFactura"] = _dr_Factura["NumeroFactura"];
                    _dr_Encabezado["FechaFactura"] = _dr_Factura["FechaFactura"];
                    _dr_Encabezado["TipoFactura"] = _dr_Factura["TipoFactura"];
                    _dr_Encabezado["LugarEmisionFactura"] = _dr_Factura["LugarEmisionFactura"];
                    ds.Tables["Facturas"].Rows.RemoveAt(0);
                }

                if (ds.Tables["Proveedores"].Rows.Count > 0)
                {
                    DataRow _dr_Proveedor = ds.Tables["Proveedores"].Rows[0];
                    _dr_Encabezado["Proveedor_RazonSocial"] = _dr_Proveedor["RazonSocial"];
                    _dr_Encabezado["Proveedor_RFC"] = _dr_Proveedor["RFC"];
                    _dr_Encabezado["Proveedor_Calle"] = _dr_Proveedor["Calle"];
                    _dr_Encabezado["Proveedor_NoExt"] = _dr_Proveedor["NoExt"];
                    _dr_Encabezado["Proveedor_CP"] = _dr_Proveedor["CP"];
                    _dr_Encabezado["Proveedor_Ciudad"] = _dr_Proveedor["Ciudad"];
                    _dr_Encabezado["Proveedor_Estado"] = _dr_Proveedor["Estado"];
                    _dr_Encabezado["Proveedor_Pais"] = _dr_Proveedor["Pais"];
                    ds.Tables["Proveedores"].Rows.RemoveAt(0);

                }

                // Because + binds tighter than >, Anexo is true when the three remaining counts
                // add up to more than zero. With 3 Mercancia, 1 Facturas and 1 Proveedores rows, 2
                // + 0 + 0 = 2, so Anexo is true.
                _dr_Encabezado["Anexo"] = ds.Tables["Mercancia"].Rows.Count +
                                          ds.Tables["Facturas"].Rows.Count +
                                          ds.Tables["Proveedores"].Rows.Count > 0;
            }

            _documento = MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.CrearArchivo(HttpContext.Current.Server.MapPath("~/Reportes/Pedimentos/HojaCalculoValorAduana.rpt"), ds, getParametersHC(objPedimento.IdPrepedimento), ExportFormatType.PortableDocFormat);

            return _documento;
        }

        private string[,] getParametersHC(int idPrepedimento)
        {
            // Reloads the record by IdPrepedimento alone and turns its flags into twenty report
            // parameters. A missing record makes the first flag read throw NullReferenceException.
            HojaCalculoBLL objHojaCalculoBLL = new HojaCalculoBLL(li);
            HojaCalculo objHojaCalculo = new HojaCalculo();
            objHojaCalculo.IdPrepedimento = idPrepedimento;

            objHojaCalculo = objHojaCalculoBLL.SelectHojaCalculo(objHojaCalculo);

            string[,] temp = new string[20, 2] { {"Res1SI",""},{"Res1NO",""},{"Res2SI",""},{"Res2NO",""},
                                                 {"Res3SI",""},{"Res3NO",""},{"Res4SI",""},{"Res4NO",""},
                                                 {"Res5SI",""},{"Res5NO",""},{"R1VT",""},{"R2VT",""},
                                                 {"R3VT",""},{"R4VT",""},{"R5VT",""},{"R1MetVal",""},
                                                 {"R2MetVal",""},{"R3MetVal",""},{"R4MetVal",""},{"R5MetVal",""}};

            // Every value starts as two spaces, which is the unmarked state the report receives.
            temp[0, 1] = "  ";
            temp[1, 1] = "  ";
            temp[2, 1] = "  ";
            temp[3, 1] = "  ";
            temp[4, 1] = "  ";
            temp[5, 1] = "  ";
            temp[6, 1] = "  ";
            temp[7, 1] = "  ";
            temp[8, 1] = "  ";
            temp[9, 1] = "  ";
            temp[10, 1] = "  ";
            temp[11, 1] = "  ";
            temp[12, 1] = "  ";
            temp[13, 1] = "  ";
            temp[14, 1] = "  ";
            temp[15, 1] = "  ";
            temp[16, 1] = "  ";
            temp[17, 1] = "  ";
            temp[18, 1] = "  ";
            temp[19, 1] = "  ";

            // Each of the first five questions marks exactly one cell of its SI/NO pair, so
            // IsRoyalty false puts "X" in Res5NO. The remaining ten flags mark their cell only
            // when true.
            if (objHojaCalculo.IsNationalTrading)               temp[0, 1] = "X";
            else                                                temp[1, 1] = "X";
            if (objHojaCalculo.IsLinkagePrice)                  temp[2, 1] = "X";
            else                                                temp[3, 1] = "X";
            if (objHojaCalculo.IsRestricted)                    temp[4, 1] = "X";
            else                                                temp[5, 1] = "X";
            if (objHojaCalculo.IsConsideration)                 temp[6, 1] = "X";
            else                                                temp[7, 1] = "X";
            if (objHojaCalculo.IsRoyalty)                       temp[8, 1] = "X";
            else                                                temp[9, 1] = "X";
            if (objHojaCalculo.IsNotTrading)                    temp[10, 1] = "X";
            if (objHojaCalculo.IsNotNationalDestiny)            temp[11, 1] = "X";
            if (objHojaCalculo.ExistsLinkage)                   temp[12, 1] = "X";
            if (objHojaCalculo.ExistsRestriction)               temp[13, 1] = "X";
            if (objHojaCalculo.ExistsConsideration)             temp[14, 1] = "X";
            if (objHojaCalculo.IsIdenticalMethod)               temp[15, 1] = "X";
            if (objHojaCalculo.IsSimilarMethod)                 temp[16, 1] = "X";
            if (objHojaCalculo.IsUnitaryPriceMethod)            temp[17, 1] = "X";
            if (objHojaCalculo.IsRebuiltMethod)                 temp[18, 1] = "X";
            if (objHojaCalculo.IsLawMethod)                     temp[19, 1] = "X";

            return temp;
        }

        /// <summary>
        /// Builds the ManifestacionValor report for a pedimento. When no records exist yet for its
        /// regimen, pedimento and li's company, it creates them first. An unknown pedimento returns
        /// null.
        /// </summary>
        public byte[] GetManifestacionValor(int IdPedimento)
        {
            byte[] _documento = null;

            Pedimento objPedimento = new Pedimento();
            PedimentoBLL objPedimentoBLL = new PedimentoBLL(li);
            objPedimento = objPedimentoBLL.Select(IdPedimento);

            if (objPedimento != null)
            {
                /// Objeto usado para ser guardado en DB
                ManifestacionValor ManifestacionValorObj = new ManifestacionValor();

                /// Creación de Objeto BLL
                ManifestacionValorBLL ManifestacionValorBLLObj = new ManifestacionValorBLL(li);

                DataSet ds = null;
                SettingsBLL classSettingsBLL = new SettingsBLL(li);
                string strLegalRepresentative = classSettingsBLL.SelectLegalRepresentative(li.IdCompany);
                DateTime dtmYesterday = DateTime.Now;

                bool existManifestacionValor = false;
                ManifestacionValorObj.IdRegimen = objPedimento.IdRegimen;
                ManifestacionValorObj.IdPrepedimento = objPedimento.IdPrepedimento;
                ManifestacionValorObj.IdCompany = li.IdCompany;

                existManifestacionValor = ManifestacionValorBLLObj.ExisteManifestacionValorIdRegimenIdPrepedimento(ManifestacionValorObj);

                // When the records already exist, the report data is loaded directly. Otherwise
                // the source data is queried, one row per supplier is inserted together with
                // invoice and total rows, and the report data is then loaded.
                if (existManifestacionValor)
                    ds = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.GetReporteManifestacionValor(ApplicationSettings.ConnectionString, IdPedimento, Convert.ToDateTime(dtmYesterday).ToString("yyyyMMdd"), strLegalRepresentative, null, null);
                else
                {
                    ds = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ConsultarManifestacionValor(ApplicationSettings.ConnectionString, IdPedimento, (string)null, strLegalRepresentative);

                    if (ds != null && ds.Tables != null)
                    {
                        DataTable DataTable_Proveedor = ds.Tables[0];
                        // With no supplier rows, nothing is inserted, and the source query's own
                        // DataSet is what the report receives.
                        if (DataTable_Proveedor.Rows.Count > 0)
                        {
                            ManifestacionValorBLL objManifestacionValorBLL = new ManifestacionValorBLL(li);

                            int InitialValue;
                            int i;
                            int ProveedorIdCiudad;
                            int ProveedorIdEstado;
                            int ProveedorIdPais;
                            int ImportadorIdPais;

                            /****************************************************/
                            for (i = 0; i < DataTable_Proveedor.Rows.Count; i++)
                            {
                                ManifestacionValor objManifestacionValor = new ManifestacionValor();
                                objManifestacionValor.IdRegimen = objPedimento.IdRegimen;
                                objManifestacionValor.IdPrepedimento = objPedimento.IdPrepedimento;
                                objManifestacionValor.IdCompany = li.IdCompany;

                                // The supplier id, name and street are set only when IdProveedor
                                // parses as an int. Otherwise those three members keep their
                                // defaults.
                                if (int.TryParse(DataTable_Proveedor.Rows[i]["IdProveedor"].ToString(), out InitialValue))
                                {
                                    objManifestacionValor.IdProveedor = InitialValue;
                                    objManifestacionValor.ProveedorRazonSocial = DataTable_Proveedor.Rows[i]["ProveedorRazonSocial"].ToString();
                                    objManifestacionValor.ProveedorCalle = DataTable_Proveedor.Rows[i]["ProveedorCalle"].ToString();
                                }

                                if (!(int.TryParse(DataTable_Proveedor.Rows[i]["ProveedorIdCiudad"].ToString(), out ProveedorIdCiudad)))
                                {
                                    ProveedorIdCiudad = -1;
                                }
                                // Supplier city, state and country ids that fail to parse, or are
                                // not positive, become null. The importer ids below keep -1 on a
                                // parse failure instead.
                                objManifestacionValor.ProveedorIdCiudad = (ProveedorIdCiudad > 0) ? ProveedorIdCiudad : (int?)null;

                                objManifestacionValor.ProveedorCP = DataTable_Proveedor.Rows[i]["ProveedorCP"].ToString();

                                if (!(int.TryParse(DataTable_Proveedor.Rows[i]["ProveedorIdEstado"].ToString(), out ProveedorIdEstado)))
                                {
                                    ProveedorIdEstado = -1;
                                }
                                objManifestacionValor.ProveedorIdEstado = (ProveedorIdEstado > 0) ? ProveedorIdEstado : (int?)null;

                                if (!(int.TryParse(DataTable_Proveedor.Rows[i]["ProveedorIdPais"].ToString(), out ProveedorIdPais)))
                                {
                                    ProveedorIdPais = -1;
                                }
                                objManifestacionValor.ProveedorIdPais = (ProveedorIdPais > 0) ? ProveedorIdPais : (int?)null;

                                objManifestacionValor.ProveedorTelefono = DataTable_Proveedor.Rows[i]["ProveedorTelefono"].ToString();
                                objManifestacionValor.ProveedorEmail = DataTable_Proveedor.Rows[i]["ProveedorEmail"].ToString();
                                objManifestacionValor.VinculacionImportadorVendedor = Convert.ToBoolean(DataTable_Proveedor.Rows[i]["Vinculacion_Existe"]);
                                objManifestacionValor.InfluyoValorTransaccion = false;
                                objManifestacionValor.NoInfluyoValorTransaccion = false;
                                objManifestacionValor.ImportadorRazonSocial = DataTable_Proveedor.Rows[i]["Importador_RazonSocial"].ToString();
                                objManifestacionValor.ImportadorRFC = DataTable_Proveedor.Rows[i]["Importador_RFC"].ToString();
                                objManifestacionValor.ImportadorCalle = DataTable_Proveedor.Rows[i]["ImportadorCalle"].ToString();
                                objManifestacionValor.ImportadorCP = DataTable_Proveedor.Rows[i]["Importador_CodigoPostal"].ToString();

                                if (!(int.TryParse(DataTable_Proveedor.Rows[i]["Importador_IdCiudad"].ToString(), out ProveedorIdCiudad)))
                                {
                                    ProveedorIdCiudad = -1;
                                }
                                objManifestacionValor.ImportadorIdCiudad = ProveedorIdCiudad;

                                if (!(int.TryParse(DataTable_Proveedor.Rows[i]["Importador_IdEstado"].ToString(), out ProveedorIdEstado)))
                                {
                                    ProveedorIdEstado = -1;
                                }
                                objManifestacionValor.ImportadorIdEstado = ProveedorIdEstado;

                                if (!(int.TryParse(DataTable_Proveedor.Rows[i]["ImportadorIdPais"].ToString(), out ImportadorIdPais)))
                                {
                                    ImportadorIdPais = -1;
                                }
                                objManifestacionValor.ImportadorIdPais = ImportadorIdPais;


                                objManifestacionValor.ImportadorTelefono = DataTable_Proveedor.Rows[i]["Importador_Telefono"].ToString();
                                objManifestacionValor.ImportadorEmail = DataTable_Proveedor.Rows[i]["Importador_Email"].ToString();
                                objManifestacionValor.AgenteAduanalNombre = DataTable_Proveedor.Rows[i]["Agente_Nombre"].ToString();
                                objManifestacionValor.AgenteAduanalNumero = DataTable_Proveedor.Rows[i]["Agente_Numero"].ToString();
                                // Metodo_Cantidad is read from row 0 for every supplier, so all
                                // suppliers share one answer. "1" means a single method, and any
                                // other text means more than one.
                                objManifestacionValor.UnMetodoValoracion = ((DataTable_Proveedor.Rows[0]["Metodo_Cantidad"].ToString() == "1") ? true : false);
                                objManifestacionValor.MasDeUnMetodoValoracion = ((DataTable_Proveedor.Rows[0]["Metodo_Cantidad"].ToString() == "1") ? false : true);


                                bool MetodoAplia1 = false;
                                bool MetodoAplia2 = false;
                                bool MetodoAplia3 = false;
                                bool MetodoAplia4 = false;
                                bool MetodoAplia5 = false;
                                bool MetodoAplia6 = false;

                                // bool.TryParse accepts only "True" or "False" in any letter case.
                                // A cell holding "1" or nothing leaves that method flag and its
                                // description unset.
                                if (bool.TryParse(DataTable_Proveedor.Rows[i]["Metodo_Aplica1"].ToString(), out MetodoAplia1))
                                {
                                    objManifestacionValor.MetodoValoracionAplicado1 = MetodoAplia1;
                                    objManifestacionValor.Descripcion1 = DataTable_Proveedor.Rows[i]["Metodo_Descripcion1"].ToString();
                                }
                                if (bool.TryParse(DataTable_Proveedor.Rows[i]["Metodo_Aplica2"].ToString(), out MetodoAplia2))
                                {
                                    objManifestacionValor.MetodoValoracionAplicado2 = MetodoAplia2;
                                    objManifestacionValor.Descripcion2 = DataTable_Proveedor.Rows[i]["Metodo_Descripcion2"].ToString();
                                }
                                if (bool.TryParse(DataTable_Proveedor.Rows[i]["Metodo_Aplica3"].ToString(), out MetodoAplia3))
                                {
                                    objManifestacionValor.MetodoValoracionAplicado3 = MetodoAplia3;
                                    objManifestacionValor.Descripcion3 = DataTable_Proveedor.Rows[i]["Metodo_Descripcion3"].ToString();
                                }
                                if (bool.TryParse(DataTable_Proveedor.Rows[i]["Metodo_Aplica4"].ToString(), out MetodoAplia4))
                                {
                                    objManifestacionValor.MetodoValoracionAplicado4 = MetodoAplia4;
                                    objManifestacionValor.Descripcion4 = DataTable_Proveedor.Rows[i]["Metodo_Descripcion4"].ToString();
                                }
                                if (bool.TryParse(DataTable_Proveedor.Rows[i]["Metodo_Aplica5"].ToString(), out MetodoAplia5))
                                {
                                    objManifestacionValor.MetodoValoracionAplicado5 = MetodoAplia5;
                                    objManifestacionValor.Descripcion5 = DataTable_Proveedor.Rows[i]["Metodo_Descripcion5"].ToString();
                                }
                                if (bool.TryParse(DataTable_Proveedor.Rows[i]["Metodo_Aplica6"].ToString(), out MetodoAplia6))
                                {
                                    objManifestacionValor.MetodoValoracionAplicado6 = MetodoAplia6;
                                    objManifestacionValor.Descripcion6 = DataTable_Proveedor.Rows[i]["Metodo_Descripcion6"].ToString();
                                }


                                // The remaining answers start from fixed defaults: blank texts and
                                // false flags. The "No" side of the Art. 65 price, the
                                // attached-invoices question and the export taxable-base question
                                // are set true.
                                objManifestacionValor.AnexaDocumentacion = false;
                                objManifestacionValor.NumeroHojasAnexas = string.Empty;
                                objManifestacionValor.PrecioPrevistoFactura = false;
                                objManifestacionValor.PrecioOtrosDocumentos = false;
                                objManifestacionValor.ExistenConceptosArt66 = false;
                                objManifestacionValor.ConceptosArticulo66FacturaComercial = false;
                                objManifestacionValor.NumerarAnexosYRelacionarlos1Art66 = string.Empty;
                                objManifestacionValor.ConceptosPrevistosArticulo66_1 = string.Empty;
                                objManifestacionValor.NumerarAnexosYRelacionarlos2Art66 = string.Empty;
                                objManifestacionValor.ConceptosPrevistosArticulo66_2 = string.Empty;
                                objManifestacionValor.NumerarAnexosYRelacionarlos3Art66 = string.Empty;
                                objManifestacionValor.ConceptosPrevistosArticulo66_3 = string.Empty;
                                objManifestacionValor.NoAnexarDocumentacionArt66 = false;
                                objManifestacionValor.NoAnexarDocumentacionArt66No1 = string.Empty;
                                objManifestacionValor.NoAnexarDocumentacionArt66Mercancia1 = string.Empty;
                                objManifestacionValor.NoAnexarDocumentacionArt66FacturaDocumentosComerciales1 = string.Empty;
                                objManifestacionValor.NoAnexarDocumentacionArt66ImporteMonedaFacturacion1 = string.Empty;
                                objManifestacionValor.NoAnexarDocumentacionArt66ConceptoCargo1 = string.Empty;
                                objManifestacionValor.NoAnexarDocumentacionArt66No2 = string.Empty;
                                objManifestacionValor.NoAnexarDocumentacionArt66Mercancia2 = string.Empty;
                                objManifestacionValor.NoAnexarDocumentacionArt66FacturaDocumentosComerciales2 = string.Empty;
                                objManifestacionValor.NoAnexarDocumentacionArt66ImporteMonedaFacturacion2 = string.Empty;
                                objManifestacionValor.NoAnexarDocumentacionArt66ConceptoCargo2 = string.Empty;
                                objManifestacionValor.NoAnexarDocumentacionArt66No3 = string.Empty;
                                objManifestacionValor.NoAnexarDocumentacionArt66Mercancia3 = string.Empty;
                                objManifestacionValor.NoAnexarDocumentacionArt66FacturaDocumentosComerciales3 = string.Empty;
                                objManifestacionValor.NoAnexarDocumentacionArt66ImporteMonedaFacturacion3 = string.Empty;
                                objManifestacionValor.NoAnexarDocumentacionArt66ConceptoCargo3 = string.Empty;
                                objManifestacionValor.PrecioPagadoComprendeImporteConceptosArt65 = false;
                                objManifestacionValor.NoPrecioPagadoComprendeImporteConceptosArt65 = true;
                                objManifestacionValor.AcompanarFacturasOtrosDocumentosManifestacionValor = false;
                                objManifestacionValor.NoAcompanarFacturasOtrosDocumentosManifestacionValor = true;
                                objManifestacionValor.SiAnexaDocumentacionArt65 = false;
                                objManifestacionValor.SiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos1 = string.Empty;
                                objManifestacionValor.SiAnexaDocumentacionArt65ConceptosPrevistosArt65_1 = string.Empty;
                                objManifestacionValor.SiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos2 = string.Empty;
                                objManifestacionValor.SiAnexaDocumentacionArt65ConceptosPrevistosArt65_2 = string.Empty;
                                objManifestacionValor.SiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos3 = string.Empty;
                                objManifestacionValor.SiAnexaDocumentacionArt65ConceptosPrevistosArt65_3 = string.Empty;
                                objManifestacionValor.NoAnexaDocumentacionArt65 = false;
                                objManifestacionValor.NoAnexaDocumentacionArt65No1 = string.Empty;
                                objManifestacionValor.NoAnexaDocumentacionArt65Mercancia1 = string.Empty;
                                objManifestacionValor.NoAnexaDocumentacionArt65Factura1 = string.Empty;
                                objManifestacionValor.NoAnexaDocumentacionArt65ImporteMoneda1 = string.Empty;
                                objManifestacionValor.NoAnexaDocumentacionArt65ConceptoCargo1 = string.Empty;
                                objManifestacionValor.NoAnexaDocumentacionArt65No2 = string.Empty;
                                objManifestacionValor.NoAnexaDocumentacionArt65Mercancia2 = string.Empty;
                                objManifestacionValor.NoAnexaDocumentacionArt65Factura2 = string.Empty;
                                objManifestacionValor.NoAnexaDocumentacionArt65ImporteMoneda2 = string.Empty;
                                objManifestacionValor.NoAnexaDocumentacionArt65ConceptoCargo2 = string.Empty;
                                objManifestacionValor.NoAnexaDocumentacionArt65No3 = string.Empty;
                                objManifestacionValor.NoAnexaDocumentacionArt65Mercancia3 = string.Empty;
                                objManifestacionValor.NoAnexaDocumentacionArt65Factura3 = string.Empty;
                                objManifestacionValor.NoAnexaDocumentacionArt65ImporteMoneda3 = string.Empty;
                                objManifestacionValor.NoAnexaDocumentacionArt65ConceptoCargo3 = string.Empty;
                                objManifestacionValor.BaseGravableCompraventaExportacionTerritorioNacional =  false;
                                objManifestacionValor.NoBaseGravableCompraventaExportacionTerritorioNacional = true;
                                objManifestacionValor.NumerarAnexosYRelacionarlosArt67y71 = string.Empty;
                                objManifestacionValor.MotivoArt67y71 = string.Empty;
                                objManifestacionValor.MercanciasArt67y71 = string.Empty;
                                objManifestacionValor.ValorDeterminadoArt67y71 = string.Empty;
                                objManifestacionValor.MetodoValorArt67y71 = string.Empty;
                                objManifestacionValor.DocumentosValorAduana = false;
                                objManifestacionValor.NoDocumentosValorAduana = false;
                                objManifestacionValor.NoDesignadoDocumentoAnexado = string.Empty;
                                objManifestacionValor.MercanciaRelaciona = string.Empty;
                                objManifestacionValor.ValorDeterminadoProvisional = false;
                                objManifestacionValor.NoValorDeterminadoProvisional = false;
                                objManifestacionValor.AnexaDocumentacionConstaValorMercancia = false;
                                objManifestacionValor.NoAnexaDocumentacionConstaValorMercancia = false;
                                objManifestacionValor.TipoMercancia1 = string.Empty;
                                objManifestacionValor.ValorProvisional1 = string.Empty;
                                objManifestacionValor.TipoMercancia2 = string.Empty;
                                objManifestacionValor.ValorProvisional2 = string.Empty;
                                objManifestacionValor.TipoMercancia3 = string.Empty;
                                objManifestacionValor.ValorProvisional3 = string.Empty;
                                objManifestacionValor.PorOperacion = false;
                                objManifestacionValor.PorPeriodoSeisMeses = false;

                                objManifestacionValor.RepresentanteLegalRFC = string.Empty;
                                objManifestacionValor.RepresentanteLegalFecha = null;
                                objManifestacionValor.RepresentanteLegalNombre = string.Empty;

                                // Number, payment date and reference come from the loaded
                                // pedimento. Each supplier row is inserted at once, inside the
                                // loop.
                                objManifestacionValor.Pedimento = objPedimento.NumeroCompleto;
                                objManifestacionValor.FechaPedimento = objPedimento.FechaPago;
                                objManifestacionValor.Trafico = objPedimento.Referencia;
                                objManifestacionValor.ReviewedBy = li.Login;
                                objManifestacionValor.ReviewedDate = DateTime.Now;

                                objManifestacionValorBLL.InsertarManifestacionValor(objManifestacionValor);
                            }



                            /**********************************************************************/
                            DataTable DataTable_Facturas = ds.Tables[1];

                            // Invoice rows come from table 1 and totals from table 3. For every
                            // inserted row, the parent id is looked up again with the
                            // pedimento-level key held in ManifestacionValorObj.
                            List<ManifestacionValorFacturas> lstManifestacionValorFacturas = new List<ManifestacionValorFacturas>();

                            for (i = 0; i < DataTable_Facturas.Rows.Count; i++)
                            {
                                /************************** Facturas **************************/
                                ManifestacionValorFacturas objManifestacionValorFacturas = new ManifestacionValorFacturas();
                                objManifestacionValorFacturas.IdManifestacionValor = objManifestacionValorBLL.SelectIdManifestacionValor(ManifestacionValorObj);

                                if (int.TryParse(DataTable_Facturas.Rows[i]["IdProveedor"].ToString(), out InitialValue))
                                {
                                    objManifestacionValorFacturas.IdProveedor = InitialValue;
                                }

                                if (int.TryParse(DataTable_Facturas.Rows[i]["IdFactura"].ToString(), out InitialValue))
                                {
                                    objManifestacionValorFacturas.IdFactura = InitialValue;
                                }

                                objManifestacionValorFacturas.NumeroFactura = DataTable_Facturas.Rows[i]["NumeroFactura"].ToString();

                                DateTime FechaFactura = DateTime.Now;
                                // FechaFactura is set only when the cell parses as a date.
                                // Otherwise the property keeps its default.
                                if (DateTime.TryParse(DataTable_Facturas.Rows[i]["FechaFactura"].ToString(), out FechaFactura))
                                {
                                    objManifestacionValorFacturas.FechaFactura = FechaFactura;
                                }

                                objManifestacionValorBLL.InsertarManifestacionValorFacturas(objManifestacionValorFacturas);
                            }


                            /**********************************************************************/
                            DataTable DataTable_Total = ds.Tables[3];

                            List<ManifestacionValorTotal> lstManifestacionValorTotal = new List<ManifestacionValorTotal>();

                            for (i = 0; i < DataTable_Total.Rows.Count; i++)
                            {
                                /************************** Totales por Proveedor y Tipo Moneda **************************/
                                ManifestacionValorTotal objManifestacionValorTotal = new ManifestacionValorTotal();
                                objManifestacionValorTotal.IdManifestacionValor = objManifestacionValorBLL.SelectIdManifestacionValor(ManifestacionValorObj);

                                if (int.TryParse(DataTable_Total.Rows[i]["IdProveedor"].ToString(), out InitialValue))
                                {
                                    objManifestacionValorTotal.IdProveedor = InitialValue;
                                }


                                decimal dcmTotal = 0;
                                // The total, the currency id and the supplier id are each set only
                                // when their cell parses, while TotalLetra and the supplier name
                                // are copied as text.
                                if (decimal.TryParse(DataTable_Total.Rows[i]["Total"].ToString(), out dcmTotal))
                                {
                                    objManifestacionValorTotal.Total = dcmTotal;
                                }

                                objManifestacionValorTotal.TotalLetra = DataTable_Total.Rows[i]["TotalLetra"].ToString();

                                int intIdMoneda = 0;
                                if (int.TryParse(DataTable_Total.Rows[i]["IdMoneda"].ToString(), out intIdMoneda))
                                {
                                    objManifestacionValorTotal.IdMoneda = intIdMoneda;
                                }

                                objManifestacionValorTotal.Total_ProveedorRazonSocial = DataTable_Total.Rows[i]["Total_ProveedorRazonSocial"].ToString();

                                objManifestacionValorBLL.InsertarManifestacionValorTotal(objManifestacionValorTotal);
                            }

                            // After the inserts, the report data is loaded exactly as in the
                            // branch where the records already exist.
                            ds = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.GetReporteManifestacionValor(ApplicationSettings.ConnectionString, IdPedimento, Convert.ToDateTime(dtmYesterday).ToString("yyyyMMdd"), strLegalRepresentative, null, null);
                        }
                    }
                    else
                    {
                        ds = null;
                    }
                }

                // The report gets whatever DataSet the branches left, including null when the
                // source query returned none.
                _documento = MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.CrearArchivo(HttpContext.Current.Server.MapPath("~/Reportes/Pedimentos/ManifestacionValorSAT.rpt"), ds, ExportFormatType.PortableDocFormat);
            }
            return _documento;
        }

        /// <summary>
        /// Like GetListOfDocuments, but restricted to one document list. IdListDocument is set on
        /// both list-id members before GenerateDataSource, and the fixed RelacionDocumentos.rpt is
        /// loaded instead of the report object's own path.
        /// </summary>
        public byte[] GetRelacionDocumentos(int idPedimento, int IdListDocument)
        {
            byte[] returnValue = null;

            ReportDocument reportDoc = new ReportDocument();
            ReportRelacionDocumentos report = new ReportRelacionDocumentos();
            report._IdListDoc = IdListDocument;
            report.IdListDoc = IdListDocument;

            DataSet data = report.GenerateDataSource(idPedimento);

            reportDoc.Load(System.Web.HttpContext.Current.Server.MapPath("~/Reportes/RelacionDocumentos.rpt"));

            reportDoc.SetDataSource(data);

            var parameters = report.GenerateParameters();

            foreach (String key in parameters.Keys)
            {
                reportDoc.SetParameterValue(key, parameters[key]);
            }

            returnValue = ((MemoryStream)reportDoc.ExportToStream(ExportFormatType.PortableDocFormat)).ToArray();

            if (reportDoc != null)
            {
                reportDoc.Close();
                reportDoc.Dispose();
                reportDoc = null;
            }

            return returnValue;
        }

        /// <summary>
        /// The report object prints its prepared PDF into a MemoryStream, and the stream's bytes
        /// are returned. GetAVC and GetMVA follow the same pattern.
        /// </summary>
        public byte[] GetDODA(int IdDoda)
        {
            byte[] returnValue = null;

            var doda = new ReportDODA(IdDoda);
            var report = doda.GeneratePreparedReport(Tools.ReportFormat.PDF);
            using (var stream = new MemoryStream())
            {
                report.Print(stream);
                returnValue = stream.ToArray();
            }

            return returnValue;
        }

        public byte[] GetAVC(int IdAVC)
        {
            byte[] returnValue = null;

            var avc = new ReportAVC(IdAVC);
            var report = avc.GeneratePreparedReport(Tools.ReportFormat.PDF);
            using (var stream = new MemoryStream())
            {
                report.Print(stream);
                returnValue = stream.ToArray();
            }

            return returnValue;
        }

        public byte[] GetMVA(int IdMV)
        {
            byte[] returnValue = null;

            var mva = new ReporteAcuseManifestacion(IdMV, li.Culture, "MVA");
            var report = mva.GeneratePreparedReport(Tools.ReportFormat.PDF);
            using (var stream = new MemoryStream())
            {
                report.Print(stream);
                returnValue = stream.ToArray();
            }

            return returnValue;
        }

        /// <summary>
        /// Here GeneratePreparedReport already returns the bytes, so they are returned without
        /// printing to a stream.
        /// </summary>
        public byte[] GetMVD(int IdMV)
        {
            var mvd = new ReporteManifestacionValorDetalle(IdMV, li.Culture, "MVD");
            var report = mvd.GeneratePreparedReport(Tools.ReportFormat.PDF);

            return report;
        }

        /// <summary>
        /// Obtiene el archivo por Id, CodeEnumerated,  IdDocument  
        /// </summary>
        /// <param name="objAttachedFile"></param>
        /// <returns></returns>
        public AttachedFile SelectAttachedFileByIdFacturaCodeEnumeratedKey(AttachedFile objAttachedFile)
        {
            var afDAL = new AttachedFileDAL();
            try
            {
                return afDAL.SelectAttachedFileByIdFacturaCodeEnumeratedKey(objAttachedFile);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds a single original copy (label index 0) with the Spanish invoice layouts and "es"
        /// data. An invoice that is not found returns null.
        /// </summary>
        public byte[] GetListaEmpaque(int idFactura)
        {
            byte[] _documento = null;
            Factura facturaToFind = new Factura();
            FacturaBLL facturaBLL = new FacturaBLL(li);

            facturaToFind = facturaBLL.Select(idFactura);

            //validación
            if (facturaToFind != null)
            {
                DataSet ds = null;
                ds = MELTEMEX.SupplyTrack.Clases.clsFacturas.ConsultarFacturaVentaBrasil(ApplicationSettings.ConnectionString, facturaToFind.IdFactura, "es", string.Empty);

                string[,] parameters = getParametersFullInvoice(facturaToFind, 0);

                if (facturaToFind.Compra)
                {
                    _documento = MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.CrearArchivo(HttpContext.Current.Server.MapPath("~/Reportes/Facturas/SalesInvoiceBrazilImport_es.rpt"), ds, parameters, ExportFormatType.PortableDocFormat);
                }
                else
                {
                    _documento = MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.CrearArchivo(HttpContext.Current.Server.MapPath("~/Reportes/Facturas/SalesInvoiceBrazil_es.rpt"), ds, parameters, ExportFormatType.PortableDocFormat);
                }
            }

            return _documento;
        }

        /// <summary>
        /// Same as GetListaEmpaque, except the data query receives "VIRTUAL" and the virtual
        /// invoice layouts are used.
        /// </summary>
        public byte[] GetFacturaVirtual(int idFactura)
        {
            byte[] _documento = null;
            Factura facturaToFind = new Factura();
            FacturaBLL facturaBLL = new FacturaBLL(li);

            facturaToFind = facturaBLL.Select(idFactura);

            //validación
            if (facturaToFind != null)
            {
                DataSet ds = null;
                ds = MELTEMEX.SupplyTrack.Clases.clsFacturas.ConsultarFacturaVentaBrasil(ApplicationSettings.ConnectionString, facturaToFind.IdFactura, "es", "VIRTUAL");

                string[,] parameters = getParametersFullInvoice(facturaToFind, 0);

                if (facturaToFind.Compra)
                {
                    _documento = MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.CrearArchivo(HttpContext.Current.Server.MapPath("~/Reportes/Facturas/SalesInvoiceVirtualImport_es.rpt"), ds, parameters, ExportFormatType.PortableDocFormat);
                }
                else
                {
                    _documento = MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.CrearArchivo(HttpContext.Current.Server.MapPath("~/Reportes/Facturas/SalesInvoiceVirtual_es.rpt"), ds, parameters, ExportFormatType.PortableDocFormat);
                }
            }

            return _documento;
        }

        /// <summary>
        /// Builds a single original copy with the same report files as GetInvoiceFullFormat,
        /// without temporary files. The invoice is loaded with a new LoginInfo rather than li.
        /// </summary>
        public byte[] GetInvoiceMX(int idInvoice)
        {
            byte[] _documento = null;
            FacturaBLL b = new FacturaBLL(new Objects.LoginInfo());
            SupplyTrack.Objects.Factura invoice = b.Select(idInvoice);
            if (invoice != null)
            {
                DataSet ds = new DataSet();
                ds = MELTEMEX.SupplyTrack.Clases.clsFacturas.ConsultarFacturaVentaBrasil(ApplicationSettings.ConnectionString, idInvoice, "es", string.Empty);
                string[,] parameters = getParametersFullInvoice(invoice, 0);
                if(invoice.Compra)
                 _documento =  MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.CrearArchivo(HttpContext.Current.Server.MapPath("~/Reportes/Facturas/SalesInvoiceBrazilImport.rpt"), ds, parameters, ExportFormatType.PortableDocFormat);
                else
                _documento =  MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.CrearArchivo(HttpContext.Current.Server.MapPath("~/Reportes/Facturas/SalesInvoiceBrazil.rpt"), ds, parameters, ExportFormatType.PortableDocFormat);

            }
            return _documento;

        }

        /// <summary>
        /// US counterpart of GetInvoiceMX: the "us" data and the US layouts, one original copy, and
        /// null when the invoice is not found.
        /// </summary>
        public byte[] GetInvoiceUS(int idInvoice)
        {
            byte[] _documento = null;
            FacturaBLL b = new FacturaBLL(new Objects.LoginInfo());
            SupplyTrack.Objects.Factura invoice = b.Select(idInvoice);
            if (invoice != null)
            {
                DataSet ds = new DataSet();
                ds = MELTEMEX.SupplyTrack.Clases.clsFacturas.ConsultarFacturaVentaBrasil(ApplicationSettings.ConnectionString, idInvoice, "us", string.Empty);
                string[,] parameters = getParametersFullInvoice(invoice, 0);
                if (invoice.Compra)
                    _documento = MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.CrearArchivo(HttpContext.Current.Server.MapPath("~/Reportes/Facturas/SalesInvoiceBrazilImportUS.rpt"), ds, parameters, ExportFormatType.PortableDocFormat);
                else
                    _documento = MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.CrearArchivo(HttpContext.Current.Server.MapPath("~/Reportes/Facturas/SalesInvoiceBrazilUS.rpt"), ds, parameters, ExportFormatType.PortableDocFormat);

            }
            return _documento;

        }

        /// <summary>
        /// For one invoice and document type, removes the files stored under the three keys
        /// Invoice, PackingList and VirtualInvoice. A key with no file is skipped without error.
        /// </summary>
        public void DeleteAttachedFileFromIdFactura(int IdFactura, string DocumentType)
        {
            FileGUID(IdFactura, DocumentType, "Invoice");
            FileGUID(IdFactura, DocumentType, "PackingList");
            FileGUID(IdFactura, DocumentType, "VirtualInvoice");
        }

        /// <summary>
        /// Finds the file through a second AttachedFileBLL built from the static CurrentLoginInfo.
        /// It deletes the binary by its GUID first and the attachment record afterwards. The GUID
        /// text uses the "D" format, 32 hex digits with hyphens.
        /// </summary>
        public void FileGUID(int IdFactura, string DocumentType, string EnumeratedKey)
        {
            AttachedFileBLL AttachedBLL = new AttachedFileBLL(SupplyTrack.Objects.LoginInfo.CurrentLoginInfo);
            AttachedFile attfilefinder = new AttachedFile() { DocumentType_String = DocumentType };
            attfilefinder.DocumentID = IdFactura;
            attfilefinder.Code = DocumentType;
            attfilefinder.EnumeratedKey = EnumeratedKey;

            BinaryFileBLL binaryFileBLLfc = new BinaryFileBLL(li);
            AttachedFile file = AttachedBLL.SelectAttachedFileByIdFacturaCodeEnumeratedKeyForGenerateRKDocuments(attfilefinder);
            BinaryFile binaryfile = new BinaryFile();

            if (file != null)
            {
                string strFileGUID = file.gFileGuid.ToString("D");
                binaryfile.FileGUID = strFileGUID;

                file.FileGUID = strFileGUID;

                binaryFileBLLfc.DeleteBinaryFile(binaryfile);

                AttachedBLL.DeleteAttachedFileFromGUID(file);
            }
        }

        public AttachedFile SelectAttachedFileByIdFacturaCodeEnumeratedKeyForGenerateRKDocuments(AttachedFile objAttachedFile)
        {
            var afDAL = new AttachedFileDAL();
            try
            {
                return afDAL.SelectAttachedFileByIdFacturaCodeEnumeratedKeyForGenerateRKDocuments(objAttachedFile);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// When IdPrepedimento is zero or negative, it returns null without building anything.
        /// Otherwise both ids are set on the report before it prints its PDF into memory.
        /// </summary>
        public byte[] GetPartialShipment(int IdPartialShipment, int IdPrepedimento)
        {

            byte[] returnValue = null;

            var report = new PartialShipmentsReport();
            report.IdPartialShipment = IdPartialShipment;

            if (IdPrepedimento > 0)
            {
                report.IdPrepedimento = IdPrepedimento;
                var rp = report.GeneratePreparedReport(Tools.ReportFormat.PDF);
                using (var stream = new MemoryStream())
                {
                    rp.Print(stream);
                    returnValue = stream.ToArray();
                }
            }

            return returnValue;
        }

        public IList<AttachedFile> SelecteDocumentDatexTrafico(AttachedFileFinder objAttachedFile)
        {
            var afDAL = new AttachedFileDAL();
            try
            {
                return afDAL.SelecteDocumentDatexTrafico(objAttachedFile);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
