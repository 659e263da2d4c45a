/*
 * Business logic for pedimentos. Most methods create a new PedimentoDAL, or call a static helper
 * with ApplicationSettings.ConnectionString, and return its result. RecalcularIVAyDTAPartida works
 * out a DTA share and an IVA amount for every partida of an import pedimento, then writes one tasa
 * row and one contribution row per partida. GenerateMultipleValidationFile builds a single SAAIM3
 * text from several pedimentos, ends it with a register 801 line, and attaches that same text to
 * each of them. The inherited `li` field is passed to the other BLL objects and supplies the login
 * stamped by the modulation and release methods.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Text;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Tools;
using System.Data;
using System.Data.SqlClient;
using SupplyTrack.Reports.Definitions;
using SAAIMtoXml;
using MELTEMEX.SupplyTrack.Clases;
using System.Linq;

#endregion

namespace SupplyTrack.BLL
{
    public partial class PedimentoBLL : GenericBLL<Pedimento, PedimentoDAL, int, PedimentoFinder>
    {
        /// <summary>
        /// Chooses which configured DTA amount applies. `&amp;&amp;` binds tighter than `||`, so
        /// the first branch covers two cases: an import that is not a rectification, or an export
        /// with clave V1 that is not consolidated. For example, an export with clave V1 and
        /// Consolidated false returns DTA_Impo. An export with any other clave that is not a
        /// rectification returns DTA_Expo. Every other case returns DTA_Rectificacion, including a
        /// TipoOperacion other than 1 or 2. The clave lookup only runs when the left side of `||`
        /// is false.
        /// </summary>
        public int GetCuotaDTACorrespondiente(int p_IdPrepedimento)
        {
            var objPedimentoDAL = new PedimentoDAL();

            var objPedimento = new Pedimento();

            // The record is loaded with the inherited Select. If Select returns null, the property
            // reads below throw NullReferenceException.
            objPedimento = Select(p_IdPrepedimento);

            if (objPedimento.TipoOperacion == 1 && !objPedimento.Rectificacion || objPedimentoDAL.SelectClavePedimentoByIdPedimento(p_IdPrepedimento) == "V1" && objPedimento.TipoOperacion == 2 && !objPedimento.Consolidated)
            {
                return ApplicationSettings.DTA_Impo;
            }
            else if (objPedimento.TipoOperacion == 2 && !objPedimento.Rectificacion)
            {
                return ApplicationSettings.DTA_Expo;
            }
            else
            {
                return ApplicationSettings.DTA_Rectificacion;
            }
        }

        /// <summary>
        /// Recalculates IVA for each partida of an import pedimento. It first finds a global DTA
        /// contribution, then gives each partida a DTA share. It adds that share to the partida's
        /// stored IGI/IGE, C.C., ISAN and IEPS amounts and applies CuotaIVA. Each result is written
        /// through InsertarContribucionesYTasasNivelPartida. Export pedimentos are left unchanged.
        /// </summary>
        public void RecalcularIVAyDTAPartida(int p_IdPrepedimento)
        {
            // The id returned by BuscaIdPedimentoOriginal drives the DTA cuota and the clave. The
            // partidas and the aduana values are still read from p_IdPrepedimento itself.
            int _PedimentoOriginal = BuscaIdPedimentoOriginal(p_IdPrepedimento);
            var objPedimento = new Pedimento();
            objPedimento = Select(p_IdPrepedimento);

            //Solo para operaciones de importación
            if (objPedimento.TipoOperacion == 1)
            {
                int decDTA = GetCuotaDTACorrespondiente(_PedimentoOriginal);
                decimal decIVAxPedimento = GetTasaDTACorrespondiente(p_IdPrepedimento);

                PedimentoDAL objPedimentoDAL = new PedimentoDAL();

                TasaXPedimento _TasaXPedimento;
                ContribucionXPedimento _ContribucionXPedimento;


                PartidaXPedimentoBLL objPartidaXPedimentoBLL = new PartidaXPedimentoBLL(li);

                CuotasBLL objCuotasBLL = new CuotasBLL(li);
                Cuotas objCuotas = new Cuotas();


                IList<PartidaXPedimento> lstPartidasXPedimento = objPartidaXPedimentoBLL.SelectPartidasXPedimentobyIdPedimento(p_IdPrepedimento);

                string sClavePedimento = objPedimentoDAL.SelectClavePedimentoByIdPedimento(_PedimentoOriginal);

                decimal decContribucionAplicable = 0;

                // Rate applied to valor aduana. For example, 100000 × 0.008 gives 800.
                decimal decValorDolares = 0.008M;

                decimal decContribucionGlobal = 0;

                int iValorAduana = objPedimentoDAL.SelectDTAByIdPedimento(p_IdPrepedimento);

                decimal decValorAduana = Convert.ToDecimal(objPedimentoDAL.SelectValorAduanaByIdPedimento(p_IdPrepedimento));

                bool isTLXPartida = false;
                bool isTLEMUXPartida = false;

                IdentificadoresXPedimentoBLL objIdentificadoresXPedimentoBLL = new IdentificadoresXPedimentoBLL(li);

                SettingsBLL objSettingsBLL = new SettingsBLL(li);
                // When the RedondearVAXIVA setting is on, the total valor aduana is rounded here
                // and each partida's ValorAduana is rounded inside the loop. Both happen before
                // any share or IVA is computed. Math.Round uses banker's rounding by default, so
                // 2.5 becomes 2 and 3.5 becomes 4.
                var redondear = objSettingsBLL.SelectColumnValueFromSettinsByColumnNameBool("RedondearVAXIVA").BoolResult;
                if (redondear)
                {
                    decValorAduana = Math.Round(decValorAduana);
                }

                SqlParameter[] parameters = new SqlParameter[1];
                parameters[0] = new SqlParameter("@idPrepedimento", p_IdPrepedimento);
                // The scalar is turned into a string and parsed with the current culture. A null
                // result throws on ToString, and a DBNull result parses as an empty string, which
                // throws FormatException.
                decimal factorActualizacion = decimal.Parse(
                DataSetHelper.ExecuteScalar(ApplicationSettings.ConnectionString, System.Data.CommandType.StoredProcedure, "GT_ConsultarFactorActualizacion", parameters).ToString());
                decContribucionGlobal = decValorDolares * decValorAduana;

                if (sClavePedimento == "A3" || sClavePedimento == "F4" || sClavePedimento == "F5")
                {
                    if (decContribucionGlobal < decDTA)
                    {
                        decContribucionGlobal = decDTA;
                    }
                }

                decimal decTotalPartidaAcrecentamientos = 0M;
                foreach (var obj in lstPartidasXPedimento)
                {
                    var objPartidaXPedimento = obj;
                    decTotalPartidaAcrecentamientos = decTotalPartidaAcrecentamientos + objPartidaXPedimento.ValorAduana * factorActualizacion;
                }

                foreach (var obj in lstPartidasXPedimento)
                {
                    var objPartidaXPedimento = obj;
                    // isTLXPartida is only set here. Any iteration where it is true falls into the
                    // third branch below, because the first two require it to be false. That
                    // branch resets it, so the flag never carries over to the next partida.
                    if (objIdentificadoresXPedimentoBLL.ConsultarIdentificadorTLXPartida(objPartidaXPedimento.IdPartida))
                    {
                        isTLXPartida = true;
                    }
                    if (redondear)
                    {

                        objPartidaXPedimento.ValorAduana = Math.Round(objPartidaXPedimento.ValorAduana);
                    }


                    // For these claves, when the global contribution does not exceed the cuota,
                    // the cuota is split equally across all partidas. For example, clave A1 with a
                    // global of 300, a cuota of 400 and 4 partidas gives each partida 100. Count
                    // is never zero here, because the loop only runs when the list has items.
                    if ((sClavePedimento == "A1" || sClavePedimento == "A3" || sClavePedimento == "F4" || sClavePedimento == "IN" || sClavePedimento == "V1") && (decContribucionGlobal <= decDTA) && !isTLXPartida)
                    {
                        decContribucionAplicable = Convert.ToDecimal(decDTA) / Convert.ToDecimal(lstPartidasXPedimento.Count);
                    }
                    else if (!isTLXPartida)
                    {
                        // Otherwise each non-TL partida pays 0.008 of its own valor aduana.
                        decContribucionAplicable = (objPartidaXPedimento.ValorAduana * decValorDolares);
                    }
                    //COMPLEMENTO TLEMU
                    else if (isTLXPartida)
                    {
                        // A TL partida that also has the TLEMU identifier gets the equal cuota
                        // share and sets isTLEMUXPartida, which zeroes its IGI/IGE further down.
                        // Any other TL partida gets no DTA share.
                        if (objIdentificadoresXPedimentoBLL.ConsultarIdentificadorTLEMUXPartida(objPartidaXPedimento.IdPartida))
                        {
                            decContribucionAplicable = Convert.ToDecimal(decDTA) / Convert.ToDecimal(lstPartidasXPedimento.Count);
                            isTLEMUXPartida = true;
                        }
                        else
                        {
                            decContribucionAplicable = 0;
                        }
                        isTLXPartida = false;
                    }

                    // For A3, F4 and F5 this replaces whatever the branches above chose, including
                    // a zero TL share. The global is split in proportion to the partida's value.
                    // For example, a global of 500, a total of 50000 and a partida of 10000 give
                    // 100. A zero total valor aduana throws DivideByZeroException.
                    if (sClavePedimento == "A3" || sClavePedimento == "F4" || sClavePedimento == "F5")
                    {
                        decContribucionAplicable = ((decContribucionGlobal / decValorAduana) * objPartidaXPedimento.ValorAduana);
                    }
                    //Get estimated amount
                    int intIGpagarXPartida = objPartidaXPedimentoBLL.SelectImporteContribucionByIdPartida(objPartidaXPedimento.IdPartida, "IGI/IGE");

                    int intCCpagarXPartida = objPartidaXPedimentoBLL.SelectImporteContribucionByIdPartida(objPartidaXPedimento.IdPartida, "C.C.");

                    int intISANpagarXPartida = objPartidaXPedimentoBLL.SelectImporteContribucionByIdPartida(objPartidaXPedimento.IdPartida, "ISAN");

                    int intIEPSpagarXPartida = objPartidaXPedimentoBLL.SelectImporteContribucionByIdPartida(objPartidaXPedimento.IdPartida, "IEPS");

                    // TLEMU partidas pay IVA without their IGI/IGE amount. The flag is reset so
                    // the next partida starts clear.
                    if (isTLEMUXPartida)
                    {
                        isTLEMUXPartida = false;
                        intIGpagarXPartida = 0;
                    }

                    // IVA base is valor aduana plus DTA share plus IGI/IGE, C.C., ISAN and IEPS.
                    // For example, 10000 + 80 + 500 = 10580; with CuotaIVA 16 that gives 1692.8.
                    decimal decIVA = ((objPartidaXPedimento.ValorAduana + decContribucionAplicable + intIGpagarXPartida + intCCpagarXPartida + intISANpagarXPartida + intIEPSpagarXPartida) * (ApplicationSettings.CuotaIVA / 100M));

                    // Rounded to whole units with banker's rounding: 1692.8 becomes 1693, and
                    // 1692.5 becomes 1692.
                    int intDecIVA = (int)Math.Round(decIVA, 0);

                    objCuotas = objCuotasBLL.SelectCuotaByClave("IVA");

                    _TasaXPedimento = new TasaXPedimento(objCuotas.IdCuota, p_IdPrepedimento, objPartidaXPedimento.IdPartida, ApplicationSettings.TipoTasaIVA, ApplicationSettings.CuotaIVA);



                    PedimentoContributionBLL PedContribBLL = new PedimentoContributionBLL(li);
                    PedimentoContribution objContribucion = new PedimentoContribution();
                    objContribucion.IdPedimento = p_IdPrepedimento;
                    objContribucion.IdPartida = objPartidaXPedimento.IdPartida;
                    objContribucion.IdQuota = objCuotas.IdCuota;
                    // A payment form already stored for this pedimento, partida and IVA cuota
                    // takes priority. When it is null, the pedimento's default payment type IVA is
                    // used. When that is missing or has no IVA value,
                    // ApplicationSettings.FormaPagoIVA is used.
                    string FormaPagoIva = PedContribBLL.SelectFPFromContribuionesXPedimento(objContribucion);

                    if (FormaPagoIva != null)
                    {
                        _ContribucionXPedimento = new ContribucionXPedimento(objCuotas.IdCuota, p_IdPrepedimento, objPartidaXPedimento.IdPartida, FormaPagoIva, intDecIVA);
                    }
                    else
                    {
                        var objDefaultPaymentType = new DefaultPaymentType();
                        DefaultPaymentTypeBLL objDefaultPaymentTypeBLL = new DefaultPaymentTypeBLL(li);

                        objDefaultPaymentType = objDefaultPaymentTypeBLL.SelectDefaultPaymentTypeByIdPedimento(p_IdPrepedimento);
                        if (objDefaultPaymentType != null)
                        {
                            _ContribucionXPedimento = new ContribucionXPedimento(objCuotas.IdCuota, p_IdPrepedimento, objPartidaXPedimento.IdPartida, objDefaultPaymentType.IVA.HasValue ? objDefaultPaymentType.IVA.Value.ToString() : ApplicationSettings.FormaPagoIVA.ToString(), intDecIVA);
                        }
                        else
                        {
                            _ContribucionXPedimento = new ContribucionXPedimento(objCuotas.IdCuota, p_IdPrepedimento, objPartidaXPedimento.IdPartida, ApplicationSettings.FormaPagoIVA.ToString(), intDecIVA);
                        }
                    }

                    // For an IVA-exempt fraccion, the amount is forced to 0. The payment form is
                    // the existing one or the FormaPagoIVA setting; the default payment type is
                    // not consulted here.
                    if (fraccionexcenta(objPartidaXPedimento.IdPartida))
                    {
                        FormaPagoIva = string.IsNullOrEmpty(FormaPagoIva) ? ApplicationSettings.FormaPagoIVA.ToString() : FormaPagoIva;
                        _ContribucionXPedimento = new ContribucionXPedimento(objCuotas.IdCuota, p_IdPrepedimento, objPartidaXPedimento.IdPartida, FormaPagoIva, 0);
                    }

                    // Exactly one tasa row and one contribution row are written per partida.
                    InsertarContribucionesYTasasNivelPartida(_ContribucionXPedimento, _TasaXPedimento);
                }
            }




        }

        /// <summary>
        /// Returns true when the partida's fraccion has an import observation containing the IVA
        /// exemption text. The count query returns a single row, and any count above zero means
        /// exempt. Query failures propagate to the caller.
        /// </summary>
        public bool fraccionexcenta(int idPartida)
        {
            bool resultado = false;
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter("@idPartida", SqlDbType.Int);
            parameters[0].Value = idPartida;

            try
            {
                resultado = Convert.ToInt32(DataSetHelper.ExecuteScalar(ApplicationSettings.ConnectionString, CommandType.Text, @"SELECT distinct count(FC.IdFraccion) FROM GT_PartidasXPedimentoSAAIM3 PP
					INNER JOIN GT_FraccionesXImpuesto FI ON PP.IdFraccion = FI.IdFraccion
					INNER JOIN GT_Fracciones FC ON FI.IdFraccion = FC.IdFraccion
					WHERE
					FI.ObsImpuestosImpo LIKE '%EXENTO DEL PAGO DEL I.V.A.%' 
					AND PP.IdPartida=@idPartida", parameters).ToString()) > 0 ? true : false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return resultado;
        }

        /// <summary>
        /// Writes the tasa row first, then the contribution row. Both rows use the same fixed code
        /// value and share the contribution's partida and payment form. IdPartida.Value throws
        /// InvalidOperationException if the partida id is null.
        /// </summary>
        private void InsertarContribucionesYTasasNivelPartida(PedimentoBLL.ContribucionXPedimento objContribucionXPedimento, PedimentoBLL.TasaXPedimento objTasaXPedimento)
        {
            int intCodeResult = 193;

            clsPrepedimento.InsertarTasaXPedimentoSAAIM3(ApplicationSettings.ConnectionString, objTasaXPedimento.IdPrepedimento, objContribucionXPedimento.IdPartida.Value, objTasaXPedimento.IdCuota, objTasaXPedimento.TipoTasa.ToString(), Convert.ToSingle(objTasaXPedimento.Tasa), intCodeResult, null, true, -1, objContribucionXPedimento.FormaDePago.ToString());

            clsPrepedimento.InsertarContribucionXPedimentoSAAIM3(ApplicationSettings.ConnectionString, objContribucionXPedimento.IdPrepedimento, objContribucionXPedimento.IdPartida.Value, objContribucionXPedimento.IdCuota, objContribucionXPedimento.FormaDePago.ToString(), objContribucionXPedimento.Importe, intCodeResult, objTasaXPedimento.TipoTasa.ToString(), Convert.ToSingle(objTasaXPedimento.Tasa), -1);

        }

        /// <summary>
        /// Queries the IGI/IGE amount one partida at a time and stops at the first positive amount.
        /// An empty list returns false.
        /// </summary>
        public bool TieneIGI_IGE(int p_IdPrepedimento)
        {
            PartidaXPedimentoBLL objPartidaXPedimentoBLL = new PartidaXPedimentoBLL(li);
            IList<PartidaXPedimento> lstPartidasXPedimento = objPartidaXPedimentoBLL.SelectPartidasXPedimentobyIdPedimento(p_IdPrepedimento);
            foreach (var obj in lstPartidasXPedimento)
            {
                var objPartidaXPedimento = obj;

                int intIGpagarXPartida = objPartidaXPedimentoBLL.SelectImporteContribucionByIdPartida(objPartidaXPedimento.IdPartida, "IGI/IGE");
                if (intIGpagarXPartida > 0)
                {
                    return true;
                }
            }
            return false;
        }

        public string SelectClavePedimentoByIdPedimento(int p_IdPrepedimento)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            string sValue = objPedimentoDAL.SelectClavePedimentoByIdPedimento(p_IdPrepedimento);
            return sValue;
        }

        public IList<Pedimento> SelectPedimentoByIdPatenteIdAduana(PedimentoFinder finder)
        {
            PedimentoDAL oDAL = new PedimentoDAL();
            return oDAL.SelectPedimentoByIdPatenteIdAduana(finder);
        }

        public void UpdatePrevalidatorCode(Pedimento pedimento)
        {
            PedimentoDAL oDAL = new PedimentoDAL();
            oDAL.UpdatePrevalidatorCode(pedimento);
        }

        /// <summary>
        /// Any nonzero count, negative included, is reported as true.
        /// </summary>
        public bool IsPedimentoYTienePartidasPS(int IdPrepedimento)
        {
            bool status = false;
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            int count = objPedimentoDAL.IsPedimentoYTienePartidasPS(IdPrepedimento);
            if (count != 0)
            {
                status = true;
            }
            return status;
        }

        public decimal GetExchangeRate(int IdPrepedimento)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            return objPedimentoDAL.GetExchangeRate(IdPrepedimento);
        }

        public void ST_ActualizarValoresPartidasXPedimento(int IdPrepedimento)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            objPedimentoDAL.ST_ActualizarValoresPartidasXPedimento(IdPrepedimento);
        }

        public IList<Pedimento> SelectPedimentosForValidationFile(PedimentoFinder param)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            return objPedimentoDAL.SelectPedimentosForValidationFile(param);
        }


        public IList<Pedimento> SelectPedimentosForOpeningFile(PedimentoFinder param)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            return objPedimentoDAL.SelectPedimentosForOpeningFile(param);
        }

        /// <summary>
        /// Builds one SAAIM3 file for several pedimentos. OperationType 1 uses the normal layout
        /// and 2 the previous-consolidated layout; any other value yields empty content. Each
        /// pedimento first gets ValidatorCode stored, then its section appended. NumeroOperaciones
        /// accumulates the per-operation partida counts returned through the out parameter, which
        /// feed the trailer record. The returned id is the one from the attachment of the last
        /// pedimento.
        /// </summary>
        public Guid GenerateMultipleValidationFile(IList<Pedimento> lstPedimentos, int IdPatente, int OperationType, string ValidatorCode, out string FileName)
        {
            StringBuilder sbValidationFile = new StringBuilder();

            // The name is produced once, before any content, because every section and the trailer
            // embed it.
            FileName = GenerateNameForSAAIm3FileByPatente(IdPatente);

            Guid fileId = new Guid();

            bool HasFormaDePago0 = false;
            int NumeroOperaciones = 0, NumeroPartidasPorOp, NumeroOperacionesCliente = 0;
            string InternalConcecutiveNumber = "1";
            Pedimento objPedimento;
            if (OperationType == 1)
            {
                foreach (var obj in lstPedimentos)
                {

                    objPedimento = obj;
                    //Se actualiza el prevalidador seleccionado
                    objPedimento.PrevalidatorCode = ValidatorCode;
                    UpdatePrevalidatorCode(objPedimento);
                    sbValidationFile.Append(GetSAAIM3PedimentoNormal(objPedimento.IdPrepedimento, FileName, InternalConcecutiveNumber, ValidatorCode, HasFormaDePago0, 0, out NumeroPartidasPorOp));
                    NumeroOperacionesCliente++;
                    NumeroOperaciones = NumeroOperaciones + NumeroPartidasPorOp;

                }
                // Closing register 801 carries the number of pedimentos written and the summed
                // partida count, with special characters stripped.
                sbValidationFile.AppendLine(ClassTools.RemoveSpecialCharactersFor551(GetDataForRegister801(1, FileName, NumeroOperacionesCliente, NumeroOperaciones, ValidatorCode), false, true));


            }
            else if (OperationType == 2)
            {
                foreach (var obj in lstPedimentos)
                {
                    objPedimento = obj;
                    //Se actualiza el prevalidador seleccionado
                    objPedimento.PrevalidatorCode = ValidatorCode;
                    UpdatePrevalidatorCode(objPedimento);
                    sbValidationFile.Append(GetSAAIM3PreviousConsolidated(objPedimento.IdPrepedimento, FileName, InternalConcecutiveNumber, ValidatorCode, HasFormaDePago0, out NumeroPartidasPorOp));
                    NumeroOperacionesCliente++;
                    NumeroOperaciones = NumeroOperaciones + NumeroPartidasPorOp;
                }
                sbValidationFile.AppendLine(ClassTools.RemoveSpecialCharactersFor551(GetDataForRegister801(1, FileName, NumeroOperacionesCliente, NumeroOperaciones, ValidatorCode), false, true));
            }


            //Save relation between pedimento and SAAIm3 file 
            foreach (var obj in lstPedimentos)
            {
                objPedimento = obj;
                //Creacion de la relacion pedimento-archivos SAAIM3
                RelatedFilesSAAIM3ToPedimentoBLL objRelatedFilesSAAIM3ToPedimentoBLL = new RelatedFilesSAAIM3ToPedimentoBLL(li);
                objRelatedFilesSAAIM3ToPedimentoBLL.GenerateRelatedFilesSAAIM3ToPedimento(objPedimento.IdPrepedimento, FileName);

                fileId = AttachFileToPedimento(objPedimento.IdPrepedimento, sbValidationFile.ToString(), FileName, "text/plain", "SAAIM3");
                clsActionLog.Insert(ApplicationSettings.ConnectionString, 1, "GenerarSAAIM3", objPedimento.IdPrepedimento);
            }

            return fileId;
        }


        /// <summary>
        /// Builds the name as "m", the patent number, a three-digit consecutive, ".", and a
        /// three-digit day of the year. For example, patent 3456, consecutive 7 and day 45 give
        /// "m3456007.045". A consecutive above 999 prints more than three digits.
        /// </summary>
        public string GenerateNameForSAAIm3FileByPatente(int IdPatente)
        {
            StringBuilder name = new StringBuilder();

            //[letra]aaavvv.ddd
            name.Append("m");

            string patentNumberToNumbers = string.Empty;

            PatentXEntityBLL objPatentXEntityBLL = new PatentXEntityBLL(li);

            PatentXEntity objPatentXEntitySelected = new PatentXEntity();

            objPatentXEntitySelected = objPatentXEntityBLL.Select(IdPatente);

            patentNumberToNumbers = objPatentXEntitySelected.Number;

            name.Append(patentNumberToNumbers);

            int iPatentNumber = -1;
            // If the patent number is not numeric, TryParse sets iPatentNumber to 0, not -1, and
            // that 0 is used for the consecutive lookup. The raw text is still used in the name.
            int.TryParse(patentNumberToNumbers, out iPatentNumber);

            ConsecutiveNumberXPatentSAAIm3BLL objConsecutiveNumberXPatentSAAIm3BLL = new ConsecutiveNumberXPatentSAAIm3BLL(li);

            name.Append(objConsecutiveNumberXPatentSAAIm3BLL.GetConsecutiveNumber(iPatentNumber).ToString("000"));

            name.Append(".");

            int julianDate = JulianCalendarTool.GetDayOfYear(System.DateTime.Now);
            name.Append(julianDate.ToString("000"));

            return name.ToString();

        }

        public IList<Pedimento> SelectImportExportFormForA31(DischargeReportModelFinder param)
        {
            var oDAL = new PedimentoDAL();
            return oDAL.SelectImportExportFormForA31(param);
        }

        /// <summary>
        /// The tasa lookups pass the application connection string to clsPedimentos and return its
        /// float result unchanged.
        /// </summary>
        public float ObtenerTasaTratados(int idParte, string fraccion)
        {
            return clsPedimentos.ObtenerTasaTratados(ApplicationSettings.ConnectionString, idParte, fraccion);
        }
        public float ObtenerTasaSector(int idParte, string fraccion)
        {
            return clsPedimentos.ObtenerTasaSector(ApplicationSettings.ConnectionString, idParte, fraccion);
        }

        public float ObtenerTasaIgiIge(string fraccion, string tipoOperacion)
        {
            return clsPedimentos.ObtenerTasaIgiIge(ApplicationSettings.ConnectionString, fraccion, tipoOperacion);
        }

        public IList<Pedimento> SelectByIdCompanies(PedimentoFinder param)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            try
            {
                return objPedimentoDAL.SelectByIdCompanies(param);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string GetNumeroEntidad(int IdPrepedimento)
        {
            PedimentoDAL oDAL = new PedimentoDAL();
            return oDAL.GetNumeroEntidad(IdPrepedimento);
        }


        public IList<ImportPedimentoData> GetImportPedimentoData(int IdDetalleFactura)
        {
            var oDAL = new PedimentoDAL();
            return oDAL.GetImportPedimentoData(IdDetalleFactura);
        }

        /// <summary>
        /// Returns true when any non-rolled-back discharge result matches. Imports fill the input
        /// form fields, exports fill the output form fields, and any other operation type leaves
        /// both unset while still filtering by partida and remesa. A pedimento that is not found
        /// returns false.
        /// </summary>
        public bool RelatedToDischarge(int IdPrepedimento, int? IdDetallePrepedimento, int? IdPartida, int? IdRemesa, int? IdRemesaDetail)
        {
            PedimentoDAL DAL = new PedimentoDAL();
            Pedimento obj = DAL.Select(IdPrepedimento);
            if (obj != null)
            {
                ResultDischargeFinder finder = new ResultDischargeFinder();
                if (obj.TipoOperacion == 1)
                {
                    finder.OperationType = obj.TipoOperacion;
                    finder.IdInputCustomsForm = IdPrepedimento;
                    finder.IdInputCustomsFormDetail = IdDetallePrepedimento;
                }
                else if (obj.TipoOperacion == 2)
                {
                    finder.OperationType = obj.TipoOperacion;
                    finder.IdOutputCustomsForm = IdPrepedimento;
                    finder.IdOutputCustomsFormDetail = IdDetallePrepedimento;
                }
                finder.IdPartida = IdPartida;
                finder.Rollbacked = false;
                finder.IdRemesa = IdRemesa;
                finder.IdRemesaDetail = IdRemesaDetail;

                IList<ResultDischarge> lst = DAL.RelatedToDischarge(finder);
                if (lst.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The report queries run the named stored procedure with whatever parameters the caller
        /// supplies.
        /// </summary>
        public DataSet GetVolumeOfOperations(SqlParameter[] arrParameters)
        {
            return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_GetVolumeOfOperations", arrParameters);
        }

        public void UpdateSendToCustomsBroker(int IdPrepedimento)
        {
            PedimentoDAL oDAL = new PedimentoDAL();
            // -1 means no pedimento, so no update is made.
            if (IdPrepedimento != -1)
            {
                oDAL.UpdateSendToCustomsBroker(IdPrepedimento);
            }
        }

        public bool SelectEnviadoAA(int IdPrepedimento)
        {
            PedimentoDAL oDAL = new PedimentoDAL();
            return oDAL.SelectEnviadoAA(IdPrepedimento);
        }

        public IList<PedimentoFinder> SelectPedimentosToSendFiles(PedimentoFinder pedimento)
        {
            PedimentoDAL oDAL = new PedimentoDAL();
            return oDAL.SelectPedimentosToSendFiles(pedimento);
        }
        public int SelectNumeroEntidad(int IdPrepedimento)
        {
            PedimentoDAL oDAL = new PedimentoDAL();
            return oDAL.SelectNumeroEntidad(IdPrepedimento);
        }


        public bool SelectValidacionPedimentoPagado(PedimentoFinder pedimento)
        {
            PedimentoDAL oDAL = new PedimentoDAL();
            return oDAL.SelectValidacionPedimentoPagado(pedimento);
        }

        public bool SelectValidateAduana(PedimentoFinder pedimento)
        {
            PedimentoDAL oDAL = new PedimentoDAL();
            return oDAL.SelectValidateAduana(pedimento);
        }

        public DataSet GetPedimentoReport(SqlParameter[] arrParameters)
        {
            return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_GetPedimentoReport", arrParameters);
        }

        public DataSet GetPedimentosEliminados(SqlParameter[] arrParameters)
        {
            return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_GetPedimentosEliminados", arrParameters);
        }

        /// <summary>
        /// Método que retorna los pedimentos relacionados a una factura
        /// </summary>
        /// <param name="IdFactura"></param>
        /// <returns></returns>
        public IList<Pedimento> SelectPedimentosByFactura(int IdFactura)
        {
            PedimentoDAL objDAL = new PedimentoDAL();
            return objDAL.SelectPedimentosByFactura(IdFactura);
        }
        public bool IsPedimentoModulado(int IdPrepedimento)
        {
            PedimentoDAL objDAL = new PedimentoDAL();
            return objDAL.IsPedimentoModulado(IdPrepedimento);
        }

        /// <summary>
        /// The current login is stamped on the pedimento before the DAL update. After the update,
        /// an ImportExportFormModulated object receives the pedimento id and is disposed when the
        /// using block ends.
        /// </summary>
        public void ModularPedimento(Pedimento param)
        {
            PedimentoDAL oDAL = new PedimentoDAL();

            param.LoginModulacion = li.Login;
            oDAL.ModularPedimento(param);

            using (Events.ImportExportFormModulated iefm = new Events.ImportExportFormModulated())
            {
                iefm.IdPedimento = param.IdPrepedimento;
            };
        }

        public void LiberarMercanciaFacturas(Pedimento param)
        {
            PedimentoDAL oDAL = new PedimentoDAL();
            param.LoginModulacion = li.Login;
            oDAL.LiberarMercanciaFacturas(param);
        }

        public void LiberarMercanciaEmbarques(Pedimento param)
        {
            PedimentoDAL oDAL = new PedimentoDAL();
            param.LoginModulacion = li.Login;
            oDAL.LiberarMercanciaEmbarques(param);
        }

        public Pedimento ObetenerPedimentoPorId(int IdPedimento)
        {
            PedimentoDAL oDAL = new PedimentoDAL();
            return oDAL.ObetenerPedimentoPorId(IdPedimento);
        }

        public string GetModoCreacionPedimento(int IdPrepedimento)
        {
            PedimentoDAL oDAL = new PedimentoDAL();
            return oDAL.GetModoCreacionPedimento(IdPrepedimento);
        }
        public string getLoginDateAndHour(string login)
        {
            PedimentoDAL oDAL = new PedimentoDAL();
            return oDAL.getLoginDateAndHour(login);
        }


        public Pedimento GetPrevalidatorCode(Pedimento PEDIMENTO)
        {
            PedimentoDAL oDAL = new PedimentoDAL();
            return oDAL.GetPrevalidatorCode(PEDIMENTO);
        }
        public IList<ContribucionesXPedimentoSAAIM3> SelectPedimentoFormaDePago0ByIdPrepedimento(int idPrepedimento)
        {
            PedimentoDAL oDAL = new PedimentoDAL();
            return oDAL.SelectPedimentoFormaDePago0ByIdPrepedimento(idPrepedimento);
        }
        public bool HasDetails(int IdPrepedimento)
        {
            PedimentoDAL oDAL = new PedimentoDAL();
            return oDAL.HasDetails(IdPrepedimento);
        }

        public IList<Pedimento> getTableAttachmentType(int typeAttach)
        {
            PedimentoDAL oDAL = new PedimentoDAL();
            return oDAL.getTableAttachmentType(typeAttach);
        }



        /// <summary>
        /// The partidas are generated first, then the action is logged with code 3.
        /// </summary>
        public void GenerarPartidasXPedimento(int IdPrepedimento)
        {
            LogActionBLL objLogActionBLL = new LogActionBLL(li);
            PedimentoParams param = new PedimentoParams();
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            param.IdPrepedimento = IdPrepedimento;
            objPedimentoDAL.GenerarPartidasXPedimento(param);
            objLogActionBLL.InsertLogAction(3, "GenerarPartidasXPedimento", IdPrepedimento);
        }

        /// <summary>
        /// Grouping options travel in PedimentoParams; the action is logged with code 4 after the
        /// DAL call.
        /// </summary>
        public void AgruparPartidasXPedimento(int IdPrepedimento, bool IncludeIdentifiers, bool IncludePermissions, bool IncludeNotes)
        {
            LogActionBLL objLogActionBLL = new LogActionBLL(li);
            PedimentoParams param = new PedimentoParams();
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            param.IdPrepedimento = IdPrepedimento;
            param.IncludeIdentifiers = IncludeIdentifiers;
            param.IncludePermissions = IncludePermissions;
            param.IncludeNotes = IncludeNotes;
            objPedimentoDAL.AgruparPartidasXPedimento(param);
            objLogActionBLL.InsertLogAction(4, "AgruparPartidasXPedimento", IdPrepedimento);
        }

        /// <summary>
        /// Error code 1 becomes a not-found message and code 2 a duplicated message listing
        /// sections; other codes are dropped. Sections are joined as a list. "S1,S2,S3" becomes
        /// "S1, S2 " followed by And and " S3". A single section "S1" becomes And followed by "
        /// S1".
        /// </summary>
        public IList<string> ProcessPartidaErrors(IList<PartidaError> errores)
        {
            IList<string> ErrorMessages = new List<string>();
            foreach (var item in errores)
            {
                string errorMessage = "";
                if (item.ErrorCode == 1)
                {
                    errorMessage = String.Format(Resources.SupplyTrack.PartidaNotFound, item.Item, item.Factura);
                }
                else if (item.ErrorCode == 2)
                {
                    var secciones = item.Secciones.Split(',');
                    string strSecciones = "";
                    for (int i = 0; i < secciones.Count(); i++)
                    {
                        if (i + 2 == secciones.Count())
                        {
                            strSecciones += secciones[i] + " ";
                        }
                        else if (i + 2 < secciones.Count())
                        {

                            strSecciones += secciones[i] + ", ";
                        }
                        else
                        {
                            strSecciones += Resources.SupplyTrack.And + " " + secciones[i];
                        }
                    }

                    errorMessage = String.Format(Resources.SupplyTrack.PartidaDuplicated, item.Item, item.Factura, strSecciones);
                }
                if (!String.IsNullOrEmpty(errorMessage))
                {
                    ErrorMessages.Add(errorMessage);
                }
            }
            return ErrorMessages;
        }

        /// <summary>
        /// Linking errors come back as data rather than exceptions. The action is logged with code
        /// 5 even when messages are returned.
        /// </summary>
        public IList<string> LigarPartidasXPedimento(int IdPrepedimento)
        {
            LogActionBLL objLogActionBLL = new LogActionBLL(li);
            PedimentoParams param = new PedimentoParams();
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            param.IdPrepedimento = IdPrepedimento;
            IList<PartidaError> errores = objPedimentoDAL.LigarPartidasXPedimento(param);
            IList<string> ErrorMessages = ProcessPartidaErrors(errores);
            objLogActionBLL.InsertLogAction(5, "LigarPartidasXPedimento", IdPrepedimento);
            return ErrorMessages;
        }

        public IList<Pedimento> SelectPedimentoPorIdPatenteIdAduana(PedimentoFinder finder)
        {
            PedimentoDAL oDAL = new PedimentoDAL();
            return oDAL.SelectPedimentoPorIdPatenteIdAduana(finder);
        }

    }


}
