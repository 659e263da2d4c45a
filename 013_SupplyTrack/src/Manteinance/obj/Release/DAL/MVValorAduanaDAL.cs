/*
 * Reads, deletes, updates and inserts MVValorAduana records through named iBATIS.NET statements,
 * and each method creates the inherited mapper on first use. Lookups go either by the record's own
 * id or by IdNManifestacionValor, and the update also matches on IdNManifestacionValor.
 */
using System;
using SupplyTrack.Objects;
using IBatisNet.Common;


namespace SupplyTrack.DAL
{
    public class MVValorAduanaDAL : GenericDAL<MVValorAduana, int, MVValorAduana>
    {
        public MVValorAduanaDAL()               
        {
        }


            public MVValorAduana SelectMVValorAduanaById(int param)
            {
                if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

                // The statement id ends in ByID with a capital D, unlike the method name, and it
                // must match the mapping file exactly.
                return mapper.QueryForObject<MVValorAduana>("SelectMVValorAduanaByID", param);
            }

            public MVValorAduana SelectMVValorAduanaByIdNManifestacionValor(int param)
            {
                if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

                return mapper.QueryForObject<MVValorAduana>("SelectMVValorAduanaByIdNManifestacionValor", param);
            }

            /// <summary>
            /// Runs a different mapped statement from the plain IdNManifestacionValor lookup,
            /// though it takes the same int parameter.
            /// </summary>
            public MVValorAduana SelectMVValorAduanaByIdNManifestacionValorClean(int param)
            {
                if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

                return mapper.QueryForObject<MVValorAduana>("SelectMVValorAduanaByIdNManifestacionValorClean", param);
            }

            public void DeleteMVValorAduanaById(int param)
            {
                if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

                 mapper.Delete("DeleteMVValorAduanaById", param);
            }

            public void UpdateMVValorAduanaByIdNManifestacionValor(MVValorAduana obj)
            {
                if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

                mapper.Update("UpdateMVValorAduanaByIdNManifestacionValor", obj);
            }

        public int InsertMVValorAduana(MVValorAduana obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            // Converts the value returned by Insert to text and parses it as an int. For example,
            // a returned key 15 becomes "15" and then 15, so the insert statement must return a
            // numeric value.
            return Convert.ToInt32(mapper.Insert("InsertMVValorAduana", obj).ToString());
        }
    }
}
