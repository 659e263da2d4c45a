using System;
using System.Collections.Generic;

using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class MVTipoPagoBLL : GenericBLL<MVTipoPago, MVTipoPagoDAL, int, MVTipoPago>
    {
        private MVTipoPagoDAL objMVTipoPagoDAL = new MVTipoPagoDAL();

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="li">Login Info</param>
        public MVTipoPagoBLL(LoginInfo li)
            : base(li)
        {
        }

        /// <summary>
        /// Permite obtener los datos de un Tipo de Pago por Id
        /// </summary>
        /// <param name="IdMVTipoPago">Id del Tipo de Pago</param>
        /// <returns>Tipo de Pago</returns>
        public MVTipoPago SelectMVTipoPagoById(int IdMVTipoPago)
        {
            try
            {
                return this.objMVTipoPagoDAL.SelectMVTipoPagoById(IdMVTipoPago);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
                return null;
            }
        }

        /// <summary>
        /// Busca los MVTiposPago por Cultura indicada
        /// </summary>
        /// <param name="param">Cultura a la que se desea la búsqueda</param>
        /// <returns>IList de MVTipoPago</returns>
        public IList<MVTipoPago> SelectMVTipoPagoByCulture(String param)
        {
            MVTipoPagoDAL DAL = new MVTipoPagoDAL();
            try
            {
                IList<MVTipoPago> _Result = DAL.SelectMVTipoPagoByCulture(param);
                return _Result;
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Class: MVTipoPagoDAL; Method: Select; Error " + ex.Message);

            }
        }
    }
}
