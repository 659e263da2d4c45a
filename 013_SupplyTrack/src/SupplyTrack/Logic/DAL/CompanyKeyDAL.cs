/*
 * Data access for CompanyKey through iBATIS.NET, where each method runs one named mapped
 * statement. Every method first fills the inherited mapper from Mapper.Instance() when it is null,
 * so the calls need no prior setup.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;

using System.Collections;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class CompanyKeyDAL : GenericDAL<CompanyKey, int, CompanyKeyFinder>
    {
        public int InsertCompanyKey(CompanyKey param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();	
            // The result is unboxed to int, so the mapped insert must return the new key as an
            // int. A null or other type makes the cast throw.
            return (int)mapper.Insert("InsertCompanyKey", param);
        }        
        
        public void UpdateCompanyKey(CompanyKey param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The three update methods send the same object to different statements; which columns
            // change is set by each statement.
            mapper.Update("UpdateCompanyKey", param);                        
        }

        public void UpdateURLCoveCompanyKey(CompanyKey param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateURLCoveCompanyKey", param);
        }

        public void UpdateCompanyKeyNotFiles(CompanyKey param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateCompanyKeyNotFiles", param);
        }

        public IList<CompanyKey> SelectAllCompanyKey(CompanyKeyFinder param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<CompanyKey>("SelectAllCompanyKey", param);  
        }

        public IList<CompanyKey> SelectFielFromAALikeCompanyKey(int IdPrepedimento)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The raw int id is the statement parameter, rather than a finder object.
            return mapper.QueryForList<CompanyKey>("SelectFielFromAALikeCompanyKey", IdPrepedimento);
        }

        public string GetRFCAA(int IdPrepedimento)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // Returns one string scalar, looked up by the same kind of id as the select above.
            return mapper.QueryForObject<string>("GetRFCAA", IdPrepedimento);
        }

        public IList<CompanyKey> SelectFielFromMOVLikeCompanyKey(int IdNManifestacionValor)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // Like SelectFielFromAALikeCompanyKey, but keyed by IdNManifestacionValor.
            return mapper.QueryForList<CompanyKey>("SelectFielFromMOVLikeCompanyKey", IdNManifestacionValor);
        }      
    }
}
