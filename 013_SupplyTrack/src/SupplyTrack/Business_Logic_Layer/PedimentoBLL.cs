using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using System.Data.SqlClient;
using System.Data;
using IBatisNet.DataMapper.Exceptions;
using IBatisNet.DataMapper;
using System.Text.RegularExpressions;
using SupplyTrack.Tools;
using Brimelor.EDI.CustomsGuatemala.Request;
using Brimelor.EDI.CustomsGuatemala.Response;


namespace SupplyTrack.BLL
{
    public partial class PedimentoBLL : GenericBLL<Pedimento, PedimentoDAL, int, PedimentoFinder>
    {
        #region Query

        public IList<Pedimento> SelectPrepedimentoForCreateR1(PedimentoFinder objPedimentoFinder)
        {
            PedimentoDAL Dal = new PedimentoDAL();
            return Dal.SelectPrepedimentoForCreateR1(objPedimentoFinder);
        }
        #endregion

        #region DataSets

        public DataSet GetRAOCE(SqlParameter[] parameters)
        {
            try
            {

                return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "dbo.ST_GetRAOCE", parameters);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        #endregion

        #region Agent Functions

        public IList<FacturasLite> GetIdFacturasRelPedimentosByIdPrepedimento(FacturasLogRK objFacturasLogRK)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();            
            return objPedimentoDAL.GetIdFacturasRelPedimentosByIdPrepedimento(objFacturasLogRK);
        }

        #endregion
        #region Virtual Pedimento
        public bool IsVirtual(int IdPedimento)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();            
            return objPedimentoDAL.IsVirtual(IdPedimento);
        }
        #endregion

        #region Header Values

