/*
 * Builds the fixed-layout SAAIM3 text submitted for a pedimento and handles the payment-request
 * cycle around it. GetFileSAAIM3TextFile loads the pedimento and its clave, then picks one of
 * three builders: the previous-consolidated set, the normal set, or the two-line withdrawal/delete
 * set. Each builder appends register lines from GetDataForRegisterNNN calls, passes every line
 * through ClassTools.RemoveSpecialCharactersFor551, and counts the lines for the closing 801
 * register. For payments, UpdateFilePaymentRequisition builds the file text from registers 10 and
 * 20 and generates its name, UploadFileToFTPPaymentRequisition logs the request and uploads the
 * file, and ConsultarRespuestaPago later downloads the matching response, applies its register 30
 * and 40 lines and attaches it. The caller's message list carries errors between these steps: any
 * entry added earlier stops the later linking and upload.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;
using System.IO;
using System.Globalization;
using System.Net;

namespace SupplyTrack.BLL
{
    public partial class PedimentoBLL : GenericBLL<Pedimento, PedimentoDAL, int, PedimentoFinder>
    {
        #region Operations

        /// <summary>
        /// Selects the calculated quantities for pedimento simulation forecast by part.
        /// </summary>
        /// <param name="finder">The finder.</param>
        /// <returns></returns>
        public RegularizationByModelForecast SelectCalculatedQuantitiesForPedimentoSimulationForecastByPart(RegularizationByModelForecast finder)
        {
            // Forwards the finder to the DAL unchanged and returns whatever object the DAL fills;
            // this layer adds no checks of its own.
            PedimentoDAL dalObj = new PedimentoDAL();
            return dalObj.SelectCalculatedQuantitiesForPedimentoSimulationForecastByPart(finder);
        }

        /// <summary>
        /// Builds the short register set for a previous-consolidated pedimento: 500, 601, 507, 800
        /// and, when AppendRegister801 is true, 801. Each section is appended only when its cleaned
        /// text is non-empty. RegisterCount reports the lines counted before 801, which is the same
        /// number passed to 801; 801 itself is never counted.
        /// </summary>
        public string GetSAAIM3PreviousConsolidated(int p_IdPrepedimento, string strFileName, string strTipoMovimiento, string PrevalidatorCode, bool AppendRegister801, out int RegisterCount)
        {
            StringBuilder plainTextSAAIM3 = new StringBuilder();
            int countRegister = 0;
            int totalRegisters = 0;
            // caveWarehouse stays 1 for the whole method and goes to every register call that
            // takes it.
            int caveWarehouse = 1;
            string strSAAIM3 = "";

            #region 500
            strSAAIM3 = ClassTools.RemoveSpecialCharactersFor551(this.GetDataForRegister500(p_IdPrepedimento, strTipoMovimiento), false, true);
            if (String.IsNullOrEmpty(strSAAIM3) == false)
            {
                plainTextSAAIM3.AppendLine(strSAAIM3);
                totalRegisters++;
            }
            #endregion
            #region 601
            strSAAIM3 = ClassTools.RemoveSpecialCharactersFor551(this.GetDataForRegister601(p_IdPrepedimento, caveWarehouse), false, true);
            if (String.IsNullOrEmpty(strSAAIM3) == false)
            {
                plainTextSAAIM3.AppendLine(strSAAIM3);
                totalRegisters++;
            }
            #endregion
            #region 507
            // Register 507 can return several lines in one string, so its out count is added
            // instead of 1; e.g. 500 and 601 present plus three 507 lines give 5 so far.
            strSAAIM3 = ClassTools.RemoveSpecialCharactersFor551(this.GetDataForRegister507(p_IdPrepedimento, out countRegister, caveWarehouse), false, true);
            if (String.IsNullOrEmpty(strSAAIM3) == false)
            {
                plainTextSAAIM3.AppendLine(strSAAIM3);
                totalRegisters += countRegister;
            }
            #endregion
            #region 800
            PartidaXPedimentoBLL PartidaXPedimentoBLLObj = new PartidaXPedimentoBLL(this.li);
            // Register 800 receives the builder holding everything appended so far, so it must
            // stay after all other data registers; a section moved below it would not be part of
            // the text 800 receives.
            strSAAIM3 = ClassTools.RemoveSpecialCharactersFor551(PartidaXPedimentoBLLObj.GetDataForRegister800(p_IdPrepedimento, caveWarehouse, plainTextSAAIM3), false, true);
            if (String.IsNullOrEmpty(strSAAIM3) == false)
            {
                plainTextSAAIM3.AppendLine(strSAAIM3);
                totalRegisters++;
            }
            #endregion

            #region 801
            if (AppendRegister801)
            {
                // 801 gets the total of counted lines; with 500, 601, three 507 lines and 800 that
                // total is 6.
                strSAAIM3 = ClassTools.RemoveSpecialCharactersFor551(this.GetDataForRegister801(p_IdPrepedimento, strFileName, 1, totalRegisters, PrevalidatorCode), false, true);
                if (String.IsNullOrEmpty(strSAAIM3) == false)
                {
                    plainTextSAAIM3.AppendLine(strSAAIM3);
                }
            }

            #endregion

            RegisterCount = totalRegisters;
            return plainTextSAAIM3.ToString();
        }


        /// <summary>
        /// Builds the full register set for a normal pedimento. Registers 500, 501 and 800 are
        /// appended and counted unconditionally, even when their text is empty. The multi-line
        /// sections are appended only when their out count is positive, and each adds that count.
        /// Rectification pedimentos also get 701 right after 500 and 702 between 510 and 511.
        /// </summary>
        public string GetSAAIM3PedimentoNormal(int p_IdPrepedimento, string strFileName, string strTipoMovimiento, string PrevalidatorCode, bool AppendRegister801, int Espejo, out int RegisterCount)
        {
            #region Variable declaration
            PartidaXPedimentoBLL PartidaXPedimentoBLLObj = new PartidaXPedimentoBLL(this.li);
            StringBuilder plainTextSAAIM3 = new StringBuilder();
            string registerSAAIM3 = string.Empty;
            int totalRegisters = 0;
            int countRegister = 0;
            int caveWarehouse = 1;
            //recuperación del objeto pedimento

            Pedimento objPedimento = new Pedimento();
            // The pedimento is read once here for the 503 decision; the two rectification checks
            // below read it again through Select.
            objPedimento = this.Select(p_IdPrepedimento);

            #endregion

            #region 500
            plainTextSAAIM3.AppendLine(ClassTools.RemoveSpecialCharactersFor551(this.GetDataForRegister500(p_IdPrepedimento, strTipoMovimiento), false, true));
            totalRegisters++;

            // Register 701 is written only for rectifications and comes directly after 500, ahead
            // of 501.
            if (this.Select(p_IdPrepedimento).Rectificacion)
            {
                plainTextSAAIM3.AppendLine(ClassTools.RemoveSpecialCharactersFor551(this.GetDataForRegister701(p_IdPrepedimento, caveWarehouse), false, true));
                totalRegisters++;
            }
            #endregion

            #region 501
            plainTextSAAIM3.AppendLine(ClassTools.RemoveSpecialCharactersFor551(this.GetDataForRegister501(p_IdPrepedimento, caveWarehouse), false, true));
            totalRegisters++;
            #endregion

            #region 502

            registerSAAIM3 = ClassTools.RemoveSpecialCharactersFor551(this.GetDataForRegister502(p_IdPrepedimento, out countRegister, caveWarehouse), false, true);
            // The out count, not the string, decides whether a section is written, so text
            // returned with a zero count is dropped.
            if (countRegister > 0)
            {
                plainTextSAAIM3.AppendLine(registerSAAIM3);
                totalRegisters += countRegister;
            }

            #endregion

            #region 516
            registerSAAIM3 = ClassTools.RemoveSpecialCharactersFor551(this.GetDataForRegister516(p_IdPrepedimento, out countRegister), false, true);
            if (countRegister > 0)
            {
                plainTextSAAIM3.AppendLine(registerSAAIM3);
                totalRegisters += countRegister;
            }
            #endregion

            #region 503
            if (objPedimento != null)
            {
                // Register 503 is skipped only for a consolidated pedimento whose TipoOperacion is
                // 1. For example, Consolidated true with TipoOperacion 2 still writes it, and a
                // null pedimento skips it entirely.
                if (objPedimento.Consolidated == false || objPedimento.TipoOperacion != 1)
                {
                    registerSAAIM3 = ClassTools.RemoveSpecialCharactersFor551(this.GetDataForRegister503(p_IdPrepedimento, out countRegister, caveWarehouse), false, true);
                    if (countRegister > 0)
                    {
                        plainTextSAAIM3.AppendLine(registerSAAIM3);
                        totalRegisters += countRegister;
                    }
                }
            }
            #endregion

            #region 504
            registerSAAIM3 = ClassTools.RemoveSpecialCharactersFor551(this.GetDataForRegister504(p_IdPrepedimento, out countRegister, caveWarehouse), false, true);
            if (countRegister > 0)
            {
                plainTextSAAIM3.AppendLine(registerSAAIM3);
                totalRegisters += countRegister;
            }
            #endregion

            #region 520
            registerSAAIM3 = ClassTools.RemoveSpecialCharactersFor551(this.GetDataForRegister520(p_IdPrepedimento, out countRegister, caveWarehouse), false, true);
            if (countRegister > 0)
            {
                plainTextSAAIM3.AppendLine(registerSAAIM3);
                totalRegisters += countRegister;
            }
            #endregion

            #region 505
            // Espejo is used by this section only.
            registerSAAIM3 = ClassTools.RemoveSpecialCharactersFor551(this.GetDataForRegister505(p_IdPrepedimento, out countRegister, caveWarehouse, Espejo), false, true);
            if (countRegister > 0)
            {
                plainTextSAAIM3.AppendLine(registerSAAIM3);
                totalRegisters += countRegister;
            }
            #endregion

            #region 506
            registerSAAIM3 = ClassTools.RemoveSpecialCharactersFor551(this.GetDataForRegister506(p_IdPrepedimento, out countRegister, caveWarehouse), false, true);
            if (countRegister > 0)
            {
                plainTextSAAIM3.AppendLine(registerSAAIM3);
                totalRegisters += countRegister;
            }
            #endregion

            #region 507
            registerSAAIM3 = ClassTools.RemoveSpecialCharactersFor551(this.GetDataForRegister507(p_IdPrepedimento, out countRegister, caveWarehouse), false, true);
            if (countRegister > 0)
            {
                plainTextSAAIM3.AppendLine(registerSAAIM3);
                totalRegisters += countRegister;
            }
            #endregion

            #region 509
            registerSAAIM3 = ClassTools.RemoveSpecialCharactersFor551(this.GetDataForRegister509(p_IdPrepedimento, out countRegister, caveWarehouse), false, true);
            if (countRegister > 0)
            {
                plainTextSAAIM3.AppendLine(registerSAAIM3);
                totalRegisters += countRegister;
            }
            #endregion

            #region 510
            registerSAAIM3 = ClassTools.RemoveSpecialCharactersFor551(this.GetDataForRegister510(p_IdPrepedimento, out countRegister, caveWarehouse), false, true);
            if (countRegister > 0)
            {
                plainTextSAAIM3.AppendLine(registerSAAIM3);
                totalRegisters += countRegister;
            }
            #endregion

            #region 702 and 701
            // 702 is written only for rectifications, and its position between 510 and 511 is
            // fixed by the order of these blocks.
            if (this.Select(p_IdPrepedimento).Rectificacion)
            {
                registerSAAIM3 = ClassTools.RemoveSpecialCharactersFor551(this.GetDataForRegister702(p_IdPrepedimento, out countRegister, caveWarehouse), false, true);
                if (countRegister > 0)
                {
                    plainTextSAAIM3.AppendLine(registerSAAIM3);
                    totalRegisters += countRegister;
                }
            }

            #region 511
            registerSAAIM3 = ClassTools.RemoveSpecialCharactersFor551(this.GetDataForRegister511(p_IdPrepedimento, out countRegister, caveWarehouse), false, true);
            if (countRegister > 0)
            {
                plainTextSAAIM3.AppendLine(registerSAAIM3);
                totalRegisters += countRegister;
            }
            #endregion

            #region 512
            registerSAAIM3 = ClassTools.RemoveSpecialCharactersFor551(this.GetDataForRegister512(p_IdPrepedimento, out countRegister), false, true);
            if (countRegister > 0)
            {
                plainTextSAAIM3.AppendLine(registerSAAIM3);
                totalRegisters += countRegister;
            }
            #endregion
            #endregion

            #region 551
            // The 551 group comes from PartidaXPedimentoBLL. When caveWarehouse is 1, only 551 is
            // written; otherwise 553, 554, 556, 557 and 558 follow it in that order.
            if (caveWarehouse == 1)
            {
                registerSAAIM3 = ClassTools.RemoveSpecialCharactersFor551(PartidaXPedimentoBLLObj.GetDataForRegister551(p_IdPrepedimento, out countRegister, caveWarehouse), false, true);
                if (countRegister > 0)
                {
                    plainTextSAAIM3.AppendLine(registerSAAIM3);
                    totalRegisters += countRegister;
                }
            }
            else
            {
                registerSAAIM3 = ClassTools.RemoveSpecialCharactersFor551(PartidaXPedimentoBLLObj.GetDataForRegister551(p_IdPrepedimento, out countRegister, caveWarehouse), false, true);
                if (countRegister > 0)
                {
                    plainTextSAAIM3.AppendLine(registerSAAIM3);
                    totalRegisters += countRegister;
                }

                registerSAAIM3 = ClassTools.RemoveSpecialCharactersFor551(PartidaXPedimentoBLLObj.GetDataForRegister553(p_IdPrepedimento, out countRegister, caveWarehouse), false, true);
                if (countRegister > 0)
                {
                    plainTextSAAIM3.AppendLine(registerSAAIM3);
                    totalRegisters += countRegister;
                }

                registerSAAIM3 = ClassTools.RemoveSpecialCharactersFor551(PartidaXPedimentoBLLObj.GetDataForRegister554(p_IdPrepedimento, out countRegister, caveWarehouse), false, true);
                if (countRegister > 0)
                {
                    plainTextSAAIM3.AppendLine(registerSAAIM3);
                    totalRegisters += countRegister;
                }

                registerSAAIM3 = ClassTools.RemoveSpecialCharactersFor551(PartidaXPedimentoBLLObj.GetDataForRegister556(p_IdPrepedimento, out countRegister, caveWarehouse), false, true);
                if (countRegister > 0)
                {
                    plainTextSAAIM3.AppendLine(registerSAAIM3);
                    totalRegisters += countRegister;
                }

                registerSAAIM3 = ClassTools.RemoveSpecialCharactersFor551(PartidaXPedimentoBLLObj.GetDataForRegister557(p_IdPrepedimento, out countRegister, caveWarehouse), false, true);
                if (countRegister > 0)
                {
                    plainTextSAAIM3.AppendLine(registerSAAIM3);
                    totalRegisters += countRegister;
                }

                registerSAAIM3 = ClassTools.RemoveSpecialCharactersFor551(PartidaXPedimentoBLLObj.GetDataForRegister558(p_IdPrepedimento, out countRegister, caveWarehouse), false, true);
                if (countRegister > 0)
                {
                    plainTextSAAIM3.AppendLine(registerSAAIM3);
                    totalRegisters += countRegister;
                }
            }

            #endregion
            #region 800
            // 800 is written and counted even when empty, and it receives all preceding lines
            // through the builder.
            plainTextSAAIM3.AppendLine(ClassTools.RemoveSpecialCharactersFor551(PartidaXPedimentoBLLObj.GetDataForRegister800(p_IdPrepedimento, caveWarehouse, plainTextSAAIM3), false, true));
            totalRegisters++;

            #endregion

            if (AppendRegister801)
            {
                // Example: 500, 501, two 502 lines, one 504 line and 800 give totalRegisters 6,
                // which 801 receives; 801 adds nothing to the count.
                plainTextSAAIM3.AppendLine(ClassTools.RemoveSpecialCharactersFor551(this.GetDataForRegister801(p_IdPrepedimento, strFileName, 1, totalRegisters, PrevalidatorCode), false, true));
            }

            RegisterCount = totalRegisters;

            return plainTextSAAIM3.ToString();
        }

        /// <summary>
        /// Constraints the saaim3 desistimiento delete.
        /// </summary>
        /// <param name="p_IdPrepedimento">The p_ id prepedimento.</param>
        /// <returns></returns>
        public string GetSAAIM3DesistimientoDelete(int p_IdPrepedimento, string strFileName, string strTipoMovimiento, string PrevalidatorCode)
        {
            // Writes only register 500 for the given movement type, followed by 801 with a count
            // of 1, which covers that single 500 line.
            StringBuilder plainTextSAAIM3 = new StringBuilder();

            plainTextSAAIM3.AppendLine(ClassTools.RemoveSpecialCharactersFor551(this.GetDataForRegister500(p_IdPrepedimento, strTipoMovimiento), false, true));
            plainTextSAAIM3.AppendLine(ClassTools.RemoveSpecialCharactersFor551(this.GetDataForRegister801(p_IdPrepedimento, strFileName, 1, 1, PrevalidatorCode), false, true));

            return plainTextSAAIM3.ToString();
        }

        /// <summary>
        /// Gets the file SAAIM3 text file.
        /// </summary>
        /// <param name="p_IdPrepedimento">The p_ id prepedimento.</param>
        /// <param name="strFileName">Name of the string file.</param>
        /// <param name="strTipoMovimiento">The string tipo movimiento.</param>
        /// <returns></returns>
        public string GetFileSAAIM3TextFile(int p_IdPrepedimento, string strFileName, string strTipoMovimiento, int Espejo)
        {
            // Dispatches to one builder based on the pedimento's state and the movement type.
            // Movement 1 produces a full register set, 2 or 3 produce the 500 and 801 pair, and
            // any other value throws SupplyTrackValidationException in every branch.
            string strSAAIM3 = string.Empty;

            //Se obtienen los datos del pedimento
            Pedimento objPedimento = new Pedimento();
            objPedimento = this.Select(p_IdPrepedimento);

            //Se obtiene la clave del pedimento a manejar
            IList<ClavePedimento> lstClavePedimento = new List<ClavePedimento>();
            // The clave is looked up by IdClavePedimentoReal plus the first character of
            // TipoOperacion's text, e.g. TipoOperacion 1 becomes '1'. objPedimento must be
            // non-null here, or the property reads throw.
            lstClavePedimento = this.SelectClavesPedimento(new ClavePedimento()
            {
                IdClave = objPedimento.IdClavePedimentoReal,
                TipoOperacion = objPedimento.TipoOperacion.ToString().ToCharArray()[0]
            });

            bool isVirtual = false;
            // isVirtual is true only when exactly one clave matches and that clave is flagged
            // Virtual; zero matches or several matches count as not virtual.
            if (lstClavePedimento.Count == 1)
            {
                if (lstClavePedimento[0].Virtual)
                {
                    isVirtual = true;
                }
            }

            // Non-virtual consolidated pedimentos use the previous-consolidated set while
            // ConsolidatedClose is false.
            if (objPedimento.Consolidated && !objPedimento.ConsolidatedClose && !isVirtual)//consolidado Anterior
            {
                if (strTipoMovimiento == "1")
                {
                    int registersCount = 0;
                    // The register count from the builder is discarded; only the text is returned.
                    strSAAIM3 = this.GetSAAIM3PreviousConsolidated(p_IdPrepedimento, strFileName, strTipoMovimiento, objPedimento.PrevalidatorCode, true, out registersCount);
                }
                else if (strTipoMovimiento == "3" || strTipoMovimiento == "2")
                {
                    strSAAIM3 = this.GetSAAIM3DesistimientoDelete(p_IdPrepedimento, strFileName, strTipoMovimiento, objPedimento.PrevalidatorCode);
                }
                else
                {
                    throw new SupplyTrackValidationException("");
                }
            }
            else if (objPedimento.Consolidated && !objPedimento.Cerrado && isVirtual)
            {
                // This branch handles a virtual consolidated pedimento and tests Cerrado rather
                // than ConsolidatedClose. For example, a pedimento that is consolidated, virtual
                // and has Cerrado true falls through to the normal set.
                if (strTipoMovimiento == "1")
                {
                    int registersCount = 0;
                    strSAAIM3 = this.GetSAAIM3PreviousConsolidated(p_IdPrepedimento, strFileName, strTipoMovimiento, objPedimento.PrevalidatorCode, true, out registersCount);
                }
                else if (strTipoMovimiento == "3" || strTipoMovimiento == "2")
                {
                    strSAAIM3 = this.GetSAAIM3DesistimientoDelete(p_IdPrepedimento, strFileName, strTipoMovimiento, objPedimento.PrevalidatorCode);
                }
                else
                {
                    throw new SupplyTrackValidationException("");
                }
            }
            else
            {
                // Everything else, including non-consolidated pedimentos and closed consolidated
                // ones, gets the normal set, with Espejo passed through.
                if (strTipoMovimiento == "1")
                {
                    int registersCount = 0;
                    strSAAIM3 = this.GetSAAIM3PedimentoNormal(p_IdPrepedimento, strFileName, strTipoMovimiento, objPedimento.PrevalidatorCode, true, Espejo, out registersCount);
                }
                else if (strTipoMovimiento == "3" || strTipoMovimiento == "2")
                {
                    strSAAIM3 = this.GetSAAIM3DesistimientoDelete(p_IdPrepedimento, strFileName, strTipoMovimiento, objPedimento.PrevalidatorCode);
                }
                else
                {
                    throw new SupplyTrackValidationException("");
                }
            }

            return strSAAIM3;
        }


        /// <summary>
        /// Pedimentos the has SAAIM3.
        /// </summary>
        /// <param name="p_IdPrepedimento">The p_ id prepedimento.</param>
        /// <returns></returns>
        public bool PedimentoHasSAAIM3(int p_IdPrepedimento)
        {
            // Returns true when the pedimento has a recorded SAAIM3 date or at least one linked
            // SAAIM3 file row; both lookups always run.
            bool flag = false;
            // The related-files BLL is built from LoginInfo.CurrentLoginInfo.
            RelatedFilesSAAIM3ToPedimentoBLL objRelatedFilesSAAIM3ToPedimentoBLL = new RelatedFilesSAAIM3ToPedimentoBLL(LoginInfo.CurrentLoginInfo);
            IList<RelatedFilesSAAIM3ToPedimento> lstRelatedFileSAAIM3ToPedimento = new List<RelatedFilesSAAIM3ToPedimento>();

            // Obtenemos el pedimento.
            Pedimento pedimento = this.Select(p_IdPrepedimento);

            //Obtenemos los archivos SAAIM3 asociados.
            lstRelatedFileSAAIM3ToPedimento = objRelatedFilesSAAIM3ToPedimentoBLL.Select(
                new RelatedFilesSAAIM3ToPedimento()
                {
                    IdPrepedimento = p_IdPrepedimento                    
                });

            // pedimento is read without a null check, so Select must return a row for this id.
            if (pedimento.DateSAAIM3 != null || lstRelatedFileSAAIM3ToPedimento.Count > 0)
            {
                flag = true;
            }
 
            return flag;
        }


        /// <summary>
        /// Updates the electronic acknowledge.
        /// </summary>
        /// <param name="objPedimento">The Pedimento</param>
        public void UpdateElectronicAcknowledge(Pedimento objPedimento)
        {
            // Only negative ids are rejected; zero passes through to the DAL.
            if (objPedimento.IdPrepedimento < 0)
            {
                throw new Exception("Invalid Import-Export From");
            }
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            objPedimentoDAL.UpdateElectronicAcknowledge(objPedimento);

        }

        public void UpdateElectronicAcknowledgePedComplete(Pedimento objPedimento)
        {
            // Same guard as UpdateElectronicAcknowledge, but the call goes to a different DAL
            // method.
            if (objPedimento.IdPrepedimento < 0)
            {
                throw new Exception("Invalid Import-Export From");
            }
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            objPedimentoDAL.UpdateElectronicAcknowledgePedComplete(objPedimento);

        }


        /// <summary>
        /// Updates the line captura.
        /// </summary>
        /// <param name="objParam">The object param.</param>
        public void UpdateLineaCaptura(Pedimento objParam)
        {
            // Passes the object straight to the DAL without validating it.
            PedimentoDAL dalObj = new PedimentoDAL();
            dalObj.UpdateLineaCaptura(objParam);
        }


        public bool SolicitudPagoActualizada(string aduanaDespacho, string patente, string pedimento, string banco, string cuenta, int pagoTotal, int pagoEfectivo, string archivo, List<string> lstMessages)
        {
            // Returns true only when the update call's first row has both IdPrepedimento and
            // IdBanco set; every outcome adds exactly one entry to lstMessages.
            bool flag = false;
            try
            {
                SettingsBLL b = new SettingsBLL(this.li);
                // The company's PECE flag is read here and passed to the external update call.
                bool isPECEactive = b.SelectIsPECEactiveByIdCompany(this.li.IdCompany);
                // The returned table's first row is inspected; a table with no rows makes Rows[0]
                // throw. Only SupplyTrackValidationException is caught below.
                DataTable data = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ActualizarSolicitudPago(ApplicationSettings.ConnectionString, aduanaDespacho, patente, pedimento, banco, cuenta, pagoTotal, pagoEfectivo, this.li.Login, archivo, this.li.IdCompany, isPECEactive);
                //Verificar que exista el Pedimento Validado
                if (data.Rows[0]["IdPrepedimento"] != DBNull.Value)
                {
                    //Validar que se haya configurado el banco que presento la solicitud de pago.
                    if (data.Rows[0]["IdBanco"] != DBNull.Value)
                    {
                        lstMessages.Add("");
                        flag = true;
                    }
                    else
                    {
                        lstMessages.Add("");
                    }
                }
                else
                {
                    lstMessages.Add("");
                }
            }
            catch (SupplyTrackValidationException)
            {
                // A validation failure adds one message and leaves the result false; other
                // exception types propagate to the caller.
                lstMessages.Add("");
            }
            return flag;
        }
        public bool PagoActualizado(string aduanaDespacho, string patente, string pedimento, int caja, string operacion, string electronico, string fechaPago, string turno, string archivo, List<string> lstMessages)
        {
            // Returns true only when the first returned row has IdPrepedimento, IdBanco and
            // IdCuenta. A missing pedimento or missing bank returns false without adding a
            // message.
            bool flag = false;
            try
            {
                SettingsBLL b = new SettingsBLL(this.li);
                bool isPECEactive = b.SelectIsPECEactiveByIdCompany(this.li.IdCompany);
                // Unlike the payment-request update, this call also passes the culture, the
                // payment details and an extra string argument.
                DataTable data = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ActualizarPago(ApplicationSettings.ConnectionString, aduanaDespacho, patente, pedimento, caja, operacion, electronico, fechaPago, turno, li.Login, archivo, this.li.IdCompany, this.li.Culture, "", isPECEactive);
                if (data.Rows[0]["IdPrepedimento"] != DBNull.Value)
                {
                    //Verificar que exista la solicitud de pago.
                    if (data.Rows[0]["IdBanco"] != DBNull.Value)
                    {
                        //Verificar que exista la cuenta de pagos
                        if (data.Rows[0]["IdCuenta"] == DBNull.Value)
                        {
                            string MensajeActualizar = "";
                            // The placeholders NumeroPatente, NombreBanco and NumeroPedimento are
                            // replaced with the patente, the row's Banco column and the pedimento,
                            // and the text is then wrapped in red HTML.
                            MensajeActualizar = MensajeActualizar.Replace("NumeroPatente", patente);
                            MensajeActualizar = MensajeActualizar.Replace("NombreBanco", data.Rows[0]["Banco"].ToString());
                            MensajeActualizar = MensajeActualizar.Replace("NumeroPedimento", pedimento);
                            lstMessages.Add("<font style='COLOR: red'>" + MensajeActualizar + "</font><br>");

                        }
                        else
                        {
                            flag = true;
                        }
                    }
                }
            }
            catch (SupplyTrackValidationException)
            {
            }
            // A SupplyTrackValidationException is swallowed above without a message, so callers
            // see only false.
            return flag;
        }

        public string GetDataForRegister10(int p_IdPrepedimento, int p_idCuentaBancaria, out string codigoBanco)
        {
            // Builds the register 10 line by concatenating DAL fields, with a layout that depends
            // on the company's PECE setting. codigoBanco is set from the same record in both
            // branches. generatePaymentRequsitionFile reads fixed character positions from this
            // string, so the field order here must stay in step with those reads.
            PedimentoDAL DAOObj = new PedimentoDAL();


            //Se obtiene la configuracion 
            SettingsBLL SettingsBLLObj = new SettingsBLL(li);
            // El modo de operacion es  PECA o PEC  
            bool isPECEactive = SettingsBLLObj.SelectIsPECEactiveByIdCompany(li.IdCompany);

            //Se construye el Objeto q se le van a asignar los filtros para realizar el query
            PedimentoFinder objFinder = new PedimentoFinder();
            objFinder.IdPrepedimento = p_IdPrepedimento;
            objFinder.IdCuentaBancaria = p_idCuentaBancaria;
            string registerString = string.Empty;
            if (isPECEactive)
            {
                // PECE layout: Banco, LineaCaptura, Aduana, Patente, NumeroPedimento, RFC,
                // CuentaBancaria and ImporteTotal, with no record type in front.
                DataForRegister10 objRegister = DAOObj.GetDataForRegister10DAL(objFinder);
                registerString = objRegister.Banco +
                            objRegister.LineaCaptura +
                            objRegister.Aduana +
                            objRegister.Patente +
                            objRegister.NumeroPedimento +
                            objRegister.RFC +
                            objRegister.CuentaBancaria +
                            objRegister.ImporteTotal;
                codigoBanco = objRegister.CodigoBanco;
            }
            else
            {
                // PECA layout puts TipoRegistro first and adds ClavePedimento and TipoOperacion
                // after NumeroPedimento, so the string begins with the record type instead of
                // Banco.
                DataForRegister10 objRegister = DAOObj.GetDataForRegister10PECADAL(objFinder);
                registerString = objRegister.TipoRegistro +
                            objRegister.Banco +
                            objRegister.LineaCaptura +
                            objRegister.Aduana +
                            objRegister.Patente +
                            objRegister.NumeroPedimento +
                            objRegister.ClavePedimento +
                            objRegister.TipoOperacion +
                            objRegister.RFC +
                            objRegister.CuentaBancaria +
                            objRegister.ImporteTotal;
                codigoBanco = objRegister.CodigoBanco;
            }


            return registerString;
        }

        public IList<string> GetDataForRegister20(int p_IdPrepedimento)
        {
            //Instancia del DAL
            PedimentoDAL DAOObj = new PedimentoDAL();

            //Se construye el Objeto q se le van a asignar los filtros para relaizar el query
            // Se obtiene un lsitado con todas las partidas que pertenecen a un pedimento
            IList<DataForRegister20> lstDataForRegister20 = DAOObj.GetDataForRegister20DAL(p_IdPrepedimento);


            // Produces one line per row returned for the pedimento, each being TipoRegistro,
            // ClaveImpuesto, FormaPago and Importe joined; an empty DAL result gives an empty
            // list.
            IList<string> lstStringRegister20 = new List<string>();
            // Se recorren las partidas para ir concadenando
            foreach (DataForRegister20 objRegister in lstDataForRegister20)
            {
                lstStringRegister20.Add(
                        objRegister.TipoRegistro +
                        objRegister.ClaveImpuesto +
                        objRegister.FormaPago +
                        objRegister.Importe
                       );
            }
            return lstStringRegister20;
        }

        public string GenerateNameForPaymentRequisitionFile(int IdPrepedimento)
        {
            // The name is 'e', the patente, a three-digit consecutive, a dot and the three-digit
            // day of the year. Example: patente 3456, consecutive 7 and day 45 give e3456007.045.
            StringBuilder PaymentRequisitionFileName = new StringBuilder();

            //Se agrega la e
            PaymentRequisitionFileName.Append("e");

            //Se obtiene la patente del pedimento de importacion seleccionado
            string NumeroPatente = string.Empty;
            Pedimento objPedimento = this.Select(IdPrepedimento);
            // A missing pedimento leaves the patente empty, so the name then carries no patente
            // digits.
            if (objPedimento != null)
                NumeroPatente = objPedimento.Patente;

            //Se agrega la patente
            PaymentRequisitionFileName.Append(NumeroPatente);

            //Se obtiene el consecutivo
            int n_NumeroPatente = -1;
            // If the patente is not numeric, TryParse sets n_NumeroPatente to 0, and 0 is used for
            // the consecutive lookup.
            int.TryParse(NumeroPatente, out n_NumeroPatente);
            ConsecutiveNumberXPaymentRequisitionBLL ConsecutiveNumberXPaymentRequisitionBLLobj = new ConsecutiveNumberXPaymentRequisitionBLL(this.li);
            // ToString("000") pads to at least three digits but does not shorten longer values,
            // e.g. 1234 stays four digits.
            PaymentRequisitionFileName.Append(ConsecutiveNumberXPaymentRequisitionBLLobj.GetConsecutiveNumberRequisitionFile(n_NumeroPatente).ToString("000"));

            //Se añade el punto
            PaymentRequisitionFileName.Append(".");

            //Se calcula el ciclo del nombre del archivo
            int currentJulianDate = Tools.JulianCalendarTool.GetDayOfYear(DateTime.Now);
            // The day of the year gets the same padding, e.g. 7 becomes 007.
            PaymentRequisitionFileName.Append(currentJulianDate.ToString("000"));

            return PaymentRequisitionFileName.ToString();
        }

        public void UploadFileToFTPPaymentRequisition(int p_IdPrepedimento, string fileNameRequisitionFile, string filePaymentRequisition, IList<string> lstMessage)
        {
            // Does nothing if any message was already recorded. Otherwise it logs the request
            // before uploading, so a failed upload still leaves the log entry.
            string ftpFolder = new SettingsBLL(this.li).SelectColumnValueFromSettinsByColumnNameString("FolderPaymentFile").StringResult;

            if (lstMessage.Count == 0)
            {
                this.InsertLogAction_RequestValidatePaymentRequisitionFile(p_IdPrepedimento, fileNameRequisitionFile);

                // The using block disposes the memory stream once the upload returns or throws.
                using (var paymentRequisitionFile = this.GenerateMemoryStream(filePaymentRequisition))
                {
                    this.UploadStreamToFTP(paymentRequisitionFile, fileNameRequisitionFile, ftpFolder);
                }
            }
        }

        public void UpdateFilePaymentRequisition(int p_IdPrepedimento, int p_idCuentaBancaria, out string fileNameRequisitionFile, out string filePaymentRequisition, IList<string> lstMessage)
        {
            // Builds the text first and then the name; the name is generated even when building
            // the text added messages. The file is linked to the pedimento only when lstMessage is
            // still empty, and UploadFileToFTPPaymentRequisition applies the same empty-list
            // check.
            filePaymentRequisition = this.generatePaymentRequsitionFile(p_IdPrepedimento, p_idCuentaBancaria, lstMessage);

            fileNameRequisitionFile = this.GenerateNameForPaymentRequisitionFile(p_IdPrepedimento);

            if (lstMessage.Count == 0)
            {
                RelatedFilesPaymentRequisitionToPedimentoBLL RelatedFilesPaymentRequisitionToPedimentoBLLObj = new RelatedFilesPaymentRequisitionToPedimentoBLL(li);
                RelatedFilesPaymentRequisitionToPedimentoBLLObj.GenerateRelatedFilesPaymentRequisitionToPedimento(p_IdPrepedimento, fileNameRequisitionFile);
            }
        }

        public string generatePaymentRequsitionFile(int p_IdPrepedimento, int p_idCuentaBancaria, IList<string> lstMessage)
        {
            // Produces register 10 alone under PECE, or register 10 followed by every register 20
            // line otherwise. Problems are reported by adding to lstMessage rather than by
            // throwing. On success, the bank found by bankCode is stored on the pedimento and its
            // status is set to S.
            SettingsBLL settignsBLL = new SettingsBLL(li);
            bool isPECEActive = settignsBLL.SelectIsPECEactiveByIdCompany(li.IdCompany);
            StringBuilder PaymentRequisitionFile = new StringBuilder();

            string bankCode = "";
            string registerString = this.GetDataForRegister10(p_IdPrepedimento, p_idCuentaBancaria, out bankCode);
            // Register 20 lines are read in both modes but written only in the non-PECE branch.
            IList<string> lstRegisterString = this.GetDataForRegister20(p_IdPrepedimento);

            if (isPECEActive)
            {
                #region Validaciones para archivo con linea de captura

                // Characters 5 to 29 are taken as the capture line and must start with 03; the
                // register must be at least 30 characters long, or Substring throws
                // ArgumentOutOfRangeException. A failing capture line adds a message, but the
                // register is still appended below when a bank is present.
                string lineOfCaptureToEvaluate = registerString.Substring(5, 25);
                if (lineOfCaptureToEvaluate.Substring(0, 2) != "03")
                {
                    lstMessage.Add(Resources.Errors.LineaCaptura03);
                }
                #endregion

                // Five leading zeros in the register mean no bank is assigned; in that case
                // nothing is appended and no status changes.
                if (registerString.Substring(0, 5) == "00000")
                {
                    lstMessage.Add(Resources.Errors.NoBancoAsignado);
                }
                else
                {
                    PaymentRequisitionFile.AppendLine(registerString);

                    #region Actualiza estatus
                    // Under PECE, a whitespace-only bank code is treated as absent; the non-PECE
                    // branch checks only for null or empty.
                    if (String.IsNullOrEmpty(bankCode.Trim()) == false)
                    {
                        CatalogoBLL CatalogoBLLObj = new CatalogoBLL(li);
                        // The bank's catalog row is looked up by code and its id saved;
                        // SelectCatalogoBanco must return an object, or the IdCatalogo read
                        // throws.
                        Catalogo objBank = CatalogoBLLObj.SelectCatalogoBanco(bankCode);
                        Pedimento objPreped = new Pedimento();
                        objPreped.IdPrepedimento = p_IdPrepedimento;
                        objPreped.IdBanco = objBank.IdCatalogo;
                        PedimentoDAL objPrepedDAO = new PedimentoDAL();
                        objPrepedDAO.UpdateBanco(objPreped);
                        // The status update runs only after the bank id has been saved.
                        MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ActualizarEstatusPrepedimento(ApplicationSettings.ConnectionString, p_IdPrepedimento, "S", li.Login);
                    }
                    #endregion
                }

            }
            else
            {
                if (registerString.Substring(0, 5) == "00000")
                {
                    lstMessage.Add(Resources.Errors.NoBancoAsignado);
                }
                else
                {
                    // Non-PECE files need at least one register 20 line; with none, a message is
                    // added and the returned text stays empty.
                    if (lstRegisterString.Count == 0)
                    {
                        lstMessage.Add("Error no hay Partidas.");
                    }
                    else
                    {

                        PaymentRequisitionFile.AppendLine(registerString);
                        foreach (string register in lstRegisterString)
                        {
                            PaymentRequisitionFile.AppendLine(register);
                        }

                        #region Actualiza estatus
                        if (String.IsNullOrEmpty(bankCode) == false)
                        {
                            CatalogoBLL CatalogoBLLObj = new CatalogoBLL(li);
                            Catalogo objBank = CatalogoBLLObj.SelectCatalogoBanco(bankCode);
                            Pedimento objPreped = new Pedimento();
                            objPreped.IdPrepedimento = p_IdPrepedimento;
                            objPreped.IdBanco = objBank.IdCatalogo;
                            PedimentoDAL objPrepedDAO = new PedimentoDAL();
                            objPrepedDAO.UpdateBanco(objPreped);
                            MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ActualizarEstatusPrepedimento(ApplicationSettings.ConnectionString, p_IdPrepedimento, "S", li.Login);
                        }
                        #endregion
                    }
                }
            }
            // Returns an empty string whenever the bank check or the partida check failed.
            return PaymentRequisitionFile.ToString();
        }

        public void InsertLogAction_RequestValidatePaymentRequisitionFile(int IdPrepedimento, string FileName)
        {
            LogActionBLL LogActionBLLObj = new LogActionBLL(li);
            // Logs action type 0 against the pedimento id, with a message naming the file.
            LogActionBLLObj.InsertLogAction(0, "Request validate PaymentRequisitionFile file. IdPrepedimento: " + IdPrepedimento + ", File name: " + FileName, IdPrepedimento);
        }

        public MemoryStream GenerateMemoryStream(string inputString)
        {
            // ASCII encoding replaces each non-ASCII character, such as an accented letter, with
            // '?'.
            byte[] byteArray = Encoding.ASCII.GetBytes(inputString);
            MemoryStream inputMemoryStream = new MemoryStream(byteArray);
            // The caller owns the returned stream and must dispose it.
            return inputMemoryStream;
        }

        public void UploadStreamToFTP(MemoryStream inputMemoryStream, string nameOfFile, string fileRoute="")
        {
            SettingsBLL settingsBLLObj = new SettingsBLL(li);
            Settings objUseFtp = new Settings();
            //Se Validar si se debe de usar SFTP o FTP
            //True = SFTP|False = FTP
            objUseFtp = settingsBLLObj.SelectColumnValueFromSettinsByColumnNameBool("SFTPValidatorUpload_UseFTP");
            // FTP is the default; the SFTPValidatorUpload_UseFTP setting switches to SFTP when it
            // is true.
            ProtocoloToUse protocolo = ProtocoloToUse.FTP;
            if (objUseFtp.BoolResult)
                protocolo = ProtocoloToUse.SFTP;
          

            // Host, user and password are read from settings on every call, so changed settings
            // take effect without a restart.
            FTPClass newFTPClass = new FTPClass(
                                        settingsBLLObj.SelectColumnValueFromSettinsByColumnNameString("FTPValidatorURL_Upload").StringResult,
                                        settingsBLLObj.SelectColumnValueFromSettinsByColumnNameString("FTPUser_Prevalidator").StringResult, 
                                        settingsBLLObj.SelectColumnValueFromSettinsByColumnNameString("FTPPassword_Prevalidator").StringResult,
                                        protocolo);
            newFTPClass.UploadFile(inputMemoryStream, nameOfFile);

        }

        public bool ConsultarRespuestaPago(int IdPrepedimento, List<string> lstMessages)
        {
            // For each payment-request file linked to the pedimento, downloads the response file,
            // applies each register 30 line as a payment and reports each register 40 line as an
            // error. If nothing has failed, it downloads the file again and attaches it. Returns
            // false when there are no linked files or when any step fails.
            RelatedFilesPaymentRequisitionToPedimentoBLL RelatedFilesPaymentRequisitionToPedimentoBLLObj = new RelatedFilesPaymentRequisitionToPedimentoBLL(li);
            RelatedFilesPaymentRequisitionToPedimento objParam = new RelatedFilesPaymentRequisitionToPedimento();
            objParam.IdPrepedimento = IdPrepedimento;
            IList<RelatedFilesPaymentRequisitionToPedimento> lstRelatedFilesPaymentRequisitionToPedimento = RelatedFilesPaymentRequisitionToPedimentoBLLObj.SelectRelatedFilesPaymentRequisitionToPedimentoBLL(objParam);

            StringBuilder MessageForNotificationFilesResult = new StringBuilder();

            //Result of the validation process for this file.
            bool fileResult = true;

            string uploadFileType = "PaymentConfirmation";

            //Path of the file for printing
            string fileDestination = new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("FolderPaymentFile").StringResult;

            // fileResult is shared by the whole loop and never reset, so after one file fails no
            // later file is attached, although later files are still downloaded and parsed.
            if (lstRelatedFilesPaymentRequisitionToPedimento.Count != 0)
            {
                foreach (RelatedFilesPaymentRequisitionToPedimento objRF in lstRelatedFilesPaymentRequisitionToPedimento)
                {

                    string RequestFileName = objRF.FileNameGenerated;
                    // The response name replaces the leading character with 'a', e.g. e3456007.045
                    // becomes a3456007.045.
                    string fileNameToDownloadFromFTP = "a" + RequestFileName.Substring(1, RequestFileName.Length - 1);

                    #region Download Validator File From FTP

                    Stream validatorStream = null;
                    try
                    {
                        // Only WebException is caught: it records a message, marks the file as
                        // failed and leaves the stream null, so parsing is skipped.
                        validatorStream = this.DownloadFileFromFTP(fileNameToDownloadFromFTP, fileDestination);
                    }
                    catch (WebException err)
                    {
                        fileResult = false;
                        lstMessages.Add(Resources.SupplyTrack.FileName + ": " + fileNameToDownloadFromFTP + " " + err.Message + " ");
                    }

                    if (validatorStream != null)
                    {
                        String line = string.Empty;
                        using (var sr = new StreamReader(validatorStream))
                        {
                            // Peek returns -1 at the end of the stream, so every line is read;
                            // lines that start with anything other than 30 or 40 are ignored.
                            while (sr.Peek() > -1)
                            {
                                line = sr.ReadLine();
                                // Register 30 uses fixed positions: 2 to 3 bank, 4 to 7 branch, 8
                                // to 14 check digits, 28 to 29 caja, 30 to 39 operation, 40 to 49
                                // electronic number, 50 to 57 payment date, 66 shift. A line
                                // shorter than 67 characters makes Substring throw, and a
                                // non-numeric caja makes Int32.Parse throw; neither is caught
                                // here.
                                if (line.StartsWith("30"))
                                {
                                    #region Tipo de registro 30

                                    //Banco Receptor
                                    string banco = line.Substring(2, 2);

                                    //Sucursal Receptora
                                    string sucursal = line.Substring(4, 4);

                                    //Digito Verificador Sucursal Receptora
                                    string digitoVerificador = line.Substring(8, 7);

                                    //Caja
                                    int caja = Int32.Parse(line.Substring(28, 2));

                                    //Numero De Operacion
                                    string numeroOperacion = line.Substring(30, 10);

                                    //Numero Electronico
                                    string numeroElectronico = line.Substring(40, 10);

                                    //Fecha De Pago
                                    string fechaPago = line.Substring(50, 8);
                                    // The date is read as day, month and four-digit year, then
                                    // rewritten in the current culture's default format before it
                                    // is passed on.
                                    fechaPago = DateTime.ParseExact(fechaPago, "ddMMyyyy", CultureInfo.InvariantCulture).ToString();

                                    //Turno
                                    string turno = line.Substring(66, 1);

                                    //Linea Completa 
                                    string lineaLN = line;

                                    // PagoActualizado receives these values by position, plus the
                                    // whole line; a false result marks the file as failed, but
                                    // parsing of the remaining lines continues.
                                    bool flag = this.PagoActualizado(banco, sucursal, digitoVerificador, caja, numeroOperacion, numeroElectronico, fechaPago, turno, lineaLN, lstMessages);
                                    if (flag == false)
                                    { fileResult = false; }
                                    #endregion
                                }
                                else if (line.StartsWith("40"))
                                {

                                    #region Tipo de registro 40

                                    // The error code is the line's last three characters, e.g. a
                                    // line ending in 123 looks up code 123 in the current culture.
                                    string errorCode = line.Substring(line.Length - 3);

                                    PaymentErrorCatalogBLL PaymentErrorCatalogBLLObj = new PaymentErrorCatalogBLL(li);
                                    PaymentErrorCatalogFinder objFinder = new PaymentErrorCatalogFinder();
                                    objFinder.ErrorCode = errorCode;
                                    objFinder.Culture = li.Culture;
                                    PaymentErrorCatalog objError = PaymentErrorCatalogBLLObj.SelectPaymentErrorByCode(objFinder);

                                    // A known code adds its catalog description; an unknown code
                                    // adds only the raw three characters.
                                    if (objError != null)
                                    {
                                        lstMessages.Add(
                                            String.Format(Resources.SupplyTrack.PaymentErrorCode, objError.ErrorCode, objError.ErrorDescription)
                                            );
                                    }
                                    else
                                    {
                                        lstMessages.Add(
                                            String.Format(Resources.SupplyTrack.PaymentErrorCodeUnkown, line.Substring(line.Length - 3))
                                        );
                                    }

                                    // Any register 40 line fails the file, even if its register 30
                                    // lines succeeded.
                                    fileResult = false;
                                    #endregion
                                }
                            }

                        }

                    }
                    #endregion

                    // The first stream was read to its end and disposed along with the
                    // StreamReader, so attaching the file needs a second download.
                    if (fileResult)
                    {
                        #region Attach file to Preped
                        //Download file
                        validatorStream = null;
                        try
                        {
                            validatorStream = this.DownloadFileFromFTP(fileNameToDownloadFromFTP, fileDestination);
                        }
                        catch (WebException err)
                        {
                            lstMessages.Add(Resources.SupplyTrack.FileName + ": " + fileNameToDownloadFromFTP + " " + err.Message + " ");
                            fileResult = false;
                        }

                        if (validatorStream != null)
                        {
                            //Generate a memory stream to save the file
                            using (var fileToSaveMemory = new MemoryStream())
                            {
                                // The download is copied into memory and passed to
                                // AttachFileToPedimento as text/plain with the PaymentConfirmation
                                // upload type.
                                validatorStream.CopyTo(fileToSaveMemory);

                                //Attach the file
                                this.AttachFileToPedimento(IdPrepedimento, fileToSaveMemory, fileNameToDownloadFromFTP, "text/plain", uploadFileType);
                            }
                        }
                        #endregion
                    }
                }
            }
            else
            {
                // With no linked request files, the method adds a message and returns false
                // without contacting the FTP server.
                lstMessages.Add("Error no hay archivos de Solicitud de Pago relacioneados con el Pedimento.");
                fileResult = false;
            }

            return fileResult;
        }

        #endregion
    }
}
