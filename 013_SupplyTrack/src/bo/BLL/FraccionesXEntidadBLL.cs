/*
 * Returns tariff fractions matching the filter values in a FraccionesXEntidad by handing it to a
 * new DAL.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Data.SqlClient;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL
{
    public class FraccionesXEntidadBLL : GenericBLL<FraccionesXEntidad, FraccionesXEntidadDAL, int, FraccionesXEntidad>
    {        
        public FraccionesXEntidadBLL(LoginInfo loginInfo)
            : base(loginInfo)
        {

        }        

        #region Metodos Generados

        /// <summary>
        /// Obtiene lista de Fracciones Arancelarias de una Empresa
        /// </summary>
        /// <param name="param">Parametros FraccionesXEntidad</param>
        /// <returns>Lista de Fracciones Arancelarias</returns>
        public IList<FraccionesXEntidad> SelectFraccionesbyPaisFraccion(FraccionesXEntidad param)
        {
            // A new DAL is made for each call, and nothing catches here, so DAL exceptions go
            // straight to the caller.
            FraccionesXEntidadDAL objFracXEntDal = new FraccionesXEntidadDAL();
            return objFracXEntDal.SelectFraccionesbyPaisFraccion(param);
        }

        #endregion        

    }
}
