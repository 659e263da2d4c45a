using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using Brimelor.Log;

namespace SupplyTrack.BLL
{
    public class RfcConsultaCOVEBLL
    {
        /// <summary>
        /// SelectRfcConsultaCOVE. Método de la capa BLL para seleccionar los registros de la tabla RfcConsultaCOVE
        /// </summary>
        /// <param name="identidad">int. Id Entidad</param>
        /// <returns>list<RfcConsultaCOVE>. Lista de Objetos de RfcConsultaCOVE</returns>
        public IList<RfcConsultaCOVE> SelectRfcConsultaCOVE(int identidad)
        {
            RfcConsultaCOVEDAL informacion = new RfcConsultaCOVEDAL();
            IList<RfcConsultaCOVE> list = informacion.SelectRfcConsultaCOVE(identidad);
            return list;   
        }

        /// <summary>
        /// SelectObjectRfcConsultaCOVEbyIdEntidadIdCompany. Método para seleccionar un objeto de rfc consulta de cove
        /// </summary>
        /// <param name="objRfcConsultaCOVE">Objeto que contiene el idRfcConsultaCOVE </param>
        /// <returns>RfcConsultaCOVE</returns>
        public IList<RfcConsultaCOVE> SelectObjectRfcConsultaCOVEbyIdEntidadIdCompany(RfcConsultaCOVE objRfcConsultaCOVE)
        {
            RfcConsultaCOVEDAL informacion = new RfcConsultaCOVEDAL();
            IList<RfcConsultaCOVE> list = informacion.SelectObjectRfcConsultaCOVEbyIdEntidadIdCompany(objRfcConsultaCOVE);
            return list;


        }
    }
}
