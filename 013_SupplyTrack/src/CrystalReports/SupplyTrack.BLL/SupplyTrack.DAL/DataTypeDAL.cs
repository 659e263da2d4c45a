/*
 * Runs one boolean check on data types through an iBATIS.NET SQL map statement. It obtains the
 * shared mapper on first use, and the rule that decides the result lives entirely in the mapped
 * SQL.
 */
namespace SupplyTrack.DAL
{
    using System;

    using IBatisNet.Common;
    using IBatisNet.DataMapper;
    using global::Brimelor.Logic;
    using global::Brimelor.Shared;

    using SupplyTrack.Core.Integradores.Lince.Factura;
    using SupplyTrack.Objects;

    /// <summary>
    /// DataAccess Object (DAO).
    /// </summary>

    public class DataTypeDAL : GenericDAL<SupplyTrack.Objects.DataType, int, SupplyTrack.Objects.DataType>
    {
        public DataTypeDAL()
            : base()
        {
        }
        public bool IsValidateDateType(SupplyTrack.Objects.DataType param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // The statement's single scalar result is converted to bool by the mapper.
            return mapper.QueryForObject<bool>("IsValidateDateType", param);
        }
    }
}