        public Pedimento SelectHeaderValues(int IdPrepedimento)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            return objPedimentoDAL.SelectHeaderValues(IdPrepedimento);
        }
        public bool WasManuallyEdited(int IdPrepedimento)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            return objPedimentoDAL.WasManuallyEdited(IdPrepedimento);
        }
        public void UpdateHeaderValues(Pedimento objParam)
        {

            Pedimento oldObj = this.SelectHeaderValues(objParam.IdPrepedimento);
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            objPedimentoDAL.UpdateHeaderValues(objParam);

            LogActionBLL objLogActionBLL = new LogActionBLL(li);
            string sEvent = "Valores en encabezado modificados manualmente VC: " + oldObj.ValorComercial + "->" + objParam.ValorComercial
                + " VA: " + oldObj.ValorAduana + "->" + objParam.ValorAduana
                + " VUSD: " + oldObj.ValorUSD + "->" + objParam.ValorUSD;
            objLogActionBLL.InsertLogAction((int)ELogActionType.AMEF, sEvent, objParam.IdPrepedimento);
        }
        public void ResetHeaderValues(int IdPrepedimento)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            objPedimentoDAL.ResetHeaderValues(IdPrepedimento);

            LogActionBLL objLogActionBLL = new LogActionBLL(li);
            string sEvent = "Reset Header Values";
            objLogActionBLL.InsertLogAction((int)ELogActionType.AMEF, sEvent, IdPrepedimento);
        }
        #endregion

        public Pedimento SelectFechaPagoPedimentoDescargoMasAntiguo(int IdPrepedimento)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            return objPedimentoDAL.SelectFechaPagoPedimentoDescargoMasAntiguo(IdPrepedimento);
        }
        public bool ExistePedimentoDescargo(int IdPrepedimento)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            return objPedimentoDAL.ExistePedimentoDescargo(IdPrepedimento);
        }

        //Requerimiento #7
        public Pedimento SelectPedimentoByNumeroPatenteIdAduanaDML(PedimentoFinder finder)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            return objPedimentoDAL.SelectPedimentoByNumeroPatenteIdAduanaDML(finder);
        }

        public int SelectIdUbicacionByPedimento(int idPedimento)
        {
            if (idPedimento > 0)
            {
                PedimentoDAL objPedimentoDAL = new PedimentoDAL();
                return objPedimentoDAL.SelectIdUbicacionByPedimento(idPedimento);
            }
            else return -1;
        }

        //Req. 7
        public int SelectIdPedimentoToDMLInvoiceXImportExportForm(PedimentoFinder finder)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            return objPedimentoDAL.SelectIdPedimentoToDMLInvoiceXImportExportForm(finder);

        }

        //2017-05-18
        public IList<ObjectWS> GetListPedimentoByOperationType(string value, int idCompany, string type)
        {
            PedimentoDAL dal = new PedimentoDAL();

            dal.Map = this.mapper;
            PedimentoFinder finder = new PedimentoFinder()
            {
                NumeroPedimento = value.Trim(),
                IdEntidadOperacion = idCompany > 0 ? idCompany : -1,
                OperationType = type
            };
            try
            {
                return dal.GetListPedimentoByOperationType(finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        //2017-05-18
        public IList<ObjectWS> GetListPedimentoByPedimentType(string value, int idAduana, string type, int Tipopedimento, string idPatente)
        {
            PedimentoDAL dal = new PedimentoDAL();
            PatentXEntityDAL daPatente = new PatentXEntityDAL();
            dal.Map = this.mapper;
            string idCompanies = li.IdCompany.ToString();

            if (!string.IsNullOrEmpty(new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("CompaniesShare").StringResult))
            {
                IList<string> idsCompanies = daPatente.GetIdCompaniesByNombreEntidad(new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("CompaniesShare").StringResult);
                if (idsCompanies != null)
                {
                    idCompanies = String.Join(",", idsCompanies);
                }
            }
            PedimentoFinder finder = new PedimentoFinder()
            {
                NumeroPedimento = value.Trim(),
                IdCompanies = idCompanies,
                OperationType = type,
                PedimentoType = Tipopedimento,
                IdAduanaDespacho = idAduana,
                IdPatentes = idPatente
            };
            try
            {
                return dal.GetListPedimentoByPedimentType(finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        public IList<Pedimento> ObtenerPedimetosXIdPartialShipment(int IdPartialShipmentDetail)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            return objPedimentoDAL.ObtenerPedimetosXIdPartialShipment(IdPartialShipmentDetail);
        }

        public void ActualizaPesoBrutoCabeceraPrepedimento(int IdPrepedimento)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            objPedimentoDAL.ActualizaPesoBrutoCabeceraPrepedimento(IdPrepedimento);
        }

        public void ActualizaBultosCabeceraPrepedimento(int IdPrepedimento)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            objPedimentoDAL.ActualizaBultosCabeceraPrepedimento(IdPrepedimento);
        }

        public int GetBultosPedimento(int IdPrepedimento)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            return objPedimentoDAL.GetBultosPedimento(IdPrepedimento);
        }

        public void UpdateSoloLineaCaptura(int idPedimento, string LineaDeCaptura)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            objPedimentoDAL.UpdateSoloLineaCaptura(new Pedimento() { IdPrepedimento = idPedimento, LineaCaptura = LineaDeCaptura });
        }

        //Req. #Rule65
        public bool ConsolidadoConRemesas(int IdPrepedimento)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            return objPedimentoDAL.ConsolidadoConRemesas(IdPrepedimento);
        }

        public int ObenerTipoOperacionByNumeroPedimentoAduanaPatente(PedimentoFinder objParam)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            return objPedimentoDAL.ObenerTipoOperacionByNumeroPedimentoAduanaPatente(objParam);
        }


        public IList<Pedimento> ConsultarClavePedimentoRectificado(int IdPrepedimento)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            return objPedimentoDAL.ConsultarClavePedimentoRectificado(IdPrepedimento);
        }

        public int ObtenerIdClavePedimento(string Clave)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            return objPedimentoDAL.ObtenerIdClavePedimento(Clave);
        }

        public IList<ObjectWS> SelectPedimentoEspejoWS(String value, String idEntidadDespacho)
        {
            PedimentoFinder finder = new PedimentoFinder();
            finder.Value = value;
            finder.IdCompania = LoginInfo.CurrentLoginInfo.IdCompany;
            finder.Culture = LoginInfo.CurrentLoginInfo.Culture;

            if (!string.IsNullOrEmpty(idEntidadDespacho))
            {
                finder.IdEntidadDespacho = int.Parse(idEntidadDespacho);
            }

            PedimentoDAL objPedimentoDAL = new PedimentoDAL();

            return objPedimentoDAL.SelectPedimentoEspejoWS(finder);
        }
        public IList<Pedimento> GetListPedimentos(String IdsCompañia, String value, String TipoOperacion)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            Pedimento objFinder = new Pedimento();
            objFinder.IdsCompany = IdsCompañia;
            objFinder.NumeroPedimento = value;
            objFinder.TipoOperacion = !string.IsNullOrEmpty(TipoOperacion) ? int.Parse(TipoOperacion) : -1;
            return objPedimentoDAL.GetListPedimentos(objFinder);
        }

        //Validattion RULE 057, 058, 0,59, 66
        //ID DEL SERVICIO EN TRANSECDOCS: ST_627_01 SUPPLY TRACK
        public bool ValidateRegister501(Register501 ObjRegister501, out string Error)
        {
            string ErrorMessage = "<br/>" + Resources.Errors.ErrorRegister501 + "<br/>";
            bool IsValid = true;

            //Regla 057: El RFC es válido cuando se registra información relacionada a México
            if (string.Equals(ObjRegister501.Pais, "MEX"))
            {
                //La longitud máxima del campo es de 13 caracteres, en caso de ser mayor a este número la regla deberá respetarse.
                //Para los pedimentos: A1, F4, G1, MF, VU deberá cumplir con el siguiente patrón, en caso de no ser cumplido, falla la regla.
                //EJEMPLO: XXXX999999XXX
                //X (alfabético de 3 o 4 posiciones, sólo mayúsculas y &)
                //9 (numérico de 6 posiciones, por día del mes, mes y año)
                //X (alfanumérico 3 posiciones que no debe contener símbolos de puntuación además de no poder dejarse en blanco)
                if (!string.IsNullOrEmpty(ObjRegister501.RFC_ImportadorExportador))
                {
                    if (ObjRegister501.RFC_ImportadorExportador.Length > 13 || !Regex.IsMatch(ObjRegister501.RFC_ImportadorExportador, @"^[a-zA-Z&]{3,4}[0-9]{6}[a-zA-Z0-9]{3}$"))
                    {
                        //Regla falló
                        IsValid = false;
                        ErrorMessage = ErrorMessage + Resources.SupplyTrack.RFCImpoExpo + ": " + ObjRegister501.RFC_ImportadorExportador + "<br/>";
                    }
                }
                if (!string.IsNullOrEmpty(ObjRegister501.RFC))
                {
                    if (ObjRegister501.RFC.Length > 13 || !Regex.IsMatch(ObjRegister501.RFC, @"^[a-zA-Z&]{3,4}[0-9]{6}[a-zA-Z0-9]{3}$"))
                    {
                        //Regla falló
                        IsValid = false;
                        ErrorMessage = ErrorMessage + Resources.SupplyTrack.RFC + " " + Resources.SupplyTrack.CFDI + ": " + ObjRegister501.RFC + "<br/>";
                    }
                }
            }
            Error = ErrorMessage;
            return IsValid;
        }

        //Validattion RULE 059
        //ID DEL SERVICIO EN TRANSECDOCS: ST_627_01 SUPPLY TRACK
        public bool ValidateRegister502(Register502 ObjRegister502, out string Error)
        {
            string ErrorMessage = "<br/>" + Resources.Errors.ErrorRegister502 + "<br/>";
            bool IsValid = true;

            //Regla 059: El RFC es válido cuando se registra información relacionada a México
            if (!string.IsNullOrEmpty(ObjRegister502.RFC) && string.Equals(ObjRegister502.Pais, "MEX"))
            {
                //La longitud máxima del campo es de 13 caracteres, en caso de ser mayor a este número la regla deberá respetarse.
                //Para los pedimentos: A1, F4, G1, MF, VU deberá cumplir con el siguiente patrón, en caso de no ser cumplido, falla la regla.
                //EJEMPLO: XXXX999999XXX
                //X (alfabético de 3 o 4 posiciones, sólo mayúsculas y &)
                //9 (numérico de 6 posiciones, por día del mes, mes y año)
                //X (alfanumérico 3 posiciones que no debe contener símbolos de puntuación además de no poder dejarse en blanco)
                if (ObjRegister502.RFC.Length > 13 || !Regex.IsMatch(ObjRegister502.RFC, @"^[a-zA-Z&]{3,4}[0-9]{6}[a-zA-Z0-9]{3}$"))
                {
                    //Regla falló
                    IsValid = false;
                    ErrorMessage = ErrorMessage + Resources.SupplyTrack.CarrierRFC + ": " + ObjRegister502.RFC + "<br/>";
                }
            }
            Error = ErrorMessage;
            return IsValid;
        }

        //Validattion RULE 060
        //ID DEL SERVICIO EN TRANSECDOCS: ST_627_01 SUPPLY TRACK
        public bool ValidateRegister601(Register601 ObjRegister601, out string Error)
        {
            string ErrorMessage = "<br/>" + Resources.Errors.ErrorRegister601 + "<br/>";
            bool IsValid = true;

            //Regla 060: El RFC es válido cuando se registra información relacionada a México
            if (string.Equals(ObjRegister601.CVEPaisDestino, "MX"))
            {
                //La longitud máxima del campo es de 13 caracteres, en caso de ser mayor a este número la regla deberá respetarse.
                //Para los pedimentos: A1, F4, G1, MF, VU deberá cumplir con el siguiente patrón, en caso de no ser cumplido, falla la regla.
                //EJEMPLO: XXXX999999XXX
                //X (alfabético de 3 o 4 posiciones, sólo mayúsculas y &)
                //9 (numérico de 6 posiciones, por día del mes, mes y año)
                //X (alfanumérico 3 posiciones que no debe contener símbolos de puntuación además de no poder dejarse en blanco)
                if (!string.IsNullOrEmpty(ObjRegister601.RFCImportadorExportador))
                {
                    if (ObjRegister601.RFCImportadorExportador.Length > 13 || !Regex.IsMatch(ObjRegister601.RFCImportadorExportador, @"^[a-zA-Z&]{3,4}[0-9]{6}[a-zA-Z0-9]{3}$"))
                    {
                        //Regla falló
                        IsValid = false;
                        ErrorMessage = ErrorMessage + Resources.SupplyTrack.RFC + ": " + ObjRegister601.RFCImportadorExportador + "<br/>";
                    }
                }

                if (!string.IsNullOrEmpty(ObjRegister601.RFCAgenteAduanal))
                {
                    if (ObjRegister601.RFCAgenteAduanal.Length > 13 || !Regex.IsMatch(ObjRegister601.RFCAgenteAduanal, @"^[a-zA-Z&]{3,4}[0-9]{6}[a-zA-Z0-9]{3}$"))
                    {
                        //Regla falló
                        IsValid = false;
                        ErrorMessage = ErrorMessage + Resources.SupplyTrack.CustomBrokerRFC + ": " + ObjRegister601.RFCAgenteAduanal + "<br/>";
                    }
                }
            }

            Error = ErrorMessage;
            return IsValid;
        }

        //23/06/2017: Modificado para hacer pedimentos manuales por embarque
        public DataSet ConsultarDetalleParaPrepedimentoXEmbarque(PedimentoParams p_PedimentoParams)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            return objPedimentoDAL.ConsultarDetalleParaPrepedimentoXEmbarque(p_PedimentoParams);
        }

        //20/07/2017 Modificado para hacer pedimentos manuales por embarque - Funcionalidad de SAAIO
        public Pedimento GetPedimentoData(int IdPrepedimento)
        {
            PedimentoDAL dal = new PedimentoDAL();
            return dal.GetPedimentoData(IdPrepedimento);
        }


        public Pedimento GetPedimentoDataForMV(int IdPrepedimento)
        {
            PedimentoDAL dal = new PedimentoDAL();
            return dal.GetPedimentoDataForMV(IdPrepedimento);
        }



        #region Struct Objects

        /// <summary>
        /// declaración de clase para objeto TasaXPedimento
        /// </summary>
        private class TasaXPedimento
        {
            private int idCuota;
            private int idPrepedimento;
            private int? idPartida;
            private int tipoTasa;
            private decimal tasa;



            public int IdCuota
            {
                get { return idCuota; }
            }

            public int IdPrepedimento
            {
                get { return idPrepedimento; }
            }

            public int? IdPartida
            {
                get { return idPartida; }
            }

            public int TipoTasa
            {
                get { return tipoTasa; }
            }

            public decimal Tasa
            {
                get { return tasa; }
            }

            /// <summary>
            /// Constructor de clase
            /// </summary>
            /// <param name="p_IdCuota"></param>
            /// <param name="p_idPrepedimento"></param>
            /// <param name="p_IdPartida"></param>
            /// <param name="p_tipoTasa"></param>
            /// <param name="p_Tasa"></param>
            public TasaXPedimento(int p_IdCuota, int p_idPrepedimento, int? p_idPartida, int p_tipoTasa, decimal p_tasa)
            {
                idCuota = p_IdCuota;
                idPrepedimento = p_idPrepedimento;
                idPartida = p_idPartida;
                tipoTasa = p_tipoTasa;
                tasa = p_tasa;
            }
        }

        /// <summary>
        /// Declaración de clase para objeto ContribucionXPedimento
        /// </summary>
        private class ContribucionXPedimento
        {
            private int idCuota;
            private int idPrepedimento;
            private int? idPartida;
            private string formaDePago;
            private int importe;
            private int idTasaXPedimento;


            public int IdCuota
            {
                get { return idCuota; }
            }

            public int IdPrepedimento
            {
                get { return idPrepedimento; }
            }

            public int? IdPartida
            {
                get { return idPartida; }
            }

            public string FormaDePago
            {
                get { return formaDePago; }
            }
            public int Importe
            {
                get { return importe; }
            }

            public int IdTasaXPedimento
            {
                get { return idTasaXPedimento; }
            }


            /// <summary>
            /// Constructor de clase
            /// </summary>
            /// <param name="p_IdCuota"></param>
            /// <param name="p_idPrepedimento"></param>
            /// <param name="p_IdPartida"></param>
            /// <param name="p_FormaDePago"></param>
            /// <param name="p_Importe"></param>
            public ContribucionXPedimento(int p_IdCuota, int p_idPrepedimento, int? p_IdPartida, string p_FormaDePago, int p_Importe)
            {
                idCuota = p_IdCuota;
                idPrepedimento = p_idPrepedimento;
                idPartida = p_IdPartida;
                formaDePago = p_FormaDePago;
                importe = p_Importe;
            }
        }

        #endregion
    }
}
