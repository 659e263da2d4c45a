using System;
using System.Collections.Generic;
using IBatisNet.Common.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class VucemDAL : GenericDAL<VucemTransference, System.Int32, VucemTransference>
    {
        public VucemDAL()
        {

        }

        /// <summary>
        /// Metodo que solicita las transferencias pendientes de la compañia correspondiente
        /// </summary>
        /// <param name="IdCompany">Identificador de la compañia para buscar sus transferencias</param>
        /// <returns>Devuelve el listado de transferencias pendientes de procesar de la compañia solicitada</returns>
        public IList<VucemTransference> SelectPendingTransferences(int IdCompany)
        {
            return Map.QueryForList<VucemTransference>("SelectPendingTransferences", IdCompany);
        }

        /// <summary>
        /// Metodo que solicita el request por medio de su identificador
        /// </summary>
        /// <param name="idVucemRequest">Identificador de la solicitud VUCEM</param>
        /// <returns>Devuelve la solicitud cuyo identificador corresponde al mismo</returns>
        public VucemRequest SelectRequestByID(int idVucemRequest)
        {
            return Map.QueryForObject<VucemRequest>("SelectRequestByID", idVucemRequest);
        }

        /// <summary>
        /// Metodo que solicita el VucemSettings por medio de su identificador
        /// </summary>
        /// <param name="idVucemSettings">Identificador del VucemSettings</param>
        /// <returns>Devuelve la parametrizacion VUCEM cuyo identificador corresponde al mismo</returns>
        public VucemSettings SelectSettingsByID(int idVucemSettings)
        {
            return Map.QueryForObject<VucemSettings>("SelectSettingsByID", idVucemSettings);
        }

        /// <summary>
        /// Metodo que solicita las parametrizaciones activas de la compañia correspondiente
        /// </summary>
        /// <param name="param">Parametrizacion con los criterios para buscar las parametrizaciones activas</param>
        /// <returns>Devuelve el listado de parametrizaciones de la compañia solicitada</returns>
        public IList<VucemSettings> SelectActiveSettings(VucemSettings param)
        {
            return Map.QueryForList<VucemSettings>("SelectActiveSettings", param);
        }

        /// <summary>
        /// Metodo que solicita los request de una VUCEM Settings para verificar que no se haya generado el documento
        /// </summary>
        /// <param name="param">Parametrizacion VUCEM cuyas solicitudes exitosas se buscan</param>
        /// <returns>Devuelve el listado de solicitudes exitosas de la parametrizacion</returns>
        public IList<VucemRequest> SelectSuccessfulRequestBySettings(VucemSettings param)
        {
            return Map.QueryForList<VucemRequest>("SelectSuccessfulRequestBySettings", param);
        }

        /// <summary>
        /// Inserta una nueva transferencia VUCEM con el registro actualizado
        /// </summary>
        /// <param name="transference">Parametro a insertar de tipo Objeto VucemTransference</param>
        public void InsertTransference(VucemTransference transference)
        {
            Map.BeginTransaction();
            try
            {
                transference.IdVucemTransference = Map.QueryForObject<System.Int32>("InsertTransference", transference);
                Map.CommitTransaction();
            }
            catch (Exception ex)
            {
                Map.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Actualiza el estatus de una transferencia VUCEM con el parametro actualizado
        /// </summary>
        /// <param name="transference">Parametro a actualizar de tipo Objeto VucemTransference</param>
        public void UpdateTransferenceStatus(VucemTransference transference)
        {
            Map.BeginTransaction();
            try
            {
                Map.Update("UpdateTransferenceStatus", transference);
                Map.CommitTransaction();
            }
            catch (Exception ex)
            {
                Map.RollBackTransaction();
                throw ex;
            }
        }
        
        /// <summary>
        /// Inserta una nueva solicitud VUCEM con el registro actualizado
        /// </summary>
        /// <param name="request">Parametro a insertar de tipo Objeto VucemRequest</param>
        public void InsertRequest(VucemRequest request)
        {
            Map.BeginTransaction();
            try
            {
                request.IdVucemRequest = Map.QueryForObject<System.Int32>("InsertRequest", request);
                Map.CommitTransaction();
            }
            catch (Exception ex)
            {
                Map.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Metodo que verifica si se puede realizar la transferencia
        /// </summary>
        /// <param name="IdVucemTransference">Identificador de la transferencia a verificar</param>
        /// <returns>Devuelve el resultado booleano de la verificacion</returns>
        public bool CheckPerformTransference(int IdVucemTransference)
        {
            return Map.QueryForObject<Boolean>("CheckPerformTransference", IdVucemTransference);
        }

        /// <summary>
        /// Metodo que verifica si se puede realizar la solicitud para el periodo y la parametrizacion indicados
        /// </summary>
        /// <param name="DateStart">Fecha inicial del periodo</param>
        /// <param name="DateEnd">Fecha final del periodo</param>
        /// <param name="IdVucemSettings">Identificador de la parametrizacion VUCEM</param>
        /// <returns>Devuelve el resultado booleano de la verificacion</returns>
        public bool CheckPerformRequest(DateTime DateStart, DateTime DateEnd, int IdVucemSettings)
        {
            return Map.QueryForObject<Boolean>("CheckPerformRequest", new VucemFinder()
            {
                IdVucemSettings = IdVucemSettings,
                FechaInicial = DateStart,
                FechaFin = DateEnd
            });
        }

        /// <summary>
        /// Actualiza el estatus de una solicitud VUCEM con el parametro actualizado
        /// </summary>
        /// <param name="request">Parametro a actualizar de tipo Objeto VucemRequest</param>
        public void UpdateRequestStatus(VucemRequest request)
        {
            Map.BeginTransaction();
            try
            {
                Map.Update("UpdateRequestStatus", request);
                Map.CommitTransaction();
            }
            catch (Exception ex)
            {
                Map.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Crea la solicitud VUCEM con el idCompany como parametro
        /// </summary>
        /// <param name="idCompany">Parametro a iniciar para crear la solicitud VUCEM</param>
        public int CreateLayoutRequest(int idCompany)
        {
            return Map.QueryForObject<int>("CreateLayoutRequest",idCompany);
        }

        internal IList<VucemRequest> SearchVucemRequests(VucemFinder finder)
        {
            return Map.QueryForList<VucemRequest>("SearchVucemRequests", finder);
        }

        internal IList<VucemTransference> SelectVucemTransferences(int IdVucemRequest)
        {
            return Map.QueryForList<VucemTransference>("SelectVucemTransferences", IdVucemRequest);
        }

        internal IList<VucemSettings> SearchVucemSettings()
        {
            return Map.QueryForList<VucemSettings>("SearchVucemSettings", null);
        }
    }
}
