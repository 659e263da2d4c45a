/*
 * Reads DataSeparatedSQLCommand rows through the shared IBatisNet mapper. With no constructor,
 * every inherited statement name keeps its base value, and each of the two methods runs one named
 * statement directly.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using IBatisNet.DataMapper;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.Objects;


namespace SupplyTrack.DAL
{
    public class DataSeparatedSQLCommandDAL : GenericDAL<DataSeparatedSQLCommand, int, DataSeparatedSQLCommand>
    {
        /// <summary>
        /// Select all of DataSeparatedSQLCommand
        /// </summary>
        /// <returns>IList</returns>
        public IList<DataSeparatedSQLCommand> SelectDataSeparatedSQLCommand(int idStructure)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The structure id goes to the statement as a bare int.
            return mapper.QueryForList<DataSeparatedSQLCommand>("SelectDataSeparatedSQLCommand", idStructure);
        }
        /// <summary>
        /// apoyo para validar el SP que crea DataSeparatedSQLCommandDAL
        /// </summary>
        /// <returns>Nullable int</returns>
        public Nullable<int> ST_ObtenerFK(DataSeparatedSQLCommand param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Typed as nullable int, so the statement's result can come back as null instead of
            // being forced to an integer.
            return mapper.QueryForObject<Nullable<int>>("ST_ObtenerFK", param);
        }
 
   
    }
}
