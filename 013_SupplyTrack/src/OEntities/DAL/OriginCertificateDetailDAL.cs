/*
 * Reads and inserts origin certificate detail rows through iBATIS mapped statements, extending
 * GenericDAL with OriginCertificateDetail as both entity and finder type, so a partly filled
 * detail object serves as search criteria. The constructor sets only the select statement name.
 * Each method creates the mapper from Mapper.Instance() if the base field is null before running
 * its statement, and none of them writes a log action.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using Brimelor.Shared;
using Brimelor.Shared.Interfaces;
using SupplyTrack.Exceptions;

namespace SupplyTrack.DAL
{
    public class OriginCertificateDetailDAL : GenericDAL<OriginCertificateDetail, int, OriginCertificateDetail>
    {
        #region Metodos

        public OriginCertificateDetailDAL()
        {
            selectString = "SelectCODetails";
        }

        public IList<Catalogo> SelectNamesOtherCountry(OriginCertificateDetail obj)
        {
            // Starts as an empty list but is replaced by the query result; a caught
            // SupplyTrackException is rethrown, so this initial value is never returned on
            // failure.
            IList<Catalogo> newObject = new List<Catalogo>();
            try
            {
                    if (mapper == null) mapper = Mapper.Instance();

                    newObject = mapper.QueryForList<Catalogo>("SelectNamesOtherCountry", obj);
            }
            catch (SupplyTrackException SPE)
            {
                throw SPE;
            }

            return newObject;
        }

        public void InsertOriginXCertificadoOrigenDetalle(OriginCertificateDetail obj)
        {
            try
            {
                if (mapper == null) mapper = Mapper.Instance();

                // The key returned by Insert is discarded, and unlike the other DAL classes here
                // no log action is written.
                mapper.Insert("InsertOriginXCertificadoOrigenDetalle", obj);
            }
            catch (SupplyTrackException SPE)
            {
                throw SPE;
            }
        }

        public IList<OriginCertificateDetail> SelectOriginCertificateDetailWS(OriginCertificateDetail finder)
        {
                if (mapper == null) mapper = Mapper.Instance();

                return mapper.QueryForList<OriginCertificateDetail>("SelectOriginCertificateDetailWS", finder);            
        }

        public int SelectOriginCertificateDetailPedimentoWS(OriginCertificateDetail finder)
        {
                if (mapper == null) mapper = Mapper.Instance();

                return mapper.QueryForObject<int>("SelectOriginCertificateDetailPedimentoWS", finder);
        }

        public OriginCertificateDetail GetOriginCertificateDetailByInvoiceDetail(OriginCertificateDetail objOriginCertificateDetailFinder)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForObject<OriginCertificateDetail>("GetOriginCertificateDetailByInvoiceDetail", objOriginCertificateDetailFinder);
        }

        #endregion

    }
}
