/*
 * Business logic for Pedimento records. It tells the custom broker system about deleted statuses
 * and closed remesas, gates those calls on company settings and on IsPatenteAutorizada, recomputes
 * header values and partida permit links, and builds the pipe-delimited text registers 500 to 504.
 * The web-service paths send an XmlDocument, read the reply with GetStatusPedimento, store that
 * status with UpdateStatusCBS, and raise SupplyTrackValidationException when the reply reports
 * Error. Each register builder loads its rows through a new PedimentoDAL and ends every field with
 * '|'. Repeated rows go on separate lines. A tipoDocumento of 1 selects the numbered layout, and
 * any other value selects the T-prefixed layout, which adds patente and aduana and repeats the
 * record name as its last field. The register builders share no state, so the caller decides how
 * to join them.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Xml;
using SupplyTrack.Enums;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Attrs;
using SupplyTrack.Tools;
using SupplyTrack.Validations;
using SupplyTrack.Exceptions;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Services;
using SupplyTrack.Events;

namespace SupplyTrack.BLL
{
    public partial class PedimentoBLL : GenericBLL<Pedimento, PedimentoDAL, Int32, PedimentoFinder>
    {


        /// <summary>
        /// Marks the first PedimentoStatus element of the reply document as deleted and, when both
        /// the caller flag and the CallCustomBrokerSystem setting allow it, sends that same
        /// document to the custom broker system. It returns without doing anything when
        /// objResultPSD or its XMLDoc is null, or when the document element is not named
        /// PedimentosStatus. A reply whose status is anything other than Error returns normally
        /// after the status is stored.
        /// </summary>
        public void SendPedimentoStatusDeletedToCustomBrokerCall(ResultObjects objResultPSD,int p_IdPrepedimento,bool WSSendStatusPedimentoToCustomBroker)
        {
            if (objResultPSD!=null && objResultPSD.XMLDoc!= null)
                {

                    // On an XmlDocument this relative path matches only the document element, so a
                    // root with any other name skips both the status change and the call.
                    XmlNode PedimentosackStatus = objResultPSD.XMLDoc.SelectSingleNode("PedimentosStatus");
            
                    WebServiceExternal objWse=new WebServiceExternal();
                    WebServiceExternalBLL objWSEBLL=new WebServiceExternalBLL(this.li);
                    IList<WebServiceExternal> lstWSE=new List<WebServiceExternal>();


                    if (PedimentosackStatus != null)
                    {
                        // The variable is reused for the child node, and only the attribute change
                        // depends on it. A root without a PedimentoStatus child is still sent
                        // below, with its status unchanged.
                        PedimentosackStatus = PedimentosackStatus.SelectSingleNode("PedimentoStatus");
                    if (PedimentosackStatus != null)
                    {
                        // The document is edited in place, so the caller's objResultPSD.XMLDoc
                        // also ends up with the Delete status. The element is expected to carry a
                        // Status attribute, because the indexer result is dereferenced directly.
                        PedimentosackStatus.Attributes["Status"].Value = ((Int32)EnumPedimentoStatus.Delete).ToString();
                    }

                  
                    #region Call Web Service
                    // With && short-circuiting, the settings lookup runs only when the caller has
                    // already passed true.
                    if (WSSendStatusPedimentoToCustomBroker && new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameBool("CallCustomBrokerSystem").BoolResult)
                    {
                        XmlDocument resultDoc = SendStatusToCustomBrokerSystem(objResultPSD.XMLDoc);

                        if (resultDoc != null)
                        {
                            // The returned status is stored before it is checked, so an Error
                            // reply is recorded against p_IdPrepedimento even though an exception
                            // follows.
                            EnumPedimentoStatus pedimentoStatus = GetStatusPedimento(resultDoc);
                            UpdateStatusCBS(p_IdPrepedimento, pedimentoStatus);
                            if (pedimentoStatus == EnumPedimentoStatus.OK)
                            {
                            }
                            else if (pedimentoStatus == EnumPedimentoStatus.Error)
                            {
                                // The message is the ErrorLogSIS resource text followed by the
                                // reply's log entries joined with commas.
                                string ex = string.Empty;
                                ex = SupplyTrack.Resources.SupplyTrack.ErrorLogSIS;
                                ex += GetLogsStatusPedimento(resultDoc, ",");
                                throw new SupplyTrackValidationException(ex);
                            }
                        }
                        else
                        {
                            // A null reply means no answer was obtained, and this is reported as a
                            // validation exception instead of a silent return.
                            throw new SupplyTrackValidationException(SupplyTrack.Resources.Errors.PrepedimentoNotSendToCustomBroker);
                        }
                    }

                #endregion
                }
            }
        }
        /// <summary>
        /// Closes a remesa and returns how the attempt ended. For an authorized patente with a
        /// positive id, pending remesas stop it first with FailedBecauseRemesasPending, before any
        /// write. Missing details give FailedBecauseNecessaryDetailsForRemesaNotFound. When the
        /// web-service conditions hold, a "closed" status is sent: a null reply gives
        /// UnexpectedError, and an Error reply throws after the status is stored. Only an OK result
        /// reaches UpdatePedimentoToConsolidatedClose, so every other outcome leaves the pedimento
        /// open.
        /// </summary>
        [UnitTestInfo(UnitTestDevelopmentStatusEnum.Completed)]
        public EnumRemesaClosedEstatus CloseRemesa(int p_IdPrepedimento, int p_IdPatente, int p_IdPaisOperacion)
        {
            EnumRemesaClosedEstatus result;
            XmlDocument resultOfSendStatusCBS = null;
            // IsPatenteAutorizada returns a nullable bool, and null counts the same as false here,
            // so only an explicit true turns on the Mexico-only checks and calls.
            bool? isPatenteAutorizada = IsPatenteAutorizada(p_IdPatente);
            bool isMexico = false;
            if (isPatenteAutorizada.HasValue && isPatenteAutorizada.Value)
                isMexico = true;

            // Check if remesas aren't finished
            if (isMexico && p_IdPrepedimento > 0 && RemesasPendingToSendCBS(p_IdPrepedimento))
            {
                // This early return happens before any parameter object is built or status stored,
                // so nothing is written for this case.
                return EnumRemesaClosedEstatus.FailedBecauseRemesasPending;
            }

            // The detail lookup is scoped to the company of the current login info as well as the
            // prepedimento and operation country.
            PedimentoParams @params = new PedimentoParams() { IdPrepedimento = p_IdPrepedimento, IdCompania = this.li.IdCompany, IdPaisOperacion = p_IdPaisOperacion };
            if (this.AreAvailableDetailsForRemesa(@params))
            {

                #region Call Web Service if Patente is Mexico

                // The three checks run left to right with short-circuiting.
                // WSSendRemesasToCustomBroker queries IsPatenteAutorizada a second time, and the
                // CallCustomBrokerSystem setting is read only when both earlier checks pass.
                if (isMexico && WSSendRemesasToCustomBroker(p_IdPatente) && new SettingsBLL(this.li).SelectColumnValueFromSettinsByColumnNameBool("CallCustomBrokerSystem").BoolResult)
                {

                    // This overload builds the message from the prepedimento id and the "closed"
                    // status text, where SendPedimentoStatusDeletedToCustomBrokerCall passes a
                    // ready document instead.
                    resultOfSendStatusCBS = this.SendStatusToCustomBrokerSystem(p_IdPrepedimento, "closed");


                    // Without a reply no status is stored, and the pedimento stays open because
                    // the result is not OK.
                    if (resultOfSendStatusCBS == null)
                    {
                        result = EnumRemesaClosedEstatus.UnexpectedError;
                    }
                    else
                    {

                        EnumPedimentoStatus pedimentoStatus = GetStatusPedimento(resultOfSendStatusCBS);
                        // As in the delete path, the status is persisted before the Error check,
                        // so a failed close is still recorded.
                        UpdateStatusCBS(p_IdPrepedimento, pedimentoStatus);
                        if (pedimentoStatus == EnumPedimentoStatus.Error)
                        {
                            string ex = string.Empty;
                            ex = SupplyTrack.Resources.SupplyTrack.ErrorLogSIS;
                            ex += GetLogsStatusPedimento(resultOfSendStatusCBS, ",");
                            throw new SupplyTrackValidationException(ex);
                        }
                        // Any status other than Error, including ones that are neither OK nor
                        // Error, is treated as a successful close.
                        result = EnumRemesaClosedEstatus.OK;

                    }

                }
                #endregion
                else
                {
                    // When the patente is not authorized or sending is switched off, the close
                    // goes ahead locally without contacting the custom broker system.
                    result = EnumRemesaClosedEstatus.OK;
                }
            }
            else
            {
                result = EnumRemesaClosedEstatus.FailedBecauseNecessaryDetailsForRemesaNotFound;
            }



            if (result == EnumRemesaClosedEstatus.OK)
            {

                // Reached only for an OK result, so neither a web-service failure nor missing
                // details ever marks the pedimento as consolidated-closed.
                UpdatePedimentoToConsolidatedClose(p_IdPrepedimento);

                using(ImportExportFormNewRemesa ierNuevaRemesa = new ImportExportFormNewRemesa())
                {
                    ierNuevaRemesa.IdPedimento = p_IdPrepedimento;

                }


            }


            return result;
        }


        /// <summary>
        /// Returns true only when the CustomBrokerWebServiceStatusPedimento setting equals
        /// "SISWebServiceStatusPedimento" exactly (ordinal, case-sensitive) and the patente is
        /// explicitly authorized. For example, "sisWebServiceStatusPedimento" gives false. The
        /// setting's StringResult is expected to be non-null, since Equals is called on it.
        /// </summary>
        public bool WSSendStatusPedimentoToCustomBroker(int IdPatente)
        {
            bool? isPatenteAutorizada = IsPatenteAutorizada(IdPatente);
            if (new SettingsBLL(this.li).SelectColumnValueFromSettinsByColumnNameString("CustomBrokerWebServiceStatusPedimento")
            .StringResult.Equals("SISWebServiceStatusPedimento") && isPatenteAutorizada.HasValue && isPatenteAutorizada.Value)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Same rule as WSSendStatusPedimentoToCustomBroker, applied to the CustomBrokerWebService
        /// setting with the expected value "SISWebService".
        /// </summary>
        public bool WSSendPedimentoCompletoToCustomBroker(int IdPatente)
        {
            bool? isPatenteAutorizada = IsPatenteAutorizada(IdPatente);
            if (new SettingsBLL(this.li).SelectColumnValueFromSettinsByColumnNameString("CustomBrokerWebService")
            .StringResult.Equals("SISWebService") && isPatenteAutorizada.HasValue && isPatenteAutorizada.Value)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same rule again for remesas: the CustomBrokerWebServiceRemesa setting must read exactly
        /// "SISWebServiceRemesa". CloseRemesa calls this before checking CallCustomBrokerSystem.
        /// </summary>
        public bool WSSendRemesasToCustomBroker(int IdPatente)
        {
            bool? isPatenteAutorizada = IsPatenteAutorizada(IdPatente);
            if (new SettingsBLL(this.li).SelectColumnValueFromSettinsByColumnNameString("CustomBrokerWebServiceRemesa")
            .StringResult.Equals("SISWebServiceRemesa") && isPatenteAutorizada.HasValue && isPatenteAutorizada.Value)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Subtracts the given amounts from the current ones, stores the results, then reloads the
        /// pedimento, so the caller gets the stored state and not the partial object built here.
        /// For example, currentValorUSD 1000 and ValorUSD 250 store 750. Nothing stops a result
        /// from going negative: 100 minus 150 stores -50.
        /// </summary>
        [UnitTestInfo(UnitTestDevelopmentStatusEnum.Completed)]
        public Pedimento restarValores(int p_IdPrepedimento, decimal ValorUSD, decimal ValorC, decimal currentValorUSD, decimal currentValorC)
        {

            //aqui modificar valores y hacer el nuevo Pedimento
            currentValorUSD = currentValorUSD - ValorUSD;
            currentValorC = currentValorC - ValorC;

            Pedimento pedimento = new Pedimento();
            pedimento.ValorUSD = currentValorUSD;
            // The same reduced currency value goes into both ValorAduana and ValorComercial, so
            // after this call the two always match.
            pedimento.ValorAduana = currentValorC;
            pedimento.ValorComercial = currentValorC;
            pedimento.IdPrepedimento = p_IdPrepedimento;
            // Only ValorUSD, ValorAduana, ValorComercial and IdPrepedimento are set on this
            // object. Which other columns UpdateValores touches depends on that method.
            this.UpdateValores(pedimento);
            return this.Select(p_IdPrepedimento);

        }


        /// <summary>
        /// This wrapper and the ones like it below create a new PedimentoDAL for each call and pass
        /// the argument through unchanged.
        /// </summary>
        public IList<Pedimento> SelectDistinctPatentebyIdEntidadOperacion(Pedimento param)
        {
            PedimentoDAL dal = new PedimentoDAL();
            return dal.SelectDistinctPatentebyIdEntidadOperacion(param);
        }

        public IList<Pedimento> SelectDistinctAduanabyIdEntidadOperacion(Pedimento param)
        {
            PedimentoDAL dal = new PedimentoDAL();
            return dal.SelectDistinctAduanabyIdEntidadOperacion(param);
        }

        /// <summary>
        /// Determines if the pedimento is related to a document
        /// </summary>
        /// <param name="objPedimento">pedimento to be analyzed</param>
        /// <returns>Returns true when the pedimento is related to a document, false otherwise</returns>
        public bool IsRelatedToDocument(Pedimento objPedimento)
        {
            // DateTime.MinValue is treated the same as null, so a default-initialized date does
            // not count as a transfer.
            return objPedimento.FechaTransferenciaOBRILIO.HasValue && objPedimento.FechaTransferenciaOBRILIO.Value != DateTime.MinValue;
        }

        public IList<Pedimento> SelectPedimentoForDODA(PedimentoFinder finder)
        {
            PedimentoDAL pedimentoDal = new PedimentoDAL();
            return pedimentoDal.SelectPedimentoForDODA(finder);
        }
        public IList<Pedimento> SelectPedimentoForDODAByCompany(PedimentoFinder finder)
        {
            PedimentoDAL pedimentoDal = new PedimentoDAL();
            return pedimentoDal.SelectPedimentoForDODAByCompany(finder);
        }

        public Pedimento SelectValoresEncabezado(int IdPrepedimento)
        {
            PedimentoDAL obj = new PedimentoDAL();
            return obj.SelectValoresEncabezado(IdPrepedimento);
        }

        public Pedimento SelectPedimentoPatente(Pedimento obj)
        {
            PedimentoDAL dal = new PedimentoDAL();
            return dal.SelectPedimentoPatente(obj);
        }

        /// <summary>
        /// Rebuilds the permit and identifier links between a prepedimento's partidas and its
        /// invoice materials. It first deletes the existing partida permits and all of the
        /// prepedimento's identifiers, then recalculates the partidas, then re-creates permits from
        /// the material permits and identifiers from the material identifiers. The deletions run
        /// before the rebuild, so rerunning the method replaces the links instead of piling up
        /// copies.
        /// </summary>
        public void GenerateRelDetallePrepedimentoDetalleFactura(int IdPrepedimento)
        {
            IList<Settings> settings = new SettingsBLL(this.li).Select(new Settings { IdCompany = this.li.IdCompany });
            // Only the first settings row for the company is used. With no rows, partidas are not
            // grouped.
            bool groupPartidas = settings.Count > 0 ? settings[0].GroupPedimentoItems : false;


            PermisosXMaterialBLL permisosXMaterial = new PermisosXMaterialBLL(this.li);
            PermisosXPartidaBLL permisosXPartida = new PermisosXPartidaBLL(this.li);
            IList<PermisosXMaterial> lstPermisosXMaterial = new List<PermisosXMaterial>();
            PermisosXPartida objPermisoXPartida = new PermisosXPartida();
            IList<PermisosXPartida> lstPermisosXPartida = new List<PermisosXPartida>();
            IList<PermisosXPartida> lstPxPTMP = new List<PermisosXPartida>();

            // A missing pedimento leaves the exchange rate at 0. Otherwise the stored rate is
            // narrowed to float for PedimentoParams.TipoCambio, which keeps only about seven
            // significant digits.
            float tipoCambio = 0f;
            Pedimento objPedimento = this.Select(IdPrepedimento);
            if (objPedimento != null)
            {
                tipoCambio = (float)objPedimento.TipoCambio;
            }

            // The existing partida permits are read up front so they can be deleted one by one by
            // their own id.
            lstPermisosXPartida = permisosXPartida.SelectPermisosXPartidaByIdPedimento(IdPrepedimento);

            //Se eliminan los registros que existen en las tablas
            if (lstPermisosXPartida.Count > 0)
            {
                foreach (PermisosXPartida permisoXPartida in lstPermisosXPartida)
                {
                    permisosXPartida.PhysicalDelete(permisoXPartida.IdPermisoXPartida);
                }
            }
            PedimentoIdentifierBLL objPedimentoIdentifierBLL = new PedimentoIdentifierBLL(this.li);
            // TodasLasPartidas = true passes a request to remove the identifiers for every partida
            // of this prepedimento, not for a single IdPartida.
            objPedimentoIdentifierBLL.PhysicalDelete(new PedimentoIdentifier() { IdPrePedimento = IdPrepedimento, TodasLasPartidas = true });

            PedimentoParams param = new PedimentoParams();
            param.IdPrepedimento = IdPrepedimento;
            param.TipoCambio = tipoCambio;
            param.GroupPartidas = groupPartidas;

            // Runs after the deletions and before the material permits and identifiers are read
            // again, so those reads come after the partidas have been recalculated.
            this.ActualizarPartidasXPedimentoSAAIM3_DML(param);

            lstPermisosXMaterial = permisosXMaterial.SelectPermisosXMaterialByIdPrepedimento(IdPrepedimento);

            foreach (PermisosXMaterial permisoXMaterial in lstPermisosXMaterial)
            {
                // One PermisosXPartida instance is reused for every material row. Its six copied
                // fields are overwritten on each pass before the lookup and insert.
                objPermisoXPartida.IdPartida = permisoXMaterial.IdPartida;
                objPermisoXPartida.IdPermiso = permisoXMaterial.IdPermiso;
                objPermisoXPartida.NumeroPermiso = permisoXMaterial.NumeroPermiso;
                objPermisoXPartida.ValorComercialDolares = permisoXMaterial.ValorComercialDolares;
                objPermisoXPartida.FirmaDescargo = permisoXMaterial.FirmaDescargo;
                objPermisoXPartida.CantidadUMTUMC = permisoXMaterial.CantidadUMTUMC;

                // The insert happens only when the unique-key lookup finds nothing, so material
                // rows that map to the same key produce a single partida permit.
                lstPxPTMP = permisosXPartida.SelectPermisosXPartidaByUK(objPermisoXPartida);

                if (lstPxPTMP.Count == 0)
                {
                    permisosXPartida.Insert(objPermisoXPartida);
                }
            }


            IList<PedimentoIdentifier> identificadores = objPedimentoIdentifierBLL.SelectIdentificadoresXMaterialByIdPrepedimento(IdPrepedimento);
            //Se insertan los identificadores de las partidas creadas recientemente
            foreach (PedimentoIdentifier identifier in identificadores)
            {
                IList<PedimentoIdentifier> lst = objPedimentoIdentifierBLL.Select(new PedimentoIdentifier { IdPrePedimento = identifier.IdPrePedimento, IdPartida = identifier.IdPartida, IdIdentifier = identifier.IdIdentifier });
                // Identifiers with no partida (IdPartida 0 or less) are skipped, as are ones
                // already stored with the same prepedimento, partida and identifier, which keeps
                // the inserts free of duplicates.
                if (lst.Count == 0 && identifier.IdPartida > 0)
                    objPedimentoIdentifierBLL.InsertPedimentoIdentifier(identifier);
            }
        }

        public bool IsPedimentoParteII(int idPrepedimento)
        {
            PedimentoDAL pedimentoDal = new PedimentoDAL();
            return pedimentoDal.IsPedimentoParteII(idPrepedimento);
        }



        public bool TransportIsFerroviario(int idPrepedimento)
        {

            bool result = false;
            PedimentoDAL pedimentoDal = new PedimentoDAL();
            if (pedimentoDal.TransportIsFerroviario(idPrepedimento))
            {
                result = true;
            }

            return result;
        }


        /// <summary>
        /// Unlike the other members, this goes straight to clsPedimentos with the application
        /// connection string, without using PedimentoDAL or the current login info.
        /// </summary>
        public void ApplyMaterialReturnRule(int idPrepedimento)
        {
            clsPedimentos.ApplyMaterialReturnRule(ApplicationSettings.ConnectionString, idPrepedimento);
        }


        /// <summary>
        /// Genera el nombre que tendra el archivo SAAIm3 que se generara para Safe Export.
        /// Formato del nombre del archivo= m + patente + consecutivo + . + doy
        /// Donde:
        /// m: Identificador de ser un archivo SAAIm3
        /// patente: Numero de patente del pedimento
        /// consecutivo: Numero secuencial por patente, minimo 3 digitos
        /// doy: Dia del año en formato juliano, 3 digitos
        /// </summary>
        /// <param name="IdPrepedimento"></param>
        /// <returns></returns>
        public string GenerateNameForSAAIm3File(int IdPrepedimento)
        {
            // For example, patente "3456", consecutive number 7 and day 45 of the year give
            // "m3456007.045".
            StringBuilder MyFileName = new StringBuilder();


            //Se agrega el caracter m al principio del nombre
            MyFileName.Append("m");


            //Se obtiene el numero de patente
            string Patente = string.Empty;
            Pedimento MyPed = this.Select(IdPrepedimento);
            if (MyPed != null)
            {
                Patente = MyPed.Patente;

            }
            MyFileName.Append(Patente);

            //Se convierte el numero de patente a entero
            int IntPatente = -1;
            // TryParse writes 0 into IntPatente on failure, replacing the -1. A missing pedimento
            // (empty patente) or a non-numeric one such as "34A5" therefore asks for the
            // consecutive number of patente 0, while the name still contains the text "34A5".
            Int32.TryParse(Patente, out IntPatente);

            //Se obtiene la sucesion consecutiva de nombres de archivo SAAIm3 generados por cada patente
            ConsecutiveNumberXPatentSAAIm3BLL bllConsecutivo = new ConsecutiveNumberXPatentSAAIm3BLL(this.li);
            // The "000" format pads to at least three digits, so 7 becomes "007", while 1234 keeps
            // all four digits.
            MyFileName.Append(bllConsecutivo.GetConsecutiveNumber(IntPatente).ToString("000"));
            MyFileName.Append(".");

            // DateTime.Now is local time, so the day number follows the server's clock and time
            // zone.
            int julianDate = JulianCalendarTool.GetDayOfYear(DateTime.Now);
            MyFileName.Append(julianDate.ToString("000"));

            return MyFileName.ToString();
        }



        /// <summary>
        /// Builds the single 500 register as
        /// "500|movement|patente|pedimento|aduana|acknowledgement|", with every field including the
        /// last one ending in '|'. A tipoMovimiento of "1" loads its data with
        /// GetDataForRegister500woF6 and any other value with GetDataForRegister500. The movement
        /// field becomes 8 when PaymentTypeNoRequiresAccred is true. For example, movement "1" with
        /// a no-accreditation payment gives "500|8|...".
        /// </summary>
        public string GetDataForRegister500(int idPrepedimento, string tipoMovimiento)
        {

            PedimentoDAL objDal = new PedimentoDAL();
            Register500 objRegister = new Register500();
            StringBuilder strRegister = new StringBuilder();

            //Se verifica si el movimiento es 1 (Encabezado) o distinto a 1 (Cambio semaforo a Verde)
            if (tipoMovimiento == "1")
            {
                objRegister = objDal.GetDataForRegister500woF6(idPrepedimento);

            }
            else
            {
                objRegister = objDal.GetDataForRegister500(idPrepedimento);
            }

            //El nombre del registro es 500
            strRegister.Append("500").Append("|");
            //Se agrega la informacion del nodo de detalle 
            //Si la forma de pago no requiere acreditacion el tipo de movimiento que tengo que mandar es 8

            if (this.PaymentTypeNoRequiresAccred(idPrepedimento))
                strRegister.Append("8".Trim()).Append("|");
            else
                strRegister.Append(tipoMovimiento.Trim()).Append("|");
            // NumeroPatente, NumeroPedimento and Aduana are trimmed directly, so the loaded
            // register is expected to have them set.
            strRegister.Append(objRegister.NumeroPatente.Trim()).Append("|");
            strRegister.Append(objRegister.NumeroPedimento.Trim()).Append("|");
            strRegister.Append(objRegister.Aduana.Trim()).Append("|");
            // A missing acknowledgement still writes an empty field, which keeps the register at
            // six fields.
            if (!string.IsNullOrEmpty(objRegister.ElectronicAcknowledge))
            {
                strRegister.Append(objRegister.ElectronicAcknowledge.Trim()).Append("|");
            }
            else
            {
                strRegister.Append("").Append("|");
            }
            return strRegister.ToString();
        }

        /// <summary>
        /// Returns true only when the prepedimento has at least one accreditation, every
        /// accreditation is exactly "NA" (case-sensitive), and GetIdentificadorAP is greater than
        /// 0. For example, ["NA","NA"] with identifier 2 gives true, ["NA","N/A"] gives false, and
        /// an empty list gives false.
        /// </summary>
        public bool PaymentTypeNoRequiresAccred(int idPrepedimento)
        {
            PedimentoDAL obj = new PedimentoDAL();
            IList<string> lstAcreditaciones = new List<string>();

            lstAcreditaciones = obj.GetAcreditacion(idPrepedimento);

            Boolean accredEsNA = false;
            Boolean accredodistintodeNA = false;

            int identAP = 0;

            // GetIdentificadorAP is queried only when accreditations exist. For an empty list
            // identAP stays 0, and the result is false without a second query.
            if (lstAcreditaciones.Count > 0)
            {
                foreach (var lstAcre in lstAcreditaciones)
                {
                    // A null entry fails this comparison and counts as an accreditation other than
                    // NA.
                    if (lstAcre == "NA")
                    {
                        accredEsNA = true;
                    }
                    else
                    {
                        accredodistintodeNA = true;
                    }
                }
                identAP = obj.GetIdentificadorAP(idPrepedimento);
            }

            if (accredEsNA && !accredodistintodeNA && identAP > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Builds the single 501 header register after ValidateRegister501 passes. If it fails, a
        /// plain Exception carrying the validation text is thrown before anything is built.
        /// tipoDocumento 1 gives the numbered layout, which may end with five decrementable fields.
        /// Any other value gives the T501 layout, which adds Referencia, Neighborhood, the
        /// acknowledgement and the original patente, pedimento and aduana, and closes with "T501|".
        /// </summary>
        public string GetDataForRegister501(int idPrepedimento, int tipoDocumento)
        {
            PedimentoDAL objDal = new PedimentoDAL();
            Register501 objRegister = new Register501();
            StringBuilder strRegister = new StringBuilder();

            objRegister = objDal.GetDataForRegister501(idPrepedimento);
            string errors = "";
            bool isvalid = ValidateRegister501(objRegister, out errors);

            if (isvalid)
            {
                if (tipoDocumento == 1)
                {
                    //El nombre del registro es 501
                    strRegister.Append("501").Append("|");

                    //Se agrega la informacion del nodo de encabezado
                    strRegister.Append(objRegister.NumeroPatente.Trim()).Append("|");
                    strRegister.Append(objRegister.NumeroPedimento.Trim()).Append("|");
                    strRegister.Append(objRegister.Aduana.Trim()).Append("|");
                    strRegister.Append(objRegister.TipoOperacion.Trim()).Append("|");
                    strRegister.Append(objRegister.ClavePedimento.Trim()).Append("|");
                    strRegister.Append(objRegister.AduanaDespacho.Trim()).Append("|");
                    strRegister.Append(objRegister.Curp.Trim()).Append("|");
                    strRegister.Append(objRegister.RFC_ImportadorExportador.Trim()).Append("|");
                    strRegister.Append(objRegister.CurpAgenteAduanal.Trim()).Append("|");
                    // Non-string values such as TipoCambio and Fletes are appended without Trim,
                    // using their default ToString, so their text follows that type's default
                    // formatting.
                    strRegister.Append(objRegister.TipoCambio).Append("|");
                    strRegister.Append(objRegister.Fletes).Append("|");
                    strRegister.Append(objRegister.Seguros).Append("|");
                    strRegister.Append(objRegister.Embalajes).Append("|");
                    strRegister.Append(objRegister.OtrosIncrementables).Append("|");
                    strRegister.Append(objRegister.USO_FUTURO.Trim()).Append("|");
                    strRegister.Append(objRegister.PesoBruto).Append("|");
                    strRegister.Append(objRegister.TransporteSalida).Append("|");
                    strRegister.Append(objRegister.TransporeArribo).Append("|");
                    strRegister.Append(objRegister.TransporteEntradaReal).Append("|");
                    strRegister.Append(objRegister.DestinoOrigen).Append("|");

                    // Apostrophes, double quotes, asterisks, hyphens and underscores are stripped
                    // from the company name, so "A-B_C's" becomes "ABCs". Spaces and periods are
                    // kept.
                    strRegister.Append(objRegister.RazonSocial.Trim().Replace("'", "").Replace("\"", "").Replace("*", "").Replace("-", "").Replace("_", "")).Append("|");
                    strRegister.Append(objRegister.Street.Trim()).Append("|");
                    strRegister.Append(objRegister.IntNumber.Trim()).Append("|");
                    strRegister.Append(objRegister.ExtNumber.Trim()).Append("|");

                    if (!string.IsNullOrEmpty(objRegister.CP))
                    {
                        strRegister.Append(objRegister.CP.Trim()).Append("|");
                    }
                    else
                    {
                        strRegister.Append("").Append("|");
                    }

                    strRegister.Append(objRegister.Ciudad.Trim()).Append("|");
                    strRegister.Append(objRegister.EntidadFederativa.Trim()).Append("|");
                    strRegister.Append(objRegister.Pais.Trim()).Append("|");
                    strRegister.Append(objRegister.RFCFacturacion.Trim()).Append("|");

                    SettingsBLL settingsBLL = new SettingsBLL(li);
                    IList<Settings> lstSettings = settingsBLL.Select(new Settings { IdCompany = li.IdCompany });
                    PedimentoBLL pedimentoBLL = new PedimentoBLL(li);
                    Pedimento pedimento = new Pedimento();
                    // A second PedimentoBLL with the same login info loads the pedimento only to
                    // read its AduanaDespacho for the decrementables rule below.
                    pedimento = pedimentoBLL.ObetenerPedimentoPorId(idPrepedimento);


                    // When the settings or pedimento are missing, the settings list is empty, or
                    // Decrementables is null, the five decrementable fields are left out, so the
                    // 501 line has five fewer fields.
                    if (lstSettings != null && pedimento != null)
                    {
                        if (lstSettings.Count > 0)
                        {
                            if (lstSettings[0].Decrementables != null)
                            {
                                // This is a substring test on the settings text: "*" includes
                                // every aduana, and a list such as "240,470" matches
                                // AduanaDespacho "470", and also "47".
                                if (lstSettings[0].Decrementables.Contains("*") || lstSettings[0].Decrementables.Contains(pedimento.AduanaDespacho))
                                {
                                    strRegister.Append(objRegister.DecrementablesXFletes.Trim()).Append("|");
                                    strRegister.Append(objRegister.DecrementablesXSeguros.Trim()).Append("|");
                                    strRegister.Append(objRegister.DecrementablesXCarga.Trim()).Append("|");
                                    strRegister.Append(objRegister.DecrementablesXDescarga.Trim()).Append("|");
                                    strRegister.Append(objRegister.OtrosDecrementables.Trim()).Append("|");
                                }
                            }
                        }
                    }



                }
                else
                {
                    //El nombre del registro es T501
                    strRegister.Append("T501").Append("|");

                    //Se agrega la informacion del nodo de encabezado
                    strRegister.Append(objRegister.NumeroPatente.Trim()).Append("|");
                    strRegister.Append(objRegister.NumeroPedimento.Trim()).Append("|");
                    strRegister.Append(objRegister.Aduana.Trim()).Append("|");
                    // The T501 layout inserts Referencia after Aduana, so from here on each field
                    // sits one position later than in the numbered layout.
                    strRegister.Append(objRegister.Referencia.Trim()).Append("|");
                    strRegister.Append(objRegister.TipoOperacion.Trim()).Append("|");
                    strRegister.Append(objRegister.ClavePedimento.Trim()).Append("|");
                    strRegister.Append(objRegister.AduanaDespacho.Trim()).Append("|");
                    strRegister.Append(objRegister.Curp.Trim()).Append("|");
                    strRegister.Append(objRegister.RFC_ImportadorExportador.Trim()).Append("|");
                    strRegister.Append(objRegister.CurpAgenteAduanal.Trim()).Append("|");
                    strRegister.Append(objRegister.TipoCambio).Append("|");
                    strRegister.Append(objRegister.Fletes).Append("|");
                    strRegister.Append(objRegister.Seguros).Append("|");
                    strRegister.Append(objRegister.Embalajes).Append("|");
                    strRegister.Append(objRegister.OtrosIncrementables).Append("|");
                    // In this position the T501 layout carries Deducibles, where the numbered
                    // layout carries USO_FUTURO.
                    strRegister.Append(objRegister.Deducibles).Append("|");
                    strRegister.Append(objRegister.PesoBruto).Append("|");
                    strRegister.Append(objRegister.TransporteSalida).Append("|");
                    strRegister.Append(objRegister.TransporeArribo).Append("|");
                    strRegister.Append(objRegister.TransporteEntradaReal).Append("|");
                    strRegister.Append(objRegister.DestinoOrigen).Append("|");

                    strRegister.Append(objRegister.RazonSocial.Trim().Replace("'", "").Replace("\"", "").Replace("*", "").Replace("-", "").Replace("_", "")).Append("|");
                    strRegister.Append(objRegister.Street.Trim()).Append("|");
                    strRegister.Append(objRegister.IntNumber.Trim()).Append("|");
                    strRegister.Append(objRegister.ExtNumber.Trim()).Append("|");

                    if (!string.IsNullOrEmpty(objRegister.CP))
                    {
                        strRegister.Append(objRegister.CP.Trim()).Append("|");
                    }
                    else
                    {
                        strRegister.Append("").Append("|");
                    }

                    // Neighborhood exists only in the T501 layout, between the postal code and the
                    // city.
                    strRegister.Append(objRegister.Neighborhood.Trim()).Append("|");
                    strRegister.Append(objRegister.Ciudad.Trim()).Append("|");
                    strRegister.Append(objRegister.EntidadFederativa.Trim()).Append("|");
                    strRegister.Append(objRegister.Pais.Trim()).Append("|");

                    // As in register 500, a missing acknowledgement still writes an empty field so
                    // later positions do not shift.
                    if (!string.IsNullOrEmpty(objRegister.ElectronicAcknowledgePedComplete))
                    {
                        strRegister.Append(objRegister.ElectronicAcknowledgePedComplete.Trim()).Append("|");
                    }
                    else
                    {
                        strRegister.Append("").Append("|");
                    }
                    // This field is always written empty, keeping the original-pedimento fields at
                    // fixed positions.
                    strRegister.Append("").Append("|");

                    // IsNullOrWhiteSpace also turns a value made only of spaces into an empty
                    // field, which is the same result Trim would give.
                    if (!string.IsNullOrWhiteSpace(objRegister.PatenteOriginal))
                    {
                        strRegister.Append(objRegister.PatenteOriginal.Trim()).Append("|");
                    }
                    else
                    {
                        strRegister.Append("").Append("|");
                    }


                    if (!string.IsNullOrWhiteSpace(objRegister.PedimentoOriginal))
                    {
                        strRegister.Append(objRegister.PedimentoOriginal.Trim()).Append("|");
                    }
                    else
                    {
                        strRegister.Append("").Append("|");
                    }


                    if (!string.IsNullOrWhiteSpace(objRegister.AduanaOriginal))
                    {
                        strRegister.Append(objRegister.AduanaOriginal.Trim()).Append("|");
                    }
                    else
                    {
                        strRegister.Append("").Append("|");
                    }






                    // RFCFacturacion closes the T501 data, and the record name is repeated as the
                    // final field.
                    strRegister.Append(objRegister.RFCFacturacion.Trim()).Append("|");
                    strRegister.Append("T501").Append("|");
                }
                return strRegister.ToString();
            }
            else
                throw new Exception(errors);
        }


        /// <summary>
        /// Builds one 502 line per row returned by the DAL. Lines are joined with AppendLine, so
        /// there is no trailing line break. Each row is validated first, and the first invalid row
        /// throws a plain Exception with its errors, discarding everything built so far.
        /// registriesQuantity is assigned only on success and then equals the number of rows.
        /// </summary>
        public string GetDataForRegister502(int idPrepedimento, out int registriesQuantity, int tipoDocumento)
        {
            PedimentoDAL objDal = new PedimentoDAL();
            IList<Register502> lstRegister = null;
            StringBuilder strRegister = new StringBuilder();

            int totalRegisters = 0;

            lstRegister = objDal.GetDataForRegister502(idPrepedimento);
            // tipoDocumento 1 writes
            // "502|pedimento|RFC|CURP|name|country|transport|packages|address|". Any other value
            // adds patente and aduana before the pedimento and appends "T502|".
            if (tipoDocumento == 1)
            {
                foreach (Register502 objRegister in lstRegister)
                {
                    string errors = "";
                    bool isValid = ValidateRegister502(objRegister, out errors);
                    if (isValid)
                    {
                        //Se crean los feeds del registro 502, este se repite las veces que sea necesarias
                        if (totalRegisters > 0)
                        {
                            // A line break is added only before the second and later lines. For
                            // example, three rows give three lines separated by two breaks.
                            strRegister.AppendLine();
                        }
                        //El nombre del registro es 502
                        strRegister.Append("502").Append("|");

                        //Se agrega la informacion del nodo de encabezado
                        strRegister.Append(objRegister.NumeroPedimento.Trim()).Append("|");
                        strRegister.Append(objRegister.RFC.Trim()).Append("|");
                        strRegister.Append(objRegister.Curp.Trim()).Append("|");
                        strRegister.Append(objRegister.RazonSocial.Trim().Replace("'", "").Replace("\"", "").Replace("*", "").Replace("-", "").Replace("_", "")).Append("|");
                        strRegister.Append(objRegister.Pais.Trim()).Append("|");
                        // The transport identification is cleaned of the same five characters as
                        // the company name.
                        strRegister.Append(objRegister.IdentificacionTransporte.Trim().Replace("'", "").Replace("\"", "").Replace("*", "").Replace("-", "").Replace("_", "")).Append("|");
                        strRegister.Append(objRegister.TotalBultos).Append("|");


                        if (!string.IsNullOrEmpty(objRegister.DomicilioTransportista))
                        {
                            strRegister.Append(objRegister.DomicilioTransportista.Trim()).Append("|");
                        }
                        else
                        {
                            strRegister.Append("").Append("|");
                        }
                        totalRegisters++;
                    }
                    else
                        throw new Exception(errors);
                }
            }
            else
            {

                foreach (Register502 objRegister in lstRegister)
                {
                    string errors = "";
                    bool isValid = ValidateRegister502(objRegister, out errors);
                    if (isValid)
                    {
                        //Se crean los feeds del registro 502, este se repite las veces que sea necesarias
                        if (totalRegisters > 0)
                        {
                            strRegister.AppendLine();
                        }
                        //El nombre del registro es T502
                        strRegister.Append("T502").Append("|");

                        //Se agrega la informacion del nodo de encabezado
                        strRegister.Append(objRegister.NumeroPatente.Trim()).Append("|");
                        strRegister.Append(objRegister.NumeroPedimento.Trim()).Append("|");
                        strRegister.Append(objRegister.Aduana.Trim()).Append("|");
                        strRegister.Append(objRegister.RFC.Trim()).Append("|");
                        strRegister.Append(objRegister.Curp.Trim()).Append("|");
                        strRegister.Append(objRegister.RazonSocial.Trim().Replace("'", "").Replace("\"", "").Replace("*", "").Replace("-", "").Replace("_", "")).Append("|");
                        strRegister.Append(objRegister.Pais.Trim()).Append("|");
                        strRegister.Append(objRegister.IdentificacionTransporte.Trim().Replace("'", "").Replace("\"", "").Replace("*", "").Replace("-", "").Replace("_", "")).Append("|");
                        strRegister.Append(objRegister.TotalBultos).Append("|");


                        // In the T502 layout a whitespace-only address is checked with
                        // IsNullOrWhiteSpace, while the numbered layout uses IsNullOrEmpty and
                        // then Trim. Both write an empty field.
                        if (!String.IsNullOrWhiteSpace(objRegister.DomicilioTransportista))
                            strRegister.Append(objRegister.DomicilioTransportista.Trim()).Append("|");
                        else
                            strRegister.Append("").Append("|");
                        strRegister.Append("T502").Append("|");
                        totalRegisters++;
                    }
                    else
                        throw new Exception(errors);
                }
            }

            // The out count is set only here, after every row has passed validation.
            registriesQuantity = totalRegisters;
            return strRegister.ToString();
        }


        /// <summary>
        /// Builds the 503 guide lines without validation. Rows with an empty Guia or
        /// NumeroPedimento are skipped silently and are not counted, so three rows with one empty
        /// Guia give two lines and registriesQuantity 2.
        /// </summary>
        public string GetDataForRegister503(int idPrepedimento, out int registriesQuantity, int tipoDocumento)
        {
            PedimentoDAL objDal = new PedimentoDAL();
            IList<Register503> lstRegister = new List<Register503>();
            StringBuilder strRegister = new StringBuilder();


            int totalRegisters = 0;

            lstRegister = objDal.GetDataForRegister503(idPrepedimento);

            registriesQuantity = 0;

            foreach (Register503 objRegister in lstRegister)
            {
                if (!String.IsNullOrEmpty(objRegister.Guia) && !String.IsNullOrEmpty(objRegister.NumeroPedimento))
                {
                    if (tipoDocumento == 1)
                    {
                        //Se crean los feeds del registro 503, este se repite las veces que sea necesarias
                        if (totalRegisters > 0)
                        {
                            strRegister.AppendLine();
                        }

                        //El nombre del registro es 503
                        strRegister.Append("503").Append("|");

                        //Se agrega la informacion del nodo de encabezado
                        strRegister.Append(objRegister.NumeroPedimento.Trim()).Append("|");
                        strRegister.Append(objRegister.Guia.Trim()).Append("|");
                        // The comparison with "U" is made before trimming: exactly "U" writes an
                        // empty field, while " U" is written as "U". Any other value is cleaned of
                        // the same five characters as the names.
                        if (objRegister.IdentificadorGuia != "U")
                        {
                            strRegister.Append(objRegister.IdentificadorGuia.Trim().Replace("'", "").Replace("\"", "").Replace("*", "").Replace("-", "").Replace("_", "")).Append("|");
                        }
                        else
                        {
                            strRegister.Append("").Append("|");
                        }

                        totalRegisters++;
                    }
                    else
                    {
                        //Se crean los feeds del registro 503, este se repite las veces que sea necesarias
                        if (totalRegisters > 0)
                        {
                            strRegister.AppendLine();
                        }

                        //El nombre del registro es T503
                        strRegister.Append("T503").Append("|");

                        //Se agrega la informacion del nodo de encabezado
                        strRegister.Append(objRegister.NumeroPatente.Trim()).Append("|");
                        strRegister.Append(objRegister.NumeroPedimento.Trim()).Append("|");
                        strRegister.Append(objRegister.Aduana.Trim()).Append("|");
                        strRegister.Append(objRegister.Guia.Trim()).Append("|");
                        if (objRegister.IdentificadorGuia != "U")
                        {
                            strRegister.Append(objRegister.IdentificadorGuia.Trim().Replace("'", "").Replace("\"", "").Replace("*", "").Replace("-", "").Replace("_", "")).Append("|");
                        }
                        else
                        {
                            strRegister.Append("").Append("|");
                        }

                        // As with T501 and T502, the T503 layout repeats its record name as the
                        // last field.
                        strRegister.Append("T503").Append("|");
                        totalRegisters++;

                    }
                }
            }

            registriesQuantity = totalRegisters;
            return strRegister.ToString();
        }

        /// <summary>
        /// Builds the 504 container lines with no validation and no rows skipped.
        /// registriesQuantity is taken from the row count before the loop, which matches the number
        /// of lines written. tipoDocumento 1 writes "504|pedimento|container|type|". Other values
        /// add patente and aduana and append "T504|".
        /// </summary>
        public string GetDataForRegister504(int idPrepedimento, out int registriesQuantity, int tipoDocumento)
        {
            PedimentoDAL objDal = new PedimentoDAL();
            IList<Register504> lstRegister = null;
            StringBuilder strRegister = new StringBuilder();
            int totalRegisters = 0;

            lstRegister = objDal.GetDataForRegister504(idPrepedimento);

            registriesQuantity = lstRegister.Count;
            if (tipoDocumento == 1)
            {
                foreach (Register504 objRegister in lstRegister)
                {
                    //Se crean los feeds del registro 504, este se repite las veces que sea necesarias
                    if (totalRegisters > 0)
                    {
                        strRegister.AppendLine();
                    }

                    //El nombre del registro es 504
                    strRegister.Append("504").Append("|");

                    //Se agrega la informacion del nodo de encabezado
                    strRegister.Append(objRegister.NumeroPedimento.Trim()).Append("|");
                    strRegister.Append(objRegister.NumeroContenedor.Trim()).Append("|");
                    // In the numbered layout a missing container type writes an empty field.
                    strRegister.Append(string.IsNullOrEmpty(objRegister.TipoContenedor) ? "" : objRegister.TipoContenedor.Trim()).Append("|");
                    totalRegisters++;
                }
            }
            else
            {
                foreach (Register504 objRegister in lstRegister)
                {
                    //Se crean los feeds del registro 504, este se repite las veces que sea necesarias
                    if (totalRegisters > 0)
                    {
                        strRegister.AppendLine();
                    }

                    //El nombre del registro es T504
                    strRegister.Append("T504").Append("|");

                    //Se agrega la informacion del nodo de encabezado
                    strRegister.Append(objRegister.NumeroPatente.Trim()).Append("|");
                    strRegister.Append(objRegister.NumeroPedimento.Trim()).Append("|");
                    strRegister.Append(objRegister.Aduana.Trim()).Append("|");

                    strRegister.Append(objRegister.NumeroContenedor.Trim()).Append("|");
                    // The T504 layout trims TipoContenedor directly, so here it is expected to be
                    // set.
                    strRegister.Append(objRegister.TipoContenedor.Trim()).Append("|");
                    strRegister.Append("T504").Append("|");
                    totalRegisters++;
                }
            }

            return strRegister.ToString();
        }


    }
}
