/*
 * Binds WWithdrawal records to GenericDAL by naming the select, object select, insert, update and
 * physical delete statements the base runs. No logical delete statement is named.
 */
using System;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class WWithdrawalDAL : GenericDAL<WWithdrawal, Int32, WWithdrawalFinder>
    {
        public WWithdrawalDAL()
            : base()
        {            
            this.selectString = "SelectWWithdrawal";
            this.selectObjectString = "SelectObjectWWithdrawal";
            this.insertString = "InsertObjectWWithdrawal";
            this.updateString = "UpdateObjectWWithdrawal";
            this.physicalDeleteString = "PhysicalDeleteWWithdrawal";
        }
    }
}
