/*
 * Reads and writes case solutions through iBATIS.NET SQL map statements. Each method first makes
 * sure the shared mapper exists and then runs one named statement with a CaseSolution as
 * parameter. The list query uses the statement id set in the constructor, and the web-service
 * variant maps the same kind of search onto ObjectWS items. The main insert returns the generated
 * key, and two single-object lookups find a solution by display name or by code.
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

    public class CaseSolutionDAL : GenericDAL<SupplyTrack.Objects.CaseSolution, int, SupplyTrack.Objects.CaseSolution>
    {
        public CaseSolutionDAL()
            : base()
        {
            // Stores the list statement id in the inherited field; SelectCaseSolution below reads
            // it from there, so changing this string changes that query.
            this.selectString = "SelectCaseSolution";
        }
        public IList<SupplyTrack.Objects.CaseSolution> SelectCaseSolution(SupplyTrack.Objects.CaseSolution Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // The finder object supplies the filter values the mapped statement reads.
            return mapper.QueryForList<SupplyTrack.Objects.CaseSolution>(this.selectString, Finder);
        }
        public IList<SupplyTrack.Objects.ObjectWS> SelectCaseSolutionWS(SupplyTrack.Objects.CaseSolution Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Runs a separate statement whose rows are mapped to generic ObjectWS items instead of
            // CaseSolution entities.
            return mapper.QueryForList<SupplyTrack.Objects.ObjectWS>("SelectCaseSolutionWS", Finder);
        }       


        /// <summary>
        /// Metodo para insertar.
        /// </summary>
        public int InsertCaseSolution(SupplyTrack.Objects.CaseSolution Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            int result;

            // Insert returns the value produced for the statement's generated key, boxed as
            // object. The cast unboxes it, so a null key makes this line throw
            // NullReferenceException, and a key of another numeric type throws
            // InvalidCastException.
            result = (int)mapper.Insert("InsertCaseSolution", Param);
            return result;
        }

        /// <summary>
        /// Metodo para insertar.
        /// </summary>
        public void InsertCaseSolutionLng(SupplyTrack.Objects.CaseSolution Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Unlike InsertCaseSolution, any generated key is ignored here.
            mapper.Insert("InsertCaseSolutionLng", Param);
        }

        /// <summary>
        /// Metodo para seleccionarlo por su nombre
        /// </summary>
        public SupplyTrack.Objects.CaseSolution SelectCaseSolutionByDisplayName(SupplyTrack.Objects.CaseSolution Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // QueryForObject returns null when no row matches the name, and the library throws if
            // the statement yields more than one row.
            return mapper.QueryForObject<SupplyTrack.Objects.CaseSolution>("SelectCaseSolutionByDisplayName", Param);
        }
        /// <summary>
        /// Metodo para seleccionarlo por su codigo
        /// </summary>
        public SupplyTrack.Objects.CaseSolution SelectCaseSolutionByCode(SupplyTrack.Objects.CaseSolution Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The same single-row rule applies: a code that matches nothing gives null, and
            // several matches throw.
            return mapper.QueryForObject<SupplyTrack.Objects.CaseSolution>("SelectCaseSolutionByCode", Param);
        }
    }
}
