/*
 * Data access for company certifications and their detail rows, with each method forwarding its
 * argument to one named IBatisNet statement. CompanyCertification objects serve both as records
 * and as search descriptors: ExistsCertification, SelectIdCompanyCertification and
 * SelectCompanyCertification take a filled object and return matches. Detail rows are inserted,
 * updated, searched and listed separately through CompanyCertificationDetail. The mapper is taken
 * from Mapper.Instance() the first time any method runs.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace SupplyTrack.DAL
{
    public class CompanyCertificationDAL : GenericDAL<CompanyCertification, int, CompanyCertification>
    {
        public CompanyCertificationDAL()
        {
            // Names the object select, insert and update statements for the generic base;
            // InsertCompanyCertification below runs the same insert id directly.
            selectObjectString = "SelectObjectCompanyCertification";
            insertString = "InsertCompanyCertification";
            updateString = "UpdateObjectCompanyCertification";
        }

        /// <summary>
        /// Returns the CompanyCertification that the ExistsCertification statement maps for the
        /// descriptor rather than a bool, so callers must inspect that object.
        /// </summary>
        public CompanyCertification ExistsCertification(CompanyCertification param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<CompanyCertification>("ExistsCertification", param);
        }

        /// <summary>
        /// Consulta los codigos temporales de una Company
        /// </summary>
        /// <param name="IdCompany">Id Company</param>
        /// <returns>Lista de CompanyCertificationDetails</returns>

        public IList<CompanyCertificationDetail> SelectTemporalCodes(int IdCompany)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<CompanyCertificationDetail>("SelectTemporalCodes", IdCompany);
        }

        /// <summary>
        /// Passes the culture string unchanged as the statement parameter, with no default applied
        /// when it is null or empty.
        /// </summary>
        public IList<Certification> GetCertifications(string cultura)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<Certification>("GetCertifications", cultura);
        }

        /// <summary>
        /// Gets a list of CompanyCertification objects
        /// </summary>
        /// <param name="objCompanyCertification">CompanyCertification Descriptor object</param>
        /// <returns>a list of CompanyCertification objects</returns>
        public IList<CompanyCertification> SelectCompanyCertification(CompanyCertification objCompanyCertification)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<CompanyCertification>("SelectCompanyCertification", objCompanyCertification);
        }

        /// <summary>
        /// Inserts a CompanyCertificationDetail
        /// </summary>
        /// <param name="obj">CompanyCertificationDetail Object</param>
        public void InsertCompanyCertificationDetail(CompanyCertificationDetail obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Insert("InsertCompanyCertificationDetail", obj);
        }
        /// <summary>
        /// Takes a filled CompanyCertification as the filter and returns a single mapped object
        /// rather than a list.
        /// </summary>
        public CompanyCertification SelectIdCompanyCertification(CompanyCertification obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<CompanyCertification>("SelectIdCompanyCertification", obj);
        }
        public void UpdateCompanyCertificationDetail(CompanyCertificationDetail obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateCompanyCertificationDetail", obj);
        }
        /// <summary>
        /// Runs the same statement id that the constructor stores in insertString and discards what
        /// Insert returns, so a generated key reaches the caller only if the mapping sets it on
        /// obj.
        /// </summary>
        public void InsertCompanyCertification(CompanyCertification obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Insert("InsertCompanyCertification", obj);           
        }
        /// <summary>
        /// Searches with a detail descriptor and returns one detail, whereas
        /// SelectCompanyCertificationDetail lists details by an integer key.
        /// </summary>
        public CompanyCertificationDetail SearchIdCompanyCertificationDetail(CompanyCertificationDetail obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<CompanyCertificationDetail>("SearchIdCompanyCertificationDetail", obj);
        }
        public IList<CompanyCertificationDetail> SelectCompanyCertificationDetail(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<CompanyCertificationDetail>("SelectCompanyCertificationDetail", param);
        }
    }
}
