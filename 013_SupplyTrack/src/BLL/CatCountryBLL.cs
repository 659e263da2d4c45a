using System;
using System.Collections.Generic;
using System.Web;

using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

/// <summary>
/// CatCountryBLL: Regla de negocio de la entidad CatCountry
/// </summary>
namespace SupplyTrack.BLL
{
    public class CatCountryBLL : GenericBLL<CatCountry, CatCountryDAL, int, CatalogFinder>
    {
        public CatCountryBLL(LoginInfo li) : base(li) { }

        /// <summary>
        /// Regresa los datos del País de Estados Unidos
        /// </summary>
        public CatCountry SelectCountryUSA(CatalogFinder param)
        {
            CatCountryDAL dao = new CatCountryDAL();

            dao.Map = mapper;

            CatCountry objCatCountry = new CatCountry();
            try
            {
                objCatCountry = dao.SelectCountryUSA(param);
            }
            catch (SupplyTrackException) { if (mapper.IsSessionStarted) mapper.RollBackTransaction(); throw; }
            catch (Exception e) { if (mapper.IsSessionStarted) mapper.RollBackTransaction(); throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri); }

            return objCatCountry;
        }
        
        # region Métodos originales

        /// <summary>
        /// Consulta el id del estado y id de la ciudad con el nombre del estado y nombre de la ciudad
        /// </summary>
        /// <param name="obj">Estado y ciudad</param>
        /// <returns>entero con el id del estado</returns>
        public int SelectStateCity(CatalogFinder obj)
        {
            CatCountryDAL dal = new CatCountryDAL();
            return dal.SelectStateCity(obj);
        }

        public IList<CatCountry> SelectCountryByISO3(CatalogFinder obj)
        {
            CatCountryDAL dal = new CatCountryDAL();
            return dal.SelectCountryByISO3(obj);
        }
        
        #endregion
    }
}
