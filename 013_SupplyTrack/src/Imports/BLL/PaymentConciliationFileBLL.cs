/*
 * Returns the most recently uploaded payment conciliation file that matches a finder, which is
 * itself a PaymentConciliationFile. It runs the DAL query on the BLL's mapper without opening a
 * transaction.
 */
using System;
using System.Web;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

using Brimelor.Shared.Email;
using Brimelor.Shared.Email.Operation;
using Brimelor.Shared.Email.Base;
using Brimelor.Shared.Email.Entity;

using System.Xml.Serialization;
using System.Security.Permissions;
using System.Security.Principal;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    public class PaymentConciliationFileBLL : GenericBLL<PaymentConciliationFile, PaymentConciliationFileDAL, int, PaymentConciliationFile>
    {
        #region Constructor

        public PaymentConciliationFileBLL(LoginInfo info)
            : base(info)
        {

        }
        #endregion

        public PaymentConciliationFile SelectLastUploadedFile(PaymentConciliationFile finder)
        {
            try
            {
                PaymentConciliationFileDAL dao = new PaymentConciliationFileDAL();
                dao.Map = this.mapper;
                return dao.SelectLastUploadedFile(finder);
            }
            catch (Exception ex)
            {
                // Every failure, including a SupplyTrackException, is wrapped in
                // SupplyTrackUnhandledException with the connection, the login and the current
                // request URL, so a web request context is needed here.
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            
        }



    }
}
