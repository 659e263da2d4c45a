using System;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL
{
    public class LogTransferenceBLL : GenericBLL<LogTransference, LogTransferenceDAL, int, LogTransferenceFinder>
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="li"></param>
        public LogTransferenceBLL(LoginInfo li) : base(li) { }

        /// <summary>
        /// Metodo del la capa BLL que obtiene la fecha de la última consulta de manera correta
        /// </summary>
        /// <param name="company">string. Clave representativa de la entidad</param>
        /// <param name="transference">string. Clave representativa del tipo de transferencia</param>
        /// <returns>DateTime?. Fecha del log más reciente</returns>
        public DateTime? GetDateLog(string company, string transference)
        {
            LogTransferenceDAL logsTransferations = new LogTransferenceDAL();
            logsTransferations.Map = mapper;            
            try
            {
                return logsTransferations.SelectLogMostRecentDateByCompany(company, transference);
            }
            catch (Exception exception)
            {
                // hubo transacciones, hacer rollback
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw exception;
            }
        }

        /// <summary>
        /// AddLog. Método para dentro de la capa BLL agregar un nuevo Log
        /// </summary>
        /// <param name="company">string. Clave representativa de la entidad: MX o CPL</param>
        /// <param name="transference">string. Clave representativa del tipo de trasnferencia: SAAI o COVE</param>
        public void AddLog(string company, string transference)
        {
            LogTransferenceDAL logsTransferations = new LogTransferenceDAL();
            logsTransferations.Map = mapper;            
            try
            {
                logsTransferations.InsertLogNotConfirmedWithCurrentDate(company, transference);
            }
            catch (Exception exception)
            {
                // hubo transacciones, hacer rollback
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw exception;
            }
        }

        /// <summary>
        /// ConfirmLog. Método para dentro de la capa BLL confirmar un Log
        /// </summary>
        /// <param name="company">string. Clave representativa de la entidad: MX o CPL</param>
        /// <param name="transference">string. Clave representativa del tipo de transferencia: SAAI o COVE</param>
        public void ConfirmLog(string company, string transference)
        {
            LogTransferenceDAL logsTransferations = new LogTransferenceDAL();
            logsTransferations.Map = mapper;
            try
            {
                logsTransferations.UpdateLogMostRecentConfirmed(company, transference);
            }
            catch (Exception exception)
            {
                // hubo transacciones, hacer rollback
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw exception;
            }
        }
    }
}
