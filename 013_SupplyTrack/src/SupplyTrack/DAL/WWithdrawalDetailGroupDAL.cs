/*
 * Lets GenericDAL list WWithdrawalDetailGroup records through the one select statement named in
 * the constructor, taking a RelFinder as the filter.
 */
using System;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class WWithdrawalDetailGroupDAL : GenericDAL<WWithdrawalDetailGroup, Int32, RelFinder>
    {
        public WWithdrawalDetailGroupDAL()
            : base()
        {            
            this.selectString = "SelectWWithdrawalDetailGroup";
        }
    }
}
