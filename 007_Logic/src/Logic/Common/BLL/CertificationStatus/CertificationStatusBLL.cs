/*
 * Business-layer entry point for certification status lookups: by status code, by a passed-in
 * status object, or all statuses for a culture. Each method builds a new CertificationStatusDAL
 * and returns its result as is, so no lookup state is kept between calls.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class CertificationStatusBLL : GenericBLL<CertificationStatus, CertificationStatusDAL, Int32, CertificationStatus>
    {
        /// <summary>
        /// The login info is handed only to the generic base; the lookups below never read it.
        /// </summary>
        public CertificationStatusBLL(LoginInfo loginInfo)
            : base(loginInfo)
        { }

        public CertificationStatus GetCertificationStatusByCode(string StatusCode)
        {
            CertificationStatusDAL cslDAL = new CertificationStatusDAL();
            return cslDAL.GetCertificationStatusByCode(StatusCode);
        }


        public CertificationStatus GetCertificationStatusById(CertificationStatus objCertificationStatus)
        {
            CertificationStatusDAL cslDAL = new CertificationStatusDAL();
            return cslDAL.GetCertificationStatusById(objCertificationStatus);
        }

        public IList<CertificationStatus> GetCertificationStatusAll(string Culture)
        {
            CertificationStatusDAL cslDAL = new CertificationStatusDAL();
            return cslDAL.GetCertificationStatusAll(Culture);
        }
    }
}
