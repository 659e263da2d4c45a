using System;
using System.Collections.Generic;
using System.Web;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

/// <summary>
/// Estructura de datos para las configuraciones de notificaciones
/// </summary>
namespace SupplyTrack.DAL
{
    public class ConfiguracionNotificacionesDAL : GenericDAL<SupplyTrack.Objects.ConfiguracionNotificacionesParam, int, SupplyTrack.Objects.ConfiguracionNotificacionesParam>
    {
        /// <summary>
        /// Contructor
        /// </summary>
        public ConfiguracionNotificacionesDAL()
        {
            selectString = "SelectNotificationBPDisputeASP_LA";
        }

        /// <summary>
        ///  Select de usuario segun puerto y agente aduana MXD
        /// </summary>
        [Obsolete("Change to new notifications scheme")]
        public virtual IList<string> SelectNotificationBPDisputeASP_LA(ConfiguracionNotificacionesParam confNotificaciones)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<string>("SelectNotificationBPDisputeASP_LA", confNotificaciones);
        }

        /// <summary>
        /// Select de usuario segun puerto y provedor
        /// </summary>
        public virtual byte SelectNotificationBPDisputeP(ConfiguracionNotificacionesParam confNotificaciones)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<byte>("SelectNotificationBPDisputeP", confNotificaciones);
        }
        
        /// <summary>
        /// Select de usuario sd default
        /// </summary>
        public virtual IList<ConfiguracionNotificaciones> SelectNotificationBPDisputeDefault(ConfiguracionNotificacionesParam confNotificacionesParam)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ConfiguracionNotificaciones>("SelectNotificationBPDisputeDefault", confNotificacionesParam);
        }
    }
}
