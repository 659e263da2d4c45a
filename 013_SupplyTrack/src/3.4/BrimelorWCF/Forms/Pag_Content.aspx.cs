/*
 * Shows one general content entry, title and body, chosen by an encrypted id in the query string.
 * The idContent property decrypts and parses that id, and Page_Load passes it to LoadContent on
 * the first request only. LoadContent fetches the entry in the user's culture through
 * GeneralContentBLL and fills the two labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;

namespace SupplyTrack.WEB.Forms
{
    public class Pop_Content : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Label lblTitle;
        protected System.Web.UI.WebControls.Label lblContent;

        /// <summary>
        /// Decrypts the "Content" query value with the PublicKeyEncrypt app setting and parses it.
        /// A SupplyTrackValidationException during decryption leaves -1; a decrypted text that is
        /// not a number gives 0, because TryParse writes 0 on failure.
        /// </summary>
        private int idContent
        {
            get
            {
                SupplyTrack.Objects.Encryption64 encrypt = new SupplyTrack.Objects.Encryption64();
                string tmp = Request.QueryString["Content"];
                int tmpIdModulePart = -1;

                try
                {
                    tmp = encrypt.Decrypt(tmp, System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
                    int.TryParse(tmp, out tmpIdModulePart);
                }
                catch (SupplyTrackValidationException) { }

                return tmpIdModulePart;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
                LoadContent(idContent);
        }

        private void LoadContent(int idContent)
        {
            SupplyTrack.Objects.LoginInfo loginInfo = new SupplyTrack.Objects.LoginInfo();
            SupplyTrack.Objects.GeneralContentFinder generalContentFinder = new SupplyTrack.Objects.GeneralContentFinder();
            IList<SupplyTrack.Objects.GeneralContent> lstGeneralContents = new List<SupplyTrack.Objects.GeneralContent>();
            // The LoginInfo created above is replaced here by the one from the static
            // SupplyTrackPage.getLoginInfo, whose Culture picks the content's language.
            loginInfo = SupplyTrackPage.getLoginInfo();
            SupplyTrack.BLL.GeneralContentBLL generalContentBLL = new GeneralContentBLL(loginInfo);

            try
            {
                generalContentFinder.IdContent = idContent;
                generalContentFinder.Culture = loginInfo.Culture;
                lstGeneralContents = generalContentBLL.Select(generalContentFinder);
                // Only the first match is shown; with no match the labels keep the text they
                // already have.
                if (lstGeneralContents.Count > 0)
                {
                    lblTitle.Text = lstGeneralContents[0].Title;
                    lblContent.Text = lstGeneralContents[0].Content;
                }
            }
            catch (SupplyTrackValidationException) { }

        }
    }
}
