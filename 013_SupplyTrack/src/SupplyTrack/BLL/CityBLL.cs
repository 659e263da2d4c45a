/*
 * Loads cities for the business layer, either as bare rows or as complete objects with their
 * related LOCODE functions, seaports, airports and railroads attached. The public Select overloads
 * go straight to the private DAL wrappers. SelectComplete goes through SelectCity, which fetches
 * the rows and then calls GetCityInfo on each one to fill its lists with further queries. Every
 * DAL wrapper builds a fresh DAL object and tags any failure with an "Error - Tier:DAL;" message,
 * and the public methods roll back an open mapper session before rethrowing.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Collections.Generic;
using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.Translator;
using SupplyTrack.Utils;
using SupplyTrack.Exceptions;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Clase de BLL para la tabla de City
    /// </summary>
    public class CityBLL : GenericBLL<City, CityDAL, int, CityFinder>
    {
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public CityBLL(LoginInfo li)
            : base(li)
        { }
        #region Select

        /// <summary>
        /// Método para seleccionar una Ciudad
        /// </summary>
        /// <returns>Un objeto de la clase City</returns>
        public override City Select(int idCity)
        {
            // Returns only the city row itself, since GetCityInfo is not called here; the related
            // lists are left as the DAL produced them, so use SelectComplete for the populated
            // object.
            try
            {
                return SelectCityDAL(idCity);
            }
            catch (SupplyTrackException SupplyTrackEx)
            {
                // Rolling back only when a session is open avoids calling RollBackTransaction when
                // no transaction was begun; the same guard appears in every catch in this class.
                if (mapper.IsSessionStarted) { mapper.RollBackTransaction(); }
                throw SupplyTrackEx;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) { mapper.RollBackTransaction(); }
                // Any other failure, including the tagged plain Exception thrown by SelectCityDAL,
                // is wrapped with the connection, login and current request URL; this reads
                // HttpContext.Current, so the method must run inside a web request.
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Select by a Finder
        /// </summary>
        /// <param name="finder">finder</param>
        /// <returns>IList "of" City</returns>
        public override IList<City> Select(CityFinder finder)
        {
            try
            {
                return SelectCityDAL(finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) { mapper.RollBackTransaction(); }
                // Messages already tagged by a DAL or BLL wrapper are turned into
                // SupplyTrackUnhandledException; any other message is prefixed with this method's
                // BLL location and rethrown as a plain Exception.
                if (!ex.Message.StartsWith("Error - Tier:DAL;") && !ex.Message.StartsWith("Error - Tier:BLL;"))
                    throw new Exception("Error - Tier:BLL; Location:CityBLL.cs; Method:Select;\n" + ex.Message);
                else
                    throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Select complete a city
        /// </summary>
        /// <returns>Un objeto City con toda sus propiedades y atributos</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public City SelectComplete(int idCity)
        {
            try
            {
                // The id is turned into a finder so the complete-load path in
                // SelectCity(CityFinder) can be reused; for example, id 7 yields a finder with
                // IdCity 7 and no other filter set here.
                CityFinder finder = new CityFinder();
                finder.IdCity = idCity;

                IList<City> lstResults = SelectCity(finder);
                // An empty result gives null rather than an exception; with several matches only
                // the first element is returned.
                return lstResults.Count > 0 ? lstResults[0] : null;
            }
            catch (SupplyTrackException SupplyTrackEx)
            {
                if (mapper.IsSessionStarted) { mapper.RollBackTransaction(); }
                throw SupplyTrackEx;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) { mapper.RollBackTransaction(); }
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }


        /// <summary>
        /// Selecciona ciudades con sus propiedades y relacionadas a partir de un finder.
        /// </summary>
        /// <param name="finder">CityFinder</param>
        /// <returns>IList "of" City</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public IList<City> SelectComplete(CityFinder finder)
        {
            try
            {
                // Each returned city gets its related lists filled, so the cost grows with the row
                // count: one finder query plus five per city, for example 16 queries for 3 cities.
                return SelectCity(finder);
            }
            catch (SupplyTrackException SupplyTrackEx)
            {
                if (mapper.IsSessionStarted) { mapper.RollBackTransaction(); }
                throw SupplyTrackEx;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) { mapper.RollBackTransaction(); }
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        #region Private Methods
        private City SelectCity(int idCity)
        {
            try
            {
                City result = SelectCityDAL(idCity);
                GetCityInfo(result);
                return result;
            }
            catch (SupplyTrackException SupplyTrackEx)
            {
                if (mapper.IsSessionStarted) { mapper.RollBackTransaction(); }
                throw SupplyTrackEx;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) { mapper.RollBackTransaction(); }
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        private IList<City> SelectCity(CityFinder finder)
        {
            try
            {
                IList<City> lstResults = SelectCityDAL(finder);
                // Lists are filled in place on the objects the DAL returned, so the same list
                // instance goes back to the caller with its items enriched.
                foreach (City res in lstResults)
                {
                    GetCityInfo(res);
                }
                return lstResults;
            }
            catch (SupplyTrackException SupplyTrackEx)
            {
                if (mapper.IsSessionStarted) { mapper.RollBackTransaction(); }
                throw SupplyTrackEx;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) { mapper.RollBackTransaction(); }
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Runs five queries for one city, all keyed by city.IdCity: two for LOCODE functions and
        /// one each for seaports, airports and railroads.
        /// </summary>
        private void GetCityInfo(City city)
        {
            // One finder is reused for both LOCODE queries, so the order of the assignments
            // decides what each query sees.
            FunctionsLocodeFinder finder = new FunctionsLocodeFinder();
            finder.IdCity = city.IdCity;
            finder.Culture = Culture;
            // The first query asks for official functions filtered by city and Culture, before
            // IdCompany has been set.
            finder.Official = true;
            city.LstFunctionsLocode = SelectFunctionsLocodeDAL(finder);
            // The second query keeps IdCity and Culture, flips Official to false and adds
            // idCompany, giving the company-specific functions stored in
            // LstFunctionsLocodeNoOfficial.
            finder.Official = false;
            finder.IdCompany = idCompany;
            city.LstFunctionsLocodeNoOfficial = SelectFunctionsLocodeDAL(finder);

            SeaportFinder seaportFinder = new SeaportFinder();
            seaportFinder.IdCity = city.IdCity;
            city.LstSeaport = SelectSeaportDAL(seaportFinder);

            AirportFinder airportFinder = new AirportFinder();
            airportFinder.IdCity = city.IdCity;
            city.LstAirport = SelectAirportDAL(airportFinder);

            RailroadFinder railroadFinder = new RailroadFinder();
            railroadFinder.IdCity = city.IdCity;
            city.LstRailroad = SelectRailroadDAL(railroadFinder);
        }
        #endregion
        #endregion
        #region DAL Methods
        /// <summary>
        /// Representa el método de selección de la Ciudad
        /// </summary>
        /// <returns>Objeto de tipo City</returns>
        private City SelectCityDAL(int id)
        {
            try
            {
                // A new DAL object is built on each call and given this class's mapper so it runs
                // in the same session and transaction as the caller.
                CityDAL dalCity = new CityDAL();
                dalCity.Map = this.mapper;
                return dalCity.Select(id);
            }
            catch (Exception cdex)
            {
                // Only the message text is kept, prefixed with tier, file, class and method; the
                // Select(CityFinder) catch recognises this "Error - Tier:DAL;" prefix.
                throw new Exception("Error - Tier:DAL; Location:CityBLL.cs; Class:CityDAL; Method:SelectCityDAL;\n" + cdex.Message);
            }
        }

        /// <summary>
        /// Representa el método de selección de Ciudades por un Finder
        /// </summary>
        /// <returns>IList "of" City</returns>
        private IList<City> SelectCityDAL(CityFinder finder)
        {
            try
            {
                CityDAL dalCity = new CityDAL();
                dalCity.Map = this.mapper;
                return dalCity.Select(finder);
            }
            catch (Exception cdex)
            {
                throw new Exception("Error - Tier:DAL; Location:CityBLL.cs; Class:CityDAL; Method:SelectCityDAL;\n" + cdex.Message);
            }
        }

        /// <summary>
        /// Select Airport in the database by a Finder
        /// </summary>
        /// <returns>list "of" Airport</returns>
        private IList<Airport> SelectAirportDAL(AirportFinder airportFinder)
        {
            try
            {
                AirportDAL dalAirport = new AirportDAL();
                dalAirport.Map = mapper;
                return dalAirport.Select(airportFinder);
            }
            catch (Exception cdex)
            {
                // Same tagging as the city wrappers, with AirportDAL named as the class so this
                // failure can be told apart from the other queries GetCityInfo runs.
                throw new Exception("Error - Tier:DAL; Location:CityBLL.cs; Class:AirportDAL; Method:SelectAirportDAL;\n" + cdex.Message);
            }
        }

        /// <summary>
        /// Select Seaport in the databse by a Finder
        /// </summary>
        /// <param name="seaportFinder">SeaportFinder</param>
        /// <returns>IList "of" Seaport</returns>
        private IList<Seaport> SelectSeaportDAL(SeaportFinder seaportFinder)
        {
            try
            {
                SeaportDAL dalSeaport = new SeaportDAL();
                dalSeaport.Map = mapper;
                return dalSeaport.Select(seaportFinder);
            }
            catch (Exception cdex)
            {
                throw new Exception("Error - Tier:DAL; Location:CityBLL.cs; Class:SeaportDAL; Method:SelectSeaportDAL;\n" + cdex.Message);
            }
        }

        /// <summary>
        /// Select FunctionsLOCODE in the databse by a Finder
        /// </summary>
        /// <param name="locodeFinder">FunctionsLocodeFinder</param>
        /// <returns>IList "of" FunctionsLOCODE</returns>
        private IList<FunctionsLOCODE> SelectFunctionsLocodeDAL(FunctionsLocodeFinder locodeFinder)
        {
            try
            {
                FunctionsLOCODEDAL dalFuncLOCODE = new FunctionsLOCODEDAL();
                return dalFuncLOCODE.Select(locodeFinder);
            }
            catch (Exception cdex)
            {
                throw new Exception("Error - Tier:DAL; Location:CityBLL.cs; Class:FunctionsLOCODEDAL; Method:SelectFunctionsLocodeDAL;\n" + cdex.Message);
            }
        }

        /// <summary>
        /// Select Railroad in the databse by a Finder
        /// </summary>
        /// <param name="railroadFinder">RailroadFinder</param>
        /// <returns>IList "of" Railroad</returns>
        private IList<Railroad> SelectRailroadDAL(RailroadFinder railroadFinder)
        {
            try
            {
                RailroadDAL dalRailroad = new RailroadDAL();
                dalRailroad.Map = mapper;
                return dalRailroad.Select(railroadFinder);
            }
            catch (Exception cdex)
            {
                throw new Exception("Error - Tier:DAL; Location:CityBLL.cs; Class:RailroadDAL; Method:SelectRailroadDAL;\n" + cdex.Message);
            }

        }
        #endregion
    }
}
