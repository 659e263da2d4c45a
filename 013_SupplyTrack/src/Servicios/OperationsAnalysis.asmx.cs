/*
 * Exposes operations-analysis queries as ASMX web methods with session state enabled.
 * GetOperations and GetExceptions copy the company, date range, supplier and culture from the
 * caller's filter into an OperationsAnalysis object. They pass it with the configured connection
 * string to the DAL and return its table or data set as is. GetSuppliers first builds a login from
 * an authentication code and the PublicKeyEncrypt app setting. It then sets the filter's user
 * scope before asking the BLL for suppliers.
 */
using Brimelor.Shared.Params;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Services;


namespace SupplyTrack.Servicios
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class OperationsAnalysis : System.Web.Services.WebService
    {
        [WebMethod(EnableSession = true)]
        public DataTable GetOperations(OpAnalysis.AnalyticsFilters filter)
        {
            // Only these five filter fields reach the DAL; other filter members, such as
            // FullAccess, are not read in this method.
            SupplyTrack.Objects.OperationsAnalysis objOperation = new SupplyTrack.Objects.OperationsAnalysis();
            OperationsAnalysisDAL objOperationDAL = new OperationsAnalysisDAL();
            DataTable dtOperations = new DataTable();

            objOperation.IdCompany = filter.IdCompany;
            objOperation.DateIni = filter.DateStart;
            objOperation.DateEnd = filter.DateEnd;
            objOperation.IdSupplier = filter.IdSupplier;
            objOperation.Culture = filter.Culture;

            dtOperations = objOperationDAL.ST_GetOperations(ApplicationSettings.ConnectionString, objOperation);
            return dtOperations;
        }

        [WebMethod(EnableSession = true)]
        public DataSet GetExceptions(OpAnalysis.AnalyticsFilters filter)
        {
            // Same field mapping as GetOperations; only the DAL call and the returned type, a
            // DataSet, differ.
            SupplyTrack.Objects.OperationsAnalysis objOperation = new SupplyTrack.Objects.OperationsAnalysis();
            OperationsAnalysisDAL objOperationDAL = new OperationsAnalysisDAL();
            DataSet dsExceptions = new DataSet();

            objOperation.IdCompany = filter.IdCompany;
            objOperation.DateIni = filter.DateStart;
            objOperation.DateEnd = filter.DateEnd;
            objOperation.IdSupplier = filter.IdSupplier;
            objOperation.Culture = filter.Culture;

            dsExceptions = objOperationDAL.ST_GetExceptions(ApplicationSettings.ConnectionString, objOperation);
            return dsExceptions;
        }

        [WebMethod(EnableSession = true)]
        public OpAnalysis.AnalyticsResult GetSuppliers(string authenticationCode, OpAnalysis.AnalyticsFilters filters)
        {
            AuthenticationBrimelorD authentication = new AuthenticationBrimelorD(authenticationCode, 
                                                                                    ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
            
            LoginInfo login = LoginInfo.Authenticate(authentication);
            // FullAccess sends LoginUser as null; otherwise it carries the authenticated login
            // name, overwriting whatever the caller supplied.
            if(filters.FullAccess)filters.LoginUser = null;
            else filters.LoginUser = login.Login;
            OperationsAnalysisBLL blOA = new OperationsAnalysisBLL(login);
            OpAnalysis.AnalyticsResult result = new OpAnalysis.AnalyticsResult();

            result.Suppliers = blOA.GetSuppliersByResponsibleAndCompany(filters);
            return result;
        }
    }
}
