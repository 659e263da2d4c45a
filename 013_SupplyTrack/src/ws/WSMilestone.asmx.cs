using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Collections;
using System.ComponentModel;
using SupplyTrack.BLL;
using SupplyTrack.Enums;
using SupplyTrack.Objects;

namespace SupplyTrack.Servicios
{
    [WebService(Namespace = "urn:brimelor:MLD.WS.Milestone")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class WSMilestone : System.Web.Services.WebService
    {
        /// <summary>
        /// The logged user rejects a pending milestone in an order.
        /// </summary>
        /// <param name="authenticationCode">The AuthenticationBrimelorD.AuthenticationCode</param>
        /// <param name="guid">The GUID of the milestone confirmation row to be rejected.</param>
        /// <param name="idReason">The reason selected by the logged user, if any.</param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public MilestoneConfirmationResponse MilestoneConfirmationReject(string authenticationCode, string guid, int? idReason)
        {
            MilestoneConfirmationResponse resp = new MilestoneConfirmationResponse();
            LoginInfo logInfo = Authenticate(authenticationCode);
            MilestoneConfirmationBLL pcBLL = new MilestoneConfirmationBLL(logInfo);

            MilestoneConfirmation pc = GetMilestoneConfirmation(logInfo, guid);
            resp = pcBLL.Reject(pc, idReason);

            return resp;
        }

        /// <summary>
        /// The logged user confirms a pending milestone in an order.
        /// </summary>
        /// <param name="authenticationCode">The AuthenticationBrimelorD.AuthenticationCode</param>
        /// <param name="guid">The GUID of the milestone confirmation row to be confirmed.</param>
        /// <param name="idReason">Not used when confirming.</param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public MilestoneConfirmationResponse MilestoneConfirmationApprove(string authenticationCode, string guid, int? idReason)
        {
            MilestoneConfirmationResponse resp = new MilestoneConfirmationResponse();

            LoginInfo logInfo = Authenticate(authenticationCode);
            MilestoneConfirmationBLL pcBLL = new MilestoneConfirmationBLL(logInfo);

            MilestoneConfirmation pc = GetMilestoneConfirmation(logInfo, guid);
            resp = pcBLL.Confirm(pc, true);

            return resp;
        }

        [WebMethod(EnableSession = true)]
        public MilestoneConfirmationMessage GetMilestoneConfirmationMessage(string authenticationCode, string guid)
        {
            LoginInfo logInfo = Authenticate(authenticationCode);

            MilestoneConfirmationFinder pcFinder = new MilestoneConfirmationFinder();
            pcFinder.GuidMilestoneConfirmation = guid;
            MilestoneConfirmationBLL pcBLL = new MilestoneConfirmationBLL(logInfo);
            IList<MilestoneConfirmation> pcList = pcBLL.Select(pcFinder);
            if (pcList != null && pcList.Count > 0)
            {
                MilestoneConfigBLL mileCfgBLL = new MilestoneConfigBLL(logInfo);

                return null;
            }
            else
            {
                return null;
            }
        }






        /// <summary>
        /// Verifies if a logged user exists.
        /// </summary>
        /// <param name="authenticationCode">The AuthenticationBrimelorD.AuthenticationCode</param>
        /// <returns></returns>
        private LoginInfo Authenticate(string authenticationCode)
        {
            Brimelor.Shared.Params.AuthenticationBrimelorD amkd = new Brimelor.Shared.Params.AuthenticationBrimelorD(authenticationCode, System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
            return LoginInfo.Authenticate(amkd);
        }

        private MilestoneConfirmation GetMilestoneConfirmation(LoginInfo li, string guid)
        {
            MilestoneConfirmationFinder pcFinder = new MilestoneConfirmationFinder();
            pcFinder.GuidMilestoneConfirmation = guid;
            MilestoneConfirmationBLL pcBLL = new MilestoneConfirmationBLL(li);
            IList<MilestoneConfirmation> pcList = pcBLL.Select(pcFinder);

            return (pcList.Count > 0) ? pcList.First() : null;
        }
    }
}
