/*
 * Picks the licence tier for a company's total quantity and reads the matching licence record.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class PFacturacionBLL : GenericBLL<PFacturacion, PFacturacionDAL, Int32, PFacturacion>
    {

        public PFacturacionBLL(SupplyTrack.Objects.LoginInfo info)
            : base(info)
        {
        }

        /// <summary>
        /// Tiers use strict upper bounds: below 25000 is BASIC, below 100000 ADVANCED, below 150000
        /// PREMIER, and anything else ELITE. For example, 100000 falls through to PREMIER and
        /// 150000 to ELITE. The Level string then acts as the filter for LicenceBLL.Select, which
        /// is built with an empty LoginInfo, and the first match or null is returned.
        /// </summary>
        public SupplyTrack.Objects.Licence GetLicence(decimal totalQtyXCompany)
        {
            LoginInfo licLi = new LoginInfo();
            LicenceDAL dao = new LicenceDAL();
            LicenceBLL blLicence = new LicenceBLL(licLi);
            Licence licencia = new Licence();
            IList<Licence> licenceList = new List<Licence>();
            dao.Map = this.mapper;
            if (totalQtyXCompany < new Decimal(25000))//"Basic licence

                licencia.Level = "BASIC";

            else if (totalQtyXCompany < new Decimal(100000))////advanced licence

                licencia.Level = "ADVANCED";

            else if (totalQtyXCompany < new Decimal(150000))//Premier licence

                licencia.Level = "PREMIER";

            else//Elite licence
                
                licencia.Level = "ELITE";

            try
            {
                licenceList = blLicence.Select(licencia);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return licenceList.Count > 0 ? licenceList[0] : null;
        }


       
    }
}
