/*
 * A web service that runs a pedimento query through whichever access method is configured for the
 * validate-PED module. Both web methods dispatch on an AccessMethod value to one of five query
 * routines of this class. The production method reads that value from configuration. The testing
 * method takes it by name from the caller and first points the imports folder at a testing path.
 * Failures on the SOAP route and any unknown method are logged and answered with HTTP 500.
 */
using System;
using System.Web;
using System.Web.Services;
using SupplyTrack.Tools;
using System.Data.SqlClient;
using SupplyTrack.VU.ListarPedimentos;
using SupplyTrack.VU.ExemptionValidation;
using System.Web.UI;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using Sat=SupplyTrack.VU.Sat;

namespace SupplyTrack.WEB.Services
{
    /// <summary>
    /// Summary description for ValidacionPedServices
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public partial class ValidacionPedServices : System.Web.Services.WebService
    {
        [WebMethod]
        public void ConsultarPedimentosValidador()
        {
            int access_method;
            // The module number is stored in settings as text and parsed with int.Parse; the
            // configured method comes back through the out parameter.
            ConfigModuleBLL.getAccessMethodsConfiguration(int.Parse(ApplicationSettings.StrModuleValidatePED), out access_method);

            switch (access_method)
            {
                // The cases compare against the enum cast to int because the configuration yields
                // a plain int.
                case (int)AccessMethod.OperacoesWs:
                    {
                        ConsultarPedimentosValidadorOperacoes();
                        break;
                    }
                case (int)AccessMethod.SOAPWebService:
                    {
                        DateTime startDate;
                        DateTime endDate;
                        string pedimentNumberFilter;

                        try
                        {
                            // Only the SOAP route wraps the date computation and the query in a
                            // try. Any exception there is logged with the error text, and the
                            // response is cleared and given status 500.
                            getToDateExecutionPedimentNumber(out startDate, out endDate, out pedimentNumberFilter);

                            ConsultarPedimentosValidadorWSExemption(startDate, endDate, pedimentNumberFilter);
                        }
                        catch (Exception ex)
                        {
                            ExtProcLogBLL.addLog(ApplicationSettings.StrLogFile, Resources.Errors.ErrorConsultarPedimentoExencionClienteWS + " " + ex.Message);
                            Context.Response.Clear();
                            Context.Response.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
                            // Response.End stops the request by throwing ThreadAbortException, so
                            // code after it on this path does not run.
                            Context.Response.End();
                        }
                        break;
                    }
                case (int)AccessMethod.SafisiWebService:
                    {
                        ConsultarPedimentosValidadorWS();
                        break;
                    }
                case (int)AccessMethod.SATWebService:
                    {
                        DateTime startDate;
                        DateTime endDate;
                        string pedimentNumberFilter;

                        // This uses the same date range and pedimento filter as the SOAP route,
                        // but exceptions here are not caught in this method.
                        getToDateExecutionPedimentNumber(out startDate, out endDate, out pedimentNumberFilter);
                        ConsultarPedimentosValidadorWSSAT(startDate, endDate, pedimentNumberFilter);
                        break;
                    }
                case (int)AccessMethod.RESTWebService:
                    {
                        ConsultarPedimentosValidadorWSREST();
                        break;
                    }

                default:
                    {
                        // Any value outside the five cases is logged together with the module
                        // setting and answered with 500.
                        ExtProcLogBLL.addLog(ApplicationSettings.StrLogFile, Resources.Errors.ValidadorPedErrorConfiguracionMetodoAcceso, ApplicationSettings.StrModuleValidatePED);
                        Context.Response.Clear();
                        Context.Response.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
                        Context.Response.End();
                        break;
                    }

            }
        }

        [WebMethod]
        public void ConsultarPedimentosValidadorTesting(string strOptionAccessMethod) 
        {
            int access_method;
            ConfigModuleBLL.getAccessMethodsConfiguration(int.Parse(ApplicationSettings.StrModuleValidatePED), out access_method);
            // Imports are redirected to the testing folder before any route runs.
            ApplicationSettings.FTPImports = "~/importer_parsers/ProductionBuilds/PedimentosValidador/testingpedimentos/";
            // Enum.Parse takes a case-sensitive member name or a number. An unknown name throws
            // before the switch, and a number that matches no case falls to default. Example:
            // "SATWebService" runs the SAT route.
            switch ((AccessMethod)Enum.Parse(typeof(AccessMethod),strOptionAccessMethod))
            {
                case AccessMethod.OperacoesWs:
                    {
                        ConsultarPedimentosValidadorOperacoes();
                        break;
                    }
                case AccessMethod.SOAPWebService:
                    {
                        DateTime startDate;
                        DateTime endDate;
                        string pedimentNumberFilter;

                        try
                        {
                            getToDateExecutionPedimentNumber(out startDate, out endDate, out pedimentNumberFilter);

                            ConsultarPedimentosValidadorWSExemption(startDate, endDate, pedimentNumberFilter);
                        }
                        catch (Exception ex)
                        {
                            ExtProcLogBLL.addLog(ApplicationSettings.StrLogFile, Resources.Errors.ErrorConsultarPedimentoExencionClienteWS + " " + ex.Message);
                            Context.Response.Clear();
                            Context.Response.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
                            Context.Response.End();
                        }
                        break;
                    }

                 case AccessMethod.SafisiWebService:
                    {
                        ConsultarPedimentosValidadorWS();
                        break;
                    }

                 case AccessMethod.SATWebService:
                    {
                        DateTime startDate;
                        DateTime endDate;
                        string pedimentNumberFilter;

                        getToDateExecutionPedimentNumber(out startDate, out endDate, out pedimentNumberFilter);
                        ConsultarPedimentosValidadorWSSAT(startDate, endDate, pedimentNumberFilter);
                        break;
                    }

                 case AccessMethod.RESTWebService:
                    {
                        ConsultarPedimentosValidadorWSREST();
                        break;
                    }

                default:
                    {
                        ExtProcLogBLL.addLog(ApplicationSettings.StrLogFile, Resources.Errors.ValidadorPedErrorConfiguracionMetodoAcceso, ApplicationSettings.StrModuleValidatePED);
                        Context.Response.Clear();
                        Context.Response.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
                        Context.Response.End();
                        break;
                    }
            }
        }
    }
}
