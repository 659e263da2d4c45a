using System.Collections.Generic;
using System.Security;
using System.Runtime.Serialization;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    /// <summary> 
    /// This runtime task triggers an event when a shipment is closed on the YMS Reception. 
    /// </summary> 
    [DataContract(Name = "YMSReceptionCompanyClosed", Namespace = "http://www.brimelor.net/SupplyTrack3.0")]
    public class YMSReceptionCompanyClosed : BusinessEventRuntime
    {
        #region Events Fields
        /// <summary>
        /// Determinates Idyms 
        /// </summary>
        [DataMember(Name = "IdYMS", IsRequired = false, Order = 0)]
        public int? IdYMS;

        #endregion Events Fields

        #region Implementation of BusinessEventRuntime

        /// <summary>
        /// Gets the document identifier for the event.
        /// </summary>
        /// <returns>The document identifier for the event.</returns>
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdYMS.HasValue)
            {
                return new DocumentIdentifier {IdYMS = IdYMS.Value};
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
            UserBLL usbll = new UserBLL(loginInfo);
            User us = new User();

            us = usbll.Select(loginInfo.Login);           

            YMSReception yms = ymsbll.Select(this.IdYMS.Value);

            replacements.Set("#DocumentNumber#", yms.IdYMSReception);            
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewYMSReception(yms.IdYMSReception, yms.IdCompany));            

            if (us != null)
            {
                   replacements.Set("#UserName#", us.Name);
            }
            else
            {
                replacements.Set("#UserName#", loginInfo.Login);
            }
        }
        #endregion
    }
}
