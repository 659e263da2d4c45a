/*
 * Reads treaties by country through a new TreatyDAL each call, with no shared mapper or
 * transaction, on top of the inherited GenericBLL members.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Exceptions.DAL;
using System.Data.Common;
using System.Data.SqlClient;
using System.Web;

namespace SupplyTrack.BLL
{
    [System.ComponentModel.DataObject]
    public class TreatyBLL : GenericBLL<Treaty, TreatyDAL, int, Treaty>
    {
        public TreatyBLL(LoginInfo li)
            : base(li)
        {

        }

        public IList<Treaty> SelectTreatyByCountry(Treaty obj)
        {
            TreatyDAL accessor = new TreatyDAL();
           
            try
            {     
                return accessor.SelectTreatyByCountry(obj);
            }
            catch (Exceptions.SupplyTrackException sdpe)
            {
                // SupplyTrackException is rethrown as is; other exceptions are not caught here.
                throw sdpe;          
            }
            
        }
 

    }
}
