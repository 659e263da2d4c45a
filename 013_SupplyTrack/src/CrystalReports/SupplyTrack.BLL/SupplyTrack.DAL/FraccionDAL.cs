/*
 * Holds data access for tariff fractions through iBATIS.NET SQL map statements. The constructor
 * points the inherited list, single-object, insert and update statement ids at the fraction
 * statements. Every added method first obtains the shared mapper if it is not yet set, then runs
 * one named statement with an object, a scalar id or a string as parameter. The methods cover
 * lookups by country, creator links, tariff rates, HTS unit and id lookups, and a web-service
 * search list.
 */
namespace SupplyTrack.DAL
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    using IBatisNet.Common;
    using IBatisNet.DataMapper;
    using global::Brimelor.Logic;
    using global::Brimelor.Shared;

    using SupplyTrack.Core.Integradores.Lince.Factura;
    using SupplyTrack.Objects;

    /// <summary>
    /// DataAccess Object (DAO).
    /// </summary>
    public class FraccionDAL : GenericDAL<SupplyTrack.Objects.Fraccion, int, SupplyTrack.Objects.Fraccion>
    {
        public FraccionDAL() : base()
        {
            // Sets all four inherited statement-id fields to this entity's statement names: list,
            // single object, insert and update.
            this.selectString = "SelectFracciones";
            this.selectObjectString = "SelectObjectFraccion";
            this.insertString = "InsertObjectFraccion";
            this.updateString = "UpdateObjFraccion";
        }
        public SupplyTrack.Objects.Fraccion SelectFraccionPais(SupplyTrack.Objects.Fraccion param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Returns one Fraccion, or null when nothing matches; more than one matching row makes
            // the library throw.
            return mapper.QueryForObject<SupplyTrack.Objects.Fraccion>("SelectFraccionPais", param);  
        }
        public IList<SupplyTrack.Objects.FraccionesXCreador> SelectFraccionesXCreador(SupplyTrack.Objects.FraccionFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Takes a FraccionFinder rather than a Fraccion, and maps each row to a
            // FraccionesXCreador link object.
            return mapper.QueryForList<SupplyTrack.Objects.FraccionesXCreador>("SelectFraccionesXCreador", param);  
        }
        public void InsertFraccionesXCreador(SupplyTrack.Objects.FraccionesXCreador param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Insert("InsertFraccionesXCreador", param); 
        }
        public void UpdateFraccionesXCreador(SupplyTrack.Objects.FraccionesXCreador param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The row count from Update is not returned, so a link that does not exist is updated
            // silently.
            mapper.Update("UpdateFraccionesXCreador", param); 
        }

        public bool IsRestrictedByTariffAccess(int p_IdFraccion)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Passes the raw fraction id, so the mapped statement receives a single scalar
            // parameter instead of an object.
            return mapper.QueryForObject<bool>("IsRestrictedByTariffAccess", p_IdFraccion);
        }


        /// <summary>
        /// Selecciona todas las Fracciones.
        /// </summary>
        public IList<SupplyTrack.Objects.Fraccion> SelectAllFractions()
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            IList<SupplyTrack.Objects.Fraccion> lstFracciones = new List<SupplyTrack.Objects.Fraccion>();
            // A null parameter runs the statement with no filter values, so the whole fraction set
            // comes back in one list.
            lstFracciones = mapper.QueryForList<SupplyTrack.Objects.Fraccion>("SelectAllFracciones", null);
            return lstFracciones;
        }
       
        public int ExistsFraccionByNumberAndCountry(SupplyTrack.Objects.Fraccion obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
                // The existence check comes back as an int, not a bool, so callers interpret the
                // number; what it counts is set in the SQL map.
                return mapper.QueryForObject<int>("ExistsFraccionByNumberAndCountry", obj); 
        }
        public double tasaFraccionByNumberAndCountry(SupplyTrack.Objects.Fraccion obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("TasaFraccionByNumberAndCountry", obj);
        }

        public double tasaFraccionTratado(SupplyTrack.Objects.FraccionTasa obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("TasaFraccionTratado", obj);
        }
        public double tasaFraccionSector(SupplyTrack.Objects.FraccionTasa obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("TasaFraccionSector", obj);
        }
        public double SeleccionaADV(int IdPartida)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<int>("seleccionaADV", IdPartida);  
        }

        public void UpdateFraccionDescription(SupplyTrack.Objects.Fraccion fraccion)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Updates through a dedicated statement, separate from the inherited update statement
            // id set in the constructor.
            mapper.Update("UpdateFraccionDescription", fraccion);
        }
        public int GetHTScodeIdUMT(int IdFraccion)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Returns the unit id linked to the fraction's HTS code as a scalar read from the
            // statement.
            return mapper.QueryForObject<int>("GetHTScodeIdUMT", IdFraccion);
        }
        public int? GetIdFraccionByFraccion(string Fraccion)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("GetIdFraccionByFraccion", Fraccion);
        }
        public string SelectProyectOfAppInfo()
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Takes no parameter and returns a single string, or null when the query yields no
            // row.
            return mapper.QueryForObject<string>("SelectProyectOfAppInfo", null);
        }
        /// <summary>
        /// Selecciona el idFraccion de acuerdo a los datos de la fraccion
        /// </summary>
        /// <param name="objFraccion"></param>
        public int SelectIdFraccionByFraccionAndUpdateDate(SupplyTrack.Objects.Fraccion objFraccion)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The fraction object carries both the fraction data and the update date the statement
            // matches on, and the id comes back as a scalar.
            return mapper.QueryForObject<int>("SelectIdFraccionByFraccionAndUpdateDate", objFraccion);
        }

        /// <summary>
        /// Selecciona los datos de la fraccion y la tasa a partir de un idFraccion
        /// </summary>
        /// <param name="objFraccionTasa"></param>
        public SupplyTrack.Objects.FraccionTasa SelectTasaIdSectorByComplemento1IdFraccion(SupplyTrack.Objects.FraccionTasa objFraccionTasa)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Fills a FraccionTasa from a FraccionTasa parameter; this gives null on no match and
            // throws on several matches, as with the other single-object lookups.
            return mapper.QueryForObject<SupplyTrack.Objects.FraccionTasa>("SelectTasaIdSectorByComplemento1IdFraccion", objFraccionTasa);
        }

        public IList<SupplyTrack.Objects.ObjectWS> GetFraccionList(string value)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The search text is the only scalar parameter, and the rows come back as generic
            // ObjectWS items for web-service use.
            return mapper.QueryForList<SupplyTrack.Objects.ObjectWS>("GetFraccionList", value);
        }
    }
}
