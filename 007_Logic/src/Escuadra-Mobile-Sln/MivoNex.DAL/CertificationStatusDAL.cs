using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using System.Web;

namespace SupplyTrack.DAL
{
    public class CertificationStatusDAL : GenericDAL<CertificationStatus, int, CertificationStatus>
    {
        #region sql access

        /// <summary>
        /// Consult Certification Status based on a certification status code.
        /// </summary>
        /// <param name="StatusCode"></param>
        /// <returns></returns>
        public CertificationStatus GetCertificationStatusByCode(string StatusCode)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<CertificationStatus>("SelectCertificationStatusByCode", StatusCode);
        }

        /// <summary>
        /// Get a certification status by their id.
        /// </summary>
        /// <param name="objCertificationStatus"></param>
        /// <returns></returns>
        public CertificationStatus GetCertificationStatusById(CertificationStatus objCertificationStatus)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<CertificationStatus>("GetCertificationStatusById", objCertificationStatus);
        }
        
        /// <summary>
        /// Filter by all parameters.
        /// </summary>
        /// <param name="Culture">Culture to filter by.</param>
        /// <returns>A list of custom class.</returns>
        public IList<CertificationStatus> GetCertificationStatusAll(string Culture)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<CertificationStatus>("GetCertificationStatusAll", Culture);
        }
        #endregion

    }
}
