/*
 * Lists, fetches, inserts and updates Corporate records through iBATIS.NET, holding its own lazily
 * created mapper instead of inheriting GenericDAL. The list method picks one of two mapped
 * statements based on the finder's CompanyNumber and RazonSocial fields.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using System.Collections;
using IBatisNet.Common;

namespace SupplyTrack.DAL
{
    public class CorporateDAL
    {
        protected IBatisNet.DataMapper.ISqlMapper mapper = null;
        #region Constructor
        public CorporateDAL()
        {

        }
        #endregion

        public IList<Corporate> SelectAllCorporate(CorporateFinder corporatef)
        {
            IList<Corporate> lstCorporate = new List<Corporate>();
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // If either filter field is null or empty, the general statement runs; the combined
            // statement runs only when both fields are filled. For example, CompanyNumber "A1"
            // with an empty RazonSocial goes to SelectAllCorporate.
            if (string.IsNullOrEmpty(corporatef.CompanyNumber) || string.IsNullOrEmpty(corporatef.RazonSocial))
            {
                lstCorporate = mapper.QueryForList<Corporate>("SelectAllCorporate", corporatef);
            }
            else
            {
                lstCorporate = mapper.QueryForList<Corporate>("SelectAllCorporateCompNumberandRazonSocial", corporatef);
            }
            return lstCorporate;
        }
        public Corporate SelectCorporateById(int IdCorporate)
        {
            Corporate objCorporate = new Corporate();
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            objCorporate = mapper.QueryForObject<Corporate>("SelectCorporateById", IdCorporate);
            return objCorporate;
        }
        /// <summary>
        /// Returns the IdCorporate held by the object after the insert, so the id is correct only
        /// if the mapped statement writes the generated key back into the object.
        /// </summary>
        public int Insert(Corporate corporate)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The statement ids are the bare names Insert and Update, so the mapping file must
            // define statements with exactly those ids.
            mapper.Insert("Insert", corporate);
            return corporate.IdCorporate;
        }
        public void Update(Corporate corporate)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("Update", corporate);
        }

    }
}
