/*
 * Validates and applies staged "Partidas" rows belonging to one processing file, one row at a
 * time, until no row is returned. Run fetches a staged row by the base class's IdProcess and
 * re-reads the processing file's status, so a Stopped or Canceled request halts the run between
 * rows. It checks each text field for presence and numeric format, resolves codes to catalog ids,
 * and passes a row with no messages to PartidaXPedimentoBLL.AplicarPartidasDTML. Errors are
 * appended to the row's LogMessage and clear IsValid. After each row the processed-record counter
 * and the row are saved, and when no staged row remains the file is marked successfully finished.
 */
namespace SupplyTrack.DataMassLoading
{
    using System;
    using SupplyTrack.BLL;
    using SupplyTrack.DAL;
    using SupplyTrack.Enums;
    using SupplyTrack.Objects;
    using SupplyTrack.Tools;

    /// <summary>
    /// This class will process the datamassloading file for Partidas
    /// </summary>
    public class PartidasProcessFile : AbstractProcessFile
    {
        /// <summary>
        /// This method will run the file
        /// </summary>
        public override void Run()
        {
            // First staged row for this processing file. The same filter is used for every later
            // fetch at the bottom of the loop, so which row comes next depends only on what
            // SelectDataMassLoading_Partidas returns after the previous row was saved.
            DataMassLoading_Partidas objPartida = new DataMassLoading_PartidasBLL(SupplyTrack.Objects.LoginInfo.CurrentLoginInfo).SelectDataMassLoading_Partidas(new SupplyTrack.Objects.DataMassLoading_Partidas() { IdProcessingFile = this.IdProcess });
            // Used only to write each row back at the end of a pass; every fetch builds its own
            // BLL instance.
            DataMassLoading_PartidasBLL datamassloading_partidasbll = new DataMassLoading_PartidasBLL(SupplyTrack.Objects.LoginInfo.CurrentLoginInfo);
            // Starts as an empty object but is replaced on every pass by the detail read at the
            // top of the loop. That last-read object is the one the closing status update uses.
            ProcessingFiles objProcessingFiles = new ProcessingFiles();
            ProcessingFilesBLL processingfilesbll = new ProcessingFilesBLL(SupplyTrack.Objects.LoginInfo.CurrentLoginInfo);
            // Used only for the closing status change, which goes to the DAL directly rather than
            // through processingfilesbll.
            ProcessingFilesDAL processingfilesdal = new ProcessingFilesDAL();
            // Read once from the base class and stamped onto every row before its validation
            // begins.
            int idCompany = this.IdCompany;

            // The loop ends only when the select returns null or a stop or cancel is seen. A row
            // that fails validation is still counted and saved, so an invalid row never ends the
            // run by itself.
            while (objPartida != null)
            {
                // IdProcessingFile and ProcessType must be set again on each pass, because the
                // previous pass replaced objProcessingFiles with the object returned by
                // SelectProcessingFilesDetail.
                objProcessingFiles.IdProcessingFile = this.IdProcess;
                objProcessingFiles.ProcessType = "Partidas";
                // The returned detail carries the current ProcessStatusType string converted
                // below. It is also the object whose ProcessedRecords is later saved through
                // processingfilesbll.Update.
                objProcessingFiles = processingfilesbll.SelectProcessingFilesDetail(objProcessingFiles);

                // Status is re-read from storage before every row. A stop or cancel issued while
                // the file is running therefore takes effect before the next row, never part-way
                // through one.
                ProcessStatusType status = ProcessStatusTool.GetEnum(objProcessingFiles.ProcessStatusType);

                // Breaking here skips this row's counter and save. The finished status is then set
                // below only if the post-loop fetch finds no staged row left.
                if (status == ProcessStatusType.Stopped || status == ProcessStatusType.Canceled)
                {
                    break;
                }

                try
                {
                    // IsValid is reset to true on each pass, and every failed check below only
                    // ever clears it, so the flag stays true only if no check fails. LogMessage is
                    // not reset, so any text the loaded row already carries stays in front of new
                    // messages.
                    objPartida.IsValid = true;
                    objPartida.IdCompany = idCompany;

                    /*Validate mandatory fields*/
                    if (!string.IsNullOrEmpty(objPartida.NumeroPedimento))
                    {
                        // Length counts every character of the raw text, including leading zeros,
                        // which is why it is taken before parsing discards them.
                        int numberLength = objPartida.NumeroPedimento.Length;
                        int IntNumPedimento = -1;

                        // The text must parse as an int, must not be negative, and must be at
                        // least 7 characters long. For example, "1234567" passes, "123456" fails
                        // on length, "0001234" passes because its zeros count toward the length,
                        // and "-123456" is 7 long but fails as negative. Values beyond
                        // int.MaxValue fail the parse.
                        if (!int.TryParse(objPartida.NumeroPedimento, out IntNumPedimento) || IntNumPedimento < 0 || numberLength < 7)
                        {
                            objPartida.LogMessage = objPartida.LogMessage + Resources.SupplyTrack.ImportExportForm + ": " + Resources.Errors.InvalidValue + " <br>";
                            objPartida.IsValid = false;
                        }
                        else
                        {
                            // The lookup receives the whole row and returns one string: a status
                            // flag in its first character and the prepedimento id in the rest. A
                            // null or empty result means no matching form was found, and in that
                            // case none of the other fields are checked.
                            string idPrepedimentoAndStatus = new PedimentoBLL(SupplyTrack.Objects.LoginInfo.CurrentLoginInfo).SelectIdPrepedimentoAndStatusByNumeroPedimento_Patente_AduanaSeccion(objPartida);
                            if (string.IsNullOrEmpty(idPrepedimentoAndStatus))
                            {
                                objPartida.IsValid = false;
                                objPartida.LogMessage = objPartida.LogMessage + Resources.Errors.ErrorImportExportForm + " <br>";
                            }
                            else
                            {
                                // A leading "C" rejects the row with the
                                // ErrorImportExportFormPayed message. As in the not-found case,
                                // the remaining checks and lookups are skipped, so this is the
                                // only message added.
                                if (idPrepedimentoAndStatus.Substring(0, 1) == "C")
                                {
                                    objPartida.IsValid = false;
                                    objPartida.LogMessage = objPartida.LogMessage + Resources.Errors.ErrorImportExportFormPayed + " <br>";
                                }
                                else
                                {
                                    // Strips the one-character flag; for example, "X57" becomes
                                    // "57", and IdPrepedimento becomes 57. If the remainder is not
                                    // a valid integer, Convert.ToInt32 throws and the outer catch
                                    // replaces the row's messages with an error-log id.
                                    idPrepedimentoAndStatus = idPrepedimentoAndStatus.Substring(1);
                                    objPartida.IdPrepedimento = Convert.ToInt32(idPrepedimentoAndStatus);
                                    // From here on each check runs regardless of earlier failures,
                                    // so a row with several bad fields gets one message per field.
                                    // Integer fields share one rule: an empty value adds
                                    // RequiredField, otherwise the text must parse as an int that
                                    // is not negative, else InvalidValue is added. Zero is
                                    // accepted.
                                    if (!string.IsNullOrEmpty(objPartida.Patente))
                                    {
                                        int intPatente = -1;
                                        if (!int.TryParse(objPartida.Patente, out intPatente) || intPatente < 0)
                                        {
                                            objPartida.LogMessage = objPartida.LogMessage + Resources.SupplyTrack.Patent + ": " + Resources.Errors.InvalidValue + " <br>";
                                            objPartida.IsValid = false;
                                        }
                                    }
                                    else
                                    {
                                        objPartida.LogMessage = objPartida.LogMessage + Resources.SupplyTrack.Patent + ": " + Resources.Errors.RequiredField + " <br>";
                                        objPartida.IsValid = false;
                                    }

                                    if (!string.IsNullOrEmpty(objPartida.AduanaSeccion))
                                    {
                                        int intAduanaSeccion = -1;
                                        if (!int.TryParse(objPartida.AduanaSeccion, out intAduanaSeccion) || intAduanaSeccion < 0)
                                        {
                                            objPartida.LogMessage = objPartida.LogMessage + Resources.SupplyTrack.CustomSection + ": " + Resources.Errors.InvalidValue + " <br>";
                                            objPartida.IsValid = false;
                                        }
                                    }
                                    else
                                    {
                                        objPartida.LogMessage = objPartida.LogMessage + Resources.SupplyTrack.CustomSection + ": " + Resources.Errors.RequiredField + " <br>";
                                        objPartida.IsValid = false;
                                    }

                                    // NumeroPartida follows the same required non-negative integer
                                    // rule. It is not compared with other rows, so a repeated
                                    // number is not detected here.
                                    if (!string.IsNullOrEmpty(objPartida.NumeroPartida))
                                    {
                                        int intNumeroPartida = -1;
                                        if (!int.TryParse(objPartida.NumeroPartida, out intNumeroPartida) || intNumeroPartida < 0)
                                        {
                                            objPartida.LogMessage = objPartida.LogMessage + Resources.SupplyTrack.PartidaNumber + ": " + Resources.Errors.InvalidValue + " <br>";
                                            objPartida.IsValid = false;
                                        }
                                    }
                                    else
                                    {
                                        objPartida.LogMessage = objPartida.LogMessage + Resources.SupplyTrack.PartidaNumber + ": " + Resources.Errors.RequiredField + " <br>";
                                        objPartida.IsValid = false;
                                    }

                                    // Fraccion only has to be present at this stage. Whether it
                                    // names a known code is resolved after all format checks pass.
                                    if (string.IsNullOrEmpty(objPartida.Fraccion))
                                    {
                                        objPartida.LogMessage = objPartida.LogMessage + Resources.SupplyTrack.FraccionHTS + ": " + Resources.Errors.RequiredField + " <br>";
                                        objPartida.IsValid = false;
                                    }

                                    if (string.IsNullOrEmpty(objPartida.Descripcion))
                                    {
                                        objPartida.LogMessage = objPartida.LogMessage + Resources.SupplyTrack.Description + ": " + Resources.Errors.RequiredField + " <br>";
                                        objPartida.IsValid = false;
                                    }

                                    // Subdivision, and Vinculacion below, are required
                                    // non-negative integers too, so "1.0" fails the int parse even
                                    // though its value is whole.
                                    if (!string.IsNullOrEmpty(objPartida.Subdivision))
                                    {
                                        int intSubdivision = -1;
                                        if (!int.TryParse(objPartida.Subdivision, out intSubdivision) || intSubdivision < 0)
                                        {
                                            objPartida.LogMessage = objPartida.LogMessage + Resources.SupplyTrack.Subdivision + ": " + Resources.Errors.InvalidValue + " <br>";
                                            objPartida.IsValid = false;
                                        }
                                    }
                                    else
                                    {
                                        objPartida.LogMessage = objPartida.LogMessage + Resources.SupplyTrack.Subdivision + ": " + Resources.Errors.RequiredField + " <br>";
                                        objPartida.IsValid = false;
                                    }

                                    if (!string.IsNullOrEmpty(objPartida.Vinculacion))
                                    {
                                        int intVinculacion = -1;
                                        if (!int.TryParse(objPartida.Vinculacion, out intVinculacion) || intVinculacion < 0)
                                        {
                                            objPartida.LogMessage = objPartida.LogMessage + Resources.SupplyTrack.Vinculacion + ": " + Resources.Errors.InvalidValue + " <br>";
                                            objPartida.IsValid = false;
                                        }
                                    }
                                    else
                                    {
                                        objPartida.LogMessage = objPartida.LogMessage + Resources.SupplyTrack.Vinculacion + ": " + Resources.Errors.RequiredField + " <br>";
                                        objPartida.IsValid = false;
                                    }

                                    // MetodoValoracion, UMC, UMT, PaisVC, PaisOD and
                                    // FormaPagoSugerida get only a presence check here. Each one
                                    // is mapped to a catalog id later.
                                    if (string.IsNullOrEmpty(objPartida.MetodoValoracion))
                                    {
                                        objPartida.LogMessage = objPartida.LogMessage + Resources.SupplyTrack.ValorationMethod + ": " + Resources.Errors.RequiredField + " <br>";
                                        objPartida.IsValid = false;
                                    }

                                    if (string.IsNullOrEmpty(objPartida.UMC))
                                    {
                                        objPartida.LogMessage = objPartida.LogMessage + "UMC: " + Resources.Errors.RequiredField + " <br>";
                                        objPartida.IsValid = false;
                                    }

                                    // Decimal fields follow the integer rule but use
                                    // decimal.TryParse, which reads the text with the current
                                    // culture's number format. For example, "1500.25" parses where
                                    // the decimal separator is a period, and "-3" parses but is
                                    // rejected as negative. Zero passes.
                                    if (!string.IsNullOrEmpty(objPartida.CantidadUMC))
                                    {
                                        decimal decCantidadUMC = -1;
                                        if (!decimal.TryParse(objPartida.CantidadUMC, out decCantidadUMC) || decCantidadUMC < 0)
                                        {
                                            objPartida.LogMessage = objPartida.LogMessage + Resources.SupplyTrack.UMCQuantity + ": " + Resources.Errors.InvalidValue + " <br>";
                                            objPartida.IsValid = false;
                                        }
                                    }
                                    else
                                    {
                                        objPartida.LogMessage = objPartida.LogMessage + Resources.SupplyTrack.UMCQuantity + ": " + Resources.Errors.RequiredField + " <br>";
                                        objPartida.IsValid = false;
                                    }

                                    if (string.IsNullOrEmpty(objPartida.UMT))
                                    {
                                        objPartida.LogMessage = objPartida.LogMessage + "UMT: " + Resources.Errors.RequiredField + " <br>";
                                        objPartida.IsValid = false;
                                    }

                                    if (!string.IsNullOrEmpty(objPartida.CantidadUMT))
                                    {
                                        decimal decCantidadUMT = -1;
                                        if (!decimal.TryParse(objPartida.CantidadUMT, out decCantidadUMT) || decCantidadUMT < 0)
                                        {
                                            objPartida.LogMessage = objPartida.LogMessage + Resources.SupplyTrack.UMTQuantity + ": " + Resources.Errors.InvalidValue + " <br>";
                                            objPartida.IsValid = false;
                                        }
                                    }
                                    else
                                    {
                                        objPartida.LogMessage = objPartida.LogMessage + Resources.SupplyTrack.UMTQuantity + ": " + Resources.Errors.RequiredField + " <br>";
                                        objPartida.IsValid = false;
                                    }

                                    if (string.IsNullOrEmpty(objPartida.PaisVC))
                                    {
                                        objPartida.LogMessage = objPartida.LogMessage + Resources.SupplyTrack.SellerBuyerCountry + ": " + Resources.Errors.RequiredField + " <br>";
                                        objPartida.IsValid = false;
                                    }

                                    if (string.IsNullOrEmpty(objPartida.PaisOD))
                                    {
                                        objPartida.LogMessage = objPartida.LogMessage + Resources.SupplyTrack.OriginDestinyCountry + ": " + Resources.Errors.RequiredField + " <br>";
                                        objPartida.IsValid = false;
                                    }

                                    // ValorUSDExpo_ValorAduanaImpo, ValorComercial, PrecioUnitario
                                    // and ValorAgregado are all required and all checked with the
                                    // same decimal rule. Each is checked on its own, with no
                                    // comparison between them.
                                    if (!string.IsNullOrEmpty(objPartida.ValorUSDExpo_ValorAduanaImpo))
                                    {
                                        decimal decValorUSDExpo_ValorAduanaImpo = -1;
                                        if (!decimal.TryParse(objPartida.ValorUSDExpo_ValorAduanaImpo, out decValorUSDExpo_ValorAduanaImpo) || decValorUSDExpo_ValorAduanaImpo < 0)
                                        {
                                            objPartida.LogMessage = objPartida.LogMessage + Resources.SupplyTrack.USDCustomValue + ": " + Resources.Errors.InvalidValue + " <br>";
                                            objPartida.IsValid = false;
                                        }
                                    }
                                    else
                                    {
                                        objPartida.LogMessage = objPartida.LogMessage + Resources.SupplyTrack.USDCustomValue + ": " + Resources.Errors.RequiredField + " <br>";
                                        objPartida.IsValid = false;
                                    }

                                    if (!string.IsNullOrEmpty(objPartida.ValorComercial))
                                    {
                                        decimal decValorComercial = -1;
                                        if (!decimal.TryParse(objPartida.ValorComercial, out decValorComercial) || decValorComercial < 0)
                                        {
                                            objPartida.LogMessage = objPartida.LogMessage + Resources.SupplyTrack.ComercialValue + ": " + Resources.Errors.InvalidValue + " <br>";
                                            objPartida.IsValid = false;
                                        }
                                    }
                                    else
                                    {
                                        objPartida.LogMessage = objPartida.LogMessage + Resources.SupplyTrack.ComercialValue + ": " + Resources.Errors.RequiredField + " <br>";
                                        objPartida.IsValid = false;
                                    }

                                    if (!string.IsNullOrEmpty(objPartida.PrecioUnitario))
                                    {
                                        decimal decPrecioUnitario = -1;
                                        if (!decimal.TryParse(objPartida.PrecioUnitario, out decPrecioUnitario) || decPrecioUnitario < 0)
                                        {
                                            objPartida.LogMessage = objPartida.LogMessage + Resources.SupplyTrack.UnitaryPrice + ": " + Resources.Errors.InvalidValue + " <br>";
                                            objPartida.IsValid = false;
                                        }
                                    }
                                    else
                                    {
                                        objPartida.LogMessage = objPartida.LogMessage + Resources.SupplyTrack.UnitaryPrice + ": " + Resources.Errors.RequiredField + " <br>";
                                        objPartida.IsValid = false;
                                    }

                                    if (!string.IsNullOrEmpty(objPartida.ValorAgregado))
                                    {
                                        decimal decValorAgregado = -1;
                                        if (!decimal.TryParse(objPartida.ValorAgregado, out decValorAgregado) || decValorAgregado < 0)
                                        {
                                            objPartida.LogMessage = objPartida.LogMessage + Resources.SupplyTrack.ValueAdded + ": " + Resources.Errors.InvalidValue + " <br>";
                                            objPartida.IsValid = false;
                                        }
                                    }
                                    else
                                    {
                                        objPartida.LogMessage = objPartida.LogMessage + Resources.SupplyTrack.ValueAdded + ": " + Resources.Errors.RequiredField + " <br>";
                                        objPartida.IsValid = false;
                                    }

                                    // This is the last of the always-run checks. The lookup block
                                    // below runs only if none of the checks above cleared IsValid.
                                    if (string.IsNullOrEmpty(objPartida.FormaPagoSugerida))
                                    {
                                        objPartida.LogMessage = objPartida.LogMessage + Resources.SupplyTrack.SuggestedPaymentMethod + ": " + Resources.Errors.RequiredField + " <br>";
                                        objPartida.IsValid = false;
                                    }

                                    /*Process line*/
                                    if (objPartida.IsValid)
                                    {
                                        // Lookups run only for rows whose formats are valid, so no
                                        // catalog query is made with an empty or malformed code.
                                        // Each lookup returns a nullable id, and either null or a
                                        // value of zero or less counts as not found. A failed
                                        // lookup adds its message and clears IsValid, but the
                                        // later lookups still run.
                                        objPartida.IdFraccion = new FraccionBLL(SupplyTrack.Objects.LoginInfo.CurrentLoginInfo).GetIdFraccionByFraccion(objPartida.Fraccion);
                                        if (objPartida.IdFraccion == null || (objPartida.IdFraccion <= 0 && objPartida.IdFraccion != null))
                                        {
                                            objPartida.IsValid = false;
                                            objPartida.LogMessage = objPartida.LogMessage + Resources.Errors.ErrorHTSCode + " <br>";
                                        }

                                        // One CatalogoBLL instance serves the valuation-method,
                                        // unit and country lookups that follow.
                                        CatalogoBLL catalogobll = new CatalogoBLL(SupplyTrack.Objects.LoginInfo.CurrentLoginInfo);
                                        objPartida.IdCatalogoMetVal = catalogobll.SelectIdCatalogoMetodoValoracionByStringVar1(objPartida.MetodoValoracion);
                                        if (objPartida.IdCatalogoMetVal == null || (objPartida.IdCatalogoMetVal <= 0 && objPartida.IdCatalogoMetVal != null))
                                        {
                                            objPartida.IsValid = false;
                                            objPartida.LogMessage = objPartida.LogMessage + Resources.Errors.ErrorValorationMethod + " <br>";
                                        }

                                        // UMC and UMT are resolved through the same
                                        // unit-of-measure lookup, so any name accepted for one is
                                        // accepted for the other.
                                        objPartida.IdCatalogoUMC = catalogobll.SelectIdCatalogoUnidadMedidaByNombre(objPartida.UMC);
                                        if(objPartida.IdCatalogoUMC == null || (objPartida.IdCatalogoUMC <= 0 && objPartida.IdCatalogoUMC != null))
                                        {
                                            objPartida.IsValid = false;
                                            objPartida.LogMessage = objPartida.LogMessage + "UMC: " + Resources.Errors.ErrorUMC + " <br>";
                                        }

                                        // A UMT failure adds a message prefixed "UMT: ", which
                                        // tells it apart from a UMC failure in the combined log.
                                        objPartida.IdCatalogoUMT = catalogobll.SelectIdCatalogoUnidadMedidaByNombre(objPartida.UMT);
                                        if (objPartida.IdCatalogoUMT == null || (objPartida.IdCatalogoUMT <= 0 && objPartida.IdCatalogoUMT != null))
                                        {
                                            objPartida.IsValid = false;
                                            objPartida.LogMessage = objPartida.LogMessage + "UMT: " + Resources.Errors.ErrorUMT + " <br>";
                                        }

                                        // Both country fields use
                                        // SelectIdCatalogoPaisByStringVar2, while the valuation
                                        // method uses
                                        // SelectIdCatalogoMetodoValoracionByStringVar1. Each field
                                        // is resolved through its own catalog query.
                                        objPartida.IdCatalogoPaisVC = catalogobll.SelectIdCatalogoPaisByStringVar2(objPartida.PaisVC);
                                        if (objPartida.IdCatalogoPaisVC == null || (objPartida.IdCatalogoPaisVC <= 0 && objPartida.IdCatalogoPaisVC != null))
                                        {
                                            objPartida.IsValid = false;
                                            objPartida.LogMessage = objPartida.LogMessage + Resources.Errors.ErrorSellerBuyerCountry + " <br>";
                                        }

                                        objPartida.IdCatalogoPaisOD = catalogobll.SelectIdCatalogoPaisByStringVar2(objPartida.PaisOD);
                                        if (objPartida.IdCatalogoPaisOD == null || (objPartida.IdCatalogoPaisOD <= 0 && objPartida.IdCatalogoPaisOD != null))
                                        {
                                            objPartida.IsValid = false;
                                            objPartida.LogMessage = objPartida.LogMessage + Resources.Errors.ErrorOriginDestinyCountry + " <br>";
                                        }

                                        // The suggested payment method is resolved with
                                        // SelectIdCodigoByCodigo, whereas FormaPago further down
                                        // uses SelectIdCatalogoByCodigo. The two fields go through
                                        // different CodigosBLL lookups.
                                        objPartida.IdCatalogoFormaPagoSugerida = new CodigosBLL(SupplyTrack.Objects.LoginInfo.CurrentLoginInfo).SelectIdCodigoByCodigo(objPartida.FormaPagoSugerida);
                                        if (objPartida.IdCatalogoFormaPagoSugerida == null || (objPartida.IdCatalogoFormaPagoSugerida <= 0 && objPartida.IdCatalogoFormaPagoSugerida != null))
                                        {
                                            objPartida.IsValid = false;
                                            objPartida.LogMessage = objPartida.LogMessage + Resources.Errors.ErrorSuggestedPaymentMethod + " <br>";
                                        }

                                        // Identificador is optional. An empty value leaves
                                        // IdIdentificador untouched and adds no message, but a
                                        // non-empty one must resolve or ErrorIdentifier is added.
                                        if (!string.IsNullOrEmpty(objPartida.Identificador))
                                        {
                                            objPartida.IdIdentificador = new IdentificadoresXPedimentoBLL(SupplyTrack.Objects.LoginInfo.CurrentLoginInfo).SelectIdIdentificadorByClave(objPartida.Identificador);
                                            if (objPartida.IdIdentificador == null || (objPartida.IdIdentificador <= 0 && objPartida.IdIdentificador != null))
                                            {
                                                objPartida.IsValid = false;
                                                objPartida.LogMessage = objPartida.LogMessage + Resources.Errors.ErrorIdentifier + " <br>";
                                            }
                                        }

                                        // Contribucion is optional, but once it resolves to a
                                        // quota id the row also needs FormaPago, Importe, TipoTasa
                                        // and Tasa. If the contribution code does not resolve,
                                        // those four are not checked at all, so only
                                        // ErrorContribution is reported for that group.
                                        if (!string.IsNullOrEmpty(objPartida.Contribucion))
                                        {
                                            objPartida.IdCuotaContribucion = new CuotasBLL(SupplyTrack.Objects.LoginInfo.CurrentLoginInfo).SelectIdCuotaContribucionByCodigoAduana(objPartida.Contribucion);
                                            if (objPartida.IdCuotaContribucion == null || (objPartida.IdCuotaContribucion <= 0 && objPartida.IdCuotaContribucion != null))
                                            {
                                                objPartida.IsValid = false;
                                                objPartida.LogMessage = objPartida.LogMessage + Resources.Errors.ErrorContribution + " <br>";
                                            }
                                            else
                                            {
                                                // FormaPago is looked up right away, unlike the
                                                // top-level fields, whose lookups wait for all
                                                // format checks. An empty value gets RequiredField
                                                // and no lookup is made.
                                                if (string.IsNullOrEmpty(objPartida.FormaPago))
                                                {
                                                    objPartida.LogMessage = objPartida.LogMessage + Resources.SupplyTrack.PaymentForm + ": " + Resources.Errors.RequiredField + " <br>";
                                                    objPartida.IsValid = false;
                                                }
                                                else
                                                {
                                                    objPartida.IdCatalogoFormaPago = new CodigosBLL(SupplyTrack.Objects.LoginInfo.CurrentLoginInfo).SelectIdCatalogoByCodigo(objPartida.FormaPago);
                                                    if (objPartida.IdCatalogoFormaPago == null || (objPartida.IdCatalogoFormaPago <= 0 && objPartida.IdCatalogoFormaPago != null))
                                                    {
                                                        objPartida.IsValid = false;
                                                        objPartida.LogMessage = objPartida.LogMessage + Resources.Errors.ErrorPaymentMethod + " <br>";
                                                    }
                                                }

                                                // Importe and Tasa below use the same non-negative
                                                // decimal rule as the earlier amounts, and TipoTasa
                                                // only needs to be present.
                                                if (!string.IsNullOrEmpty(objPartida.Importe))
                                                {
                                                    decimal decImporte = -1;
                                                    if (!decimal.TryParse(objPartida.Importe, out decImporte) || decImporte < 0)
                                                    {
                                                        objPartida.LogMessage = objPartida.LogMessage + Resources.SupplyTrack.Amount + ": " + Resources.Errors.InvalidValue + " <br>";
                                                        objPartida.IsValid = false;
                                                    }
                                                }
                                                else
                                                {
                                                    objPartida.LogMessage = objPartida.LogMessage + Resources.SupplyTrack.Amount + ": " + Resources.Errors.RequiredField + " <br>";
                                                    objPartida.IsValid = false;
                                                }

                                                if (string.IsNullOrEmpty(objPartida.TipoTasa))
                                                {
                                                    objPartida.LogMessage = objPartida.LogMessage + Resources.SupplyTrack.RateType + ": " + Resources.Errors.RequiredField + " <br>";
                                                    objPartida.IsValid = false;
                                                }

                                                if (!string.IsNullOrEmpty(objPartida.Tasa))
                                                {
                                                    decimal decTasa = -1;
                                                    if (!decimal.TryParse(objPartida.Tasa, out decTasa) || decTasa < 0)
                                                    {
                                                        objPartida.LogMessage = objPartida.LogMessage + Resources.SupplyTrack.Rate + ": " + Resources.Errors.InvalidValue + " <br>";
                                                        objPartida.IsValid = false;
                                                    }
                                                }
                                                else
                                                {
                                                    objPartida.LogMessage = objPartida.LogMessage + Resources.SupplyTrack.Rate + ": " + Resources.Errors.RequiredField + " <br>";
                                                    objPartida.IsValid = false;
                                                }
                                            }
                                        }

                                        // The apply gate tests for an empty LogMessage rather than
                                        // IsValid. Any accumulated message, including text the row
                                        // carried when it was loaded, keeps the row from being
                                        // applied.
                                        if (string.IsNullOrEmpty(objPartida.LogMessage))
                                        {
                                            try
                                            {
                                                // Only this call applies the validated row. Any
                                                // exception it throws is logged and turned into a
                                                // row message, so the run continues.
                                                PartidaXPedimentoBLL.AplicarPartidasDTML(objPartida);
                                            }
                                            catch (Exception ex)
                                            {
                                                // InsertErrorLog returns the error-log id, which is
                                                // appended to the row's message so the row can be
                                                // matched to the logged exception.
                                                int commandId = ErrorLogBLL.InsertErrorLog(ex, SupplyTrack.Objects.LoginInfo.CurrentLoginInfo);
                                                objPartida.IsValid = false;
                                                // Unlike the outer catch, this keeps any existing
                                                // text, appends to it and adds a "<br>" separator.
                                                objPartida.LogMessage = objPartida.LogMessage + Resources.Errors.AnErrorOccurredWithTheId + commandId.ToString() + "<br>";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no NumeroPedimento nothing else is checked, so the row reports only
                        // this message.
                        objPartida.LogMessage = objPartida.LogMessage + Resources.SupplyTrack.ImportExportForm + ": " + Resources.Errors.RequiredField + " <br>";
                        objPartida.IsValid = false;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception during validation or lookups lands here and is logged through
                    // ErrorLog.Insert rather than ErrorLogBLL.
                    int commandId = SupplyTrack.Objects.ErrorLog.Insert(ex);
                    // The message is assigned, not appended, so every message gathered earlier for
                    // this row is replaced by the error id, and no "<br>" separator is added.
                    objPartida.LogMessage = Resources.Errors.AnErrorOccurredWithTheId + commandId;
                    objPartida.IsValid = false;
                }

                // The chained assignment increments the base-class counter and copies the new
                // value into the processing-file object in one step. For example, with
                // ProcessedRecords at 4, both become 5. Every row that reaches this line is
                // counted: valid, invalid, or failed with an exception.
                objProcessingFiles.ProcessedRecords = this.ProcessedRecords = this.ProcessedRecords + 1;
                // Progress is saved after every row, so the stored count rises while the run is
                // still in progress.
                processingfilesbll.Update(objProcessingFiles);
                // Saves the row with its final IsValid and LogMessage, after the progress update
                // above.
                datamassloading_partidasbll.UpdateDataMassLoading_Partidas(objPartida);

                // Fetches the row for the next pass with the same IdProcess filter as the first
                // fetch.
                objPartida = new DataMassLoading_PartidasBLL(SupplyTrack.Objects.LoginInfo.CurrentLoginInfo).SelectDataMassLoading_Partidas(new SupplyTrack.Objects.DataMassLoading_Partidas() { IdProcessingFile = this.IdProcess });
            }

            // One more fetch after the loop, so that the finished status is set only when no
            // staged row is left. After a stop or cancel with rows still pending, that condition
            // does not hold.
            objPartida = new DataMassLoading_PartidasBLL(SupplyTrack.Objects.LoginInfo.CurrentLoginInfo).SelectDataMassLoading_Partidas(new SupplyTrack.Objects.DataMassLoading_Partidas() { IdProcessingFile = this.IdProcess });

            // When a row is still pending, this method writes no status change at all.
            if (objPartida == null)
            {
                // Sets the finished code and stamps both the modification time and the
                // status-change time in UTC, on the object read at the top of the last pass.
                objProcessingFiles.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.SuccesfullyFinished);
                objProcessingFiles.LastModificationDateUTC = DateTime.UtcNow;
                objProcessingFiles.LastStatusChangedUTC = DateTime.UtcNow;
                processingfilesdal.UpdateStatusProcess(objProcessingFiles);
            }
        }
    }
}
