using System.Collections.Generic;
using System.Security;
using System.Runtime.Serialization;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    /// <summary> 
    /// This runtime task triggers an event when a manual exception is registered on a YMS Reception detail. 
    /// </summary> 
    [DataContract(Name = "ManualExceptionYMSReceptionDetail", Namespace = "http://www.brimelor.net/SupplyTrack3.0")]
    public class ManualExceptionYMSReceptionDetail : BusinessEventRuntime
    {
        #region Events Fields
        /// <summary>
        /// Determinates IdYMSReceptionDetail 
        /// </summary>
        [DataMember(Name = "IdYmSReceptionDetail", IsRequired = false, Order = 0)]
        public int? IdYmSReceptionDetail;

        [DataMember(Name = "exceptionTrack", IsRequired = false, Order = 1)]
        public ExceptionTrack exceptionTrack;

        #endregion Events Fields

        #region Implementation of BusinessEventRuntime

        /// <summary>
        /// Gets the document identifier for the event.
        /// </summary>
        /// <returns>The document identifier for the event.</returns>
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdYmSReceptionDetail.HasValue)
            {
                return new DocumentIdentifier { IdYmSReceptionDetail = IdYmSReceptionDetail.Value };
            }
            else return null;
        }

        public override ExceptionTrack GetExceptionTrack()
        {
            if (exceptionTrack != null)
            {
                return exceptionTrack;
            }
            else return null;
        }

      

        /// <summary>
        /// Fills the required replacement with values.
        /// </summary>
        /// <param name="replacements">The replacement values that need to be filled.</param>
        /// <param name="required">The replacements that are required.</param>
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo loginInfo = this.GetLoginInfo();
            YMSReceptionBLL ymsbll = new YMSReceptionBLL(loginInfo);
            YMSReceptionDetailBLL bll = new YMSReceptionDetailBLL(loginInfo);
            YMSReceptionDetail detail = bll.Select(this.IdYmSReceptionDetail.Value);

            YMSReception yms = ymsbll.Select(detail.IdYMSReception);

            replacements.Set("#DocumentNumber#", yms.IdYMSReception);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewYMSReception(yms.IdYMSReception, yms.IdCompany));
        }



        #endregion
    }
}
