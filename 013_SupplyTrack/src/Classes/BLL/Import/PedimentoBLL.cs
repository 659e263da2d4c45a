/*
 * Builds the pipe-delimited records of a Pedimento's electronic document and stores files as
 * attachments of a Pedimento. Each record method reads its data through PedimentoDAL and returns
 * one or more lines of the form TAG|field|…|TAG|. GetImportExportFormFile calls the record methods
 * in a fixed order, with generators from this partial class and from PartidaXPedimentoBLL. It
 * passes each record through ClassTools.RemoveSpecialCharactersFor551 and joins the results with
 * line breaks. The remaining methods are thin wrappers that create a PedimentoDAL and forward one
 * call, or build the attachment from an uploaded stream.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.IO;

using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Tools;
using Brimelor.Shared.Enums;

namespace SupplyTrack.BLL
{

    public partial class PedimentoBLL : GenericBLL<Pedimento, PedimentoDAL, int, PedimentoFinder>
    {

        /// <summary>
        /// Attach the file PDF of Pedimento
        /// </summary>
        /// <param name="IdPrepedimento"></param>
        /// <param name="inputMemoryStream"></param>
        /// <param name="fileName"></param>
        /// <param name="ContentType"></param>
        /// <param name="attachmentKey"></param>
        /// <returns></returns>
        public Guid AttachFileToPedimento(int IdPrepedimento, MemoryStream inputMemoryStream, String fileName, String ContentType, String attachmentKey)
        {
            // Starts as the default Guid and is replaced only once UploadFile returns, so the
            // caller gets whatever value was set before any failure.
            Guid guidFile = new Guid();

            // Any exception inside this block is caught and ignored. The method then returns
            // guidFile as it stood, so a failure after the upload still returns the uploaded
            // file's Guid.
            try
            {

                // Both BLL helpers get this instance's li, so they work in the same context as
                // this object.
                AttachedFileBLL attachedFileBLL = new AttachedFileBLL(this.li);

                AttachmentTypeDAL attachmentTypeDAL = new AttachmentTypeDAL();

                // Looks up the attachment type by the same key that is later stored on the
                // AttachedFile, so the type and the EnumeratedKey always match.
                AttachmentType attachmentType = attachmentTypeDAL.SelectAttachmentTypeByKey(new AttachmentTypeFinder()
                {
                    Key = attachmentKey
                });

                BinaryFileBLL binaryFileBLL = new BinaryFileBLL(this.li);

                // The binary content is stored first, and the Guid it returns links the
                // AttachedFile record to that content.
                guidFile = binaryFileBLL.UploadFile(inputMemoryStream, fileName, ContentType);

                // The record ties the stored file to the Pedimento through DocumentID and to its
                // attachment category through EnumeratedKey.
                AttachedFile attachedFile = new AttachedFile();

                attachedFile.gFileGuid = guidFile;

                attachedFile.DocumentID = IdPrepedimento;

                attachedFile.EnumeratedKey = attachmentKey;

                // Runs DeleteAllAttachedFile on this same object before AttachFile, so anything it
                // removes for this document and key is gone before the new link is written.
                attachedFileBLL.DeleteAllAttachedFile(attachedFile);

                // The link is registered under DocumentGeneralType.ShipmentDocument together with
                // the type found by key.
                attachedFileBLL.AttachFile(DocumentGeneralType.ShipmentDocument, attachmentType, attachedFile);
            }
            catch (Exception)
            {

            }

            // The stream is owned by the caller and is not disposed here.
            return guidFile;
        }

        /// <summary>
        /// Attach the file PDF of Pedimento
        /// </summary>
        /// <param name="IdPrepedimento"></param>
        /// <param name="inputString"></param>
        /// <param name="fileName"></param>
        /// <param name="ContentType"></param>
        /// <param name="attachmentKey"></param>
        /// <returns></returns>
        public Guid AttachFileToPedimento(int IdPrepedimento, String inputString, String fileName, String ContentType, String attachmentKey)
        {
            
			// create MemoryStream from inputString
			byte[] byteArray = System.Text.Encoding.ASCII.GetBytes(inputString);
			
			// Wraps the ASCII bytes in a MemoryStream and delegates to the stream overload. With
			// Encoding.ASCII, characters outside ASCII become '?' in the stored file.
			Guid guidFile = new Guid();
            using (MemoryStream stream = new MemoryStream(byteArray))
            {
                 // The stream is disposed when the using block ends, after the upload has read it.
                 guidFile = AttachFileToPedimento(IdPrepedimento, stream, fileName, ContentType, attachmentKey);
            }
			
			return guidFile;
			
        }

        /// <summary>
        /// Reports whether the Pedimento has any Partidas by testing the count from the DAL.
        /// </summary>
        public Boolean HasPartidas(int idPrepedimento)
        {
            PedimentoDAL pedimentoDAL = new PedimentoDAL();

            // A count of 0 or less gives false, and any positive count gives true.
            if (pedimentoDAL.HasPartidas(idPrepedimento) > 0) { return true; } else { return false; }
        }

        /// <summary>
        /// Update FielNoCertificado with PartidaID in Pedimento
        /// </summary>
        /// <param name="finder"></param>
        public void UpdateFielNoCertificado(Pedimento finder)
        {
            // The Pedimento passed in carries both the key and the value that the DAL writes.
            PedimentoDAL pedimentoDAL = new PedimentoDAL();

            pedimentoDAL.UpdateFielNoCertificado(finder);
        }

        /// <summary>
        /// Forwards the Pedimento to the DAL, which writes its payment date. No checks are made
        /// here.
        /// </summary>
        public void UpdateFechaPago(Pedimento finder)
        {
            PedimentoDAL pedimentoDAL = new PedimentoDAL();
            pedimentoDAL.UpdateFechaPago(finder);
        }

        /// <summary>
        /// Update TaxAccount en Pedimento
        /// </summary>
        /// <param name="finder"></param>
        public void UpdateCuentaBancariaPedimento(Pedimento finder)
        {
            // Same forwarding pattern as the other update methods: one new DAL instance per call
            // and no validation.
            PedimentoDAL pedimentoDAL = new PedimentoDAL();

            pedimentoDAL.UpdateCuentaBancariaPedimento(finder);
        }

        #region GenearEdoc
        /// <summary>
        /// R001 Register
        /// </summary>
        /// <param name="idPrepedimento"></param>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public string GetDataForRegisterR001(int idPrepedimento, string strFileName)
        {
            // The R001 control record takes the patent and customs office from the Register500
            // data and adds the file name. For example, patent P, office A and file F.txt give
            // "R001|P|A|F.txt|R001|".
            PedimentoDAL pedimentoDAL = new PedimentoDAL();
            Register500 register500 = new Register500();
            StringBuilder edocData = new StringBuilder();

            register500 = pedimentoDAL.GetDataForRegister500(idPrepedimento);
            
            //Registro de Control
            edocData.Append("R001").Append("|");
            // Trim is called directly on NumeroPatente, Aduana and strFileName, so none of them
            // may be null.
            edocData.Append(register500.NumeroPatente.Trim()).Append("|");
            edocData.Append(register500.Aduana.Trim()).Append("|");
            edocData.Append(strFileName.Trim()).Append("|");
            edocData.Append("R001").Append("|");

            return edocData.ToString();
        }
        /// <summary>
        /// C002 Register
        /// </summary>
        /// <param name="idPrepedimento"></param>
        /// <returns></returns>
        public string GetDataForRegisterC002(int idPrepedimento)
        {
            // C002 combines two reads: the Pedimento entity through Select for the prevalidator
            // code, and the Register500 data for patent, number and customs office.
            PedimentoDAL pedimentoDAL = new PedimentoDAL();
            Pedimento pedimento = new Pedimento();
            Register500 register500 = new Register500();
            StringBuilder edocData = new StringBuilder();

            pedimento = Select(idPrepedimento);
            register500 = pedimentoDAL.GetDataForRegister500(idPrepedimento);

            edocData.Append("C002").Append("|");
            edocData.Append(register500.NumeroPatente.Trim()).Append("|");
            edocData.Append(register500.NumeroPedimento.Trim()).Append("|");
            edocData.Append(register500.Aduana.Trim()).Append("|");
            // PrevalidatorCode is trimmed without a null check, so the Pedimento must have a
            // prevalidator code.
            edocData.Append(pedimento.PrevalidatorCode.Trim()).Append("|");
            edocData.Append("C002").Append("|");
            return edocData.ToString();
        }

        /// <summary>
        /// TR510
        /// </summary>
        /// <param name="idPrepedimento"></param>
        /// <param name="registriesQuantity"></param>
        /// <returns></returns>
        public string GetDataForRegisterTR510(int idPrepedimento, out int registriesQuantity)
        {
            // Emits one TR510 line per Register510 row, with the patent, number, customs office,
            // customs code, payment form, amount and contribution sequence.
            PedimentoDAL pedimentoDAL = new PedimentoDAL();
            IList<Register510> registersOfEdoc;
            StringBuilder edocData = new StringBuilder();
            int i = 0;

            registersOfEdoc = pedimentoDAL.GetDataForRegister510(idPrepedimento);
            // The out count equals the number of rows read. With no rows it is 0 and the returned
            // string is empty.
            registriesQuantity = registersOfEdoc.Count;
                                                        
            foreach (Register510 register in registersOfEdoc)
            {
                // A line break is written before every record except the first, so the result has
                // no trailing newline. Three rows give three lines joined by two breaks.
                if (i > 0) { edocData.AppendLine(); }

                //Registro Validacion
                edocData.Append("TR510").Append("|");
                edocData.Append(register.NumeroPatente.Trim()).Append("|");
                edocData.Append(register.NumeroPedimento.Trim()).Append("|");
                edocData.Append(register.Aduana.Trim()).Append("|");
                edocData.Append(register.CodigoAduana).Append("|");
                edocData.Append(register.FormaPago).Append("|");
                // Non-string fields are appended in their default string form without trimming.
                edocData.Append(register.Importe).Append("|");
                edocData.Append(register.SecContribucion).Append("|");
                edocData.Append("TR510").Append("|");

                i++;
            }

            return edocData.ToString();
        }

        /// <summary>
        /// Register R099
        /// </summary>
        /// <param name="lstPedimento"></param>
        /// <param name="strFileName"></param>
        /// <param name="registriesQuantity"></param>
        /// <param name="Patente"></param>
        /// <param name="Aduana"></param>
        /// <returns></returns>
        public string GetDataForRegisterR099(IList<Pedimento> lstPedimento, string strFileName, int registriesQuantity, string Patente, string Aduana)
        {
            // R099 is the closing control record. It carries the patent, customs office and file
            // name, then the number of Pedimentos in lstPedimento and the record count the caller
            // supplies.
            PedimentoDAL pedimentoDAL = new PedimentoDAL();
            StringBuilder edocData = new StringBuilder();

            //Registro de Control
            edocData.Append("R099").Append("|");
            edocData.Append(Patente.Trim()).Append("|");
            edocData.Append(Aduana.Trim()).Append("|");
            edocData.Append(strFileName.Trim()).Append("|");
            // Count() on an IList returns the list's own Count, so a list of 4 Pedimentos writes
            // "4" here.
            edocData.Append(lstPedimento.Count()).Append("|");
            edocData.Append(registriesQuantity).Append("|");
            edocData.Append("R099").Append("|");

            return edocData.ToString();
        }

        /// <summary>
        /// T990 Register
        /// </summary>
        /// <param name="idPrepedimento"></param>
        /// <returns></returns>
        public string GetDataForRegisterT990(int idPrepedimento)
        {
            // Builds a single line framed by the R099 tag with the patent, Pedimento number and
            // customs office from the Register500 data.
            PedimentoDAL pedimentoDAL = new PedimentoDAL();            
            Register500 register500 = new Register500();
            StringBuilder edocData = new StringBuilder();

            register500 = pedimentoDAL.GetDataForRegister500(idPrepedimento);

            //Registro de Control
            edocData.Append("R099").Append("|");
            edocData.Append(register500.NumeroPatente.Trim()).Append("|");
            edocData.Append(register500.NumeroPedimento.Trim()).Append("|");
            edocData.Append(register500.Aduana.Trim()).Append("|");
            edocData.Append("R099").Append("|");
            
            return edocData.ToString();
        }

        /// <summary>
        /// Returns the electronic-payment record, or an empty string when the payment status is not
        /// "C".
        /// </summary>
        public string GetDataForRegisterTPAGOELEC(int idPrepediento)
        {
            PedimentoDAL pedimentoDAL = new PedimentoDAL();
            RegisterTPAGOELEC registerTPAGOELEC = new RegisterTPAGOELEC();
            StringBuilder edocData = new StringBuilder();

            registerTPAGOELEC = pedimentoDAL.GetDataForRegisterTPAGOELEC(idPrepediento);

            // The string comparison is exact and case-sensitive, so only "C" produces the record.
            // GetImportExportFormFile uses the empty result to skip this line.
            if (registerTPAGOELEC.Estatus == "C")
            {
                edocData.Append("TPAGOELEC").Append("|");
                edocData.Append(registerTPAGOELEC.NumeroPatente).Append("|");
                edocData.Append(registerTPAGOELEC.NumeroPedimento).Append("|");
                edocData.Append(registerTPAGOELEC.Aduana).Append("|");
                edocData.Append(registerTPAGOELEC.FirmaBanco).Append("|");
                edocData.Append(registerTPAGOELEC.NumOperacion).Append("|");
                edocData.Append(registerTPAGOELEC.NumBanco).Append("|");
                edocData.Append(registerTPAGOELEC.NumCaja).Append("|");
                edocData.Append(registerTPAGOELEC.FechaPagoBanco).Append("|");
                edocData.Append(registerTPAGOELEC.HoraPagoBanco).Append("|");
                edocData.Append(registerTPAGOELEC.PagoEfectivo).Append("|");
                edocData.Append(registerTPAGOELEC.PagoContribuciones).Append("|");

                // A missing Archivo still writes an empty field, so the record keeps the same
                // number of separators.
                if (!string.IsNullOrEmpty(registerTPAGOELEC.Archivo))
                {
                    edocData.Append(registerTPAGOELEC.Archivo.Trim()).Append("|");
                }
                else
                {
                    edocData.Append("").Append("|");
                }

                edocData.Append("TPAGOELEC").Append("|");
            }
            // With any status other than "C" the builder is untouched, so an empty string is
            // returned.
            return edocData.ToString();
        }

        /// <summary>
        /// C501 Register
        /// </summary>
        /// <param name="IdPrepedimento"></param>
        /// <returns></returns>
        public string GetDataForRegisterC501(int IdPrepedimento)
        {
            // C501 writes the long set of Pedimento values in a fixed column order. The order of
            // the Append calls is the record layout, so moving one shifts every later field.
            PedimentoDAL pedimentoDAL = new PedimentoDAL();            
            RegisterC501 registerC501 = new RegisterC501();
            StringBuilder edocData = new StringBuilder();

            // Fields trimmed without a guard, such as NumeroPatente, Regimen, Capturista, the
            // TipoMoneda fields, NumeroCompletoPedimento and Referencia, must be non-null or Trim
            // throws.
            registerC501 = pedimentoDAL.GetDataForRegisterC501(IdPrepedimento);

            // Each optional text field goes through the IsNullOrEmpty pattern below, which writes
            // "|" alone when the value is missing so the column count stays fixed.
            edocData.Append("C501").Append("|");
            edocData.Append(registerC501.NumeroPatente.Trim()).Append("|");
            edocData.Append(registerC501.NumeroPedimento.Trim()).Append("|");
            edocData.Append(registerC501.Aduana.Trim()).Append("|");
            edocData.Append(registerC501.Regimen.Trim()).Append("|");
            edocData.Append(registerC501.Capturista.Trim()).Append("|");
            edocData.Append(registerC501.CVERepresentanteAduanal.Trim()).Append("|");
            edocData.Append(registerC501.PlantaDestinoCliente.Trim()).Append("|");
            edocData.Append(registerC501.ValorComercialME).Append("|");
            edocData.Append(registerC501.ValorComercial).Append("|");
            edocData.Append(registerC501.ValorAduana).Append("|");
            edocData.Append(registerC501.Incrementables).Append("|");
            edocData.Append(registerC501.FactorIncrementables).Append("|");
            edocData.Append(registerC501.FactorMoneda).Append("|");
            edocData.Append(registerC501.FletesME).Append("|");
            edocData.Append(registerC501.SegurosME).Append("|");
            edocData.Append(registerC501.OtrosME).Append("|");
            edocData.Append(registerC501.EmbalajesME).Append("|");
            edocData.Append(registerC501.DeduciblesME).Append("|");
            edocData.Append(registerC501.TipoMonedaFletes.Trim()).Append("|");
            edocData.Append(registerC501.TipoMonedaSeguros.Trim()).Append("|");
            edocData.Append(registerC501.TipoMonedaOtros.Trim()).Append("|");
            edocData.Append(registerC501.TipoMonedaEmbalajes.Trim()).Append("|");
            edocData.Append(registerC501.ImportePagoEfectivo).Append("|");
            edocData.Append(registerC501.ImportePagoNoEfectivo).Append("|");
            edocData.Append(registerC501.INPC).Append("|");
            edocData.Append(registerC501.CantidadMercancia).Append("|");
            edocData.Append(registerC501.TotalAutos).Append("|");
            edocData.Append(registerC501.CantidadMercancia1).Append("|");
            if (!string.IsNullOrEmpty(registerC501.TipoEmpaque1))
                edocData.Append(registerC501.TipoEmpaque1.Trim()).Append("|");
            else
                edocData.Append("").Append("|");
            if (!string.IsNullOrEmpty(registerC501.TipoMercancia1))
                edocData.Append(registerC501.TipoMercancia1.Trim()).Append("|");
            else
                edocData.Append("").Append("|");
            edocData.Append(registerC501.CantidadMercancia2).Append("|");
            if (!string.IsNullOrEmpty(registerC501.TipoEmpaque2))
                edocData.Append(registerC501.TipoEmpaque2.Trim()).Append("|");
            else
                edocData.Append("").Append("|");
            if (!string.IsNullOrEmpty(registerC501.TipoMercancia2))
                edocData.Append(registerC501.TipoMercancia2).Append("|");
            else
                edocData.Append("").Append("|");
            edocData.Append(registerC501.CantidadMercancia3).Append("|");
            if (!string.IsNullOrEmpty(registerC501.TipoEmpaque3))
                edocData.Append(registerC501.TipoEmpaque3.Trim()).Append("|");
            else
                edocData.Append("").Append("|");
            if (!string.IsNullOrEmpty(registerC501.TipoMercancia3))
                edocData.Append(registerC501.TipoMercancia3).Append("|");
            else
                edocData.Append("").Append("|");
            if (!string.IsNullOrEmpty(registerC501.MarcasBultos))
                edocData.Append(registerC501.MarcasBultos.Trim()).Append("|");
            else
                edocData.Append("").Append("|");
            if (!string.IsNullOrEmpty(registerC501.ArchivoValidacion))
                edocData.Append(registerC501.ArchivoValidacion.Trim()).Append("|");
            else
                edocData.Append("").Append("|");
            // The values appended from here on, other than the guarded strings, are written in
            // their default string form.
            edocData.Append(registerC501.CalculoManual).Append("|");
            edocData.Append(registerC501.Email).Append("|");
            edocData.Append(registerC501.Pagado).Append("|");
            if (!string.IsNullOrEmpty(registerC501.CveFactorME))
                edocData.Append(registerC501.CveFactorME.Trim()).Append("|");
            else
                edocData.Append("").Append("|");
            if (!string.IsNullOrEmpty(registerC501.CveDME))
                edocData.Append(registerC501.CveDME.Trim()).Append("|");
            else
                edocData.Append("").Append("|");
            edocData.Append(registerC501.SUMIncDLS).Append("|");
            edocData.Append(registerC501.CantidadImpresas).Append("|");
            edocData.Append(registerC501.Recalcular).Append("|");
            edocData.Append(registerC501.CantidadECI).Append("|");
            edocData.Append(registerC501.ValorDLS).Append("|");
            edocData.Append(registerC501.NumeroCompletoPedimento.Trim()).Append("|");
            // The application-wide Instancia setting sits between the complete Pedimento number
            // and the reference.
            edocData.Append(ApplicationSettings.Instancia).Append("|");
            edocData.Append(registerC501.Referencia.Trim()).Append("|");
            // Sector is the last data field before the closing C501 tag.
            if (!string.IsNullOrEmpty(registerC501.Sector)) edocData.Append(registerC501.Sector.Trim()).Append("|");
            else edocData.Append("").Append("|");
            edocData.Append("C501").Append("|");

            return edocData.ToString();
        }

        /// <summary>
        /// The file name is the Pedimento's complete number from SelectPedimentoNumeroCompleto
        /// followed by ".txt".
        /// </summary>
        public string GenerateFileName(int IdPrepedimento)
        {
            
            PedimentoDAL pedimentoDAL = new PedimentoDAL();
            Pedimento pedimento = new Pedimento();
            StringBuilder fileName = new StringBuilder();

            pedimento = pedimentoDAL.SelectPedimentoNumeroCompleto(IdPrepedimento);

            // A complete number N gives "N.txt". The value is appended as read, with no trimming.
            fileName.Append(pedimento.NumeroCompleto).Append(".txt");
            
            return fileName.ToString();
        }
        /// <summary>
        /// Se obtenido los datos de la información necesaria de import-export
        /// retorna la cadena necesaria con los datos formateada para generar eDocument.
        /// </summary>
        /// <returns>Data for Import-Export Form</returns>
        public string GetImportExportFormFile(int IdPrepedimento)
        {
            // Records 551, C551 and 800 come from PartidaXPedimentoBLL, which gets the same li as
            // this object.
            PartidaXPedimentoBLL partidaXPedimentoBLL = new PartidaXPedimentoBLL(li);            
            StringBuilder edocData = new StringBuilder();
            string dataWithoutSpecialChar = string.Empty;
            int registriesQuantity = 0;
            int quantityReg = 0;

            // Version 2 is passed to every generator that takes a version parameter. T505,
            // 512Traffic, C501, C002 and TPAGOELEC are called without one.
            int version = 2;

            //Registro 701
            if (Select(IdPrepedimento).Rectificacion)
            {
                // A rectification Pedimento starts with record 701. It also gets record 702 after
                // record 510.
                edocData.AppendLine(ClassTools.RemoveSpecialCharactersFor551(GetDataForRegister701(IdPrepedimento, version), false, true));
                registriesQuantity++;
            }

            // Every record string passes through RemoveSpecialCharactersFor551 with the same
            // (false, true) flags before it is appended. 501, C501 and C002 are always written.
            edocData.AppendLine(ClassTools.RemoveSpecialCharactersFor551(GetDataForRegister501(IdPrepedimento, version), false, true));
            registriesQuantity++;
            edocData.AppendLine(ClassTools.RemoveSpecialCharactersFor551(GetDataForRegisterC501(IdPrepedimento), false, true));
            registriesQuantity++;
            edocData.AppendLine(ClassTools.RemoveSpecialCharactersFor551(GetDataForRegisterC002(IdPrepedimento), false, true));
            registriesQuantity++;
            // For multi-row generators the out quantity decides inclusion: the cleaned text is
            // appended and counted only when at least one row was produced.
            dataWithoutSpecialChar = ClassTools.RemoveSpecialCharactersFor551(GetDataForRegister502(IdPrepedimento, out quantityReg, version), false, true);
            // AppendLine after each group means every record group, including the last, ends with
            // a line break.
            if (quantityReg > 0) { edocData.AppendLine(dataWithoutSpecialChar); registriesQuantity = registriesQuantity + quantityReg; }
            dataWithoutSpecialChar = ClassTools.RemoveSpecialCharactersFor551(GetDataForRegister503(IdPrepedimento, out quantityReg, version), false, true);
            if (quantityReg > 0) { edocData.AppendLine(dataWithoutSpecialChar); registriesQuantity = registriesQuantity + quantityReg; }


            string containersPartialShipment = string.Empty;

            // Only the first PartialShipment for this Pedimento is looked at, and its Containers
            // value decides whether record 504 is produced.
            IList<PartialShipment> collPartialShipment = new PartialShipmentBLL(li).Select(new PartialShipment { IdPrepedimento = IdPrepedimento });

            if (collPartialShipment.Count > 0)
            {
                containersPartialShipment = collPartialShipment.FirstOrDefault().Containers;
            }

            // Record 504 is generated only when that first shipment has a non-null, non-empty
            // Containers value. With no shipments, or an empty value, 504 is not written.
            if (containersPartialShipment != null && !containersPartialShipment.Equals(string.Empty))
            {
                // When it is written, 504 goes between 503 and 520, so the record order stays
                // fixed whether or not it appears.
                dataWithoutSpecialChar = ClassTools.RemoveSpecialCharactersFor551(GetDataForRegister504(IdPrepedimento, out quantityReg, version), false, true);
                if (quantityReg > 0) { edocData.AppendLine(dataWithoutSpecialChar); registriesQuantity = registriesQuantity + quantityReg; }
            }

            dataWithoutSpecialChar = ClassTools.RemoveSpecialCharactersFor551(GetDataForRegister520(IdPrepedimento, out quantityReg, version), false, true);
            if (quantityReg > 0) { edocData.AppendLine(dataWithoutSpecialChar); registriesQuantity = registriesQuantity + quantityReg; }
            dataWithoutSpecialChar = ClassTools.RemoveSpecialCharactersFor551(GetDataForRegisterT505(IdPrepedimento, out quantityReg), false, true);
            if (quantityReg > 0) { edocData.AppendLine(dataWithoutSpecialChar); registriesQuantity = registriesQuantity + quantityReg; }
            dataWithoutSpecialChar = ClassTools.RemoveSpecialCharactersFor551(GetDataForRegister506(IdPrepedimento, out quantityReg, version), false, true);
            if (quantityReg > 0) { edocData.AppendLine(dataWithoutSpecialChar); registriesQuantity = registriesQuantity + quantityReg; }
            dataWithoutSpecialChar = ClassTools.RemoveSpecialCharactersFor551(GetDataForRegister507(IdPrepedimento, out quantityReg, version), false, true);
            if (quantityReg > 0) { edocData.AppendLine(dataWithoutSpecialChar); registriesQuantity = registriesQuantity + quantityReg; }
            dataWithoutSpecialChar = ClassTools.RemoveSpecialCharactersFor551(GetDataForRegister509(IdPrepedimento, out quantityReg, version), false, true);
            if (quantityReg > 0) { edocData.AppendLine(dataWithoutSpecialChar); registriesQuantity = registriesQuantity + quantityReg; }
            dataWithoutSpecialChar = ClassTools.RemoveSpecialCharactersFor551(GetDataForRegister510(IdPrepedimento, out quantityReg, version), false, true);
            if (quantityReg > 0) { edocData.AppendLine(dataWithoutSpecialChar); registriesQuantity = registriesQuantity + quantityReg; }
            // Select is called again here rather than reusing the earlier result, so the
            // Rectificacion flag is read a second time.
            if (Select(IdPrepedimento).Rectificacion)
            {
                dataWithoutSpecialChar = ClassTools.RemoveSpecialCharactersFor551(GetDataForRegister702(IdPrepedimento, out quantityReg, version), false, true);
                if (quantityReg > 0) { edocData.AppendLine(dataWithoutSpecialChar); registriesQuantity = registriesQuantity + quantityReg; }
            }
            dataWithoutSpecialChar = ClassTools.RemoveSpecialCharactersFor551(GetDataForRegister511(IdPrepedimento, out quantityReg, version), false, true);
            if (quantityReg > 0) { edocData.AppendLine(dataWithoutSpecialChar); registriesQuantity = registriesQuantity + quantityReg; }
            dataWithoutSpecialChar = ClassTools.RemoveSpecialCharactersFor551(GetDataForRegister512Traffic(IdPrepedimento, out quantityReg), false, true);
            if (quantityReg > 0) { edocData.AppendLine(dataWithoutSpecialChar); registriesQuantity = registriesQuantity + quantityReg; }
            dataWithoutSpecialChar = ClassTools.RemoveSpecialCharactersFor551(partidaXPedimentoBLL.GetDataForRegister551(IdPrepedimento, out quantityReg, version), false, true);
            if (quantityReg > 0) { edocData.AppendLine(dataWithoutSpecialChar); registriesQuantity = registriesQuantity + quantityReg; }
            dataWithoutSpecialChar = ClassTools.RemoveSpecialCharactersFor551(partidaXPedimentoBLL.GetDataForRegisterC551(IdPrepedimento, out quantityReg, version), false, true);
            if (quantityReg > 0) { edocData.AppendLine(dataWithoutSpecialChar); registriesQuantity = registriesQuantity + quantityReg; }
            // TPAGOELEC yields no count. Inclusion is decided by whether the cleaned text is
            // non-empty, which happens only when the payment status is "C".
            dataWithoutSpecialChar = ClassTools.RemoveSpecialCharactersFor551(GetDataForRegisterTPAGOELEC(IdPrepedimento), false, true);
            if (!string.IsNullOrEmpty(dataWithoutSpecialChar)) { edocData.AppendLine(dataWithoutSpecialChar); registriesQuantity++; }
            // Record 800 goes last. GetDataForRegister800 receives the builder holding all records
            // appended so far, so anything appended after this call would not be in what it
            // received.
            edocData.AppendLine(ClassTools.RemoveSpecialCharactersFor551(partidaXPedimentoBLL.GetDataForRegister800(IdPrepedimento, version, edocData), false, true));
            registriesQuantity++;

            // The result is the records, one group per line, in the order above, and ends with a
            // line break.
            return edocData.ToString();
        }

        /// <summary>
        /// Busca todos los pedimentos que necesitarán ser enviados (para procesos batch)
        /// </summary>
        /// <returns>
        /// Pedimentos
        /// </returns>
        public IList<Pedimento> SelectPedimentosToSendInFile(PedimentoFinder objPedimento)
        {
            // Forwards the finder to the DAL and returns its list of Pedimentos to send in a file,
            // unchanged.
            PedimentoDAL pedimentoDAL = new PedimentoDAL();

            return pedimentoDAL.SelectPedimentosToSendInFile(objPedimento);
        }

        /// <summary>
        /// Used with Discharge Report
        /// </summary>
        /// <returns>
        /// Pedimentos
        /// </returns>
        public IList<Pedimento> SelectImportExportFormForDischargeReport(DischargeReportModelFinder param)
        {

            // Forwards the discharge-report finder to the DAL and returns its list of Pedimentos
            // unchanged.
            PedimentoDAL pedimentoDAL = new PedimentoDAL();
            return pedimentoDAL.SelectImportExportFormForDischargeReport(param);
        }
        #endregion
    }
}
