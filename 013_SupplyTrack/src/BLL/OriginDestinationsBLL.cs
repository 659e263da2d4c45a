/*
 * Passes OriginDestination reads and writes straight to a data-access object created fresh in each
 * method, so the class keeps no state and its calls need no order. GetIdOriginDestination resolves
 * free-text country, state and city names through chained catalog lookups, each narrowed by the
 * codes the previous step returned. It then confirms that an origin/destination row exists for the
 * city. Failures other than validation errors are rethrown as plain exceptions with a location
 * prefix.
 */
using System;

using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class OriginDestinationsBLL
    {
        public OriginDestinationsBLL() { }

        public OriginDestination SelectId(OriginDestination obj)
        {
            OriginDestinationDAL dal = new OriginDestinationDAL();
            return dal.SelectId(obj);
        }

        public OriginDestination SelectName(int? id)
        {
            OriginDestinationDAL dal = new OriginDestinationDAL();
            return dal.SelectName(id);
        }

        public int SelectOrigenDestinoByLOCODE(OriginDestination param)
        {
            OriginDestinationDAL dal = new OriginDestinationDAL();
            return dal.SelectOrigenDestinoByLOCODE(param);
        }

        public int InsertOriginDestination(OriginDestination param)
        {
            OriginDestinationDAL dal = new OriginDestinationDAL();
            return dal.InsertOriginDestination(param);
        }

        /// <summary>
        /// Obtiene el id de la ciudad a partir de los nombres de ciudad, estado y país
        /// </summary>
        public int GetIdOriginDestination(string strCity, string strEstate, string strCountry)
        {
            // Stays -1 unless the country, state, city and origin/destination row are all found.
            int idCity = -1;
            CatalogoDAL catalogDal = new CatalogoDAL();
            OriginDestinationDAL originDal = new OriginDestinationDAL();
            Catalogo filter = new Catalogo();
            Catalogo found = new Catalogo();
            OriginDestination originFilter = new OriginDestination();
            OriginDestination origin = new OriginDestination();
            try
            {
                filter.Name = strCountry;
                filter.Nombre = strCountry;
                found = catalogDal.SelectCountryByName(filter);

                if (found != null)
                {
                    filter.Name = strEstate;
                    filter.Nombre = strEstate;
                    // The state search is narrowed by the codes copied from the found country.
                    filter.StringVar1 = found.StringVar1;
                    filter.StringVar2 = found.StringVar2;
                    filter.StringVar3 = found.StringVar3;
                    found = catalogDal.SelectStateByCntryStrV(filter);
                }

                // Also false when the country was not found, because found is still null.
                if (found != null)
                {
                    filter.Name = strCity;
                    filter.Nombre = strCity;
                    // StringVar1 keeps the country's value, while StringVar2 and StringVar3 switch
                    // to the state's codes.
                    filter.StringVar2 = found.StringVar2;
                    filter.StringVar3 = found.StringVar3;
                    found = catalogDal.SelectCityByStateStrV(filter);

                    if (found != null)
                    {
                        originFilter.IdCiudad = found.IdCatalogo;
                        origin = originDal.SelectId(originFilter);
                        // The result is the city's catalog id, not the origin row's; for example,
                        // a city with IdCatalogo 42 and a matching row returns 42, and without a
                        // row returns -1.
                        if (origin != null)
                            idCity = found.IdCatalogo;
                    }
                }
            }
            catch (SupplyTrackValidationException) { throw; }
            catch (Exception ex)
            {
                // Validation exceptions pass through unchanged above; anything else is wrapped
                // here, with the original kept as the inner exception.
                throw new Exception("Error - Tier:DAL; Location:OrigenDestinationBLL.cs; Class:CatalogoDAL.cs; Method:GetIdOriginDestination;\n" + ex.Message, ex);
            }
            return idCity;
        }

        public void updateGeoLocation(OriginDestination param)
        {
            OriginDestinationDAL dal = new OriginDestinationDAL();
            try
            {
                dal.Update(param);
            }
            catch (SupplyTrackValidationException) { throw; }
            catch (Exception ex)
            {
                // Same rule as the lookup: validation errors are rethrown as they are, and others
                // are wrapped with this method's prefix.
                throw new Exception("Error - Tier:DAL; Location:OrigenDestinationBLL.cs; Class:OriginDestinationDAL.cs; Method:updateGeoLocation;\n" + ex.Message, ex);
            }
        }
    }
}
