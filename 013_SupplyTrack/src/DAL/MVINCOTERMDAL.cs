/*
 * Looks up MVINCOTERM records through IBatisNet mapped statements. Each method lazily fills the
 * inherited mapper field from Mapper.Instance().
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class MVINCOTERMDAL : GenericDAL<MVINCOTERM, int, MVINCOTERM>
    {

        public MVINCOTERMDAL()
        {
        }

        public MVINCOTERM SelectMVINCOTERMById(int IdINCOTERM)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<MVINCOTERM>("SelectMVINCOTERMById", IdINCOTERM);
        }

        /// <summary>
        /// The method and statement names differ: this runs SelectAllMVINCOTERMByCulture, passing
        /// the culture string as its parameter.
        /// </summary>
        public IList<MVINCOTERM> SelectMVINCOTERMByCulture(string param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<MVINCOTERM>("SelectAllMVINCOTERMByCulture", param);
        }

        /// <summary>
        /// Returns one int per row that the statement selects for the given IdFactura.
        /// </summary>
        public IList<int> SelectIncotermByIdFactura(int IdFactura)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<int>("SelectIncotermByIdFactura", IdFactura);
        }
    }
}
