/*
 * Business-layer class for result reports that adds three lookups to GenericBLL, each creating a
 * fresh ResultReportDAL for its call. The two lookups by id screen their input first and return
 * null without reaching the DAL when it is rejected.
 */
namespace SupplyTrack.BLL {
    using System.Collections.Generic;
    using SupplyTrack.Objects;
    using SupplyTrack.DAL;
    using System.Data;

    public class BrimelorResultReportBLL : GenericBLL<ResultReport, ResultReportDAL, int, ResultReport> {

        public BrimelorResultReportBLL(LoginInfo li)
            : base(li) {
        }

        /// <summary>
        /// Unlike the two methods below, the company id is passed on without any check.
        /// </summary>
        public IList<ResultReport> SelectResultReport(int idCompany)
        {
            ResultReportDAL DAL = new ResultReportDAL();
            return DAL.SelectResultReport(idCompany);
        }

        public DataSet GetResultReport(int IdResultReport,string Culture)
        {
            ResultReportDAL objResultDAL = new ResultReportDAL();

            // A negative id or a null or empty culture yields null, so callers must check the
            // result; for example, id 0 with a non-empty culture passes.
            if (IdResultReport > -1 && !string.IsNullOrEmpty(Culture))
            {
                return objResultDAL.GetResultReport(IdResultReport, Culture);
            }
            else
            {
                return null;
            }

        }

        public ResultReport SelectResultReportByIdReport(int IdReport)
        {
            ResultReportDAL objResultDAL = new ResultReportDAL();

            if (IdReport > -1)
            {
                return objResultDAL.SelectResultReportByIdReport(IdReport);
            }
            else
            {
                return null;
            }
        }

    }


}
