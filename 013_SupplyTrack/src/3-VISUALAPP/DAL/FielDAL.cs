/*
 * Reads and writes FIEL records through named iBATIS.NET mapped statements. The constructor
 * supplies the statement names that the inherited generic select, insert and logical delete use.
 * Every other method fetches the shared mapper into the inherited field if it is still null, runs
 * one statement, and returns its result as a list, a single object or nothing. Parameters are
 * mostly FIELFinder or FIEL objects, with a plain int for the two id-based queries. No state other
 * than the mapper field is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Transactions;
using IBatisNet.DataMapper;
using IBatisNet.Common.Exceptions;
using System.Collections;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class FielDAL : GenericDAL<FIEL, Int32, FIELFinder>
    {
        /// <summary>
        /// Only the select, insert and logical-delete names are set here, so the update and
        /// physical-delete name fields keep whatever value the base constructor gives them.
        /// </summary>
        public FielDAL()
            : base()
        {
            selectString = "SelectFIEL";
            insertString = "InsertObjectFIEL";
            logicalDeleteString = "DeleteFIEL";
        }

        public void InsertFIELCompany(FIEL _Fiel)
        {
            // Fetches the mapper singleton lazily; each method repeats this check because any of
            // them may be the first call made on a new instance.
            if (mapper == null)
                mapper = Mapper.Instance();
            // The return value of Insert is discarded, so callers get no generated key from this
            // method.
            mapper.Insert("InsertFIELCompany", _Fiel);
        }

        public void UpdateCompanyKey(FIEL _Fiel)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateCompanyKeyFIEL", _Fiel);
        }
        public void UpdateCompanyKind(FIEL _Fiel)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateCompanyKindFIEL", _Fiel);
        }
        public void UpdateCompanyKeyNotFiles(FIEL _Fiel)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateCompanyKeyNotFilesFIEL", _Fiel);
        }

        public IList<FIEL> SelectValidFIEL(FIELFinder _Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<FIEL>("selectvalidfiel", _Finder);
        }
        public IList<FIEL> SelectFielByNumPatente(FIELFinder _Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<FIEL>("SelectFielByNumPatente", _Finder);
        }

        public FIEL SelectFielByRFCandIdCompany(FIELFinder _Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The untyped QueryForObject result is cast to FIEL; a query that matches no row gives
            // null rather than an exception.
            return (FIEL)mapper.QueryForObject("SelectFielByRFCandIdCompany", _Finder);
        }


        public IList<FIEL> SeleccionarFielPorIdentidad(FIELFinder _Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<FIEL>("SeleccionarFielPorIdentidad", _Finder);
        }

        public IList<FIEL> SeleccionarFielPorIdentidadAVC(FIELFinder _Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<FIEL>("SeleccionarFielPorIdentidadAVC", _Finder);
        }

       public IList<FIEL> SelectFIELAVC(FIELFinder _Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<FIEL>("SelectFIELAVC", _Finder);
        }

       public IList<FIEL> SelectFielByRFCIdCompanyNumero(FIELFinder _Finder)
       {
           if (mapper == null)
               mapper = Mapper.Instance();
           return mapper.QueryForList<FIEL>("SelectFielByRFCIdCompanyNumero", _Finder);
       }
       /// <summary>
       /// The FIEL id itself is the statement parameter, and the single scalar the query yields is
       /// read as a bool.
       /// </summary>
       public bool SelectIndustriaAutomotrizFiel(int idFiel)
       {
           if (mapper == null)
               mapper = Mapper.Instance();
           return mapper.QueryForObject<bool>("SelectIndustriaAutomotrizFiel", idFiel);
       }

       /// <summary>
       /// Although it is named _Finder, this is a plain int passed straight through as the
       /// statement parameter.
       /// </summary>
       public IList<FIEL> SelectAllFIELAVC(int _Finder)
       {
           if (mapper == null)
               mapper = Mapper.Instance();
           return mapper.QueryForList<FIEL>("SelectAllFIELAVC", _Finder);
       }

       public void DeleteFielCompany(FIEL _Fiel)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Deletes by the values of the given FIEL; the affected-row count returned by Delete
            // is dropped.
            mapper.Delete("DeleteFielCompany", _Fiel);
        }

       /// <summary>
       /// Filters by a FIEL entity rather than a finder, so the statement reads its parameters from
       /// the entity's properties.
       /// </summary>
       public IList<FIEL> SelectFielesByIdCompany(FIEL fiel)
       {
           if (mapper == null)
               mapper = Mapper.Instance();
           return mapper.QueryForList<FIEL>("SelectFielesByIdCompany", fiel);
       }
    }

}
