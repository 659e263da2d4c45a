/*
 * Exposes an ASMX web method, with session enabled, that updates the status of one exception
 * record: it builds an ExceptionTrack carrying only the id and passes it to
 * ExceptionTrackBLL.UpdateExceptionStatus, which is created with a newly constructed LoginInfo.
 */
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;


namespace SupplyTrack.Servicios {
    [WebService(Namespace = "urn:brimelor:MLD.WS.MLDExceptions")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]

    public class MLDExceptions : System.Web.Services.WebService
    {
        /// <summary>
        /// Updates the status of the exception
        /// </summary>
        /// <param name="idException"></param>
        [WebMethod(EnableSession=true)]
        public void UpdateException(int idException)
        {
            LoginInfo Login = new LoginInfo();
            ExceptionTrack objException = new ExceptionTrack();
            ExceptionTrackBLL trackBLL = new ExceptionTrackBLL(Login);

            // Only IdException is set; every other ExceptionTrack field keeps its default value.
            objException.IdException = idException;
            trackBLL.UpdateExceptionStatus(objException);
        }
    }
}
