/*
 * Keeps at most one EEI detail row per pair of IdEEI and LineNumber by turning both Insert and
 * Update into an upsert. Each method asks the DAL for rows that match the pair. If the first row
 * found has the same LineNumber, its IdEEIDetail is copied onto the incoming object and the base
 * Update runs. Otherwise the base Insert runs. Either call can therefore create or change a row.
 */
using System.Collections.Generic;
using System.Data;

using SupplyTrack.Objects;
using SupplyTrack.DAL;


namespace SupplyTrack.BLL
{
    public class EEIBLLDetail : GenericBLL<EEIDetail, EEIDetailDAL, int, EEIDetailFinder>
    {

        public EEIBLLDetail(LoginInfo li)
            : base(li)
        {
        }

        /// <summary>
        /// Returns the existing IdEEIDetail when a matching row is updated, otherwise the key that
        /// the base Insert returns; the initial -1 is always overwritten.
        /// </summary>
        public override int Insert(EEIDetail p_objEEIDetail)
        { 
            int Response = -1;
            EEIDetailDAL Dal = new EEIDetailDAL();

            EEIDetailFinder Finder = new EEIDetailFinder();
            Finder.IdEEI = p_objEEIDetail.IdEEI;
            Finder.LineNumber = p_objEEIDetail.LineNumber;

            IList<EEIDetail> list = Dal.Select(Finder);

            // Si existe se modifica para no crear duplicados
            if (list != null && list.Count > 0 && p_objEEIDetail.LineNumber == list[0].LineNumber)
            {
                Response = p_objEEIDetail.IdEEIDetail = list[0].IdEEIDetail;
                base.Update(p_objEEIDetail);
            }
            else
            {
                Response = base.Insert(p_objEEIDetail);
            }
            return Response;

        }

        /// <summary>
        /// Mirrors Insert, so a caller with a stale or zero IdEEIDetail still hits the stored row;
        /// when nothing matches it inserts, and the new key is discarded.
        /// </summary>
        public override void Update(EEIDetail p_objEEIDetail)
        {
            EEIDetailDAL Dal = new EEIDetailDAL();

            EEIDetailFinder Finder = new EEIDetailFinder();
            Finder.IdEEI = p_objEEIDetail.IdEEI;
            Finder.LineNumber = p_objEEIDetail.LineNumber;

            IList<EEIDetail> list = Dal.Select(Finder);

            if (list != null && list.Count > 0 && p_objEEIDetail.LineNumber == list[0].LineNumber)
            {
                //Obtiene el IdEEIDetail para modificarlo y no crear duplicados
                p_objEEIDetail.IdEEIDetail = list[0].IdEEIDetail;
                base.Update(p_objEEIDetail);
            }
            else
            {
                // Si no existe se crea nuevo
                base.Insert(p_objEEIDetail);
            }




        }


    }
}
