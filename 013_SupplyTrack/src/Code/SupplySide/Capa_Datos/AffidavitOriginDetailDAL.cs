/*
 * Loads and maintains affidavit origin detail rows through iBATIS.NET. Select fetches the detail
 * list for a finder. It then fills each item's list of other origin countries with a second query
 * keyed by that item's id. Separate methods insert and physically delete the origin links of a
 * detail. The constructor names the inherited select, insert and delete statements.
 */
using System.Data.SqlClient;
using IBatisNet.DataMapper;
using System.Collections.Generic;
using SupplyTrack.Exceptions.DataBaseException.DALException;
using SupplyTrack.Exceptions.DataBaseException;
using SupplyTrack.Exceptions.DataBaseException.DALException.DALSelectException;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class AffidavitOriginDetailDAL : GenericDAL<AffidavitOriginDetail, int, AffidavitOriginDetailFinder>
    {
        public AffidavitOriginDetailDAL()
            : base()
        {
            selectString = "SelectAffidavitOriginDetail";
            insertString = "InsertAffidavitOriginDetail";
            physicalDeleteString = "PhysicalDeleteObjectAffidavitOriginDetail";
        }
        public void InsertOriginXAffidavitOriginDetail(AffidavitOriginDetail obj)
        {
            try
            {
                if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
                mapper.Insert("InsertOriginXAffidavitOriginDetail", obj);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackException ex)
            {
                throw ex;
            }
        }
        public override IList<AffidavitOriginDetail> Select(AffidavitOriginDetailFinder obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            IList<AffidavitOriginDetail> LstAffidavitOriginDetail = mapper.QueryForList<AffidavitOriginDetail>(selectString, obj);
            // One extra query runs per row: a result of 10 details issues 11 queries in all, and
            // an empty result issues only the first query.
            foreach (AffidavitOriginDetail objAffidavit in LstAffidavitOriginDetail)
            {
                objAffidavit.LstOriginCountryOther = SelectCountryOriginOther(objAffidavit.IdAffidavitOriginDetail);
            }
            return LstAffidavitOriginDetail;
        }
        /// <summary>
        /// The mapped statement is given a fresh finder that carries only this id.
        /// </summary>
        private IList<Catalogo> SelectCountryOriginOther(int idAffidavitOriginDetail)
        {
            AffidavitOriginDetailFinder objFinder = new AffidavitOriginDetailFinder();
            objFinder.IdAffidavitOriginDetail = idAffidavitOriginDetail;
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<Catalogo>("SelectCountryOriginOther", objFinder);
        }
        public void PhysicalDeleteOriginsXAffidavit(int idAffidavitOriginDetail)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The id is wrapped in a finder in the same way as in SelectCountryOriginOther,
            // because the delete statement is given a finder object rather than a bare int.
            AffidavitOriginDetailFinder objFinder = new AffidavitOriginDetailFinder();
            objFinder.IdAffidavitOriginDetail = idAffidavitOriginDetail;
            mapper.Delete("PhysicalDeleteOriginsXAffidavit", objFinder);
        }
    }
}
