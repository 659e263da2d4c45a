using System.Collections.Generic;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class RFCFacturacionXAduanaDAL : GenericDAL<RFCFacturacionXAduana, int, RFCFacturacionXAduana>
    {
        #region Constructores

        public RFCFacturacionXAduanaDAL()
            : base()
        {
            selectString = "SelectRFCFacturacionXAduana";
            selectObjectString = "SelectObjectRFCFacturacionXAduana";
            updateString = "UpdateRFCFacturacionXAduana";
            insertString = "RFCFacturacionXAduana";
            physicalDeleteString = "DeleteRFCFacturacionXAduana";
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Obtiene una lista de IdRFCFacturacionXAduana dependiendo del juego de parametros especificado en el objeto
        /// donde esten activos para una consulta.
        ///
        /// Empresa,Aduana,Entidad,RFC,Sección,Patente
        /// </summary>
        /// <param name="objRFCfxa">Objeto de parametros</param>
        /// <returns>Lista</returns>
        public IList<RFCFacturacionXAduana> SelectRFCFactByEntXPatOrEntidadDespacho(RFCFacturacionXAduana objRFCfxa)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<RFCFacturacionXAduana>("SelectRFCFactByEntXPatOrEntidadDespacho", objRFCfxa);
        }

        #endregion
    }
}
