/*
 * Maps HTS codes without adding any methods. The constructor only points the four inherited
 * statement-id fields at the HTS code select, insert, update and single-object statements. All
 * operations are left to the generic base.
 */
namespace SupplyTrack.DAL
{
    using System;

    using IBatisNet.Common;
    using IBatisNet.DataMapper;
    using global::Brimelor.Shared;

    using SupplyTrack.Objects;

    /// <summary>
    /// DataAccess Object (DAO).
    /// </summary>
    public class HTScodeDAL : GenericDAL<SupplyTrack.Objects.HTScode, int, SupplyTrack.Objects.HTScode>
    {
        public HTScodeDAL()
        {
            this.selectString = "SelectHTScode";
            this.insertString = "InsertHTScode";
            this.updateString = "UpdateHTSCode";
            this.selectObjectString = "SelectObjectHTScode";
        }
    }
}
