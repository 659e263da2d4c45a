// Written for the build: the business logic of the company certifications over the first-commit CompanyCertificationDAL
// (src/SupplyTrack/SupplyTrack.DAL/CompanyCertificationDAL.cs), with the members Pag_CompanyCertification
// (src/WEB/Forms/Pag_CompanyCertification.aspx.cs) calls; no first-commit file holds it. Each method calls the DAL method of
// the same name (Update is the generic one); the lists of details are inserted/updated one by one.
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class CompanyCertificationBLL : GenericBLL<CompanyCertification, CompanyCertificationDAL, int, CompanyCertification>
    {
        public CompanyCertificationBLL(LoginInfo li) : base(li) { }

        private CompanyCertificationDAL Dal { get { return new CompanyCertificationDAL() { Map = mapper }; } }

        /// <summary>The certifications a company can hold, in the given culture.</summary>
        public IList<Certification> GetCertifications(string culture)
        {
            return Dal.GetCertifications(culture);
        }

        public IList<CompanyCertification> SelectCompanyCertification(CompanyCertification objCompanyCertification)
        {
            return Dal.SelectCompanyCertification(objCompanyCertification);
        }

        public IList<CompanyCertificationDetail> SelectCompanyCertificationDetail(int idCompanyCertification)
        {
            return Dal.SelectCompanyCertificationDetail(idCompanyCertification);
        }

        /// <summary>The temporal codes of the company (the details of its certifications).</summary>
        public IList<CompanyCertificationDetail> SelectTemporalCodes(int idCompany)
        {
            return Dal.SelectTemporalCodes(idCompany);
        }

        /// <summary>True when the company already has a certification (other than idCompanyCertification) for the
        /// period that starts at startDate and ends at endDate (null: open).</summary>
        public bool ExistsCertification(DateTime startDate, DateTime? endDate, int idCompany, int idCompanyCertification)
        {
            CompanyCertification param = new CompanyCertification();
            param.IdCompany = idCompany;
            param.IdCompanyCertification = idCompanyCertification;
            param.StartDate = startDate;
            param.EndDate = endDate;
            return Dal.ExistsCertification(param) != null;
        }

        public void InsertCompanyCertification(CompanyCertification objCompanyCertification)
        {
            Dal.InsertCompanyCertification(objCompanyCertification);
        }

        /// <summary>The id of the certification of the company with the data given (-1 when there is none).</summary>
        public int SelectIdCompanyCertification(CompanyCertification objCompanyCertification)
        {
            CompanyCertification found = Dal.SelectIdCompanyCertification(objCompanyCertification);
            return found != null ? found.IdCompanyCertification : -1;
        }

        public void InsertListaDetallesCertification(IList<CompanyCertificationDetail> details)
        {
            foreach (CompanyCertificationDetail detail in details)
                Dal.InsertCompanyCertificationDetail(detail);
        }

        public void UpdateCompanyCertificationDetail(IList<CompanyCertificationDetail> details)
        {
            foreach (CompanyCertificationDetail detail in details)
                Dal.UpdateCompanyCertificationDetail(detail);
        }
    }
}
