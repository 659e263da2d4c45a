/*
 * Looks up one city record by id. The public SelectCatCity puts the id into a CatCity's IdCatalog,
 * and the private overload runs the DAL query on the shared mapper.
 */
using System;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.DAL;
using IBatisNet.DataMapper;


namespace SupplyTrack.BLL
{
    public class CatCityBLL : GenericBLL<CatCity, CatCityDAL, int, CatCity>
    {
        public CatCityBLL(LoginInfo li)
            : base(li)
        {

        }

        #region Métodos
        public CatCity SelectCatCity(int IdCity)
        {
            CatCity Param = new CatCity();
            Param.IdCatalog = IdCity;
            return this.SelectCatCity(Param);
        }

        private CatCity SelectCatCity(CatCity Param)
        {
            CatCityDAL DAL = new CatCityDAL();
            DAL.Map = mapper;
            try
            {
                return DAL.SelectCatCity(Param);
            }
            catch (Exception ex)
            {
                // Rolls back only if a mapper session is open, then rethrows the exception.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }
        #endregion
    }
}
