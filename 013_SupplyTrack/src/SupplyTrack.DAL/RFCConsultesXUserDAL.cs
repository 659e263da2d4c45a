/*
 * Manages RFCConsultXUser records through named iBATIS.NET statements: delete by id, lists per
 * company (all or active only), update, insert with a returned key, lookup by id, and a search
 * driven by a filled-in example object. Each method gets the shared mapper when the inherited
 * field is null.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.Common;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class RFCConsultXUserDAL : GenericDAL<RFCConsultXUser, int, RFCConsultXUser>
    {
        #region Constructor - Finalizador

        public RFCConsultXUserDAL()
            : base()
        {
        }
        #endregion
        public void DeleteRFCConsultXUserByID(int id)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteRFCConsultXUserByID", id);
        }
        public IList<RFCConsultXUser> SelectRFCConsult(int IdCompany)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The company id is the only filter here. SelectRFCConsultActive below takes the same
            // id and runs a separate statement, whose SQL map adds any restriction to active rows.
            return mapper.QueryForList<RFCConsultXUser>("SelectRFCConsult", IdCompany);
        }
        public void UpdateRFCConsult(RFCConsultXUser objRFC)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateRFCConsult", objRFC);
        }
        public int InsertRFCConsult(RFCConsultXUser objRFC)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The direct cast unboxes the generated key, so it succeeds only when the SQL map
            // returns a boxed int. A null key or another numeric type such as decimal or long
            // throws.
            return (int)mapper.Insert("InsertRFCConsult", objRFC);
        }
        public RFCConsultXUser SelectRFCConsultById(int IdRFCConsult)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<RFCConsultXUser>("SelectRFCConsultById", IdRFCConsult);
        }
        public IList<RFCConsultXUser> SearchRFCConsultXUser(RFCConsultXUser obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The whole object acts as the search filter. Which of its properties are used is
            // decided by the "SearchRFCConsultXUser" SQL map.
            return mapper.QueryForList<RFCConsultXUser>("SearchRFCConsultXUser", obj);
        }

        public IList<RFCConsultXUser> SelectRFCConsultActive(int IdCompany)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<RFCConsultXUser>("SelectRFCConsultActive", IdCompany);
        }
    }
}
