/*
 * Stores, fetches and deletes MVPrecioPagado rows through IBatisNet mapped statements. Each method
 * sets up the shared mapper on first use.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class MVPrecioPagadoDAL : GenericDAL<MVPrecioPagado, int, MVPrecioPagado>
    {
        /// <summary>
        /// Of the inherited statement-name fields, only updateString is assigned here.
        /// </summary>
        public MVPrecioPagadoDAL()
        {
            updateString = "UpdateMVPrecioPagado";
        }

        public int InsertMVPrecioPagado(MVPrecioPagado obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // The insert result is converted through its string form, so any key whose text reads
            // as an int is accepted, while a null result throws before conversion.
            return Convert.ToInt32(mapper.Insert("InsertMVPrecioPagado", obj).ToString());
        }

        public IList<MVPrecioPagado> SelectMVPrecioPagadoByIdMVInformacionCove(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<MVPrecioPagado>("SelectMVPrecioPagadoByIdMVInformacionCove", param);
        }

        public MVPrecioPagado SelectMVPrecioPagadoById(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // The statement id passed here ends in uppercase ID, unlike the method name.
            return mapper.QueryForObject<MVPrecioPagado>("SelectMVPrecioPagadoByID", param);
        }

        public void DeleteMVPrecioPagadoById(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Delete("DeleteMVPrecioPagadoById", param);
        }
    }
}
